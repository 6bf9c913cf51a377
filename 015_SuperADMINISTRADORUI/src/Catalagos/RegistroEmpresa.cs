/*
 * Holds the data for a company record as one mutable object: identity and RFC/CURP, address,
 * station count, a module list, CSD and PAC settings, logo, key and certificate file names, a
 * regime id, SMTP mail settings, article data, client data and a user's access credentials. Each
 * value lives in a private field exposed through a get/set property, with no constructor, logic or
 * checks. Callers fill it field by field and read each value back as stored. Unset strings and
 * object references stay null, numbers stay zero and UtilizaSSL stays false.
 */
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public class RegistroEmpresa
    {
        #region Miembros

        /// <summary>
        /// Key of the company record. Like every int field here it starts at 0 until assigned, and
        /// nothing in this class tells 0 apart from a real value.
        /// </summary>
        private int _idEmpresa;
        private int _idClaseEmpresa;
        private string _rfcEmpresa;
        private string _curpEmpresa;
        /// <summary>
        /// Company address, kept apart from the client address in _direccionCliente. Both start
        /// null and are returned exactly as they were set.
        /// </summary>
        private Direccion _direccionEmpresa;
        private int _numeroEstaciones;
        /// <summary>
        /// Module list for the company. It starts null, so a reader must check it before use.
        /// </summary>
        private ListaSubModulo _listaModulos;
        private string _serie;
        private string _contrasenaCSD;
        private int _pac;
        private string _usuarioPAC;
        private string _passPAC;
        /// <summary>
        /// Only names are held for the logo, key and certificate files, as strings. No file content
        /// is loaded and no path is checked here.
        /// </summary>
        private string _nombreLogo;
        private string _nombreKey;
        private string _nombreCer;
        private int _idRegimen;
        private string _servidorSMTP;
        /// <summary>
        /// The port is stored as text, so a value like "587" is neither parsed nor range-checked
        /// here. Converting it to a number is left to whoever reads it.
        /// </summary>
        private string _puerto;
        private bool _utilizaSSL;
        private string _correo;
        private string _contrasenaCorreo;
        private string _claveArticulo;
        private string _nombreArticulo;
        private int _idUnidadMedida;
        /// <summary>
        /// Decimal keeps a price such as 10.15 exact, where a double would round it.
        /// </summary>
        private decimal _precioBase;
        /// <summary>
        /// The client key is an int while the article key in _claveArticulo is a string, so the two
        /// are not interchangeable.
        /// </summary>
        private int _claveCliente;
        /// <summary>
        /// Kept as an int code; the class does not limit it to any set of values.
        /// </summary>
        private int _tipoPersonaSAT;
        private string _nombreCliente;
        private string _rfcCliente;
        private string _correoCliente;
        private Direccion _direccionCliente;
        private string _claveAccesoUsuario;
        private string _contrasenaUsuario;
        #endregion
        #region Propiedades
        /// <summary>
        /// Every property below is a plain pass-through to its field. The setter stores the value
        /// unchanged and the getter returns it, with no validation, events or side effects.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int IdClaseEmpresa
        {
            get { return _idClaseEmpresa; }
            set { _idClaseEmpresa = value; }
        }
        public string RfcEmpresa
        {
            get { return _rfcEmpresa; }
            set { _rfcEmpresa = value; }
        }
        public string CurpEmpresa
        {
            get { return _curpEmpresa; }
            set { _curpEmpresa = value; }
        }
        public Direccion DireccionEmpresa
        {
            get { return _direccionEmpresa; }
            set { _direccionEmpresa = value; }
        }
        public int NumeroEstaciones
        {
            get { return _numeroEstaciones; }
            set { _numeroEstaciones = value; }
        }
        public ListaSubModulo ListaModulos
        {
            get { return _listaModulos; }
            set { _listaModulos = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public string ContrasenaCSD
        {
            get { return _contrasenaCSD; }
            set { _contrasenaCSD = value; }
        }
        public int Pac
        {
            get { return _pac; }
            set { _pac = value; }
        }
        public string UsuarioPAC
        {
            get { return _usuarioPAC; }
            set { _usuarioPAC = value; }
        }
        public string PassPAC
        {
            get { return _passPAC; }
            set { _passPAC = value; }
        }
        public string NombreLogo
        {
            get { return _nombreLogo; }
            set { _nombreLogo = value; }
        }
        public string NombreKey
        {
            get { return _nombreKey; }
            set { _nombreKey = value; }
        }
        public string NombreCer
        {
            get { return _nombreCer; }
            set { _nombreCer = value; }
        }
        public int IdRegimen
        {
            get { return _idRegimen; }
            set { _idRegimen = value; }
        }
        public string ServidorSMTP
        {
            get { return _servidorSMTP; }
            set { _servidorSMTP = value; }
        }
        public string Puerto
        {
            get { return _puerto; }
            set { _puerto = value; }
        }
        public bool UtilizaSSL
        {
            get { return _utilizaSSL; }
            set { _utilizaSSL = value; }
        }
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }
        public string ContrasenaCorreo
        {
            get { return _contrasenaCorreo; }
            set { _contrasenaCorreo = value; }
        }
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        public int IdUnidadMedida
        {
            get { return _idUnidadMedida; }
            set { _idUnidadMedida = value; }
        }
        public decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        public int TipoPersonaSAT
        {
            get { return _tipoPersonaSAT; }
            set { _tipoPersonaSAT = value; }
        }
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        public string RfcCliente
        {
            get { return _rfcCliente; }
            set { _rfcCliente = value; }
        }
        public string CorreoCliente
        {
            get { return _correoCliente; }
            set { _correoCliente = value; }
        }
        public Direccion DireccionCliente
        {
            get { return _direccionCliente; }
            set { _direccionCliente = value; }
        }
        public string ClaveAccesoUsuario
        {
            get { return _claveAccesoUsuario; }
            set { _claveAccesoUsuario = value; }
        }
        public string ContrasenaUsuario
        {
            get { return _contrasenaUsuario; }
            set { _contrasenaUsuario = value; }
        }
        #endregion
    }//Termina clase RegistroEmpresa
}//Termina el namespace
