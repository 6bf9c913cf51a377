/*
 * Holds one serializable catalog entry of Id, a text Clave and Nombre. Because Clave is a string,
 * a key with leading zeros keeps them.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class c_TipoRelacion
    {
        /// <summary>
        /// These fields have no access modifier, so they are private by default.
        /// </summary>
        Int32 _id;
        String _clave;
        String _nombre;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public String Clave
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
