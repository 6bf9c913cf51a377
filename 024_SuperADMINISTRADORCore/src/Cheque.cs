/*
 * Holds the full state of one cheque or bank payment as a serializable data contract. It covers
 * header data (company, branch, chequera, folio, dates), payee and amounts, tax subtotals, links
 * to detail lines and the accounting poliza, audit users, and many preformatted strings used when
 * printing. The class has no logic of its own: every property is a plain get/set over a private
 * field or an auto-property. Any rule tying values together therefore lives in the code that fills
 * it. Across a service boundary, a data contract serializer carries only the properties marked
 * DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The attribute sets no Name or Namespace, so the contract name is Cheque and its namespace is
    /// derived from the CLR namespace SuperADMINISTRADOR.Core. Renaming or moving the class changes
    /// what serialized peers expect. No member sets an Order, so members are written
    /// alphabetically. There is no constructor, so references start null, numbers 0, bools false,
    /// and FechaEmision DateTime.MinValue.
    /// </summary>
    [DataContractAttribute]
    public class Cheque
    {
        /// <summary>
        /// Backing value for Id; stays 0 until a caller assigns it, since nothing in the class
        /// generates identifiers.
        /// </summary>
        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPago _tipoPago;
        private ChequeraTesoreria _chequera;
        /// <summary>
        /// Folio is stored separately from _id; nothing here ties the two together or checks folios
        /// for uniqueness.
        /// </summary>
        private Int64 _folio;
        /// <summary>
        /// Unlike the other dates, this one is not nullable, so an emission date that was never set
        /// reads back as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaEmision;
        /// <summary>
        /// The emission time is kept in its own nullable DateTime. Nothing here combines it with
        /// _fechaEmision, so the date parts of the two values can differ.
        /// </summary>
        private DateTime? _horaEmision;
        /// <summary>
        /// A null cancellation date, like a null _horaCancelacion, means no cancellation has been
        /// recorded. The class never fills either value itself.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private DateTime? _horaCancelacion;
        private ProveedorDTO _proveedor;
        private Moneda _moneda;
        /// <summary>
        /// Defaults to 0. Nothing in the class checks this rate against _moneda or applies it to
        /// any amount.
        /// </summary>
        private decimal _tipoCambio;
        private TipoCheque _tipo;
        private OrigenDestino _origenDestino;
        private bool _impreso;
        private bool _usarNombreBeneficiario;
        private bool _abonoEnCuenta;
        private string _beneficiario;
        /// <summary>
        /// _abonar, _abonado and _disponible are three independent amounts. The class never derives
        /// one from the others, so the code that fills them must keep them consistent.
        /// </summary>
        private decimal _abonar;
        private decimal _abonado;
        private decimal _disponible;
        /// <summary>
        /// Null until assigned, because no constructor creates the list. Code that iterates Detalle
        /// must handle null.
        /// </summary>
        private IList<ChequeDetalle> _detalle;
        private CapturaPoliza _poliza;
        private UsuarioDTO _usuarioElabora;
        /// <summary>
        /// The creator's date and time are two separate nullable values, just as for _horaEmision.
        /// </summary>
        private DateTime? _usuarioElaboraFecha;
        private DateTime? _usuarioElaboraHora;
        private UsuarioDTO _usuarioModifico;
        private DateTime? _usuarioModificoFecha;  
        private bool _estado;
        private bool _cancelarCeros;
        /// <summary>
        /// The explicit false here and on _aplicado and _autorizado equals the default value. Field
        /// initializers do not run when a data contract serializer rebuilds the object, but the
        /// result is false either way.
        /// </summary>
        private bool _esVistaPrevia = false;
        private bool _aplicado = false;
        private DateTime? _fechaAplicado;
        /// <summary>
        /// Several identifiers packed into one string. The same holds for _idsGastos and _idsVales.
        /// Nothing in the class parses these strings or checks their format.
        /// </summary>
        private string _idsDetalleCajaChica;
        private string _idsGastos;
        private string _cuentaContableMensaje;
        /// <summary>
        /// The start and end of the petty-cash range are independent nullable values. Nothing here
        /// checks that the start comes before the end.
        /// </summary>
        private DateTime? _fechaInicioCajaChica;
        private DateTime? _fechaFinCajaChica;
        private int _idTipoCajaChica;
        private int _numeroAplicaciones;
        private string _factura;
        /// <summary>
        /// The tax totals from here to _subtotalExento are stored independently. Nothing in the
        /// class checks that Subtotal plus Iva equals Total, or that the per-rate subtotals add up
        /// to Subtotal.
        /// </summary>
        private decimal _subtotal;
        private decimal _iva;
        private decimal _total;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private string _conceptoGeneral;
        private ImpuestoTipoDiot _impuestoTipoDiot;
        private int _numeroPoliza;
        /// <summary>
        /// Kept as a string, not a number, so any conversion to or from a tick count happens
        /// outside this class.
        /// </summary>
        private string _ticks;
        private ConceptoIngresoEgresoTesoreria _conceptoTesoreria;
        /// <summary>
        /// Plain int, held apart from the _chequera object. Setting one does not update the other.
        /// </summary>
        private int _tipoChequera;
        private string _datosBancarios;
        private int _datosBancariosClave;
        private decimal _importeAnticipo;
        private decimal _importeAnticipoAplicar;
        private bool _pendienteAdjuntarXML;
        private bool _pendienteComprobante;
        private bool _autorizado = false;
        private UsuarioDTO _usuarioAutoriza;
        private string _idsVales;
        private DateTime? _fechaInicioVale;
        private DateTime? _fechaFinVale;
        /// <summary>
        /// Nine separate supplier account-code slots rather than a collection. Adding a tenth needs
        /// a new field, a new property and a new DataMember.
        /// </summary>
        private string _codigoContableProveedor;
        private string _codigoContableProveedor2;
        private string _codigoContableProveedor3;
        private string _codigoContableProveedor4;
        private string _codigoContableProveedor5;
        private string _codigoContableProveedor6;
        private string _codigoContableProveedor7;
        private string _codigoContableProveedor8;
        private string _codigoContableProveedor9;
        private DateTime? _fechaArchivoLayout;
        private SucursalDTO _sucursalAplica;
        /// <summary>
        /// A list of branches that is independent of the single _sucursalAplica, and null until
        /// assigned.
        /// </summary>
        private IList<ChequeSucursales> _sucursalesAplica;
        private string _formaPago;
        private bool _generarAnticipo;
        private string _anticipoAplicado;
        private string _anticipoAplicadoLista;

        #region Propiedades
        /// <summary>
        /// Each DataMember takes its serialized name from the property name, so renaming a property
        /// breaks peers that still use the old name.
        /// </summary>
        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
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

        [DataMember]
        public TipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }

        [DataMember]
        public ChequeraTesoreria Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }

        /// <summary>
        /// Serialized alongside Chequera but not derived from it.
        /// </summary>
        [DataMember]
        public int TipoChequera
        {
            get { return _tipoChequera; }
            set { _tipoChequera = value; }
        }

        [DataMember]
        public string DatosBancarios
        {
            get { return _datosBancarios; }
            set { _datosBancarios = value; }
        }

        [DataMember]
        public int DatosBancariosClave
        {
            get { return _datosBancariosClave; }
            set { _datosBancariosClave = value; }
        }

        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public decimal ImporteAnticipo
        {
            get { return _importeAnticipo; }
            set { _importeAnticipo = value; }
        }

        [DataMember]
        public decimal ImporteAnticipoAplicar
        {
            get { return _importeAnticipoAplicar; }
            set { _importeAnticipoAplicar = value; }
        }

        [DataMember]
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Serializes DateTime.MinValue when never set, not a missing value.
        /// </summary>
        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public bool PendienteAdjuntarXML
        {
            get { return _pendienteAdjuntarXML; }
            set { _pendienteAdjuntarXML = value; }
        }

        [DataMember]
        public bool PendienteComprobante
        {
            get { return _pendienteComprobante; }
            set { _pendienteComprobante = value; }
        }

        /// <summary>
        /// A null value serializes as nil, so receivers must handle an absent emission time.
        /// </summary>
        [DataMember]
        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }

        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public DateTime? HoraCancelacion
        {
            get { return _horaCancelacion; }
            set { _horaCancelacion = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public Boolean Impreso
        {
            get { return _impreso; }
            set { _impreso = value; }
        }

        [DataMember]
        public TipoCheque Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public string Ticks
        {
            get { return _ticks; }
            set { _ticks = value; }
        }

        [DataMember]
        public bool UsarNombreBeneficiario
        {
            get { return _usarNombreBeneficiario; }
            set { _usarNombreBeneficiario = value; }
        }

        [DataMember]
        public bool AbonoEnCuenta
        {
            get { return _abonoEnCuenta; }
            set { _abonoEnCuenta = value; }
        }

        [DataMember]
        public string Beneficiario
        {
            get { return _beneficiario; }
            set { _beneficiario = value; }
        }

        /// <summary>
        /// The setter stores the value as given. Nothing here rejects negative amounts or keeps
        /// Abonado and Disponible in step.
        /// </summary>
        [DataMember]
        public decimal Abonar
        {
            get { return _abonar; }
            set { _abonar = value; }
        }

        /// <summary>
        /// Has no DataMember, so a data contract serializer skips it. A value set on one side is
        /// lost in a round trip and arrives as null.
        /// </summary>
        public string CantidadLetra { get; set; }

        [DataMember]
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }

        [DataMember]
        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value; }
        }

        /// <summary>
        /// The setter keeps the caller's list reference rather than copying it, so later changes to
        /// that list show through this property.
        /// </summary>
        [DataMember]
        public IList<ChequeDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [DataMember]
        public CapturaPoliza Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        /// <summary>
        /// Like UsuarioElaboraHora, this is independent of HoraEmision and FechaEmision.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioElaboraFecha
        {
            get { return _usuarioElaboraFecha; }
            set { _usuarioElaboraFecha = value; }
        }

        [DataMember]
        public DateTime? UsuarioElaboraHora
        {
            get { return _usuarioElaboraHora; }
            set { _usuarioElaboraHora = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioModifico
        {
            get { return _usuarioModifico; }
            set { _usuarioModifico = value; }
        }

        [DataMember]
        public DateTime? UsuarioModificoFecha
        {
            get { return _usuarioModificoFecha; }
            set { _usuarioModificoFecha = value; }
        }

        [DataMember]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public bool CancelarCeros
        {
            get { return _cancelarCeros; }
            set { _cancelarCeros = value; }
        }

        /// <summary>
        /// Serialized with the rest of the contract, so the receiving side sees the same preview
        /// flag.
        /// </summary>
        [DataMember]
        public Boolean EsVistaPrevia
        {
            get { return _esVistaPrevia; }
            set { _esVistaPrevia = value; }
        }

        [DataMember]
        public Boolean Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; }
        }

        [DataMember]
        public DateTime? FechaAplicado
        {
            get { return _fechaAplicado; }
            set { _fechaAplicado = value; }
        }

        [DataMember]
        public bool Autorizado
        {
            get { return _autorizado; }
            set { _autorizado = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioAutoriza
        {
            get { return _usuarioAutoriza; }
            set { _usuarioAutoriza = value; }
        }

        [DataMember]
        public string IdsDetalleCajaChica
        {
            get { return _idsDetalleCajaChica; }
            set { _idsDetalleCajaChica = value; }
        }

        [DataMember]
        public string IdsGastos
        {
            get { return _idsGastos; }
            set { _idsGastos = value; }
        }

        [DataMember]
        public string IdsVales
        {
            get { return _idsVales; }
            set { _idsVales = value; }
        }

        [DataMember]
        public string CuentaContableMensaje
        {
            get { return _cuentaContableMensaje; }
            set { _cuentaContableMensaje = value; }
        }

        [DataMember]
        public DateTime? FechaInicioCajaChica
        {
            get { return _fechaInicioCajaChica; }
            set { _fechaInicioCajaChica = value; }
        }

        [DataMember]
        public DateTime? FechaFinCajaChica
        {
            get { return _fechaFinCajaChica; }
            set { _fechaFinCajaChica = value; }
        }

        [DataMember]
        public int IdTipoCajaChica
        {
            get { return _idTipoCajaChica; }
            set { _idTipoCajaChica = value; }
        }

        [DataMember]
        public int NumeroAplicaciones
        {
            get { return _numeroAplicaciones; }
            set { _numeroAplicaciones = value; }
        }

        [DataMember]
        public DateTime? FechaInicioVale
        {
            get { return _fechaInicioVale; }
            set { _fechaInicioVale = value; }
        }

        [DataMember]
        public DateTime? FechaFinVale
        {
            get { return _fechaFinVale; }
            set { _fechaFinVale = value; }
        }

        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        /// <summary>
        /// Plain stored value; no property in the class recalculates it from Detalle or Documentos.
        /// </summary>
        [DataMember]
        public Decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public Decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        [DataMember]
        public Decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        //20150121 Acumuladores de subtotal segun el tipo de iva
        [DataMember]
        public Decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }

        [DataMember]
        public Decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }

        [DataMember]
        public Decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        [DataMember]
        public Decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }

        [DataMember]
        public Decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }

        [DataMember]
        public Decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }
        
        [DataMember]
        public String ConceptoGeneral
        {
            get { return _conceptoGeneral; }
            set { _conceptoGeneral = value; }
        }

        [DataMember]
        public ImpuestoTipoDiot ImpuestoTipoDiot
        {
            get { return _impuestoTipoDiot; }
            set { _impuestoTipoDiot = value; }
        }

        /// <summary>
        /// An int, while Poliza holds an object. Nothing here keeps the number and the object in
        /// agreement.
        /// </summary>
        [DataMember]
        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }
        /// <summary>
        /// Auto-property with the concrete List type and no initializer, so it is null until set.
        /// </summary>
        [DataMember]
        public List<DocumentoVentaCompraDetalle> Documentos{get;set;}
        [DataMember]
        public ConceptoIngresoEgresoTesoreria ConceptoTesoreria
        {
            get { return _conceptoTesoreria; }
            set { _conceptoTesoreria = value; }
        }

        /// <summary>
        /// Auto-property with no backing field. It is not summed from Detalle or Documentos here.
        /// </summary>
        [DataMember]
        public decimal TotalGastos { get; set; }

        /// <summary>
        /// This property and the string properties through PolizaAbono hold text that is already
        /// formatted for printing. The class only stores them and never builds them from the typed
        /// fields.
        /// </summary>
        [DataMember]
        public string ChequeraCuentaBanco { get; set; }

        [DataMember]
        public string TipoRender { get; set; }

        [DataMember]
        public string TipoPagoRender { get; set; }

        [DataMember]
        public string FechaFormateada { get; set; }

        /// <summary>
        /// The lower-case name is the exact serialized member name, so changing its casing changes
        /// the contract.
        /// </summary>
        [DataMember]
        public string tituloRender { get; set; }

        [DataMember]
        public string FechaRender { get; set; }

        [DataMember]
        public string BeneficiarioRender { get; set; }

        [DataMember]
        public string AbonarRender { get; set; }

        [DataMember]
        public string CabezeraPoliza { get; set; }

        [DataMember]
        public string TituloTransferencia { get; set; }

        [DataMember]
        public string ComprobantesTransferencia { get; set; }

        [DataMember]
        public string PolizaTransferencia { get; set; }

        [DataMember]
        public string ConceptoPoliza { get; set; }

        [DataMember]
        public string DatosBancariosRender { get; set; }

        /// <summary>
        /// Cheque's render set also includes SucursalNombreRender, UsuarioNombre and
        /// ConceptoTesoreriaRender. ChequeImpresionDTO has no properties with those names.
        /// </summary>
        [DataMember]
        public string EmpresaNombreRender { get; set; }

        [DataMember]
        public string SucursalNombreRender { get; set; }

        [DataMember]
        public string EmpresaRFCRender { get; set; }

        [DataMember]
        public string ManejoAbonoCuentaRender { get; set; }

        [DataMember]
        public string TotalesPolizaAbonoRender { get; set; }

        [DataMember]
        public string TotalesPolizaCargoRender { get; set; }

        [DataMember]
        public String ClavePolizaNumeroPoliza { get; set; }

        [DataMember]
        public String UsuarioNombre { get; set; }

        [DataMember]
        public string ConceptoTesoreriaRender { get; set; }

        [DataMember]
        public string PolizaRender { get; set; }

        [DataMember]
        public string PolizaCargo { get; set; }

        [DataMember]
        public string PolizaAbono { get; set; }

        /// <summary>
        /// This property and the five after it use explicit backing fields declared after them.
        /// They behave the same as auto-properties, and the placement of the fields does not affect
        /// access.
        /// </summary>
        [DataMember]
        public string PolizaCuentaRender { 
            get{ return _polizaCuentaRender; }
            set { _polizaCuentaRender = value; }    
        }
        [DataMember]
        public string PolizaConceptoRender {
            get { return _polizaConceptoRender; }
            set { _polizaConceptoRender = value; }  
        }
        [DataMember]
        public string PolizaParcialRender {
            get { return _polizaParcialRender; }
            set { _polizaParcialRender = value; } 
        }
        [DataMember]
        public string PolizaParcialAsteriscoRender {
            get { return _polizaParcialAsteriscoRender; }
            set { _polizaParcialAsteriscoRender = value; } }
        [DataMember]
        public string PolizaDebeRender {
            get { return _polizaDebeRender; }
            set { _polizaDebeRender = value; } }
        [DataMember]
        public string PolizaHaberRender {
            get { return _polizaHaberRender; }
            set { _polizaHaberRender = value; } }
        /// <summary>
        /// Declaring these fields after the properties that use them is legal in C#, because member
        /// order inside a class does not matter.
        /// </summary>
        private String _polizaCuentaRender;
        private String _polizaConceptoRender;
        private String _polizaParcialRender;
        private String _polizaParcialAsteriscoRender;
        private String _polizaDebeRender;
        private String _polizaHaberRender;

        /// <summary>
        /// Each of the nine code properties is a separate contract member, serialized
        /// independently.
        /// </summary>
        [DataMember]
        public string CodigoContableProveedor
        {
            get { return _codigoContableProveedor; }
            set { _codigoContableProveedor = value; }
        }

        [DataMember]
        public string CodigoContableProveedor2
        {
            get { return _codigoContableProveedor2; }
            set { _codigoContableProveedor2 = value; }
        }

        [DataMember]
        public string CodigoContableProveedor3
        {
            get { return _codigoContableProveedor3; }
            set { _codigoContableProveedor3 = value; }
        }

        [DataMember]
        public string CodigoContableProveedor4
        {
            get { return _codigoContableProveedor4; }
            set { _codigoContableProveedor4 = value; }
        }

        [DataMember]
        public string CodigoContableProveedor5
        {
            get { return _codigoContableProveedor5; }
            set { _codigoContableProveedor5 = value; }
        }

        [DataMember]
        public string CodigoContableProveedor6
        {
            get { return _codigoContableProveedor6; }
            set { _codigoContableProveedor6 = value; }
        }

        [DataMember]
        public string CodigoContableProveedor7
        {
            get { return _codigoContableProveedor7; }
            set { _codigoContableProveedor7 = value; }
        }

        [DataMember]
        public string CodigoContableProveedor8
        {
            get { return _codigoContableProveedor8; }
            set { _codigoContableProveedor8 = value; }
        }

        [DataMember]
        public string CodigoContableProveedor9
        {
            get { return _codigoContableProveedor9; }
            set { _codigoContableProveedor9 = value; }
        }

        [DataMember]
        public DateTime? FechaArchivoLayout
        {
            get { return _fechaArchivoLayout; }
            set { _fechaArchivoLayout = value; }
        }

        [DataMember]
        public SucursalDTO SucursalAplica
        {
            get { return _sucursalAplica; }
            set { _sucursalAplica = value; }
        }

        /// <summary>
        /// Returns the stored list reference without copying it, just as Detalle does.
        /// </summary>
        [DataMember]
        public IList<ChequeSucursales> SucursalesAplica
        {
            get { return _sucursalesAplica; }
            set { _sucursalesAplica = value; }
        }

        [DataMember]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        [DataMember]
        public bool GenerarAnticipo
        {
            get { return _generarAnticipo; }
            set { _generarAnticipo = value; }
        }

        /// <summary>
        /// AnticipoAplicado and AnticipoAplicadoLista are free-form strings. Nothing here parses
        /// them or relates them to ImporteAnticipoAplicar.
        /// </summary>
        [DataMember]
        public string AnticipoAplicado
        {
            get { return _anticipoAplicado; }
            set { _anticipoAplicado = value; }
        }

        [DataMember]
        public string AnticipoAplicadoLista
        {
            get { return _anticipoAplicadoLista; }
            set { _anticipoAplicadoLista = value; }
        }

        #endregion
    }
}
