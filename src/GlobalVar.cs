/*
 * Holds process-wide settings in static properties: two connection strings and a value named
 * NroDjai, each starting empty until a caller assigns it. The AlphaSisco connection string can be
 * derived from the main one with crearConnectionStringAlphaSisco.
 */
using System;


namespace GenerarTXTEspecial
{
    public class GlobalVar
    {
        private static string _ConnectionString = "";

        public static string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        private static string _connectionStringAlphaSisco = "";

        public static string ConnectionStringAlphaSisco
        {
            get { return _connectionStringAlphaSisco; }
            set { _connectionStringAlphaSisco = value; }
        }

        private static string _NroDjai = "";

        public static string NroDjai
        {
            get { return _NroDjai; }
            set { _NroDjai = value; }
        }





        /// <summary>
        /// Swaps only four spellings of PROCESOXML for AlphaSisco, so a casing such as procesoXML
        /// passes through unchanged; a null p throws on the first Replace.
        /// </summary>
        internal static string crearConnectionStringAlphaSisco(string p)
        {
            string result = p.Replace("PROCESOXML", "AlphaSisco");
            result=result.Replace("procesoxml", "AlphaSisco");
            result=result.Replace("Procesoxml", "AlphaSisco");
            result=result.Replace("ProcesoXml", "AlphaSisco");
            return result;
        }
    }
}
