/*
 * Serializable record of a SQL user's Id, Nombre and Ip. Because the class has [DataContract],
 * only the three [DataMember] properties are serialized, and the implicit parameterless
 * constructor is its only one.
 */
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    [DataContract]
    public class UsuarioSQL
    {
        #region Atributos
        private int _id;
        private string _nombre;
        private string _ip;
        #endregion

        #region Constructor
        #endregion

        #region Atributos Privados
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        #endregion
    }
}
