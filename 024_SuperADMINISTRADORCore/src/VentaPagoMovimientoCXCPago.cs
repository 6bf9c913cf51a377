using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// This class has no DataContract attribute, so it is not part of the service contract shown
    /// here.
    /// </summary>
    public class VentaPagoMovimientoCXCPago
    {

        /// <summary>
        /// The id is a long with a default of 0.
        /// </summary>
        private long _id;

        /// <summary>
        /// Representa el importe del pago
        /// </summary>
        private decimal _importe;

        /// <summary>
        /// Representa el importe disponible para abonar
        /// </summary>
        private decimal _importeAbono;

        /// <summary>
        /// Propiedad que contiene el valor del miembro venta.
        /// </summary>
        private VentaMovimientoInventario _venta;

        /// <summary>
        /// Id defaults to 0.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Representa el importe del pago
        /// </summary>
        public decimal Importe
        {
            // Importe is stored as set.
            get
            {
                return _importe;
            }
            set
            {
                _importe = value;
            }
        }

        /// <summary>
        /// Representa el importe disponible para abonar
        /// </summary>
        public decimal ImporteAbono
        {
            // This is independent of Importe.
            get
            {
                return _importeAbono;
            }
            set
            {
                _importeAbono = value;
            }
        }

        /// <summary>
        /// Propiedad que contiene el valor del miembro venta.
        /// </summary>
        public VentaMovimientoInventario Venta
        {
            // Venta is a VentaMovimientoInventario, not the Venta type used by VentaPago.
            get
            {
                return _venta;
            }
            set
            {
                _venta = value;
            }
        }

    }
}
