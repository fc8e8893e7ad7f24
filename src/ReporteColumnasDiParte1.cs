/*
 * Holds values for a row of a report layout as private string fields, with TipoDocumento the one
 * member reachable from outside, through a get/set property that stores whatever it is given.
 */
namespace GenerarTXTEspecial
{
    /// <summary>
    /// Declared without an access modifier, so it is internal and usable only inside this assembly.
    /// </summary>
    class ReporteColumnasDiParte1
    {
        /// <summary>
        /// Every field is a string, so amounts and dates are kept as text.
        /// </summary>
        private string tipoDocumento;
        private string rutProveedoryDVprov;
        private string rutCliente;
        private string DVCliente;
        private string rutAgenteAduana;
        private string DVAgenteAduana;
        private string nroDI;
        private string nroDespacho;
        private string nroInternacion;
        private string fechaEmision;
        private string fechaVencimiento;
        private string fechaAceptacion;
        private string fechaPago;
        private string moneda;
        private string valorTipoDeCambio;
        private string valorTotalDocumento;
        private string valorTotalIva;
        private string valorDerechos;
        private string valorTasas;
        private string valorOtrosGastos;
        private string valorDumping;
        private string valorSalvaguarda;
        private string libre;
        private string valorIpm;
        private string valorFob;
        private string valorFlete;
        private string valorSeguro;
        private string valorCIf;
        private string valorAjuste;
        private string valorAduanero;
        private string nroCarpeta;
        private string embarque;
        private string tipoDeCanal;
        private string valorIvaAdicional422;
        private string valorIMPGANANCIAS;
        private string valorIIBBtotalesSumados;
        private string valorIMPINTERNOS;
        private string nroAceptacion;
        private string MULTA;



        /// <summary>
        /// Plain pass-through to tipoDocumento, with no trimming or validation; it returns null
        /// until assigned.
        /// </summary>
        public string TipoDocumento
        {
            get { return tipoDocumento; }
            set { tipoDocumento = value; }
        }
    }
}
