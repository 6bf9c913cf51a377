/*
 * Defines a header record, MovimientoPagoCXP, and a line record, MovimientoPagoDetalleCXP, plus
 * ObservableCollection types for lists of each. The header holds amounts, currency, bank and
 * dates; each line holds one document's amounts and tax breakdown. Most header setters store the
 * value and then call RaisePropertyChange from the PropertyChange base with the property's name.
 * The line class has no base, and its setters only store. The header reaches its lines through
 * Detalle and a line can point back through MovimientoPago, but neither class fills in the other
 * side. Read-only Render properties build display strings and icon paths each time they are read.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// A new instance starts with every reference null, including Detalle, every number at zero and
    /// Fecha at default(DateTime). The constructor creates no list of lines, so one must be
    /// assigned before lines can be added through Detalle.
    /// </summary>
    public class MovimientoPagoCXP:PropertyChange
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaDeCuentaPorPagar _cuenta;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        private DateTime _fecha;
        private ProveedorDTO _proveedor;
        private string _idsDetalleCajaChica;
        /// <summary>
        /// These two are the only nullable dates in the header. Null here is a distinct value,
        /// while Fecha and FechaElabora can never be null.
        /// </summary>
        private DateTime? _fechaInicioReposicion;
        private DateTime? _fechaFinReposicion;
        private long _folio;
        /// <summary>
        /// Abonar, Abonado, TipoCambio and Disponible are stored exactly as given. No setter
        /// computes one from another or checks sign, range or currency.
        /// </summary>
        private decimal _abonar;
        private decimal _abonado;
        private Moneda _moneda;
        private decimal _tipoCambio;
        private decimal _disponible;
        private string _observaciones;
        private Chequera _chequera;
        private string _cuentaDestino;
        private CuentaTesoreriaNivel _ct;
        private MetodoPagoIngreso _metodo;
        private Banco _banco;
        private int _numeroMovimiento;
        private UsuarioDTO _usuarioElabora;
        private DateTime _fechaElabora;
        private ListaMovimientoPagoDetalleCXP _detalle;

        public long Id
        {
            get { return _id; }
            set { _id = value;
            // Each notifying setter passes a string literal equal to its own property name. If a
            // property is renamed without editing its literal, the name sent through
            // RaisePropertyChange no longer matches. No setter compares the old and new values, so
            // assigning the same value raises again.
            RaisePropertyChange("Id");
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value;
            RaisePropertyChange("Empresa");
            }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value;
            RaisePropertyChange("Sucursal");
            }
        }
        public CuentaDeCuentaPorPagar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value;
            RaisePropertyChange("Cuenta");
            }
        }
        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set { _concepto = value;
            RaisePropertyChange("Concepto");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value;
            RaisePropertyChange("Fecha");
            }
        }
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value;
            RaisePropertyChange("Proveedor");
            }
        }
        public string IdsDetalleCajaChica
        {
            get { return _idsDetalleCajaChica; }
            set { _idsDetalleCajaChica = value;
            RaisePropertyChange("IdsDetalleCajaChica");
            }
        }
        public DateTime? FechaInicioReposicion
        {
            get { return _fechaInicioReposicion; }
            set { _fechaInicioReposicion = value;
            RaisePropertyChange("FechaInicioReposicion");
            }
        }
        public DateTime? FechaFinReposicion
        {
            get { return _fechaFinReposicion; }
            set { _fechaFinReposicion = value;
            RaisePropertyChange("FechaFinReposicion");
            }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value;
            RaisePropertyChange("Folio");
            }
        }
        public decimal Abonar
        {
            get { return _abonar; }
            set { _abonar = value;
            RaisePropertyChange("Abonar");
            }
        }
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value;
            RaisePropertyChange("Abonado");
            }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value;
            RaisePropertyChange("Moneda");
            }
        }
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value;
            RaisePropertyChange("TipoCambio");
            }
        }
        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value;
            RaisePropertyChange("Disponible");
            }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value;
            RaisePropertyChange("Observaciones");
            }
        }
        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value;
            RaisePropertyChange("Chequera");
            }
        }
        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set { _cuentaDestino = value;
            RaisePropertyChange("CuentaDestino");
            }
        }
        public CuentaTesoreriaNivel CT
        {
            get { return _ct; }
            set { _ct = value;
            RaisePropertyChange("CT");
            }
        }
        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value;
            RaisePropertyChange("Metodo");
            }
        }
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value;
            RaisePropertyChange("Banco");
            }
        }
        public int NumeroMovimiento
        {
            get { return _numeroMovimiento; }
            set { _numeroMovimiento = value;
            RaisePropertyChange("NumeroMovimiento");
            }
        }
        /// <summary>
        /// Among the settable header properties, these two are the only ones whose setters don't
        /// call RaisePropertyChange. A change to either raises no notification.
        /// </summary>
        public UsuarioDTO UsuarioElabora { get { return _usuarioElabora; } set { _usuarioElabora = value; } }
        public DateTime FechaElabora { get { return _fechaElabora; } set { _fechaElabora = value; } }
        
        public ListaMovimientoPagoDetalleCXP Detalle
        {
            get { return _detalle; }
            // Assigning a new list replaces the reference and raises Detalle. Adding or removing
            // lines inside the list is reported only by the collection itself. Lines put in the
            // list don't get their MovimientoPago set here.
            set { _detalle = value;
            RaisePropertyChange("Detalle");
            }
        }

        /// <summary>
        /// Both icon paths are constant relative strings, the same for every instance. The caller
        /// decides what they resolve against.
        /// </summary>
        public string ImprimirRender { get { return "Content/css/iconos/printer.png"; } }
        public string EliminarRender { get { return "Content/css/iconos/delete.png"; } }
        /// <summary>
        /// The format gives digit grouping and exactly two decimals, using the current culture's
        /// separators. With comma grouping and dot decimals, 1234.5 gives 1,234.50 and 0 gives
        /// 0.00. Rounding applies only to the text; Abonado is unchanged.
        /// </summary>
        public string AbonadoRender { get { return Abonado.ToString("#,##0.00"); } }
        /// <summary>
        /// dd and MM are zero-padded and yyyy gives four digits, and the slash is replaced by the
        /// current culture's date separator. An unset Fecha is default(DateTime), so it still
        /// prints a date rather than an empty string.
        /// </summary>
        public string FechaRender { get{return Fecha.ToString("dd/MM/yyyy");}}
        
    }
    /// <summary>
    /// Plain data class with no base type: every setter only stores its value. Editing a line
    /// raises nothing, even while the line sits in a ListaMovimientoPagoDetalleCXP.
    /// </summary>
    public class MovimientoPagoDetalleCXP
    {
        private long _id;
        private string _facturaProveedor;
        private decimal _diferencia;
        /// <summary>
        /// Concepto and Cuenta use the DTO types here, unlike the header's properties of the same
        /// names.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorPagarDTO _concepto;
        private bool _seleccionado;
        private decimal _bonificacion;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaDeCuentaPorPagarDTO _cuenta;
        private string _serie;
        private long _folio;
        private DateTime _fechaEmision;
        private int _plazo;
        private DateTime _fechaVence;
        private UsuarioDTO _vendedor;
        private decimal _subtotalFactura;
        private decimal _ivaFactura;
        /// <summary>
        /// Importe, Saldo, Abono, Diferencia and Bonificacion are stored independently. No property
        /// here derives Saldo or Diferencia from the others.
        /// </summary>
        private decimal _importe;
        private decimal _saldo;
        private decimal _abono;
        private string _observaciones;
        private string _formaPago;
        private Banco _banco;
        private MovimientoPagoCXP _movimientoPago;
        /// <summary>
        /// These two ids are nullable longs, so null and zero are different values. Code reading
        /// them has to check HasValue rather than compare with 0.
        /// </summary>
        private long? idMovimientoCXPDetalle;
        private long? idProgramacionDetalle;
        private long _idCompra;
        /// <summary>
        /// The subtotal, tax and retention amounts are separate stored values. Nothing here sums
        /// them or checks them against Importe, SubtotalFactura or IvaFactura.
        /// </summary>
        private decimal _subtotal;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _ieps;
        private Moneda _moneda;
        private decimal _tipoCambio;
        public long Id { get { return _id; } set { _id = value; } }
        public string FacturaProveedor { get { return _facturaProveedor; } set { _facturaProveedor = value; } }
        public decimal Diferencia { get { return _diferencia; } set { _diferencia = value; } }
        public ConceptoCargoAbonoCuentaPorPagarDTO Concepto { get { return _concepto; } set { _concepto = value; } }
       
        public bool Seleccionado
        {
            get { return _seleccionado; }
            // The setter has a block body but only stores the flag. Selecting a line changes no
            // amount and raises no notification.
            set {
                _seleccionado = value;
            }
        }
        public decimal Bonificacion { get { return _bonificacion; } set { _bonificacion = value; } }
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        public CuentaDeCuentaPorPagarDTO Cuenta { get { return _cuenta; } set { _cuenta = value; } }
        public string Serie { get { return _serie; } set { _serie = value; } }
        public long Folio { get { return _folio; } set { _folio = value; } }
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }
        public int Plazo { get { return _plazo; } set { _plazo = value; } }
        public DateTime FechaVence { get { return _fechaVence; } set { _fechaVence = value; } }
        public UsuarioDTO Vendedor { get { return _vendedor; } set { _vendedor = value; } }
        public decimal SubtotalFactura { get { return _subtotalFactura; } set { _subtotalFactura = value; } }
        public decimal IvaFactura { get { return _ivaFactura; } set { _ivaFactura = value; } }
        public decimal Importe { get { return _importe; } set { _importe = value; } }
        public decimal Saldo { get { return _saldo; } set { _saldo = value; } }
        public decimal Abono { get { return _abono; } set { _abono = value; } }
        public string Observaciones { get { return _observaciones; } set { _observaciones = value; } }
        public string FormaPago { get { return _formaPago; } set { _formaPago = value; } }
        public Banco Banco { get { return _banco; } set { _banco = value; } }
        /// <summary>
        /// Back-reference to a header. Setting it doesn't add this line to that header's Detalle,
        /// and adding the line to Detalle doesn't set it.
        /// </summary>
        public MovimientoPagoCXP MovimientoPago { get { return _movimientoPago; } set { _movimientoPago = value; } }
        public long? IdMovimientoCXPDetalle { get { return idMovimientoCXPDetalle; } set { idMovimientoCXPDetalle = value; } }
        public long? IdProgramacionDetalle { get { return idProgramacionDetalle; } set { idProgramacionDetalle = value; } }
        public long IdCompra { get { return _idCompra; } set { _idCompra = value; } }
        public decimal Subtotal { get { return _subtotal; } set { _subtotal = value; } }
        public decimal SubtotalGrabado { get { return _subtotalGrabado; } set { _subtotalGrabado = value; } }
        public decimal IvaGrabado { get { return _ivaGrabado; } set { _ivaGrabado = value; } }
        public decimal IvaRetenido { get { return _ivaRetenido; } set { _ivaRetenido = value; } }
        public decimal IsrRetenido { get { return _isrRetenido; } set { _isrRetenido = value; } }
        public decimal SubtotalTasa0 { get { return _subtotalTasa0; } set { _subtotalTasa0 = value; } }
        public decimal SubtotalExento { get { return _subtotalExento; } set { _subtotalExento = value; } }
        public decimal Ieps { get { return _ieps; } set { _ieps = value; } }
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; } }
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; } }
        
        /// <summary>
        /// Both dates use the same dd/MM/yyyy pattern as the header's FechaRender. FechaVence is
        /// stored, not computed from FechaEmision and Plazo.
        /// </summary>
        public string FechaEmisionRender { get { return FechaEmision.ToString("dd/MM/yyyy"); } }
        public string FechaVenceRender { get { return FechaVence.ToString("dd/MM/yyyy"); } }
        /// <summary>
        /// Concatenates with no separator: Serie "A" and Folio 15 give "A15". A null Serie adds
        /// nothing to the concatenation, so the result is just "15".
        /// </summary>
        public string SerieFolio { get {return Serie+this.Folio.ToString(); } }
        /// <summary>
        /// Same grouping and two-decimal format as AbonadoRender. A negative value keeps its minus
        /// sign, so -50 gives -50.00.
        /// </summary>
        public string AbonoRender { get { return Abono.ToString("#,##0.00"); } }
        public string SaldoRender { get { return Saldo.ToString("#,##0.00"); } }
        public string BonificacionRender { get { return Bonificacion.ToString("#,##0.00"); } }
        public string ImporteRender { get { return Importe.ToString("#,##0.00"); } }
        
    }
    /// <summary>
    /// ObservableCollection reports adds, removes, replacements and moves. It doesn't report a
    /// change to a property of an item it holds.
    /// </summary>
    public class ListaMovimientoPagoCXP : ObservableCollection<MovimientoPagoCXP>
    { }
    public class ListaMovimientoPagoDetalleCXP : ObservableCollection<MovimientoPagoDetalleCXP>
    { }
}
