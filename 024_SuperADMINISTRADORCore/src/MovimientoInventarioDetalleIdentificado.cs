/*
 * Links an inventory movement detail, by its long Id, to a CuentaInventario and an int
 * MovimientoInventarioClave; all three properties are DataMember, so the serializer writes each
 * one.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoInventarioDetalleIdentificado
    {
        private long _id;
        private CuentaInventario _cuentaInventario;
        /// <summary>
        /// This backing field starts with a capital M, unlike the other fields.
        /// </summary>
        private int _MovimientoInventarioClave;

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public int MovimientoInventarioClave
        {
            get { return _MovimientoInventarioClave; }
            set { _MovimientoInventarioClave = value; }
        }
        #endregion
    }
}
