/*
 * Holds only an Id and a CompraDTO reference, both plain get/set members with no serialization
 * attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    public class CompraDetalleDTO
    {
        private long _id;
        private CompraDTO _compra;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public CompraDTO Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
    }
}
