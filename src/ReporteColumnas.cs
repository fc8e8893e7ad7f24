/*
 * Carries one report row as a flat set of text values, each kept in a private field and exposed
 * through a get/set property that neither converts nor checks what it is given. Nothing in the
 * class reads or writes other state, so callers can fill the properties in any order and read them
 * back unchanged. Every value, including amounts, weights, counts and dates, is held as a string,
 * so formatting and parsing are left to whoever fills or consumes the row.
 */
namespace GenerarTXTEspecial
{
    /// <summary>
    /// Public, unlike the other report classes here, so it is reachable outside the assembly; it
    /// has only the default parameterless constructor, so every field is null until set.
    /// </summary>
    public class ReporteColumnas
    {
        /// <summary>
        /// Backing fields mirror the property names with the first letter lowercased, for example
        /// IDENTIFICADOR_PROPIO becomes iDENTIFICADOR_PROPIO; fields such as porcentajeSeguro are
        /// camel case, and their properties follow that casing.
        /// </summary>
        private string iDENTIFICADOR_PROPIO;
        private string dESPACHO;
        /// <summary>
        /// Amounts are text, so a value like "1234.50" is returned exactly as set, with no rounding
        /// and no culture-specific decimal handling.
        /// </summary>
        private string mONTO_FOB;
        private string mONTO_FLETE;
        private string pESO_GUIA;
        private string pESO_BRUTO_BULTOS;
        private string dIVISA_FLETE;
        private string dIVISA_FOB;
        private string bASE_IMPONIBLE;
        private string mONTO_SEGURO;
        /// <summary>
        /// Kept separate from MONTO_SEGURO: the class computes neither from the other, so each
        /// holds only what its own setter was given.
        /// </summary>
        private string porcentajeSeguro;
        private string pAIS_DESTINO;
        private string cUIT_IMPO_EXPO;
        private string dESTINACION;
        private string dOC_TRANSPORTE;
        private string dECLARACION_SUMARIA;
        /// <summary>
        /// Dates are stored as strings too, so whatever format the caller writes is the format
        /// later read.
        /// </summary>
        private string fECHA_OFICIALIZACION;
        private string cANTIDAD_BULTOS;
        private string mEDIO_TRANSPORTE;
        private string cONDICION_VENTA;
        private string fECHA_LLEGADA_TRANSPORTE;
        private string categoriaDeOperacion;
        private string fechaDeSalida;
        private string lineaAereaNaviera;
        private string mercaderia;
        private string nombreBuqueNroVuelo;
        private string puertoCarga;
        private string puertoDescarga;
        private string referenciaCanal;
        private string referenciaDelCliente;
        private string transporte;
        private string remitoUsuarioCME;
        private string tIPO_IMPO_EXPO;
        /// <summary>
        /// Each property reads and writes only its own field, so setting one never changes another;
        /// assigning null is accepted and read back as null.
        /// </summary>
        public string IDENTIFICADOR_PROPIO
        {
            get { return iDENTIFICADOR_PROPIO; }
            set { iDENTIFICADOR_PROPIO = value; }
        }

        public string DESPACHO
        {
            get { return dESPACHO; }
            set { dESPACHO = value; }
        }

        public string MONTO_FOB
        {
            get { return mONTO_FOB; }
            set { mONTO_FOB = value; }
        }

        public string MONTO_FLETE
        {
            get { return mONTO_FLETE; }
            set { mONTO_FLETE = value; }
        }

        public string PESO_GUIA
        {
            get { return pESO_GUIA; }
            set { pESO_GUIA = value; }
        }

        public string PESO_BRUTO_BULTOS
        {
            get { return pESO_BRUTO_BULTOS; }
            set { pESO_BRUTO_BULTOS = value; }
        }

        public string DIVISA_FLETE
        {
            get { return dIVISA_FLETE; }
            set { dIVISA_FLETE = value; }
        }

        public string DIVISA_FOB
        {
            get { return dIVISA_FOB; }
            set { dIVISA_FOB = value; }
        }

