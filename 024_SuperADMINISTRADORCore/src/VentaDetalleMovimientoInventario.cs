
/*
 * Defines a minimal sale-detail shape tied to a VentaMovimientoInventario, with quantity, unit
 * name and pre-IVA subtotal. It has no serialization attributes and no logic.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaDetalleMovimientoInventario
    {
        private long _id;
        private decimal _cantidad1;
        private string _unidadMedida1Nombre;
        private decimal _subTotalAntesIva;
        private VentaMovimientoInventario _venta;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public decimal Cantidad1
        {
            get { return _cantidad1; }
            set { _cantidad1 = value; }
        }

        /// <summary>
        /// This is the only virtual member, so a subclass can override how the unit name is read or
        /// stored while the other properties stay fixed.
        /// </summary>
        public virtual string UnidadMedida1Nombre
        {
            get { return _unidadMedida1Nombre; }
            set { _unidadMedida1Nombre = value; }
        }

        public decimal SubTotalAntesIva
        {
            get { return _subTotalAntesIva; }
            set { _subTotalAntesIva = value; }
        }

        public VentaMovimientoInventario Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

        public VentaDetalleMovimientoInventario()
        {
        }
    }
}
