/*
 * Holds the values a server call hands back to the client: error and success flags, messages, an
 * error code and details, a file name to download, a record count, connected users, a session id
 * and three string payloads, all as plain get/set pairs with no logic. DatosConexion extends it
 * with the connection context of the logged-in user: user, company and branch ids, database
 * server, name and credentials, a files folder and the list of companies. Because the derived
 * class declares its own password and session fields, its Contrasena and SessionId are separate
 * from the inherited contrasena and IdSession, and writing one leaves the other unchanged.
 */
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// error and success are independent flags; nothing here keeps them opposite, so a caller
    /// reading a result must check each one itself.
    /// </summary>
    public class ServerResult
    {
        public string XmlError { get; set; }
        private bool _error;
        private string _errorMessage;
        private bool _success;
        private string _message;
        /// <summary>
        /// Estado de la base de datos
        /// </summary>
        private bool _estadoBaseDatos;
        private ListaUsuarioConectado _usuariosConectados;
        private int _empresa;
        private int _sucursal;
        private int numError;
        private string _usuario;
        private string _contrasena;
        private string _detalles;
        private string _fileToDownload;
        private string _errorLog;
        private int _numeroRegistros;
        /// <summary>
        /// Kept as an int rather than a bool; this class assigns no meaning to its values.
        /// </summary>
        private int _esDemo;
        private string _sessionId;
        private string _mensajeServidor;

        /// <summary>
        /// Several properties here use lower-case names while others use PascalCase, so any binding
        /// or name-matching serializer has to use each name exactly as written.
        /// </summary>
        public string mensajeServidor
        {
            get { return _mensajeServidor; }
            set { _mensajeServidor = value; }
        }

        /// <summary>
        /// Backed by _sessionId in this class; DatosConexion.SessionId uses its own field, so the
        /// two can hold different values.
        /// </summary>
        public string IdSession
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }

        public int numeroRegistros
        {
            get { return _numeroRegistros; }
            set { _numeroRegistros = value; }
        }
        public int sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public string contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        public string usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public int empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public bool error
        {
            get { return _error; }
            set { _error = value; }
        }
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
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

        /// <summary>
        /// Codigo de error regresado por el servidor
        /// </summary>
        public int NumError
        {
            get { return numError; }
            set { numError = value; }
        }

        /// <summary>
        /// Detalles del error regresados por el servidor
        /// </summary>
        public string detalles
        {
            get { return _detalles; }
            set { _detalles = value; }
        }

        public string fileToDownload
        {
            get { return _fileToDownload; }
            set { _fileToDownload = value; }
        }

        public string errorLog
        {
            get { return _errorLog; }
            set { _errorLog = value; }
        }

        public int esDemo
        {
            get { return _esDemo; }
            set { _esDemo = value; }
        }
        private decimal _importePagado;
        public decimal ImportePagado
        {
            get { return _importePagado; }
            set { _importePagado = value; }
        }
        /// <summary>
        /// Three string payloads whose content and format depend on whoever fills them; nothing
        /// here parses or checks them.
        /// </summary>
        private string _lista;
        public string Lista
        {
            get { return _lista; }
            set { _lista = value; }
        }
        private string _lista2;
        public string Lista2
        {
            get { return _lista2; }
            set { _lista2 = value; }
        }
        private string _lista3;
        public string Lista3
        {
            get { return _lista3; }
            set { _lista3 = value; }
        }
    }

    /// <summary>
    /// Connection details for the current user, on top of every ServerResult member.
    /// </summary>
    public class DatosConexion : ServerResult
    {
        private int _idUsuario;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// A separate field from the private _contrasena of ServerResult, so Contrasena here and
        /// contrasena there are two independent values.
        /// </summary>
        private string _contrasena;
        private string _carpetaArchivos;
        private ListaEmpresa _empresas;
        private string _currentDataBase;
        private string _usuarioDB;
        private string _contrasenaDB;
        private string _nombreUsuarioActual;
        private string _servidorDB;
        private string _baseDatos;
        private string _usuarioSA;
        private string _appComputerID;
        /// <summary>
        /// Separate from the base class _sessionId behind IdSession; setting SessionId does not
        /// change IdSession.
        /// </summary>
        private string _sessionId;
        private string _nombreEmpresaActual;

        public int idUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        public int idEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int idSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }
        public string CarpetaArchivos
        {
            get { return _carpetaArchivos; }
            set { _carpetaArchivos = value; }
        }
        /// <summary>
        /// Null until assigned; nothing here creates the list.
        /// </summary>
        public ListaEmpresa empresas
        {
            get { return _empresas; }
            set { _empresas = value; }
        }

        public string currentDataBase
        {
            get { return _currentDataBase; }
            set { _currentDataBase = value; }
        }

        public string usuarioDB
        {
            get { return _usuarioDB; }
            set { _usuarioDB = value; }
        }

        public string contrasenaDB
        {
            get { return _contrasenaDB; }
            set { _contrasenaDB = value; }
        }

        public string NombreUsuarioActual
        {
            get { return _nombreUsuarioActual; }
            set { _nombreUsuarioActual = value; }
        }

        public string servidorDB
        {
            get { return _servidorDB; }
            set { _servidorDB = value; }
        }

        public string baseDatos
        {
            get { return _baseDatos; }
            set { _baseDatos = value; }
        }

        public string usuarioSA
        {
            get { return _usuarioSA; }
            set { _usuarioSA = value; }
        }
        /// <summary>
        /// Identificador unico de la maquina que se conecta a la base
        /// </summary>
        public string AppComputerID 
        {
            get { return _appComputerID; }
            set { _appComputerID = value; }
        }
        public string SessionId { get { return _sessionId; } set { _sessionId = value; } }
        public string NombreEmpresaActual { get { return _nombreEmpresaActual; } set { _nombreEmpresaActual = value; } }
    }
}
