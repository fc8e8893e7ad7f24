/*
 * NUnit tests that start the program for a despacho number, drive its form and Save As dialog by
 * window title, clicks and keys, and read its messages one after another with LeerMensaje.
 * Expected file contents are built from the rows Entorno.Filas gives for the same procedure and
 * number, where row 0 holds the column names, so the tests follow whatever data those rows hold.
 * The ReporteBaseDatos tests skip the form and call the fill method directly with
 * Entorno.ConexionHistorial().
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using NUnit.Framework;

namespace GenerarTXTEspecial.Tests
{
    [TestFixture]
    public class PruebasGenerarTxt
    {
        private const string Exportacion = "12001EC01050748H";
        private const string Parte1 = "SPdevolverRegistrosXNroDespachoParaBeldatiaDIparte1";

        /// <summary>
        /// Builds one expected text line per data row from the first columnas values of that row,
        /// joined with no separator. Position i is replaced by reemplazo(i) when that is not null.
        /// For example, row values A, B, C with columnas 2 and reemplazo giving X for i == 1 yield
        /// "AX".
        /// </summary>
        private static string[] Lineas(string procedimiento, string nroDespacho, int columnas, Func<int, string> reemplazo)
        {
            return Entorno.Filas(procedimiento, nroDespacho).Skip(1)
                .Select(f => string.Concat(f.Take(columnas).Select((valor, i) => reemplazo(i) ?? valor))).ToArray();
        }

        private static void PulsarGenerarTxt(Programa programa)
        {
            // The click lands at a fixed point of the form window, so a change to the form's
            // layout needs new coordinates here.
            programa.Clic(programa.EsperarVentana(Programa.TituloFormulario), 114, 212);
        }

        private static string GuardarComo(Programa programa, string nombre)
        {
            // A full path is typed so the file lands in the test's own folder, and Return confirms
            // it; the same path is returned for the asserts.
            string archivo = Path.Combine(programa.Carpeta, nombre);
            string dialogo = programa.EsperarVentana(Programa.TituloDialogo);
            programa.Escribir(dialogo, archivo);
            programa.Teclas(dialogo, "Return");
            return archivo;
        }

        [Test]
        public void GenerarTxt_EscribeDiYSkuConLosValoresDelFormulario()
        {
            using (Programa programa = new Programa(Exportacion))
            {
                string formulario = programa.EsperarVentana(Programa.TituloFormulario);
                programa.Escribir(formulario, "CARP-77");
                programa.Teclas(formulario, "Tab");
                programa.Escribir(formulario, "VERDE");
                programa.Teclas(formulario, "Tab");
                programa.Escribir(formulario, "76543210  K");
                // The third Tab leaves the RUT field for the Generar TXT button, and space presses
                // it, following the tab order checked in PruebasInicio.
                programa.Teclas(formulario, "Tab space");
                // Una carpeta con "DI" en el nombre: el SKU igual va junto al DI.
                string carpeta = Directory.CreateDirectory(Path.Combine(programa.Carpeta, "DIRECTORIO")).FullName;
                string di = GuardarComo(programa, Path.Combine("DIRECTORIO", "DI_" + Exportacion + ".txt"));
                string sku = Path.Combine(carpeta, "SKU_" + Exportacion + ".txt");

                StringAssert.Contains("Archivo TXT DI guardado OK en: " + di, programa.LeerMensaje());
                StringAssert.Contains("Archivo TXT SKU guardado OK en: " + sku, programa.LeerMensaje());
                Assert.That(programa.Termino(), Is.True);

                // The DI file holds the parte1 rows cut to 48 columns. Column 1 takes the RUT as
                // typed, and columns 30 and 41 take the carpeta and canal padded to 20 characters
                // (VERDE gains 15 spaces). The parte2 rows follow, cut to 11 columns with the RUT
                // in column 1, and the final empty string is the empty line the file ends with.
                string[] esperadoDi = Lineas(Parte1, Exportacion, 48,
                        i => i == 1 ? "76543210  K" : i == 30 ? "CARP-77".PadRight(20) : i == 41 ? "VERDE".PadRight(20) : null)
                    .Concat(Lineas("SPdevolverRegistrosXNroDespachoParaBeldatiaDIparte2", Exportacion, 11, i => i == 1 ? "76543210  K" : null))
                    .Concat(new[] { "" }).ToArray();
                // The SKU file has the SKU procedure's rows cut to 26 columns, with the carpeta
                // padded to 15 characters in column 0.
                string[] esperadoSku = Lineas("SPdevolverRegistrosXNroDespachoParaBeldatiaSKU", Exportacion, 26, i => i == 0 ? "CARP-77".PadRight(15) : null)
                    .Concat(new[] { "" }).ToArray();
                // The counts make sure real rows are compared: with no data rows, both sides would
                // reduce to the single empty line and still match.
                Assert.That(esperadoDi.Length, Is.EqualTo(4));
                Assert.That(File.ReadAllLines(di, Encoding.GetEncoding(1252)), Is.EqualTo(esperadoDi));
                Assert.That(esperadoSku.Length, Is.EqualTo(4));
                Assert.That(File.ReadAllLines(sku, Encoding.GetEncoding(1252)), Is.EqualTo(esperadoSku));
            }
        }

        [Test]
        public void GenerarTxt_NombreSinDi_NoPisaElArchivoDi()
        {
            using (Programa programa = new Programa(Exportacion))
            {
                PulsarGenerarTxt(programa);
                string di = GuardarComo(programa, "salida.txt");
                // With no DI_ in the chosen name, the SKU file puts SKU_ in front of the whole
                // name, and the DI file keeps the name as chosen.
                string sku = Path.Combine(programa.Carpeta, "SKU_salida.txt");

                StringAssert.Contains("Archivo TXT DI guardado OK en: " + di, programa.LeerMensaje());
                StringAssert.Contains("Archivo TXT SKU guardado OK en: " + sku, programa.LeerMensaje());
                Assert.That(programa.Termino(), Is.True);
                // Lineas with 2 columns and no replacement gives the first row's first two values
                // as they are, so only the start of the DI file is checked.
                Assert.That(File.ReadAllLines(di)[0], Does.StartWith(Lineas(Parte1, Exportacion, 2, i => null)[0]));
                Assert.That(File.Exists(sku), Is.True);
            }
        }

        [Test]
        public void LlenarObjetoDiParte1_LlenaLasPropiedadesDesdeLasColumnasConNombre()
        {
            string[][] filas = Entorno.Filas(Parte1, "12001IC04100284F");
            Func<string, string> columna = nombre => filas[1][Array.IndexOf(filas[0], nombre)];

            ReporteColumnas reporte = new ReporteBaseDatos().llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1("12001IC04100284F", Entorno.ConexionHistorial());

            int comparadas = 0;
            // Every property whose name equals a column name must carry that column's value from
            // the first data row. The count of 22 fails the test if a rename drops a pair from
            // this loop.
            foreach (PropertyInfo propiedad in typeof(ReporteColumnas).GetProperties().Where(p => filas[0].Contains(p.Name)))
            {
                Assert.That(propiedad.GetValue(reporte), Is.EqualTo(columna(propiedad.Name)), propiedad.Name);
                comparadas++;
            }
            Assert.That(comparadas, Is.EqualTo(22));
            Assert.That(reporte.ReferenciaDelCliente, Is.EqualTo(columna("REFERENCIACLIENTE")));
            Assert.That(reporte.ReferenciaCanal, Is.EqualTo(columna("Canal")));
            Assert.That(reporte.FechaDeSalida, Is.EqualTo(columna("fechasalida")));
            Assert.That(reporte.RemitoUsuarioCME, Is.EqualTo(columna("HostNameUserName")));
            Assert.That(reporte.NombreBuqueNroVuelo, Is.EqualTo(columna("MATRICULA_MEDIO_TRANSPORTE")));
            Assert.That(reporte.LineaAereaNaviera, Is.EqualTo(columna("NRO_GUIA")));
            Assert.That(reporte.CategoriaDeOperacion, Is.EqualTo("I"));
        }

        /// <summary>
        /// The second case is a number of another kind, which must also give I.
        /// </summary>
        [TestCase(Exportacion, "E")]
        [TestCase("12001DJAI266442X", "I")]
        public void CategoriaDeOperacion_EsEoIYCualquierOtroTipoEsI(string nroDespacho, string categoria)
        {
            ReporteColumnas reporte = new ReporteBaseDatos().llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1(nroDespacho, Entorno.ConexionHistorial());

            Assert.That(reporte.CategoriaDeOperacion, Is.EqualTo(categoria));
        }

        [Test]
        public void DespachoDesconocido_MuestraErrorEnGeneralTxt()
        {
            // A number with no rows in the data ends in a general error message, and the program
            // still exits.
            using (Programa programa = new Programa("12001XX00000000Z"))
            {
                PulsarGenerarTxt(programa);
                GuardarComo(programa, "DI_12001XX00000000Z.txt");

                StringAssert.Contains("Error en general txt", programa.LeerMensaje());
                Assert.That(programa.Termino(), Is.True);
            }
        }

        [Test]
        public void ServidorNoDisponible_MuestraLosErroresYTerminaSinArchivos()
        {
            using (Programa programa = new Programa(Exportacion, config => config.Replace("127.0.0.1,14330", "127.0.0.1,14339")))
            {
                PulsarGenerarTxt(programa);

                // Each of the three fill steps reports its own error, in this order, before the
                // message that the despacho cannot continue, and no txt file is left.
                StringAssert.Contains("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1", programa.LeerMensaje());
                StringAssert.Contains("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte2", programa.LeerMensaje());
                StringAssert.Contains("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoSKU", programa.LeerMensaje());
                StringAssert.Contains("Ha ocurrido un error y no se puede continuar. Destinación: " + Exportacion, programa.LeerMensaje());
                Assert.That(programa.Termino(), Is.True);
                Assert.That(Directory.GetFiles(programa.Carpeta, "*.txt"), Is.Empty);
            }
        }

        [Test]
        public void DialogoCancelado_NoEscribeArchivos()
        {
            using (Programa programa = new Programa(Exportacion))
            {
                PulsarGenerarTxt(programa);
                // Escape closes the Save As dialog without a name, and the program must then end
                // with no txt file written.
                programa.Teclas(programa.EsperarVentana(Programa.TituloDialogo), "Escape");

                Assert.That(programa.Termino(), Is.True);
                Assert.That(Directory.GetFiles(programa.Carpeta, "*.txt"), Is.Empty);
            }
        }
    }
}