        public string BASE_IMPONIBLE
        {
            get { return bASE_IMPONIBLE; }
            set { bASE_IMPONIBLE = value; }
        }

        public string MONTO_SEGURO
        {
            get { return mONTO_SEGURO; }
            set { mONTO_SEGURO = value; }
        }

        /// <summary>
        /// PorcentajeSeguro and the properties from CategoriaDeOperacion onward use mixed casing
        /// instead of upper snake case, so code that looks properties up by name with default,
        /// case-sensitive matching must use this exact spelling.
        /// </summary>
        public string PorcentajeSeguro
        {
            get { return porcentajeSeguro; }
            set { porcentajeSeguro = value; }
        }

        public string PAIS_DESTINO
        {
            get { return pAIS_DESTINO; }
            set { pAIS_DESTINO = value; }
        }

        public string CUIT_IMPO_EXPO
        {
            get { return cUIT_IMPO_EXPO; }
            set { cUIT_IMPO_EXPO = value; }
        }

        public string DESTINACION
        {
            get { return dESTINACION; }
            set { dESTINACION = value; }
        }

        public string DOC_TRANSPORTE
        {
            get { return dOC_TRANSPORTE; }
            set { dOC_TRANSPORTE = value; }
        }

        public string DECLARACION_SUMARIA
        {
            get { return dECLARACION_SUMARIA; }
            set { dECLARACION_SUMARIA = value; }
        }

        public string FECHA_OFICIALIZACION
        {
            get { return fECHA_OFICIALIZACION; }
            set { fECHA_OFICIALIZACION = value; }
        }

        public string CANTIDAD_BULTOS
        {
            get { return cANTIDAD_BULTOS; }
            set { cANTIDAD_BULTOS = value; }
        }

        public string MEDIO_TRANSPORTE
        {
            get { return mEDIO_TRANSPORTE; }
            set { mEDIO_TRANSPORTE = value; }
        }

        public string CONDICION_VENTA
        {
            get { return cONDICION_VENTA; }
            set { cONDICION_VENTA = value; }
        }

        public string FECHA_LLEGADA_TRANSPORTE
        {
            get { return fECHA_LLEGADA_TRANSPORTE; }
            set { fECHA_LLEGADA_TRANSPORTE = value; }
        }

        public string CategoriaDeOperacion
        {
            get { return categoriaDeOperacion; }
            set { categoriaDeOperacion = value; }
        }

        public string FechaDeSalida
        {
            get { return fechaDeSalida; }
            set { fechaDeSalida = value; }
        }

        public string LineaAereaNaviera
        {
            get { return lineaAereaNaviera; }
            set { lineaAereaNaviera = value; }
        }

        public string Mercaderia
        {
            get { return mercaderia; }
            set { mercaderia = value; }
        }

        public string NombreBuqueNroVuelo
        {
            get { return nombreBuqueNroVuelo; }
            set { nombreBuqueNroVuelo = value; }
        }

        public string PuertoCarga
        {
            get { return puertoCarga; }
            set { puertoCarga = value; }
        }

        public string PuertoDescarga
        {
            get { return puertoDescarga; }
            set { puertoDescarga = value; }
        }

        public string ReferenciaCanal
        {
            get { return referenciaCanal; }
            set { referenciaCanal = value; }
        }

        public string ReferenciaDelCliente
        {
            get { return referenciaDelCliente; }
            set { referenciaDelCliente = value; }
        }

        public string Transporte
        {
            get { return transporte; }
            set { transporte = value; }
        }

        public string RemitoUsuarioCME
        {
            get { return remitoUsuarioCME; }
            set { remitoUsuarioCME = value; }
        }

        /// <summary>
        /// Like the rest, this property has no default, so a row built without setting it yields
        /// null here rather than an empty string.
        /// </summary>
        public string TIPO_IMPO_EXPO
        {
            get { return tIPO_IMPO_EXPO; }
            set { tIPO_IMPO_EXPO = value; }
        }
    }
}
