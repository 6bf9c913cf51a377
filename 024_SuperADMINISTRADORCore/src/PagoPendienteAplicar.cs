/*
 * Holds one payment still waiting to be applied, as a flat row: the payment movement id, series
 * and folio, the customer as text, the payment amount, the balance and two flags. Each property
 * just reads and writes its own field; nothing here is computed or marked for serialization.
 */
namespace SuperADMINISTRADOR.Core
{
    public class PagoPendienteAplicar
    {
        #region Atributos
        private string _serie;
        private long _folio;
        private long _idMovimientoPago;
        private bool _aplicaParaPagoAnticipado;
        private bool _aplicaDiferenciaFaltante;
        /// <summary>
        /// The customer is plain text, not a Cliente object.
        /// </summary>
        private string _cliente;
        /// <summary>
        /// A stored string, not built from _serie and _folio the way
        /// MovimientoPagoDetalle.SerieFolio is, so whoever fills the row must set it.
        /// </summary>
        private string _serieFolio;
        private decimal _importePago;
        private decimal _saldo;
        #endregion

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public long IdMovimientoPago
        {
            get { return _idMovimientoPago; }
            set { _idMovimientoPago = value; }
        }
        public bool AplicaParaPagoAnticipado
        {
            get { return _aplicaParaPagoAnticipado; }
            set { _aplicaParaPagoAnticipado = value; }
        }
        public bool AplicaDiferenciaFaltante
        {
            get { return _aplicaDiferenciaFaltante; }
            set { _aplicaDiferenciaFaltante = value; }
        }
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        public decimal ImportePago
        {
            get { return _importePago; }
            set { _importePago = value; }
        }
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
    }
}
