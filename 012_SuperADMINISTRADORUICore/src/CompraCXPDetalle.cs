/*
 * Holds one purchase record's Serie, Folio, Total, Estado flag and supplier as a plain data
 * carrier. Unlike the notifying models beside it, its setters only store values and raise no
 * change events.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraCXPDetalle
    {
        private long _id;
        private string _serie;
        private long _folio;
        private decimal _total;
        private bool _estado;
        /// <summary>
        /// Stays null until assigned, so code reading Proveedor's members must check for null
        /// first.
        /// </summary>
        private ProveedorDTO _proveedor;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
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
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
    }
}
