using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Type catalog entry for the accounts-payable accounting portfolio. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class CarteraContabilidadCXPTipo
    {
        private int _id;
        private int _clave;
        private String _nombre;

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
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
