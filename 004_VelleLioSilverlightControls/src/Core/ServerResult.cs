/*
 * Carries a server reply: error and success flags, a message, a database-state flag, company and
 * branch numbers, user name and password, a record count and the list of connected users. Unlike
 * the bindable model types, its setters raise no change notifications, so it is plain data.
 * UsuarioConectado and ListaUsuarioConectado hold the connected users.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace VelleLio.Silverlight.Controls.Core
{
    public class ServerResult
    {
        /// <summary>
        /// Kept apart from success, and nothing here keeps the two consistent; both can be true or
        /// both false at once.
        /// </summary>
        private bool _error;

        public bool error
        {
            get { return _error; }
            set { _error = value; }
        }

        private bool _success;
        private string _message;
        private bool _estadoBaseDatos;
        private ListaUsuarioConectado _usuariosConectados;

        private int _empresa;

        public int empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private int _sucursal;

        public int sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private string _usuario;

        public string usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private string _contrasena;    

        public string contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        /// <summary>
        /// A count reported by the server, stored as given.
        /// </summary>
        private int _totalRegistros;

        public int totalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        /// <summary>
        /// Null until assigned; readers must check before iterating.
        /// </summary>
        public ListaUsuarioConectado usuariosConectados
        {
            get { return _usuariosConectados; }
            set { _usuariosConectados = value; }
        }


        public bool estadoBaseDatos
        {
            get { return _estadoBaseDatos; }
            set { _estadoBaseDatos = value; }
        }
              

        public string message
        {
            get { return _message; }
            set { _message = value; }
        }


        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

    }


    /// <summary>
    /// Derives from PropertyChange, yet its Nombre setter raises no notification.
    /// </summary>
    public class UsuarioConectado : PropertyChange
    {
        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        
    }

    public class ListaUsuarioConectado : System.Collections.ObjectModel.ObservableCollection<UsuarioConectado>
    {
    }
}
