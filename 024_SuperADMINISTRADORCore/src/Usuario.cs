/*
 * Holds one user's record as a WCF data contract: identity, company and branch links, permission
 * flags, authorizing users, mail settings and budget data. Nearly every member is a plain
 * field-backed property. A few read-only getters with empty setters build report text from the
 * related objects. DetalleReporteCompleto walks most of the graph into one HTML fragment, and the
 * Id...ReporteCompleto getters read Empresa and Sucursal without a null test, so those objects
 * must be assigned before these getters are read. The static IdUsuarioLogueado works apart from
 * any instance and takes the current user's id from a request cookie.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataContract makes serialization opt-in. Only members marked DataMember cross the wire, and
    /// MensageEspera, VioVideoCRM and the five ...ReporteCompleto strings stay local.
    /// DataContractSerializer builds objects without running constructors or field initializers.
    /// </summary>
    [DataContract]
    public class Usuario : EntidadBase
    {
        /// <summary>
        /// Starts as "" only on instances created with the constructor. It is not a data member, so
        /// on a deserialized copy the initializer does not run and the field is null.
        /// </summary>
        private string mensageEspera = "";
        public string MensageEspera
        {
            get { return mensageEspera; }
            set { mensageEspera = value; }
        }


        /// <summary>
        /// A whole-number amount with no range check here; zero and negative values are stored as
        /// given.
        /// </summary>
        private int _importeAutorizadoParaGasto;
        [DataMember]
        public int ImporteAutorizadoParaGasto
        {
            get { return _importeAutorizadoParaGasto; }
            set { _importeAutorizadoParaGasto = value; }
        }

        /// <summary>
        /// Stored flag only; nothing in this class reads it.
        /// </summary>
        private bool _noCambiarVendedor;
        [DataMember]
        public bool NoCambiarVendedor
        {
            get { return _noCambiarVendedor; }
            set { _noCambiarVendedor = value; }
        }

        /// <summary>
        /// The start and end of the working day are kept as free strings. Nothing here parses them
        /// or checks that the start comes before the end.
        /// </summary>
        private string _horaFinLabor;
        [DataMember]
        public string HoraFinLabor
        {
            get { return _horaFinLabor; }
            set { _horaFinLabor = value; }
        }

        private string _horaInicioLabor;
        [DataMember]
        public string HoraInicioLabor
        {
            get { return _horaInicioLabor; }
            set { _horaInicioLabor = value; }
        }

        /// <summary>
        /// A decimal amount kept as assigned, with no rounding or sign check.
        /// </summary>
        private decimal _fondoFijoDeCaja;
        [DataMember]
        public decimal FondoFijoDeCaja
        {
            get { return _fondoFijoDeCaja; }
            set { _fondoFijoDeCaja = value; }
        }

        private bool _puedeModificarPagos;

        [DataMember]
        public bool PuedeModificarPagos
        {
            get { return _puedeModificarPagos; }
            set { _puedeModificarPagos = value; }
        }

        private bool _actualizarContrasena;
        [DataMember]
        public bool ActualizarContrasena
        {
            get { return _actualizarContrasena; }
            set { _actualizarContrasena = value; }
        }

        /// <summary>
        /// Defaults to "" rather than null on constructed instances. Its content is not interpreted
        /// anywhere in this class.
        /// </summary>
        private string _comprobantesPuedeCancelar = "";
        [DataMember]
        public string ComprobantesPuedeCancelar
        {
            get { return _comprobantesPuedeCancelar; }
            set { _comprobantesPuedeCancelar = value; }
        }

        private bool _mostrarOpcionPreAplicacionPagos;
        [DataMember]
        public bool MostrarOpcionPreAplicacionPagos
        {
            get { return _mostrarOpcionPreAplicacionPagos; }
            set { _mostrarOpcionPreAplicacionPagos = value; }
        }

        private bool _noPuedeEditarEncabezadoPoliza;
        [DataMember]
        public bool NoPuedeEditarEncabezadoPoliza
        {
            get { return _noPuedeEditarEncabezadoPoliza; }
            set { _noPuedeEditarEncabezadoPoliza = value; }
        }

        /// <summary>
        /// ClienteDescuento, DescuentoCliente and Descuento are stored independently. Setting one
        /// does not change or validate the others.
        /// </summary>
        private Cliente _clienteDescuento;
        [DataMember]
        public Cliente ClienteDescuento
        {
            get { return _clienteDescuento; }
            set { _clienteDescuento = value; }
        }

        private decimal _descuentoCliente;
        [DataMember]
        public decimal DescuentoCliente
        {
            get { return _descuentoCliente; }
            set { _descuentoCliente = value; }
        }

        private decimal _descuento;
        [DataMember]
        public decimal Descuento
        {
            get
            {
                return _descuento;
            }
            set
            {
                _descuento = value;
            }
        }

        /// <summary>
        /// Like ComprobantesPuedeCancelar, it defaults to "" and its text is passed through
        /// uninterpreted.
        /// </summary>
        private string _sucursalesPuedeCancelar="";
        [DataMember]
        public string SucursalesPuedeCancelar
        {
            get
            {
                return _sucursalesPuedeCancelar;
            }
            set
            {
                _sucursalesPuedeCancelar = value;
            }
        }

        private bool _mostrarMejorasSistema;
        [DataMember]
        public bool MostrarMejorasSistema
        {
            get
            {
                return _mostrarMejorasSistema;
            }
            set
            {
                _mostrarMejorasSistema = value;
            }
        }

        private bool _noMostrarAvisoPac1;
        [DataMember]
        public bool NoMostrarAvisoPac1
        {
            get
            {
                return _noMostrarAvisoPac1;
            }
            set
            {
                _noMostrarAvisoPac1 = value;
            }
        }

        private bool _desbloqueaCorteEfectivo;
        [DataMember]
        public bool DesbloqueaCorteEfectivo
        {
            get
            {
                return _desbloqueaCorteEfectivo;
            }
            set
            {
                _desbloqueaCorteEfectivo = value;
            }
        }

        private bool _esCobrador;
        [DataMember]
        public bool EsCobrador
        {

            get
            {
                return _esCobrador;
            }
            set
            {
                _esCobrador = value;
            }
        }

        private bool _puedeVerCarteraSucursales;
        [DataMember]
        public bool PuedeVerCarteraSucursales
        {

            get
            {
                return _puedeVerCarteraSucursales;
            }
            set
            {
                _puedeVerCarteraSucursales = value;
            }
        }

        /// <summary>
        /// Non-nullable, so an instance that never had it assigned holds DateTime.MinValue rather
        /// than null. Callers must test against that value to detect "never set".
        /// </summary>
        private System.DateTime _ultimaHoraActualizacion;
        [DataMember]
        public System.DateTime UltimaHoraActualizacion
        {

            get
            {
                return _ultimaHoraActualizacion;
            }
            set
            {
                _ultimaHoraActualizacion = value;
            }
        }

        private bool _noValidarPrecios;
        [DataMember]
        public bool NoValidarPrecios
        {
            get
            {
                return _noValidarPrecios;
            }
            set
            {
                _noValidarPrecios = value;
            }
        }

        /// <summary>
        /// Marked DataMember even though it is computed. The serialized form carries the formatted
        /// text, while the value is rebuilt from Clave and Nombre on every read.
        /// </summary>
        [DataMember]
        public string ClaveNombre
        {

            get
            {
                // The custom format "000000#" forces at least six digits. Clave 42 with Nombre X
                // gives "000042 X", and Clave 1234567 gives "1234567 X". A null Nombre is
                // formatted as empty, leaving "000042 ".
                return string.Format("{0} {1}", Clave.ToString("000000#"), Nombre);
            }

            // The empty setter lets the deserializer or a binder assign a value without error, but
            // the value is discarded.
            set
            {
            }
        }

        private bool _puedeAutorizarTransferencia;
        [DataMember]
        public bool PuedeAutorizarTransferencia
        {
            get
            {
                return _puedeAutorizarTransferencia;
            }
            set
            {
                _puedeAutorizarTransferencia = value;
            }
        }


        private decimal _sueldo;
        [DataMember]
        public decimal Sueldo
        {
            get
            {
                return _sueldo;
            }
            set
            {
                _sueldo = value;
            }
        }

        private bool _noModificarPolizaEjercicio;
        [DataMember]
        public bool NoModificarPolizaEjercicio
        {
            get { return _noModificarPolizaEjercicio; }
            set { _noModificarPolizaEjercicio = value; }
        }

        /// <summary>
        /// Plain integer with no range check; any interpretation of the month count happens outside
        /// this class.
        /// </summary>
        private int _contaMesesPermisos;
        [DataMember]
        public int ContaMesesPermisos
        {
            get { return _contaMesesPermisos; }
            set { _contaMesesPermisos = value; }
        }

        private bool _contaUsarEmpresaSucursalSesion;
        [DataMember]
        public bool ContaUsarEmpresaSucursalSesion
        {
            get { return _contaUsarEmpresaSucursalSesion; }
            set { _contaUsarEmpresaSucursalSesion = value; }
        }

        /// <summary>
        /// ReportesEspecialesContabilidad and SeriesConciliacion are opaque strings here; no
        /// splitting or validation is done.
        /// </summary>
        private string _reportesEspecialesContabilidad;
        [DataMember]
        public string ReportesEspecialesContabilidad
        {
            get { return _reportesEspecialesContabilidad; }
            set { _reportesEspecialesContabilidad = value; }
        }

        private string _seriesConciliacion;
        [DataMember]
        public string SeriesConciliacion
        {
            get { return _seriesConciliacion; }
            set { _seriesConciliacion = value; }
        }

        private bool _esAccesoCorporativo;
        [DataMember]
        public bool EsAccesoCorporativo
        {
            get
            {
                return _esAccesoCorporativo;
            }
            set
            {
                _esAccesoCorporativo = value;
            }
        }


        /// <summary>
        /// Monthly prospect count; negative or zero values are accepted as is.
        /// </summary>
        private int _numeroProspectosMensuales;
        [DataMember]
        public int NumeroProspectosMensuales
        {
            get
            {
                return _numeroProspectosMensuales;
            }
            set
            {
                _numeroProspectosMensuales = value;
            }
        }

        private int _numeroProspectosClientes;
        [DataMember]
        public int NumeroProspectosClientes
        {
            get
            {
                return _numeroProspectosClientes;
            }
            set
            {
                _numeroProspectosClientes = value;
            }
        }

        private bool _noExpiraSesion;
        [DataMember]
        public bool NoExpiraSesion
        {
            get
            {
                return _noExpiraSesion;
            }
            set
            {
                _noExpiraSesion = value;
            }
        }

        /// <summary>
        /// Like the other No... flags, this is a stored boolean whose default false means the
        /// behaviour named is not suppressed.
        /// </summary>
        private bool _noTomarFechaCierreContable;
        [DataMember]
        public bool NoTomarFechaCierreContable
        {
            get
            {
                return _noTomarFechaCierreContable;
            }
            set
            {
                _noTomarFechaCierreContable = value;
            }
        }

        private bool _puedeAutorizarPrecios;
        [DataMember]
        public bool PuedeAutorizarPrecios
        {
            get
            {
                return _puedeAutorizarPrecios;
            }
            set
            {
                _puedeAutorizarPrecios = value;
            }
        }

        private bool _puedeAutorizarCostos;
        [DataMember]
        public bool PuedeAutorizarCostos
        {
            get
            {
                return _puedeAutorizarCostos;
            }
            set
            {
                _puedeAutorizarCostos = value;
            }
        }

        /// <summary>
        /// Null until assigned; the constructor does not create a Proveedor.
        /// </summary>
        private Proveedor _proveedor;
        [DataMember]
        public Proveedor Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
            }
        }

        /// <summary>
        /// Initialized to string.Empty on constructed instances. Deserialized instances take
        /// whatever value was sent.
        /// </summary>
        private string _rutaImagen1 = string.Empty;
        [DataMember]
        public string RutaImagen1
        {
            get { return _rutaImagen1; }
            set { _rutaImagen1 = value; }
        }
        private bool _puedeVerPendientesSurtirSucursales;
        [DataMember]
        public bool PuedeVerPendientesSurtirSucursales
        {
            get { return _puedeVerPendientesSurtirSucursales; }
            set { _puedeVerPendientesSurtirSucursales = value; }
        }

        private string _codigoContable;
        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        /// <summary>
        /// The SMTP host, port, credentials and recipients are stored as plain strings, with the
        /// port kept as text. Nothing here ties them to ActivarCorreo or UsaProxy.
        /// </summary>
        private string _servidorSMTP;
        [DataMember]
        public string ServidorSMTP
        {
            get { return _servidorSMTP; }
            set { _servidorSMTP = value; }
        }
        private string _puertoSMTP;
        [DataMember]
        public string PuertoSMTP
        {
            get { return _puertoSMTP; }
            set { _puertoSMTP = value; }
        }
        private bool _usaProxy;
        [DataMember]
        public bool UsaProxy
        {
            get { return _usaProxy; }
            set { _usaProxy = value; }
        }
        private string _usuarioCorreo;
        [DataMember]
        public string UsuarioCorreo
        {
            get { return _usuarioCorreo; }
            set { _usuarioCorreo = value; }
        }

        private string _usuarioContraseña;
        [DataMember]
        public string UsuarioContraseña
        {
            get { return _usuarioContraseña; }
            set { _usuarioContraseña = value; }
        }

        private string _correoDestinatario;
        [DataMember]
        public string CorreoDestinatario
        {
            get { return _correoDestinatario; }
            set { _correoDestinatario = value; }
        }
        private string _destinatario;
        [DataMember]
        public string Destinatario
        {
            get { return _destinatario; }
            set { _destinatario = value; }
        }
        private bool _activarCorreo;
        [DataMember]
        public bool ActivarCorreo
        {
            get { return _activarCorreo; }
            set { _activarCorreo = value; }
        }

        /// <summary>
        /// Has no DataMember attribute, so this flag is not serialized and resets to false on a
        /// deserialized copy.
        /// </summary>
        private bool _vioVideoCRM;
        public bool VioVideoCRM
        {
            get { return _vioVideoCRM; }
            set { _vioVideoCRM = value; }
        }

        private bool _mostrarConsejoDiario;
        [DataMember]        
        public bool MostrarConsejoDiario
        {
            get { return _mostrarConsejoDiario; }
            set { _mostrarConsejoDiario = value; }
        }

        private bool _esOperador;
        [DataMember]        
        public bool EsOperador
        {
            get { return _esOperador; }
            set { _esOperador = value; }
        }

        private bool _esComprador;
        [DataMember]
        public bool EsComprador
        {
            get { return _esComprador; }
            set { _esComprador = value; }
        }
        private bool _esTrabajadorEcommerce;
        [DataMember]
        public bool EsTrabajadorEcommerce
        {
            get { return _esTrabajadorEcommerce; }
            set { _esTrabajadorEcommerce = value; }
        }

        private bool _noTomarFechaMinimaEnCompra;
        [DataMember]
        public bool NoTomarFechaMinimaEnCompra
        {
            get { return _noTomarFechaMinimaEnCompra; }
            set { _noTomarFechaMinimaEnCompra = value; }
        }

        private bool _esTrabajador;

        [DataMember]
        public bool EsTrabajador
        {
            get { return _esTrabajador; }
            set { _esTrabajador = value; }
        }

        /// <summary>
        /// Two separate authorizer slots. Either may be null, and neither appears in
        /// DetalleReporteCompleto.
        /// </summary>
        private UsuarioDTO _usuarioAutorizaResguardo;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaResguardo
        {
            get { return _usuarioAutorizaResguardo; }
            set { _usuarioAutorizaResguardo = value; }
        }
        private UsuarioDTO _usuarioAutorizaResguardo2;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaResguardo2
        {
            get { return _usuarioAutorizaResguardo2; }
            set { _usuarioAutorizaResguardo2 = value; }
        }
        private decimal _costoHora;
        [DataMember]
        public decimal CostoHora
        {
            get { return _costoHora; }
            set { _costoHora = value; }
        }
        /// <summary>
        /// EsChofer is independent of the Chofer object below. Setting one does not set or clear
        /// the other.
        /// </summary>
        private bool _esChofer;
        [DataMember]
        public bool EsChofer
        {
            get { return _esChofer; }
            set { _esChofer = value; }
        }

        private bool _habilitarFechaEmisionCompra;
        [DataMember]
        public bool HabilitarFechaEmisionCompra
        {
            get { return _habilitarFechaEmisionCompra; }
            set { _habilitarFechaEmisionCompra = value; }
        }

        /// <summary>
        /// Null unless assigned; holds the related driver object apart from the EsChofer flag.
        /// </summary>
        private Chofer _chofer;
        [DataMember]
        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }
        private bool _esVendedor;
        [DataMember]
        public bool EsVendedor
        {
            get
            {
                return _esVendedor;
            }
            set
            {
                _esVendedor = value;
            }
        }

        /// <summary>
        /// First of three delete-authorizer slots. DetalleReporteCompleto lists the Clave of each
        /// non-null slot, in slot order.
        /// </summary>
        private UsuarioDTO _usuarioAutorizaEliminarUno;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaEliminarUno
        {
            get { return _usuarioAutorizaEliminarUno; }
            set { _usuarioAutorizaEliminarUno = value; }
        }

        private UsuarioDTO _usuarioAutorizaEliminarDos;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaEliminarDos
        {
            get { return _usuarioAutorizaEliminarDos; }
            set { _usuarioAutorizaEliminarDos = value; }
        }

        private UsuarioDTO _usuarioAutorizaEliminarTres;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaEliminarTres
        {
            get { return _usuarioAutorizaEliminarTres; }
            set { _usuarioAutorizaEliminarTres = value; }
        }

        private bool _puedeActualizarComprobantes;
        [DataMember]
        public bool PuedeActualizarComprobantes
        {
            get { return _puedeActualizarComprobantes; }
            set { _puedeActualizarComprobantes = value; }
        }

        /// <summary>
        /// First of three cancel-authorizer slots, reported like the delete slots on the same
        /// report line.
        /// </summary>
        private UsuarioDTO _usuarioAutorizaCancelarUno;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCancelarUno
        {
            get { return _usuarioAutorizaCancelarUno; }
            set { _usuarioAutorizaCancelarUno = value; }
        }

        private UsuarioDTO _usuarioAutorizaCancelarDos;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCancelarDos
        {
            get { return _usuarioAutorizaCancelarDos; }
            set { _usuarioAutorizaCancelarDos = value; }
        }

        private UsuarioDTO _usuarioAutorizaCancelarTres;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCancelarTres
        {
            get { return _usuarioAutorizaCancelarTres; }
            set { _usuarioAutorizaCancelarTres = value; }
        }

        /// <summary>
        /// The three purchase-authorizer slots are stored only; DetalleReporteCompleto does not
        /// print them.
        /// </summary>
        private UsuarioDTO _usuarioAutorizaComprasUno;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaComprasUno
        {
            get { return _usuarioAutorizaComprasUno; }
            set { _usuarioAutorizaComprasUno = value; }
        }

        private UsuarioDTO _usuarioAutorizaComprasDos;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaComprasDos
        {
            get { return _usuarioAutorizaComprasDos; }
            set { _usuarioAutorizaComprasDos = value; }
        }

        private UsuarioDTO _usuarioAutorizaComprasTres;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaComprasTres
        {
            get { return _usuarioAutorizaComprasTres; }
            set { _usuarioAutorizaComprasTres = value; }
        }

        /// <summary>
        /// Read by TotalesReporteCompleto, which returns an empty string when this is null.
        /// </summary>
        private AreaEmpresa _areaEmpresa;
        /// <summary>
        /// Area a la que pertenece la empresa
        /// </summary>
        [DataMember]
        public AreaEmpresa AreaEmpresa
        {
            get { return _areaEmpresa; }
            set { _areaEmpresa = value; }
        }

        private int _id;
        /// <summary>
        /// Identificador unico y principal del usuario
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Besides identifying the record, this value feeds the zero-padded prefix of ClaveNombre.
        /// </summary>
        private int _clave;
        /// <summary>
        /// Codigo a traves del cual el usuario identificará este registro
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Clave@3@true@0|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        /// <summary>
        /// Sucursal and SucursalPertenece are separate references. IdSucursalReporteCompleto reads
        /// only Sucursal, which therefore must be non-null when that getter runs.
        /// </summary>
        private SucursalDTO _sucursal;
        /// <summary>
        /// Propiedad compleja de SucursalDTO a la cual pertenece el usuario en cuestion
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Sucursal@3@true@0|6")]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// EmpresaPertenece is independent of Empresa. IdEmpresaReporteCompleto reads only Empresa.
        /// </summary>
        private EmpresaDTO _empresaPertenece;
        [DataMember]
        public EmpresaDTO EmpresaPertenece
        {
            get { return _empresaPertenece; }
            set { _empresaPertenece = value; }
        }

        private SucursalDTO _sucursalPertenece;
        [DataMember]
        public SucursalDTO SucursalPertenece
        {
            get { return _sucursalPertenece; }
            set { _sucursalPertenece = value; }
        }

        private EmpresaDTO _empresa;
        /// <summary>
        /// Propiedad compleja de EmpresaDTO
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Empresa@3@true@0|6")]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// Also supplies the text after the code in ClaveNombre.
        /// </summary>
        private string _nombre;
        /// <summary>
        /// Nombre del usuario
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Nombre@0@false@1|17")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private string _nombreCorto;
        /// <summary>
        /// Nombre corto por medio del cual vamos a identificar al usuario
        /// </summary>
        [DataMember]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        /// <summary>
        /// Rfc and Curp are printed together as the first line of DetalleReporteCompleto when
        /// either is non-blank.
        /// </summary>
        private string _rfc;
        /// <summary>
        /// Registro Federal de Contribuyente asignado por la Secretaria de hacienda a la persona fisica o moral
        /// </summary>
        [DataMember]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        private string _curp;
        /// <summary>
        /// Clave unica de registro de poblacion que cada persona fisica tiene y se registra en la RENAPO
        /// </summary>
        [DataMember]
        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }

        /// <summary>
        /// When non-null, DetalleReporteCompleto reads two HTML strings from it and trims both, so
        /// each must be non-null.
        /// </summary>
        private Direccion _direccion;
        /// <summary>
        /// Propiedad compleja de Direccion donde se almacena la direccion fiscal del usuario
        /// </summary>
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        private TipoPersonaSAT _tiposPersonasSAT;
        /// <summary>
        /// Propiedad compleja de TipoPersonaSAT. Aqui se indicara si el usuario es persona moral o fisica
        /// </summary>
        [DataMember]
        public TipoPersonaSAT TiposPersonasSAT
        {
            get { return _tiposPersonasSAT; }
            set { _tiposPersonasSAT = value; }
        }

        /// <summary>
        /// Read by TipoUsuarioReporteCompleto, which yields "" when this is null.
        /// </summary>
        private TipoUsuario _tipoUsuario;
        /// <summary>
        /// Propiedad compleja de TipoUsuario.
        /// </summary>
        [DataMember]
        public TipoUsuario TipoUsuario
        {
            get { return _tipoUsuario; }
            set { _tipoUsuario = value; }
        }

        private UsuarioDTO _usuarioCabecera;
        /// <summary>
        /// Propiedad para tabla usuario de oficinas
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioCabecera
        {
            get { return _usuarioCabecera; }
            set { _usuarioCabecera = value; }
        }

        private string _codigoNomina;
        /// <summary>
        /// Codigo de nomina de la persona a la cual pertenece este usuario
        /// </summary>
        [DataMember]
        public string CodigoNomina
        {
            get { return _codigoNomina; }
            set { _codigoNomina = value; }
        }

        /// <summary>
        /// DetalleReporteCompleto reads this without a null test, so it must be assigned before
        /// that report getter is used.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Atributos de carácter consultivo
        /// </summary>
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        private string _contrasena;
        /// <summary>
        /// Contraseña de acceso asignada para cada usuario, se debe guardar encriptada
        /// </summary>
        [DataMember]
        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        private string _contrasenaAut;
        /// <summary>
        /// Contraseña de acceso asignada para autorizaciones, se debe guardar encriptada
        /// </summary>
        [DataMember]
        public string ContrasenaAut
        {
            get { return _contrasenaAut; }
            set { _contrasenaAut = value; }
        }

        /// <summary>
        /// Nullable, so null means no change date is recorded, which is distinct from any real
        /// date.
        /// </summary>
        private System.Nullable<System.DateTime> _fechaContrasena;
        /// <summary>
        /// Fecha en la que se cambio la contraseña
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> FechaContrasena
        {
            get { return _fechaContrasena; }
            set { _fechaContrasena = value; }
        }

        /// <summary>
        /// Perfil asignado al usuario
        /// </summary>
        private Perfil _perfil;
        [System.Runtime.Serialization.DataMember]
        public Perfil Perfil
        {
            get { return _perfil; }
            set { _perfil = value; }
        }

        private string _claveAcceso;
        /// <summary>
        /// Clave de acceso exclusiva para poder accesar a la VersionMovil
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ClaveAcceso
        {
            get { return _claveAcceso; }
            set { _claveAcceso = value; }
        }

        /// <summary>
        /// Backs Sucursales. In the report each element prints its Empresa.Clave, so every element
        /// must carry a non-null Empresa.
        /// </summary>
        System.Collections.Generic.IList<SucursalDTO> _sucusales;
        /// <summary>
        /// Lista de Sucursales a las que tiene acceso este vendedor para comprar, cotizar o hacer ventas
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Collections.Generic.IList<SucursalDTO> Sucursales
        {
            get { return _sucusales; }
            set { _sucusales = value; }
        }

        private Ruta _ruta;
        [System.Runtime.Serialization.DataMember]
        public Ruta Ruta
        {
            get { return _ruta; }
            set { _ruta = value; }
        }

        /// <summary>
        /// PresupuestoVenta and PresupuestoTrab are nullable, so null ("no budget") differs from 0.
        /// They are separate from the PresupuestosVentas and PresupuestosTrabajosRealizados lists.
        /// </summary>
        private System.Nullable<int> _presupuestoVenta;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<int> PresupuestoVenta
        {
            get { return _presupuestoVenta; }
            set { _presupuestoVenta = value; }
        }

        private System.Nullable<int> _presupuestoTrab;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<int> PresupuestoTrab
        {
            get { return _presupuestoTrab; }
            set { _presupuestoTrab = value; }
        }

        /// <summary>
        /// First of nine Disponible slots. DetalleReporteCompleto passes each one, with its slot
        /// number 1 to 9, to FormatoDisponibles in order.
        /// </summary>
        private Disponible _disponible1;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible1
        {
            get { return _disponible1; }
            set { _disponible1 = value; }
        }

        private Disponible _disponible2;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible2
        {
            get { return _disponible2; }
            set { _disponible2 = value; }
        }

        private Disponible _disponible3;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible3
        {
            get { return _disponible3; }
            set { _disponible3 = value; }
        }

        private Disponible _disponible4;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible4
        {
            get { return _disponible4; }
            set { _disponible4 = value; }
        }

        private Disponible _disponible5;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible5
        {
            get { return _disponible5; }
            set { _disponible5 = value; }
        }

        private Disponible _disponible6;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible6
        {
            get { return _disponible6; }
            set { _disponible6 = value; }
        }

        private Disponible _disponible7;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible7
        {
            get { return _disponible7; }
            set { _disponible7 = value; }
        }

        private Disponible _disponible8;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible8
        {
            get { return _disponible8; }
            set { _disponible8 = value; }
        }

        private Disponible _disponible9;
        [System.Runtime.Serialization.DataMember]
        public Disponible Disponible9
        {
            get { return _disponible9; }
            set { _disponible9 = value; }
        }

        /// <summary>
        /// Stored flag only; nothing in this class derives it from Rfc.
        /// </summary>
        private bool _RfcValido;
        /// <summary>
        /// Propiedad utilizada para validar el rfc desde el silver
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool RfcValido
        {
            get { return _RfcValido; }
            set { _RfcValido = value; }
        }

        /// <summary>
        /// When non-null, DetalleReporteCompleto prints each contact's HTML, so every element's
        /// ContactoFormatoReporteHTML must be non-null.
        /// </summary>
        System.Collections.Generic.IList<Contacto> _contactos;
        [System.Runtime.Serialization.DataMember]
        public System.Collections.Generic.IList<Contacto> Contactos
        {
            get
            {
                return _contactos;
            }
            set
            {
                _contactos = value;
            }
        }

        /// <summary>
        /// Passed, possibly null, to FormatoPresupuestos with the sales heading.
        /// PresupuestosTrabajosRealizados goes the same way with its own heading.
        /// </summary>
        System.Collections.Generic.IList<Presupuesto> _presupuestosVentas;
        [System.Runtime.Serialization.DataMember]
        public System.Collections.Generic.IList<Presupuesto> PresupuestosVentas
        {
            get
            {
                return _presupuestosVentas;
            }
            set
            {
                _presupuestosVentas = value;
            }
        }

        System.Collections.Generic.IList<Presupuesto> _presupuestosTrabajosRealizados;
        [System.Runtime.Serialization.DataMember]
        public System.Collections.Generic.IList<Presupuesto> PresupuestosTrabajosRealizados
        {
            get
            {
                return _presupuestosTrabajosRealizados;
            }
            set
            {
                _presupuestosTrabajosRealizados = value;
            }
        }

        /// <summary>
        /// The connection string, Ip and AppComputerID are stored and serialized as given.
        /// </summary>
        private string _conn;
        /// <summary>
        /// Cadena de Conexion
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Conn
        {
            get { return _conn; }
            set { _conn = value; }
        }

        private string _ip;
        /// <summary>
        /// Direccion IP de la máquina a trabajar
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        private string _appComputerID;
        [System.Runtime.Serialization.DataMember]
        public string AppComputerID
        {
            get { return _appComputerID; }
            set { _appComputerID = value; }
        }

        private bool _enLinea;
        /// <summary>
        /// Property para las Redes QVision
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool EnLinea
        {
            get { return _enLinea; }
            set { _enLinea = value; }
        }

        /// <summary>
        /// When non-null, the report prints its Clave and Nombre on their own line.
        /// </summary>
        private TipoPoliza _permisoPoliza;
        [System.Runtime.Serialization.DataMember]
        public TipoPoliza PermisoPoliza
        {
            get { return _permisoPoliza; }
            set { _permisoPoliza = value; }
        }
        #region Réplica de la propiedad idEmpresaDetalleCompleto de la clase EmpresaDTO
        /// <summary>
        /// En este atributo guardaremos la propiedad Identificador de la Entidad Empresa relacionada con ESTE Usuario
        /// </summary>
        public string IdEmpresaReporteCompleto
        {
            // Dereferences Empresa directly, so Empresa must be non-null. Id 7 yields "7".
            get { return this.Empresa.Id.ToString(); }
            // The empty setter discards assignments. Without DataMember, the property is not
            // serialized either.
            set { }
        }
        #endregion
        #region Réplica de la propiedad sucursalDetalleCompleto de la clase EmpresaDTO
        /// <summary>
        /// A partir de este campo, estaremos cargando la informacion de los datos del usuario, incluyendo la sucursal y algunos datos adicionales
        /// </summary>
        public string DetalleReporteCompleto
        {            
            // Builds the report fragment in a fixed order: RFC/CURP, address, contacts, profile
            // and branch access, delete and cancel authorizers, policy type, route, budgets, the
            // nine Disponible slots, and finally InformacionGenerica. Each section is skipped when
            // its source is null or blank.
            get
            {
                System.Text.StringBuilder dReporteUsuario = new System.Text.StringBuilder();
                // Everything written afterwards sits inside this FONT element, which is closed
                // just before the return.
                dReporteUsuario.Append("<FONT style=\"font-family:Arial;font-size:8pt\" >");

                // Uses two spaces between the values. With both null the result is "  ", which
                // trims to empty and skips the line.
                string strRFCyCURP = string.Format("{0}  {1}", Rfc, Curp);
                if (strRFCyCURP.Trim() != "")
                {
                    // Spaces become &nbsp; so HTML keeps the double gap. "A  B" is written as
                    // "A&nbsp;&nbsp;B<br>".
                    dReporteUsuario.Append(strRFCyCURP.Replace(" ", "&nbsp;") + "<br>");
                }

                if (this.Direccion != null)
                {
                    if (this.Direccion.DireccionFormatoReporteSilverHTML.Trim() != "")
                    {
                        dReporteUsuario.Append(this.Direccion.DireccionFormatoReporteSilverHTML + "<br>");
                    }
                    if (this.Direccion.ReferenciaFormatoReporte2HTML.Trim() != "")
                    {
                        // The reference text gets no trailing <br>, unlike the address line above
                        // it.
                        dReporteUsuario.Append(this.Direccion.ReferenciaFormatoReporte2HTML);
                    }
                }

                if (Contactos != null)
                {
                    foreach (Contacto contacto in Contactos)
                    {
                        // Blank contacts are skipped, and so is a contact whose HTML equals this
                        // exact literal. The comparison is exact, so any variation in spacing is
                        // printed.
                        if (contacto.ContactoFormatoReporteHTML.Trim() != "" &&
                            contacto.ContactoFormatoReporteHTML != "      No              ")
                        {
                            dReporteUsuario.Append(contacto.ContactoFormatoReporteHTML + "<br>");
                        }
                    }
                }
                {
                    // The flag records whether profile or branch text was written, so one <br> can
                    // close that line only when needed.
                    bool hayInformacionDelPerfil = false;
                    if (this.Perfil != null)
                    {
                        dReporteUsuario.Append(string.Format("Perfil: {0} {1} &nbsp;", this.Perfil.Clave, this.Perfil.Nombre));
                        // Null is checked before Trim, so a missing TiposComprobantes is simply
                        // left out.
                        if (this.Perfil.TiposComprobantes != null && this.Perfil.TiposComprobantes.Trim() != "")
                        {
                            dReporteUsuario.Append(string.Format("Tipos Comprobantes: {0} &nbsp;", this.Perfil.TiposComprobantes));
                        }
                        hayInformacionDelPerfil = true;
                    }
                    //El Listado de Empresa Sucursales hay que desglosarlo aqui

                    if (Sucursales != null)
                    {
                        // The heading appears only for a non-empty list. An empty but non-null
                        // list writes nothing and leaves the flag unchanged.
                        if (Sucursales.Count > 0)
                        {
                            dReporteUsuario.Append("Empresa/Sucursal que tiene Acceso: &nbsp;");
                        }
                        foreach (SucursalDTO sucursal in Sucursales)
                        {
                            hayInformacionDelPerfil = true;
                            // Each entry is written as company code, hyphen, branch code, comma.
                            // Branches (1,3) and (2,5) produce "1-3,2-5,".
                            dReporteUsuario.Append(string.Format("{0}-{1},", sucursal.Empresa.Clave, sucursal.Clave));
                        }
                        if (Sucursales.Count > 0)
                        {
                            // Drops the final comma that the loop always leaves. In the example
                            // above, "1-3,2-5," becomes "1-3,2-5".
                            dReporteUsuario.Remove(dReporteUsuario.Length - 1, 1);
                        }
                    }


                    if (hayInformacionDelPerfil)
                    {
                        dReporteUsuario.Append("<br>");
                    }

                    {
                        // Same pattern as the profile flag. Delete and cancel lists share one
                        // line, closed by a single <br> if either was written.
                        bool hayInformacionDeLosReportesEliminaYCancela = false;
                        // The heading appears when any slot is set, and null slots are skipped
                        // individually. With only UsuarioAutorizaEliminarDos set and Clave 12, the
                        // output is "Usuarios para Eliminar: 12 &nbsp;".
                        if (UsuarioAutorizaEliminarUno != null || UsuarioAutorizaEliminarDos != null || UsuarioAutorizaEliminarTres != null)
                        {
                            dReporteUsuario.Append("Usuarios para Eliminar: ");
                            hayInformacionDeLosReportesEliminaYCancela = true;
                            if (UsuarioAutorizaEliminarUno != null)
                            {
                                dReporteUsuario.Append(string.Format("{0} &nbsp;", UsuarioAutorizaEliminarUno.Clave));
                            }
                            if (UsuarioAutorizaEliminarDos != null)
                            {
                                dReporteUsuario.Append(string.Format("{0} &nbsp;", UsuarioAutorizaEliminarDos.Clave));
                            }
                            if (UsuarioAutorizaEliminarTres != null)
                            {
                                dReporteUsuario.Append(string.Format("{0} &nbsp;", UsuarioAutorizaEliminarTres.Clave));
                            }
                        }
                        if (UsuarioAutorizaCancelarUno != null || UsuarioAutorizaCancelarDos != null || UsuarioAutorizaCancelarTres != null)
                        {
                            // Uses concatenation instead of string.Format, but each entry still
                            // comes out as the Clave followed by " &nbsp;". The cancel list
                            // continues on the same line as the delete list.
                            dReporteUsuario.Append("Usuarios para Cancelar:&nbsp;");
                            hayInformacionDeLosReportesEliminaYCancela = true;
                            if (UsuarioAutorizaCancelarUno != null)
                            {
                                dReporteUsuario.Append(UsuarioAutorizaCancelarUno.Clave.ToString() + " &nbsp;");
                            }
                            if (UsuarioAutorizaCancelarDos != null)
                            {
                                dReporteUsuario.Append(UsuarioAutorizaCancelarDos.Clave.ToString() + " &nbsp;");
                            }
                            if (UsuarioAutorizaCancelarTres != null)
                            {
                                dReporteUsuario.Append(UsuarioAutorizaCancelarTres.Clave.ToString() + " &nbsp;");
                            }
                        }
                        if (hayInformacionDeLosReportesEliminaYCancela)
                        {
                            dReporteUsuario.Append("<br>");
                        }
                    }

                    // PermisoPoliza and Ruta each produce their own line ending in <br> when
                    // non-null.
                    if (this.PermisoPoliza != null)
                    {
                        dReporteUsuario.Append(string.Format("Tipo Poliza: {0} {1}",
                             this.PermisoPoliza.Clave, this.PermisoPoliza.Nombre) + "<br>");
                    }
                    if (this.Ruta != null)
                    {
                        dReporteUsuario.Append(string.Format("Ruta: {0} {1}",
                            this.Ruta.Clave, this.Ruta.Nombre) + "<br>");
                    }

                    // Each call receives the main builder, a list that may be null, and the
                    // heading text, and writes into the builder directly.
                    FormatoPresupuestos(dReporteUsuario, this.PresupuestosVentas, "Histórico de presupuesto anual de Ventas: ");
                    FormatoPresupuestos(dReporteUsuario, this.PresupuestosTrabajosRealizados, "Histórico de presupuesto anual de Trabajos Realizados: ");

                    // The Disponible output is collected in its own builder, so the code can check
                    // whether anything was written before adding a line break.
                    System.Text.StringBuilder dReporteNombresDisponibles = new System.Text.StringBuilder();
                    int ContadorNombresDisponibles = 0;
                    // The counter returned by each call is passed into the next one. The nine
                    // calls therefore depend on running in slot order, each with its explicit slot
                    // number.
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible1, 1);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible2, 2);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible3, 3);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible4, 4);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible5, 5);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible6, 6);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible7, 7);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible8, 8);
                    ContadorNombresDisponibles = FormatoDisponibles(dReporteNombresDisponibles, ContadorNombresDisponibles, this.Disponible9, 9);
                    // Appends the collected text plus <br> only when at least one slot produced
                    // output.
                    if (dReporteNombresDisponibles.ToString() != "")
                    {
                        dReporteUsuario.Append(dReporteNombresDisponibles.ToString() + "<br>");
                    }
                }
                // Always appended, with no null test on InformacionGenerica, followed by a line
                // break.
                dReporteUsuario.Append(this.InformacionGenerica.DetalleReporteCompletoHTML + "<br>");
                dReporteUsuario.Append("</FONT>");
                return dReporteUsuario.ToString();
            }

            // The empty setter discards assignments, and the property is not a data member.
            set { }
        }
        #endregion
        #region Réplica de la propiedad idSucursalDetalleCompleto de la clase SucursalDTO
        /// <summary>
        /// En este atributo guardaremos la propiedad Identificador de la Entidad Sucursal relacionada con ESTE usuario
        /// </summary>
        public string IdSucursalReporteCompleto
        {
            // Dereferences Sucursal directly, so Sucursal must be non-null. Id 4 yields "4".
            get { return this.Sucursal.Id.ToString(); }
            set { }
        }
        #endregion
        #region Réplica de la propiedad TipoPersonaSATDetalleCompleto de la clase TipoPersonaSAT
        /// <summary>
        /// En este atributo guardaremos la propiedad DetalleCompleto de la Entidad TipoPersonaSAT relacionada con ESTE usuario
        /// </summary>
        public string TipoPersonaSATReporteCompleto
        {
            get
            {
                // Returns "" when TiposPersonasSAT is null, otherwise its Clave and Nombre. Clave
                // 1 with Nombre X gives "1 X".
                string dReporteTipoPersonaSAT = "";
                if (TiposPersonasSAT != null)
                {
                    dReporteTipoPersonaSAT = string.Format("{0} {1}", TiposPersonasSAT.Clave, TiposPersonasSAT.Nombre);
                }
                return dReporteTipoPersonaSAT;
            }
            set { }
        }
        #endregion
        #region Réplica de la propiedad TotalesReporteCompleto de la clase AreaEmpresa
        /// <summary>
        /// En este atributo guardaremos la propiedad DetalleCompleto de la Entidad AreaEmpresa relacionada con ESTE usuario
        /// </summary>
        public string TotalesReporteCompleto
        {
            get
            {
                // Same shape as the getter above, for AreaEmpresa. It returns "" when no area is
                // assigned.
                string dReporteAreas = "";
                if (this.AreaEmpresa != null)
                {
                    dReporteAreas = string.Format("{0} {1}", this.AreaEmpresa.Clave, this.AreaEmpresa.Nombre);
                }
                return dReporteAreas;
            }
            set { }
        }
        #endregion
        #region Réplica de la propiedad TipoUsuarioReporteCompleto de la clase TipoUsuario
        /// <summary>
        /// En este atributo guardaremos la propiedad DetalleCompleto de la Entidad TipoUsuario relacionada con ESTE usuario
        /// </summary>
        public string TipoUsuarioReporteCompleto
        {
            get
            {
                // Returns "" when TipoUsuario is null, otherwise its Clave and Nombre separated by
                // one space.
                string dReporteTiposUsuarios = "";
                if (this.TipoUsuario != null)
                {
                    dReporteTiposUsuarios = string.Format("{0} {1}", this.TipoUsuario.Clave, this.TipoUsuario.Nombre);
                }
                return dReporteTiposUsuarios;
            }
            set { }
        }
        #endregion

        private UsuarioDTO _supervisorVenta;
        [DataMember]
        public UsuarioDTO SupervisorVenta
        {
            get { return _supervisorVenta; }
            set { _supervisorVenta = value; }
        }

        /// <summary>
        /// Stored as given, with no range check and nothing here linking it to SupervisorVenta.
        /// </summary>
        private decimal _porcentajeComisionSupervisor;
        [DataMember]
        public decimal PorcentajeComisionSupervisor
        {
            get { return _porcentajeComisionSupervisor; }
            set { _porcentajeComisionSupervisor = value; }
        }

        /// <summary>
        /// The three credit-authorizer slots are stored only and do not appear in
        /// DetalleReporteCompleto.
        /// </summary>
        private UsuarioDTO _usuarioAutorizaCreditoUno;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCreditoUno
        {
            get { return _usuarioAutorizaCreditoUno; }
            set { _usuarioAutorizaCreditoUno = value; }
        }

        private UsuarioDTO _usuarioAutorizaCreditoDos;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCreditoDos
        {
            get { return _usuarioAutorizaCreditoDos; }
            set { _usuarioAutorizaCreditoDos = value; }
        }

        private UsuarioDTO _usuarioAutorizaCreditoTres;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCreditoTres
        {
            get { return _usuarioAutorizaCreditoTres; }
            set { _usuarioAutorizaCreditoTres = value; }
        }

        /// <summary>
        /// CuentasContables and CentrosCostos are opaque strings that this class neither splits nor
        /// validates.
        /// </summary>
        private string _cuentasContables;
        [DataMember]
        public string CuentasContables
        {
            get
            {
                return _cuentasContables;
            }
            set
            {
                _cuentasContables = value;
            }
        }

        private string _centrosCostos;
        [DataMember]
        public string CentrosCostos
        {
            get
            {
                return _centrosCostos;
            }
            set
            {
                _centrosCostos = value;
            }
        }

        /// <summary>
        /// Does nothing beyond the field initializers. Every reference property, including Empresa,
        /// Sucursal and InformacionGenerica, starts as null.
        /// </summary>
        public Usuario()
        {
        }

        #region Metodos
        /// <summary>
        /// Static and independent of any Usuario instance. It returns the id found in the SA_Auth
        /// cookie of the current web request, or 0 when there is no such cookie.
        /// </summary>
        public static int IdUsuarioLogueado()
        {
            string strUsuarioSession = string.Empty;
            // Requires a live HttpContext.Current, so the method only works while a web request is
            // being handled.
            System.Web.HttpCookie cookie = System.Web.HttpContext.Current.Request.Cookies["SA_Auth"];

            if (cookie != null)
            {
                // Takes the part of the cookie value before the first '&'. For "u=15&x=2" this is
                // "u=15".
                string strSessionForAuthenticate = cookie.Value.Split('&')[0];
                // Takes the text between the first and second '=' of that segment, so "u=15" gives
                // "15". A segment without '=' makes the index throw IndexOutOfRangeException.
                strUsuarioSession = strSessionForAuthenticate.Split('=')[1];
            }
            else
            {
                // A missing cookie falls back to "0", which converts to id 0.
                strUsuarioSession = "0";
            }

            // Convert.ToInt32 turns "15" into 15, and throws FormatException for non-numeric text
            // or OverflowException beyond the int range.
            return System.Convert.ToInt32(strUsuarioSession);
        }
        #endregion


        /// <summary>
        /// Stored flag, serialized like the other permission booleans and not read anywhere in this
        /// class.
        /// </summary>
        private bool _cancelaEnSistema;
        [DataMember]
        public bool CancelaEnSistema
        {
            get
            {
                return _cancelaEnSistema;
            }
            set
            {
                _cancelaEnSistema = value;
            }
        }
    }
}
