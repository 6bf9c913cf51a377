/*
 * Plain record with decimal amounts, text identifiers and three read-only Render properties that
 * turn the amounts into display strings. Setters only store values, and nothing is validated or
 * derived, so ImporteSaldoInsoluto is not computed from ImporteAnterior minus ImportePagado.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class FacturaComplementoPagoManual
    {
        /// <summary>
        /// These two start as empty strings rather than null, so a new instance returns empty text
        /// for them until a caller sets another value.
        /// </summary>
        private string _totalesRetenciones="";
        private string _totalesTraslados = "";

        private int _id;
        private string _serie;
        /// <summary>
        /// Held as text, so any characters are kept as given.
        /// </summary>
        private string _folio;
        private decimal _importeAnterior;
        private decimal _importePagado;
        private decimal _importeSaldoInsoluto;
        private int _numeroParcialidad;
        private string _metodoPagoDR;
        private string _monedaDR;
        private string _uuid;
        private Venta _venta;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string ImporteAnteriorRender
        {
            // The format keeps two to four decimals and rounds beyond that: 1500 gives 1,500.00,
            // 12.345 gives 12.345, and 0.123456 gives 0.1235, with separators from the current
            // culture.
            get { return ImporteAnterior.ToString("#,##0.00##"); }
        }

        public string ImportePagadoRender
        {
            get { return ImportePagado.ToString("#,##0.00##"); }
        }

        public string ImporteSaldoInsolutoRender
        {
            get { return ImporteSaldoInsoluto.ToString("#,##0.00##"); }
        }

        public decimal ImporteAnterior
        {
            get { return _importeAnterior; }
            set { _importeAnterior = value; }
        }

        public decimal ImportePagado
        {
            get { return _importePagado; }
            set { _importePagado = value; }
        }

        public decimal ImporteSaldoInsoluto
        {
            get { return _importeSaldoInsoluto; }
            set { _importeSaldoInsoluto = value; }
        }

        /// <summary>
        /// No lower bound; zero until set.
        /// </summary>
        public int NumeroParcialidad
        {
            get { return _numeroParcialidad; }
            set { _numeroParcialidad = value; }
        }

        public string MetodoPagoDR
        {
            get { return _metodoPagoDR; }
            set { _metodoPagoDR = value; }
        }

        public string MonedaDR
        {
            get { return _monedaDR; }
            set { _monedaDR = value; }
        }

        /// <summary>
        /// Free text; no format check is made on it.
        /// </summary>
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        public string TotalesRetenciones
        {
            get { return _totalesRetenciones; }
            set { _totalesRetenciones = value; }
        }

        public string TotalesTraslados
        {
            get { return _totalesTraslados; }
            set { _totalesTraslados = value; }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
