/*
 * Minimal purchase-line record holding only an Id and its parent CompraDTO, with plain fields and
 * no change notification, unlike CompraDetalle.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraDetalleDTO
    {
        #region Propiedad

        private long _id;
        private CompraDTO _compra;

        public CompraDetalleDTO()
        {
        }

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

        #endregion
    }
}
