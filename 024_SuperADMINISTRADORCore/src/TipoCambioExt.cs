using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Exchange-rate type catalog entry; Clave is unique in the catalog. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class TipoCambioExt
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
