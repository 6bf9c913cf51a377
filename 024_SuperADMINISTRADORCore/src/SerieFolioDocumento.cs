/*
 * Holds the settings of one document series as a data contract. Every property in the properties
 * region is a DataMember that reads and writes its private field, with no validation and no links
 * between settings. Four derived properties read the company and branch id and name from the
 * nested Empresa and Sucursal objects, and return 0 or an empty string when those are null.
 * ObtenerTipoDocumento chooses the document type to use: the filter type if one is set, otherwise
 * a fresh copy built from TipoComprobante. No constructor is declared, so the lists and nested
 * objects start out null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using VelleLio.CFD;
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContractSerializer only the DataMember properties are written and read. EmpresaId,
    /// EmpresaNombre, SucursalId and SucursalNombre are not part of the payload. Any member missing
    /// from incoming data keeps its default value, because no constructor logic runs.
    /// </summary>
    [DataContractAttribute]
    public class SerieFolioDocumento
    {
        #region Miembros
        /// <summary>
        /// Id and Clave are independent integers; nothing in this class ties them together or
        /// checks for duplicates.
        /// </summary>
        private int _id;
        private int _clave;
        /// <summary>
        /// EmpresaId and EmpresaNombre read through this object and fall back to 0 and an empty
        /// string while it is null.
        /// </summary>
        private EmpresaDTO _empresa;
        /// <summary>
        /// SucursalId and SucursalNombre read through this object with the same null fallbacks as
        /// the company pair.
        /// </summary>
        private SucursalDTO _sucursal;
        /// <summary>
        /// ObtenerTipoDocumento copies from this field when no filter type is set. In that case it
        /// must be non-null, or the copy throws NullReferenceException.
        /// </summary>
        private TipoComprobanteVenta _tipoComprobante;
        private String _serie;
        private String _nombre;
        private EsquemaCFD _esquema;
        private Moneda _moneda;
        /// <summary>
        /// Both filters are kept as raw strings; this class neither parses nor validates their
        /// contents.
        /// </summary>
        private String _filtroSucursales;
        private String _filtroTipoDoctos;
        /// <summary>
        /// Both history lists stay null until a caller assigns them, because no constructor creates
        /// them. Check them for null before adding to or iterating them.
        /// </summary>
        private IList<Folio> _histFolios;
        private IList<CSD> _histCSD;
        private String _formatoImpresion;
        private String _segundoFormatoImpresion;
        /// <summary>
        /// The flag and the reason texts in _razonesComprobantes, _razonCliente and
        /// _razonCancelacion are stored separately. Setting the flag to false does not clear the
        /// texts.
        /// </summary>
        private Boolean _razonarComprobantes;
        private String _razonesComprobantes;
        private String _razonCliente;
        private String _razonCancelacion;
        /// <summary>
        /// The value is stored exactly as given. This class never increments it or compares it with
        /// HistFolios.
        /// </summary>
        private Int64 _ultimoFolio;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// When non-null, this field takes precedence over _tipoComprobante in ObtenerTipoDocumento
        /// and is returned as the same instance.
        /// </summary>
        private TipoComprobanteVenta _tipoDoctoFiltro;
        /// <summary>
        /// Defaults to 0, and no check for a positive value is made here.
        /// </summary>
        private int _numeroRegistrosPagina;
        private Boolean _retenerIVA;
        private Boolean _retenerISR;
        private Boolean _cartaPorte;
        /// <summary>
        /// First of two provider slots, each made of an int plus user and password strings. The int
        /// is stored without any range check.
        /// </summary>
        private int _pac;
        private String _usuarioPac;
        private String _usuarioPassPac;
        private Boolean _imprimirPagare;
        private String _pagare;
        private Boolean _imprimirObservaciones;
        private Boolean _imprimirImpresoraPredeterminada;
        private String _observaciones;
        private String _cuentaVentasNormales;
        private Boolean _noPermiteActualizacion;
        private ImpuestoVentaCompra _impuesto;
        private String _nombreImpresora;
        private Boolean _imprimirTiquetera;
        private String _nombreTiquetera;
        /// <summary>
        /// Stored as a bare int; no mapping to a printer kind is done here.
        /// </summary>
        private int _tipoTiquetera;
        private Boolean _noPermitirEliminarComprobante;
        private Boolean _UsarDatosPruebaPAC;
        private Boolean _observacionesComoAddenda;
        private ClienteDTO _clienteParaTicket;
        private Boolean _seleccionarFormato;
        private String _claveAccesoPac3;
        private String _categorias;

        /// <summary>
        /// The two selection flags are independent booleans. Nothing here stops both of them, or
        /// neither, from being true.
        /// </summary>
        private Boolean _pacUnoSeleccionado;
        private Boolean _pacDosSeleccionado;
        private Boolean _usarDatosPruebaPAC2;

        private int _pac2;
        private String _usuarioPac2;
        private String _usuarioPassPac2;
        private Boolean _generaSolicitudCompra;
        private Boolean _generaOrdenProduccion;
        private String _serieSoliciudCompra;
        private String _serieOrdenProduccion;
        private String _correosSolicitudCompra;
        
        private TipoComprobanteCompra _tipoComprobanteCompra;
        private TipoComprobanteVenta _tipoComprobanteOrdenProduccion;
        private Boolean _permitirCancelarConRemisiones;

        /// <summary>
        /// One cancellation flag per provider slot, following the 2 suffix. They are separate
        /// fields and are never synchronized.
        /// </summary>
        private Boolean _noUsarCancelacionAsincrona;
        private Boolean _noUsarCancelacionAsincrona2;
        private Boolean _segundoFormatoSoloConConsignado;

        private MetodoPago33 _metodoPago33;
        private String _formatoImpresion32;
        private Boolean _permitirRetencionesDePersonaMoralAFisica;
        private String _formatoComplementoComercioExterior;
        private String _formatoCartaPorteAutoTransporte;
        private String _formatoCartaPorteMaritimo;
        private String _formatoCartaPorteAereo;
        private String _formatoCartaPorteFerroviario;

        private Boolean _utilizaCertificadoEmpresa;
        private Boolean _imprimeDirectoTipoTexto;
        private Boolean _utilizaBascula;
        private String _configuracionBascula;

        /// <summary>
        /// Together with its flag, this forms a second folio counter alongside _ultimoFolio. This
        /// class updates neither counter.
        /// </summary>
        private Boolean _activarFoliajePreImpreso;
        private long _ultimoFolioAsignadoPreImpreso;
        private Boolean _seUsaParaEcommerce;
        private Boolean _noPreguntarResguardo;
        private String _formatoPagare;
        private String _formatoContrato1;
        private String _formatoContrato2;

        /// <summary>
        /// _limiteImporteVenta is a decimal that defaults to 0 and is kept whatever _limitarVenta
        /// holds. This class makes no check that combines the two.
        /// </summary>
        private Boolean _limitarVenta;
        private decimal _limiteImporteVenta;
        private String _numeroAutorizacion;
        /// <summary>
        /// Nullable, so an unset authorization date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaAutorizacion;
        private String _leyendaAutorizacion;
        private String _nombreLogotipo;
        private String _nombreLogotipoTiquetera;
        private String _nombreCedula;
        private String _lema;
        private Boolean _esTicketTXT;
        private Boolean _esServerWeb;
        private Boolean _noUsarActivex;
        private Boolean _solicitarFechaEntrega;
        private Boolean _noPermiteActualizacionSurtido;
        private Boolean _mostrarCampoExportacion;
        private Boolean _noCambiarCuentaVenta;
        private Boolean _noCambiarCliente;
        private Boolean _utilizarParaNotaCreditoAutomaticaCxc;
        private Boolean _restarComprobantesNoSurtidos;
        private Boolean _esRecetaMedica;
        private String _formatoContraRecibo;
        private String _cuerpoCorreo;
        private c_RegimenFiscal _regimenSAT;
        private TipoComprobanteVenta _tipoComprobanteTicket;
        /// <summary>
        /// Refers to another SerieFolioDocumento, so series can nest. As a DataMember, the nested
        /// series is serialized along with this one.
        /// </summary>
        private SerieFolioDocumento _serieTicket;
        private string _comentarioGlobalTicket;
        private Boolean _incluirFoliosTicket;
        #endregion  // Miembros

        #region Propiedades
        /// <summary>
        /// Like every member in this region, get returns the field and set overwrites it with no
        /// null or empty check.
        /// </summary>
        [DataMember]
        public String FormatoContrato2
        {
            get { return _formatoContrato2; }
            set { _formatoContrato2 = value; }
        }

        [DataMember]
        public String FormatoContrato1
        {
            get { return _formatoContrato1; }
            set { _formatoContrato1 = value; }
        }
        

        [DataMember]
        public String FormatoPagare
        {
            get { return _formatoPagare; }
            set { _formatoPagare = value; }
        }
        

        [DataMember]
        public Boolean NoPreguntarResguardo
        {
            get { return _noPreguntarResguardo; }
            set { _noPreguntarResguardo = value; }
        }

        [DataMember]
        public Boolean LimitarVenta
        {
            get { return _limitarVenta; }
            set { _limitarVenta = value; }
        }

        /// <summary>
        /// Zero and negative values are accepted unchanged; 0 is also the value of a fresh
        /// instance.
        /// </summary>
        [DataMember]
        public decimal LimiteImporteVenta
        {
            get { return _limiteImporteVenta; }
            set { _limiteImporteVenta = value; }
        }

        [DataMember]
        public Boolean SeUsaParaEcommerce
        {
            get { return _seUsaParaEcommerce; }
            set { _seUsaParaEcommerce = value; }
        }

        /// <summary>
        /// Example: set 100 and a read returns 100. The property never advances the number, so the
        /// caller must store the next value after each use.
        /// </summary>
        [DataMember]
        public long UltimoFolioAsignadoPreImpreso
        {
            get { return _ultimoFolioAsignadoPreImpreso; }
            set { _ultimoFolioAsignadoPreImpreso = value; }
        }

        [DataMember]
        public Boolean ActivarFoliajePreImpreso
        {
            get { return _activarFoliajePreImpreso; }
            set { _activarFoliajePreImpreso = value; }
        }

        /// <summary>
        /// The text is kept whether or not UtilizaBascula is set; the flag and the text are not
        /// linked.
        /// </summary>
        [DataMember]
        public String ConfiguracionBascula
        {
            get { return _configuracionBascula; }
            set { _configuracionBascula = value; }
        }

        [DataMember]
        public Boolean UtilizaBascula
        {
            get { return _utilizaBascula; }
            set { _utilizaBascula = value; }
        }

        [DataMember]
        public Boolean ImprimeDirectoTipoTexto
        {
            get { return _imprimeDirectoTipoTexto; }
            set { _imprimeDirectoTipoTexto = value; }
        }

        [DataMember]
        public Boolean UtilizaCertificadoEmpresa
        {
            get { return _utilizaCertificadoEmpresa; }
            set { _utilizaCertificadoEmpresa = value; }
        }

        /// <summary>
        /// Each complement or carrier format is a separate string. Leaving one null or empty is not
        /// checked here.
        /// </summary>
        [DataMember]
        public String FormatoComplementoComercioExterior
        {
            get { return _formatoComplementoComercioExterior; }
            set { _formatoComplementoComercioExterior = value; }
        }

        [DataMember]
        public String FormatoCartaPorteAutoTransporte
        {
            get { return _formatoCartaPorteAutoTransporte; }
            set { _formatoCartaPorteAutoTransporte = value; }
        }

        [DataMember]
        public String FormatoCartaPorteMaritimo
        {
            get { return _formatoCartaPorteMaritimo; }
            set { _formatoCartaPorteMaritimo = value; }
        }

        [DataMember]
        public String FormatoCartaPorteAereo
        {
            get { return _formatoCartaPorteAereo; }
            set { _formatoCartaPorteAereo = value; }
        }

        [DataMember]
        public String FormatoCartaPorteFerroviario
        {
            get { return _formatoCartaPorteFerroviario; }
            set { _formatoCartaPorteFerroviario = value; }
        }

        [DataMember]
        public Boolean PermitirRetencionesDePersonaMoralAFisica
        {
            get { return _permitirRetencionesDePersonaMoralAFisica; }
            set { _permitirRetencionesDePersonaMoralAFisica = value; }
        }

        [DataMember]
        public String FormatoImpresion32
        {
            get { return _formatoImpresion32; }
            set { _formatoImpresion32 = value; }
        }

        [DataMember]
        public MetodoPago33 MetodoPago33
        {
            get { return _metodoPago33; }
            set { _metodoPago33 = value; }
        }

        [DataMember]
        public Boolean SegundoFormatoSoloConConsignado
        {
            get { return _segundoFormatoSoloConConsignado; }
            set { _segundoFormatoSoloConConsignado = value; }
        }

        [DataMember]
        public Boolean NoUsarCancelacionAsincrona2
        {
            get { return _noUsarCancelacionAsincrona2; }
            set { _noUsarCancelacionAsincrona2 = value; }
        }
        

        [DataMember]
        public Boolean NoUsarCancelacionAsincrona
        {
            get { return _noUsarCancelacionAsincrona; }
            set { _noUsarCancelacionAsincrona = value; }
        }
        
        
        [DataMember]
        public Boolean PermitirCancelarConRemisiones
        {
            get { return _permitirCancelarConRemisiones; }
            set { _permitirCancelarConRemisiones = value; }
        }

        [DataMember]
        public Boolean GeneraOrdenProduccion
        {
            get { return _generaOrdenProduccion; }
            set { _generaOrdenProduccion = value; }
        }

        [DataMember]
        public Boolean GeneraSolicitudCompra
        {
            get { return _generaSolicitudCompra; }
            set { _generaSolicitudCompra = value; }
        }

        /// <summary>
        /// Null until assigned, because there is no default instance.
        /// </summary>
        [DataMember]
        public TipoComprobanteCompra TipoComprobanteCompra
        {
            get { return _tipoComprobanteCompra; }
            set { _tipoComprobanteCompra = value; }
        }

        [DataMember]
        public TipoComprobanteVenta TipoComprobanteOrdenProduccion
        {
            get { return _tipoComprobanteOrdenProduccion; }
            set { _tipoComprobanteOrdenProduccion = value; }
        }

        [DataMember]
        public String SerieOrdenProduccion
        {
            get { return _serieOrdenProduccion; }
            set { _serieOrdenProduccion = value; }
        }

        /// <summary>
        /// Holds the series as a string, unlike SerieTicket, which holds a full
        /// SerieFolioDocumento.
        /// </summary>
        [DataMember]
        public String SerieSoliciudCompra
        {
            get { return _serieSoliciudCompra; }
            set { _serieSoliciudCompra = value; }
        }

        /// <summary>
        /// A single string; any separator between addresses is not handled here.
        /// </summary>
        [DataMember]
        public String CorreosSolicitudCompra
        {
            get { return _correosSolicitudCompra; }
            set { _correosSolicitudCompra = value; }
        }

        /// <summary>
        /// A DataMember like the rest, so the stored password string is included whenever the
        /// object is serialized.
        /// </summary>
        [DataMember]
        public String UsuarioPassPac2
        {
            get { return _usuarioPassPac2; }
            set { _usuarioPassPac2 = value; }
        }

        [DataMember]
        public String UsuarioPac2
        {
            get { return _usuarioPac2; }
            set { _usuarioPac2 = value; }
        }

        [DataMember]
        public Boolean UsarDatosPruebaPAC2
        {
            get { return _usarDatosPruebaPAC2; }
            set { _usarDatosPruebaPAC2 = value; }
        }

        /// <summary>
        /// An int with default 0 for the second slot; no provider lookup happens in this class.
        /// </summary>
        [DataMember]
        public int Pac2
        {
            get { return _pac2; }
            set { _pac2 = value; }
        }

        [DataMember]
        public Boolean PacDosSeleccionado
        {
            get { return _pacDosSeleccionado; }
            set { _pacDosSeleccionado = value; }
        }

        [DataMember]
        public Boolean PacUnoSeleccionado
        {
            get { return _pacUnoSeleccionado; }
            set { _pacUnoSeleccionado = value; }
        }

        /// <summary>
        /// A raw string; any list format inside it is not interpreted here.
        /// </summary>
        [DataMember]
        public String Categorias
        {
            get { return _categorias; }
            set { _categorias = value; }
        }

        /// <summary>
        /// This is the only member with the 3 suffix, and it has no matching selection flag or user
        /// fields in this class.
        /// </summary>
        [DataMember]
        public String ClaveAccesoPac3
        {
            get { return _claveAccesoPac3; }
            set { _claveAccesoPac3 = value; }
        }
        [DataMember]
        public Boolean EsTicketTXT
        {
            get { return _esTicketTXT; }
            set { _esTicketTXT = value; }
        }

        [DataMember]
        public Boolean EsServerWeb
        {
            get { return _esServerWeb; }
            set { _esServerWeb = value; }
        }

        [DataMember]
        public Boolean NoUsarActivex
        {
            get { return _noUsarActivex; }
            set { _noUsarActivex = value; }
        }

        [DataMember]
        public Boolean SolicitarFechaEntrega
        {
            get { return _solicitarFechaEntrega; }
            set { _solicitarFechaEntrega = value; }
        }

        [DataMember]
        public Boolean NoPermiteActualizacionSurtido
        {
            get { return _noPermiteActualizacionSurtido; }
            set { _noPermiteActualizacionSurtido = value; }
        }

        [DataMember]
        public Boolean MostrarCampoExportacion
        {
            get { return _mostrarCampoExportacion; }
            set { _mostrarCampoExportacion = value; }
        }

        [DataMember]
        public Boolean NoCambiarCuentaVenta
        {
            get { return _noCambiarCuentaVenta; }
            set { _noCambiarCuentaVenta = value; }
        }

        [DataMember]
        public Boolean NoCambiarCliente
        {
            get { return _noCambiarCliente; }
            set { _noCambiarCliente = value; }
        }

        [DataMember]
        public Boolean UtilizarParaNotaCreditoAutomaticaCxc
        {
            get { return _utilizarParaNotaCreditoAutomaticaCxc; }
            set { _utilizarParaNotaCreditoAutomaticaCxc = value; }
        }

        [DataMember]
        public Boolean RestarComprobantesNoSurtidos
        {
            get { return _restarComprobantesNoSurtidos; }
            set { _restarComprobantesNoSurtidos = value;}
        }

        [DataMember]
        public Boolean EsRecetaMedica
        {
            get { return _esRecetaMedica; }
            set { _esRecetaMedica = value; }
        }
        [DataMember]
        public Boolean SeleccionarFormato
        {
            get { return _seleccionarFormato; }
            set { _seleccionarFormato = value; }
        }

        [DataMember]
        public String NombreTiquetera
        {
            get { return _nombreTiquetera; }
            set { _nombreTiquetera = value; }
        }
        [DataMember]
        public int TipoTiquetera
        {
            get { return _tipoTiquetera; }
            set { _tipoTiquetera = value; }
        }

        [DataMember]
        public Boolean ImprimirTiquetera
        {
            get { return _imprimirTiquetera; }
            set { _imprimirTiquetera = value; }
        }

        /// <summary>
        /// Zero for a new instance, since no constructor assigns it.
        /// </summary>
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
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// ObtenerTipoDocumento reads this only while TipoDoctoFiltro is null.
        /// </summary>
        [DataMember]
        public TipoComprobanteVenta TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante =value;}
        }

        [DataMember]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public EsquemaCFD Esquema
        {
            get { return _esquema; }
            set { _esquema = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        /// <summary>
        /// Returns the stored list reference itself, so adding to it changes this object's history.
        /// It is null until set.
        /// </summary>
        [DataMember]
        public IList<Folio> HistFolios
        {
            get { return _histFolios; }
            set { _histFolios = value; }
        }

        /// <summary>
        /// A 64-bit value, so folio numbers above int.MaxValue fit without overflow.
        /// </summary>
        [DataMember]
        public Int64 UltimoFolio
        {
            get { return _ultimoFolio; }
            set { _ultimoFolio = value; }
        }

        /// <summary>
        /// Same sharing rule as HistFolios: the list reference is handed out directly and is null
        /// until set.
        /// </summary>
        [DataMember]
        public IList<CSD> HistCSD
        {
            get { return _histCSD; }
            set { _histCSD = value; }
        }
        /// <summary>
        /// Applies to the first provider slot; the second slot uses UsarDatosPruebaPAC2.
        /// </summary>
        [DataMember]
        public Boolean UsarDatosPruebaPAC
        {
            get { return _UsarDatosPruebaPAC; }
            set { _UsarDatosPruebaPAC = value; }
        }

        [DataMember]
        public int Pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        [DataMember]
        public String UsuarioPac
        {
            get { return _usuarioPac; }
            set { _usuarioPac = value; }
        }

        [DataMember]
        public String UsuarioPassPac
        {
            get { return _usuarioPassPac; }
            set { _usuarioPassPac = value; }
        }

        [DataMember]
        public String FiltroSucursales
        {
            get { return _filtroSucursales; }
            set { _filtroSucursales = value; }
        }

        [DataMember]
        public String FiltroTipoDoctos
        {
            get { return _filtroTipoDoctos; }
            set { _filtroTipoDoctos = value; }
        }

        /// <summary>
        /// A plain int, and 0 is allowed; any paging that divides by it is done by callers.
        /// </summary>
        [DataMember]
        public int NumeroRegistrosPagina
        {
            get { return _numeroRegistrosPagina; }
            set { _numeroRegistrosPagina = value; }
        }

        [DataMember]
        public String FormatoContraRecibo
        {
            get { return _formatoContraRecibo; }
            set { _formatoContraRecibo = value; }
        }

        /// <summary>
        /// FormatoImpresion, SegundoFormatoImpresion and FormatoImpresion32 are three independent
        /// strings; setting one does not touch the others.
        /// </summary>
        [DataMember]
        public String FormatoImpresion
        {
            get { return _formatoImpresion; }
            set { _formatoImpresion = value; }
        }

        [DataMember]
        public String SegundoFormatoImpresion
        {
            get { return _segundoFormatoImpresion; }
            set { _segundoFormatoImpresion = value; }
        }

        [DataMember]
        public Boolean RazonarComprobantes
        {
            get { return _razonarComprobantes; }
            set { _razonarComprobantes = value; }
        }
        [DataMember]
        public String NombreImpresora
        {
            get { return _nombreImpresora; }
            set { _nombreImpresora = value; }
        }

        [DataMember]
        public String RazonesComprobantes
        {
            get { return _razonesComprobantes; }
            set { _razonesComprobantes = value; }
        }

        [DataMember]
        public Boolean NoPermiteActualizacion
        {
            get { return _noPermiteActualizacion; }
            set { _noPermiteActualizacion = value;}
        }

        /// <summary>
        /// Null until assigned; this class never supplies a default tax object.
        /// </summary>
        [DataMember]
        public ImpuestoVentaCompra Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        [DataMember]
        public String RazonCliente
        {
            get { return _razonCliente; }
            set { _razonCliente = value;}
        }

        [DataMember]
        public String RazonCancelacion
        {
            get { return _razonCancelacion; }
            set { _razonCancelacion = value;}
        }

        /// <summary>
        /// RetenerISR and RetenerIVA are independent flags, and either can be true without the
        /// other.
        /// </summary>
        [DataMember]
        public Boolean RetenerISR
        {
            get { return _retenerISR; }
            set { _retenerISR = value; }
        }

        [DataMember]
        public Boolean RetenerIVA
        {
            get { return _retenerIVA; }
            set { _retenerIVA = value; }
        }

        [DataMember]
        public Boolean ImprimirPagare
        {
            get { return _imprimirPagare; }
            set { _imprimirPagare = value; }
        }

        [DataMember]
        public String Pagare
        {
            get { return _pagare; }
            set { _pagare = value; }
        }

        [DataMember]
        public Boolean ImprimirObservaciones
        {
            get { return _imprimirObservaciones; }
            set { _imprimirObservaciones = value; }
        }

        [DataMember]
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones =value; }
        }

        [DataMember]
        public String CuentaVentasNormales
        {
            get { return _cuentaVentasNormales; }
            set { _cuentaVentasNormales = value; }
        }

        [DataMember]
        public Boolean CartaPorte
        {
            get { return _cartaPorte; }
            set { _cartaPorte = value;}
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        #region Propiedades requeridas para ASP

        /// <summary>
        /// Setting this changes what ObtenerTipoDocumento returns. Setting it back to null makes
        /// that method rebuild from TipoComprobante again.
        /// </summary>
        [DataMember]
        public TipoComprobanteVenta TipoDoctoFiltro
        {
            get { return _tipoDoctoFiltro; }
            set { _tipoDoctoFiltro = value; }
        }

        [DataMember]
        public Boolean ImprimirImpresoraPredeterminada
        {
            get { return _imprimirImpresoraPredeterminada; }
            set { _imprimirImpresoraPredeterminada = value; }
        }

        [DataMember]
        public Boolean NoPermitirEliminarComprobante
        {
            get { return _noPermitirEliminarComprobante; }
            set { _noPermitirEliminarComprobante = value; }
        }

        [DataMember]
        public Boolean ObservacionesComoAddenda
        {
            get { return _observacionesComoAddenda; }
            set { _observacionesComoAddenda = value; }
        }

        /// <summary>
        /// Null until assigned; nothing here copies Empresa or Sucursal data into it.
        /// </summary>
        [DataMember]
        public ClienteDTO ClienteParaTicket
        {
            get { return _clienteParaTicket; }
            set { _clienteParaTicket = value; }
        }

        [DataMember]
        public String CuerpoCorreo
        {
            get { return _cuerpoCorreo; }
            set { _cuerpoCorreo = value; }
        }

        [DataMember]
        public String NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; }
        }
        /// <summary>
        /// A fresh instance has HasValue false; a date is present only after a caller assigns one.
        /// </summary>
        [DataMember]
        public DateTime? FechaAutorizacion
        {
            get { return _fechaAutorizacion; }
            set { _fechaAutorizacion = value; }
        }
        [DataMember]
        public String LeyendaAutorizacion
        {
            get { return _leyendaAutorizacion; }
            set { _leyendaAutorizacion = value; }
        }

        [DataMember]
        public String NombreLogotipo
        {
            get { return _nombreLogotipo; }
            set { _nombreLogotipo = value; }
        }

        [DataMember]
        public String NombreLogotipoTiquetera
        {
            get { return _nombreLogotipoTiquetera; }
            set { _nombreLogotipoTiquetera = value; }
        }
        
        [DataMember]
        public String NombreCedula
        {
            get { return _nombreCedula; }
            set { _nombreCedula = value; }
        }
        [DataMember]
        public String Lema
        {
            get { return _lema; }
            set { _lema = value; }
        }

        [DataMember]
        public c_RegimenFiscal RegimenSAT
        {
            get { return _regimenSAT; }
            set { _regimenSAT = value; }
        }

        [DataMember]
        public TipoComprobanteVenta TipoComprobanteTicket
        {
            get { return _tipoComprobanteTicket; }
            set { _tipoComprobanteTicket = value; }
        }

        /// <summary>
        /// Null until set. Reading it never falls back to this series, so callers must handle null.
        /// </summary>
        [DataMember]
        public SerieFolioDocumento SerieTicket
        {
            get { return _serieTicket; }
            set { _serieTicket = value; }
        }

        [DataMember]
        public string ComentarioGlobalTicket
        {
            get { return _comentarioGlobalTicket; }
            set { _comentarioGlobalTicket = value; }
        }

        [DataMember]
        public Boolean IncluirFoliosTicket
        {
            get { return _incluirFoliosTicket; }
            set { _incluirFoliosTicket = value; }
        }

        #endregion

        

        #endregion //Propiedades

        #region Propiedades "ReadOnly"

        /// <summary>
        /// Computed on every read: 0 when Empresa is null, otherwise Empresa.Id. The empty setter
        /// accepts and discards any assignment, so writing 5 and reading back still gives
        /// Empresa.Id or 0.
        /// </summary>
        public int EmpresaId
        {
            get
            {
                // 0 is the fallback value when no company is attached.
                int id = 0;
                if (this.Empresa != null)
                {
                    id = this.Empresa.Id;  
                }
                return id;
            }
            set { }
        }

        /// <summary>
        /// Returns an empty string, not null, when Empresa is null. If Empresa is set but its
        /// Nombre is null, null is returned.
        /// </summary>
        public String EmpresaNombre
        {
            get
            {
                String nombre = "";
                if (this.Empresa != null)
                {
                    nombre = this.Empresa.Nombre;
                }
                return nombre;
            }
            set { }
        }

        /// <summary>
        /// Same pattern as EmpresaId: 0 without a Sucursal, otherwise Sucursal.Id, and assignments
        /// are discarded.
        /// </summary>
        public int SucursalId
        {
            get
            {
                int id = 0;
                if (this.Sucursal != null)
                {
                    id = this.Sucursal.Id;
                }
                return id;
            }
            set { }
        }

        /// <summary>
        /// Returns an empty string when Sucursal is null, otherwise Sucursal.Nombre as stored, null
        /// included.
        /// </summary>
        public String SucursalNombre
        {
            get
            {
                String nombre = "";
                if (this.Sucursal != null)
                {
                    nombre = this.Sucursal.Nombre;
                }
                return nombre;
            }
            set { }
        }

        #endregion //Propiedades "ReadOnly"

        /// <summary>
        /// Returns TipoDoctoFiltro itself when set. Otherwise it builds a new TipoComprobanteVenta
        /// from TipoComprobante's Id, Clave, Nombre, Efecto, Tipo and Imprimir. Example: with no
        /// filter and TipoComprobante.Id = 3, the result is a distinct object with Id 3, so
        /// changing its Id leaves TipoComprobante untouched. Throws NullReferenceException if both
        /// are null.
        /// </summary>
        public TipoComprobanteVenta ObtenerTipoDocumento()
        {
            // The filter type short-circuits and is not copied, so changes made to the result also
            // change TipoDoctoFiltro.
            if (_tipoDoctoFiltro != null)
                return _tipoDoctoFiltro;

            TipoComprobanteVenta Td = new TipoComprobanteVenta();
            // Precondition: _tipoComprobante is non-null here, or this first member access throws.
            Td.Id = _tipoComprobante.Id;
            Td.Clave = _tipoComprobante.Clave;
            Td.Nombre = _tipoComprobante.Nombre;
            Td.Efecto = new EfectoCFD();
            // The value from _tipoComprobante replaces the object created on the line above, so
            // Efecto ends up as whatever the source holds, null included.
            Td.Efecto = _tipoComprobante.Efecto;
            Td.Tipo = new TipoDocumento();
            // As with Efecto, Tipo ends up holding the source's value rather than the newly
            // created object.
            Td.Tipo = _tipoComprobante.Tipo;
            Td.Imprimir = _tipoComprobante.Imprimir;
            return Td;
        }
    }
}
