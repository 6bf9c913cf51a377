namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Se manejará este objeto cuando exista un registro del Kardex por Proveedor afectado por
    /// salidas posteriores
    /// </summary>
    public class KardexProveedorAfecta
    {
        /// <summary>
        /// Id del registro que está quedando afectado, es decir, el id del Kardex por Proveedor
        /// que está siendo afectado
        /// </summary>
        private long _id;
        /// <summary>
        /// El registro del detalle del MovimientoInventario que está siendo "afectado"
        /// </summary>
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;

        #region Properties
        /// <summary>
        /// Id del registro que está quedando afectado, es decir, el id del Kardex por Proveedor
        /// que está siendo afectado
        /// </summary>
        public long Id
        {
            // This holds the Id of the affected KardexProveedor entry, not an Id of its own.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// El registro del detalle del MovimientoInventario que está siendo "afectado"
        /// </summary>
        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            // The inventory movement detail of the entry that later exits consume.
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }
        #endregion
    }
}
