/*
 * Serializable record of an id, a key and a name, with three pass-through properties, all marked
 * for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BalanceResultado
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


    }
}
