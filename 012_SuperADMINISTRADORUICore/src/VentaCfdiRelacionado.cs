/*
 * Links one related CFDI, identified by its Uuid and a c_TipoRelacion value, to the Venta that
 * owns it; every property is a plain stored value.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaCfdiRelacionado
    {
        private long _id;
        public long Id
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
        private c_TipoRelacion _tipoRelacion;
        public c_TipoRelacion TipoRelacion
        {
            get { return _tipoRelacion; }
            set { _tipoRelacion = value; }
        }
        private Venta _venta;
        /// <summary>
        /// Back reference, null until set.
        /// </summary>
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
