using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;//Contains useful classes and interfaces, such as DataSet and DataTable, which are used extensively in data retrieving methods in other data providers.
using NUnit.Framework;

namespace GenerarTXTEspecial
{
	/// <summary>
	/// Each test runs the whole program for one sample dispatch. Main blocks in Application.Run
	/// until the form is closed, so a test ends only after someone closes the window. Errors inside
	/// Main are handled there with a message box rather than failing the test.
	/// </summary>
	[TestFixture]
	public	class TestCase {
		[Test]
		/// <summary>
		/// casos de pruebas pertenecientes al nro de despacho
			/// la variable argumento[0] debe coincidir con el
			/// nro de despacho de la base de datos a extraer
			/// esto porque el nro de despacho determina el nombre del ARCHIVO PLANO A GENERAR
			/// PIVOTE por cada caso de prueba.
		/// </summary>
		public void test()
		{
			// Main takes argumentos[0] as the dispatch number. Its connection comes from the
			// HISTORIAL entry it looks up.
			string[] argumentos={"12001EC01050748H","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}
		
		[Test]
		public void test2()
		{
			string[] argumentos={"12001IC04100284F","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}
		
		[Test]
		public void test3_shadowghost2()
		{
			string[] argumentos={"12001DJAI266442X","Data Source=servidor2.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}

		
		[Test]
		public void test4()
		{
			string[] argumentos={"12001DJAI165107E","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}
		

		
		[Test]
		public void test5()
		{
			string[] argumentos={"12001DJAI137306E","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}
		
		[Test]
		public void test12001DJAI197789C()
		{
			string[] argumentos={"12001DJAI197789C","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}
		[Test]
		public void test12001DJAI167296P()
		{
			string[] argumentos={"12001DJAI167296P","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}
		
		[Test]
		public void test12001DJAI186028J()
		{
			string[] argumentos={"12001DJAI186028J","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}

		
		[Test]
		public void test12001DJAI351505D()
		{
			string[] argumentos={"12001DJAI351505D","Data Source=servidor1.example\\sqlexpress;uid=usuario;pwd=<password>;Initial Catalog=procesoxml;"};
    		Program.Main(argumentos);
 		}

		
	}
}
