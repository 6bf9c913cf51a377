/*
 * Holds one route-distance matrix entry: an Id plus elements, legs and bounds objects. Only the Id
 * setter calls RaisePropertyChange; the other three setters just store the reference.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class RutaDistanciaMatrizDetalle : PropertyChange
    {
        private int _id;
        /// <summary>
        /// elements and legs share the same list type. Nothing here creates them, so both start
        /// null, as does bounds.
        /// </summary>
        private ListaRutaDistanciaMatrizDetalleElemento _elements;
        private RutaDistanciaLimites _bounds;
        private ListaRutaDistanciaMatrizDetalleElemento _legs;

        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                RaisePropertyChange("id");
            }
        }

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

        public ListaRutaDistanciaMatrizDetalleElemento legs {
            get
            {
                return _legs;
            }

            set
            {
                _legs = value;
            }
        }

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
    }
}
