/*
 * Holds one purchase document as a bindable model. It carries header data, supplier, currency and
 * exchange rate, payment and advance lists, import and shipping details, vehicle and fuel
 * readings, tax-platform fields, and the user, date and hour of each workflow step. Nearly every
 * setter stores its value and then calls RaisePropertyChange with the property's name, so bound
 * views can refresh. Totals and tax rates are not stored. Their getters walk Detalle on each read,
 * in Partida order, and pick each line's Impuestos by a Tipo code. The constructor pre-creates
 * Detalle and the other core objects, so a fresh instance already has a line list to add to and to
 * total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Inherits RaisePropertyChange from PropertyChange. Each notifying setter passes a string
    /// literal rather than a name derived from the property. Renaming a property therefore means
    /// editing that literal as well, or listeners keyed on the name will keep hearing the old one.
    /// </summary>
    public class Compra:PropertyChange
    {
        #region Miembros

    
        #region Variables

        /// <summary>
        /// The constructor replaces _empresa and _sucursal with new DTOs, so they start non-null.
        /// _sucursalCopia and _sucursalDestino are not created there and stay null until assigned.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private SucursalDTO _sucursalCopia;
        private SucursalDTO _sucursalDestino;
        /// <summary>
        /// _id identifies this purchase. _idComprobantePendiendte backs IdComprobantePendiendte,
        /// whose setter, unlike Id's, raises no change notification.
        /// </summary>
        private Int64 _id;
        private Int64 _idComprobantePendiendte;
        /// <summary>
        /// _serie and _folio are the two halves that SerieFolio concatenates. _idSerie is kept
        /// apart from _serie, and nothing in this class keeps the two in step.
        /// </summary>
        private string _serie;
        private int _idSerie;
        private Int64 _folio;
        private bool _estado;
        private EstatusCompra _estatusCompra;
        /// <summary>
        /// All the dates and hours in this class are nullable and stay null until set. The render
        /// properties check for null before touching .Value, so an unset date shows as an empty
        /// string instead of throwing InvalidOperationException.
        /// </summary>
        private DateTime? _fechaEmision;
        private DateTime? _fechaEmisionProveedor;
        /// <summary>
        /// _esVistaPrevia, _noAfectaListaPrecio, _actualizarMatenimiento and _listaPrecioAfecta are
        /// plain stored options. This class only holds them and applies none of them to the prices
        /// or lines in Detalle.
        /// </summary>
        private bool _esVistaPrevia;
        private bool _noAfectaListaPrecio;
        private bool _actualizarMatenimiento;
        private int _listaPrecioAfecta;
        private DateTime? _horaEmision;
        private ProveedorDTO _proveedor;
        private ConsignadoA _consignadoA;
        private Moneda _moneda;
        /// <summary>
        /// _tipoCambio is a decimal that stays 0 until assigned. No amount in this class is
        /// multiplied or divided by it, so every total is returned in whatever currency the lines
        /// themselves carry.
        /// </summary>
        private decimal _tipoCambio;
        /// <summary>
        /// The constructor creates _pagos. _anticiposConSaldoCXP is never created here, so code
        /// that reads AnticiposConSaldoCXP on a fresh instance must allow for null.
        /// </summary>
        private ListaCompraPago _pagos;
        private IList<AnticiposConSaldoCXP> _anticiposConSaldoCXP;
        private int _tipoPago;
        /// <summary>
        /// Serie and folio of the document this purchase was imported or copied from.
        /// _docuFuenteFolio is Int64, while _folioDocuFuenteActualizandoSaldo further down is int.
        /// A folio above int.MaxValue (2,147,483,647) therefore cannot move from the first into the
        /// second without an explicit narrowing conversion.
        /// </summary>
        string _docuFuenteSerie;
        Int64 _docuFuenteFolio;
        /// <summary>
        /// This backing field is public, so other code can assign it directly. Only an assignment
        /// through the DocumentoCabecera property raises the "DocumentoCabecera" notification.
        /// </summary>
        public CompraDTO _documentoCabecera;        
        /// <summary>
        /// Holds other Compra instances, not DTOs, so each entry carries its own Detalle and
        /// computed totals. It starts null.
        /// </summary>
        private IList<Compra> _documentosFuenteActualizandoSaldos;
        string _serieDocuFuenteActualizandoSaldo;
        int _folioDocuFuenteActualizandoSaldo;
        private TipoComprobanteCompra _docuFuenteTipo;
        /// <summary>
        /// Stores the prorated global discount. This class neither computes it nor subtracts it
        /// from Total or TotalSubtotal; it is only held and exposed through
        /// DescuentoGlobalProrrateado.
        /// </summary>
        decimal _descuentoGlobalProrrateado;
        /// <summary>
        /// _documentoAfectaCxpFolio is nullable, so an absent folio reads as null. _afectaFolio
        /// further down is a plain Int64 whose unset value is 0.
        /// </summary>
        string _documentoAfectaCxpSerie;
        Int64? _documentoAfectaCxpFolio;
        /// <summary>
        /// Printing switches for the pagaré text, observations and global comment. They are only
        /// stored here, and nothing in this class reads them to build output.
        /// </summary>
        bool _textoPagare;
        bool _textoObservaciones;
        bool _imprimirComentarioGlobal;
        /// <summary>
        /// _costoCompra and _observacionesCancelacion are plain stored values. CostoCompra is not
        /// derived from Detalle, unlike Total or TotalSubtotal.
        /// </summary>
        decimal _costoCompra;
        string _observacionesCancelacion;
        /// <summary>
        /// The setters of TasaIEPS, TasaISRRetenido, TasaIVARetenido, TasaIVATrasladado and
        /// TotalExento store into these five fields and raise no notification. The getters of those
        /// properties derive their results from Detalle on every read instead.
        /// </summary>
        decimal _tasaIEPS;
        decimal _tasaISRRetenido;
        decimal _tasaIVARetenido;
        decimal _tasaIVATrasladado;
        decimal _totalExento;       
        /// <summary>
        /// _tipoEntrega and _conductoEntrega are created by the constructor, so both start as empty
        /// objects rather than null.
        /// </summary>
        TipoEntregaProveedor _tipoEntrega; 
        ConductoEntrega _conductoEntrega;

        /// <summary>
        /// Free-text comment and verdict. The invoiced, received and claimed quantities that follow
        /// are strings, not numbers, so no arithmetic or validation is done on them in this class.
        /// </summary>
        string _textoComentario;

        string _textoVeredicto;

        string _cantidadFacturada;

        string _cantidadRecibida;

        string _cantidadReclamada;

        /// <summary>
        /// _fechaEntrega is separate from _usuarioEntregaFecha. Setting one does not set the other.
        /// </summary>
        DateTime? _fechaEntrega;

        /// <summary>
        /// Delivery, reception, elaboration, update and authorization each pair a UsuarioDTO with
        /// its own nullable date and a separate nullable hour. Of these users only _usuarioElabora
        /// is created by the constructor; the rest start null.
        /// </summary>
        UsuarioDTO _usuarioEntrega;

        DateTime? _usuarioEntregaFecha;

        DateTime? _usuarioEntregaHora;

        UsuarioDTO _usuarioRecibe;

        /// <summary>
        /// A plain string held alongside _usuarioRecibe. Setting either one leaves the other
        /// unchanged.
        /// </summary>
        string _nombreUsuarioRecibeMercancia;

        DateTime? _usuarioRecibeFecha;

        DateTime? _usuarioRecibeHora;

        UsuarioDTO _usuarioElabora;
        UsuarioDTO _usuarioActualizo;

        DateTime? _usuarioActualizoFecha;

        DateTime? _usuarioActualizoHora;

        DateTime? _usuarioElaboraFecha;

        DateTime? _usuarioElaboraHora;

        UsuarioDTO _usuarioAutoriza;

        DateTime? _usuarioAutorizaFecha;

        DateTime? _usuarioAutorizaHora;

        /// <summary>
        /// Linked inventory and accounts-payable movements. Neither is created by the constructor,
        /// so both start null.
        /// </summary>
        MovimientoInventario _movimientoInventario;
        MovimientoCXP _movimientoCXP;

        /// <summary>
        /// The line list that every computed total and tax getter reads. The constructor creates it
        /// empty, so on a new instance those totals are 0 until lines are added.
        /// </summary>
        ListaCompraDetalle _detalle;

        /// <summary>
        /// Its property is named TipoComprobanteCompra but is typed TipoComprobanteCompraDTO.
        /// _docuFuenteTipo and _tipoComprobanteCompraCopia use the TipoComprobanteCompra type
        /// instead, so values cannot be assigned between them without converting.
        /// </summary>
        TipoComprobanteCompraDTO _tipoComprobanteCompra;

        /// <summary>
        /// The constructor creates _otros. _etiquetasCartaPorte is not created there and starts
        /// null.
        /// </summary>
        ListaCompraOtro _otros;
        ListaCompraCartaPorte _etiquetasCartaPorte;

        DateTime? _fechaCancelacion;
        DateTime? _horaCancelacion;

        /// <summary>
        /// Path and name of the report used to display or print this document. Both are stored
        /// strings with no default, so both start null.
        /// </summary>
        string _rutaReporte;
        string _nombreReporte;

        bool _impreso;
   	    string _ordenCompraProveedor;
	    DateTime? _ordenCompraFecha;
        /// <summary>
        /// These fields receive whatever is passed to the matching property setters. The getters of
        /// Total, TotalSubtotal and the tax totals compute their results from Detalle on each read.
        /// </summary>
        decimal _total;
        decimal _totalSubtotal;
        decimal _totalIvaTrasladado;
        decimal _totalIepsTrasladado;
        decimal _totalIsrRetenido;
        decimal _totalIvaRetenido;
		/// <summary>
		/// Inventory account, buyer and worker are stored objects with no default. All three start
		/// null.
		/// </summary>
		private CuentaInventario _cuentaInventario;
        UsuarioDTO _comprador;
        UsuarioDTO _trabajador;

        /// <summary>
        /// _cancelarCeros is a stored flag and _pagoA a stored int. No logic in this class reads
        /// either one.
        /// </summary>
        bool _cancelarCeros;
        int _pagoA;
        Usuario _operador;
        Tractor _tractor;
        Remolque _remolque;
		/// <summary>
		/// Starts as an empty string, so NumeroGuia reads "" rather than null on a new instance,
		/// unlike most string fields here.
		/// </summary>
		string _numeroGuia="";
        /// <summary>
        /// The MontoDecimales* amounts (general, IEPS, ILT, ISR and IVAR) are only stored. None of
        /// them is added into Total or into any of the computed tax totals.
        /// </summary>
        decimal _montoDecimalesSumar;
        decimal _montoDecimalesIEPSSumar;
        TipoComprobanteCompra _tipoComprobanteCompraCopia;
        decimal _montoDecimalesILTSumar;
        decimal _montoDecimalesISRSumar;
        decimal _montoDecimalesIVARSumar;
        /// <summary>
        /// Serie and folio of the document this one was copied from. _folioDocumentoCopia is Int64
        /// and 0 until set.
        /// </summary>
        string _serieDocumentoCopia;
        Int64 _folioDocumentoCopia;
        /// <summary>
        /// Variable que determinara si los precios ya incluyen iva
        /// </summary>
        bool _ivaIncluido;
        /// <summary>
        /// Created by the constructor. The CargosExtras setter raises no change notification when
        /// the list is replaced.
        /// </summary>
        ListaCargoExtraCompra _cargosExtras;
        string _facturaProveedor;
        string _numeroNotaCredito;
        int numPagAntRel;
        /// <summary>
        /// Starts as string.Empty, so IdsComprobantesCopiados reads "" rather than null on a new
        /// instance.
        /// </summary>
        private string _idsComprobantesCopiados = string.Empty;
        bool _noImprimirPrecios;
        /// <summary>
        /// Parcel carrier and department objects. Neither is created by the constructor.
        /// </summary>
        Paqueteria _paqueteria;
        Departamento _departamento;
		/// <summary>
		/// Import data: pedimento number, import date, customs agency and customs office. All are
		/// stored as entered, and only the date is typed (nullable).
		/// </summary>
		string _numPedimento;
        DateTime? _fechaImportacion;
        string _agenciaAduanal;
        string _aduana;
        decimal _porcPrecioVenta;
        decimal _porcientoIVA;
        bool _estadoProcesado;
        /// <summary>
        /// Early-payment terms: percentage, number of days and a nullable date. All three are
        /// stored independently, and this class does not derive FechaProntoPago from
        /// NumDiasProntoPago.
        /// </summary>
        ConceptoCargoAbonoCuentaPorPagar _concepto;
        decimal _porcDescProntoPago;
        int _numDiasProntoPago;
        DateTime? _fechaProntoPago;
        CuentaCompra _cuentaCompra;
        Proyecto _proyecto;
        FaseProyecto _faseProyecto;
        OrigenDestino _origenDestino;
        /// <summary>
        /// Flags for copy state and list selection, plus the id of the linked purchase order. All
        /// are only stored here.
        /// </summary>
        bool _estaCopiado;
        bool _seleccionado;
        Int64 _idOrdenCompra;

        /// <summary>
        /// _importeDescuentoGen and _subTotalQueGravaIvaCompra are stored amounts. Neither is
        /// computed from Detalle in this class.
        /// </summary>
        decimal _importeDescuentoGen;
        decimal _subTotalQueGravaIvaCompra;

        /// <summary>
        /// The accounting account and the cost centre are each kept twice, as an int id and as a
        /// string. Nothing here keeps each pair consistent, so code that changes one must set the
        /// other too.
        /// </summary>
        string _referencia;
        string _cuentaContable;
        int _idCuentaContable;
       int _idCentroCosto;
        string _centroCosto;
        /// <summary>
        /// Two independent flags. Nothing in this class stops both from being true, or both false,
        /// at the same time.
        /// </summary>
        bool _esPreventivo;
        bool _esCorrectivo;
        string _comentariosVisita;
        string _comentarioTablero;

       

        /// <summary>
        /// Stored total weight. It is not summed from Detalle, unlike the monetary totals.
        /// </summary>
        decimal _totalCantidadKilos;
       
        /// <summary>
        /// Backs ProcesoInventario. Unlike the surrounding fields it has no leading underscore.
        /// </summary>
        bool procesoInventario;

        /// <summary>
        /// Vehicle purchase data: movement type, vehicle, driver, and the marcador readings, with
        /// the horometro readings kept further down. All are plain stored values, and nothing
        /// checks that a current reading is at least the previous one.
        /// </summary>
        TipoCompraVehiculos _tipoMovimientoVehiculo;
        Vehiculo _vehiculo;
        Chofer _chofer;
        decimal _marcadorVehiculo;
        decimal _marcadorAnterior;
        decimal _marcadorActual;
        bool _esGasolina;
        string _comentarioMarcadoSurtido;
        string _contactosOrdenCompra;
        string _cuentaBancoProveedor;
        /// <summary>
        /// _metodoPagoSAT is a plain int, while use and payment form further down are typed as
        /// c_UsoCFDI and c_FormaPago. Code moving between them has to convert explicitly.
        /// </summary>
        int _metodoPagoSAT;
        /// <summary>
        /// Month and year are stored apart from FechaEmision. Setting the emission date does not
        /// update them.
        /// </summary>
        int _mes;
        int _anio;
        /// <summary>
        /// Platform-submission state. The deadline is nullable and is rendered by
        /// FechaLimiteEnvioPlataformaRender.
        /// </summary>
        bool _enviadaEnPlataforma;
        ServicioVehiculo _servicioVehiculo;
        DateTime? _fechaSalidaVehiculo;
        DateTime? _fechaEstimadaEntregaVehiculo;
        string _serieFoliosCopiados;
        bool _articulosCostoCero;
        bool _convertirAPesosCXP;
        bool _noGuardarTipoCambio;

        /// <summary>
        /// Stored switches that affect extra charges, multiple invoices per purchase, currency
        /// conversion for CXP and saving the exchange rate. No logic in this class reads them.
        /// </summary>
        bool _generaCarteraCargoExtra;
        bool _variasFacturasporCompra;
        decimal _totalImporteDescuento;
        bool _autorizado;
        decimal _horometroAnteriorVehiculo;
        decimal _horometroActualVehiculo;
        decimal _porcAlternativaPrecioVenta; // solo se carga de ORDEN DE COMPRA y no se almacena en BD
        bool _fechaEntregaMovCXP;
        bool _cuentaInventarioTC;
        string _idsComprasDetalles;

        c_UsoCFDI _usoCFDI;


        c_FormaPago _formaPagoSAT;
        bool _esParaEnvioPlataforma;
        DateTime? _fechaLimiteEnvioPlataforma;

        /// <summary>
        /// Target of the accounts-payable effect: account, document type and serie/folio.
        /// _afectaFolio is a non-nullable Int64, so 0 is its unset value.
        /// </summary>
        CuentaDeCuentaPorPagar _cuentaCXPAfecta;
        TipoComprobanteCompraDTO _tipoComprobanteAfecta;
        string _afectaSerie;
        Int64 _afectaFolio;

        ListaCompraAfecta _compraAfecta;
        /// <summary>
        /// Import and shipping details. The string fields are free text, and _eTDEnvio and
        /// _eTAMexicoEnvio are strings, not dates, so no date parsing happens here. The bool fields
        /// that follow are checklist marks, and _otrosEnvio pairs with the text in
        /// _descripcionOtrosEnvio.
        /// </summary>
        private bool _descuentoGlobalPorImporte;
        private string _entregaEnAgenciaAduanal;
        private AgenciaAduanera _agenciaAduanera;
        private string _condicionCompraEnvio;
        private string _origenProductoEnvio;
        private string _calidadProductoEnvio;
        private string _eTDEnvio;
        private string _origenEnvio;
        private string _eTAMexicoEnvio;
        private string _puertoDestinoEnvio;
        private string _condicionPagoEnvio;
        private string _observacionesImpEnvio;
        private string _detallePaqueteEnvio;
        private string _tarimasEnvio;
        private string _fabricanteEnvio;
        private bool _facturaEnvio;
        private bool _bajoEspecifAprobEnvio;
        private bool _mSDSFabricanteEnvio;
        private bool _listaEmpaqueEnvio;
        private bool _numeroRastreoEnvio;
        private bool _seguroCdMexicoEnvio;
        private bool _kosherEnvio;
        private bool _certificadoOrigenEnvio;
        private bool _certificadoFumigacionTarima;
        private bool _otrosEnvio;
        private string _descripcionOtrosEnvio;
        /// <summary>
        /// UUIDs for the purchase and for a note, each held as one string. This class does not
        /// split or validate them.
        /// </summary>
        private string _uUIDs;
        private string _uUIDsNota;
        /// <summary>
        /// Ids of captured pólizas, two for the document and two for its cancellation. They are
        /// nullable ints that stay null until assigned.
        /// </summary>
        private int? _idCapturaPoliza;
        private int? _idCapturaPoliza2;

        private int? _idCapturaPolizaCancelada;
        private int? _idCapturaPoliza2Cancelada;
        private bool _tieneXML;

        private InformacionMedicaCompra _informacionMedica;
        #endregion

        #region Propiedades

        /// <summary>
        /// Plain stored reading with notification. No ordering against HorometroActualVehiculo is
        /// enforced.
        /// </summary>
        public decimal HorometroAnteriorVehiculo
        {
            get { return _horometroAnteriorVehiculo; }
            set
            {
                _horometroAnteriorVehiculo = value;
                this.RaisePropertyChange("HorometroAnteriorVehiculo");
            }
        }
        public decimal HorometroActualVehiculo
        {
            get { return _horometroActualVehiculo; }
            set
            {
                _horometroActualVehiculo = value;
                this.RaisePropertyChange("HorometroActualVehiculo");
            }
        }
        /// <summary>
        /// Stored flag, separate from UsuarioAutoriza and its date and hour. Setting one leaves the
        /// others unchanged.
        /// </summary>
        public bool Autorizado
        {
            get { return _autorizado; }
            set
            {
                _autorizado = value;
                this.RaisePropertyChange("Autorizado");
            }
        }
        /// <summary>
        /// Stored amount, not derived from Detalle. TotalDescuento is the property that sums the
        /// per-line discounts.
        /// </summary>
        public decimal TotalImporteDescuento
        {
            get { return _totalImporteDescuento; }
            set
            {
                _totalImporteDescuento = value;
                this.RaisePropertyChange("TotalImporteDescuento");
            }
        }
        public bool VariasFacturasporCompra
        {
            get { return _variasFacturasporCompra; }
            set
            {
                _variasFacturasporCompra = value;
                this.RaisePropertyChange("VariasFacturasporCompra");
            }
        }
        public bool GeneraCarteraCargoExtra
        {
            get { return _generaCarteraCargoExtra; }
            set
            {
                _generaCarteraCargoExtra = value;
                this.RaisePropertyChange("GeneraCarteraCargoExtra");
            }
        }
        /// <summary>
        /// These flags only store the value and notify. Any conversion or rate persistence they
        /// govern happens outside this class.
        /// </summary>
        public bool NoGuardarTipoCambio
        {
            get { return _noGuardarTipoCambio; }
            set
            {
                _noGuardarTipoCambio = value;
                this.RaisePropertyChange("NoGuardarTipoCambio");
            }
        }
        public bool ConvertirAPesosCXP
        {
            get { return _convertirAPesosCXP; }
            set
            {
                _convertirAPesosCXP = value;
                this.RaisePropertyChange("ConvertirAPesosCXP");
            }
        }
        public bool CuentaInventarioTC
        {
            get { return _cuentaInventarioTC; }
            set
            {
                _cuentaInventarioTC = value;
                this.RaisePropertyChange("CuentaInventarioTC");
            }
        }
        public decimal PorcAlternativaPrecioVenta
        {
            get { return _porcAlternativaPrecioVenta; }
            set
            {
                _porcAlternativaPrecioVenta = value;
                this.RaisePropertyChange("PorcAlternativaPrecioVenta");
            }
        }
        public bool ArticulosCostoCero
        {
            get { return _articulosCostoCero; }
            set
            {
                _articulosCostoCero = value;
                this.RaisePropertyChange("ArticulosCostoCero");
            }
        }

        /// <summary>
        /// A bool, not a date, despite its name. The setter notifies as "FechaEntregaMovCXP".
        /// </summary>
        public bool FechaEntregaMovCXP
        {
            get { return _fechaEntregaMovCXP; }
            set { _fechaEntregaMovCXP = value; this.RaisePropertyChange("FechaEntregaMovCXP"); }

        }
        /// <summary>
        /// A single string holding detail ids. It is not parsed here.
        /// </summary>
        public string IdsComprasDetalles
        {
            get { return _idsComprasDetalles;  }
            set { _idsComprasDetalles = value; this.RaisePropertyChange("IdsComprasDetalles"); }

        }
        /// <summary>
        /// Nullable vehicle departure date, stored with notification.
        /// </summary>
        public DateTime? FechaSalidaVehiculo
        {
            get { return _fechaSalidaVehiculo; }
            set { _fechaSalidaVehiculo = value; this.RaisePropertyChange("FechaSalidaVehiculo"); }

        }
        public string SerieFoliosCopiados
        {
            get { return _serieFoliosCopiados; }
            set { _serieFoliosCopiados = value; this.RaisePropertyChange("SerieFoliosCopiados"); }

        }
        public DateTime? FechaEstimadaEntregaVehiculo
        {
            get { return _fechaEstimadaEntregaVehiculo; }
            set { _fechaEstimadaEntregaVehiculo = value; this.RaisePropertyChange("FechaEstimadaEntregaVehiculo"); }

        }
        /// <summary>
        /// Linked vehicle service object. It is not created by the constructor, so it starts null.
        /// </summary>
        public ServicioVehiculo ServicioVehiculo
        {
            get { return _servicioVehiculo; }
            set { _servicioVehiculo = value; this.RaisePropertyChange("ServicioVehiculo"); }

        }
        public bool EnviadaEnPlataforma
        {
            get { return _enviadaEnPlataforma; }
            set
            {
                _enviadaEnPlataforma = value;
                this.RaisePropertyChange("EnviadaEnPlataforma");
            }
        }
        /// <summary>
        /// Stored month with notification. It is kept apart from FechaEmision.
        /// </summary>
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; this.RaisePropertyChange("Mes"); }
        }

        public int Anio
        {
            get { return _anio; }
            set { _anio = value; this.RaisePropertyChange("Anio"); }
        }
        /// <summary>
        /// Stored int. This class does not check it against any catalog.
        /// </summary>
        public int MetodoPagoSAT
        {
            get { return _metodoPagoSAT; }
            set { _metodoPagoSAT = value; this.RaisePropertyChange("MetodoPagoSAT"); }
        }
        public c_UsoCFDI UsoCFDI
        {
            get { return _usoCFDI; }
            set { _usoCFDI = value; this.RaisePropertyChange("UsoCFDI"); }
        }
        public c_FormaPago FormaPagoSAT
        {
            get { return _formaPagoSAT; }
            set { _formaPagoSAT = value; this.RaisePropertyChange("FormaPagoSAT"); }
        }
        /// <summary>
        /// Propiedad que almacena la cuenta bancaria del proveedor con el que se realiza el pago de la compra
        /// </summary>
        public string CuentaBancoProveedor
        {
            get { return _cuentaBancoProveedor; }
            set { _cuentaBancoProveedor = value; this.RaisePropertyChange("CuentaBancoProveedor"); }
        }
        public bool EsParaEnvioPlataforma
        {
            get { return _esParaEnvioPlataforma; }
            set { _esParaEnvioPlataforma = value; this.RaisePropertyChange("EsParaEnvioPlataforma"); }
        }
        public DateTime? FechaLimiteEnvioPlataforma
        {
            get { return _fechaLimiteEnvioPlataforma; }
            set { _fechaLimiteEnvioPlataforma = value; this.RaisePropertyChange("FechaLimiteEnvioPlataforma"); }
        }
        /// <summary>
        /// Read-only text for the deadline. It has no setter and raises no notification of its own,
        /// so views refresh it only when they re-read it.
        /// </summary>
        public string FechaLimiteEnvioPlataformaRender
        {
            get
            {

                // Returns "" when unset. Otherwise it uses "dd/MM/yyyy", where "/" is replaced by
                // the current culture's date separator, so day 5 of month 3 renders as 05,
                // separator, 03, separator, then the four-digit year.
                return this.FechaLimiteEnvioPlataforma == null ? "" : this.FechaLimiteEnvioPlataforma.Value.ToString("dd/MM/yyyy");

            }
        }
        /// <summary>
        /// Propiedad que almacena los datos de los contactos con el que se realiza la orden de compra para el proveedor
        /// </summary>
        public string ContactosOrdenCompra
        {
            get { return _contactosOrdenCompra; }
            set { _contactosOrdenCompra = value; this.RaisePropertyChange("ContactosOrdenCompra"); }
        }
        /// <summary>
        /// Propiedad que almacena un comentario del marcado de combustible
        /// </summary>
        public string ComentarioMarcadoSurtido
        {
            get { return _comentarioMarcadoSurtido; }
            set { _comentarioMarcadoSurtido = value; this.RaisePropertyChange("ComentarioMarcadoSurtido"); }
        }
        /// <summary>
        /// Stored flag. This class does not tie it to the marcador readings or to the vehicle.
        /// </summary>
        public bool EsGasolina
        {
            get { return _esGasolina; }
            set { _esGasolina = value; this.RaisePropertyChange("EsGasolina"); }
        }
        public decimal MarcadorAnterior
        {
            get { return _marcadorAnterior; }
            set { _marcadorAnterior = value; this.RaisePropertyChange("MarcadorAnterior"); }
        }
        public decimal MarcadorActual
        {
            get { return _marcadorActual; }
            set { _marcadorActual = value; this.RaisePropertyChange("MarcadorActual"); }
        }
        public decimal MarcadorVehiculo
        {
            get { return _marcadorVehiculo; }
            set { _marcadorVehiculo = value; this.RaisePropertyChange("MarcadorVehiculo"); }
        }
        /// <summary>
        /// Driver object, stored with notification and null until assigned.
        /// </summary>
        public Chofer Chofer
        {
            get { return _chofer; }
            set
            {
                _chofer = value; this.RaisePropertyChange("Chofer");
            }
        }
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set
            {
                _vehiculo = value; this.RaisePropertyChange("Vehiculo");
            }
        }
        public TipoCompraVehiculos TipoMovimientoVehiculo
        {
            get { return _tipoMovimientoVehiculo; }
            set
            {
                _tipoMovimientoVehiculo = value; this.RaisePropertyChange("TipoMovimientoVehiculo");
            }
        }

        /// <summary>
        /// Notifies as "ProcesoInventario" while backed by procesoInventario.
        /// </summary>
        public bool ProcesoInventario
        {
            get { return procesoInventario; }
            set
            {
                procesoInventario = value;
                this.RaisePropertyChange("ProcesoInventario");
            }
        }

        /// <summary>
        /// Stored weight total. Adding or removing lines does not update it.
        /// </summary>
        public decimal TotalCantidadKilos
        {
            get { return _totalCantidadKilos; }
            set
            {
                _totalCantidadKilos = value;
                this.RaisePropertyChange("TotalCantidadKilos");
            }
        }
        public string ComentarioTablero
        {
            get { return _comentarioTablero; }
            set
            {
                _comentarioTablero = value;
                this.RaisePropertyChange("ComentarioTablero");
            }
        }
        public string ComentariosVisita
        {
            get { return _comentariosVisita; }
            set
            {
                _comentariosVisita = value;
                this.RaisePropertyChange("ComentariosVisita");
            }
        }
        /// <summary>
        /// Id and text of the accounting account are set separately, each with its own
        /// notification.
        /// </summary>
        public int IdCuentaContable
        {
            get { return _idCuentaContable; }
            set
            {
                _idCuentaContable = value;
                this.RaisePropertyChange("IdCuentaContable");
            }
        }

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                _cuentaContable = value;
                this.RaisePropertyChange("CuentaContable");
            }
        }
        public string CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                this.RaisePropertyChange("CentroCosto");
            }
        }
        public int IdCentroCosto
        {
            get { return _idCentroCosto; }
            set { _idCentroCosto = value; this.RaisePropertyChange("IdCentroCosto"); }
        }

        /// <summary>
        /// EsPreventivo and EsCorrectivo are independent. Setting one does not clear the other.
        /// </summary>
        public bool EsPreventivo
        {
            get { return _esPreventivo; }
            set { _esPreventivo = value; this.RaisePropertyChange("EsPreventivo"); }
        }
        public bool EsCorrectivo
        {
            get { return _esCorrectivo; }
            set { _esCorrectivo = value; this.RaisePropertyChange("EsCorrectivo"); }
        }
        /// <summary>
        /// A string, kept alongside the AgenciaAduanera object below and the AgenciaAduanal string
        /// further down. The three are not kept in step.
        /// </summary>
        public string EntregaEnAgenciaAduanal
        {
            get { return _entregaEnAgenciaAduanal; }
            set { _entregaEnAgenciaAduanal = value; this.RaisePropertyChange("EntregaEnAgenciaAduanal"); }
        }
        public AgenciaAduanera AgenciaAduanera
        {
            get { return _agenciaAduanera; }
            set { _agenciaAduanera = value; this.RaisePropertyChange("AgenciaAduanera"); }
        }
        public string CondicionCompraEnvio
        {
            get { return _condicionCompraEnvio; }
            set { _condicionCompraEnvio = value; this.RaisePropertyChange("CondicionCompraEnvio"); }
        }
        public string OrigenProductoEnvio
        {
            get { return _origenProductoEnvio; }
            set { _origenProductoEnvio = value; this.RaisePropertyChange("OrigenProductoEnvio"); }
        }
        public string CalidadProductoEnvio
        {
            get { return _calidadProductoEnvio; }
            set { _calidadProductoEnvio = value; this.RaisePropertyChange("CalidadProductoEnvio"); }
        }
        public string ETDEnvio
        {
            get { return _eTDEnvio; }
            set { _eTDEnvio = value; this.RaisePropertyChange("ETDEnvio"); }
        }
        public string OrigenEnvio
        {
            get { return _origenEnvio; }
            set { _origenEnvio = value; this.RaisePropertyChange("OrigenEnvio"); }
        }
        public string ETAMexicoEnvio
        {
            get { return _eTAMexicoEnvio; }
            set { _eTAMexicoEnvio = value; this.RaisePropertyChange("ETAMexicoEnvio"); }
        }
        public string PuertoDestinoEnvio
        {
            get { return _puertoDestinoEnvio; }
            set { _puertoDestinoEnvio = value; this.RaisePropertyChange("PuertoDestinoEnvio"); }
        }
        public string CondicionPagoEnvio
        {
            get { return _condicionPagoEnvio; }
            set { _condicionPagoEnvio = value; this.RaisePropertyChange("CondicionPagoEnvio"); }
        }
        public string ObservacionesImpEnvio
        {
            get { return _observacionesImpEnvio; }
            set { _observacionesImpEnvio = value; this.RaisePropertyChange("ObservacionesImpEnvio"); }
        }
        public string DetallePaqueteEnvio
        {
            get { return _detallePaqueteEnvio; }
            set { _detallePaqueteEnvio = value; this.RaisePropertyChange("DetallePaqueteEnvio"); }
        }
        public string TarimasEnvio
        {
            get { return _tarimasEnvio; }
            set { _tarimasEnvio = value; this.RaisePropertyChange("TarimasEnvio"); }
        }
        public string FabricanteEnvio
        {
            get { return _fabricanteEnvio; }
            set { _fabricanteEnvio = value; this.RaisePropertyChange("FabricanteEnvio"); }
        }
        /// <summary>
        /// Shipping-document checklist mark, stored with notification like the other bool envio
        /// flags.
        /// </summary>
        public bool FacturaEnvio
        {
            get { return _facturaEnvio; }
            set { _facturaEnvio = value; this.RaisePropertyChange("FacturaEnvio"); }
        }
        public bool BajoEspecifAprobEnvio
        {
            get { return _bajoEspecifAprobEnvio; }
            set { _bajoEspecifAprobEnvio = value; this.RaisePropertyChange("BajoEspecifAprobEnvio"); }
        }
        public bool MSDSFabricanteEnvio
        {
            get { return _mSDSFabricanteEnvio; }
            set { _mSDSFabricanteEnvio = value; this.RaisePropertyChange("MSDSFabricanteEnvio"); }
        }
        public bool ListaEmpaqueEnvio
        {
            get { return _listaEmpaqueEnvio; }
            set { _listaEmpaqueEnvio = value; this.RaisePropertyChange("ListaEmpaqueEnvio"); }
        }
        public bool NumeroRastreoEnvio
        {
            get { return _numeroRastreoEnvio; }
            set { _numeroRastreoEnvio = value; this.RaisePropertyChange("NumeroRastreoEnvio"); }
        }
        public bool SeguroCdMexicoEnvio
        {
            get { return _seguroCdMexicoEnvio; }
            set { _seguroCdMexicoEnvio = value; this.RaisePropertyChange("SeguroCdMexicoEnvio"); }
        }
        public bool KosherEnvio
        {
            get { return _kosherEnvio; }
            set { _kosherEnvio = value; this.RaisePropertyChange("KosherEnvio"); }
        }
        public bool CertificadoOrigenEnvio
        {
            get { return _certificadoOrigenEnvio; }
            set { _certificadoOrigenEnvio = value; this.RaisePropertyChange("CertificadoOrigenEnvio"); }
        }
        public bool CertificadoFumigacionTarima
        {
            get { return _certificadoFumigacionTarima; }
            set { _certificadoFumigacionTarima = value; this.RaisePropertyChange("CertificadoFumigacionTarima"); }
        }
        public bool OtrosEnvio
        {
            get { return _otrosEnvio; }
            set { _otrosEnvio = value; this.RaisePropertyChange("OtrosEnvio"); }
        }
        public string DescripcionOtrosEnvio
        {
            get { return _descripcionOtrosEnvio; }
            set { _descripcionOtrosEnvio = value; this.RaisePropertyChange("DescripcionOtrosEnvio"); }
        }

        /// <summary>
        /// UUIDs as a single string, stored with notification.
        /// </summary>
        public string UUIDs
        {
            get { return _uUIDs; }
            set { _uUIDs = value; this.RaisePropertyChange("UUIDs"); }
        }

        /// <summary>
        /// UUIDsNota is the only member in this class that carries [DataMember].
        /// </summary>
        [DataMember]
        public string UUIDsNota
        {
            get { return _uUIDsNota; }
            set { _uUIDsNota = value; this.RaisePropertyChange("UUIDsNota"); }
        }

        /// <summary>
        /// The lower-case property name is passed unchanged as the notification name
        /// "idCapturaPoliza", so listeners must match that casing.
        /// </summary>
        public int? idCapturaPoliza
        {
            get { return _idCapturaPoliza; }
            set { _idCapturaPoliza = value; this.RaisePropertyChange("idCapturaPoliza"); }
        }

        public int? idCapturaPoliza2
        {
            get { return _idCapturaPoliza2; }
            set { _idCapturaPoliza2 = value; this.RaisePropertyChange("idCapturaPoliza2"); }
        }

        /// <summary>
        /// Póliza ids tied to cancellation. They are set independently of FechaCancelacion and
        /// HoraCancelacion.
        /// </summary>
        public int? idCapturaPolizaCancelada
        {
            get { return _idCapturaPolizaCancelada; }
            set { _idCapturaPolizaCancelada = value; this.RaisePropertyChange("idCapturaPolizaCancelada"); }
        }

        public int? idCapturaPoliza2Cancelada
        {
            get { return _idCapturaPoliza2Cancelada; }
            set { _idCapturaPoliza2Cancelada = value; this.RaisePropertyChange("idCapturaPoliza2Cancelada"); }
        }
        public bool TieneXML
        {
            get { return _tieneXML; }
            set
            {
                _tieneXML = value;
                this.RaisePropertyChange("TieneXML");
            }
        }
        /// <summary>
        /// Medical information object, stored with notification and null by default.
        /// </summary>
        public InformacionMedicaCompra InformacionMedica
        {
            get { return _informacionMedica; }
            set
            {
                _informacionMedica = value;
                this.RaisePropertyChange("InformacionMedica");
            }
        }
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; this.RaisePropertyChange("Referencia"); }
        }
        /// <summary>
        /// Stored general discount amount. It is not recomputed from lines or from TotalDescuento.
        /// </summary>
        public decimal ImporteDescuentoGen
        {
            get { return _importeDescuentoGen; }
            set { _importeDescuentoGen = value; this.RaisePropertyChange("ImporteDescuentoGen"); }
        }
        public decimal SubTotalQueGravaIvaCompra
        {
            get { return _subTotalQueGravaIvaCompra; }
            set { _subTotalQueGravaIvaCompra = value; this.RaisePropertyChange("SubTotalQueGravaIvaCompra"); }
        }
        public bool DescuentoGlobalPorImporte
        {
            get { return _descuentoGlobalPorImporte; }
            set { _descuentoGlobalPorImporte = value; this.RaisePropertyChange("DescuentoGlobalPorImporte"); }
        }
        /// <summary>
        /// List of affected purchases. It is not created by the constructor, so it starts null.
        /// </summary>
        public ListaCompraAfecta CompraAfecta
        {
            get { return _compraAfecta; }
            set { _compraAfecta = value; this.RaisePropertyChange("CompraAfecta"); }
        }

         public CuentaDeCuentaPorPagar CuentaCXPAfecta
        {
            get { return _cuentaCXPAfecta; }
            set { _cuentaCXPAfecta = value; this.RaisePropertyChange("CuentaCXPAfecta"); }
        }
        public TipoComprobanteCompraDTO TipoComprobanteAfecta
        {
            get { return _tipoComprobanteAfecta; }
            set { _tipoComprobanteAfecta = value; this.RaisePropertyChange("TipoComprobanteAfecta"); }
        }
        public string AfectaSerie
        {
            get { return _afectaSerie; }
            set { _afectaSerie = value; this.RaisePropertyChange("AfectaSerie"); }
        }
        /// <summary>
        /// Non-nullable folio, so 0 means unset. Compare DocumentoAfectaCxpFolio, which uses null.
        /// </summary>
        public Int64 AfectaFolio
        {
            get { return _afectaFolio; }
            set { _afectaFolio = value; this.RaisePropertyChange("AfectaFolio"); }
        }

        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; this.RaisePropertyChange("Concepto"); }
        }

        public decimal PorcDescProntoPago
        {
            get { return _porcDescProntoPago; }
            set { _porcDescProntoPago = value; this.RaisePropertyChange("PorcDescProntoPago"); }
        }
        public int NumDiasProntoPago
        {
            get { return _numDiasProntoPago; }
            set { _numDiasProntoPago = value; this.RaisePropertyChange("NumDiasProntoPago"); }
        }
        /// <summary>
        /// Nullable date stored as given. No calculation from NumDiasProntoPago happens here.
        /// </summary>
        public DateTime? FechaProntoPago
        {
            get { return _fechaProntoPago; }
            set { _fechaProntoPago = value; this.RaisePropertyChange("FechaProntoPago"); }
        }
        public CuentaCompra CuentaCompra
        {
            get { return _cuentaCompra; }
            set { _cuentaCompra = value; this.RaisePropertyChange("CuentaCompra"); }
        }
        /// <summary>
        /// Reads "" on a new instance because its backing field is initialised to string.Empty.
        /// </summary>
        public string IdsComprobantesCopiados
        {
            get { return _idsComprobantesCopiados; }
            set { _idsComprobantesCopiados = value; this.RaisePropertyChange("IdsComprobantesCopiados"); }
        }

        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; this.RaisePropertyChange("Proyecto"); }
        }


        public FaseProyecto FaseProyecto
        {
            get { return _faseProyecto; }
            set { _faseProyecto = value; this.RaisePropertyChange("FaseProyecto"); }
        }

        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; this.RaisePropertyChange("OrigenDestino"); }
        }

        /// <summary>
        /// Copy and selection flags, each stored with notification.
        /// </summary>
        public bool EstaCopiado
        {
            get { return _estaCopiado; }
            set { _estaCopiado = value; this.RaisePropertyChange("EstaCopiado"); }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; this.RaisePropertyChange("Seleccionado"); }
        }

        /// <summary>
        /// Int64 id of the related purchase order. It is 0 until set.
        /// </summary>
        public Int64 IdOrdenCompra
        {
            get { return _idOrdenCompra; }
            set { _idOrdenCompra = value; this.RaisePropertyChange("IdOrdenCompra"); }
        }
        /// <summary>
        /// Determina si la SolicitudCompra ya fue procesada a una OrdenCompra
        /// </summary>
        public bool EstadoProcesado
        {
            get { return _estadoProcesado; }
            set { _estadoProcesado = value; this.RaisePropertyChange("EstadoProcesado"); }
        }

        public Paqueteria Paqueteria
        {
            get { return _paqueteria; }
            set { _paqueteria = value; this.RaisePropertyChange("Paqueteria"); }
        }
        /// <summary>
        /// Identificador del departamento al que pertenece la compra
        /// </summary>
        public Departamento Departamento
        {
            get { return _departamento; }
            set { _departamento = value; this.RaisePropertyChange("Departamento"); }
        }

        

		/// <summary>
		/// Pedimento number as text, stored with notification.
		/// </summary>
		public string NumPedimento
        {
            get { return _numPedimento; }
            set
            {
                _numPedimento = value;
                this.RaisePropertyChange("NumPedimento");
            }
        }

        public DateTime? FechaImportacion
        {
            get { return _fechaImportacion; }
            set
            {
                _fechaImportacion = value;
                this.RaisePropertyChange("FechaImportacion");
            }
        }

        public string AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set
            {
                _agenciaAduanal = value;
                this.RaisePropertyChange("AgenciaAduanal");
            }
        }

        public string Aduana
        {
            get { return _aduana; }
            set
            {
                _aduana = value;
                this.RaisePropertyChange("Aduana");
            }
        }
        /// <summary>
        /// Se usa para Precio Venta cuando se traslada la OrdenCompra a Compra
        /// </summary>
        public decimal PorcPrecioVenta
        {
            get { return _porcPrecioVenta; }
            set
            {
                _porcPrecioVenta = value;
                this.RaisePropertyChange("PorcPrecioVenta");
            }
        }
        /// <summary>
        /// Se usa para IVA cuando se traslada la OrdenCompra a Compra
        /// </summary>
        public decimal PorcientoIVA
        {
            get { return _porcientoIVA; }
            set
            {
                _porcientoIVA = value;
                this.RaisePropertyChange("PorcientoIVA");
            }
        }

        /// <summary>
        /// Reads "" on a new instance because its backing field is initialised with an empty
        /// string.
        /// </summary>
        public string NumeroGuia
        {
            get { return _numeroGuia; }
            set { _numeroGuia = value; this.RaisePropertyChange("NumeroGuia"); }
        }
        /// <summary>
        /// Define si los precios se imprimiran
        /// </summary>
        public bool NoImprimirPrecios
        {
            // The getter returns the stored flag. The setter raises no change notification, so a
            // view bound to it does not refresh when code changes it.
            get { return _noImprimirPrecios; }
            set { _noImprimirPrecios = value; }
        }

         public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set
            {
                _facturaProveedor = value;
                this.RaisePropertyChange("FacturaProveedor");
            }
        }
        public string NumeroNotaCredito
        {
            get { return _numeroNotaCredito; }
            set
            {
                _numeroNotaCredito = value;
                this.RaisePropertyChange("NumeroNotaCredito");
            }
        }
        /// <summary>
        /// Numero de Pagos Anticipados Relacionados
        /// </summary>

        public int NumPagAntRel
        {
            get { return numPagAntRel; }
            set { numPagAntRel = value; this.RaisePropertyChange("NumPagAntRel"); }
        }

        /// <summary>
        /// The list is replaced without a change notification. The constructor creates the initial
        /// list.
        /// </summary>
        public ListaCargoExtraCompra CargosExtras
        {
            get { return _cargosExtras; }
            set { _cargosExtras = value; }
        }


       
        /// <summary>
        /// The setter stores the id without raising a change notification.
        /// </summary>
        public Int64 IdComprobantePendiendte
        {
            get { return _idComprobantePendiendte; }
            set { _idComprobantePendiendte = value; }
        }

          /// <summary>
        /// Propiedad que obtiene o establece la empresa a la que pertenece el usuario
        /// </summary>
        public EmpresaDTO Empresa
        {
            // Starts as the EmpresaDTO created by the constructor.
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el estatus en el que se encuentra la Compra
        /// </summary>
        public EstatusCompra EstatusCompras
        {
            // The property is named EstatusCompras, but the notification it raises carries the
            // name "EstatusCompra". Listeners must watch that string.
            get { return _estatusCompra; }
            set { _estatusCompra = value; RaisePropertyChange("EstatusCompra"); }
        }
        
        public TipoComprobanteCompra TipoComprobanteCompraCopia
        {
            get { return _tipoComprobanteCompraCopia; }
            set { _tipoComprobanteCompraCopia = value; this.RaisePropertyChange("TipoComprobanteCompraCopia"); }
        }

        /// <summary>
        /// Int id of the serie, stored apart from the Serie text. Changing one does not change the
        /// other.
        /// </summary>
        public int IdSerie
        {
            get { return _idSerie; }
            set { _idSerie = value; this.RaisePropertyChange("IdSerie"); }
        }
        public string SerieDocumentoCopia
        {
            get { return _serieDocumentoCopia; }
            set { _serieDocumentoCopia = value; this.RaisePropertyChange("SerieDocumentoCopia"); }
        }
        public Int64 FolioDocumentoCopia
        {
            get { return _folioDocumentoCopia; }
            set { _folioDocumentoCopia = value; this.RaisePropertyChange("FolioDocumentoCopia"); }
        }

        /// <summary>
        /// Propiedad que identifica el origen de la orden
        /// </summary>
 
        public SucursalDTO Sucursal
        {
            // Starts as the SucursalDTO created by the constructor.
            get { return _sucursal; }
            set { _sucursal = value; this.RaisePropertyChange("Sucursal"); }
        }
		  /// <summary>
        /// Sucursal, se usa cuando es un Importar a Compra
        /// 
        /// </summary>
        public SucursalDTO SucursalCopia
        {
            get { return _sucursalCopia; }
            set { _sucursalCopia = value; this.RaisePropertyChange("SucursalCopia"); }
        }
        /// <summary>
        /// Destination branch. It is not created by the constructor, so it is null until set.
        /// </summary>
        public SucursalDTO SucursalDestino
        {
            get { return _sucursalDestino; }
            set
            {
                _sucursalDestino = value;
                this.RaisePropertyChange("SucursalDestino");
            }
        }

        /// <summary>
        /// Propiedad que obtiene el identificador de la compra
        /// </summary>
        public Int64 Id
        {
            // Int64 id with notification. It is 0 on a new instance.
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor de la serie de la compra
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor del folio de la compra
        /// </summary>
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        /// <summary>
        /// Written only by the SerieFolio setter.
        /// </summary>
        private string _serieFolio;
        public string SerieFolio
        {
            get
            {
                // Concatenates with no separator, so Serie "A" and Folio 125 give "A125". A null
                // Serie contributes nothing and gives "125", and an unset Folio adds "0".
                return this.Serie + this.Folio.ToString();
            }
            // Assignment stores into _serieFolio and raises no notification. The getter above
            // still builds its text from Serie and Folio.
            set { _serieFolio = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor de la compra
        /// </summary>
        public bool Estado
        {
            // Stored flag, independent of EstatusCompras.
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece la fecha de emision de la compra
        /// </summary>
        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; this.RaisePropertyChange("FechaEmision"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece la fecha de emision del comprobante del proveedor
        /// </summary>
        public DateTime? FechaEmisionProveedor
        {
            get { return _fechaEmisionProveedor; }
            set { _fechaEmisionProveedor = value; this.RaisePropertyChange("FechaEmisionProveedor"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor que indica si la Compra se generara un documento en formato PDF 
        /// para confirmar los datos antes de actualizar el saldo de la cuenta por cobrar
        /// </summary>
        public bool EsVistaPrevia
        {
            // Stored switch only. This class does not generate any document from it.
            get { return _esVistaPrevia; }
            set { _esVistaPrevia = value; this.RaisePropertyChange("EsVistaPrevia"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor que indica si la Compra no afecta la lista de precios
        /// </summary>
        public bool NoAfectaListaPrecio
        {
            get { return _noAfectaListaPrecio; }
            set { _noAfectaListaPrecio = value; this.RaisePropertyChange("NoAfectaListaPrecio"); }
        }

        /// <summary>
        /// Propiedad para el manejo de la LP que se afectara en el proceso de traslado entre documentos
        /// </summary>
        public bool ActualizarMatenimiento
        {
            // Stored flag, independent of ListaPrecioAfecta and NoAfectaListaPrecio.
            get
            {
                return _actualizarMatenimiento;
            }
            set
            {
                _actualizarMatenimiento = value;
                this.RaisePropertyChange("ActualizarMatenimiento");
            }
        }
        /// <summary>
        /// Int number of the price list, stored with notification. It is 0 until set.
        /// </summary>
        public int ListaPrecioAfecta
        {
            get
            {
                return _listaPrecioAfecta;
            }
            set
            {
                _listaPrecioAfecta = value;
                this.RaisePropertyChange("ListaPrecioAfecta");
            }
        }

        /// <summary>
        /// Propiedad que obtiene o establece la hora de emisión de la compra a crédito
        /// </summary>
        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; this.RaisePropertyChange("HoraEmision"); }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna al proveedor afecto en la CXP
        /// </summary>
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; this.RaisePropertyChange("Proveedor"); }
        }
        public ConsignadoA ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; this.RaisePropertyChange("ConsignadoA"); }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna la moneda en la que se realiza la compra
        /// </summary>
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; this.RaisePropertyChange("Moneda"); }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna el tipo de cambio con el que se realiza la compra
        /// </summary>
        public decimal TipoCambio
        {
            // Stored rate only. None of the computed totals multiplies by it.
            get { return _tipoCambio; }
            set { _tipoCambio = value; this.RaisePropertyChange("TipoCambio"); }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna el pago que se efectua
        /// </summary>
        public ListaCompraPago Pagos
        {
            // Starts as the ListaCompraPago created by the constructor. Replacing it raises
            // "Pagos".
            get { return _pagos; }
            set { _pagos = value; this.RaisePropertyChange("Pagos"); }
        }
        /// <summary>
        /// Not created by the constructor, so it reads null until assigned.
        /// </summary>
        public IList<AnticiposConSaldoCXP> AnticiposConSaldoCXP
        {
            get { return _anticiposConSaldoCXP; }
            set
            {
                _anticiposConSaldoCXP = value;
                this.RaisePropertyChange("AnticiposConSaldoCXP");
            }
        }
        /// <summary>
        /// Se prorratea el descuento de forma lineal para poder afectar los impuestos en el detalle
        /// Ademas se desglosa entre IEPS y IVA para poder inducir previo a la prorrateada
        /// </summary>
        public decimal DescuentoGlobalProrrateado
        {
            // Returns the stored value. Nothing in this class derives it from Detalle.
            get
            {
                return _descuentoGlobalProrrateado;
            }
            set
            {
                _descuentoGlobalProrrateado = value;
                this.RaisePropertyChange("DescuentoGlobalProrrateado");
            }
        }
        /// <summary>
        /// Propiedad que obtiene o establece el tipo de pago de la orden
        /// </summary>
        public int TipoPago
        {
            // Stored int, 0 until set.
            get { return _tipoPago; }
            set { _tipoPago = value; RaisePropertyChange("TipoPago"); }
        }
        /// <summary>
        /// Propiedad para manejo de referencias de Compras
        /// Se usa cuando es un Importar Compra o una Copia
        /// </summary>
        public string DocuFuenteSerie
        {
            get { return _docuFuenteSerie; }
            set
            {
                _docuFuenteSerie = value; this.RaisePropertyChange("DocuFuenteSerie");
            }
        }

        /// <summary>
        /// Propiedad para manejo de referencias de Compras
        /// Se usa cuando es un Importar Compra o una Copia
        /// </summary>
        public Int64 DocuFuenteFolio
        {
            get { return _docuFuenteFolio; }
            set
            {
                _docuFuenteFolio = value; this.RaisePropertyChange("DocuFuenteFolio");
            }
        }
         
      public CompraDTO DocumentoCabecera
        {
            // Returns the public field _documentoCabecera, which can also be written without
            // notification.
            get { return _documentoCabecera; }
            set { _documentoCabecera = value; this.RaisePropertyChange("DocumentoCabecera"); }
        }
        /// <summary>
        /// A list of full Compra objects. Replacing the list raises
        /// "DocumentosFuenteActualizandoSaldos", but adding to it does not pass through this
        /// setter.
        /// </summary>
        public IList<Compra> DocumentosFuenteActualizandoSaldos
        {
            get { return _documentosFuenteActualizandoSaldos; }
            set
            {
                _documentosFuenteActualizandoSaldos = value;
                this.RaisePropertyChange("DocumentosFuenteActualizandoSaldos");
            }
        }

        /// <summary>
        /// Text serie of the source document whose balance is being updated. It pairs with the int
        /// folio below.
        /// </summary>
        public string SerieDocuFuenteActualizandoSaldo
        {
            get { return _serieDocuFuenteActualizandoSaldo; }
            set
            {
                _serieDocuFuenteActualizandoSaldo = value; this.RaisePropertyChange("SerieDocuFuenteActualizandoSaldo");
            }
        }

        /// <summary>
        /// Propiedad para manejo de referencias de Compras
        /// Se usa cuando es un Importar Compra o una Copia
        /// </summary>
        public int FolioDocuFuenteActualizandoSaldo
        {
            // Int, not Int64 like DocuFuenteFolio. Values above int.MaxValue do not fit.
            get { return _folioDocuFuenteActualizandoSaldo; }
            set
            {
                _folioDocuFuenteActualizandoSaldo = value; this.RaisePropertyChange("FolioDocuFuenteActualizandoSaldo");
            }
        }

         /// <summary>
        /// Propiedad que contiene el tipo de comprobante en el que se soporta la compra
        /// </summary>
        public TipoComprobanteCompra DocuFuenteTipo
        {
            get { return _docuFuenteTipo; }
            set { _docuFuenteTipo = value; this.RaisePropertyChange("DocuFuenteTipo"); }
        }



        public string DocumentoAfectaCxpSerie
        {
            get { return _documentoAfectaCxpSerie; }
            set { _documentoAfectaCxpSerie = value; this.RaisePropertyChange("DocumentoAfectaCxpSerie"); }
        }
        /// <summary>
        /// Nullable folio. Null, not 0, means no document.
        /// </summary>
        public Int64? DocumentoAfectaCxpFolio
        {
            get { return _documentoAfectaCxpFolio; }
            set { _documentoAfectaCxpFolio = value; this.RaisePropertyChange("DocumentoAfectaCxpFolio"); }
        }



        /// <summary>
        /// Printing flags, each stored with notification. No text is built from them here.
        /// </summary>
        public bool TextoPagare
        {
            get { return _textoPagare; }
            set
            {
                _textoPagare = value; this.RaisePropertyChange("TextoPagare");
            }
        }

        public bool TextoObservaciones
        {
            get { return _textoObservaciones; }
            set
            {
                _textoObservaciones = value; this.RaisePropertyChange("TextoObservaciones");
            }
        }

        public bool ImprimirComentarioGlobal
        {
            get { return _imprimirComentarioGlobal; }
            set
            {
                _imprimirComentarioGlobal = value; this.RaisePropertyChange("ImprimirComentarioGlobal");
            }
        }
   
        public string TextoComentario
        {
            get { return _textoComentario; }
            set { _textoComentario = value; this.RaisePropertyChange("TextoComentario"); }
        }

        public string TextoVeredicto
        {
            get { return _textoVeredicto; }
            set { _textoVeredicto = value; this.RaisePropertyChange("TextoVeredicto"); }
        }


        /// <summary>
        /// Quantities held as strings. Callers must parse them to compute with them.
        /// </summary>
        public string CantidadFacturada
        {
            get { return _cantidadFacturada; }
            set { _cantidadFacturada = value; this.RaisePropertyChange("CantidadFacturada"); }
        }

        public string CantidadRecibida
        {
            get { return _cantidadRecibida; }
            set { _cantidadRecibida = value; this.RaisePropertyChange("CantidadRecibida"); }
        }

        public string CantidadReclamada
        {
            get { return _cantidadReclamada; }
            set { _cantidadReclamada = value; this.RaisePropertyChange("CantidadReclamada"); }
        }

        /// <summary>
        /// Total de Costeos
        /// </summary>
        public decimal CostoCompra
        {
            // Stored amount, not derived from Detalle.
            get { return _costoCompra; }
            set { _costoCompra = value; this.RaisePropertyChange("CostoCompra"); }
        }
        /// <summary>
        /// Observaciones de la Cancelacion
        /// </summary>
        public string ObservacionesCancelacion
        {
            get { return _observacionesCancelacion; }
            set { _observacionesCancelacion = value; this.RaisePropertyChange("ObservacionesCancelacion"); }
        }
        /// <summary>
        /// Tipo del Envio
        /// </summary>
        public TipoEntregaProveedor TipoEntrega
        {
            get { return _tipoEntrega; }
            set { _tipoEntrega = value; this.RaisePropertyChange("TipoEntrega"); }
        }
        /// <summary>
        /// Conducto de Entrega
        /// </summary>
        public ConductoEntrega ConductoEntrega
        {
            get { return _conductoEntrega; }
            set { _conductoEntrega = value; this.RaisePropertyChange("ConductoEntrega"); }
        }

        /// <summary>
        /// Nullable delivery date, separate from UsuarioEntregaFecha.
        /// </summary>
        public DateTime? FechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; this.RaisePropertyChange("FechaEntrega"); }
        }

        public UsuarioDTO UsuarioEntrega
        {
            get { return _usuarioEntrega; }
            set { _usuarioEntrega = value; this.RaisePropertyChange("UsuarioEntrega"); }
        }

        /// <summary>
        /// Date and hour are held as two separate DateTime? values. Nothing here merges them into
        /// one timestamp.
        /// </summary>
        public DateTime? UsuarioEntregaFecha
        {
            get { return _usuarioEntregaFecha; }
            set { _usuarioEntregaFecha = value; this.RaisePropertyChange("UsuarioEntregaFecha"); }
        }

        public DateTime? UsuarioEntregaHora
        {
            get { return _usuarioEntregaHora; }
            set { _usuarioEntregaHora = value; this.RaisePropertyChange("UsuarioEntregaHora"); }
        }

        public UsuarioDTO UsuarioRecibe
        {
            get { return _usuarioRecibe; }
            set { _usuarioRecibe = value; this.RaisePropertyChange("UsuarioRecibe"); }
        }
		/// <summary>
        /// Propiedad para almacenar el nombre de la persona que recibe la mercancia 
        /// </summary>
        public string NombreUsuarioRecibeMercancia
        {
            get { return _nombreUsuarioRecibeMercancia; }
            set { _nombreUsuarioRecibeMercancia = value; this.RaisePropertyChange("NombreUsuarioRecibeMercancia"); }
        }

        public DateTime? UsuarioRecibeFecha
        {
            get { return _usuarioRecibeFecha; }
            set { _usuarioRecibeFecha = value; this.RaisePropertyChange("UsuarioRecibeFecha"); }
        }

        public DateTime? UsuarioRecibeHora
        {
            get { return _usuarioRecibeHora; }
            set { _usuarioRecibeHora = value; this.RaisePropertyChange("UsuarioRecibeHora"); }
        }

        /// <summary>
        /// Starts as the UsuarioDTO created by the constructor. The other user properties start
        /// null.
        /// </summary>
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; this.RaisePropertyChange("UsuarioElabora"); }
        }

        public UsuarioDTO UsuarioActualizo
        {
            get { return _usuarioActualizo; }
            set { _usuarioActualizo = value; this.RaisePropertyChange("UsuarioActualizo"); }
        }

        public DateTime? UsuarioActualizoFecha
        {
            get { return _usuarioActualizoFecha; }
            set { _usuarioActualizoFecha = value; this.RaisePropertyChange("UsuarioActualizoFecha"); }
        }

        public DateTime? UsuarioActualizoHora
        {
            get { return _usuarioActualizoHora; }
            set { _usuarioActualizoHora = value; this.RaisePropertyChange("UsuarioActualizoHora"); }
        }

        public DateTime? UsuarioElaboraFecha
        {
            get { return _usuarioElaboraFecha; }
            set { _usuarioElaboraFecha = value; this.RaisePropertyChange("UsuarioElaboraFecha"); }
        }

        public DateTime? UsuarioElaboraHora
        {
            get { return _usuarioElaboraHora; }
            set { _usuarioElaboraHora = value; this.RaisePropertyChange("UsuarioElaboraHora"); }
        }
        /// <summary>
        /// Linked inventory movement, null until set.
        /// </summary>
        public MovimientoInventario MovimientoInventario
        {
            get { return _movimientoInventario; }
            set { _movimientoInventario = value; this.RaisePropertyChange("MovimientoInventario"); }
        }
        public MovimientoCXP MovimientoCXP
        {
            get { return _movimientoCXP; }
            set { _movimientoCXP = value; this.RaisePropertyChange("MovimientoCXP"); }
        }

        public UsuarioDTO UsuarioAutoriza
        {
            get { return _usuarioAutoriza; }
            set { _usuarioAutoriza = value; this.RaisePropertyChange("UsuarioAutoriza"); }
        }

        public DateTime? UsuarioAutorizaFecha
        {
            get { return _usuarioAutorizaFecha; }
            set { _usuarioAutorizaFecha = value; this.RaisePropertyChange("UsuarioAutorizaFecha"); }
        }

        public DateTime? UsuarioAutorizaHora
        {
            get { return _usuarioAutorizaHora; }
            set { _usuarioAutorizaHora = value; this.RaisePropertyChange("UsuarioAutorizaHora"); }
        }

        /// <summary>
        /// Replacing the list raises only "Detalle". No notification is raised for Total,
        /// TotalSubtotal, the tax totals or their Render strings, so a view showing them must
        /// re-read them when Detalle changes. Edits inside the list do not pass through this
        /// setter.
        /// </summary>
        public ListaCompraDetalle Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value; this.RaisePropertyChange("Detalle");
            }
        }

        /// <summary>
        /// Starts as the TipoComprobanteCompraDTO created by the constructor.
        /// </summary>
        public TipoComprobanteCompraDTO TipoComprobanteCompra
        {
            get { return _tipoComprobanteCompra; }
            set
            {
                _tipoComprobanteCompra = value;
                this.RaisePropertyChange("TipoComprobanteCompra");
            }
        }
        

        /// <summary>
        /// Propiedad que obtiene o establece el detalle de la compra
        /// </summary>
        public ListaCompraOtro Otros
        {
            // Starts as the ListaCompraOtro created by the constructor.
            get { return _otros; }
            set
            {
                _otros = value; this.RaisePropertyChange("Otros");
            }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el detalle de la compra
        /// </summary>
        public ListaCompraCartaPorte EtiquetasCartaPorte
        {
            // Not created by the constructor, so it is null until set.
            get { return _etiquetasCartaPorte; }
            set
            {
                _etiquetasCartaPorte = value; this.RaisePropertyChange("EtiquetasCartaPorte");
            }
        }

        /// <summary>
        /// Propiedad que obtiene la fecha de cancelación de la compra
        /// </summary>
        public DateTime? FechaCancelacion
        {
            // Nullable cancellation date, separate from HoraCancelacion.
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; this.RaisePropertyChange("FechaCancelacion"); }
        }

        /// <summary>
        /// Propiedad que obtiene la hora de cancelación de la compra
        /// </summary>
        public DateTime? HoraCancelacion
        {
            get { return _horaCancelacion; }
            set { _horaCancelacion = value; this.RaisePropertyChange("HoraCancelacion"); }
        }

        /// <summary>
        /// Propiedad que obtiene el total de descuento de la compra
        /// </summary>
        public decimal TotalDescuento
        {
            // Sums each line's DescuentoUnidadMedidaTotal without rounding. A null or empty
            // Detalle gives 0, and lines of 10.125 and 5 give 15.125.
            get
            {
                decimal total = 0;
                if ((this.Detalle != null))
                {
                    total = this.Detalle.Sum(f => f.DescuentoUnidadMedidaTotal);
                }

                return total;

            }
            // Assignment only raises "TotalDescuento". The value passed in is replaced by 0 inside
            // the setter, and reads still come from Detalle.
            set
            {
                value = 0;
                RaisePropertyChange("TotalDescuento");
            }
        }

        /// <summary>
        /// Propiedad que obtiene el total de la compra
        /// </summary>
        public decimal Total
        {
            // Recomputes on each read from the lines' Total and rounds to two places by formatting
            // with "0.00" and parsing back. That format rounds midpoints away from zero, so lines
            // of 10.004 and 5.001 (15.005) give 15.01. Both steps use the current culture, so the
            // decimal separator round-trips.
            get
            {
                decimal total = 0;
                if ((this.Detalle != null))
                {
                    total = this.Detalle.Sum(f => f.Total);
                }

                return decimal.Parse(total.ToString("0.00"));

            }
            set { _total = value; RaisePropertyChange("Total"); }
        }

        /// <summary>
        /// Propiedad que obtiene los subtotales agrupados a la compra
        /// </summary>
        public decimal TotalSubtotal
        {
            // Same pattern over each line's Subtotal. Lines of 99.994 and 0.002 sum to 99.996,
            // which reads as 100.00. A null Detalle gives 0.
            get
            {
                decimal totalSubtotal = 0;
                if (this.Detalle != null)
                {
                    totalSubtotal = this.Detalle.Sum(f => f.Subtotal);
                }
                return decimal.Parse(totalSubtotal.ToString("0.00"));

            }
            set { _totalSubtotal = value; RaisePropertyChange("TotalSubtotal"); }
        }
        /// <summary>
        /// Propiedad que obtiene el Subtotal de Compra que se afectara a la CXP, es decir que para Notas de Creditos y Devoluciones es en valor absoluto
        /// </summary>
        public decimal TotalSubtotalCompra
        {
            // Sums ImporteInventario without rounding, unlike TotalSubtotal. This getter applies
            // no absolute value of its own, so the result carries whatever sign the lines hold.
            get
            {
                decimal totalSubtotal = 0;
                if (this.Detalle != null)
                {
                    totalSubtotal = this.Detalle.Sum(f => f.ImporteInventario);
                }
                return totalSubtotal;

            }
            set { _totalSubtotal = value; RaisePropertyChange("TotalSubtotalCompra"); }
        }
        
        /// <summary>
        /// Propiedad para determinar la ruta del reporte con el cual se visualizara y/o imprimara la nota de venta.
        /// </summary>
        public string RutaReporte
        {
            get { return _rutaReporte; }
            set { _rutaReporte = value; this.RaisePropertyChange("RutaReporte"); }
        }

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; this.RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor de IVA trasladado
        /// </summary>
        public decimal TotalIvaTrasladado
        {
            // Adds the Importe of every impuesto whose Tipo is "G" on each line, skipping lines
            // with null Impuestos. The sum is formatted with "#,##0.00" and parsed back.
            // decimal.Parse's default style accepts the group separator, so 1234.567 returns
            // 1234.57.
            get
            {
                decimal importe = 0;

                if (this.Detalle != null)
                {
                    foreach (var det in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (det.Impuestos != null)
                        {
                            // Calls Tipo.Equals on every impuesto, so each impuesto must have a
                            // non-null Tipo or reading this property throws
                            // NullReferenceException.
                            importe += det.Impuestos.Where(f => f.Tipo.Equals("G")).Sum(f => f.Importe);
                        }
                    }
                }
                return decimal.Parse(importe.ToString("#,##0.00"));
            }
            set { _totalIvaTrasladado = value; RaisePropertyChange("TotalIvaTrasladado"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor del IEPS trasladado
        /// </summary>
        public decimal TotalIepsTrasladado
        {
            // Same walk with Tipo "IT", returned without rounding. For example, 0.125 plus 0.125
            // returns 0.250.
            get
            {
                decimal importe = 0;

                if (this.Detalle != null)
                {
                    foreach (var det in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // Checks Count as well as null before querying. An empty list would add
                        // nothing either way.
                        if (det.Impuestos != null && det.Impuestos.Count > 0)
                        {
                            var impuestos = (from c in det.Impuestos
                                             where c.Tipo.Equals("IT")
                                             select c);

                            foreach (var impuesto in impuestos)
                            {
                                importe += impuesto.Importe;
                            }
                        }
                    }
                }
                return importe;
            }
            set { _totalIepsTrasladado = value; RaisePropertyChange("TotalIepsTrasladado"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor del ISR retenido
        /// </summary>
        public decimal TotalIsrRetenido
        {
            // Sums impuestos with Tipo "ISR" across lines, unrounded. It gives 0 when there are
            // none.
            get
            {
                decimal importe = 0;

                if (this.Detalle != null)
                {
                    foreach (var det in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (det.Impuestos != null)
                        {
                            importe += det.Impuestos.Where(f => f.Tipo.Equals("ISR")).Sum(f => f.Importe);
                        }
                    }
                }
                return importe;
            }
            set { _totalIsrRetenido = value; RaisePropertyChange("TotalIsrRetenido"); }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el valor de IVA retenido
        /// </summary>
        public decimal TotalIvaRetenido
        {
            // Sums impuestos with Tipo "IVA", unrounded. This is a different code from the "G"
            // that TotalIvaTrasladado and TasaIVATrasladado use, so the two must not be swapped.
            get
            {
                decimal importe = 0;

                if (this.Detalle != null)
                {
                    foreach (var det in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (det.Impuestos != null)
                        {
                            importe += det.Impuestos.Where(f => f.Tipo.Equals("IVA")).Sum(f => f.Importe);
                        }
                    }

                }
                return importe;
            }
            set { _totalIvaRetenido = value; RaisePropertyChange("TotalIvaRetenido"); }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna la tasa a aplicar para el cálculo del IEPS
        /// </summary>
        public decimal TasaIEPS
        {
            // Returns the Tasa of the first impuesto with Tipo "IT", scanning lines by Partida and
            // each line's impuestos in list order. If partida 1 has an "IT" rate of 0.08 and
            // partida 2 has 0.265, the result is 0.08. Rates on later lines are never consulted.
            get
            {
                decimal tasa;
                if (this.Detalle != null)
                {
                    foreach (CompraDetalle detalle in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            foreach (CompraImpuesto impuesto in detalle.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("IT")) { tasa = impuesto.Tasa; return tasa; }
                            }
                        }
                    }
                }

                // Reached only when no line has an "IT" impuesto, including when Detalle is null.
                return new decimal(0);

            }
            // Stores into _tasaIEPS without notification. The getter above does not return it.
            set { _tasaIEPS = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna la tasa a aplicar para el cálculo del ISR retenido
        /// </summary>
        public decimal TasaISRRetenido
        {
            // First-match rule for Tipo "ISR": the Tasa from the lowest Partida carrying one, or 0
            // when none exists.
            get
            {
                decimal tasa = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (CompraDetalle detalle in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            foreach (CompraImpuesto impuesto in detalle.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("ISR"))
                                {
                                    tasa = impuesto.Tasa;
                                    return tasa;
                                }
                            }
                        }
                    }
                }
                return tasa;
            }
            set { _tasaISRRetenido = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna la tasa a aplicar para el cálculo del IVA retenido
        /// </summary>
        public decimal TasaIVARetenido
        {
            // First-match rule for Tipo "IVA": returns the Tasa from the lowest Partida that has
            // one, or 0.
            get
            {
                decimal tasa = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (CompraDetalle detalle in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            foreach (CompraImpuesto impuesto in detalle.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("IVA"))
                                {
                                    tasa = impuesto.Tasa;
                                    return tasa;
                                }
                            }
                        }
                    }
                }
                return tasa;
            }
            set { _tasaIVARetenido = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna la tasa a aplicar para el cálculo del IVA trasladado
        /// </summary>
        public decimal TasaIVATrasladado
        {
            // First-match rule for Tipo "G", the same code TotalIvaTrasladado sums. A document
            // mixing rates reports only the rate of its lowest-numbered matching line.
            get
            {
                decimal tasa = new decimal(0);

                if ((this.Detalle != null))
                {
                    foreach (CompraDetalle detalle in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            foreach (CompraImpuesto impuesto in detalle.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("G"))
                                {
                                    tasa = impuesto.Tasa;
                                    return tasa;
                                }
                            }
                        }
                    }
                }
                return tasa;
            }
            set { _tasaIVATrasladado = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o asigna el total exento del comprobante
        /// </summary>
        public decimal TotalExento
        {
            // Returns the Total of the first line, by Partida, that carries any impuesto with Tipo
            // "E". It is not a sum. With partida 1 totalling 100 and partida 2 totalling 50, both
            // exempt, the result is 100. If no line qualifies, it returns 0.
            get
            {
                decimal tasa = new decimal(0);

                if ((this.Detalle != null))
                {
                    foreach (CompraDetalle detalle in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            foreach (CompraImpuesto impuesto in detalle.Impuestos)
                            {
                                if (impuesto.Tipo.Equals("E"))
                                {
                                    tasa = detalle.Total;
                                    return tasa;
                                }
                            }
                        }
                    }
                }
                return tasa;
            }
            set { _totalExento = value; }
        }
  
    
        #endregion

        #region Propiedades renderizadas
        public string FechaEmisionRender
        {
            // Returns "" when FechaEmision is null. Otherwise it formats with "dd/MM/yyyy", where
            // "/" becomes the current culture's date separator.
            get { return FechaEmision==null?"":FechaEmision.Value.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Stored printed flag, raised as "Impreso".
        /// </summary>
        public bool Impreso
        {
            get { return _impreso; }
            set { _impreso = value; this.RaisePropertyChange("Impreso"); }
        }

		public string OrdenCompraProveedor
        {
            get { return _ordenCompraProveedor; }
            set { _ordenCompraProveedor = value;this.RaisePropertyChange("OrdenCompraProveedor"); }
        }

        /// <summary>
        /// Nullable order date, stored with notification.
        /// </summary>
        public DateTime? OrdenCompraFecha
        {
            get { return _ordenCompraFecha; }
            set { _ordenCompraFecha = value; this.RaisePropertyChange("OrdenCompraFecha"); }
        }

        public bool CancelarCeros
        {
            get { return _cancelarCeros; }
            set { _cancelarCeros = value; this.RaisePropertyChange("CancelarCeros"); }
        }

        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; this.RaisePropertyChange("PagoA"); }
        }
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }
        public UsuarioDTO Comprador
        {
            get { return _comprador; }
            set { _comprador = value; RaisePropertyChange("Comprador"); }
        }
        public UsuarioDTO Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }
        /// <summary>
        /// Stored amount only. Total does not add it.
        /// </summary>
        public decimal MontoDecimalesSumar {
            get { return _montoDecimalesSumar; } 
            set { _montoDecimalesSumar = value; RaisePropertyChange("MontoDecimalesSumar"); }
        }
        public decimal MontoDecimalesIEPSSumar
        {
            get { return _montoDecimalesIEPSSumar; }
            set { _montoDecimalesIEPSSumar = value; RaisePropertyChange("MontoDecimalesIEPSSumar"); }
        }

        public decimal MontoDecimalesILTSumar
        {
            get { return _montoDecimalesILTSumar; }
            set { _montoDecimalesILTSumar = value; RaisePropertyChange("MontoDecimalesILTSumar"); }
        }

        public decimal MontoDecimalesISRSumar
        {
            get { return _montoDecimalesISRSumar; }
            set { _montoDecimalesISRSumar = value; RaisePropertyChange("MontoDecimalesISRSumar"); }
        }

        public decimal MontoDecimalesIVARSumar
        {
            get { return _montoDecimalesIVARSumar; }
            set { _montoDecimalesIVARSumar = value; RaisePropertyChange("MontoDecimalesIVARSumar"); }
        }
        /// <summary>
        /// Stored flag. The computed totals here do not consult it; they sum whatever the lines
        /// hold.
        /// </summary>
        public bool IvaIncluido
        {
            get { return _ivaIncluido; }
            set { _ivaIncluido = value; this.RaisePropertyChange("IvaIncluido"); }
        }

        public string TotalSubtotalRender
        {
            get
            {
                // Formats the already-rounded TotalSubtotal with culture group and decimal
                // separators, so 1234.5 shows as 1,234.50 under a culture with comma groups and a
                // point decimal.
                return this.TotalSubtotal.ToString("#,##0.00");
            }
        }

        public string TotalIvaTrasladadoRender
        {
            get
            {
                // Reading this re-runs the full TotalIvaTrasladado walk over Detalle, then formats
                // the rounded value with "#,##0.00".
                return this.TotalIvaTrasladado.ToString("#,##0.00");
            }
        }

        public string TotalRender
        {
            get
            {
                // Formats Total, which is already rounded to two places, with group separators. An
                // empty Detalle shows 0.00.
                return this.Total.ToString("#,##0.00");
            }
        }
        #endregion
        #region Contructores

        /// <summary>
        /// Assigns through the property setters, so each assignment also calls RaisePropertyChange.
        /// Objects not listed here, such as SucursalDestino, AnticiposConSaldoCXP and
        /// EtiquetasCartaPorte, start null.
        /// </summary>
        public Compra()
        {
            this.Empresa = new EmpresaDTO();
            this.Sucursal = new SucursalDTO();
            this.Proveedor = new ProveedorDTO();
            this.Moneda = new Moneda();
            this.Pagos = new ListaCompraPago();
            this.TipoComprobanteCompra = new TipoComprobanteCompraDTO();
            this.TipoEntrega = new TipoEntregaProveedor();
            this.ConductoEntrega = new ConductoEntrega();
            this.UsuarioElabora = new UsuarioDTO();
            // An empty Detalle yields the same 0 totals as a null one, but lets callers add lines
            // to the list without creating it first.
            this.Detalle = new ListaCompraDetalle();
            this.Otros = new ListaCompraOtro();
            this.CargosExtras = new ListaCargoExtraCompra();
        }

        #endregion

        #endregion
    }
}
