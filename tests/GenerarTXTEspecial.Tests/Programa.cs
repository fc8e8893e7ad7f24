/*
 * Runs the compiled GenerarTXTEspecial.exe under mono on an X display and drives it from NUnit
 * tests, reading its results from its log and its message boxes. Entorno starts the database
 * server program once, before any test, and kills it afterwards. Each Programa copies the build
 * output into its own temporary folder, can rewrite the config there, and launches the program
 * with a dispatch number. Tests then wait for windows by title pattern, send keys and clicks
 * through xdotool, and read message text through the clipboard with xclip. Dispose stops the
 * program and deletes the folder.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NUnit.Framework;

namespace GenerarTXTEspecial.Tests
{
    /// <summary>
    /// Levanta una vez, para todas las pruebas, el SQL Server de reemplazo de stubs/SqlServerStandIn con su
    /// base de ejemplo, y da las rutas de lo compilado.
    /// </summary>
    [SetUpFixture]
    public class Entorno
    {
        /// <summary>
        /// The test assembly's output folder. Salida derives the output folders of the other
        /// projects from it.
        /// </summary>
        private static readonly string Pruebas = TestContext.CurrentContext.TestDirectory;
        private Process servidor;

        public static string Salida(string proyecto)
        {
            // tests/GenerarTXTEspecial.Tests/bin/<Configuración>/net48 -> <raíz>/<proyecto>/bin/<Configuración>/net48
            string configuracion = new DirectoryInfo(Pruebas).Parent.Name;
            // The five ".." steps climb from tests/GenerarTXTEspecial.Tests/bin/Debug/net48 to the
            // root, so Salida("src") gives <root>/src/bin/Debug/net48. A project such as
            // "stubs/SqlServerStandIn" is combined as a relative path.
            return Path.GetFullPath(Path.Combine(Pruebas, "..", "..", "..", "..", "..", proyecto, "bin", configuracion, "net48"));
        }

        /// <summary>
        /// La cadena HISTORIAL de la configuración del programa compilado.
        /// </summary>
        public static string ConexionHistorial()
        {
            // Reads the .config next to the exe in the build folder, not in a Programa copy, so
            // edits made through cambiarConfiguracion are not seen here.
            Configuration configuracion = ConfigurationManager.OpenExeConfiguration(Path.Combine(Salida("src"), "GenerarTXTEspecial.exe"));
            return configuracion.ConnectionStrings.ConnectionStrings["HISTORIAL"].ConnectionString;
        }

        /// <summary>
        /// Los nombres de columna y las filas de un despacho en la tabla de un procedimiento de la base de ejemplo.
        /// </summary>
        public static string[][] Filas(string procedimiento, string nroDespacho)
        {
            string archivo = Path.Combine(Salida("stubs/SqlServerStandIn"), "datos", procedimiento + ".txt");
            // Blank lines are dropped, and the first remaining line is the header.
            string[][] tabla = File.ReadAllLines(archivo).Where(l => l.Length > 0).Select(l => l.Split('|')).ToArray();
            // The column is matched case-insensitively. If there is no such column, FindIndex
            // gives -1 and the indexing below throws.
            int columna = Array.FindIndex(tabla[0], c => c.ToLower() == "nrodespacho");
            // Compares exact strings. With header "NroDespacho|Sku" and rows "100|A" and "200|B",
            // Filas(p, "100") returns the header plus ["100","A"].
            return tabla.Take(1).Concat(tabla.Skip(1).Where(f => f[columna] == nroDespacho)).ToArray();
        }

        [OneTimeSetUp]
        public void IniciarServidor()
        {
            servidor = Programa.Mono(Path.Combine(Salida("stubs/SqlServerStandIn"), "SqlServerStandIn.exe"), "");
            // Retries the connection every 200 ms. Once 20 s have passed, the exception filter no
            // longer catches, so the SocketException fails the setup.
            DateTime limite = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", 14330))
                    {
                        // Returns as soon as one connection to port 14330 succeeds.
                        return;
                    }
                }
                catch (SocketException) when (DateTime.Now < limite)
                {
                    Thread.Sleep(200);
                }
            }
        }

        [OneTimeTearDown]
        public void DetenerServidor()
        {
            // Kill is skipped if the server has already exited.
            if (!servidor.HasExited)
            {
                servidor.Kill();
            }
        }
    }

    /// <summary>
    /// GenerarTXTEspecial.exe iniciado como lo inicia un usuario (mono, en el display de Xvfb), desde una copia
    /// de su carpeta compilada, y manejado con xdotool; el texto de un mensaje se copia con Ctrl+C y se lee con xclip.
    /// </summary>
    public sealed class Programa : IDisposable
    {
        /// <summary>
        /// Each title is a regex for xdotool's --name search.
        /// </summary>
        public const string TituloFormulario = "^Generar TXT DI \\+ SKU";
        public const string TituloDialogo = "^Seleccione la ubicaci";
        /// <summary>
        /// Matches an empty title or exactly "Error".
        /// </summary>
        public const string TituloMensaje = "^(|Error)$";
        public readonly string Carpeta;
        private readonly Process proceso;
        /// <summary>
        /// The root window's id. The message pattern also matches its empty name, so Ventanas
        /// leaves it out.
        /// </summary>
        private static readonly string Raiz = Xdotool("search --maxdepth 0 --name ''").Trim();

        public Programa(string nroDespacho, Func<string, string> cambiarConfiguracion = null)
        {
            // Each instance gets a fresh folder, so no two runs share a config or a log.
            Carpeta = Path.Combine(Path.GetTempPath(), "GenerarTXTEspecial-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Carpeta);
            // Existing .log files are not copied, so Log shows only this run.
            foreach (string archivo in Directory.GetFiles(Entorno.Salida("src")).Where(a => !a.EndsWith(".log")))
            {
                File.Copy(archivo, Path.Combine(Carpeta, Path.GetFileName(archivo)));
            }
            string configuracion = Path.Combine(Carpeta, "GenerarTXTEspecial.exe.config");
            if (cambiarConfiguracion != null)
            {
                // The callback gets the whole config text, and what it returns replaces the file
                // before the program starts.
                File.WriteAllText(configuracion, cambiarConfiguracion(File.ReadAllText(configuracion)));
            }
            proceso = Mono(Path.Combine(Carpeta, "GenerarTXTEspecial.exe"), nroDespacho);
        }

        public static Process Mono(string programa, string argumentos)
        {
            ProcessStartInfo inicio = new ProcessStartInfo("mono", "\"" + programa + "\" " + argumentos);
            inicio.UseShellExecute = false;
            inicio.WorkingDirectory = Path.GetDirectoryName(programa);
            // Runs the program with a Chilean Spanish ISO-8859-1 locale. Log reads the log back as
            // Windows-1252.
            inicio.EnvironmentVariables["LANG"] = "es_CL.ISO-8859-1";
            return Process.Start(inicio);
        }

        public string Log
        {
            get
            {
                string archivo = Path.Combine(Carpeta, "GenerarTXTEspecial.log");
                return File.Exists(archivo) ? File.ReadAllText(archivo, Encoding.GetEncoding(1252)) : "";
            }
        }

        public bool Termino()
        {
            // Returns false if the program is still running after 20 s.
            return proceso.WaitForExit(20000);
        }

        public bool Corriendo()
        {
            return !proceso.HasExited;
        }

        /// <summary>
        /// Espera una ventana visible de primer nivel cuyo título cumple la expresión y da su id.
        /// </summary>
        public string EsperarVentana(string titulo)
        {
            DateTime limite = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < limite)
            {
                string ventana = Ventanas(titulo).FirstOrDefault();
                if (ventana != null)
                {
                    Thread.Sleep(500);
                    return ventana;
                }
                // Fails at once, with the log, if the program exited before the window appeared.
                Assert.That(Corriendo(), "El programa terminó sin mostrar la ventana " + titulo + "\n" + Log);
                Thread.Sleep(200);
            }
            Assert.Fail("No apareció la ventana " + titulo + "\n" + Log);
            return null;
        }

        public static string[] Ventanas(string titulo)
        {
            // xdotool prints one window id per line.
            return Xdotool("search --maxdepth 1 --onlyvisible --name '" + titulo + "'")
                .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(v => v != Raiz).ToArray();
        }

        public void Escribir(string ventana, string texto)
        {
            Xdotool("windowfocus " + ventana);
            Xdotool("type --delay 30 '" + texto + "'");
        }

        public void Teclas(string ventana, string teclas)
        {
            Xdotool("windowfocus " + ventana);
            Xdotool("key --delay 50 " + teclas);
        }

        public void Clic(string ventana, int x, int y)
        {
            // The coordinates are relative to the window's top-left corner.
            Xdotool("mousemove --window " + ventana + " " + x + " " + y + " click 1");
        }

        /// <summary>
        /// Espera el siguiente cuadro de mensaje (sin título o titulado Error), copia su texto, lo cierra con
        /// Enter y devuelve el texto.
        /// </summary>
        public string LeerMensaje()
        {
            string ventana = EsperarVentana(TituloMensaje);
            string texto = Copiar(ventana);
            Teclas(ventana, "Return");
            // Polls up to 100 × 100 ms for the same window id to vanish, so the next call does not
            // find this box again.
            for (int i = 0; i < 100 && Ventanas(TituloMensaje).Contains(ventana); i++)
            {
                Thread.Sleep(100);
            }
            return texto;
        }

        /// <summary>
        /// Pulsa Ctrl+C en la ventana hasta que el portapapeles, vaciado antes, trae texto, y lo devuelve.
        /// </summary>
        public string Copiar(string ventana)
        {
            // Empties the clipboard first, so text from an earlier message is not returned again.
            Ejecutar("bash", "-c \"xclip -selection clipboard -i /dev/null >/dev/null 2>&1\"");
            string texto = "";
            // Tries at most 50 times, about 10 s. Returns "" if nothing was copied.
            for (int i = 0; i < 50 && texto.Length == 0; i++)
            {
                Teclas(ventana, "ctrl+c");
                Thread.Sleep(200);
                texto = Ejecutar("xclip", "-o -selection clipboard");
            }
            return texto;
        }

        private static string Xdotool(string argumentos)
        {
            // Escapes double quotes because the arguments are placed inside bash -c "…".
            return Ejecutar("bash", "-c \"xdotool " + argumentos.Replace("\"", "\\\"") + "\"");
        }

        private static string Ejecutar(string programa, string argumentos)
        {
            ProcessStartInfo inicio = new ProcessStartInfo(programa, argumentos);
            inicio.UseShellExecute = false;
            inicio.RedirectStandardOutput = true;
            inicio.RedirectStandardError = true;
            inicio.StandardOutputEncoding = Encoding.UTF8;
            using (Process p = Process.Start(inicio))
            {
                // Both streams are drained asynchronously, so a full pipe cannot block the child
                // process.
                var salida = p.StandardOutput.ReadToEndAsync();
                p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(10000))
                {
                    p.Kill();
                }
                // Result waits for output to end, including output from a process killed after 10
                // s.
                return salida.Result;
            }
        }

        public void Dispose()
        {
            if (!proceso.HasExited)
            {
                proceso.Kill();
                // Waits for the exit after Kill, so the files are released before the folder is
                // deleted.
                proceso.WaitForExit();
            }
            Directory.Delete(Carpeta, true);
        }
    }
}
