/*
 * Holds one article line as a data contract, with outgoing and incoming quantities, a unit, a
 * comment and a reference back to a SalidaEntradaVehiculoCargaEntrega.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class SalidaEntradaVehiculoCargaEntregaDetalle
    {
        #region local
        private int _id;
        private ArticuloDTO _articulo;
        /// <summary>
        /// CantidadSalida and CantidadEntrada are independent decimals; nothing here compares them
        /// or computes their difference.
        /// </summary>
        private decimal _cantidadSalida;
        private decimal _cantidadEntrada;
        private UnidadMedida _unidadMedida;
        /// <summary>
        /// _unidadMedidaNombre backs a property without DataMember, so it is not serialized while
        /// the UnidadMedida object is, and it comes back null unless a caller fills it.
        /// </summary>
        private string _unidadMedidaNombre;
        private string _comentario;

        /// <summary>
        /// Both this public field and the property over it lack DataMember, so the parent reference
        /// is dropped in serialization and must be reattached after deserialization if needed.
        /// </summary>
        public SalidaEntradaVehiculoCargaEntrega _salidaEntradaVehiculoCargaEntrega;
        #endregion

        #region Properties
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }

        [DataMember]
        public decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set { _cantidadEntrada = value; }
        }

        [DataMember]
        public UnidadMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        public string UnidadMedidaNombre
        {
            get { return _unidadMedidaNombre; }
            set { _unidadMedidaNombre = value; }
        }

        [DataMember]
        public string Comentario
        {
            get { return _comentario; }
            set { _comentario = value; }
        }

        public SalidaEntradaVehiculoCargaEntrega SalidaEntradaVehiculoCargaEntrega
        {
            get { return _salidaEntradaVehiculoCargaEntrega; }
            set { _salidaEntradaVehiculoCargaEntrega = value; }
        }
        #endregion

    }
}
