/*
 * Starts the desktop tool. The first command-line argument becomes GlobalVar.NroDjai, and the
 * "HISTORIAL" entry from DamNetMain supplies GlobalVar.ConnectionString, which the rest of the
 * program reads. The start is logged with the password masked. Form1 opens only when the
 * connection string is not empty; otherwise an error box is shown and the thread exits. Any
 * startup exception is logged and shown.
 */
using System;
using System.Data.SqlClient;
using System.Data;//Contains useful classes and interfaces, such as DataSet and DataTable, which are used extensively in data retrieving methods in other data providers.
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alpha.DamNet;

namespace GenerarTXTEspecial
{
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	internal static class Program
	{
		
		
		/// <summary>
		/// Porgram entry point.
		/// </summary>
		
		
		[STAThread]
		public static void Main(string[] argumentos)
		{					
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				
				// With no arguments this throws, and control goes to the catch below, so the form
				// never opens.
				GlobalVar.NroDjai=argumentos[0];
				
				
				
				DatosConexionNet itemHistorial;
				DamNetMain damNetMain= new DamNetMain();
				itemHistorial=damNetMain.getDatosConexion("HISTORIAL");
				
				if (itemHistorial!=null)
				{
					// Only a SQL Server entry replaces the connection string. For any other type,
					// or no entry at all, GlobalVar keeps the value it already had.
					if (itemHistorial.Tipo==Tipos.SQLSERVER)
					{
						GlobalVar.ConnectionString=itemHistorial.ConnectionStringNet;
					}
				}
				
				
				Log.getLog().Info("COMIENZA PROGRAMA "+
				                  "NroDjai_parametro "+GlobalVar.NroDjai +
				                  "ConnectionString_parametro "+ocultarClave(GlobalVar.ConnectionString)
				                 );
				
				
				if (GlobalVar.ConnectionString.Equals(""))
				{
					MessageBox.Show("Error abriendo GenerarTXTEspecial.exe\n"+
					                "La cadena de conexión HISTORIAL no puede ser vacía");
					
					Application.ExitThread();
				}
				else
				{
					Form1 form1 = Form1.Instance();	
					form1.Text=form1.Text+" - v 1.6 (05/09/2014)";
					Application.Run(form1);
				}
				
			}
			catch (Exception e)
			{
				Log.getLog().Error("Error en MAIN. Error abriendo GenerarTXTEspecial.exe\n\n" + e.StackTrace.ToString() + "\n" +
				                   e.Message.ToString());

				string mensaje=e.StackTrace.ToString();
				int indice= mensaje.IndexOf("GenerarTXTEspecial.");
				mensaje=mensaje.Substring(indice,mensaje.Length-indice);
				MessageBox.Show("Error abriendo GenerarTXTEspecial.exe\n\n" +mensaje+ "\n" + e.Message.ToString());
				
			
				


			}
			
		}		
		
		private static string fabricarCSNetDeBaseProcesoXML(string p)
		{
			return Regex.Replace(p, "([Pp][Rr][Oo][Cc][Ee][Ss][Oo][Xx][Mm][Ll])", "PRINELIA");
		}
		
		/// <summary>
		/// Masks passwords before they are logged. Null gives an empty string.
		/// </summary>
		private static string ocultarClave(string cadena)
		{
			if (cadena==null)
			{
				return "";
			}
			// Matching is case-insensitive, and $1 keeps the key as written while spaces before
			// "=" are dropped. For example, "uid=u;Pwd =abc;" becomes "uid=u;Pwd=****;".
			return Regex.Replace(cadena, "(?i)(pwd|password)\\s*=[^;]*", "$1=****");
		}
		
	}
}
