/*
 * Holds one element of a route-distance result: an id, a distance and a duration both typed
 * RutaDistancia, start and end positions typed RutaDistanciaLatLng, and a status string. Property
 * names are lowercase, two of them with underscores, and the literals passed to
 * RaisePropertyChange repeat that exact casing.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class RutaDistanciaMatrizDetalleElemento
        : PropertyChange
    {
        private int _id;
        public int id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("id");
            }
        }

        private RutaDistancia _distance;
        /// <summary>
        /// distance and duration share the type RutaDistancia but are separate slots that both
        /// start null. Setting one leaves the other untouched.
        /// </summary>
        public RutaDistancia distance
        {
            get { return _distance; }
            set
            {
                _distance = value;
                RaisePropertyChange("distance");
            }
        }

        private RutaDistancia _duration;
        public RutaDistancia duration
        {
            get { return _duration; }
            set
            {
                _duration = value;
                RaisePropertyChange("duration");
            }
        }

        private RutaDistanciaLatLng _end_location;
        public RutaDistanciaLatLng end_location
        {
            get { return _end_location; }
            set
            {
                _end_location = value;
            }
        }

        private RutaDistanciaLatLng _start_location;
        public RutaDistanciaLatLng start_location
        {
            get { return _start_location; }
            set
            {
                _start_location = value;
            }
        }

        private string _status;
        /// <summary>
        /// status is free text that starts null, and nothing here checks it against a fixed set of
        /// values.
        /// </summary>
        public string status
        {
            get { return _status; }
            set
            {
                _status = value;
                RaisePropertyChange("status");
            }
        }

    }
}
