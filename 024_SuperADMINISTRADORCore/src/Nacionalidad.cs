/*
 * A serializable catalog entry for a nationality with an Id, a numeric Clave and two names. It has
 * no logic of its own.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Nacionalidad
    {
        private int _id;
        /// <summary>
        /// Clave is a separate integer from Id. The class does not keep either value unique or
        /// related to the other.
        /// </summary>
        private int _clave;
        private string _nombre;
        private string _nombreCorto;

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
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

    }
}
