using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One element of a route distance matrix (distance, duration, start and end). Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class RutaDistanciaMatrizDetalleElemento
    {
        private int _id;
        private RutaDistancia _distance;
        private RutaDistancia _duration;
        private RutaDistanciaLatLng _end_location;
        private RutaDistanciaLatLng _start_location;
        private string _status;

        [DataMember]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public RutaDistancia distance
        {
            get { return _distance; }
            set { _distance = value; }
        }
        [DataMember]
        public RutaDistancia duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        [DataMember]
        public RutaDistanciaLatLng end_location
        {
            get { return _end_location; }
            set { _end_location = value; }
        }
        [DataMember]
        public RutaDistanciaLatLng start_location
        {
            get { return _start_location; }
            set { _start_location = value; }
        }
        [DataMember]
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
    }

    /// <summary>
    /// List of route distance matrix elements.
    /// </summary>
    public class ListaRutaDistanciaMatrizDetalleElemento : ObservableCollection<RutaDistanciaMatrizDetalleElemento>
    {
    }
}
