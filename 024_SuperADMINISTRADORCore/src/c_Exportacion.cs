/*
 * Defines a data-contract record with an int Id and string Clave and Nombre, all serialized; every
 * member starts at zero or null.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase para definir las propiedades de un objeto tipo c_Exportacion
    /// </summary>
    [DataContract]
    public class c_Exportacion
    {
        private int _id;
        /// <summary>
        /// Clave is a string here, unlike the int Clave of similar records, so keys keep leading
        /// zeros or letters.
        /// </summary>
        private string _clave;
        private string _nombre;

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
    }
}
