
/*
 * Pairs a detail Id with the Venta it belongs to. No serialization attributes are applied and the
 * constructor sets nothing, so Id starts at 0 and Venta as null.
 */
using System.Data.Common;

namespace SuperADMINISTRADOR.Core
{
    public class VentaDetalleDTO
    {
        private long _id;
        private Venta _venta;

        public VentaDetalleDTO()
        {
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
