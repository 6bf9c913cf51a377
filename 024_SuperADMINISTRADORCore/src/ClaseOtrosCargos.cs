/*
 * Serializable record holding an id, an integer key and a name. The int constructor sets only Id,
 * leaving Clave at 0 and Nombre null. The parameterless constructor leaves all three at their
 * defaults, which data contract deserialization needs.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ClaseOtrosCargos
    {

         #region Propiedades privadas

        private int _id;
        private int _clave; 
        private string _nombre; 

        #endregion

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

        public ClaseOtrosCargos(int id)
        {
            Id = id;
        }

        public ClaseOtrosCargos()
        { 
        }

    }
}
