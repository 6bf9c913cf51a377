/*
 * Holds one line of a payment complement: the document paid (Uuid, Serie, Folio), its currency,
 * exchange rate and payment method as text, the installment number, and the balance before, amount
 * paid and balance left. It points back to the ComplementoPagoVenta that owns it, whose Detalle
 * property holds the list side of that link. All values are stored as given, with no checks.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ComplementoPagoDetalle
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _uuid;
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private string _folio;
        /// <summary>
        /// Folio is a string here, unlike the long folios of the sale classes, so values carry over
        /// from those only by formatting them.
        /// </summary>
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private string _monedaDR;
        public string MonedaDR
        {
            get { return _monedaDR; }
            set { _monedaDR = value; }
        }
        private string _tipoCambioDR;
        public string TipoCambioDR
        {
            get { return _tipoCambioDR; }
            set { _tipoCambioDR = value; }
        }
        private string _metodoDePagoDR;
        public string MetodoDePagoDR
        {
            get { return _metodoDePagoDR; }
            set { _metodoDePagoDR = value; }
        }
        private int _numeroParcialidad;
        public int NumeroParcialidad
        {
            get { return _numeroParcialidad; }
            set { _numeroParcialidad = value; }
        }
        private decimal _impSaldoAnterior;
        public decimal ImpSaldoAnterior
        {
            get { return _impSaldoAnterior; }
            set { _impSaldoAnterior = value; }
        }
        private decimal _impPagado;
        public decimal ImpPagado
        {
            get { return _impPagado; }
            set { _impPagado = value; }
        }
        private decimal _impSaldoInsoluto;
        /// <summary>
        /// Stored, not computed; nothing keeps ImpSaldoInsoluto equal to ImpSaldoAnterior minus
        /// ImpPagado, so with 1000 and 400 it stays whatever was set rather than becoming 600.
        /// </summary>
        public decimal ImpSaldoInsoluto
        {
            get { return _impSaldoInsoluto; }
            set { _impSaldoInsoluto = value; }
        }
        private ComplementoPagoVenta _complementoPago;
        public ComplementoPagoVenta ComplementoPago
        {
            get { return _complementoPago; }
            set { _complementoPago = value; }
        }

    }
}
