/*
 * Serializable user type record. [DataContract] limits serialization to the four [DataMember]
 * properties, so the Vendedor and Trabajador constants are never written.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoUsuario
    {
        /// <summary>
        /// The user types of a commission line's people (ComisionLineaUsuario.Tipo): 1 salesman, 2 worker.
        /// </summary>
        public const int Vendedor = 1;
        public const int Trabajador = 2;
        /// <summary>
        /// Id and Clave default to 0 until assigned.
        /// </summary>
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// A ClaseUsuario reference that is null until assigned and serialized as a nested member.
        /// </summary>
        private ClaseUsuario _clase;
        [DataMember]
        public ClaseUsuario Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }
    }
}
