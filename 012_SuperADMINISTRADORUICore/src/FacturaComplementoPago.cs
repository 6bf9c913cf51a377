/*
 * Plain record with two derived text properties for display. Unlike the PropertyChange classes,
 * its setters only store values and notify nothing.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class FacturaComplementoPago
    {
        private int _id;
        private SucursalDTO _sucursal;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private string _serie;
        private long _folio;
        private decimal _importePagado;
        private Venta _venta;


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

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

        public decimal ImportePagado
        {
            get { return _importePagado; }
            set { _importePagado = value; }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

        public string ImportePagadoRender
        {
            // Uses the current culture, grouping thousands and always showing two decimals: 1234.5
            // gives 1,234.50 under an en-US culture.
            get { return ImportePagado.ToString("#,##0.00"); }
        }

        public string SerieFolio 
        { 
            get{
                // A null or empty Serie becomes empty text: Serie "A" with Folio 120 gives "A120",
                // and no Serie gives "120".
                return (string.IsNullOrEmpty(Serie)?"":Serie)+this.Folio.ToString();
            }
        }
    }
}
