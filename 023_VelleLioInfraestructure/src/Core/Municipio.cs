/*
 * Serializable record with Id, Clave and Nombre. DataContract on the class and DataMember on each
 * property make DataContractSerializer write those three properties; the private fields behind
 * them are not members themselves.
 */
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    [DataContract()]
    public class Municipio
    {
        #region Propiedades      
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region SetGetMembers
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }
}
