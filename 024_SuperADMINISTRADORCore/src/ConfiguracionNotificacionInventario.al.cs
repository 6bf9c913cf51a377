/*
 * Holds the mail settings used for inventory notifications: server, port, SSL switch, login,
 * sender address and recipient list. The class only stores these values. It opens no connection
 * and checks nothing, so a port of 0 or a null server stays as given.
 */
using System;
using System.ServiceModel;
using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionNotificacionInventario
    {

        #region Declarations
        private Int32 _id;

        private String _servidorSMTP;
        private Int32 _puertoSMTP;
        private Boolean _utilizaSSL;
        /// <summary>
        /// The only field without the leading underscore; Usuario reads and writes it.
        /// </summary>
        private String usuario;
        private String _contrasena;
        private String _correo;
        /// <summary>
        /// One string holds all recipients; how several addresses are separated is decided by the
        /// code that reads it.
        /// </summary>
        private String _correosAEnviar;
        #endregion

        #region Properties

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String ServidorSMTP
        {
            get { return _servidorSMTP; }
            set { _servidorSMTP = value; }
        }

        public Int32 PuertoSMTP
        {
            get { return _puertoSMTP; }
            set { _puertoSMTP = value; }
        }

        public Boolean UtilizaSSL
        {
            get { return _utilizaSSL; }
            set { _utilizaSSL = value; }
        }

        public String Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }
        
        public String Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        public String Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        public String CorreosAEnviar
        {
            get { return _correosAEnviar; }
            set { _correosAEnviar = value; }
        }
        #endregion
    }
}
