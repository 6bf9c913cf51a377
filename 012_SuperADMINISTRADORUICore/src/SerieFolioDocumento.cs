/*
 * Holds the configuration of one document series as a bindable object. It covers identity (Id,
 * Clave, Serie, Nombre), the owning EmpresaDTO and SucursalDTO, the voucher type, folio and CSD
 * history, two alternative PAC account groups, printing and ticket options, purchase-request
 * settings and a sales limit. Nearly every setter stores its backing field and then calls
 * RaisePropertyChange with the property name; the RazonarComprobantes, RazonesComprobantes,
 * RazonCliente, RazonCancelacion and ImprimirImpresoraPredeterminada setters only store. Three
 * format getters turn a null field into an empty string. The constructor gives six members
 * defaults, and ListaSerieFolioDocumento collects series in an observable collection.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SerieFolioDocumento : PropertyChange
    {
        private int _id;
        private int _clave;
        private bool _seleccionarFormato;
        private bool _utilizaCertificadoEmpresa;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobante;
        private String _serie;
        private String _nombre;
        private EsquemaCFD _esquema;
        /// <summary>
        /// Folio history for the series. The constructor leaves it null, so code reading HistFolios
        /// must handle a null list as well as an empty one.
        /// </summary>
        private IList<Folio> _histFolios;
        /// <summary>
        /// Last folio number of the series, kept as a long. It is separate from
        /// _ultimoFolioAsignadoPreImpreso, which tracks the pre-printed numbering.
        /// </summary>
        private long _ultimoFolio;
        /// <summary>
        /// CSD history, which starts null like _histFolios.
        /// </summary>
        private IList<CSD> _histCSD;
        /// <summary>
        /// First PAC group: the test-data flag, the PAC number, the user and the password, with
        /// ClaveAccesoPac3 stored next to them.
        /// </summary>
        private bool _UsarDatosPruebaPAC;
        private int _pac;
        private string _usuarioPac;
        private string _usuarioPassPac;
        private string _claveAccesoPac3;
        private String _filtroSucursales;
        private String _filtroTipoDoctos;
        private String _formatoImpresion;
        private String _segundoFormatoImpresion;
        private bool _razonarComprobantes;
        private string _razonesComprobantes;
        private string _razonCliente;
        private string _razonCancelacion;
        private bool _retenerISR;
        private bool _retenerIVA;
        private bool _imprimirPagare;
        private String _pagare;
        private bool _imprimirObservaciones;
        private bool _imprimirImpresoraPredeterminada;
        private String _observaciones;
        private String _cuentaVentasNormales;
        private bool _cartaPorte;
        private InformacionGenerica _informacionGenerica;
        private int _numeroRegistrosPagina;
        private TipoComprobanteVenta _tipoDoctoFiltro;
        private bool _noPermiteActualizacion;
        private ImpuestoVentaCompra _impuesto;
        private string _nombreImpresora;
        private bool _imprimirTiquetera;
        private string _nombreTiquetera;
        private int _tipoTiquetera;
        private bool _noPermitirEliminarComprobante;
        private bool _observacionesComoAddenda;
        private ClienteDTO _clienteParaTicket;
        private string _categorias;
        /// <summary>
        /// Selection flags for the first and second PAC groups. They are independent booleans, so
        /// nothing in this class stops both, or neither, from being true.
        /// </summary>
        private bool _pacUnoSeleccionado;
        private bool _pacDosSeleccionado;
        /// <summary>
        /// Second PAC group, mirroring the first group's test flag, PAC number, user and password.
        /// It has no counterpart of ClaveAccesoPac3.
        /// </summary>
        private bool _usarDatosPruebaPAC2;
        private int _pac2;
        private string _usuarioPac2;
        private string _usuarioPassPac2;
        /// <summary>
        /// Authorization data: a number, a nullable date and the legend text.
        /// </summary>
        private string _numeroAutorizacion;
        private DateTime? _fechaAutorizacion;
        private string _leyendaAutorizacion;
        private string _nombreLogotipo;
        private string _nombreLogotipoTiquetera;
        private string _nombreCedula;
        private string _lema;
        private RegimenFiscal _regimen;
        private bool _generaSolicitudCompra;
        private string _serieSoliciudCompra;
        private string _correosSolicitudCompra;
        private TipoComprobanteCompra _tipoComprobanteCompra;
        private bool _permitirCancelarConRemisiones;
        /// <summary>
        /// Two independent flags. This class does not relate them to each other or to the PAC
        /// selection flags.
        /// </summary>
        private bool _noUsarCancelacionAsincrona;
        private bool _noUsarCancelacionAsincrona2;
        private bool _segundoFormatoSoloConConsignado;
        private string _cuerpoCorreo;
        private MetodoPago33 _metodoPago33;
        private string _formatoImpresion32;
        private bool _permitirRetencionesDePersonaMoralAFisica;
        private string _formatoComplementoComercioExterior;
        private bool _imprimeDirectoTipoTexto;
        private bool _utilizaBascula;
        private string _configuracionBascula;
        /// <summary>
        /// Pre-printed foliage switch and the last number handed out under it. The number is a long
        /// counter kept apart from _ultimoFolio.
        /// </summary>
        private bool _activarFoliajePreImpreso;
        private long _ultimoFolioAsignadoPreImpreso;
        private bool _seUsaParaEcommerce;
        /// <summary>
        /// Sale-limit switch and amount. The amount is a decimal, and this class stores both values
        /// without comparing them or checking for negatives.
        /// </summary>
        private bool _limitarVenta;
        private decimal _limiteImporteVenta;
        private Moneda _moneda;
        private bool _noPreguntarResguardo;
        private bool _esTicketTXT;
        private bool _noUsarActivex;
        private bool _utilizarParaNotaCreditoAutomaticaCxc;
        private bool _restarComprobantesNoSurtidos;
        private bool _esRecetaMedica;
        private string _formatoContraRecibo;
        /// <summary>
        /// Holds a c_RegimenFiscal, a different type from _regimen's RegimenFiscal. Each has its
        /// own property and notification.
        /// </summary>
        private c_RegimenFiscal _regimenSAT;
        private TipoComprobanteVenta _tipoComprobanteTicket;
        /// <summary>
        /// Another SerieFolioDocumento referenced from this one. The constructor does not create
        /// it, so building a series never recurses, and the reference stays null until assigned.
        /// </summary>
        private SerieFolioDocumento _serieTicket;
        private string _comentarioGlobalTicket;
        private bool _incluirFoliosTicket;

        /// <summary>
        /// UsuarioPassPac2, UsuarioPac2, UsarDatosPruebaPAC2 and Pac2 expose the second PAC group.
        /// Like the other notifying setters here, each raises the change under the property's exact
        /// name as a string literal, so renaming a property means updating that string too, or
        /// bindings stop hearing about the change.
        /// </summary>
        public string UsuarioPassPac2
        {
            get { return _usuarioPassPac2; }
            set
            {
                _usuarioPassPac2 = value;
                RaisePropertyChange("UsuarioPassPac2");
            }
        }

        public string UsuarioPac2
        {
            get { return _usuarioPac2; }
            set
            {
                _usuarioPac2 = value;
                RaisePropertyChange("UsuarioPac2");
            }
        }

        public bool UsarDatosPruebaPAC2
        {
            get { return _usarDatosPruebaPAC2; }
            set
            {
                _usarDatosPruebaPAC2 = value;
                RaisePropertyChange("UsarDatosPruebaPAC2");
            }
        }

        public int Pac2
        {
            get { return _pac2; }
            set
            {
                _pac2 = value;
                RaisePropertyChange("Pac2");
            }
        }
        public bool NoPreguntarResguardo
        {
            get { return _noPreguntarResguardo; }
            set
            {
                _noPreguntarResguardo = value;
                RaisePropertyChange("NoPreguntarResguardo");
            }
        }

        /// <summary>
        /// Currency of the series. Unlike Empresa or Sucursal, the constructor gives it no default,
        /// so it is null on a new instance.
        /// </summary>
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public bool LimitarVenta
        {
            get { return _limitarVenta; }
            set
            {
                _limitarVenta = value;
                RaisePropertyChange("LimitarVenta");
            }
        }

        /// <summary>
        /// Limit amount paired with LimitarVenta. Setting either one never changes the other.
        /// </summary>
        public decimal LimiteImporteVenta
        {
            get { return _limiteImporteVenta; }
            set
            {
                _limiteImporteVenta = value;
                RaisePropertyChange("LimiteImporteVenta");
            }
        }

        public bool SeUsaParaEcommerce
        {
            get { return _seUsaParaEcommerce; }
            set
            {
                _seUsaParaEcommerce = value;
                RaisePropertyChange("SeUsaParaEcommerce");
            }
        }

        public long UltimoFolioAsignadoPreImpreso
        {
            get { return _ultimoFolioAsignadoPreImpreso; }
            set
            {
                _ultimoFolioAsignadoPreImpreso = value;
                RaisePropertyChange("UltimoFolioAsignadoPreImpreso");
            }
        }

        /// <summary>
        /// Only stores the switch. UltimoFolioAsignadoPreImpreso is not reset or otherwise touched
        /// when it changes.
        /// </summary>
        public bool ActivarFoliajePreImpreso
        {
            get { return _activarFoliajePreImpreso; }
            set
            {
                _activarFoliajePreImpreso = value;
                RaisePropertyChange("ActivarFoliajePreImpreso");
            }
        }

        /// <summary>
        /// Scale configuration kept as a free string alongside UtilizaBascula. This class neither
        /// parses it nor requires it when the switch is on.
        /// </summary>
        public string ConfiguracionBascula
        {
            get { return _configuracionBascula; }
            set
            {
                _configuracionBascula = value;
                RaisePropertyChange("ConfiguracionBascula");
            }
        }

        public bool UtilizaBascula
        {
            get { return _utilizaBascula; }
            set
            {
                _utilizaBascula = value;
                RaisePropertyChange("UtilizaBascula");
            }
        }

        public bool ImprimeDirectoTipoTexto
        {
            get { return _imprimeDirectoTipoTexto; }
            set
            {
                _imprimeDirectoTipoTexto = value;
                RaisePropertyChange("ImprimeDirectoTipoTexto");
            }
        }

        public bool UtilizaCertificadoEmpresa
        {
            get { return _utilizaCertificadoEmpresa; }
            set
            {
                _utilizaCertificadoEmpresa = value;
                RaisePropertyChange("UtilizaCertificadoEmpresa");
            }
        }

        /// <summary>
        /// The getter turns a stored null into an empty string, so readers get "" on a new
        /// instance. The setter still stores null as given and notifies, and a later read again
        /// yields "".
        /// </summary>
        public string FormatoComplementoComercioExterior
        {
            get
            {

                if (_formatoComplementoComercioExterior == null) { return ""; }
                return _formatoComplementoComercioExterior;
            }
            set
            {
                _formatoComplementoComercioExterior = value;
                RaisePropertyChange("FormatoComplementoComercioExterior");
            }
        }

        public bool PermitirRetencionesDePersonaMoralAFisica
        {
            get { return _permitirRetencionesDePersonaMoralAFisica; }
            set
            {
                _permitirRetencionesDePersonaMoralAFisica = value;
                RaisePropertyChange("PermitirRetencionesDePersonaMoralAFisica");
            }
        }

        /// <summary>
        /// Same null-to-empty rule as FormatoComplementoComercioExterior. FormatoImpresion and
        /// SegundoFormatoImpresion do not apply it.
        /// </summary>
        public string FormatoImpresion32
        {
            get
            {
                if (_formatoImpresion32 == null) { return ""; }
                return _formatoImpresion32;
            }
            set
            {
                _formatoImpresion32 = value;
                RaisePropertyChange("FormatoImpresion32");
            }
        }

        public MetodoPago33 MetodoPago33
        {
            get { return _metodoPago33; }
            set
            {
                _metodoPago33 = value;
                RaisePropertyChange("MetodoPago33");
            }
        }

        public string CuerpoCorreo
        {
            get { return _cuerpoCorreo; }
            set
            {
                _cuerpoCorreo = value;
                RaisePropertyChange("CuerpoCorreo");
            }
        }

        /// <summary>
        /// Stored as a plain flag. This class does not consult it when SegundoFormatoImpresion is
        /// read or set.
        /// </summary>
        public bool SegundoFormatoSoloConConsignado
        {
            get { return _segundoFormatoSoloConConsignado; }
            set
            {
                _segundoFormatoSoloConConsignado = value;
                RaisePropertyChange("SegundoFormatoSoloConConsignado");
            }
        }

        public bool NoUsarCancelacionAsincrona2
        {
            get { return _noUsarCancelacionAsincrona2; }
            set
            {
                _noUsarCancelacionAsincrona2 = value;
                RaisePropertyChange("NoUsarCancelacionAsincrona2");
            }
        }

        public bool NoUsarCancelacionAsincrona
        {
            get { return _noUsarCancelacionAsincrona; }
            set
            {
                _noUsarCancelacionAsincrona = value;
                RaisePropertyChange("NoUsarCancelacionAsincrona");
            }
        }

        public bool PermitirCancelarConRemisiones
        {
            get { return _permitirCancelarConRemisiones; }
            set
            {
                _permitirCancelarConRemisiones = value;
                RaisePropertyChange("PermitirCancelarConRemisiones");
            }
        }

        /// <summary>
        /// GeneraSolicitudCompra, SerieSoliciudCompra, CorreosSolicitudCompra and
        /// TipoComprobanteCompra form the purchase-request settings. The e-mail list is one string
        /// that this class does not split or check, and TipoComprobanteCompra stays null until
        /// assigned.
        /// </summary>
        public bool GeneraSolicitudCompra
        {
            get { return _generaSolicitudCompra; }
            set
            {
                _generaSolicitudCompra = value;
                RaisePropertyChange("GeneraSolicitudCompra");
            }
        }

        public TipoComprobanteCompra TipoComprobanteCompra
        {
            get { return _tipoComprobanteCompra; }
            set
            {
                _tipoComprobanteCompra = value;
                RaisePropertyChange("TipoComprobanteCompra");
            }
        }

        public string SerieSoliciudCompra
        {
            get { return _serieSoliciudCompra; }
            set
            {
                _serieSoliciudCompra = value;
                RaisePropertyChange("SerieSoliciudCompra");
            }
        }

        public string CorreosSolicitudCompra
        {
            get { return _correosSolicitudCompra; }
            set
            {
                _correosSolicitudCompra = value;
                RaisePropertyChange("CorreosSolicitudCompra");
            }
        }

        /// <summary>
        /// Id and Clave are separate integers, and both start at 0 on a new instance.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Empresa and Sucursal get empty DTO objects from the constructor, so a new series can be
        /// bound without null checks. Assigning null later stores null and notifies like any other
        /// value.
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// TipoComprobante also receives a default object from the constructor. TipoDoctoFiltro,
        /// TipoComprobanteTicket and TipoComprobanteCompra do not.
        /// </summary>
        public TipoComprobanteVenta TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }

        public String Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public EsquemaCFD Esquema
        {
            get { return _esquema; }
            set
            {
                _esquema = value;
                RaisePropertyChange("Esquema");
            }
        }

        /// <summary>
        /// Assigning a new list raises a notification. Adding to or removing from the IList in
        /// place does not pass through this setter, so this property raises nothing for such edits.
        /// </summary>
        public IList<Folio> HistFolios
        {
            get { return _histFolios; }
            set
            {
                _histFolios = value;
                RaisePropertyChange("HistFolios");
            }
        }

        public long UltimoFolio
        {
            get { return _ultimoFolio; }
            set
            {
                _ultimoFolio = value;
                RaisePropertyChange("UltimoFolio");
            }
        }

        /// <summary>
        /// Follows the same rule as HistFolios: only assigning a new list raises the property
        /// change.
        /// </summary>
        public IList<CSD> HistCSD
        {
            get { return _histCSD; }
            set
            {
                _histCSD = value;
                RaisePropertyChange("HistCSD");
            }
        }

        public string ClaveAccesoPac3
        {
            get { return _claveAccesoPac3; }
            set
            {
                _claveAccesoPac3 = value;
                RaisePropertyChange("ClaveAccesoPac3");
            }
        }

        public bool UsarDatosPruebaPAC
        {
            get { return _UsarDatosPruebaPAC; }
            set
            {
                _UsarDatosPruebaPAC = value;
                RaisePropertyChange("UsarDatosPruebaPAC");
            }
        }

        public int Pac
        {
            get { return _pac; }
            set
            {
                _pac = value;
                RaisePropertyChange("Pac");
            }
        }

        public string UsuarioPac
        {
            get { return _usuarioPac; }
            set
            {
                _usuarioPac = value;
                RaisePropertyChange("UsuarioPac");
            }
        }

        public string UsuarioPassPac
        {
            get { return _usuarioPassPac; }
            set
            {
                _usuarioPassPac = value;
                RaisePropertyChange("UsuarioPassPac");
            }
        }

        public bool EsTicketTXT
        {
            get { return _esTicketTXT; }
            set
            {
                _esTicketTXT = value;
                RaisePropertyChange("EsTicketTXT");
            }
        }
        public bool NoUsarActivex
        {
            get { return _noUsarActivex; }
            set
            {
                _noUsarActivex = value;
                RaisePropertyChange("NoUsarActivex");
            }
        }

        public bool UtilizarParaNotaCreditoAutomaticaCxc
        {
            get { return _utilizarParaNotaCreditoAutomaticaCxc; }
            set
            {
                _utilizarParaNotaCreditoAutomaticaCxc = value;
                RaisePropertyChange("UtilizarParaNotaCreditoAutomaticaCxc");
            }
        }

        public bool RestarComprobantesNoSurtidos
        {
            get { return _restarComprobantesNoSurtidos; }
            set
            {
                _restarComprobantesNoSurtidos = value;
                RaisePropertyChange("RestarComprobantesNoSurtidos");
            }
        }

        public bool EsRecetaMedica
        {
            get
            {
                return _esRecetaMedica;
            }
            set
            {
                _esRecetaMedica = value;
                RaisePropertyChange("EsRecetaMedica");
            }
        }

        /// <summary>
        /// Third getter with the null-to-empty rule. It returns "" on a new instance even though
        /// the field is null.
        /// </summary>
        public string FormatoContraRecibo
        {
            get
            {
                if (_formatoContraRecibo == null) { return ""; }
                return _formatoContraRecibo;
            }
            set
            {
                _formatoContraRecibo = value;
                RaisePropertyChange("FormatoContraRecibo");
            }
        }

        public bool PacDosSeleccionado
        {
            get { return _pacDosSeleccionado; }
            set
            {
                _pacDosSeleccionado = value;
                RaisePropertyChange("PacDosSeleccionado");
            }
        }

        public bool PacUnoSeleccionado
        {
            get { return _pacUnoSeleccionado; }
            set
            {
                _pacUnoSeleccionado = value;
                RaisePropertyChange("PacUnoSeleccionado");
            }
        }

        public bool SeleccionarFormato
        {
            get { return _seleccionarFormato; }
            set
            {
                _seleccionarFormato = value;
                RaisePropertyChange("SeleccionarFormato");
            }
        }

        /// <summary>
        /// Page size kept as an int that starts at 0. The class does not enforce a minimum.
        /// </summary>
        public int NumeroRegistrosPagina
        {
            get { return _numeroRegistrosPagina; }
            set
            {
                _numeroRegistrosPagina = value;
                RaisePropertyChange("NumeroRegistrosPagina");
            }
        }

        /// <summary>
        /// Filters are stored as plain strings, and their contents are not parsed or validated
        /// here.
        /// </summary>
        public String FiltroSucursales
        {
            get { return _filtroSucursales; }
            set
            {
                _filtroSucursales = value;
                RaisePropertyChange("FiltroSucursales");
            }
        }

        public String FiltroTipoDoctos
        {
            get { return _filtroTipoDoctos; }
            set
            {
                _filtroTipoDoctos = value;
                RaisePropertyChange("FiltroTipoDoctos");
            }
        }

        /// <summary>
        /// The getter has no null guard. It reads "" on a new instance only because the constructor
        /// assigns string.Empty, and assigning null later makes it return null.
        /// </summary>
        public String FormatoImpresion
        {
            get { return _formatoImpresion; }
            set
            {
                _formatoImpresion = value;
                RaisePropertyChange("FormatoImpresion");
            }
        }

        /// <summary>
        /// Has no default and no null guard, so a new instance returns null here while
        /// FormatoImpresion returns "".
        /// </summary>
        public String SegundoFormatoImpresion
        {
            get { return _segundoFormatoImpresion; }
            set
            {
                _segundoFormatoImpresion = value;
                RaisePropertyChange("SegundoFormatoImpresion");
            }
        }

        /// <summary>
        /// This setter only stores the flag and raises no change notification, so a bound view is
        /// not told when code changes it. The same holds for RazonesComprobantes, RazonCliente and
        /// RazonCancelacion below.
        /// </summary>
        public bool RazonarComprobantes
        {
            get { return _razonarComprobantes; }
            set
            {
                _razonarComprobantes = value;
            }
        }

        public string RazonesComprobantes
        {
            get { return _razonesComprobantes; }
            set
            {
                _razonesComprobantes = value;
            }
        }

        public string RazonCliente
        {
            get { return _razonCliente; }
            set
            {
                _razonCliente = value;
            }
        }

        public string RazonCancelacion
        {
            get { return _razonCancelacion; }
            set
            {
                _razonCancelacion = value;
            }
        }

        public bool NoPermiteActualizacion
        {
            get { return _noPermiteActualizacion; }
            set
            {
                _noPermiteActualizacion = value;
                RaisePropertyChange("NoPermiteActualizacion");
            }
        }

        /// <summary>
        /// Impuesto has no constructor default and is null on a new instance.
        /// </summary>
        public ImpuestoVentaCompra Impuesto
        {
            get { return _impuesto; }
            set
            {
                _impuesto = value;
                RaisePropertyChange("Impuesto");
            }
        }

        /// <summary>
        /// RetenerISR and RetenerIVA are independent flags.
        /// PermitirRetencionesDePersonaMoralAFisica is a further flag that this class does not
        /// combine with them.
        /// </summary>
        public bool RetenerISR
        {
            get { return _retenerISR; }
            set
            {
                _retenerISR = value;
                RaisePropertyChange("RetenerISR");
            }
        }

        public bool RetenerIVA
        {
            get { return _retenerIVA; }
            set
            {
                _retenerIVA = value;
                RaisePropertyChange("RetenerIVA");
            }
        }

        /// <summary>
        /// ImprimirPagare is the switch and Pagare holds the text. Setting one never changes the
        /// other.
        /// </summary>
        public bool ImprimirPagare
        {
            get { return _imprimirPagare; }
            set
            {
                _imprimirPagare = value;
                RaisePropertyChange("ImprimirPagare");
            }
        }

        public String Pagare
        {
            get { return _pagare; }
            set
            {
                _pagare = value;
                RaisePropertyChange("Pagare");
            }
        }

        public bool ImprimirObservaciones
        {
            get { return _imprimirObservaciones; }
            set
            {
                _imprimirObservaciones = value;
                RaisePropertyChange("ImprimirObservaciones");
            }
        }

        /// <summary>
        /// Like the Razon properties, this setter stores the value without raising a change
        /// notification.
        /// </summary>
        public bool ImprimirImpresoraPredeterminada
        {
            get { return _imprimirImpresoraPredeterminada; }	
            set
            {
                _imprimirImpresoraPredeterminada = value;
            }
        }

        public String Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        public String CuentaVentasNormales
        {
            get { return _cuentaVentasNormales; }
            set
            {
                _cuentaVentasNormales = value;
                RaisePropertyChange("CuentaVentasNormales");
            }
        }

        public bool CartaPorte
        {
            get { return _cartaPorte; }
            set
            {
                _cartaPorte = value;
                RaisePropertyChange("CartaPorte");
            }
        }

        /// <summary>
        /// Receives a fresh InformacionGenerica from the constructor, so it is non-null on a new
        /// instance.
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public TipoComprobanteVenta TipoDoctoFiltro
        {
            get { return _tipoDoctoFiltro; }
            set
            {
                _tipoDoctoFiltro = value;
                RaisePropertyChange("TipoDoctoFiltro");
            }
        }
        public string NombreImpresora
        {
            get { return _nombreImpresora; }
            set
            {
                _nombreImpresora = value;
                RaisePropertyChange("NombreImpresora");
            }
        }

        /// <summary>
        /// Ticket printer settings: the ImprimirTiquetera switch, the NombreTiquetera name and
        /// TipoTiquetera as an int that starts at 0. They are stored independently of
        /// NombreImpresora.
        /// </summary>
        public bool ImprimirTiquetera
        {
            get { return _imprimirTiquetera; }
            set
            {
                _imprimirTiquetera = value;
                RaisePropertyChange("ImprimirTiquetera");
            }
        }

        public string NombreTiquetera
        {
            get { return _nombreTiquetera; }
            set
            {
                _nombreTiquetera = value;
                RaisePropertyChange("NombreTiquetera");
            }
        }

        public int TipoTiquetera
        {
            get { return _tipoTiquetera; }
            set
            {
                _tipoTiquetera = value;
                RaisePropertyChange("TipoTiquetera");
            }
        }

        public bool NoPermitirEliminarComprobante
        {
            get { return _noPermitirEliminarComprobante; }
            set
            {
                _noPermitirEliminarComprobante = value;
                RaisePropertyChange("NoPermitirEliminarComprobante");
            }
        }

        public bool ObservacionesComoAddenda
        {
            get { return _observacionesComoAddenda; }
            set
            {
                _observacionesComoAddenda = value;
                RaisePropertyChange("ObservacionesComoAddenda");
            }
        }

        public ClienteDTO ClienteParaTicket
        {
            get { return _clienteParaTicket; }
            set
            {
                _clienteParaTicket = value;
                RaisePropertyChange("ClienteParaTicket");
            }
        }

        /// <summary>
        /// Categories are kept as a single string and are not parsed here.
        /// </summary>
        public string Categorias
        {
            get { return _categorias; }
            set
            {
                _categorias = value;
                RaisePropertyChange("Categorias");
            }
        }

        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set
            {
                _numeroAutorizacion = value;
                RaisePropertyChange("NumeroAutorizacion");
            }
        }

        /// <summary>
        /// Nullable date: null means no authorization date is set. Assigning null raises the same
        /// notification as assigning a real date.
        /// </summary>
        public DateTime? FechaAutorizacion
        {
            get { return _fechaAutorizacion; }
            set
            {
                _fechaAutorizacion = value;
                RaisePropertyChange("FechaAutorizacion");
            }
        }

        public string LeyendaAutorizacion
        {
            get { return _leyendaAutorizacion; }
            set
            {
                _leyendaAutorizacion = value;
                RaisePropertyChange("LeyendaAutorizacion");
            }
        }

        public string NombreLogotipo
        {
            get { return _nombreLogotipo; }
            set
            {
                _nombreLogotipo = value;
                RaisePropertyChange("NombreLogotipo");
            }
        }

        public string NombreLogotipoTiquetera
        {
            get { return _nombreLogotipoTiquetera; }
            set
            {
                _nombreLogotipoTiquetera = value;
                RaisePropertyChange("NombreLogotipoTiquetera");
            }
        }

        public string NombreCedula
        {
            get { return _nombreCedula; }
            set
            {
                _nombreCedula = value;
                RaisePropertyChange("NombreCedula");
            }
        }

        public string Lema
        {
            get { return _lema; }
            set
            {
                _lema = value;
                RaisePropertyChange("Lema");
            }
        }

        /// <summary>
        /// Regimen and RegimenSAT hold different types and are set separately, so changing one
        /// leaves the other as it was.
        /// </summary>
        public RegimenFiscal Regimen
        {
            get { return _regimen; }
            set
            {
                _regimen = value;
                RaisePropertyChange("Regimen");
            }
        }

        public c_RegimenFiscal RegimenSAT
        {
            get { return _regimenSAT; }
            set
            {
                _regimenSAT = value;
                RaisePropertyChange("RegimenSAT");
            }
        }

        public TipoComprobanteVenta TipoComprobanteTicket
        {
            get { return _tipoComprobanteTicket; }
            set
            {
                _tipoComprobanteTicket = value;
                RaisePropertyChange("TipoComprobanteTicket");
            }
        }

        /// <summary>
        /// Points to another series of the same type, which may carry its own SerieTicket. Setting
        /// it raises one notification, on this object only.
        /// </summary>
        public SerieFolioDocumento SerieTicket
        {
            get { return _serieTicket; }
            set
            {
                _serieTicket = value;
                RaisePropertyChange("SerieTicket");
            }
        }

        public string ComentarioGlobalTicket
        {
            get { return _comentarioGlobalTicket; }
            set
            {
                _comentarioGlobalTicket = value;
                RaisePropertyChange("ComentarioGlobalTicket");
            }
        }

        public bool IncluirFoliosTicket
        {
            get { return _incluirFoliosTicket; }
            set
            {
                _incluirFoliosTicket = value;
                RaisePropertyChange("IncluirFoliosTicket");
            }
        }

        #region CONSTRUCTORES
            /// <summary>
            /// Gives six members defaults by assigning through their properties: Sucursal, Empresa,
            /// TipoComprobante, FormatoImpresion, InformacionGenerica and Esquema. Each test reads
            /// a field of a just-allocated object, so on a new instance every branch runs. Every
            /// other member keeps its type's default of false, 0 or null, including HistFolios,
            /// HistCSD, Moneda and SerieTicket.
            /// </summary>
            public SerieFolioDocumento()
		    {
			    if(this.Sucursal == null) 
			    {
				    this.Sucursal = new SucursalDTO();
			    }
			    if(this.Empresa == null)
			    {
				    this.Empresa = new EmpresaDTO();
			    }
			    if(this.TipoComprobante == null)
			    {
				    this.TipoComprobante = new TipoComprobanteVenta();
			    }
                // FormatoImpresion starts as an empty string rather than null, which is the only
                // thing keeping its unguarded getter from returning null on a new instance.
                if (FormatoImpresion == null)
                {
                    FormatoImpresion = string.Empty;
                }
                if(this.InformacionGenerica == null)
                {
                    this.InformacionGenerica = new InformacionGenerica();
                }
                if (this.Esquema == null)
                {
                    this.Esquema = new EsquemaCFD();
                }
		    }
        #endregion
    }
    /// <summary>
    /// Observable collection of series for list binding. It adds no members of its own.
    /// </summary>
    public class ListaSerieFolioDocumento : ObservableCollection<SerieFolioDocumento>
    { public ListaSerieFolioDocumento() { }}
}
