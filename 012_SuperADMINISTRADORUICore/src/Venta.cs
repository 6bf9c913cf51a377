/*
 * Holds one sales document as a bindable object. The constructor seeds the core references, a long
 * list of private fields backs get/set properties, and most setters call RaisePropertyChange with
 * their own property name. The money totals and tax rates (Total, TotalSubtotal,
 * TotalIvaTrasladado, TotalIepsTrasladado, TotalIsrRetenido, TotalIvaRetenido, TotalExento and the
 * Tasa* rates) are not read from their fields. They are recomputed on every read from the Detalle
 * lines and each line's Impuestos list, so that collection is the state they all share. Tax
 * entries are picked by their Tipo code string. The *Render properties turn these values into
 * display strings and expect the objects they read to be set already.
 */
using System;
using System.Collections.Generic;
using VelleLio.Helper;
using System.Linq;
using System.IO.IsolatedStorage;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Setters name their property through a string literal such as "Serie" rather than a
    /// compiler-checked name. Renaming a property without changing its literal means the
    /// RaisePropertyChange call still announces the old name.
    /// </summary>
    public class Venta : PropertyChange
    {
        #region BindingProperties
        //Propiedades de la base de datos
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// EmpresaTraspaso and SucursalTraspaso start null. The constructor creates Empresa and
        /// Sucursal but not these, so code that reads them must assign them first or check for
        /// null.
        /// </summary>
        private EmpresaDTO _empresaTraspaso;
        private SucursalDTO _sucursalTraspaso;
        /// <summary>
        /// SucursalCopia is also left null by the constructor and is only stored and announced.
        /// Nothing in this class copies it from Sucursal.
        /// </summary>
        private SucursalDTO _sucursalCopia;
        private long _id;
        /// <summary>
        /// Backs TotalAmortizado, whose setter stores the value without calling
        /// RaisePropertyChange. Bound views are not told when it changes.
        /// </summary>
        private decimal _totalAmortizado;
        private long _idComprobantePendiendte;
        private string _serie;
        private long _folio;
        private string _afectaSerie;
        private long _afectaFolio;
        private bool _estado;
        /// <summary>
        /// FechaEmision and HoraEmision are kept as separate nullable values. FechaEmisionRender
        /// formats only FechaEmision, including its time part, and never merges in HoraEmision.
        /// </summary>
        private DateTime? _fechaEmision;
        private DateTime? _horaEmision;
        private string _pedidoFacturadoEn;
        private ClienteDTO _cliente;
        private ConsignadoA _consignadoA;
        private Moneda _moneda;
        private decimal _tipoCambio;
        /// <summary>
        /// Pagos is one of the references the constructor creates, so a new Venta starts with an
        /// empty ListaVentaPago rather than null.
        /// </summary>
        private ListaVentaPago _pagos;
        private int _tipoPago;
        private string _docuFuenteSerie;
        private bool _seleccionado;
        private long _docuFuenteFolio;
        /// <summary>
        /// This backing field is public, unlike the others. An assignment made straight to
        /// _documentoCabecera skips the DocumentoCabecera setter and so raises no
        /// "DocumentoCabecera" change; go through the property when listeners must be told.
        /// </summary>
        public VentaDTO _documentoCabecera;
        /// <summary>
        /// A list of other Venta objects nested inside this one. It starts null and is only stored
        /// and announced here; this class builds no entries for it and reads none.
        /// </summary>
        private IList<Venta> _documentosFuenteActualizandoSaldos;
        private string _serieDocuFuenteActualizandoSaldo;
        /// <summary>
        /// Declared int, while Folio and DocuFuenteFolio are long. A folio taken from those long
        /// properties has to be narrowed with a cast to fit here, and values above int.MaxValue
        /// (2,147,483,647) do not fit.
        /// </summary>
        private int _folioDocuFuenteActualizandoSaldo;
        private TipoComprobanteVentaDTO _tipoComprobanteAfecta;
        /// <summary>
        /// Header-level field behind DescuentoGlobalProrrateado. TotalDescuento does not read it;
        /// it sums the per-line DescuentoGlobalProrrateado values of Detalle instead.
        /// </summary>
        private decimal _descuentoGlobalProrrateado;
        private string _documentoAfectaCxcSerie;
        /// <summary>
        /// Nullable, so null means no CxC document folio has been set, which is a different state
        /// from a folio of 0. Its series partner _documentoAfectaCxcSerie is a plain string that
        /// starts null.
        /// </summary>
        private long? _documentoAfectaCxcFolio;
        private bool _textoPagare;
        private bool _textoObservaciones;
        private string _determinanteRecoleccion;
        private bool _imprimirComentarioGlobal;
        /// <summary>
        /// The fields _tasaIEPS, _tasaISRRetenido, _tasaIVARetenido and _tasaIVATrasladado are
        /// written by the setters of the matching Tasa* properties. Those getters compute their
        /// result from Detalle and never read these fields, so a stored rate is not what callers
        /// get back.
        /// </summary>
        private decimal _tasaIEPS;
        private decimal _costoVenta;
        private decimal _tasaISRRetenido;
        private decimal _tasaIVARetenido;
        private decimal _tasaIVATrasladado;
        /// <summary>
        /// Written by the TotalExento setter only. The getter derives its value from the Detalle
        /// lines and does not return this field.
        /// </summary>
        private decimal _totalExento;
        private TipoEntregaCliente _tipoEntrega;
        private ConductoEntrega _conductoEntrega;
        /// <summary>
        /// TextoComentario is set to an empty string in the constructor. A new Venta therefore
        /// shows "" rather than null until a comment is entered.
        /// </summary>
        private string _textoComentario;
        private DateTime? _fechaEntrega;
        private DateTime? _fechaEntregado;
        private UsuarioDTO _usuarioEntrega;
        /// <summary>
        /// The users who deliver, receive, create and authorise the sale each carry a separate date
        /// and time pair (…Fecha and …Hora). Both are nullable and are set on their own, so one may
        /// hold a value while the other is still null.
        /// </summary>
        private DateTime? _usuarioEntregaFecha;
        private DateTime? _usuarioEntregaHora;
        private UsuarioDTO _usuarioRecibe;
        private string _nombreUsuarioRecibeMercancia;
        private DateTime? _usuarioRecibeFecha;
        private DateTime? _usuarioRecibeHora;
        private UsuarioDTO _usuarioElabora;
        private DateTime? _usuarioElaboraFecha;
        private DateTime? _usuarioElaboraHora;
        private UsuarioDTO _usuarioAutoriza;
        private DateTime? _usuarioAutorizaFecha;
        private DateTime? _usuarioAutorizaHora;
        private MovimientoCXC _movimientoCXC;
        private ListaVentaDetalle _detalle;
        private TipoComprobanteVenta _tipoComprobanteVenta;
        private TipoComprobanteVenta _tipoComprobanteVentaCopia;
        private ListaVentaOtro _otros;
        private ListaVentaCartaPorte _etiquetasCartaPorte;
        private DateTime? _fechaCancelacion;
        private string _observacionesCancelacion;
        private DateTime? _horaCancelacion;
        private string _rutaReporte;
        private string _nombreReporte;
        private bool _impreso;
        private string _ordenCompraCliente;
        private DateTime? _ordenCompraFecha;
        /// <summary>
        /// The fields _total, _totalSubtotal, _totalIvaTrasladado, _totalIepsTrasladado,
        /// _totalIsrRetenido and _totalIvaRetenido back computed properties. Their setters store
        /// into them and raise a change, but the getters rebuild the figure from Detalle on every
        /// read.
        /// </summary>
        private decimal _total;
        /// <summary>
        /// Starts as an empty string, so EmailEcommerce is never null unless null is assigned
        /// explicitly.
        /// </summary>
        private string _emailEcommerce = "";
        private decimal _totalSubtotal;
        private decimal _totalIvaTrasladado;
        private decimal _totalIepsTrasladado;
        private decimal _totalIsrRetenido;
        private decimal _totalIvaRetenido;
        private CuentaInventario _cuentaInventario;
        private UsuarioDTO _vendedor;
        private UsuarioDTO _trabajador;
        /// <summary>
        /// _cancelarCeros and _pagoA repeat the default values of their types. A new Venta starts
        /// with CancelarCeros false and PagoA 0.
        /// </summary>
        private bool _cancelarCeros = false;
        private int _pagoA = 0;
        private Operador _operador;
        private Tractor _tractor;
        private Remolque _remolque;
        /// <summary>
        /// The MontoDecimales*Sumar amounts are plain stored decimals with change notification. No
        /// total in this class adds them in; any adjustment they carry is applied by code that
        /// reads these properties.
        /// </summary>
        private decimal _montoDecimalesSumar;
        private decimal _montoDecimalesIEPSSumar;
        private decimal _montoDecimalesILTSumar;
        private bool _estaCopiado = false;
        private decimal _montoDecimalesISRSumar;
        private decimal _montoDecimalesIVARSumar;
        /// <summary>
        /// Starts as an empty string, so RequisicionesCopiadas is empty, not null, on a new Venta.
        /// </summary>
        private string _requisicionesCopiadas = "";
        private string _serieDocumentoCopia;
        private long _folioDocumentoCopia;
        /// <summary>
        /// IvaIncluido is a stored flag. Total, TotalSubtotal and the tax totals in this class do
        /// not consult it; they always sum the values already held on each line.
        /// </summary>
        private bool _ivaIncluido;
        private bool _noImprimirPrecios;
        private decimal _subtotalAntesDesglose;
        private decimal _totalIvaAntesDesglose;
        private string _digitosCuenta;
        private CuentaVenta _cuentaVenta;
        private string _formaPago;
        private CuentaDeCuentaPorCobrar _cuentaCXCAfecta;
        private ListaVentaAfecta _ventaAfecta;
        private bool _tiquetFacturado;
        private Direccion _direccionFacturacion;
        private int _tipoNotaCredito;
        private bool _fueSoloVisita;
        private DateTime? _fechaProximavisita;
        private string _comentariosVisita;
        private decimal _efectivoRecibeUsuario;
        private decimal _cambioRecibeCliente;
        private bool _seEntregoMercancia;
        private UsuarioDTO _atendio;
        private bool _esAmortizacion;
        private bool _sePagaConCheque;
        private bool _esVentaGlobal;
        private Destinatario _destinatario;
        private ConsignadoA _consignadoDestinatario;
        private string _determinante;
        private string _plazoEntrega;
        private string _placas;
        private string _placasRemolque;
        private string _referencia;
        private string _embarque;
        private TipoMovimientoCartaPorte _tipoMovimiento;
        private string _otrosDatosCartaPorte;
        /// <summary>
        /// Starts as an empty string, like the other string fields here that have an initializer.
        /// Code can compare it with "" without a null check until something assigns null.
        /// </summary>
        private string _serieFolioComprobanteOriginaDivision = "";
        private ListaVentaDetalleCartaPorte _detalleCartaPorte;
        private bool _esCambioCuentaVenta;
        private string _autorizaCartaPorte;
        private string _referenciaCartaPorteOriginal;
        private TipoCartaPorte _tipoCartaPorte;
        /// <summary>
        /// _idCargoExtra, _montoCargoExtra, _cargoAfectaTotales, _cargoAplicaComoDescuento and
        /// _esCargoProrrateado describe an extra charge. Total reads IdCargoExtra, MontoCargoExtra,
        /// CargoAplicaComoDescuento and EsCargoProrrateado from this group when it decides whether
        /// and how to apply the charge.
        /// </summary>
        private int _idCargoExtra;
        private decimal _montoCargoExtra;
        private DateTime? _fechaTimbrado;
        private string _uuid;
        private int _tipoFormaPago;
        private int _parcialidadX;
        private int _parcialidadDeX;
        private bool _esFacturaPadre;
        private decimal _montoFolioFiscalOriginal;
        private DateTime? _fechaFolioFiscalOriginal;
        private string _folioFiscalOriginal;
        private TipoComprobanteVentaDTO _tipoComprobanteFacturaPadre;
        private string _serieFacturaPadre;
        private long _folioFacturaPadre;
        private UsuarioDTO _usuarioCancela;
        private bool _cargoAfectaTotales;
        private bool _cargoAplicaComoDescuento;
        private bool _entregarPorNuestraCuenta;
        private bool _clienteLlevoMercancia;
        private DateTime? _fechaClienteLlevoMercancia;
        private DatosEntregaComprobante _datosEntregaNuestraCuenta;
        private int _idTipoPolizaGenerada;
        private int _numeroPolizaGenerada;
        private int _idCuentaInventarioOrigen;
        private int _idCuentaInventarioDestino;
        /// <summary>
        /// The inventory account names start as empty strings, while their ids
        /// (_idCuentaInventarioOrigen and _idCuentaInventarioDestino) start at 0. The two are set
        /// independently and nothing here keeps them in step.
        /// </summary>
        private string _nombreCuentaInventarioDestino = "";
        private string _nombreCuentaInventarioOrigen = "";
        private string _rutaEnSa;
        private int _idOportunidad;
        private int _ordenOportunidad;
        private bool _solicitarAutorizacionFacturar;
        private UsuarioDTO _usuarioMarcoSurtido;
        private DateTime? _fechaMarcoSurtido;
        private InformacionMedica _informacionMedica;
        private int _pagosParcialesAplicados;
        private decimal _importePagosParcialesAplicados;
        private bool _cfdiPrueba;
        private bool _esResguardo;
        private long _idFacturaRemisionada;
        private string _atencionA;
        private bool _ventaMovil;
        private decimal _subtotalAnticipo;
        private decimal _ivaAnticipo;
        private decimal _totalAnticipo;
        private UsuarioDTO _usuarioAutorizaCreditoSuspendido;
        private bool _existeAutorizacionCreditoSuspendido;
        private bool _autorizacionPagarComisiones;
        private UsuarioDTO _usuarioAutorizaPagarComisiones;
        private DateTime? _autorizaPagarComisionesFecha;
        private UsuarioDTO _usuarioAutorizaCreditoExcedido;
        private bool _existeAutorizacionCreditoExcedido;
        private bool _existeAutorizacionComprobantesVencidos;
        private UsuarioDTO _usuarioAutorizaComprobantesVencidos;
        private decimal _importeVentaAutorizada;
        private DateTime? _usuarioActualizaFecha;
        private DateTime? _usuarioActualizaHora;
        private string _regimenCfd;
        private string _tipoComprobanteImprimir;
        private decimal _totalCantidadKilos;
        private UsuarioDTO _cobrador;
        private decimal _totalVolumen;
        private string _umTotalVolumen;
        private bool _requisicionCopiada;
        private bool _esRefacturacion;
        private long _idRefacturacionDe;
        private EstadoOrdenDeServicio _estadoOrdenServicio;
        private decimal _utilidad;
        private decimal _porcentajeUtilidad;
        private bool _pedidoCotizacionFacturado;
        private string _motivoGanoPerdio;
        private decimal _totalComprobante;
        private ComercioExterior _complementoComercioExterior;
        private SuperADMINISTRADOR.UI.Core.CartaPorte.ComplementoCartaPorte _complementoCartaPorte;
        private string _contactosCotizacion;
        private AddendaBrinovoAriba _addendaBrinovo;
        private TipoNotaCredito _tipoNotaCreditoSeleccionada;
        private int _ganadaPerdida;
        private Prospecto _prospecto;
        private int _idPeticionCotizacion;
        /// <summary>
        /// UsoCfdi, TipoRelacionSAT and the other c_* typed members hold catalogue objects. They
        /// start null and are only stored and announced by this class.
        /// </summary>
        private c_UsoCFDI _usoCfdi;
        private ListaVentaCfdiRelacionado _cfdisRelacionados;
        private c_TipoRelacion _tipoRelacionSAT;
        private ComplementoPagoVenta _complementoPago;
        private ListaComplementoPagoVenta _listaComplementoPago;
        private bool _actualizado;
        private bool _esAnticipo;
        private decimal _aplicadoAnticipo;
        private decimal _disponibleAnticipo;
        private ListaAnticipoRelacionado _anticiposRelacionados;
        private long _idEgresoAnticipo;
        private long _idDocumentoRemision;
        private FormaPago _condicionPago33;
        private MetodoPago _formaPago33;
        private DateTime? _vencimiento33;
        private decimal _importePago33;
        private ListaFacturaComplementoPago _facturasComplementoPago;
        private bool _noMoverInventario;
        private string _uuidPagoSustituye;
        private string _uuidsRelacionados;
        private SucursalDTO _sucursalAfecta;
        private bool _seleccionoUuidNotaCredito;
        private string _uuidsRelacionadosSinFactura;
        private decimal _retencionGobieno;
        private decimal _amortizacionGobierno;
        private DepartamentoCliente _departamentoCliente;
        private string _numeroRequisicion;
        private string _serieFolioFacturaReceta;
        private bool _recetaFacturada;
        private ParcialesConstruccion _complementoParcialesConstruccion;
        private int _dia;
        private Vehiculo _vehiculo;
        private Chofer _chofer;
        private int _calificacionServicio;
        private string _comentarioServicio;
        private bool _agregoPagosSinFactura;
        private ListaFacturaComplementoPagoManual _facturasComplementoPagoManual;
        private bool _pagadoPue;
        private int _estatusCanceladoSAT;
        private bool _esRegresoDeAnticipo;
        private AddendaWellario _addendaWellario;
        private bool _esNotaCreditoAutomatica;
        private decimal _totalFacturasNotaCreditoAutomatica;
        private AddendaSorianaReverse _addendaSorianaReverse;
        private long _folioPreImpreso;
        private bool _modificadoOffline;
        private bool _actualizadoOffline;
        private bool _tieneTokenCreditoOffline;
        private bool _esRefacturacionCargaEntrega;
        private int _distanciaRuta;
        private int _duracionRuta;
        private string _disposicionFiscal;
        private string _normaFiscal;
        private string _leyendaFiscal;
        private long _idVentaCopiadaAfecta;
        private bool _clienteTieneMaterialPrestado;
        private int _fechaEmisionEntero;
        private bool _surtidaPorCargaEntrega;
        private long _idComprobanteCargaEntrega;
        private bool _canceladoAlSustituir;
        private bool _desdeEcommerce;
        private long _numeroOrdenComercio;
        private bool _esDonacionCovid;
        private int _cajasCompletas;
        private int _piezasSueltas;
        private decimal _totalTKL;
        private int _totalPiezas;
        private DateTime? _fechaAtencionEmail;
        private bool _dividido;
        private string _idsFacturasDivididas;
        private string _idRemisionesDivididas;
        private long _idComprobanteOriginaDivision;
        private bool _tieneSolicitudCancelacion;
        private bool _esSolicitudCancelacionEnCeros;
        /// <summary>
        /// _motivoCancelacionSolicitud and _observacionesSolicitudNotaCredito start as empty
        /// strings. Their properties return "" on a new Venta.
        /// </summary>
        private string _motivoCancelacionSolicitud = "";
        private Usuario _usuarioSolicitaCancelacion;
        private string _observacionesSolicitudNotaCredito = "";
        private DateTime? _fechaSolicitaCancelacionUsuario;
        /// <summary>
        /// Backs the Exportacion property. It starts null like the other c_* catalogue references.
        /// </summary>
        private c_Exportacion _Exportacion;
        private c_Periodicidad _periodicidadFacturaGlobal;
        private c_Meses _mesesFacturaGlobal;
        private int _anioFacturaGlobal;
        private int _idEstadoSolicitudNotaCredito;
        private c_MotivosCancelacion _motivoCancelacionSat;
        private string _uuidSustitucion;
        private bool _tieneComisionLinea;
        private decimal _importeResguardoAplicado;
        private long _folioGenerado;
        private long _folioRecibido;
        private decimal _totalRep;
        private bool _esRepAutomatico;
        /// <summary>
        /// Nullable, so null marks that no copied sale is linked. IdVentaCopiadaAfecta, by
        /// contrast, is a plain long whose unset value is 0.
        /// </summary>
        private long? _idVentaCopiada;
        private string _nombreRecibeMercancia;
        private bool _tieneFirmaEntrega;
        private bool _tieneDevolucion;
        private bool _tieneFirmaDevolucion;
        private string _nombreDevuelveMercancia;
        private int _calificacionDevolucion;
        private string _motivodelaDevolucion;
        private int _puntosDejoAcumular;
        private int _saldoActualPuntos;
        private int _saldoAnteriorPuntos;
        private int _puntosAcumulados;
        private string _codigoTarjetaPuntos;
        /// <summary>
        /// The two *SinFormula totals are stored values, separate from the computed
        /// TotalIvaTrasladado and TotalSubtotal. Their Render properties format what was assigned,
        /// not anything derived from Detalle.
        /// </summary>
        private decimal _totalIvaTrasladadoSinFormula;
        private decimal _totalSubtotalSinFormula;
        private string _descripcionFalla;
        private string _servicioRealizado;
        private string _serieFolioFacturado;
        /// <summary>
        /// When true, Total leaves MontoCargoExtra out, on the basis that the charge is already
        /// part of the line totals. Its setter raises no change notification, and neither does it
        /// announce "Total".
        /// </summary>
        private bool _esCargoProrrateado;
        private long _idFacturaTicket;
        private Proyecto _proyecto;
        private FaseProyecto _fase;
        private bool _noPermiteProducir;
        /// <summary>
        /// These CFD-related strings start as empty strings and their properties have no change
        /// notification. Assigning them updates the value silently for any bound view.
        /// </summary>
        private string _certEmisor = "";
        private string _CertificadoSAT = "";
        private string _tipoComprobanteCfd = "";
        private string _fechaCertificacion = "";
        private string _selloDigitalEmisor = "";
        private string _selloDigitalSat = "";
        private string _formaDePagoCfd = "";
        private string _lugarExpedicionCFD = "";
        private string _metodosPagoString = "";
        private string _serieFolioRefacturacionDe = "";
        private string _serieFolioRefacturadoEn = "";
        /// <summary>
        /// Unlike most bool fields, this one starts true, so SolicitarTarjetaPuntos is on for a new
        /// Venta until it is cleared.
        /// </summary>
        private bool _solicitarTarjetaPuntos = true;
        private string _ventaAntesCancelar = "";
        private string _cadenaDistanciaRuta = "";
        private string _cadenaDuracionRuta = "";
        #endregion

        /// <summary>
        /// Creates fresh objects for Empresa, Sucursal, Cliente, Moneda, Pagos,
        /// TipoComprobanteVenta, TipoEntrega, ConductoEntrega, UsuarioElabora, Detalle, Otros and
        /// VentaAfecta, and sets TextoComentario to "". Every other reference, such as ConsignadoA,
        /// Vendedor, EtiquetasCartaPorte or ListaComplementoPago, starts null. Each assignment goes
        /// through its setter, so RaisePropertyChange already runs during construction.
        /// </summary>
        public Venta()
        {
            // Empresa, Sucursal and TipoComprobanteVenta must be non-null for EmpresaRender,
            // SucursalRender and TipoComprobanteRender to work. Creating them here lets those
            // renders run on a brand-new Venta.
            Empresa = new EmpresaDTO();
            Sucursal = new SucursalDTO();
            Cliente = new ClienteDTO();
            Moneda = new Moneda();
            Pagos = new ListaVentaPago();
            TipoComprobanteVenta = new TipoComprobanteVenta();
            TextoComentario = "";
            TipoEntrega = new TipoEntregaCliente();
            ConductoEntrega = new ConductoEntrega();
            UsuarioElabora = new UsuarioDTO();
            // Detalle starts as an empty list, not null. On a new Venta, Total and the tax totals
            // therefore return 0 and TotalArticulos returns 0 instead of throwing.
            Detalle = new ListaVentaDetalle();
            Otros = new ListaVentaOtro();
            VentaAfecta = new ListaVentaAfecta();
        }

        /// <summary>
        /// ObservacionesSolicitudNotaCredito and IdEstadoSolicitudNotaCredito store their values
        /// without calling RaisePropertyChange, unlike the cancellation-request properties that
        /// follow.
        /// </summary>
        public string ObservacionesSolicitudNotaCredito { get { return _observacionesSolicitudNotaCredito; } set { _observacionesSolicitudNotaCredito = value; } }

        public int IdEstadoSolicitudNotaCredito { get { return _idEstadoSolicitudNotaCredito; } set { _idEstadoSolicitudNotaCredito = value; } }
        /// <summary>
        /// AnioFacturaGlobal, MesesFacturaGlobal and PeriodicidadFacturaGlobal are set separately.
        /// This class neither validates them against one another nor derives one from another.
        /// </summary>
        public int AnioFacturaGlobal { get { return _anioFacturaGlobal; } set { _anioFacturaGlobal = value; RaisePropertyChange("AnioFacturaGlobal"); } }
        public c_Meses MesesFacturaGlobal { get { return _mesesFacturaGlobal; } set { _mesesFacturaGlobal = value; RaisePropertyChange("MesesFacturaGlobal"); } }
        public c_Periodicidad PeriodicidadFacturaGlobal { get { return _periodicidadFacturaGlobal; } set { _periodicidadFacturaGlobal = value; RaisePropertyChange("PeriodicidadFacturaGlobal"); } }
        public c_Exportacion Exportacion { get { return _Exportacion; } set { _Exportacion = value; RaisePropertyChange("Exportacion"); } }
        public c_MotivosCancelacion MotivoCancelacionSat { get { return _motivoCancelacionSat; } set { _motivoCancelacionSat = value; RaisePropertyChange("MotivoCancelacionSat"); } }
        /// <summary>
        /// UuidSustitucion is a plain string, and no format is checked here. MotivoCancelacionSat
        /// beside it holds the catalogue object.
        /// </summary>
        public string UuidSustitucion { get { return _uuidSustitucion; } set { _uuidSustitucion = value; RaisePropertyChange("UuidSustitucion"); } }
        public DateTime? FechaSolicitaCancelacionUsuario { get { return _fechaSolicitaCancelacionUsuario; } set { _fechaSolicitaCancelacionUsuario = value; RaisePropertyChange("FechaSolicitaCancelacionUsuario"); } }
        public string MotivoCancelacionSolicitud { get { return _motivoCancelacionSolicitud; } set { _motivoCancelacionSolicitud = value; RaisePropertyChange("MotivoCancelacionSolicitud"); } }
        public Usuario UsuarioSolicitaCancelacion { get { return _usuarioSolicitaCancelacion; } set { _usuarioSolicitaCancelacion = value; RaisePropertyChange("UsuarioSolicitaCancelacion"); } }
        public bool EsSolicitudCancelacionEnCeros { get { return _esSolicitudCancelacionEnCeros; } set { _esSolicitudCancelacionEnCeros = value; RaisePropertyChange("EsSolicitudCancelacionEnCeros"); } }
        public bool TieneSolicitudCancelacion { get { return _tieneSolicitudCancelacion; } set { _tieneSolicitudCancelacion = value; RaisePropertyChange("TieneSolicitudCancelacion"); } }
        public bool TieneComisionLinea { get { return _tieneComisionLinea; } set { _tieneComisionLinea = value; RaisePropertyChange("TieneComisionLinea"); } }
        /// <summary>
        /// SerieFolioComprobanteOriginaDivision starts as "" while IdComprobanteOriginaDivision
        /// starts at 0. They describe the same source document but are assigned independently.
        /// </summary>
        public string SerieFolioComprobanteOriginaDivision { get { return _serieFolioComprobanteOriginaDivision; } set { _serieFolioComprobanteOriginaDivision = value; RaisePropertyChange("SerieFolioComprobanteOriginaDivision"); } }
        public long IdComprobanteOriginaDivision { get { return _idComprobanteOriginaDivision; } set { _idComprobanteOriginaDivision = value; RaisePropertyChange("IdComprobanteOriginaDivision"); } }
        /// <summary>
        /// IdRemisionesDivididas and IdsFacturasDivididas hold several ids packed into one string.
        /// This class never splits or parses them, so their separator is set by whoever fills them.
        /// </summary>
        public string IdRemisionesDivididas { get { return _idRemisionesDivididas; } set { _idRemisionesDivididas = value; RaisePropertyChange("IdRemisionesDivididas"); } }
        public string IdsFacturasDivididas { get { return _idsFacturasDivididas; } set { _idsFacturasDivididas = value; RaisePropertyChange("IdsFacturasDivididas"); } }
        public bool Dividido { get { return _dividido; } set { _dividido = value; RaisePropertyChange("Dividido"); } }
        public DateTime? FechaAtencionEmail { get { return _fechaAtencionEmail; } set { _fechaAtencionEmail = value; RaisePropertyChange("FechaAtencionEmail"); } }
        public string EmailEcommerce { get { return _emailEcommerce; } set { _emailEcommerce = value; RaisePropertyChange("EmailEcommerce"); } }
        /// <summary>
        /// TotalPiezas, CajasCompletas and PiezasSueltas are stored counts. None is computed from
        /// Detalle or from the others here.
        /// </summary>
        public int TotalPiezas { get { return _totalPiezas; } set { _totalPiezas = value; RaisePropertyChange("TotalPiezas"); } }
        public decimal TotalTKL { get { return _totalTKL; } set { _totalTKL = value; RaisePropertyChange("TotalTKL"); } }
        public int PiezasSueltas { get { return _piezasSueltas; } set { _piezasSueltas = value; RaisePropertyChange("PiezasSueltas"); } }
        public int CajasCompletas { get { return _cajasCompletas; } set { _cajasCompletas = value; RaisePropertyChange("CajasCompletas"); } }
        public bool EsDonacionCovid { get { return _esDonacionCovid; } set { _esDonacionCovid = value; RaisePropertyChange("EsDonacionCovid"); } }
        public long NumeroOrdenComercio { get { return _numeroOrdenComercio; } set { _numeroOrdenComercio = value; RaisePropertyChange("NumeroOrdenComercio"); } }
        public bool DesdeEcommerce { get { return _desdeEcommerce; } set { _desdeEcommerce = value; RaisePropertyChange("DesdeEcommerce"); } }
        public bool CanceladoAlSustituir { get { return _canceladoAlSustituir; } set { _canceladoAlSustituir = value; RaisePropertyChange("CanceladoAlSustituir"); } }
        public long IdComprobanteCargaEntrega { get { return _idComprobanteCargaEntrega; } set { _idComprobanteCargaEntrega = value; RaisePropertyChange("IdComprobanteCargaEntrega"); } }
        public bool SurtidaPorCargaEntrega { get { return _surtidaPorCargaEntrega; } set { _surtidaPorCargaEntrega = value; RaisePropertyChange("SurtidaPorCargaEntrega"); } }
        /// <summary>
        /// FechaEmisionEntero is an int kept apart from FechaEmision. Setting one does not update
        /// the other.
        /// </summary>
        public int FechaEmisionEntero { get { return _fechaEmisionEntero; } set { _fechaEmisionEntero = value; RaisePropertyChange("FechaEmisionEntero"); } }
        public bool ClienteTieneMaterialPrestado { get { return _clienteTieneMaterialPrestado; } set { _clienteTieneMaterialPrestado = value; RaisePropertyChange("ClienteTieneMaterialPrestado"); } }
        public long IdVentaCopiadaAfecta { get { return _idVentaCopiadaAfecta; } set { _idVentaCopiadaAfecta = value; RaisePropertyChange("IdVentaCopiadaAfecta"); } }
        public string LeyendaFiscal { get { return _leyendaFiscal; } set { _leyendaFiscal = value; RaisePropertyChange("LeyendaFiscal"); } }
        public string NormaFiscal { get { return _normaFiscal; } set { _normaFiscal = value; RaisePropertyChange("NormaFiscal"); } }
        public string DisposicionFiscal { get { return _disposicionFiscal; } set { _disposicionFiscal = value; RaisePropertyChange("DisposicionFiscal"); } }
        /// <summary>
        /// Each route value is kept twice: as an int (DistanciaRuta, DuracionRuta) and as a string
        /// (CadenaDistanciaRuta, CadenaDuracionRuta, both starting as ""). Assigning one form
        /// leaves the other unchanged.
        /// </summary>
        public string CadenaDistanciaRuta { get { return _cadenaDistanciaRuta; } set { _cadenaDistanciaRuta = value; RaisePropertyChange("CadenaDistanciaRuta"); } }
        public int DistanciaRuta { get { return _distanciaRuta; } set { _distanciaRuta = value; RaisePropertyChange("DistanciaRuta"); } }
        public string CadenaDuracionRuta { get { return _cadenaDuracionRuta; } set { _cadenaDuracionRuta = value; RaisePropertyChange("CadenaDuracionRuta"); } }
        public int DuracionRuta { get { return _duracionRuta; } set { _duracionRuta = value; RaisePropertyChange("DuracionRuta"); } }
        /// <summary>
        /// ListaComplementoPago is not created by the constructor and starts null. ComplementoPago
        /// and FacturasComplementoPago also start null.
        /// </summary>
        public ListaComplementoPagoVenta ListaComplementoPago { get { return _listaComplementoPago; } set { _listaComplementoPago = value; RaisePropertyChange("ListaComplementoPago"); } }
        public decimal ImporteResguardoAplicado { get { return _importeResguardoAplicado; } set { _importeResguardoAplicado = value; RaisePropertyChange("ImporteResguardoAplicado"); } }
        public bool EsRefacturacionCargaEntrega { get { return _esRefacturacionCargaEntrega; } set { _esRefacturacionCargaEntrega = value; RaisePropertyChange("EsRefacturacionCargaEntrega"); } }
        public bool TieneTokenCreditoOffline { get { return _tieneTokenCreditoOffline; } set { _tieneTokenCreditoOffline = value; RaisePropertyChange("TieneTokenCreditoOffline"); } }
        /// <summary>
        /// FolioGenerado and FolioRecibido are plain longs, separate from the Folio property.
        /// Nothing here copies between them.
        /// </summary>
        public long FolioGenerado { get { return _folioGenerado; } set { _folioGenerado = value; RaisePropertyChange("FolioGenerado"); } }
        public long FolioRecibido { get { return _folioRecibido; } set { _folioRecibido = value; RaisePropertyChange("FolioRecibido"); } }
        public bool ActualizadoOffline { get { return _actualizadoOffline; } set { _actualizadoOffline = value; RaisePropertyChange("ActualizadoOffline"); } }
        public bool ModificadoOffline { get { return _modificadoOffline; } set { _modificadoOffline = value; RaisePropertyChange("ModificadoOffline"); } }
        public long FolioPreImpreso { get { return _folioPreImpreso; } set { _folioPreImpreso = value; RaisePropertyChange("FolioPreImpreso"); } }
        public AddendaSorianaReverse AddendaSorianaReverse { get { return _addendaSorianaReverse; } set { _addendaSorianaReverse = value; RaisePropertyChange("AddendaSorianaReverse"); } }
        /// <summary>
        /// VentaAntesCancelar starts as "" and holds whatever string is assigned. This class does
        /// not build it from its own state.
        /// </summary>
        public string VentaAntesCancelar { get { return _ventaAntesCancelar; } set { _ventaAntesCancelar = value; RaisePropertyChange("VentaAntesCancelar"); } }
        public decimal TotalFacturasNotaCreditoAutomatica { get { return _totalFacturasNotaCreditoAutomatica; } set { _totalFacturasNotaCreditoAutomatica = value; RaisePropertyChange("TotalFacturasNotaCreditoAutomatica"); } }
        public bool EsNotaCreditoAutomatica { get { return _esNotaCreditoAutomatica; } set { _esNotaCreditoAutomatica = value; RaisePropertyChange("EsNotaCreditoAutomatica"); } }
        public AddendaWellario AddendaWellario { get { return _addendaWellario; } set { _addendaWellario = value; RaisePropertyChange("AddendaWellario"); } }
        public bool EsRegresoDeAnticipo { get { return _esRegresoDeAnticipo; } set { _esRegresoDeAnticipo = value; RaisePropertyChange("EsRegresoDeAnticipo"); } }
        /// <summary>
        /// EstatusCanceladoSAT is an int status code whose values are not interpreted in this
        /// class.
        /// </summary>
        public int EstatusCanceladoSAT { get { return _estatusCanceladoSAT; } set { _estatusCanceladoSAT = value; RaisePropertyChange("EstatusCanceladoSAT"); } }
        public bool PagadoPue { get { return _pagadoPue; } set { _pagadoPue = value; RaisePropertyChange("PagadoPue"); } }
        public decimal TotalRep { get { return _totalRep; } set { _totalRep = value; RaisePropertyChange("TotalRep"); } }
        public bool EsRepAutomatico { get { return _esRepAutomatico; } set { _esRepAutomatico = value; RaisePropertyChange("EsRepAutomatico"); } }

        /// <summary>
        /// Nullable, so null means no copied sale. Code that needs a number must handle HasValue
        /// rather than treating 0 as empty.
        /// </summary>
        public long? IdVentaCopiada { get { return _idVentaCopiada; } set { _idVentaCopiada = value; RaisePropertyChange("IdVentaCopiada"); } }

        /// <summary>
        /// FacturasComplementoPagoManual stores the list without calling RaisePropertyChange,
        /// unlike FacturasComplementoPago further down.
        /// </summary>
        public ListaFacturaComplementoPagoManual FacturasComplementoPagoManual { get { return _facturasComplementoPagoManual; } set { _facturasComplementoPagoManual = value; } }
        public bool AgregoPagosSinFactura { get { return _agregoPagosSinFactura; } set { _agregoPagosSinFactura = value; RaisePropertyChange("AgregoPagosSinFactura"); } }
        public string ComentarioServicio { get { return _comentarioServicio; } set { _comentarioServicio = value; RaisePropertyChange("ComentarioServicio"); } }
        public int CalificacionServicio { get { return _calificacionServicio; } set { _calificacionServicio = value; RaisePropertyChange("CalificacionServicio"); } }
        /// <summary>
        /// Both inventory account names start as "", so a bound grid shows blank text rather than
        /// null before they are filled.
        /// </summary>
        public string NombreCuentaInventarioDestino { get { return _nombreCuentaInventarioDestino; } set { _nombreCuentaInventarioDestino = value; RaisePropertyChange("NombreCuentaInventarioDestino"); } }
        public string NombreCuentaInventarioOrigen { get { return _nombreCuentaInventarioOrigen; } set { _nombreCuentaInventarioOrigen = value; RaisePropertyChange("NombreCuentaInventarioOrigen"); } }
        public string NombreRecibeMercancia { get { return _nombreRecibeMercancia; } set { _nombreRecibeMercancia = value; RaisePropertyChange("NombreRecibeMercancia"); } }
        public bool TieneFirmaEntrega { get { return _tieneFirmaEntrega; } set { _tieneFirmaEntrega = value; RaisePropertyChange("TieneFirmaEntrega"); } }
        public bool TieneDevolucion { get { return _tieneDevolucion; } set { _tieneDevolucion = value; RaisePropertyChange("TieneDevolucion"); } }
        public bool TieneFirmaDevolucion { get { return _tieneFirmaDevolucion; } set { _tieneFirmaDevolucion = value; RaisePropertyChange("TieneFirmaDevolucion"); } }
        public string NombreDevuelveMercancia { get { return _nombreDevuelveMercancia; } set { _nombreDevuelveMercancia = value; RaisePropertyChange("NombreDevuelveMercancia"); } }
        public int CalificacionDevolucion { get { return _calificacionDevolucion; } set { _calificacionDevolucion = value; RaisePropertyChange("CalificacionDevolucion"); } }
        public string MotivodelaDevolucion { get { return _motivodelaDevolucion; } set { _motivodelaDevolucion = value; RaisePropertyChange("MotivodelaDevolucion"); } }
        /// <summary>
        /// Vehiculo and Chofer are separate from the Operador, Tractor and Remolque references
        /// further down. Each starts null.
        /// </summary>
        public Vehiculo Vehiculo { get { return _vehiculo; } set { _vehiculo = value; RaisePropertyChange("Vehiculo"); } }
        public Chofer Chofer { get { return _chofer; } set { _chofer = value; RaisePropertyChange("Chofer"); } }
        public int Dia { get { return _dia; } set { _dia = value; RaisePropertyChange("Dia"); } }
        public ParcialesConstruccion ComplementoParcialesConstruccion { get { return _complementoParcialesConstruccion; } set { _complementoParcialesConstruccion = value; RaisePropertyChange("ComplementoParcialesConstruccion"); } }
        public string SerieFolioFacturaReceta { get { return _serieFolioFacturaReceta; } set { _serieFolioFacturaReceta = value; RaisePropertyChange("SerieFolioFacturaReceta"); } }
        public bool RecetaFacturada { get { return _recetaFacturada; } set { _recetaFacturada = value; RaisePropertyChange("RecetaFacturada"); } }
        public string NumeroRequisicion { get { return _numeroRequisicion; } set { _numeroRequisicion = value; RaisePropertyChange("NumeroRequisicion"); } }
        public DepartamentoCliente DepartamentoCliente { get { return _departamentoCliente; } set { _departamentoCliente = value; RaisePropertyChange("DepartamentoCliente"); } }
        /// <summary>
        /// AmortizacionGobierno and RetencionGobieno are stored amounts. TotalSubtotal's exclusion
        /// of lines whose Articulo.EsRetencionDevolucionGobierno is true does not read these
        /// properties.
        /// </summary>
        public decimal AmortizacionGobierno { get { return _amortizacionGobierno; } set { _amortizacionGobierno = value; RaisePropertyChange("AmortizacionGobierno"); } }
        public decimal RetencionGobieno { get { return _retencionGobieno; } set { _retencionGobieno = value; RaisePropertyChange("RetencionGobieno"); } }
        /// <summary>
        /// UuidsRelacionadosSinFactura and UuidsRelacionados each hold several UUIDs in one string.
        /// This class never splits them.
        /// </summary>
        public string UuidsRelacionadosSinFactura { get { return _uuidsRelacionadosSinFactura; } set { _uuidsRelacionadosSinFactura = value; RaisePropertyChange("UuidsRelacionadosSinFactura"); } }
        public bool SeleccionoUuidNotaCredito { get { return _seleccionoUuidNotaCredito; } set { _seleccionoUuidNotaCredito = value; RaisePropertyChange("SeleccionoUuidNotaCredito"); } }
        public SucursalDTO SucursalAfecta { get { return _sucursalAfecta; } set { _sucursalAfecta = value; RaisePropertyChange("SucursalAfecta"); } }
        public string UuidPagoSustituye { get { return _uuidPagoSustituye; } set { _uuidPagoSustituye = value; RaisePropertyChange("UuidPagoSustituye"); } }
        public string UuidsRelacionados { get { return _uuidsRelacionados; } set { _uuidsRelacionados = value; RaisePropertyChange("UuidsRelacionados"); } }
        public bool NoMoverInventario { get { return _noMoverInventario; } set { _noMoverInventario = value; RaisePropertyChange("NoMoverInventario"); } }
        public ListaFacturaComplementoPago FacturasComplementoPago { get { return _facturasComplementoPago; } set { _facturasComplementoPago = value; RaisePropertyChange("FacturasComplementoPago"); } }
        /// <summary>
        /// CondicionPago33 is typed FormaPago and FormaPago33 is typed MetodoPago, and a separate
        /// string property is named FormaPago. Check the declared type, not the name, when mapping
        /// these values.
        /// </summary>
        public FormaPago CondicionPago33 { get { return _condicionPago33; } set { _condicionPago33 = value; RaisePropertyChange("CondicionPago33"); } }
        public MetodoPago FormaPago33 { get { return _formaPago33; } set { _formaPago33 = value; RaisePropertyChange("FormaPago33"); } }
        public DateTime? Vencimiento33 { get { return _vencimiento33; } set { _vencimiento33 = value; RaisePropertyChange("Vencimiento33"); } }
        public decimal ImportePago33 { get { return _importePago33; } set { _importePago33 = value; RaisePropertyChange("ImportePago33"); } }
        /// <summary>
        /// IdEgresoAnticipo and IdDocumentoRemision are plain longs whose unset value is 0. There
        /// is no nullable marker for them.
        /// </summary>
        public long IdEgresoAnticipo { get { return _idEgresoAnticipo; } set { _idEgresoAnticipo = value; RaisePropertyChange("IdEgresoAnticipo"); } }
        public long IdDocumentoRemision { get { return _idDocumentoRemision; } set { _idDocumentoRemision = value; RaisePropertyChange("IdDocumentoRemision"); } }
        /// <summary>
        /// AnticiposRelacionados starts null. DisponibleAnticipo and AplicadoAnticipo are stored
        /// amounts, not sums over this list.
        /// </summary>
        public ListaAnticipoRelacionado AnticiposRelacionados { get { return _anticiposRelacionados; } set { _anticiposRelacionados = value; RaisePropertyChange("AnticiposRelacionados"); } }
        public decimal DisponibleAnticipo { get { return _disponibleAnticipo; } set { _disponibleAnticipo = value; RaisePropertyChange("DisponibleAnticipo"); } }
        public decimal AplicadoAnticipo { get { return _aplicadoAnticipo; } set { _aplicadoAnticipo = value; RaisePropertyChange("AplicadoAnticipo"); } }
        public bool EsAnticipo { get { return _esAnticipo; } set { _esAnticipo = value; RaisePropertyChange("EsAnticipo"); } }
        public bool Actualizado { get { return _actualizado; } set { _actualizado = value; RaisePropertyChange("Actualizado"); } }
        public ComplementoPagoVenta ComplementoPago { get { return _complementoPago; } set { _complementoPago = value; RaisePropertyChange("ComplementoPago"); } }

        /// <summary>
        /// TipoRelacionSAT and CfdisRelacionados are set independently. Nothing here checks that a
        /// relation type exists when the related list has entries.
        /// </summary>
        public c_TipoRelacion TipoRelacionSAT { get { return _tipoRelacionSAT; } set { _tipoRelacionSAT = value; RaisePropertyChange("TipoRelacionSAT"); } }
        public ListaVentaCfdiRelacionado CfdisRelacionados { get { return _cfdisRelacionados; } set { _cfdisRelacionados = value; RaisePropertyChange("CfdisRelacionados"); } }
        public c_UsoCFDI UsoCfdi { get { return _usoCfdi; } set { _usoCfdi = value; RaisePropertyChange("UsoCfdi"); } }
        public int IdPeticionCotizacion { get { return _idPeticionCotizacion; } set { _idPeticionCotizacion = value; RaisePropertyChange("IdPeticionCotizacion"); } }
        public Prospecto Prospecto { get { return _prospecto; } set { _prospecto = value; RaisePropertyChange("Prospecto"); } }
        public int GanadaPerdida { get { return _ganadaPerdida; } set { _ganadaPerdida = value; RaisePropertyChange("GanadaPerdida"); } }
        public TipoNotaCredito TipoNotaCreditoSeleccionada { get { return _tipoNotaCreditoSeleccionada; } set { _tipoNotaCreditoSeleccionada = value; RaisePropertyChange("TipoNotaCreditoSeleccionada"); } }
        /// <summary>
        /// SolicitarTarjetaPuntos reads the field that starts true. The points balances below it
        /// start at 0 and are not computed from one another.
        /// </summary>
        public bool SolicitarTarjetaPuntos { get { return _solicitarTarjetaPuntos; } set { _solicitarTarjetaPuntos = value; RaisePropertyChange("SolicitarTarjetaPuntos"); } }
        public int PuntosDejoAcumular { get { return _puntosDejoAcumular; } set { _puntosDejoAcumular = value; RaisePropertyChange("PuntosDejoAcumular"); } }
        public int SaldoActualPuntos { get { return _saldoActualPuntos; } set { _saldoActualPuntos = value; RaisePropertyChange("SaldoActualPuntos"); } }
        public int SaldoAnteriorPuntos { get { return _saldoAnteriorPuntos; } set { _saldoAnteriorPuntos = value; RaisePropertyChange("SaldoAnteriorPuntos"); } }
        public int PuntosAcumulados { get { return _puntosAcumulados; } set { _puntosAcumulados = value; RaisePropertyChange("PuntosAcumulados"); } }
        public string CodigoTarjetaPuntos { get { return _codigoTarjetaPuntos; } set { _codigoTarjetaPuntos = value; RaisePropertyChange("CodigoTarjetaPuntos"); } }
        public AddendaBrinovoAriba AddendaBrinovo { get { return _addendaBrinovo; } set { _addendaBrinovo = value; RaisePropertyChange("AddendaBrinovo"); } }
        public string ContactosCotizacion { get { return _contactosCotizacion; } set { _contactosCotizacion = value; RaisePropertyChange("ContactosCotizacion"); } }
        /// <summary>
        /// ComplementoComercioExterior and ComplementoCartaPorte start null. The carta porte
        /// complement uses the fully qualified SuperADMINISTRADOR.UI.Core.CartaPorte type name.
        /// </summary>
        public ComercioExterior ComplementoComercioExterior { get { return _complementoComercioExterior; } set { _complementoComercioExterior = value; RaisePropertyChange("ComplementoComercioExterior"); } }
        public SuperADMINISTRADOR.UI.Core.CartaPorte.ComplementoCartaPorte ComplementoCartaPorte { get { return _complementoCartaPorte; } set { _complementoCartaPorte = value; RaisePropertyChange("ComplementoCartaPorte"); } }
        /// <summary>
        /// TotalComprobante is a stored amount, separate from the computed Total property. Nothing
        /// in this class keeps the two equal.
        /// </summary>
        public decimal TotalComprobante { get { return _totalComprobante; } set { _totalComprobante = value; RaisePropertyChange("TotalComprobante"); } }
        /// <summary>
        /// Formats with "#,##0.00", so 1234567.5 becomes 1,234,567.50 under a culture that uses a
        /// comma for groups and a point for decimals; the separators follow the current culture.
        /// Setting TotalComprobante announces only "TotalComprobante", never this render.
        /// </summary>
        public string TotalComprobanteRender { get { return TotalComprobante.ToString("#,##0.00"); } }
        public decimal TotalIvaTrasladadoSinFormula { get { return _totalIvaTrasladadoSinFormula; } set { _totalIvaTrasladadoSinFormula = value; RaisePropertyChange("TotalIvaTrasladadoSinFormula"); } }
        public decimal TotalSubtotalSinFormula { get { return _totalSubtotalSinFormula; } set { _totalSubtotalSinFormula = value; RaisePropertyChange("TotalSubtotalSinFormula"); } }
        /// <summary>
        /// Both *SinFormulaRender strings format the stored *SinFormula values with the same
        /// "#,##0.00" pattern, for example 16 becomes 16.00.
        /// </summary>
        public string TotalIvaTrasladadoSinFormulaRender { get { return TotalIvaTrasladadoSinFormula.ToString("#,##0.00"); } }
        public string TotalSubtotalSinFormulaRender { get { return TotalSubtotalSinFormula.ToString("#,##0.00"); } }
        public bool PedidoCotizacionFacturado { get { return _pedidoCotizacionFacturado; } set { _pedidoCotizacionFacturado = value; RaisePropertyChange("PedidoCotizacionFacturado"); } }
        public string MotivoGanoPerdio { get { return _motivoGanoPerdio; } set { _motivoGanoPerdio = value; RaisePropertyChange("MotivoGanoPerdio"); } }
        /// <summary>
        /// PorcentajeUtilidad and Utilidad are stored values. This class computes neither from
        /// CostoVenta nor from Total.
        /// </summary>
        public decimal PorcentajeUtilidad { get { return _porcentajeUtilidad; } set { _porcentajeUtilidad = value; RaisePropertyChange("PorcentajeUtilidad"); } }
        public decimal Utilidad { get { return _utilidad; } set { _utilidad = value; RaisePropertyChange("Utilidad"); } }
        public EstadoOrdenDeServicio EstadoOrdenServicio { get { return _estadoOrdenServicio; } set { _estadoOrdenServicio = value; RaisePropertyChange("EstadoOrdenServicio"); } }
        /// <summary>
        /// IdRefacturacionDe is numeric, while SerieFolioRefacturacionDe and
        /// SerieFolioRefacturadoEn are strings starting as "". They are assigned independently.
        /// </summary>
        public long IdRefacturacionDe { get { return _idRefacturacionDe; } set { _idRefacturacionDe = value; RaisePropertyChange("IdRefacturacionDe"); } }
        public string SerieFolioRefacturadoEn { get { return _serieFolioRefacturadoEn; } set { _serieFolioRefacturadoEn = value; RaisePropertyChange("SerieFolioRefacturadoEn"); } }
        public string SerieFolioRefacturacionDe { get { return _serieFolioRefacturacionDe; } set { _serieFolioRefacturacionDe = value; RaisePropertyChange("SerieFolioRefacturacionDe"); } }
        public bool EsRefacturacion { get { return _esRefacturacion; } set { _esRefacturacion = value; RaisePropertyChange("EsRefacturacion"); } }
        public bool RequisicionCopiada { get { return _requisicionCopiada; } set { _requisicionCopiada = value; RaisePropertyChange("RequisicionCopiada"); } }
        /// <summary>
        /// SucursalCopia is the property over the field that the constructor leaves null.
        /// </summary>
        public SucursalDTO SucursalCopia { get { return _sucursalCopia; } set { _sucursalCopia = value; RaisePropertyChange("SucursalCopia"); } }
        public string UmTotalVolumen { get { return _umTotalVolumen; } set { _umTotalVolumen = value; RaisePropertyChange("UmTotalVolumen"); } }
        public decimal TotalVolumen { get { return _totalVolumen; } set { _totalVolumen = value; RaisePropertyChange("TotalVolumen"); } }
        public UsuarioDTO Cobrador { get { return _cobrador; } set { _cobrador = value; RaisePropertyChange("Cobrador"); } }
        public string MetodosPagoString { get { return _metodosPagoString; } set { _metodosPagoString = value; RaisePropertyChange("MetodosPagoString"); } }
        public decimal TotalCantidadKilos { get { return _totalCantidadKilos; } set { _totalCantidadKilos = value; RaisePropertyChange("TotalCantidadKilos"); } }
        /// <summary>
        /// TipoComprobanteImprimir and RegimenCfd have no field initializer, so they start null.
        /// The CFD strings around them start as "". None of these setters calls
        /// RaisePropertyChange.
        /// </summary>
        public string TipoComprobanteImprimir { get { return _tipoComprobanteImprimir; } set { _tipoComprobanteImprimir = value; } }
        public string LugarExpedicionCFD {get{return _lugarExpedicionCFD;}set{_lugarExpedicionCFD = value;}}
        public string FormaDePagoCfd {get{return _formaDePagoCfd;}set{_formaDePagoCfd = value;}}
        public string RegimenCfd { get { return _regimenCfd; } set { _regimenCfd = value; } }
        /// <summary>
        /// SelloDigitalSat, SelloDigitalEmisor, CertificadoSAT and CertEmisor are stored as given.
        /// This class neither checks nor decodes their content.
        /// </summary>
        public string SelloDigitalSat { get { return _selloDigitalSat; } set { _selloDigitalSat = value; } }
        public string SelloDigitalEmisor { get { return _selloDigitalEmisor; } set { _selloDigitalEmisor = value; } }
        public string FechaCertificacion { get { return _fechaCertificacion; } set { _fechaCertificacion = value; } }
        public string TipoComprobanteCfd { get { return _tipoComprobanteCfd; } set { _tipoComprobanteCfd = value; } }
        public string CertificadoSAT {get{return _CertificadoSAT;}set{_CertificadoSAT = value;}}
        public string CertEmisor {get{return _certEmisor;}set{_certEmisor = value;}}

        /// <summary>
        /// UsuarioActualizaFecha and UsuarioActualizaHora form a date and time pair with no user
        /// reference stored beside them in this class.
        /// </summary>
        public DateTime? UsuarioActualizaFecha { get { return _usuarioActualizaFecha; } set { _usuarioActualizaFecha = value; RaisePropertyChange("UsuarioActualizaFecha"); } }
        public DateTime? UsuarioActualizaHora { get { return _usuarioActualizaHora; } set { _usuarioActualizaHora = value; RaisePropertyChange("UsuarioActualizaHora"); } }
        public decimal ImporteVentaAutorizada { get { return _importeVentaAutorizada; } set { _importeVentaAutorizada = value; RaisePropertyChange("ImporteVentaAutorizada"); } }
        /// <summary>
        /// Each authorisation pairs an Existe* flag with the UsuarioDTO of the person who
        /// authorised it. Nothing here sets one when the other changes, so a true flag may sit
        /// beside a null user.
        /// </summary>
        public UsuarioDTO UsuarioAutorizaComprobantesVencidos { get { return _usuarioAutorizaComprobantesVencidos; } set { _usuarioAutorizaComprobantesVencidos = value; RaisePropertyChange("UsuarioAutorizaComprobantesVencidos"); } }
        public bool ExisteAutorizacionComprobantesVencidos { get { return _existeAutorizacionComprobantesVencidos; } set { _existeAutorizacionComprobantesVencidos = value; RaisePropertyChange("ExisteAutorizacionComprobantesVencidos"); } }
        public bool ExisteAutorizacionCreditoExcedido { get { return _existeAutorizacionCreditoExcedido; } set { _existeAutorizacionCreditoExcedido = value; RaisePropertyChange("ExisteAutorizacionCreditoExcedido"); } }
        public UsuarioDTO UsuarioAutorizaCreditoExcedido { get { return _usuarioAutorizaCreditoExcedido; } set { _usuarioAutorizaCreditoExcedido = value; RaisePropertyChange("UsuarioAutorizaCreditoExcedido"); } }

        public bool ExisteAutorizacionCreditoSuspendido { get { return _existeAutorizacionCreditoSuspendido; } set { _existeAutorizacionCreditoSuspendido = value; RaisePropertyChange("ExisteAutorizacionCreditoSuspendido"); } }

        /// <summary>
        /// The commission authorisation has three parts set separately: the flag, the authorising
        /// user and a nullable date.
        /// </summary>
        public bool AutorizacionPagarComisiones { get { return _autorizacionPagarComisiones; } set { _autorizacionPagarComisiones = value; RaisePropertyChange("AutorizacionPagarComisiones"); } }
        public UsuarioDTO UsuarioAutorizaPagarComisiones { get { return _usuarioAutorizaPagarComisiones; } set { _usuarioAutorizaPagarComisiones = value; RaisePropertyChange("UsuarioAutorizaPagarComisiones"); } }
        public DateTime? AutorizaPagarComisionesFecha { get { return _autorizaPagarComisionesFecha; } set { _autorizaPagarComisionesFecha = value; RaisePropertyChange("AutorizaPagarComisionesFecha"); } }
        public UsuarioDTO UsuarioAutorizaCreditoSuspendido { get { return _usuarioAutorizaCreditoSuspendido; } set { _usuarioAutorizaCreditoSuspendido = value; RaisePropertyChange("UsuarioAutorizaCreditoSuspendido"); } }

        /// <summary>
        /// TotalAnticipo, IvaAnticipo and SubtotalAnticipo are stored amounts. TotalAnticipo is not
        /// computed as the sum of the other two.
        /// </summary>
        public decimal TotalAnticipo { get { return _totalAnticipo; } set { _totalAnticipo = value; RaisePropertyChange("TotalAnticipo"); } }
        public decimal IvaAnticipo { get { return _ivaAnticipo; } set { _ivaAnticipo = value; RaisePropertyChange("IvaAnticipo"); } }
        public decimal SubtotalAnticipo { get { return _subtotalAnticipo; } set { _subtotalAnticipo = value; RaisePropertyChange("SubtotalAnticipo"); } }
        public bool VentaMovil { get { return _ventaMovil; } set { _ventaMovil = value; RaisePropertyChange("VentaMovil"); } }
        public string AtencionA { get { return _atencionA; } set { _atencionA = value; RaisePropertyChange("AtencionA"); } }
        public long IdFacturaRemisionada { get { return _idFacturaRemisionada; } set { _idFacturaRemisionada = value; RaisePropertyChange("IdFacturaRemisionada"); } }

        public bool EsResguardo { get { return _esResguardo; } set { _esResguardo = value; RaisePropertyChange("EsResguardo"); } }

        /// <summary>
        /// CfdiPrueba is a plain stored flag with no effect on any computed property here.
        /// </summary>
        public bool CfdiPrueba { get { return _cfdiPrueba; } set { _cfdiPrueba = value; RaisePropertyChange("CfdiPrueba"); } }
        /// <summary>
        /// ImportePagosParcialesAplicados is an amount and PagosParcialesAplicados is a count. Both
        /// are stored, not derived from Pagos.
        /// </summary>
        public decimal ImportePagosParcialesAplicados { get { return _importePagosParcialesAplicados; } set { _importePagosParcialesAplicados = value; RaisePropertyChange("ImportePagosParcialesAplicados"); } }
        public int PagosParcialesAplicados { get { return _pagosParcialesAplicados; } set { _pagosParcialesAplicados = value; RaisePropertyChange("PagosParcialesAplicados"); } }
        public InformacionMedica InformacionMedica { get { return _informacionMedica; } set { _informacionMedica = value; RaisePropertyChange("InformacionMedica"); } }
        /// <summary>
        /// A field with its property is declared here in the middle of the property list. It starts
        /// as "", so AddendaCapturada is never null on a new Venta.
        /// </summary>
        private string _addendaCapturada = "";
        public string AddendaCapturada { get { return _addendaCapturada; } set { _addendaCapturada = value; RaisePropertyChange("AddendaCapturada"); } }
        /// <summary>
        /// FechaMarcoSurtido and UsuarioMarcoSurtido record who marked the sale as filled, and
        /// when. Both start null.
        /// </summary>
        public DateTime? FechaMarcoSurtido { get { return _fechaMarcoSurtido; } set { _fechaMarcoSurtido = value; RaisePropertyChange("FechaMarcoSurtido"); } }
        public UsuarioDTO UsuarioMarcoSurtido { get { return _usuarioMarcoSurtido; } set { _usuarioMarcoSurtido = value; RaisePropertyChange("UsuarioMarcoSurtido"); } }
        public bool SolicitarAutorizacionFacturar { get { return _solicitarAutorizacionFacturar; } set { _solicitarAutorizacionFacturar = value; RaisePropertyChange("SolicitarAutorizacionFacturar"); } }
        public int OrdenOportunidad { get { return _ordenOportunidad; } set { _ordenOportunidad = value; RaisePropertyChange("OrdenOportunidad"); } }
        public int IdOportunidad { get { return _idOportunidad; } set { _idOportunidad = value; RaisePropertyChange("IdOportunidad"); } }
        public string DescripcionFalla { get { return _descripcionFalla; } set { _descripcionFalla = value; RaisePropertyChange("DescripcionFalla"); } }
        public string ServicioRealizado { get { return _servicioRealizado; } set { _servicioRealizado = value; RaisePropertyChange("ServicioRealizado"); } }
        public string RutaEnSa { get { return _rutaEnSa; } set { _rutaEnSa = value; RaisePropertyChange("RutaEnSa"); } }
        /// <summary>
        /// IdCuentaInventarioOrigen and IdCuentaInventarioDestino are ints, unrelated to the
        /// CuentaInventario reference further down.
        /// </summary>
        public int IdCuentaInventarioOrigen { get { return _idCuentaInventarioOrigen; } set { _idCuentaInventarioOrigen = value; RaisePropertyChange("IdCuentaInventarioOrigen"); } }
        public int IdCuentaInventarioDestino { get { return _idCuentaInventarioDestino; } set { _idCuentaInventarioDestino = value; RaisePropertyChange("IdCuentaInventarioDestino"); } }
        /// <summary>
        /// NumeroPolizaGenerada and IdTipoPolizaGenerada are stored ints, 0 until assigned.
        /// </summary>
        public int NumeroPolizaGenerada { get { return _numeroPolizaGenerada; } set { _numeroPolizaGenerada = value; RaisePropertyChange("NumeroPolizaGenerada"); } }
        public int IdTipoPolizaGenerada { get { return _idTipoPolizaGenerada; } set { _idTipoPolizaGenerada = value; RaisePropertyChange("IdTipoPolizaGenerada"); } }
        /// <summary>
        /// DatosEntregaNuestraCuenta starts null. EntregarPorNuestraCuenta is a separate bool, and
        /// neither is set from the other.
        /// </summary>
        public DatosEntregaComprobante DatosEntregaNuestraCuenta { get { return _datosEntregaNuestraCuenta; } set { _datosEntregaNuestraCuenta = value; RaisePropertyChange("DatosEntregaNuestraCuenta"); } }
        public bool ClienteLlevoMercancia { get { return _clienteLlevoMercancia; } set { _clienteLlevoMercancia = value; RaisePropertyChange("ClienteLlevoMercancia"); } }
        public DateTime? FechaClienteLlevoMercancia { get { return _fechaClienteLlevoMercancia; } set { _fechaClienteLlevoMercancia = value; RaisePropertyChange("FechaClienteLlevoMercancia"); } }
        public bool EntregarPorNuestraCuenta { get { return _entregarPorNuestraCuenta; } set { _entregarPorNuestraCuenta = value; RaisePropertyChange("EntregarPorNuestraCuenta"); } }
        /// <summary>
        /// CargoAplicaComoDescuento chooses the sign Total uses for MontoCargoExtra: true subtracts
        /// it, false adds it. Changing it raises only "CargoAplicaComoDescuento", so listeners on
        /// Total are not told.
        /// </summary>
        public bool CargoAplicaComoDescuento { get { return _cargoAplicaComoDescuento; } set { _cargoAplicaComoDescuento = value; RaisePropertyChange("CargoAplicaComoDescuento"); } }
        /// <summary>
        /// CargoAfectaTotales is stored and announced, but Total does not read it; only
        /// IdCargoExtra, MontoCargoExtra, EsCargoProrrateado and CargoAplicaComoDescuento take part
        /// there.
        /// </summary>
        public bool CargoAfectaTotales { get { return _cargoAfectaTotales; } set { _cargoAfectaTotales = value; RaisePropertyChange("CargoAfectaTotales"); } }
        public UsuarioDTO UsuarioCancela { get { return _usuarioCancela; } set { _usuarioCancela = value; RaisePropertyChange("UsuarioCancela"); } }
        /// <summary>
        /// FolioFacturaPadre, SerieFacturaPadre and TipoComprobanteFacturaPadre identify a parent
        /// invoice together. EsFacturaPadre is a separate flag that none of them sets.
        /// </summary>
        public long FolioFacturaPadre { get { return _folioFacturaPadre; } set { _folioFacturaPadre = value; RaisePropertyChange("FolioFacturaPadre"); } }
        public string SerieFacturaPadre { get { return _serieFacturaPadre; } set { _serieFacturaPadre = value; RaisePropertyChange("SerieFacturaPadre"); } }
        public TipoComprobanteVentaDTO TipoComprobanteFacturaPadre { get { return _tipoComprobanteFacturaPadre; } set { _tipoComprobanteFacturaPadre = value; RaisePropertyChange("TipoComprobanteFacturaPadre"); } }
        /// <summary>
        /// FechaTimbrado and Uuid are set independently; neither is filled in by the other.
        /// </summary>
        public DateTime? FechaTimbrado { get { return _fechaTimbrado; } set { _fechaTimbrado = value; RaisePropertyChange("FechaTimbrado"); } }
        public string Uuid { get { return _uuid; } set { _uuid = value; RaisePropertyChange("Uuid"); } }
        public int TipoFormaPago { get { return _tipoFormaPago; } set { _tipoFormaPago = value; RaisePropertyChange("TipoFormaPago"); } }
        /// <summary>
        /// ParcialidadX and ParcialidadDeX are stored ints. This class does not check that the
        /// first stays within the second.
        /// </summary>
        public int ParcialidadX { get { return _parcialidadX; } set { _parcialidadX = value; RaisePropertyChange("ParcialidadX"); } }
        public int ParcialidadDeX { get { return _parcialidadDeX; } set { _parcialidadDeX = value; RaisePropertyChange("ParcialidadDeX"); } }
        public bool EsFacturaPadre { get { return _esFacturaPadre; } set { _esFacturaPadre = value; RaisePropertyChange("EsFacturaPadre"); } }
        /// <summary>
        /// MontoFolioFiscalOriginal, FechaFolioFiscalOriginal and FolioFiscalOriginal are stored as
        /// given, with no link to Uuid or Total.
        /// </summary>
        public decimal MontoFolioFiscalOriginal { get { return _montoFolioFiscalOriginal; } set { _montoFolioFiscalOriginal = value; RaisePropertyChange("MontoFolioFiscalOriginal"); } }
        public DateTime? FechaFolioFiscalOriginal { get { return _fechaFolioFiscalOriginal; } set { _fechaFolioFiscalOriginal = value; RaisePropertyChange("FechaFolioFiscalOriginal"); } }
        public string FolioFiscalOriginal { get { return _folioFiscalOriginal; } set { _folioFiscalOriginal = value; RaisePropertyChange("FolioFiscalOriginal"); } }
        /// <summary>
        /// Total applies MontoCargoExtra only when both it and IdCargoExtra are greater than zero
        /// and EsCargoProrrateado is false. A negative or zero amount, or an id of 0, is ignored
        /// there.
        /// </summary>
        public decimal MontoCargoExtra { get { return _montoCargoExtra; } set { _montoCargoExtra = value; RaisePropertyChange("MontoCargoExtra"); } }
        public int IdCargoExtra { get { return _idCargoExtra; } set { _idCargoExtra = value; RaisePropertyChange("IdCargoExtra"); } }
        public TipoCartaPorte TipoCartaPorte { get { return _tipoCartaPorte; } set { _tipoCartaPorte = value; RaisePropertyChange("TipoCartaPorte"); } }
        public string ReferenciaCartaPorteOriginal { get { return _referenciaCartaPorteOriginal; } set { _referenciaCartaPorteOriginal = value; RaisePropertyChange("ReferenciaCartaPorteOriginal"); } }
        public string AutorizaCartaPorte { get { return _autorizaCartaPorte; } set { _autorizaCartaPorte = value; RaisePropertyChange("AutorizaCartaPorte"); } }
        public bool EsCambioCuentaVenta { get { return _esCambioCuentaVenta; } set { _esCambioCuentaVenta = value; RaisePropertyChange("EsCambioCuentaVenta"); } }
        /// <summary>
        /// DetalleCartaPorte starts null and is a separate collection from Detalle. No computed
        /// total in this class reads it.
        /// </summary>
        public ListaVentaDetalleCartaPorte DetalleCartaPorte { get { return _detalleCartaPorte; } set { _detalleCartaPorte = value; RaisePropertyChange("DetalleCartaPorte"); } }
        public string OtrosDatosCartaPorte { get { return _otrosDatosCartaPorte; } set { _otrosDatosCartaPorte = value; RaisePropertyChange("OtrosDatosCartaPorte"); } }
        public TipoMovimientoCartaPorte TipoMovimiento { get { return _tipoMovimiento; } set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento"); } }
        public string Embarque { get { return _embarque; } set { _embarque = value; RaisePropertyChange("Embarque"); } }
        public string Referencia { get { return _referencia; } set { _referencia = value; RaisePropertyChange("Referencia"); } }
        public string PlacasRemolque { get { return _placasRemolque; } set { _placasRemolque = value; RaisePropertyChange("PlacasRemolque"); } }
        public string Placas { get { return _placas; } set { _placas = value; RaisePropertyChange("Placas"); } }
        /// <summary>
        /// ImprimirRender, Imprimir2Render and EliminarRender return fixed relative image paths,
        /// and EnviarCorreoRender returns fixed caption text.
        /// </summary>
        public string ImprimirRender { get { return "Content/Imagenes/BarraBotones/imprimir.png"; } }
        public string Imprimir2Render { get { return "Content/css/iconos/printer.png"; } }
        /// <summary>
        /// The setter accepts and discards the value, so the caption cannot be changed through
        /// assignment.
        /// </summary>
        public string EnviarCorreoRender { get { return "Enviar Correo"; } set { } }
        public string PlazoEntrega { get { return _plazoEntrega; } set { _plazoEntrega = value; RaisePropertyChange("PlazoEntrega"); } }
        public string Determinante { get { return _determinante; } set { _determinante = value; RaisePropertyChange("Determinante"); } }
        public ConsignadoA ConsignadoDestinatario { get { return _consignadoDestinatario; } set { _consignadoDestinatario = value; RaisePropertyChange("ConsignadoDestinatario"); } }
        /// <summary>
        /// Destinatario and ConsignadoDestinatario start null, and so does ConsignadoA.
        /// </summary>
        public Destinatario Destinatario { get { return _destinatario; } set { _destinatario = value; RaisePropertyChange("Destinatario"); } }
        public bool EsVentaGlobal { get { return _esVentaGlobal; } set { _esVentaGlobal = value; RaisePropertyChange("EsVentaGlobal"); } }
        /// <summary>
        /// SePagaConCheque, TotalAmortizado, EsAmortizacion and SeEntregoMercancia store their
        /// values without calling RaisePropertyChange.
        /// </summary>
        public bool SePagaConCheque { get{return _sePagaConCheque;}set{_sePagaConCheque = value;}}
        public decimal TotalAmortizado { get{return _totalAmortizado;}set{_totalAmortizado = value;}}
        public bool EsAmortizacion { get{return _esAmortizacion;}set{_esAmortizacion = value;}}
        public string PedidoFacturadoEn { get { return _pedidoFacturadoEn; } set { _pedidoFacturadoEn = value; RaisePropertyChange("PedidoFacturadoEn"); } }
        public UsuarioDTO Atendio { get { return _atendio; } set { _atendio = value; RaisePropertyChange("Atendio"); } }
        public bool SeEntregoMercancia { get{return _seEntregoMercancia;}set{_seEntregoMercancia = value;}}
        /// <summary>
        /// CambioRecibeCliente and EfectivoRecibeUsuario are stored amounts. This class does not
        /// compute the change as cash received minus Total.
        /// </summary>
        public decimal CambioRecibeCliente { get { return _cambioRecibeCliente; } set { _cambioRecibeCliente = value; RaisePropertyChange("CambioRecibeCliente"); } }
        public decimal EfectivoRecibeUsuario { get { return _efectivoRecibeUsuario; } set { _efectivoRecibeUsuario = value; RaisePropertyChange("EfectivoRecibeUsuario"); } }
        public string ComentariosVisita { get { return _comentariosVisita; } set { _comentariosVisita = value; RaisePropertyChange("ComentariosVisita"); } }
        public DateTime? FechaProximavisita { get { return _fechaProximavisita; } set { _fechaProximavisita = value; RaisePropertyChange("FechaProximavisita"); } }
        public bool FueSoloVisita { get { return _fueSoloVisita; } set { _fueSoloVisita = value; RaisePropertyChange("FueSoloVisita"); } }

        public string RequisicionesCopiadas { get { return _requisicionesCopiadas; } set { _requisicionesCopiadas = value; RaisePropertyChange("RequisicionesCopiadas"); } }
        /// <summary>
        /// This flag starts true, so SeHizoEntradaMercanciaTraspaso reads true on a new Venta until
        /// it is cleared.
        /// </summary>
        private bool _seHizoEntradaMercanciaTraspaso = true;
        public bool SeHizoEntradaMercanciaTraspaso { get { return _seHizoEntradaMercanciaTraspaso; } set { _seHizoEntradaMercanciaTraspaso = value; RaisePropertyChange("SeHizoEntradaMercanciaTraspaso"); } }
        public bool Seleccionado { get { return _seleccionado; } set { _seleccionado = value; RaisePropertyChange("Seleccionado"); } }
        public bool EstaCopiado { get { return _estaCopiado; } set { _estaCopiado = value; RaisePropertyChange("EstaCopiado"); } }

        /// <summary>
        /// TipoNotaCredito is an int code. TipoNotaCreditoSeleccionada, further up, holds an object
        /// and is set separately.
        /// </summary>
        public int TipoNotaCredito { get { return _tipoNotaCredito; } set { _tipoNotaCredito = value; RaisePropertyChange("TipoNotaCredito"); } }
        /// <summary>
        /// DireccionFacturacion starts null and its setter raises no change notification.
        /// </summary>
        public Direccion DireccionFacturacion { get { return _direccionFacturacion; } set { _direccionFacturacion = value; } }

        /// <summary>
        /// SerieFolioFacturado stores its value without change notification; its backing field
        /// starts null.
        /// </summary>
        public string SerieFolioFacturado {
            get { return _serieFolioFacturado; }
            set { _serieFolioFacturado = value; }
        }

        /// <summary>
        /// TiquetFacturado and IdFacturaTicket are assigned independently; neither updates the
        /// other.
        /// </summary>
        public bool TiquetFacturado { get { return _tiquetFacturado; } set { _tiquetFacturado = value; RaisePropertyChange("TiquetFacturado"); } }
        public TipoComprobanteVentaDTO TipoComprobanteAfecta { get { return _tipoComprobanteAfecta; } set { _tipoComprobanteAfecta = value; RaisePropertyChange("TipoComprobanteAfecta"); } }
        /// <summary>
        /// VentaAfecta is created empty by the constructor. TipoComprobanteAfecta and
        /// CuentaCXCAfecta start null.
        /// </summary>
        public ListaVentaAfecta VentaAfecta { get { return _ventaAfecta; } set { _ventaAfecta = value; RaisePropertyChange("VentaAfecta"); } }
        public CuentaDeCuentaPorCobrar CuentaCXCAfecta { get { return _cuentaCXCAfecta; } set { _cuentaCXCAfecta = value; RaisePropertyChange("CuentaCXCAfecta"); } }
        public string FormaPago { get { return _formaPago; } set { _formaPago = value; RaisePropertyChange("FormaPago"); } }
        public CuentaVenta CuentaVenta { get { return _cuentaVenta; } set { _cuentaVenta = value; RaisePropertyChange("CuentaVenta"); } }
        public string DigitosCuenta { get { return _digitosCuenta; } set { _digitosCuenta = value; RaisePropertyChange("DigitosCuenta"); } }
        /// <summary>
        /// SubtotalAntesDesglose and TotalIvaAntesDesglose are stored snapshots, not computed from
        /// Detalle.
        /// </summary>
        public decimal SubtotalAntesDesglose { get { return _subtotalAntesDesglose; } set { _subtotalAntesDesglose = value; RaisePropertyChange("SubtotalAntesDesglose"); } }
        public decimal TotalIvaAntesDesglose { get { return _totalIvaAntesDesglose; } set { _totalIvaAntesDesglose = value; RaisePropertyChange("TotalIvaAntesDesglose"); } }
        public EmpresaDTO EmpresaTraspaso { get { return _empresaTraspaso; } set { _empresaTraspaso = value; RaisePropertyChange("EmpresaTraspaso"); } }
        public SucursalDTO SucursalTraspaso { get { return _sucursalTraspaso; } set { _sucursalTraspaso = value; RaisePropertyChange("SucursalTraspaso"); } }
        public bool NoImprimirPrecios { get { return _noImprimirPrecios; } set { _noImprimirPrecios = value; RaisePropertyChange("NoImprimirPrecios"); } }
        /// <summary>
        /// IdComprobantePendiendte is a plain long, 0 until assigned.
        /// </summary>
        public long IdComprobantePendiendte { get { return _idComprobantePendiendte; } set { _idComprobantePendiendte = value; RaisePropertyChange("IdComprobantePendiendte"); } }

        /// <summary>
        /// Returns the number of Detalle lines, not the summed quantities, so two lines of 5 units
        /// each give 2. Unlike the totals below, it has no null check: Detalle must be non-null or
        /// reading it throws. It is never announced through RaisePropertyChange.
        /// </summary>
        public int TotalArticulos 
        { 
            get 
            {
                return Detalle.Count; 
            } 
        }

        /// <summary>
        /// SerieDocuFuenteActualizandoSaldo and FolioDocuFuenteActualizandoSaldo name one source
        /// document. The folio is an int here, unlike the long DocuFuenteFolio.
        /// </summary>
        public string SerieDocuFuenteActualizandoSaldo { get { return _serieDocuFuenteActualizandoSaldo; } set { _serieDocuFuenteActualizandoSaldo = value; RaisePropertyChange("SerieDocuFuenteActualizandoSaldo"); } }
        public int FolioDocuFuenteActualizandoSaldo { get { return _folioDocuFuenteActualizandoSaldo; } set { _folioDocuFuenteActualizandoSaldo = value; RaisePropertyChange("FolioDocuFuenteActualizandoSaldo"); } }
        /// <summary>
        /// IvaIncluido is announced when set, but the computed totals in this class do not read it,
        /// so toggling it does not change any figure they return.
        /// </summary>
        public bool IvaIncluido { get { return _ivaIncluido; } set { _ivaIncluido = value; RaisePropertyChange("IvaIncluido"); } }
        public string SerieDocumentoCopia { get { return _serieDocumentoCopia; } set { _serieDocumentoCopia = value; RaisePropertyChange("SerieDocumentoCopia"); } }
        public long FolioDocumentoCopia { get { return _folioDocumentoCopia; } set { _folioDocumentoCopia = value; RaisePropertyChange("FolioDocumentoCopia"); } }
        
        /// <summary>
        /// Empresa must stay non-null for EmpresaRender. Assigning null here makes that render
        /// throw when read.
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
        /// <summary>
        /// Sucursal must stay non-null for SucursalRender, for the same reason as Empresa.
        /// </summary>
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
        /// Id is a long that starts at 0. This class does not treat 0 as a special value.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        /// <summary>
        /// Serie may be null. SerieFolio treats null as "" before appending Folio.
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }
        /// <summary>
        /// Folio is a long and starts at 0. SerieFolio appends it with no padding, so Serie "A" and
        /// Folio 15 give "A15".
        /// </summary>
        public long Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
        /// <summary>
        /// AfectaSerie and AfectaFolio name an affected document. They are stored separately from
        /// VentaAfecta and from DocumentoAfectaCxcSerie and DocumentoAfectaCxcFolio.
        /// </summary>
        public string AfectaSerie
        {
            get { return _afectaSerie; }
            set
            {
                _afectaSerie = value;
                RaisePropertyChange("AfectaSerie");
            }
        }
        public long AfectaFolio
        {
            get { return _afectaFolio; }
            set
            {
                _afectaFolio = value;
                RaisePropertyChange("AfectaFolio");
            }
        }
        /// <summary>
        /// Estado is a plain bool that starts false. Its meaning is not interpreted anywhere in
        /// this class.
        /// </summary>
        public bool Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }
        /// <summary>
        /// Starts null. FechaEmisionRender reads .Value, so it throws InvalidOperationException
        /// until FechaEmision is assigned.
        /// </summary>
        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set
            {
                _fechaEmision = value;
                RaisePropertyChange("FechaEmision");
            }
        }
        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set
            {
                _horaEmision = value;
                RaisePropertyChange("HoraEmision");
            }
        }
        /// <summary>
        /// Cliente is created empty by the constructor. ConsignadoA, right after it, is not, and
        /// starts null.
        /// </summary>
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        public ConsignadoA ConsignadoA
        {
            get { return _consignadoA; }
            set
            {
                _consignadoA = value;
                RaisePropertyChange("ConsignadoA");
            }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        /// <summary>
        /// TipoCambio is stored only. Total and the tax totals here are never multiplied or divided
        /// by it.
        /// </summary>
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set
            {
                _tipoCambio = value;
                RaisePropertyChange("TipoCambio");
            }
        }
        /// <summary>
        /// Pagos is replaced as a whole through this setter. Changes made inside the list itself
        /// raise no "Pagos" notification from this class.
        /// </summary>
        public ListaVentaPago Pagos
        {
            get { return _pagos; }
            set
            {
                _pagos = value;
                RaisePropertyChange("Pagos");
            }
        }

        /// <summary>
        /// This header value is separate from the line-level DescuentoGlobalProrrateado that
        /// TotalDescuento sums, and setting it does not change TotalDescuento.
        /// </summary>
        public decimal DescuentoGlobalProrrateado { get { return _descuentoGlobalProrrateado; } set { _descuentoGlobalProrrateado = value; RaisePropertyChange("DescuentoGlobalProrrateado"); } }
        public int TipoPago { get { return _tipoPago; } set { _tipoPago = value; RaisePropertyChange("TipoPago"); } }
        public string DocumentoAfectaCxcSerie { get { return _documentoAfectaCxcSerie; } set { _documentoAfectaCxcSerie = value; RaisePropertyChange("DocumentoAfectaCxcSerie"); } }
        public long? DocumentoAfectaCxcFolio { get { return _documentoAfectaCxcFolio; } set { _documentoAfectaCxcFolio = value; RaisePropertyChange("DocumentoAfectaCxcFolio"); } }
        public bool TextoPagare { get { return _textoPagare; } set { _textoPagare = value; RaisePropertyChange("TextoPagare"); } }
        public bool TextoObservaciones { get { return _textoObservaciones; } set { _textoObservaciones = value; RaisePropertyChange("TextoObservaciones"); } }
        public string DeterminanteRecoleccion { get { return _determinanteRecoleccion; } set { _determinanteRecoleccion = value; RaisePropertyChange("DeterminanteRecoleccion"); } }
        public bool ImprimirComentarioGlobal { get { return _imprimirComentarioGlobal; } set { _imprimirComentarioGlobal = value; RaisePropertyChange("ImprimirComentarioGlobal"); } }
        /// <summary>
        /// TextoComentario starts as "" from the constructor. TextoPagare, TextoObservaciones and
        /// ImprimirComentarioGlobal are separate bool flags.
        /// </summary>
        public string TextoComentario { get { return _textoComentario; } set { _textoComentario = value; RaisePropertyChange("TextoComentario"); } }
        /// <summary>
        /// CostoVenta is stored. Utilidad and PorcentajeUtilidad are not derived from it here.
        /// </summary>
        public decimal CostoVenta { get { return _costoVenta; } set { _costoVenta = value; RaisePropertyChange("CostoVenta"); } }
        public TipoEntregaCliente TipoEntrega { get { return _tipoEntrega; } set { _tipoEntrega = value; RaisePropertyChange("TipoEntrega"); } }
        public ConductoEntrega ConductoEntrega { get { return _conductoEntrega; } set { _conductoEntrega = value; RaisePropertyChange("ConductoEntrega"); } }
        public DateTime? FechaEntrega { get { return _fechaEntrega; } set { _fechaEntrega = value; RaisePropertyChange("FechaEntrega"); } }
        public DateTime? FechaEntregado { get { return _fechaEntregado; } set { _fechaEntregado = value; RaisePropertyChange("FechaEntregado"); } }
        public UsuarioDTO UsuarioEntrega { get { return _usuarioEntrega; } set { _usuarioEntrega = value; RaisePropertyChange("UsuarioEntrega"); } }
        public DateTime? UsuarioEntregaFecha { get { return _usuarioEntregaFecha; } set { _usuarioEntregaFecha = value; RaisePropertyChange("UsuarioEntregaFecha"); } }
        public DateTime? UsuarioEntregaHora { get { return _usuarioEntregaHora; } set { _usuarioEntregaHora = value; RaisePropertyChange("UsuarioEntregaHora"); } }
        public UsuarioDTO UsuarioRecibe { get { return _usuarioRecibe; } set { _usuarioRecibe = value; RaisePropertyChange("UsuarioRecibe"); } }
        public string NombreUsuarioRecibeMercancia { get { return _nombreUsuarioRecibeMercancia; } set { _nombreUsuarioRecibeMercancia = value; RaisePropertyChange("NombreUsuarioRecibeMercancia"); } }
        public DateTime? UsuarioRecibeFecha { get { return _usuarioRecibeFecha; } set { _usuarioRecibeFecha = value; RaisePropertyChange("UsuarioRecibeFecha"); } }
        public DateTime? UsuarioRecibeHora { get { return _usuarioRecibeHora; } set { _usuarioRecibeHora = value; RaisePropertyChange("UsuarioRecibeHora"); } }
        public UsuarioDTO UsuarioElabora { get { return _usuarioElabora; } set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); } }
        public DateTime? UsuarioElaboraFecha { get { return _usuarioElaboraFecha; } set { _usuarioElaboraFecha = value; RaisePropertyChange("UsuarioElaboraFecha"); } }
        public DateTime? UsuarioElaboraHora { get { return _usuarioElaboraHora; } set { _usuarioElaboraHora = value; RaisePropertyChange("UsuarioElaboraHora"); } }
        /// <summary>
        /// MovimientoCXC starts null and is only stored and announced.
        /// </summary>
        public MovimientoCXC MovimientoCXC { get { return _movimientoCXC; } set { _movimientoCXC = value; RaisePropertyChange("MovimientoCXC"); } }
        public UsuarioDTO UsuarioAutoriza { get { return _usuarioAutoriza; } set { _usuarioAutoriza = value; RaisePropertyChange("UsuarioAutoriza"); } }
        public DateTime? UsuarioAutorizaFecha { get { return _usuarioAutorizaFecha; } set { _usuarioAutorizaFecha = value; RaisePropertyChange("UsuarioAutorizaFecha"); } }
        public DateTime? UsuarioAutorizaHora { get { return _usuarioAutorizaHora; } set { _usuarioAutorizaHora = value; RaisePropertyChange("UsuarioAutorizaHora"); } }
        /// <summary>
        /// Detalle feeds every computed total and rate in this class. Replacing it raises only
        /// "Detalle", so views bound to Total or the tax totals must re-read them on their own.
        /// </summary>
        public ListaVentaDetalle Detalle { get { return _detalle; } set { _detalle = value; RaisePropertyChange("Detalle"); } }
        /// <summary>
        /// TipoComprobanteVentaCopia is separate from TipoComprobanteVenta and starts null; only
        /// TipoComprobanteVenta is created by the constructor.
        /// </summary>
        public TipoComprobanteVenta TipoComprobanteVentaCopia { get { return _tipoComprobanteVentaCopia; } set { _tipoComprobanteVentaCopia = value; RaisePropertyChange("TipoComprobanteVentaCopia"); } }
        public TipoComprobanteVenta TipoComprobanteVenta { get { return _tipoComprobanteVenta; } set { _tipoComprobanteVenta = value; RaisePropertyChange("TipoComprobanteVenta"); } }
        public ListaVentaOtro Otros { get { return _otros; } set { _otros = value; RaisePropertyChange("Otros"); } }
        public ListaVentaCartaPorte EtiquetasCartaPorte { get { return _etiquetasCartaPorte; } set { _etiquetasCartaPorte = value; RaisePropertyChange("EtiquetasCartaPorte"); } }
        /// <summary>
        /// ObservacionesCancelacion stores its value without change notification, while
        /// FechaCancelacion and HoraCancelacion next to it do announce changes.
        /// </summary>
        public string ObservacionesCancelacion { get { return _observacionesCancelacion; } set { _observacionesCancelacion = value; } }
        public DateTime? FechaCancelacion { get { return _fechaCancelacion; } set { _fechaCancelacion = value; RaisePropertyChange("FechaCancelacion"); } }
        public DateTime? HoraCancelacion { get { return _horaCancelacion; } set { _horaCancelacion = value; RaisePropertyChange("HoraCancelacion"); } }
        /// <summary>
        /// The getter adds up the per-line DescuentoGlobalProrrateado values and returns 0 when
        /// Detalle is null. With lines carrying 5 and 2.5 it returns 7.5, with no rounding.
        /// </summary>
        public decimal TotalDescuento
        {
            get
            {
                decimal td = new decimal(0);
                if (Detalle != null)
                {
                    td = Detalle.Sum(f => f.DescuentoGlobalProrrateado);
                }
                return td;
            }
            set { value = new decimal(0); RaisePropertyChange("TotalDescuento"); }
        }
        /// <summary>
        /// Total reads EsCargoProrrateado, but this setter raises no change notification.
        /// </summary>
        public bool EsCargoProrrateado { get { return _esCargoProrrateado; } set { _esCargoProrrateado = value; } }
        /// <summary>
        /// The getter adds up the line totals, applies the extra charge when IdCargoExtra &gt; 0,
        /// MontoCargoExtra &gt; 0 and EsCargoProrrateado is false, then rounds to two decimals.
        /// Example: lines of 100.00 and 50.254 plus a charge of 20 give 170.254 and return 170.25;
        /// if CargoAplicaComoDescuento is true the result is 130.254, which returns 130.25.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal t = new decimal(0);
                if (Detalle != null)
                {
                    t = Detalle.Sum(f => f.Total);
                }
                // All three conditions must hold. A prorated charge is left out on the basis that
                // it is already spread across the line totals, which would otherwise count it
                // twice.
                if (IdCargoExtra > 0 && MontoCargoExtra > 0 && !EsCargoProrrateado)
                {
                    if (CargoAplicaComoDescuento)
                    {
                        t = t - MontoCargoExtra;
                    }
                    else
                    {
                        t = t + MontoCargoExtra;
                    }
                }
                // Rounds by formatting to "0.00" and parsing the text back. Both calls use the
                // current culture, so a comma decimal separator reads back correctly. For example,
                // 99.996 becomes "100.00" and then 100.00.
                return decimal.Parse(t.ToString("0.00"));
            }
            // Assigning Total stores _total and raises "Total", but the getter never reads _total.
            // The value read back is always the one recomputed from Detalle and the extra charge.
            set { _total = value; RaisePropertyChange("Total"); }
        }
        /// <summary>
        /// Sums line Subtotal values, skipping any line whose
        /// Articulo.EsRetencionDevolucionGobierno is true, and returns 0 when Detalle is null.
        /// Lines of 100, 50 (flagged) and 20 give 120. No rounding is applied.
        /// </summary>
        public decimal TotalSubtotal
        {
            get
            {
                decimal td = new decimal(0);
                if (Detalle != null)
                {
                    // Each line must have a non-null Articulo, since the filter dereferences it; a
                    // null Articulo makes the query throw NullReferenceException.
                    td = Detalle.Where(P => !P.Articulo.EsRetencionDevolucionGobierno).Sum(f => f.Subtotal);
                }
                return td;
            }
            // As with Total, the setter stores _totalSubtotal and raises "TotalSubtotal", while
            // the getter keeps computing from Detalle.
            set { _totalSubtotal = value; RaisePropertyChange("TotalSubtotal"); }
        }

        public string RutaReporte { get { return _rutaReporte; } set { _rutaReporte = value; RaisePropertyChange("RutaReporte"); } }
        public string NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); } }
        /// <summary>
        /// Adds up the Importe of every tax entry whose Tipo is "G" across all lines, and returns 0
        /// for a null Detalle. TasaIVATrasladado uses the same "G" code, so this total and that
        /// rate come from the same entries.
        /// </summary>
        public decimal TotalIvaTrasladado
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    // Ordering by Partida does not change a sum. It matters in the Tasa* getters
                    // below, where the first match wins.
                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        // Lines with a null Impuestos list are skipped. Each entry in a non-null
                        // list must have a non-null Tipo, because Tipo.Equals is called on it.
                        if (v.Impuestos != null)
                        {
                            var vim = (v.Impuestos.Where(f => f.Impuesto.Id.Equals(1))).ToList();
                            td += v.Impuestos.Where(f=>f.Tipo.Equals("G")).Sum(f => f.Importe);
                        }
                    }
                }
                return td;
            }
            set { _totalIvaTrasladado = value; RaisePropertyChange("TotalIvaTrasladado"); }
        }
        /// <summary>
        /// Same pattern as TotalIvaTrasladado, but it sums entries with Tipo "IT", the code
        /// TasaIEPS reads. The setter stores a field that the getter does not return.
        /// </summary>
        public decimal TotalIepsTrasladado
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            var vim = (v.Impuestos.Where(f => f.Impuesto.Id.Equals(2))).ToList();
                            td += v.Impuestos.Where(f => f.Tipo.Equals("IT")).Sum(f => f.Importe);
                        }
                    }
                }
                return td;
            }
            set { _totalIepsTrasladado = value; RaisePropertyChange("TotalIepsTrasladado"); }
        }
        /// <summary>
        /// Sums entries with Tipo "ISR", the same code TasaISRRetenido reads, and returns 0 when
        /// Detalle is null or no line has such an entry.
        /// </summary>
        public decimal TotalIsrRetenido
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            var vim = (v.Impuestos.Where(f => f.Impuesto.Id.Equals(4))).ToList();
                            td += v.Impuestos.Where(f => f.Tipo.Equals("ISR")).Sum(f => f.Importe);
                        }
                    }
                }
                return td;
            }
            set { _totalIsrRetenido = value; RaisePropertyChange("TotalIsrRetenido"); }
        }
        /// <summary>
        /// Walks the lines in Partida order and each line's Impuestos in list order, and returns
        /// the Tasa of the first "IT" entry; it returns 0 when none is found. If Partida 2 has IT
        /// 0.08 and Partida 1 has IT 0.265, the result is 0.265. Later lines with a different rate
        /// are not looked at.
        /// </summary>
        public decimal TasaIEPS
        {
            get
            {
                if (Detalle != null)
                {
                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            foreach (var impuesto in v.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("IT"))
                                {
                                    return impuesto.Tasa;
                                }
                            }
                        }
                    }
                }
                return new decimal(0);
            }
            set { _tasaIEPS = value; }
        }
        /// <summary>
        /// Same first-match rule as TasaIEPS, for Tipo "ISR". Only one rate is reported even when
        /// lines carry different ISR rates.
        /// </summary>
        public decimal TasaISRRetenido
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            foreach (var impuesto in v.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("ISR"))
                                {
                                    return impuesto.Tasa;
                                }
                            }
                        }
                    }
                }
                return td;
            }
            set { _tasaISRRetenido = value; }
        }
        /// <summary>
        /// Returns the Tasa of the first "IVA" entry in Partida order, or 0 when there is none.
        /// "IVA" is also the code TotalIvaRetenido sums.
        /// </summary>
        public decimal TasaIVARetenido
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            foreach (var impuesto in v.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("IVA"))
                                {
                                    return impuesto.Tasa;
                                }
                            }
                        }
                    }
                }
                return td;
            }
            set { _tasaIVARetenido = value; }
        }
        /// <summary>
        /// Returns the Tasa of the first "G" entry in Partida order, or 0 when there is none. It
        /// pairs with TotalIvaTrasladado, which sums the same code.
        /// </summary>
        public decimal TasaIVATrasladado
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            foreach (var impuesto in v.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("G"))
                                {
                                    return impuesto.Tasa;
                                }
                            }
                        }
                    }
                }
                return td;
            }
            set { _tasaIVATrasladado = value; }
        }
        /// <summary>
        /// Walks lines in Partida order and, at the first line holding any entry with Tipo "E",
        /// returns that line's Total. For lines Partida 1 (total 50, no E), 2 (80, E) and 3 (30, E)
        /// the result is 80. It returns 0 when Detalle is null or no line has "E".
        /// </summary>
        public decimal TotalExento
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            foreach (var impuesto in v.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("E"))
                                {
                                    return v.Total;
                                }
                            }
                        }
                    }
                }
                return td;
            }
            set { _totalExento = value; }
        }
        /// <summary>
        /// Sums entries with Tipo "IVA" across the lines, and returns 0 when Detalle is null or no
        /// entry matches. Like the other tax totals, the result is not rounded.
        /// </summary>
        public decimal TotalIvaRetenido
        {
            get
            {
                var td = new decimal(0);
                if (Detalle != null)
                {

                    foreach (var v in Detalle.OrderBy(f => f.Partida))
                    {
                        if (v.Impuestos != null)
                        {
                            var vim = (v.Impuestos.Where(f => f.Impuesto.Id.Equals(5))).ToList();
                            td += v.Impuestos.Where(f => f.Tipo.Equals("IVA")).Sum(f => f.Importe);
                        }
                    }
                }
                return td;
            }
            set { _totalIvaRetenido = value; RaisePropertyChange("TotalIvaRetenido"); }
        }
        public bool Impreso { get { return _impreso; } set { _impreso = value; RaisePropertyChange("Impreso"); } }
        public string OrdenCompraCliente { get { return _ordenCompraCliente; } set { _ordenCompraCliente = value; RaisePropertyChange("OrdenCompraCliente"); } }
        public DateTime? OrdenCompraFecha { get { return _ordenCompraFecha; } set { _ordenCompraFecha = value; RaisePropertyChange("OrdenCompraFecha"); } }
        /// <summary>
        /// CancelarCeros and PagoA start false and 0 from their field initializers.
        /// </summary>
        public bool CancelarCeros { get { return _cancelarCeros; } set { _cancelarCeros = value; RaisePropertyChange("CancelarCeros"); } }
        public int PagoA { get { return _pagoA; } set { _pagoA = value; RaisePropertyChange("PagoA"); } }
        /// <summary>
        /// Operador, Tractor and Remolque start null and are stored and announced only. Placas and
        /// PlacasRemolque are separate strings that they do not fill.
        /// </summary>
        public Operador Operador { get { return _operador; } set { _operador = value; RaisePropertyChange("Operador"); } }
        public Tractor Tractor { get { return _tractor; } set { _tractor = value; RaisePropertyChange("Tractor"); } }
        public Remolque Remolque { get { return _remolque; } set { _remolque = value; RaisePropertyChange("Remolque"); } }
        public string DocuFuenteSerie { get { return _docuFuenteSerie; } set { _docuFuenteSerie = value; RaisePropertyChange("DocuFuenteSerie"); } }
        public long DocuFuenteFolio { get { return _docuFuenteFolio; } set { _docuFuenteFolio = value; RaisePropertyChange("DocuFuenteFolio"); } }
        /// <summary>
        /// Setting DocumentoCabecera raises "DocumentoCabecera". Writing the public
        /// _documentoCabecera field directly does the same assignment without that notification.
        /// </summary>
        public VentaDTO DocumentoCabecera { get { return _documentoCabecera; } set { _documentoCabecera = value; RaisePropertyChange("DocumentoCabecera"); } }
        /// <summary>
        /// Holds full Venta objects, so each entry carries its own Detalle and its own computed
        /// totals. The list starts null.
        /// </summary>
        public IList<Venta> DocumentosFuenteActualizandoSaldos { get { return _documentosFuenteActualizandoSaldos; } set { _documentosFuenteActualizandoSaldos = value; RaisePropertyChange("DocumentosFuenteActualizandoSaldos"); } }
        public CuentaInventario CuentaInventario { get { return _cuentaInventario; } set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); } }
        /// <summary>
        /// Vendedor, Trabajador and Cobrador are separate UsuarioDTO references that start null.
        /// UsuarioElabora is the only user the constructor creates.
        /// </summary>
        public UsuarioDTO Vendedor { get { return _vendedor; } set { _vendedor = value; RaisePropertyChange("Vendedor"); } }
        public UsuarioDTO Trabajador { get { return _trabajador; } set { _trabajador = value; RaisePropertyChange("Trabajador"); } }
        /// <summary>
        /// These decimal adjustments are stored and announced only; Total and the tax totals here
        /// do not add them.
        /// </summary>
        public decimal MontoDecimalesSumar { get { return _montoDecimalesSumar; } set { _montoDecimalesSumar = value; RaisePropertyChange("MontoDecimalesSumar"); } }
        public decimal MontoDecimalesIEPSSumar { get { return _montoDecimalesIEPSSumar; } set { _montoDecimalesIEPSSumar = value; RaisePropertyChange("MontoDecimalesIEPSSumar"); } }
        public decimal MontoDecimalesILTSumar { get { return _montoDecimalesILTSumar; } set { _montoDecimalesILTSumar = value; RaisePropertyChange("MontoDecimalesILTSumar"); } }
        public decimal MontoDecimalesISRSumar { get { return _montoDecimalesISRSumar; } set { _montoDecimalesISRSumar = value; RaisePropertyChange("MontoDecimalesISRSumar"); } }
        public decimal MontoDecimalesIVARSumar { get { return _montoDecimalesIVARSumar; } set { _montoDecimalesIVARSumar = value; RaisePropertyChange("MontoDecimalesIVARSumar"); } }

        /// <summary>
        /// Formats a numeric Clave with "000", which pads to at least three digits: 7 gives "007"
        /// and 1234 stays "1234". Empresa must be non-null.
        /// </summary>
        public string EmpresaRender { get { return this.Empresa.Clave.ToString("000"); } }
        public string SucursalRender { get { return this.Sucursal.Clave.ToString("000"); } }
        /// <summary>
        /// Reads TipoComprobanteVenta.Clave with the same "000" padding. It throws if
        /// TipoComprobanteVenta has been set to null.
        /// </summary>
        public string TipoComprobanteRender { get { return this.TipoComprobanteVenta.Clave.ToString("000"); } }

        /// <summary>
        /// TotalSubtotalRender and TotalIvaTrasladadoRender format freshly computed sums with
        /// "#,##0.00". No change notification is raised for them when Detalle changes.
        /// </summary>
        public string TotalSubtotalRender { get { return TotalSubtotal.ToString("#,##0.00"); } }
        public string TotalIvaTrasladadoRender { get { return TotalIvaTrasladado.ToString("#,##0.00"); } }

        /// <summary>
        /// Formats as day/month/year with a 24-hour time, for example "05/03/2024 14:07:09". It
        /// throws when FechaEmision is null, unlike FechaCancelacionRender, which returns "".
        /// </summary>
        public string FechaEmisionRender { get { return FechaEmision.Value.ToString(("dd/MM/yyyy HH:mm:ss")); } }
        /// <summary>
        /// Returns "" for a null FechaCancelacion, so grids can show sales that were never
        /// cancelled without failing.
        /// </summary>
        public string FechaCancelacionRender { get { return FechaCancelacion == null ? "" : FechaCancelacion.Value.ToString(("dd/MM/yyyy HH:mm:ss")); } }
        /// <summary>
        /// Formats the rounded Total with group separators, for example 170.25 as "170.25" and
        /// 1234.5 as "1,234.50" under a comma-grouping culture.
        /// </summary>
        public string TotalRender { get { return Total.ToString("#,##0.00"); } }
        public string EliminarRender{get{return "Content/css/iconos/delete.png";}}

        #region Nombre de la venta formada
        //Propiedades del Render para la GRID
        public string SerieFolio { get { return (Serie == null ? "" : Serie) + this.Folio.ToString(); } }
        #endregion

        /// <summary>
        /// IdFacturaTicket is a long, 0 until assigned, and announced when set.
        /// </summary>
        public long IdFacturaTicket { get{return _idFacturaTicket;}set{_idFacturaTicket = value; RaisePropertyChange("IdFacturaTicket");} }

        /// <summary>
        /// Proyecto and Fase start null. Both are stored and announced, and nothing here checks
        /// that Fase belongs to Proyecto.
        /// </summary>
        public Proyecto Proyecto { get { return _proyecto; } set { _proyecto = value; RaisePropertyChange("Proyecto"); } }

        public FaseProyecto Fase { get { return _fase; } set { _fase = value; RaisePropertyChange("Fase"); } }

        /// <summary>
        /// NoPermiteProducir is a plain stored flag, false by default, raising "NoPermiteProducir"
        /// when set.
        /// </summary>
        public bool NoPermiteProducir { get { return _noPermiteProducir; } set { _noPermiteProducir = value; RaisePropertyChange("NoPermiteProducir"); } }

    }
}
