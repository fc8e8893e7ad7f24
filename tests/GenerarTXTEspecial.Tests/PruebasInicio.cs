/*
 * NUnit tests of start-up. With a connection string, the program logs the despacho and the
 * connection with its password masked, then shows the form holding the number. With none, it shows
 * an error and no form. Salir and Escape each end it.
 */
using System.Text.RegularExpressions;
using NUnit.Framework;

namespace GenerarTXTEspecial.Tests
{
    [TestFixture]
    public class PruebasInicio
    {
        private const string Despacho = "12001EC01050748H";

        [Test]
        public void Inicio_RegistraDespachoYConexionOcultaYMuestraElFormulario()
        {
            using (Programa programa = new Programa(Despacho))
            {
                string formulario = programa.EsperarVentana(Programa.TituloFormulario);

                StringAssert.Contains("COMIENZA PROGRAMA NroDjai_parametro " + Despacho, programa.Log);
                // pwd=[^;]* masks the password up to the next semicolon, so server=s;pwd=abc;x=y
                // is expected in the log as server=s;pwd=****;x=y.
                StringAssert.Contains(Regex.Replace(Entorno.ConexionHistorial(), "pwd=[^;]*", "pwd=****"), programa.Log);
                // Tras Nro de Carpeta, Canal, RUT, Generar TXT y Salir, el foco llega a "Número de Despacho".
                programa.Teclas(formulario, "Tab Tab Tab Tab Tab");
                Assert.That(programa.Copiar(formulario), Is.EqualTo(Despacho));
                Assert.That(programa.Corriendo(), Is.True);
            }
        }

        [Test]
        public void SinHistorial_MuestraQueLaCadenaNoPuedeSerVaciaYNoAbreElFormulario()
        {
            // Singleline lets .*? span line breaks, so the whole connectionStrings section is
            // removed, lazily up to its first closing tag.
            using (Programa programa = new Programa(Despacho,
                config => Regex.Replace(config, "<connectionStrings>.*?</connectionStrings>", "", RegexOptions.Singleline)))
            {
                programa.EsperarVentana(Programa.TituloMensaje);
                Assert.That(Programa.Ventanas(Programa.TituloFormulario), Is.Empty);
                string mensaje = programa.LeerMensaje();

                StringAssert.Contains("Error abriendo GenerarTXTEspecial.exe", mensaje);
                StringAssert.Contains("La cadena de conexión HISTORIAL no puede ser vacía", mensaje);
                Assert.That(programa.Termino(), Is.True);
                // (?m) makes $ match at a line end, so the log line must stop right after
                // ConnectionString_parametro and a space, meaning an empty connection string was
                // logged.
                Assert.That(programa.Log, Does.Match("(?m)COMIENZA PROGRAMA NroDjai_parametro " + Despacho + "ConnectionString_parametro $"));
            }
        }

        [TestCase("Salir")]
        [TestCase("Escape")]
        public void SalirYEscape_TerminanElPrograma(string accion)
        {
            using (Programa programa = new Programa(Despacho))
            {
                string formulario = programa.EsperarVentana(Programa.TituloFormulario);

                if (accion == "Salir")
                {
                    programa.Clic(formulario, 273, 212);
                }
                else
                {
                    programa.Teclas(formulario, "Escape");
                }

                Assert.That(programa.Termino(), Is.True);
            }
        }
    }
}
