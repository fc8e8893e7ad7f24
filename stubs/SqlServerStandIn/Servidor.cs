// Stand-in for SQL Server, which can't run on these machines: a small TDS 7.4 server on 127.0.0.1 that
// answers GenerarTXTEspecial's own SqlClient calls. Each stored procedure is a table in datos/<procedure>.txt
// (first line the column names, '|' between values). A call returns, as NVARCHAR columns, the rows whose
// column named like the parameter (@NroDespacho -> NroDespacho, any case) equals the parameter's value.
// Uso: mono SqlServerStandIn.exe [puerto=14330] [carpeta de datos=datos junto al programa]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Servidor
    {
        private static readonly byte[] Intercalacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static string carpetaDatos;

        public static void Main(string[] argumentos)
        {
            int puerto = argumentos.Length > 0 ? int.Parse(argumentos[0]) : 14330;
            carpetaDatos = argumentos.Length > 1 ? argumentos[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos");
            TcpListener escucha = new TcpListener(IPAddress.Loopback, puerto);
            escucha.Start();
            Console.WriteLine("SQL Server stand-in en 127.0.0.1:" + puerto + ", datos en " + carpetaDatos);
            while (true)
            {
                TcpClient cliente = escucha.AcceptTcpClient();
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        private static void Atender(TcpClient cliente)
        {
            using (cliente)
            using (NetworkStream red = cliente.GetStream())
            {
                try
                {
                    byte tipo;
                    byte[] pedido;
                    while ((pedido = LeerMensaje(red, out tipo)) != null)
                    {
                        switch (tipo)
                        {
                            case 0x12: // PRELOGIN: solo ENCRYPTION = no soportado, sin TLS
                                Enviar(red, new byte[] { 0x01, 0x00, 0x06, 0x00, 0x01, 0xFF, 0x02 });
                                break;
                            case 0x10: // LOGIN7: cualquier credencial
                                Enviar(red, RespuestaLogin());
                                break;
                            case 0x03: // RPC
                                Enviar(red, RespuestaRpc(pedido));
                                break;
                            default:
                                // Every other message type gets only an empty DONE and nothing is
                                // run, whereas SQL Server acts on it; a SQL batch sent here
                                // returns no rows and no error.
                                Enviar(red, Fin(0xFD, 0, 0));
                                break;
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Junta los paquetes de un mensaje hasta el de estado EOM. Devuelve null si el cliente cerró.
        /// </summary>
        private static byte[] LeerMensaje(Stream red, out byte tipo)
        {
            MemoryStream mensaje = new MemoryStream();
            byte[] cabecera = new byte[8];
            tipo = 0;
            do
            {
                if (!LeerExacto(red, cabecera, 8))
                {
                    return null;
                }
                tipo = cabecera[0];
                byte[] cuerpo = new byte[((cabecera[2] << 8) | cabecera[3]) - 8];
                if (!LeerExacto(red, cuerpo, cuerpo.Length))
                {
                    return null;
                }
                mensaje.Write(cuerpo, 0, cuerpo.Length);
            }
            while ((cabecera[1] & 0x01) == 0);
            return mensaje.ToArray();
        }

        private static bool LeerExacto(Stream red, byte[] destino, int largo)
        {
            int leido = 0;
            while (leido < largo)
            {
                int n = red.Read(destino, leido, largo - leido);
                if (n == 0)
                {
                    return false;
                }
                leido += n;
            }
            return true;
        }

        private static void Enviar(Stream red, byte[] respuesta)
        {
            const int maximo = 4096 - 8;
            int paquete = 1;
            int desde = 0;
            do
            {
                int largo = Math.Min(maximo, respuesta.Length - desde);
                bool ultimo = desde + largo >= respuesta.Length;
                byte[] cabecera = { 0x04, (byte)(ultimo ? 0x01 : 0x00), (byte)((largo + 8) >> 8), (byte)(largo + 8), 0, 0, (byte)paquete++, 0 };
                red.Write(cabecera, 0, 8);
                red.Write(respuesta, desde, largo);
                desde += largo;
            }
            while (desde < respuesta.Length);
            red.Flush();
        }

        private static byte[] RespuestaLogin()
        {
            MemoryStream salida = new MemoryStream();
            BinaryWriter b = new BinaryWriter(salida);
            // ENVCHANGE de intercalación: sin él el cliente falla al enviar un RPC
            b.Write(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05 });
            b.Write(Intercalacion);
            b.Write((byte)0x00);
            const string programa = "SqlServerStandIn";
            b.Write((byte)0xAD);
            b.Write((ushort)(1 + 4 + 1 + 2 * programa.Length + 4));
            b.Write((byte)0x01);
            b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            b.Write((byte)programa.Length);
            b.Write(Encoding.Unicode.GetBytes(programa));
            b.Write(new byte[] { 0x01, 0x00, 0x00, 0x00 });
            b.Write(Fin(0xFD, 0, 0));
            return salida.ToArray();
        }

        /// <summary>
        /// Nothing is executed here. The procedure is a text file whose rows are filtered by exact,
        /// case-sensitive text equality on each parameter's column, while SQL Server runs the
        /// procedure's own code, which may use its parameters in any way.
        /// </summary>
        private static byte[] RespuestaRpc(byte[] pedido)
        {
            int pos = BitConverter.ToInt32(pedido, 0); // ALL_HEADERS
            int largoNombre = BitConverter.ToUInt16(pedido, pos);
            pos += 2;
            if (largoNombre == 0xFFFF)
            {
                // A call that gives the procedure by number instead of by name ends in this error,
                // whereas SQL Server runs it.
                return Error(2812, "Procedimiento de sistema no soportado.", "");
            }
            string procedimiento = Encoding.Unicode.GetString(pedido, pos, largoNombre * 2);
            pos += largoNombre * 2 + 2;

            Dictionary<string, string> parametros = new Dictionary<string, string>();
            while (pos < pedido.Length)
            {
                int largo = pedido[pos++];
                string nombre = Encoding.Unicode.GetString(pedido, pos, largo * 2).TrimStart('@');
                pos += largo * 2 + 1;
                if (pedido[pos] != 0xE7)
                {
                    return Error(8016, "Solo se aceptan parámetros NVARCHAR.", procedimiento);
                }
                pos += 1 + 2 + 5;
                largo = BitConverter.ToUInt16(pedido, pos);
                pos += 2;
                parametros[nombre] = largo == 0xFFFF ? null : Encoding.Unicode.GetString(pedido, pos, largo);
                pos += largo == 0xFFFF ? 0 : largo;
            }

            string archivo = Path.Combine(carpetaDatos, procedimiento + ".txt");
            if (!File.Exists(archivo))
            {
                return Error(2812, "Could not find stored procedure '" + procedimiento + "'.", procedimiento);
            }
            string[] lineas = File.ReadAllLines(archivo, Encoding.UTF8);
            string[] columnas = lineas[0].Split('|');
            List<string[]> filas = lineas.Skip(1).Where(l => l.Length > 0).Select(l => l.Split('|')).ToList();
            foreach (KeyValuePair<string, string> parametro in parametros)
            {
                int indice = Array.FindIndex(columnas, c => string.Equals(c, parametro.Key, StringComparison.OrdinalIgnoreCase));
                if (indice < 0)
                {
                    return Error(8145, "@" + parametro.Key + " is not a parameter for procedure " + procedimiento + ".", procedimiento);
                }
                filas = filas.Where(f => f[indice] == parametro.Value).ToList();
            }

            MemoryStream salida = new MemoryStream();
            BinaryWriter b = new BinaryWriter(salida);
            b.Write((byte)0x81); // COLMETADATA
            b.Write((ushort)columnas.Length);
            // Each column is announced as NVARCHAR with the same fixed Intercalacion bytes,
            // whatever its data, unlike SQL Server, which sends each result column's own type.
            foreach (string columna in columnas)
            {
                b.Write(0u);
                b.Write((ushort)0x0001);
                b.Write((byte)0xE7);
                b.Write((ushort)8000);
                b.Write(Intercalacion);
                EscribirBVarchar(b, columna);
            }
            foreach (string[] fila in filas)
            {
                b.Write((byte)0xD1); // ROW
                foreach (string valor in fila)
                {
                    byte[] texto = Encoding.Unicode.GetBytes(valor);
                    b.Write((ushort)texto.Length);
                    b.Write(texto);
                }
            }
            b.Write(Fin(0xFE, 0x0000, filas.Count));
            return salida.ToArray();
        }

        private static byte[] Error(int numero, string mensaje, string procedimiento)
        {
            MemoryStream cuerpo = new MemoryStream();
            BinaryWriter b = new BinaryWriter(cuerpo);
            b.Write(numero);
            b.Write((byte)1);  // estado
            b.Write((byte)16); // gravedad
            b.Write((ushort)mensaje.Length);
            b.Write(Encoding.Unicode.GetBytes(mensaje));
            EscribirBVarchar(b, "SqlServerStandIn");
            EscribirBVarchar(b, procedimiento);
            b.Write(1);
            byte[] token = cuerpo.ToArray();

            MemoryStream salida = new MemoryStream();
            BinaryWriter s = new BinaryWriter(salida);
            s.Write((byte)0xAA);
            s.Write((ushort)token.Length);
            s.Write(token);
            s.Write(Fin(0xFE, 0x0002, 0));
            return salida.ToArray();
        }

        private static void EscribirBVarchar(BinaryWriter b, string texto)
        {
            b.Write((byte)texto.Length);
            b.Write(Encoding.Unicode.GetBytes(texto));
        }

        /// <summary>
        /// DONE (0xFD) o DONEPROC (0xFE) con el estado y la cantidad de filas dados.
        /// </summary>
        private static byte[] Fin(byte token, ushort estado, long filas)
        {
            MemoryStream salida = new MemoryStream();
            BinaryWriter b = new BinaryWriter(salida);
            b.Write(token);
            b.Write(estado);
            b.Write((ushort)(token == 0xFE ? 0xE0 : 0x00));
            b.Write(filas);
            return salida.ToArray();
        }
    }
}
