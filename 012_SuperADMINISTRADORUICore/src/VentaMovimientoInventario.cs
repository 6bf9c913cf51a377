/*
 * Holds only the long Id of a sale inventory movement.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaMovimientoInventario
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
