
/*
 * Holds SMTP settings (server, port, SSL flag, user name and password) plus a sender address and
 * two further addresses named for pending quotations and pending tasks. The class only stores
 * values and validates nothing. A PuertoSMTP of 0 or a null ServidorSMTP is accepted as is.
 */
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// ConfiguracionCorreoActividadCRM
	/// </summary>
	public class ConfiguracionCorreoActividadCRM
	{
        private int _id;
        private string _servidorSMTP;
        private int _puertoSMTP;
        private bool _utilizaSSL;
        /// <summary>
        /// This field lacks the leading underscore the others use, but it backs Usuario like any
        /// other field.
        /// </summary>
        private string usuario;
        private string _contrasena;
        private string _correo;
        /// <summary>
        /// Each address is a single string; nothing here splits or checks a list.
        /// </summary>
        private string _correoCotizacionesSinRealizar;
        private string _correoTareasSinRealizar;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ServidorSMTP
        {
            get { return _servidorSMTP; }
            set { _servidorSMTP = value; }
        }

        public int PuertoSMTP
        {
            get { return _puertoSMTP; }
            set { _puertoSMTP = value; }
        }

        public bool UtilizaSSL
        {
            get { return _utilizaSSL; }
            set { _utilizaSSL = value; }
        }

        public string Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }

        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        public string CorreoCotizacionesSinRealizar
        {
            get { return _correoCotizacionesSinRealizar; }
            set { _correoCotizacionesSinRealizar = value; }
        }

        public string CorreoTareasSinRealizar
        {
            get { return _correoTareasSinRealizar; }
            set { _correoTareasSinRealizar = value; }
        }
	}
}
