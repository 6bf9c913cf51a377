/*
 * Holds an integer Id and three strings (Clave, Nombre, ClaveNombre) as a data contract, so all
 * four values are included when the object is serialized. Each property reads or writes its
 * backing field unchanged, with no checks. ClaveNombre is stored on its own and is not computed
 * from Clave and Nombre.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase generica de id, clave, nombre, claveNombre
    /// </summary>
    [DataContract]
    public class ClaseGenericaDTO
    {
        private int _id;
        private string _clave;
        private string _nombre;
        private string _claveNombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Clave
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
        public string ClaveNombre
        {
            get { return _claveNombre; }
            set { _claveNombre = value; }
        }
    }
}
