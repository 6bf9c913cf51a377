/*
 * Describes one entry as a data contract whose serialized members are the lists elements and legs
 * and the bounds object; entries are gathered in ListaRutaDistanciaMatrizDetalle.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RutaDistanciaMatrizDetalle
    {
        #region Local
        private int _id;
        private ListaRutaDistanciaMatrizDetalleElemento _elements;
        private RutaDistanciaLimites _bounds;
        private ListaRutaDistanciaMatrizDetalleElemento _legs;
        #endregion
        #region Propiedades

        /// <summary>
        /// Id has no DataMember, so it is not part of the serialized form and stays 0 after
        /// deserialization.
        /// </summary>
        public int Id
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
        /// Serialized member names default to the property names, so elements, legs and bounds
        /// appear in lowercase exactly as declared, and renaming a property changes the contract.
        /// </summary>
        [DataMember]
        public ListaRutaDistanciaMatrizDetalleElemento elements
        {
            get
            {
                return _elements;
            }
            set
            {
                _elements = value;
            }
        }

        [DataMember]
        public ListaRutaDistanciaMatrizDetalleElemento legs
        {
            get
            {
                return _legs;
            }
            set
            {
                _legs = value;
            }
        }

        [DataMember]
        public RutaDistanciaLimites bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;
            }
        }

        #endregion
    }
    public class ListaRutaDistanciaMatrizDetalle : ObservableCollection<RutaDistanciaMatrizDetalle> { }
}
