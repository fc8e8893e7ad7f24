/*
 * Builds two text files for a dispatch number from database records and a few values typed into
 * this form. A click on Generar TXT runs inicio, which fetches three lists through
 * ReporteBaseDatos using GlobalVar.NroDjai, GlobalVar.ConnectionString and the folder, channel and
 * supplier boxes. It then writes the DI file at a path chosen in a save dialog and the SKU file
 * beside it. The path returned by generarTxtDI is the only link between the two writes: null stops
 * the SKU file. Errors are logged with the full stack and shown with a trimmed one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

namespace GenerarTXTEspecial
{
    /// <summary>
    /// Window whose boxes feed the fetch and whose handlers drive the file writes; Instance() hands
    /// back the same object until it is disposed.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        #region variables
        private System.Windows.Forms.Label labelNroDjai;
        private System.Windows.Forms.TextBox textBoxNroDespacho;
        private System.Windows.Forms.Label lblMercaderia;
        private System.Windows.Forms.Label lblReferenciaDelCliente;
        private System.Windows.Forms.Label lblReferenciaCanal;
        private System.Windows.Forms.Label lblTransporte;
        private System.Windows.Forms.Label lblNombreBuqueNroVuelo;
        private System.Windows.Forms.Label lblFechaDeSalida;
        private System.Windows.Forms.Label lblLineaAereaNaviera;
        private System.Windows.Forms.Label lblPuertoCarga;
        private System.Windows.Forms.Label lblPuertoDescarga;
        private System.Windows.Forms.Button btnGenerarTXT;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.TextBox textBoxReferenciaDelCliente;
        private System.Windows.Forms.TextBox textBoxlMercaderia;
        private System.Windows.Forms.TextBox textBoxReferenciaCanal;
        private System.Windows.Forms.TextBox textBoxTransporte;
        private System.Windows.Forms.TextBox textBoxNombreBuqueNroVuelo;
        private System.Windows.Forms.TextBox textBoxFechaDeSalida;
        private System.Windows.Forms.TextBox textBoxLineaAereaNaviera;
        private System.Windows.Forms.TextBox textBoxPuertoCarga;
        private System.Windows.Forms.TextBox textBoxPuertoDescarga;
        private System.Windows.Forms.Label lblRemitoUsuarioCME;
        private System.Windows.Forms.TextBox textBoxRemitoUsuarioCME;
        private System.Windows.Forms.Label labelNroCarpeta;
        private System.Windows.Forms.TextBox textBoxNroCarpeta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxrutProveedoryDVprov;
        
        private ReporteColumnasDiParte1 objReporteColumnasDiParte1;
        private ReporteColumnasDiParte2 objReporteColumnasDiParte2;
        private ReporteColumnasSKU objReporteColumnasSKU;

        /// <summary>
        /// Set only by inicio, which checks all three for null before any file is written; the file
        /// methods receive them as arguments rather than reading these fields.
        /// </summary>
        private ArrayList obtenidoObjReporteColumnasDiParte1;
        private ArrayList obtenidoObjReporteColumnasDiParte2;
        private ArrayList obtenidoObjReporteColumnasSKU;

        //2019-03-13 se agrega para pasar a singleton y que no de error en nunit
        private static Form1 instance = null;
        private System.ComponentModel.IContainer components = null;
        //fin de agregado 2019-03-13 se agrega para pasar a singleton y que no de error en nunit
        #endregion
        public Form1()
        {
            InitializeComponent();
        }
        #region metodos

        //2019-03-13 se agrega para pasar a singleton y que no de error en nunit
        public static Form1 Instance()
        {
            // Built on the first call and reused after that.
            if (instance == null)
            {
                instance = new Form1();
            }
            return instance;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            // Clearing the shared reference after disposal makes the next Instance() call build a
            // fresh form instead of returning one that can no longer be shown.
            instance = null;
        }
        //fin de agregado 2019-03-13 se agrega para pasar a singleton y que no de error en nunit
                                  
        private void buttonSalir_Click(object sender, System.EventArgs e)
        {
            // ExitThread ends the message loop on the current thread and closes its windows, the
            // same way every finished run ends.
            Application.ExitThread();
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void Form1_Activated_1(object sender, EventArgs e)
        {

        }

        public void inicio(string nroDjai, string connectionString)
        {
            try
            {
                // The fetches read the dispatch number and connection string from GlobalVar; the
                // nroDjai parameter is used for the error text below. Part 1 gets the RUT, folder
                // and channel boxes, part 2 the RUT, and SKU the folder, as they read at the
                // moment of the click.
                ReporteBaseDatos reporteBaseDatos = new ReporteBaseDatos();
                
                obtenidoObjReporteColumnasDiParte1 = reporteBaseDatos.llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1PORLISTA(GlobalVar.NroDjai, GlobalVar.ConnectionString, textBoxrutProveedoryDVprov.Text, textBoxNroCarpeta.Text, textBoxReferenciaCanal.Text);
                obtenidoObjReporteColumnasDiParte2 = reporteBaseDatos.llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte2PORLISTA(GlobalVar.NroDjai, GlobalVar.ConnectionString, textBoxrutProveedoryDVprov.Text);
                obtenidoObjReporteColumnasSKU = reporteBaseDatos.llenarObjetoDesdeSPdevolverRegistrosXNroDespachoSKUPORLISTA(GlobalVar.NroDjai, GlobalVar.ConnectionString, textBoxNroCarpeta.Text);

                // Files are written only when all three lists arrived; a null from any fetch ends
                // the run without touching the disk. After a write, generarTxtSKU's finally ends
                // the message loop, and the else branch exits as well.
                if (obtenidoObjReporteColumnasDiParte1 != null && obtenidoObjReporteColumnasDiParte2 != null && obtenidoObjReporteColumnasSKU != null)
                {
                    // DI goes first: its returned path, null when the dialog is cancelled or the
                    // write fails, decides whether and where the SKU file is written.
                    string pathCompletoDeArchivoDI = generarTxtDI(obtenidoObjReporteColumnasDiParte1, obtenidoObjReporteColumnasDiParte2);
                    generarTxtSKU(obtenidoObjReporteColumnasSKU, pathCompletoDeArchivoDI);
                }
                else
                {
                    Log.getLog().Error("Ha ocurrido un error y no se puede continuar. Destinación: "+nroDjai);
                    MessageBox.Show("Ha ocurrido un error y no se puede continuar. Destinación: " + nroDjai, "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Application.ExitThread();
                }
            }
            catch (Exception exc)
            {
                // An exception from a fetch lands here, and this branch does not exit, so the
                // window stays open for the user to change the boxes and click again.
                Log.getLog().Error("Error en inicio\n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                // The shown stack is cut at the first frame from this program's namespace,
                // dropping the library frames above it: a trace "at System.IO.File.Delete ... at
                // GenerarTXTEspecial.Form1.generarTxtDI ..." is shown from
                // "GenerarTXTEspecial.Form1.generarTxtDI" on. Every handler in this form trims the
                // same way, while the log keeps the whole trace.
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error en inicio\n" + errStack + "\n" + exc.Message.ToString());
            }                        
        }

        private void generarTxtSKU(ArrayList obtenidoObjReporteColumnasSKU, string pathCompletoDeArchivoDI)
        {
            try
            {
                // The SKU file goes beside the DI file: "DI" becomes "SKU" in the file name only,
                // so "C:\DIR\DI_123.txt" gives "C:\DIR\SKU_123.txt". A name without "DI" gets
                // "SKU_" in front, so the SKU file never takes the DI file's name.
                // A null path means the save dialog was cancelled, or the DI file was not written,
                // and then no SKU file is written.
                string nombreDI = Path.GetFileName(pathCompletoDeArchivoDI);
                // Replace changes every "DI" in the name, not just the prefix: "DI_AB.txt" gives
                // "SKU_AB.txt" and "DI_DIX.txt" gives "SKU_SKUX.txt". The match is case-sensitive,
                // so "di_1.txt" gets the prefix instead: "SKU_di_1.txt". Because the dialog
                // proposes "DI_" plus the dispatch number, the default SKU name is "SKU_" plus
                // that number.
                string archivoSKU = pathCompletoDeArchivoDI != null ? Path.Combine(Path.GetDirectoryName(pathCompletoDeArchivoDI), nombreDI.Contains("DI") ? nombreDI.Replace("DI", "SKU") : "SKU_" + nombreDI) : null;
                if (archivoSKU != null)
                {
                    // FileMode.CreateNew throws when the file exists, so any earlier file at that
                    // path is deleted first; for the SKU file this happens with no prompt.
                    File.Delete(archivoSKU);
                    using (FileStream fs = new FileStream(archivoSKU, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                        // Same encoding as the DI file, so both files are written alike.
                        StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                        string line;
                        // Each entry already ends with a line break and WriteLine adds one more,
                        // so the file ends with an empty line: entries "A" and "B" give the lines
                        // "A", "B" and "".
                        line = pasarAObjetoTextoParaSKU(obtenidoObjReporteColumnasSKU);
                        sw.WriteLine(line);
                        // Closing the writer flushes its buffer into the stream; if only the using
                        // block closed the FileStream, text still buffered in the writer would not
                        // reach the file.
                        sw.Close();
                    }
                    Log.getLog().Info("Archivo TXT SKU guardado OK en: " + archivoSKU);
                    MessageBox.Show("Archivo TXT SKU guardado OK en: " + archivoSKU);
                }
                Log.getLog().Info("Fin ejecución SKU");
            }
            catch (Exception exc)
            {
                Log.getLog().Error("Error en generar txt\n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error en general txt\n" + errStack + "\n" + exc.Message.ToString());
            }
            finally
            {
                // The finally runs after success, after a skipped write and after an error, so
                // every run that reaches this method ends the message loop here.
                Application.ExitThread();
            }
        }

        private void agregarDatosCargadosSKU(ArrayList obtenidoObjReporteColumnasSKU)
        {
            // No. de carpeta - Typing 15 chars max
            string noDeCarpeta = textBoxNroCarpeta.Text.PadRight(15, ' ');
            int i = 0;
            foreach (string item in obtenidoObjReporteColumnasSKU)
            {
                // Replace is exact and case-sensitive; entries without the placeholder are written
                // back unchanged, as strings.
                obtenidoObjReporteColumnasSKU[i] = obtenidoObjReporteColumnasSKU[i].ToString().Replace("nrodecarpeta123", noDeCarpeta);
                i++;
            }
        }

        private string pasarAObjetoTextoParaSKU(ArrayList obtenidoObjReporteColumnasSKU)
        {
            string texto = "";
            int i = 0;
            // The foreach declares string, so every entry must be a string or the loop throws
            // InvalidCastException; the entry is read through i, which tracks the same position.
            // An empty list yields "".
            foreach(string item in obtenidoObjReporteColumnasSKU)
            {
                texto = texto + obtenidoObjReporteColumnasSKU[i].ToString() + System.Environment.NewLine;
                i++;
            }
            return texto;
        }

        private string generarTxtDI(ArrayList obtenidoObjReporteColumnasDiParte1, ArrayList obtenidoObjReporteColumnasDiParte2)
        {
            // Replaced by elegirArchivoSalidaDI's result before any use.
            String pathCompletoDeArchivoDI = "";
            try
            {
                // Null here means the dialog was cancelled: nothing is written and null is handed
                // back, which makes generarTxtSKU skip its file too.
                pathCompletoDeArchivoDI = elegirArchivoSalidaDI();                
                if (pathCompletoDeArchivoDI != null)
                {
                    File.Delete(pathCompletoDeArchivoDI);
                    using (FileStream fs = new FileStream(pathCompletoDeArchivoDI, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                        StreamWriter sw = new StreamWriter(fs, Encoding.Default);                        
                        
                        string line;
                        // The file holds the first entry of part 1 as one line, then every part-2
                        // entry on its own line; the part-2 text ends in a line break, so
                        // WriteLine leaves a blank last line as in the SKU file.
                        line = pasarAObjetoTexto(obtenidoObjReporteColumnasDiParte1);                        
                        sw.WriteLine(line);
                        line = pasarAObjetoTextoParaDiParte2(obtenidoObjReporteColumnasDiParte2);
                        sw.WriteLine(line);
                        sw.Close();
                    }
                    Log.getLog().Info("Archivo TXT DI guardado OK en: " + pathCompletoDeArchivoDI);
                    MessageBox.Show("Archivo TXT DI guardado OK en: " + pathCompletoDeArchivoDI);
                }
                Log.getLog().Info("Fin ejecución DI");
            }
            catch (Exception exc)
            {
                Log.getLog().Error("Error en generar txt\n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error en general txt\n" + errStack + "\n" + exc.Message.ToString());
                // The DI file was not written, so no path is handed on and no SKU file is written.
                pathCompletoDeArchivoDI = null;
            }         
            return pathCompletoDeArchivoDI;
        }

        private void agregarDatosCargadosParte2(ArrayList obtenidoObjReporteColumnasDiParte2)
        {
            // Ruc del proveedor + Digito - Typing 11 chars max - Default is 8455833   1
            string rucDelProveedorMasDigito = textBoxrutProveedoryDVprov.Text.PadRight(11,' ');
            int i = 0;
            foreach (object item in obtenidoObjReporteColumnasDiParte2)
            {
                // ArrayList holds object, so each entry is turned into text with ToString, has the
                // placeholder replaced and is written back as a string.
                obtenidoObjReporteColumnasDiParte2[i] = obtenidoObjReporteColumnasDiParte2[i].ToString().Replace("8455833   1", rucDelProveedorMasDigito);
                i++;
            }            
        }

        private string pasarAObjetoTextoParaDiParte2(ArrayList obtenidoObjReporteColumnasDiParte2)
        {
            string texto = "";
            int i = 0;
            // Entries must be strings, since the foreach casts each one; an empty list yields "",
            // so the DI file then ends with part 1 and a blank line.
            foreach (string item in obtenidoObjReporteColumnasDiParte2)
            {
                texto = texto + obtenidoObjReporteColumnasDiParte2[i].ToString() + System.Environment.NewLine;
                i++;
            }
            return texto;
        }

        private string pasarAObjetoTexto(ArrayList obtenidoObjReporteColumnasDiParte1)
        {
            // Only element 0 reaches the file; later entries of part 1 are ignored, and an empty
            // list throws ArgumentOutOfRangeException, which generarTxtDI's catch reports before
            // returning null.
            return obtenidoObjReporteColumnasDiParte1[0].ToString();
        }

        private void agregarDatosCargados(ArrayList obtenidoObjReporteColumnasDiParte1)
        {
            // Ruc del proveedor + Digito - Incluido en SP de BD, si no se puede obtener, queda el default
            string rucDelProveedorMasDigito = textBoxrutProveedoryDVprov.Text.PadRight(11, ' ');
            obtenidoObjReporteColumnasDiParte1[0] = obtenidoObjReporteColumnasDiParte1[0].ToString().Replace("8455833   1", rucDelProveedorMasDigito);

            // No. de carpeta - Typing 20 chars max
            string noDeCarpeta = textBoxNroCarpeta.Text.PadRight(20, ' ');
            obtenidoObjReporteColumnasDiParte1[0] = obtenidoObjReporteColumnasDiParte1[0].ToString().Replace("nrodecarpeta.0012345", noDeCarpeta);

            // Referencia del canal - por defecto es rojo, 20 carateres
            string referenciaCanal = textBoxReferenciaCanal.Text.PadRight(20, ' ');
            // The match is case-sensitive and includes the trailing spaces of the 20-character
            // placeholder; the box's default "rojo" puts the same text back, while "verde" gives
            // "verde" plus 15 spaces. The box allows 10 characters, so the value always fits.
            obtenidoObjReporteColumnasDiParte1[0] = obtenidoObjReporteColumnasDiParte1[0].ToString().Replace("rojo                ", referenciaCanal);
        }

        /// <summary>
        /// Writes one fixed-width line for a single ReporteColumnas record at a path from the same
        /// save dialog; the ReporteColumnas overloads of agregarDatosCargados and pasarAObjetoTexto
        /// are chosen by the argument type.
        /// </summary>
        private void generarTxt(ReporteColumnas objReporteColumnas)
        {
            try
            {
                string archivoSalida = elegirArchivoSalidaDI();
                if (archivoSalida != null)
                {
                    File.Delete(archivoSalida);
                    FileStream fs = new FileStream(archivoSalida, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    // lo que hay que escribir
                    agregarDatosCargados(objReporteColumnas);
                    string line;
                    line = pasarAObjetoTexto(objReporteColumnas);
                    sw.WriteLine(line);
                    sw.Close();
                    Log.getLog().Info("Archivo TXT guardado OK en: " + archivoSalida);
                    MessageBox.Show("Archivo TXT guardado OK en: " + archivoSalida);
                }
                Log.getLog().Info("Fin ejecución");
            }
            catch (Exception exc)
            {
                Log.getLog().Error("Error en generar txt\n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error en general txt\n" + errStack + "\n" + exc.Message.ToString());
            }
            finally
            {
                // Runs whatever happened above, so this path also ends the message loop.
                Application.ExitThread();
            }
        }

        private void agregarDatosCargados(ReporteColumnas objReporteColumnas)
        {
            // Box values go into the record unchanged; padding to column width happens only in
            // pasarAObjetoTexto. Most of these boxes are hidden in the layout built by
            // InitializeComponent.
            objReporteColumnas.FechaDeSalida = textBoxFechaDeSalida.Text;
            objReporteColumnas.LineaAereaNaviera = textBoxLineaAereaNaviera.Text;
            objReporteColumnas.Mercaderia = textBoxlMercaderia.Text;
            objReporteColumnas.NombreBuqueNroVuelo = textBoxNombreBuqueNroVuelo.Text;
            objReporteColumnas.PuertoCarga = textBoxPuertoCarga.Text;
            objReporteColumnas.PuertoDescarga = textBoxPuertoDescarga.Text;
            objReporteColumnas.ReferenciaCanal = textBoxReferenciaCanal.Text;
            objReporteColumnas.RemitoUsuarioCME = textBoxRemitoUsuarioCME.Text;
            objReporteColumnas.ReferenciaDelCliente = textBoxReferenciaDelCliente.Text;
            objReporteColumnas.Transporte = textBoxTransporte.Text;
        }

        private string pasarAObjetoTexto(ReporteColumnas objReporteColumnas)
        {
            string texto;
            // Fields are laid end to end with no separator. Text is padded on the right and
            // amounts on the left: a MONTO_FOB of "150.00" becomes 7 spaces plus "150.00" in its
            // 13 columns. Padding never cuts, so a longer value pushes every later column right;
            // CategoriaDeOperacion is not padded at all, so its length sets where the rest begin.
            texto = objReporteColumnas.CategoriaDeOperacion;
            texto += objReporteColumnas.IDENTIFICADOR_PROPIO.PadRight(10, ' ');
            texto += objReporteColumnas.DESPACHO.PadRight(16, ' ');
            texto += objReporteColumnas.MONTO_FOB.PadLeft(13, ' ');
            texto += objReporteColumnas.MONTO_FLETE.PadLeft(12, ' ');
            texto += objReporteColumnas.PESO_GUIA.PadLeft(14, ' ');
            texto += objReporteColumnas.PESO_BRUTO_BULTOS.PadLeft(13, ' ');
            texto += objReporteColumnas.DIVISA_FLETE.PadRight(3, ' ');
            texto += objReporteColumnas.DIVISA_FOB.PadRight(3, ' ');
            texto += objReporteColumnas.BASE_IMPONIBLE.PadLeft(14, ' ');
            texto += objReporteColumnas.MONTO_SEGURO.PadLeft(12, ' ');
            texto += objReporteColumnas.PorcentajeSeguro.PadLeft(8, ' ');
            // Contains is case-sensitive: a type holding an upper-case E gets "ARGENTINA" in this
            // 30-column field, anything else gets 30 spaces.
            if (objReporteColumnas.TIPO_IMPO_EXPO.Contains("E"))
            {
                texto += "ARGENTINA".PadRight(30, ' ');
            }
            else
            {
                texto += " ".PadRight(30, ' ');
            }
            texto += objReporteColumnas.PAIS_DESTINO.PadRight(30, ' ');
            // Dropping "/20" shortens a four-digit year: "dd/mm/20yy" becomes "dd/mm/yy", exactly
            // 8 characters. The same date is written again further along the line.
            texto += objReporteColumnas.FECHA_OFICIALIZACION.Replace("/20", "/").PadRight(8, ' ');
            string aux = objReporteColumnas.CUIT_IMPO_EXPO;
            // Needs at least 11 characters: "12345678901" becomes "12-34567890-1", 13 characters;
            // a shorter value makes Substring throw and generarTxt's catch reports it.
            aux = aux.Substring(0, 2) + "-" + aux.Substring(2, 8) + "-" + aux.Substring(10, 1);
            texto += aux.PadRight(13, ' ');
            texto += objReporteColumnas.DESTINACION.PadRight(4, ' ');
            string[] separado;
            // Only the text before the first space is kept: "ABC123 X" gives "ABC123"; a value
            // starting with a space leaves an empty first piece, so the field is 30 spaces.
            separado = objReporteColumnas.DOC_TRANSPORTE.Split(' ');
            texto += separado[0].PadRight(30, ' ');
            texto += objReporteColumnas.Mercaderia.PadRight(30, ' ');
            texto += objReporteColumnas.DECLARACION_SUMARIA.PadRight(20, ' ');
            texto += objReporteColumnas.FECHA_OFICIALIZACION.Replace("/20", "/").PadRight(8, ' ');
            texto += objReporteColumnas.CANTIDAD_BULTOS.PadLeft(10, ' ');
            texto += objReporteColumnas.MEDIO_TRANSPORTE.PadLeft(2, ' ');
            texto += objReporteColumnas.CONDICION_VENTA.PadRight(4, ' ');
            texto += objReporteColumnas.ReferenciaDelCliente.PadRight(32, ' ');
            texto += objReporteColumnas.ReferenciaCanal.PadRight(30, ' ');
            texto += objReporteColumnas.RemitoUsuarioCME.PadRight(30, ' ');
            texto += objReporteColumnas.Transporte.PadRight(30, ' ');
            texto += objReporteColumnas.NombreBuqueNroVuelo.PadRight(20, ' ');
            // The departure date comes from its box, limited to 8 characters, so a date typed as
            // dd/mm/yy passes through and a dd/mm/20yy one loses its "20".
            texto += objReporteColumnas.FechaDeSalida.Replace("/20","/").PadRight(8, ' ');
            texto += objReporteColumnas.FECHA_LLEGADA_TRANSPORTE.Replace("/20", "/").PadRight(8, ' ');
            texto += objReporteColumnas.LineaAereaNaviera.PadRight(20, ' ');
            texto += objReporteColumnas.PuertoCarga.PadRight(30, ' ');
            texto += objReporteColumnas.PuertoDescarga.PadRight(30, ' ');
            return texto;
        }

        private string elegirArchivoSalidaDI()
        {
            // Returned as is when the dialog throws; null comes back only when the user cancels.
            String archivoSalidaSeteado = "";
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                saveFileDialog1.Filter = "Archivo de Texto|*.txt";
                // Puts the process's current directory back after the dialog closes, so relative
                // paths used elsewhere resolve as before.
                saveFileDialog1.RestoreDirectory = true;
                // The proposed "DI_" plus dispatch number is the name that generarTxtSKU later
                // turns into "SKU_" plus the same number.
                saveFileDialog1.FileName = "DI_" + GlobalVar.NroDjai;
                saveFileDialog1.Title = "Seleccione la ubicación donde guardar el archivo";

                // OK yields the full chosen path; any other result yields null, which callers take
                // as "write nothing".
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    archivoSalidaSeteado = saveFileDialog1.FileName;
                }
                else
                {
                    archivoSalidaSeteado = null;
                }
            }
            catch (Exception exc)
            {
                Log.getLog().Error("Error en elegir archivo salida\n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error en elegir archivo salida\n" + errStack + "\n" + exc.Message.ToString());
            }            
            return archivoSalidaSeteado;
        }
        #endregion

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the program from any field: KeyPreview is set in InitializeComponent,
            // so the form sees the key before the focused control does.
            if (e.KeyCode == Keys.Escape)
            {
                Application.ExitThread();
            }
        }

        private void buttonSisco_Click(object sender, EventArgs e)
        {
            // Looks for the program under the Program Files folder and passes the dispatch number
            // as its only argument; a missing executable makes Process.Start throw into the catch
            // below.
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Alpha 2000\\Sisco\\Sisco.exe";

            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = path;
            info.Arguments = GlobalVar.NroDjai;
            try
            {
                Process.Start(info);
            }
            catch (Exception exc)
            {
                Log.getLog().Error("Error pasando DJAI a Alpha Sisco. \nVerificar que tenga instalado correctamente el programa.\n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error pasando DJAI a Alpha Sisco. \nVerificar que tenga instalado correctamente el programa.\n" + errStack + "\n" + exc.Message.ToString());
            }
        }

        private void btnGenerarTXT_Click(object sender, EventArgs e)
        {
            // Runs with whatever the boxes hold at click time; see inicio.
            inicio(GlobalVar.NroDjai, GlobalVar.ConnectionString);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                // The title gets the running assembly's file version appended to the designer
                // text.
                this.Text = "Generar TXT DI + SKU v. " + fileVersionInfo.FileVersion;
                //centrar la form
                this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
                this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
                
                // Shown read-only for reference; the fetch reads GlobalVar.NroDjai again when the
                // button is clicked.
                textBoxNroDespacho.Text = GlobalVar.NroDjai;

                string canal = "R";
                // Maps a one-letter channel code to its name: R to ROJO, M to MORADO, N to
                // NARANJA, V to VERDE; any other letter is left as it is.
                switch (canal)
                {
                    case "R":
                        canal = "ROJO";
                        break;
                    case "M":
                        canal = "MORADO";
                        break;
                    case "N":
                        canal = "NARANJA";
                        break;
                    case "V":
                        canal = "VERDE";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.getLog().Error("Error en carga de formulario principal \n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error en carga de formulario principal \n" + errStack + "\n" + exc.Message.ToString());
            }
        }

        private string traerMercaderiaImpresionCaratula(string identificadoPropio)
        {
            // Returns "" when no row matches, the first row's column when one does, and null when
            // the query fails, so a caller can tell "not found" from "error"; Convert.ToString
            // turns a database NULL into "".
            string resultado = "";
            try
            {
                using (SqlConnection con = new SqlConnection(GlobalVar.ConnectionString))
                {
                    con.Open();
                    string stmt = @"SELECT MercaderiaImpresionCaratula
                                FROM alpha2000.dbo.caratula 
                                WHERE interno = @interno";
                    SqlCommand cmd = new SqlCommand(stmt, con);
                    // The value travels as a parameter, not pasted into the SQL text; ?? sends an
                    // empty string instead of null so the parameter always carries a value.
                    cmd.Parameters.AddWithValue("@interno", identificadoPropio ?? "");
                    SqlDataReader rdr = cmd.ExecuteReader();
                    // Only the first matching row is read; any further rows are ignored.
                    if (rdr.Read())
                    {
                        resultado = Convert.ToString(rdr["MercaderiaImpresionCaratula"]);
                    }
                }
                return resultado;                
            }
            catch (Exception exc)
            {
                Log.getLog().Error("Error traerMercaderiaImpresionCaratula\n" + exc.StackTrace.ToString() + "\n" + exc.Message.ToString());
                string errStack = exc.StackTrace.ToString();
                int index = errStack.IndexOf("GenerarTXTEspecial.");
                errStack = errStack.Substring(index, errStack.Length - index);
                MessageBox.Show("Error traerMercaderiaImpresionCaratula\n" + errStack + "\n" + exc.Message.ToString());
                return null;
            }
        }
        
		/// <summary>
		/// Subscribed to the label's Click in InitializeComponent, so removing this method means
		/// removing that subscription as well.
		/// </summary>
		private void lblFechaDeSalida_Click(object sender, EventArgs e)
        {

        }

        private void lblRemitoUsuarioCME_Click(object sender, EventArgs e)
        {

        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // Same effect as pressing Escape: the message loop on this thread ends and the window
            // closes.
            Application.ExitThread();
        }

        /// <summary>
        /// Subscribed to the box's TextChanged in InitializeComponent; the typed value is only read
        /// when Generar TXT is clicked.
        /// </summary>
        private void textBoxNroCarpeta_TextChanged(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNroDjai = new System.Windows.Forms.Label();
            this.textBoxNroDespacho = new System.Windows.Forms.TextBox();
            this.lblMercaderia = new System.Windows.Forms.Label();
            this.lblReferenciaDelCliente = new System.Windows.Forms.Label();
            this.lblReferenciaCanal = new System.Windows.Forms.Label();
            this.lblTransporte = new System.Windows.Forms.Label();
            this.lblNombreBuqueNroVuelo = new System.Windows.Forms.Label();
            this.lblFechaDeSalida = new System.Windows.Forms.Label();
            this.lblLineaAereaNaviera = new System.Windows.Forms.Label();
            this.lblPuertoCarga = new System.Windows.Forms.Label();
            this.lblPuertoDescarga = new System.Windows.Forms.Label();
            this.btnGenerarTXT = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.textBoxReferenciaDelCliente = new System.Windows.Forms.TextBox();
            this.textBoxlMercaderia = new System.Windows.Forms.TextBox();
            this.textBoxReferenciaCanal = new System.Windows.Forms.TextBox();
            this.textBoxTransporte = new System.Windows.Forms.TextBox();
            this.textBoxNombreBuqueNroVuelo = new System.Windows.Forms.TextBox();
            this.textBoxFechaDeSalida = new System.Windows.Forms.TextBox();
            this.textBoxLineaAereaNaviera = new System.Windows.Forms.TextBox();
            this.textBoxPuertoCarga = new System.Windows.Forms.TextBox();
            this.textBoxPuertoDescarga = new System.Windows.Forms.TextBox();
            this.lblRemitoUsuarioCME = new System.Windows.Forms.Label();
            this.textBoxRemitoUsuarioCME = new System.Windows.Forms.TextBox();
            this.labelNroCarpeta = new System.Windows.Forms.Label();
            this.textBoxNroCarpeta = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxrutProveedoryDVprov = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelNroDjai
            // 
            this.labelNroDjai.AutoSize = true;
            this.labelNroDjai.Location = new System.Drawing.Point(12, 9);
            this.labelNroDjai.Name = "labelNroDjai";
            this.labelNroDjai.Size = new System.Drawing.Size(111, 13);
            this.labelNroDjai.TabIndex = 0;
            this.labelNroDjai.Text = "Número de Despacho";
            // 
            // textBoxNroDespacho
            // 
            this.textBoxNroDespacho.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNroDespacho.Location = new System.Drawing.Point(129, 6);
            this.textBoxNroDespacho.Name = "textBoxNroDespacho";
            this.textBoxNroDespacho.ReadOnly = true;
            this.textBoxNroDespacho.Size = new System.Drawing.Size(164, 20);
            this.textBoxNroDespacho.TabIndex = 5;
            this.textBoxNroDespacho.Text = "nroDespacho";
            // 
            // lblMercaderia
            // 
            this.lblMercaderia.AutoSize = true;
            this.lblMercaderia.Location = new System.Drawing.Point(357, 77);
            this.lblMercaderia.Name = "lblMercaderia";
            this.lblMercaderia.Size = new System.Drawing.Size(62, 13);
            this.lblMercaderia.TabIndex = 3;
            this.lblMercaderia.Text = "Mercadería";
            this.lblMercaderia.Visible = false;
            // 
            // lblReferenciaDelCliente
            // 
            this.lblReferenciaDelCliente.AutoSize = true;
            this.lblReferenciaDelCliente.Location = new System.Drawing.Point(357, 47);
            this.lblReferenciaDelCliente.Name = "lblReferenciaDelCliente";
            this.lblReferenciaDelCliente.Size = new System.Drawing.Size(111, 13);
            this.lblReferenciaDelCliente.TabIndex = 4;
            this.lblReferenciaDelCliente.Text = "Referencia del Cliente";
            this.lblReferenciaDelCliente.Visible = false;
            // 
            // lblReferenciaCanal
            // 
            this.lblReferenciaCanal.AutoSize = true;
            this.lblReferenciaCanal.Location = new System.Drawing.Point(12, 74);
            this.lblReferenciaCanal.Name = "lblReferenciaCanal";
            this.lblReferenciaCanal.Size = new System.Drawing.Size(34, 13);
            this.lblReferenciaCanal.TabIndex = 5;
            this.lblReferenciaCanal.Text = "Canal";
            // 
            // lblTransporte
            // 
            this.lblTransporte.AutoSize = true;
            this.lblTransporte.Location = new System.Drawing.Point(357, 169);
            this.lblTransporte.Name = "lblTransporte";
            this.lblTransporte.Size = new System.Drawing.Size(58, 13);
            this.lblTransporte.TabIndex = 6;
            this.lblTransporte.Text = "Transporte";
            this.lblTransporte.Visible = false;
            // 
            // lblNombreBuqueNroVuelo
            // 
            this.lblNombreBuqueNroVuelo.AutoSize = true;
            this.lblNombreBuqueNroVuelo.Location = new System.Drawing.Point(357, 198);
            this.lblNombreBuqueNroVuelo.Name = "lblNombreBuqueNroVuelo";
            this.lblNombreBuqueNroVuelo.Size = new System.Drawing.Size(139, 13);
            this.lblNombreBuqueNroVuelo.TabIndex = 7;
            this.lblNombreBuqueNroVuelo.Text = "Nombre Buque / Nro. Vuelo";
            this.lblNombreBuqueNroVuelo.Visible = false;
            // 
            // lblFechaDeSalida
            // 
            this.lblFechaDeSalida.Location = new System.Drawing.Point(357, 227);
            this.lblFechaDeSalida.Name = "lblFechaDeSalida";
            this.lblFechaDeSalida.Size = new System.Drawing.Size(137, 44);
            this.lblFechaDeSalida.TabIndex = 8;
            this.lblFechaDeSalida.Text = "Fecha de salida           dd/mm/aa  - Solo Expo?";
            this.lblFechaDeSalida.Visible = false;
            this.lblFechaDeSalida.Click += new System.EventHandler(this.lblFechaDeSalida_Click);
            // 
            // lblLineaAereaNaviera
            // 
            this.lblLineaAereaNaviera.AutoSize = true;
            this.lblLineaAereaNaviera.Location = new System.Drawing.Point(357, 271);
            this.lblLineaAereaNaviera.Name = "lblLineaAereaNaviera";
            this.lblLineaAereaNaviera.Size = new System.Drawing.Size(112, 13);
            this.lblLineaAereaNaviera.TabIndex = 9;
            this.lblLineaAereaNaviera.Text = "Linea Aerea / Naviera";
            this.lblLineaAereaNaviera.Visible = false;
            // 
            // lblPuertoCarga
            // 
            this.lblPuertoCarga.AutoSize = true;
            this.lblPuertoCarga.Location = new System.Drawing.Point(357, 300);
            this.lblPuertoCarga.Name = "lblPuertoCarga";
            this.lblPuertoCarga.Size = new System.Drawing.Size(68, 13);
            this.lblPuertoCarga.TabIndex = 10;
            this.lblPuertoCarga.Text = "Puerto carga";
            this.lblPuertoCarga.Visible = false;
            // 
            // lblPuertoDescarga
            // 
            this.lblPuertoDescarga.AutoSize = true;
            this.lblPuertoDescarga.Location = new System.Drawing.Point(357, 329);
            this.lblPuertoDescarga.Name = "lblPuertoDescarga";
            this.lblPuertoDescarga.Size = new System.Drawing.Size(85, 13);
            this.lblPuertoDescarga.TabIndex = 11;
            this.lblPuertoDescarga.Text = "Puerto descarga";
            this.lblPuertoDescarga.Visible = false;
            // 
            // btnGenerarTXT
            // 
            this.btnGenerarTXT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGenerarTXT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerarTXT.Location = new System.Drawing.Point(34, 188);
            this.btnGenerarTXT.Name = "btnGenerarTXT";
            this.btnGenerarTXT.Size = new System.Drawing.Size(160, 48);
            this.btnGenerarTXT.TabIndex = 3;
            this.btnGenerarTXT.Text = "Generar TXT";
            this.btnGenerarTXT.UseVisualStyleBackColor = false;
            this.btnGenerarTXT.Click += new System.EventHandler(this.btnGenerarTXT_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSalir.Location = new System.Drawing.Point(216, 195);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(115, 34);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = false;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // textBoxReferenciaDelCliente
            // 
            this.textBoxReferenciaDelCliente.Location = new System.Drawing.Point(501, 44);
            this.textBoxReferenciaDelCliente.MaxLength = 32;
            this.textBoxReferenciaDelCliente.Name = "textBoxReferenciaDelCliente";
            this.textBoxReferenciaDelCliente.Size = new System.Drawing.Size(251, 20);
            this.textBoxReferenciaDelCliente.TabIndex = 5;
            this.textBoxReferenciaDelCliente.Visible = false;
            // 
            // textBoxlMercaderia
            // 
            this.textBoxlMercaderia.Location = new System.Drawing.Point(500, 74);
            this.textBoxlMercaderia.MaxLength = 30;
            this.textBoxlMercaderia.Name = "textBoxlMercaderia";
            this.textBoxlMercaderia.Size = new System.Drawing.Size(251, 20);
            this.textBoxlMercaderia.TabIndex = 6;
            this.textBoxlMercaderia.Visible = false;
            // 
            // textBoxReferenciaCanal
            // 
            this.textBoxReferenciaCanal.Location = new System.Drawing.Point(108, 71);
            this.textBoxReferenciaCanal.MaxLength = 10;
            this.textBoxReferenciaCanal.Name = "textBoxReferenciaCanal";
            this.textBoxReferenciaCanal.Size = new System.Drawing.Size(96, 20);
            this.textBoxReferenciaCanal.TabIndex = 1;
            this.textBoxReferenciaCanal.Text = "rojo";
            // 
            // textBoxTransporte
            // 
            this.textBoxTransporte.Location = new System.Drawing.Point(500, 162);
            this.textBoxTransporte.MaxLength = 30;
            this.textBoxTransporte.Name = "textBoxTransporte";
            this.textBoxTransporte.Size = new System.Drawing.Size(251, 20);
            this.textBoxTransporte.TabIndex = 9;
            this.textBoxTransporte.Visible = false;
            // 
            // textBoxNombreBuqueNroVuelo
            // 
            this.textBoxNombreBuqueNroVuelo.Location = new System.Drawing.Point(500, 195);
            this.textBoxNombreBuqueNroVuelo.MaxLength = 20;
            this.textBoxNombreBuqueNroVuelo.Name = "textBoxNombreBuqueNroVuelo";
            this.textBoxNombreBuqueNroVuelo.Size = new System.Drawing.Size(251, 20);
            this.textBoxNombreBuqueNroVuelo.TabIndex = 10;
            this.textBoxNombreBuqueNroVuelo.Visible = false;
            // 
            // textBoxFechaDeSalida
            // 
            this.textBoxFechaDeSalida.Location = new System.Drawing.Point(501, 227);
            this.textBoxFechaDeSalida.MaxLength = 8;
            this.textBoxFechaDeSalida.Name = "textBoxFechaDeSalida";
            this.textBoxFechaDeSalida.Size = new System.Drawing.Size(251, 20);
            this.textBoxFechaDeSalida.TabIndex = 11;
            this.textBoxFechaDeSalida.Visible = false;
            // 
            // textBoxLineaAereaNaviera
            // 
            this.textBoxLineaAereaNaviera.Location = new System.Drawing.Point(500, 268);
            this.textBoxLineaAereaNaviera.MaxLength = 20;
            this.textBoxLineaAereaNaviera.Name = "textBoxLineaAereaNaviera";
            this.textBoxLineaAereaNaviera.Size = new System.Drawing.Size(251, 20);
            this.textBoxLineaAereaNaviera.TabIndex = 12;
            this.textBoxLineaAereaNaviera.Visible = false;
            // 
            // textBoxPuertoCarga
            // 
            this.textBoxPuertoCarga.Location = new System.Drawing.Point(500, 300);
            this.textBoxPuertoCarga.MaxLength = 30;
            this.textBoxPuertoCarga.Name = "textBoxPuertoCarga";
            this.textBoxPuertoCarga.Size = new System.Drawing.Size(251, 20);
            this.textBoxPuertoCarga.TabIndex = 13;
            this.textBoxPuertoCarga.Visible = false;
            // 
            // textBoxPuertoDescarga
            // 
            this.textBoxPuertoDescarga.Location = new System.Drawing.Point(500, 329);
            this.textBoxPuertoDescarga.MaxLength = 30;
            this.textBoxPuertoDescarga.Name = "textBoxPuertoDescarga";
            this.textBoxPuertoDescarga.Size = new System.Drawing.Size(251, 20);
            this.textBoxPuertoDescarga.TabIndex = 14;
            this.textBoxPuertoDescarga.Visible = false;
            // 
            // lblRemitoUsuarioCME
            // 
            this.lblRemitoUsuarioCME.AutoSize = true;
            this.lblRemitoUsuarioCME.Location = new System.Drawing.Point(357, 139);
            this.lblRemitoUsuarioCME.Name = "lblRemitoUsuarioCME";
            this.lblRemitoUsuarioCME.Size = new System.Drawing.Size(114, 13);
            this.lblRemitoUsuarioCME.TabIndex = 15;
            this.lblRemitoUsuarioCME.Text = "Remito = Usuario CME";
            this.lblRemitoUsuarioCME.Visible = false;
            this.lblRemitoUsuarioCME.Click += new System.EventHandler(this.lblRemitoUsuarioCME_Click);
            // 
            // textBoxRemitoUsuarioCME
            // 
            this.textBoxRemitoUsuarioCME.Location = new System.Drawing.Point(500, 133);
            this.textBoxRemitoUsuarioCME.MaxLength = 30;
            this.textBoxRemitoUsuarioCME.Name = "textBoxRemitoUsuarioCME";
            this.textBoxRemitoUsuarioCME.Size = new System.Drawing.Size(251, 20);
            this.textBoxRemitoUsuarioCME.TabIndex = 8;
            this.textBoxRemitoUsuarioCME.Visible = false;
            // 
            // labelNroCarpeta
            // 
            this.labelNroCarpeta.AutoSize = true;
            this.labelNroCarpeta.Location = new System.Drawing.Point(12, 44);
            this.labelNroCarpeta.Name = "labelNroCarpeta";
            this.labelNroCarpeta.Size = new System.Drawing.Size(79, 13);
            this.labelNroCarpeta.TabIndex = 16;
            this.labelNroCarpeta.Text = "Nro de Carpeta";
            // 
            // textBoxNroCarpeta
            // 
            this.textBoxNroCarpeta.Location = new System.Drawing.Point(108, 41);
            this.textBoxNroCarpeta.MaxLength = 15;
            this.textBoxNroCarpeta.Name = "textBoxNroCarpeta";
            this.textBoxNroCarpeta.Size = new System.Drawing.Size(96, 20);
            this.textBoxNroCarpeta.TabIndex = 0;
            this.textBoxNroCarpeta.Text = "nrodecarpeta123";
            this.textBoxNroCarpeta.TextChanged += new System.EventHandler(this.textBoxNroCarpeta_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 78);
            this.label1.TabIndex = 18;
            this.label1.Text = "RUT Proveeedor con dígito verificador";
            // 
            // textBoxrutProveedoryDVprov
            // 
            this.textBoxrutProveedoryDVprov.Location = new System.Drawing.Point(108, 121);
            this.textBoxrutProveedoryDVprov.MaxLength = 11;
            this.textBoxrutProveedoryDVprov.Name = "textBoxrutProveedoryDVprov";
            this.textBoxrutProveedoryDVprov.Size = new System.Drawing.Size(67, 20);
            this.textBoxrutProveedoryDVprov.TabIndex = 2;
            this.textBoxrutProveedoryDVprov.Text = "8455833   1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 271);
            this.Controls.Add(this.textBoxrutProveedoryDVprov);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxNroCarpeta);
            this.Controls.Add(this.labelNroCarpeta);
            this.Controls.Add(this.lblRemitoUsuarioCME);
            this.Controls.Add(this.textBoxPuertoDescarga);
            this.Controls.Add(this.textBoxPuertoCarga);
            this.Controls.Add(this.textBoxLineaAereaNaviera);
            this.Controls.Add(this.textBoxFechaDeSalida);
            this.Controls.Add(this.textBoxNombreBuqueNroVuelo);
            this.Controls.Add(this.textBoxTransporte);
            this.Controls.Add(this.textBoxRemitoUsuarioCME);
            this.Controls.Add(this.textBoxReferenciaCanal);
            this.Controls.Add(this.textBoxlMercaderia);
            this.Controls.Add(this.textBoxReferenciaDelCliente);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnGenerarTXT);
            this.Controls.Add(this.lblPuertoDescarga);
            this.Controls.Add(this.lblPuertoCarga);
            this.Controls.Add(this.lblLineaAereaNaviera);
            this.Controls.Add(this.lblFechaDeSalida);
            this.Controls.Add(this.lblNombreBuqueNroVuelo);
            this.Controls.Add(this.lblTransporte);
            this.Controls.Add(this.lblReferenciaCanal);
            this.Controls.Add(this.lblReferenciaDelCliente);
            this.Controls.Add(this.lblMercaderia);
            this.Controls.Add(this.textBoxNroDespacho);
            this.Controls.Add(this.labelNroDjai);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Generar TXT DI + SKU v.";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
