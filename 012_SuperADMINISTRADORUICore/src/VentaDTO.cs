/*
 * Lightweight view of a sale: Id, Serie, Folio, an Estado flag, voucher type, the full Venta and
 * an optional cancellation time, with no logic of its own.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaDTO
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private bool _estado;
        /// <summary>
        /// Estado and FechaCancelacion are separate values; setting one does not change the other.
        /// </summary>
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        private TipoComprobanteVenta _tipoComprobanteVenta;
        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }
        private Venta _venta;
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

        private System.Nullable<System.DateTime> _fechaCancelacion;
        /// <summary>
        /// Null means no cancellation time is recorded; HasValue tells the two cases apart.
        /// </summary>
        public System.Nullable<System.DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }



    }
}
