using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Group type catalog entry; Orden is kept alongside the key and name. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class GrupoTipo
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private int _orden;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
    }
}
