/*
 * Describes one component line of a kit: its position, the inventory account and article used, the
 * quantity, the entry/exit concept and a deletion flag, plus a link back to the owning article or
 * service.
 */
namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class ArticuloKIT
    {
        private long _id;
        private int _orden;
        /// <summary>
        /// Despite the id prefix, the field holds the whole CuentaInventarioDTO and is exposed as
        /// CuentaInventario.
        /// </summary>
        private CuentaInventarioDTO _idCuentaInventario;
        private ArticuloDTO _articulo;
        private ArticuloServicio _articuloPertenece;
        private decimal _cantidad;
        private ConceptoEntradaSalida _conceptoES;
        /// <summary>
        /// Only a stored flag; nothing in this class drops or hides the line when it is true.
        /// </summary>
        private bool _eliminado;

        public ArticuloKIT()
        {

        }

        [System.Runtime.Serialization.DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// Has no DataMember mark, so DataContractSerializer leaves it out and it comes back null
        /// after a serialize and deserialize round trip.
        /// </summary>
        public ArticuloServicio ArticuloPertenece
        {
            get { return _articuloPertenece; }
            set { _articuloPertenece = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public ConceptoEntradaSalida ConceptoES
        {
            get { return _conceptoES; }
            set { _conceptoES = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool Eliminado
        {
            get { return _eliminado; }
            set { _eliminado = value; }
        }
    }
}
