/*
 * Describes one production input: id, key, name, notes, order position, linked article or service,
 * inventory account and production product type. The class is a DataContract and all eight
 * properties are DataMembers, so a serialized copy also carries the nested ArticuloDTO and
 * CuentaInventario. ListaProduccionInsumos holds these rows for list controls.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ProduccionInsumos
    {
        #region Propiedades basicas

        private int _id;
        /// <summary>
        /// Nested reference that starts null, so readers must check it before reaching into the
        /// article.
        /// </summary>
        private ArticuloDTO _articuloServicio;
        private int _clave;
        private string _nombre;
        private string _observaciones;
        /// <summary>
        /// Orden is a plain int; nothing here keeps it unique or sorted within a list.
        /// </summary>
        private int _orden;
        private CuentaInventario _cuentaInventario;
        /// <summary>
        /// The enum field holds the enum's zero value until it is set.
        /// </summary>
        private enumTipoProductoProduccion _tipoProductoProduccion;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public enumTipoProductoProduccion TipoProductoProduccion
        {
            get { return _tipoProductoProduccion; }
            set { _tipoProductoProduccion = value; }
        }

        #endregion
    }
}
