/*
 * Serializable catalog entry with an Id, a numeric Clave and a Nombre, all sent as data members.
 * An unset instance holds Id 0, Clave 0 and a null Nombre.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CuentaContableOperacionAdicional
    {
        private int _id;
        private int _clave;
        private string _nombre;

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

        public CuentaContableOperacionAdicional()
        {
        }
    }
}
