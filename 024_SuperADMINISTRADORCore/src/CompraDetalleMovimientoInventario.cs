/*
 * Pairs an Id with a CompraMovimientoInventario reference. Both are plain get/set members with no
 * checks, and the reference stays null until it is assigned.
 */
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    public class CompraDetalleMovimientoInventario
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private CompraMovimientoInventario _compra;
        public CompraMovimientoInventario Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }

    }
}
