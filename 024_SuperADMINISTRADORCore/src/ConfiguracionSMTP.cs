/*
 * Holds one set of SMTP settings as a data contract: Id, Clave, Nombre, server, port, an SSL flag,
 * Usuario, Contrasena, Correo and Destinatario. All ten fields are DataMembers and travel together
 * when serialized. No connection is opened and nothing is validated; the class only stores the
 * values.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConfiguracionSMTP
    {
        #region Constructor
        public ConfiguracionSMTP()
        {
        }
        #endregion

        #region Propiedades
        private int _id;
        private int _clave;
        private string _nombre;
        private string _servidor;
        /// <summary>
        /// Puerto accepts any int, including 0 or negative values; no port range is enforced.
        /// </summary>
        private int _puerto;
        private bool _sSL;
        private string _usuario;
        private string _contrasena;
        private string _correo;
        private string _destinatario;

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
        public string Servidor
        {
            get { return _servidor; }
            set { _servidor = value; }
        }

        [DataMember]
        public int Puerto
        {
            get { return _puerto; }
            set { _puerto = value; }
        }

        /// <summary>
        /// The backing field is named _sSL, but the serialized member name follows the property,
        /// SSL.
        /// </summary>
        [DataMember]
        public bool SSL
        {
            get { return _sSL; }
            set { _sSL = value; }
        }

        [DataMember]
        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        [DataMember]
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        /// <summary>
        /// Held as one string. This class does not split it into several addresses.
        /// </summary>
        [DataMember]
        public string Destinatario
        {
            get { return _destinatario; }
            set { _destinatario = value; }
        }
        #endregion Propiedades
    }
}
