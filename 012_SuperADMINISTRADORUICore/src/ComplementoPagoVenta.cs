/*
 * Holds one payment of a payment complement: date, form of payment, currency, amount, operation
 * number and the ordering and beneficiary bank data, plus its detail lines and the Venta it
 * belongs to. Currency and exchange rate each appear twice, numeric as IdMoneda and TipoCambio and
 * as text in MonedaP and TipoCambioP, and the date appears as both FechaPago and FechaPagoString.
 * The class never syncs any of these pairs, so changing one leaves its partner at its old value.
 * Detalle and Venta are null until assigned.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ComplementoPagoVenta
    {
	    private int _idMoneda;
        public int IdMoneda
	    {
		    get{ return _idMoneda;}
            set { _idMoneda = value; }
	    }
	    private decimal _tipoCambio;
        public decimal TipoCambio
	    {
		    get{ return _tipoCambio;}
            set { _tipoCambio = value; }
	    }
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _fechaPagoString;
        /// <summary>
        /// Free text with no parsing; it can disagree with FechaPago, which keeps its own value.
        /// </summary>
        public string FechaPagoString
        {
            get { return _fechaPagoString; }
            set { _fechaPagoString = value; }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue when never set, since DateTime is a value type.
        /// </summary>
        private System.DateTime _fechaPago;
        public System.DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }
        private string _formaDePagoP;
        public string FormaDePagoP
        {
            get { return _formaDePagoP; }
            set { _formaDePagoP = value; }
        }
        private string _monedaP;
        public string MonedaP
        {
            get { return _monedaP; }
            set { _monedaP = value; }
        }
        private string _tipoCambioP;
        public string TipoCambioP
        {
            get { return _tipoCambioP; }
            set { _tipoCambioP = value; }
        }
        private decimal _monto;
        /// <summary>
        /// Monto is not checked against the sum of ImpPagado over the Detalle lines.
        /// </summary>
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }
        private string _numOperacion;
        public string NumOperacion
        {
            get { return _numOperacion; }
            set { _numOperacion = value; }
        }
        private string _rfcEmisorCtaOrd;
        public string RfcEmisorCtaOrd
        {
            get { return _rfcEmisorCtaOrd; }
            set { _rfcEmisorCtaOrd = value; }
        }
        private string _nomBancoOrdExt;
        public string NomBancoOrdExt
        {
            get { return _nomBancoOrdExt; }
            set { _nomBancoOrdExt = value; }
        }
        private string _ctaOrdenante;
        public string CtaOrdenante
        {
            get { return _ctaOrdenante; }
            set { _ctaOrdenante = value; }
        }
        private string _rfcEmisorCtaBen;
        public string RfcEmisorCtaBen
        {
            get { return _rfcEmisorCtaBen; }
            set { _rfcEmisorCtaBen = value; }
        }
        private string _ctaBeneficiario;
        public string CtaBeneficiario
        {
            get { return _ctaBeneficiario; }
            set { _ctaBeneficiario = value; }
        }
        private ListaComplementoPagoDetalle _detalle;
        /// <summary>
        /// Each ComplementoPagoDetalle in this list can point back here through its ComplementoPago
        /// property, which this class never sets.
        /// </summary>
        public ListaComplementoPagoDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        private Venta _venta;
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
