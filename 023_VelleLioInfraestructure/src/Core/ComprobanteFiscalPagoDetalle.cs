/*
 * Holds one entry of ComprobanteFiscal's ComprobanteFiscalPagoDetalle list. It stores the paid
 * document's id, series and folio, its currency and payment method, the installment number, the
 * previous balance, the amount paid and the remaining balance. It also carries a póliza with its
 * date, an RFC, a UUID and an IdCSAT. Every member is a plain get/set with no checks, and every
 * public property carries [DataMember].
 */
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    public class ComprobanteFiscalPagoDetalle
    {
        #region Atributos
        private string _folio;
        private string _idDocumento;
        /// <summary>
        /// The three amounts are stored independently, and nothing derives ImpSaldoInsoluto from
        /// ImpSaldoAnt minus ImpPagado. For example, a previous balance of 1000 and a payment of
        /// 400 yield 600 only if the caller writes 600.
        /// </summary>
        private decimal _impPagado;
        private decimal _impSaldoAnt;
        private decimal _impSaldoInsoluto;
        private string _metodoDePagoDR;
        private string _monedaDR;
        /// <summary>
        /// NumParcialidad is a string, so sorting installments as text puts "10" before "2".
        /// </summary>
        private string _numParcialidad;
        private string _serie;
        private string _poliza;
        /// <summary>
        /// PolizaFecha is text, not a DateTime, so parsing it and its format are left to whoever
        /// reads it.
        /// </summary>
        private string _polizaFecha;
        private long _idCSAT;
        private string _rFC;
        private string _uUID;
        #endregion

        #region Constructor
        public ComprobanteFiscalPagoDetalle()
        {

        }
        #endregion

        #region Atributos Públicos
        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public string IdDocumento
        {
            get { return _idDocumento; }
            set { _idDocumento = value; }
        }
        [DataMember]
        public decimal ImpPagado
        {
            get { return _impPagado; }
            set { _impPagado = value; }
        }
        [DataMember]
        public decimal ImpSaldoAnt
        {
            get { return _impSaldoAnt; }
            set { _impSaldoAnt = value; }
        }
        [DataMember]
        public decimal ImpSaldoInsoluto
        {
            get { return _impSaldoInsoluto; }
            set { _impSaldoInsoluto = value; }
        }
        [DataMember]
        public string MetodoDePagoDR
        {
            get { return _metodoDePagoDR; }
            set { _metodoDePagoDR = value; }
        }
        [DataMember]
        public string MonedaDR
        {
            get { return _monedaDR; }
            set { _monedaDR = value; }
        }
        [DataMember]
        public string NumParcialidad
        {
            get { return _numParcialidad; }
            set { _numParcialidad = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }
        [DataMember]
        public string PolizaFecha
        {
            get { return _polizaFecha; }
            set { _polizaFecha = value; }
        }
        /// <summary>
        /// TieneComplementoAsignado is an auto-property with no backing field and is false until
        /// set.
        /// </summary>
        [DataMember]
        public bool TieneComplementoAsignado { get; set; }
        [DataMember]
        public long IdCSAT
        {
            get { return _idCSAT; }
            set { _idCSAT = value; }
        }
        [DataMember]
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }
        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }
        #endregion
    }
}
