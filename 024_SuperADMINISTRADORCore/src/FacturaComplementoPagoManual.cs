/*
 * Serializable entry for a manually captured related document in a payment complement: serie and
 * folio, previous, paid and remaining amounts, installment number, payment method, currency, Uuid
 * and text totals for retentions and transfers. It mirrors the fields of ComplementoPagoDetalle
 * but belongs to a Venta rather than to a ComplementoPagoVenta.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FacturaComplementoPagoManual
    {
	private int _id;
        private string _serie;
        private string _folio;
        /// <summary>
        /// The three amounts are stored as given; nothing here derives ImporteSaldoInsoluto from
        /// the other two.
        /// </summary>
        private decimal _importeAnterior;
        private decimal _importePagado;
        private decimal _importeSaldoInsoluto;
        private int _numeroParcialidad;
        private string _metodoPagoDR;
        private string _monedaDR;
        private string _uuid;
        /// <summary>
        /// Both totals start as empty strings only for objects made with new;
        /// DataContractSerializer creates instances without running field initializers, so a
        /// payload lacking these members leaves them null.
        /// </summary>
        private string _totalesRetenciones = "";
        private string _totalesTraslados = "";
        private Venta _venta;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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
        public decimal ImporteAnterior
        {
            get { return _importeAnterior; }
            set { _importeAnterior = value; }
        }
        [DataMember]
        public decimal ImportePagado
        {
            get { return _importePagado; }
            set { _importePagado = value; }
        }
        [DataMember]
        public decimal ImporteSaldoInsoluto
        {
            get { return _importeSaldoInsoluto; }
            set { _importeSaldoInsoluto = value; }
        }
        [DataMember]
        public int NumeroParcialidad
        {
            get { return _numeroParcialidad; }
            set { _numeroParcialidad = value; }
        }
        [DataMember]
        public string MetodoPagoDR
        {
            get { return _metodoPagoDR; }
            set { _metodoPagoDR = value; }
        }
        [DataMember]
        public string MonedaDR
        {
            get { return _monedaDR; }
            set { _monedaDR = value; }
        }
        [DataMember]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        [DataMember]
        public string TotalesRetenciones
        {
            get { return _totalesRetenciones; }
            set { _totalesRetenciones = value; }
        }
        [DataMember]
        public string TotalesTraslados
        {
            get { return _totalesTraslados; }
            set { _totalesTraslados = value; }
        }

        /// <summary>
        /// Venta has no DataMember, so the owning sale is not serialized with the entry and arrives
        /// null on a deserialized copy.
        /// </summary>
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
