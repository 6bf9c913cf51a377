/*
 * Holds one application configuration: the FondoPantalla, Logotipo, Html and CorreoBienvenida
 * strings, SMTP settings (ServidorSMTP, PuertoSMTP, UtilizaSSL, Usuario, Contrasena), and Correo
 * and AsuntoCorreo. It is a plain property bag with no base class, no change notification and no
 * checks, so each value is returned exactly as it was set.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionAplicacionCRM
    {
        #region Atributos
        private int _id;
        private string _fondoPantalla;
        private string _logotipo;
        private string _html;
        private string _correoBienvenida;
        private string _servidorSMTP;
        /// <summary>
        /// PuertoSMTP is an int that defaults to 0 with no range check, so any value from
        /// int.MinValue to int.MaxValue can be stored.
        /// </summary>
        private int _puertoSMTP;
        /// <summary>
        /// UtilizaSSL is false whenever it has not been set.
        /// </summary>
        private bool _utilizaSSL; 
        /// <summary>
        /// This backing field is named usuario, without the leading underscore the other fields
        /// use; the Usuario property reads and writes it.
        /// </summary>
        private string usuario;
        private string _contrasena;
        private string _correo;
        private string _asuntoCorreo;
        #endregion

        /// <summary>
        /// Id stays 0 until assigned.
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string FondoPantalla
        {
            get
            {
                return _fondoPantalla;
            }
            set
            {
                _fondoPantalla = value;
            }
        }

        public string Logotipo
        {
            get
            {
                return _logotipo;
            }
            set
            {
                _logotipo = value;
            }
        }

        public string Html
        {
            get
            {
                return _html;
            }
            set
            {
                _html = value;
            }
        }

        /// <summary>
        /// CorreoBienvenida, Correo and AsuntoCorreo are independent strings, and each may be null.
        /// </summary>
        public string CorreoBienvenida
        {
            get
            {
                return _correoBienvenida;
            }
            set
            {
                _correoBienvenida = value;
            }
        }

        public string ServidorSMTP
        {
            get
            {
                return _servidorSMTP;
            }
            set
            {
                _servidorSMTP = value;
            }
        }

        public int PuertoSMTP
        {
            get
            {
                return _puertoSMTP;
            }
            set
            {
                _puertoSMTP = value;
            }
        }

        public bool UtilizaSSL
        {
            get
            {
                return _utilizaSSL;
            }
            set
            {
                _utilizaSSL = value;
            }
        }

        public string Usuario
        {
            get
            {
                return usuario;
            }
            set
            {
                usuario = value;
            }
        }

        public string Contrasena
        {
            get
            {
                return _contrasena;
            }
            set
            {
                _contrasena = value;
            }
        }

        public string Correo
        {
            get
            {
                return _correo;
            }
            set
            {
                _correo = value;
            }
        }

        public string AsuntoCorreo
        {
            get
            {
                return _asuntoCorreo;
            }
            set
            {
                _asuntoCorreo = value;
            }
        }
    }
}
