/*
 * Holds SMTP server, port, SSL flag, account name, password and sender and recipient addresses as
 * plain fields. Unlike the PropertyChange classes nearby, it raises no change when a value is set,
 * and no setter checks its input.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionNotificacionInventario
    {
		#region Members
        private int _id;
		private string _servidorSMTP;
		/// <summary>
		/// Stored as given; nothing here limits it to the 1–65535 port range.
		/// </summary>
		private int _puertoSMTP;
		private bool _utilizaSSL;
		private string usuario;
		private string _contrasena;
		private string _correo;
		/// <summary>
		/// A single string; this class neither splits nor checks the addresses it holds.
		/// </summary>
		private string _correosAEnviar;
		#endregion
		
		#region Properties
        public int Id
        {
            get { return _id;}
            set{ _id= value;}
        }

        public string ServidorSMTP
        {
            get { return _servidorSMTP;}
            set{ _servidorSMTP= value;}
        }

        public int PuertoSMTP
        {
            get { return _puertoSMTP;}
            set{ _puertoSMTP= value;}
        }

        public bool UtilizaSSL
        {
            get { return _utilizaSSL;}
            set{ _utilizaSSL= value;}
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
            get { return _contrasena;}
            set{ _contrasena= value;}
        }

        public string Correo
        {
            get { return _correo;}
            set{ _correo= value;}
        }

        public string CorreosAEnviar
        {
            get { return _correosAEnviar;}
            set{ _correosAEnviar= value;}
        }
		#endregion
    }
}
