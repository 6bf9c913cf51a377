/*
 * Serializable detail row for one related document within a payment complement: the document's
 * Uuid, serie and folio, its currency, exchange rate and payment method, the installment number,
 * and the previous, paid and remaining balances. It points back to its parent
 * ComplementoPagoVenta, whose Detalle list holds these rows.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComplementoPagoDetalle
    {
        private int _id;
        private string _uuid;
        private string _serie;
        private string _folio;
        private string _monedaDR;
        /// <summary>
        /// TipoCambioDR is kept as a string, so its format and precision are whatever the caller
        /// supplies; nothing parses it here.
        /// </summary>
        private string _tipoCambioDR;
        private string _metodoDePagoDR;
        private int _numeroParcialidad;
        /// <summary>
        /// The three balances are stored independently; the class computes none of them from the
        /// others.
        /// </summary>
        private decimal _impSaldoAnterior;
        private decimal _impPagado;
        private decimal _impSaldoInsoluto;
        private ComplementoPagoVenta _complementoPago;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public string MonedaDR
        {
            get { return _monedaDR; }
            set { _monedaDR = value; }
        }
        [DataMember]
        public string TipoCambioDR
        {
            get { return _tipoCambioDR; }
            set { _tipoCambioDR = value; }
        }
        [DataMember]
        public string MetodoDePagoDR
        {
            get { return _metodoDePagoDR; }
            set { _metodoDePagoDR = value; }
        }
        [DataMember]
        public int NumeroParcialidad
        {
            get { return _numeroParcialidad; }
            set { _numeroParcialidad = value; }
        }
        [DataMember]
        public decimal ImpSaldoAnterior
        {
            get { return _impSaldoAnterior; }
            set { _impSaldoAnterior = value; }
        }
        [DataMember]
        public decimal ImpPagado
        {
            get { return _impPagado; }
            set { _impPagado = value; }
        }
        [DataMember]
        public decimal ImpSaldoInsoluto
        {
            get { return _impSaldoInsoluto; }
            set { _impSaldoInsoluto = value; }
        }
        /// <summary>
        /// The two totals properties and ComplementoPago carry no DataMember, so
        /// DataContractSerializer skips them; leaving out the back-reference keeps a serialized
        /// parent and its Detalle rows from looping into each other.
        /// </summary>
        public string TotalesTrasladados { get; set; }
        public string TotalesRetenidos { get; set; }
        public ComplementoPagoVenta ComplementoPago
        {
            get { return _complementoPago; }
            set { _complementoPago = value; }
        }
    }
}
