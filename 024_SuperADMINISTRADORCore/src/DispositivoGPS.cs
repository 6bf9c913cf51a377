using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One position reported by a phone: its name (the phone number), latitude, longitude and
    /// speed as the strings received, and the time it was recorded.
    /// </summary>
    [DataContract]
    public class DispositivoGPS
    {
        private int _id;
        private string _nombre;
        private string _latitud;
        private string _longitud;
        private string _velocidad;
        private DateTime _fechaHora;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        [DataMember]
        public string Latitud { get { return _latitud; } set { _latitud = value; } }

        [DataMember]
        public string Longitud { get { return _longitud; } set { _longitud = value; } }

        [DataMember]
        public string Velocidad { get { return _velocidad; } set { _velocidad = value; } }

        [DataMember]
        public DateTime FechaHora { get { return _fechaHora; } set { _fechaHora = value; } }
    }
}
