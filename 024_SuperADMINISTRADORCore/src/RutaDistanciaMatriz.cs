/*
 * Defines the data-contract records RutaDistanciaMatriz and RutaDistanciaLatLng, each with an
 * observable collection type. No DataMember sets a Name, so the serialized member names are the
 * property names themselves. The lowercase and underscore spellings such as destination_addresses,
 * rows, status, lat, lng and id are therefore the wire names, and renaming a property changes the
 * contract.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RutaDistanciaMatriz
    {
        private int _id;
        /// <summary>
        /// destination_addresses and origin_addresses are single strings, not lists, so several
        /// values would have to be held in one string by whoever fills them.
        /// </summary>
        private string _destination_addresses;
        private string _error_message;
        private string _origin_addresses;
        /// <summary>
        /// rows and routes share the type ListaRutaDistanciaMatrizDetalle, and both start null
        /// until assigned.
        /// </summary>
        private ListaRutaDistanciaMatrizDetalle _rows;
        private ListaRutaDistanciaMatrizDetalle _routes;
        private string _status;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string destination_addresses
        {
            get { return _destination_addresses; }
            set { _destination_addresses = value; }
        }
        [DataMember]
        public string error_message
        {
            get { return _error_message; }
            set { _error_message = value; }
        }
        [DataMember]
        public string origin_addresses
        {
            get { return _origin_addresses; }
            set { _origin_addresses = value; }
        }
        [DataMember]
        public ListaRutaDistanciaMatrizDetalle rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
        [DataMember]
        public ListaRutaDistanciaMatrizDetalle routes
        {
            get { return _routes; }
            set { _routes = value; }
        }
        [DataMember]
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
    /// <summary>
    /// Clase que define una coleccion de objetos de tipo RutaDistanciaMatriz
    /// </summary>
    public class ListaRutaDistanciaMatriz : ObservableCollection<RutaDistanciaMatriz>
    {
    }

    [DataContract]
    public class RutaDistanciaLatLng
    {
        private int _id;
        /// <summary>
        /// lat and lng are strings, so no numeric range is enforced and callers must parse them
        /// when they need numbers.
        /// </summary>
        private string _lat;
        private string _lng;
        [DataMember]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string lat
        {
            get { return _lat; }
            set { _lat = value; }
        }
        [DataMember]
        public string lng
        {
            get { return _lng; }
            set { _lng = value; }
        }
    }
    /// <summary>
    /// Clase que define una coleccion de objetos de tipo RutaDistanciaLatLng
    /// </summary>
    public class ListaRutaDistanciaLatLng : ObservableCollection<RutaDistanciaLatLng>
    {
    }
}
