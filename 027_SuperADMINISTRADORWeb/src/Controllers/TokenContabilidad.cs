/*
 * Carries the details for an accounting connection: a URL, a database id, a user and password, a
 * session value, an error message, two integer values and a message. Each is a public property
 * over a private field and is marked DataMember, with no logic of its own.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public class TokenContabilidad
    {
        /// <summary>
        /// Each setter stores the given value as is, with no trimming, null check or validation,
        /// and each getter returns it unchanged.
        /// </summary>
        [DataMember]
        public string URL {
            get { return _uRL; }
            set { _uRL = value; }
        }

        [DataMember]
        public string BaseDatosId {
            get { return _baseDatosId; }
            set { _baseDatosId = value; }
        }

        [DataMember]
        public string Usuario {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public string Contrasena {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        [DataMember]
        public string Sesion {
            get { return _sesion; }
            set { _sesion = value; }
        }

        [DataMember]
        public string MensajeError {
            get { return _mensajeError; }
            set { _mensajeError = value; }
        }

        /// <summary>
        /// Id and Clave are ints, so on a token where they were never set they read 0, while the
        /// string properties read null.
        /// </summary>
        [DataMember]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Mensaje {
            get { return _mensaje; }
            set { _mensaje = value; }
        }

        /// <summary>
        /// These backing fields are read and written only through the properties above.
        /// </summary>
        private string _uRL;

        private string _baseDatosId;

        private string _usuario;

        private string _contrasena;

        private string _sesion;

        private string _mensajeError;

        private int _id;

        private int _clave;

        private string _mensaje;
    }
}
