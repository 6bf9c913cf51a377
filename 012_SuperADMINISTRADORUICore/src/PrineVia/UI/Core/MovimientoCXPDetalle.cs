/*
 * Models one line of an accounts-payable movement for binding. MovimientoCXPDetalle carries the
 * supplier, account, concept, purchase, currency, bank and cheque, a tax breakdown and display
 * strings. MovimientoCXPDetalleDTO is a smaller form with DTO-typed references. Both derive
 * Importe from CargoAbono: "C" reads ImporteCargo and anything else reads ImporteAbono, so
 * CargoAbono must be set before Importe is written or read. Most setters raise a notification
 * named after the property, while the Render properties are computed on each read and get no
 * notification of their own.
 */
using System;
using System.Collections.ObjectModel;

namespace PrineVia.UI.Core
{
    public class MovimientoCXPDetalle : PropertyChange
    {
        private Int64 _id;
        private TipoComprobanteCompra _tipoComprobante;
        private CuentaDeCuentaPorPagar _CXP;
        private ProveedorDTO _proveedor;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCargoAbono;
        private string _docuSerie;
        private Int64 _docuNumero;
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        private bool _movimientoAutomatico;
        private string _docuAfectaSerie;
        private Int64 _docuAfectaNumero;
        /// <summary>
        /// ImporteCargo and ImporteAbono are the two stored sides of the amount. Importe reads and
        /// writes one of them, depending on CargoAbono.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        /// <summary>
        /// Holds only the last value computed or assigned through Importe. The getter rewrites it
        /// on every read, so it is not an independent amount.
        /// </summary>
        private decimal _importe;
        private decimal _subtotal;
        private decimal _iva;
        private decimal _diferencia;
        private decimal _importeFactura;
        private Banco _banco;
        private decimal _impMonedaExtranjera;
        private Moneda _moneda;
        private Int32 _numPagos;
        private Int32 _numRel;
        private UsuarioDTO _usuario;
        private DateTime? _fechaVencimiento;
        private decimal _importePagar;
        /// <summary>
        /// Importe compares this exactly and case-sensitively against "C". Null, "c" or any other
        /// text counts as the abono side.
        /// </summary>
        private string _cargoAbono;
        private MovimientoCXP _movimientoCXP;
        private CompraCXPDetalle _compra;
        private Cheque _cheque;
        private Gasto _gasto;
        private decimal _tipoCambio;
        private decimal _tipoCambioOriginalRespaldo;
        private CuentaTesoreriaNivel _cuentaTesoreria;
        private Int32? _orden;
        private decimal _importeAbonado;
        private string _formaPago;
        private string _facturaProveedor;
        private DateTime? _fechaCancelacion;
        private decimal _porcProntoPago;
        private bool _estado;
        private bool _programado;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _ieps;
        private DateTime? _fechaEmisionProveedor;
        private DateTime? _fechaProntoPago;
        private Int32 _idComisionVentaGenerada;
        private Int64 _idCFD;
        private string _uUID;
        private bool _tieneCheque;
        public Int32 IdComisionVentaGenerada
        {
            get
            {
                return _idComisionVentaGenerada;
            }
            set
            {
                _idComisionVentaGenerada = value;
                RaisePropertyChange("IdComisionVentaGenerada");
            }
        }
        public Int64 IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; RaisePropertyChange("IdCFD"); }
        }
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; RaisePropertyChange("UUID"); }
        }
        public bool TieneCheque
        {
            get { return _tieneCheque; }
            set { _tieneCheque = value; RaisePropertyChange("TieneCheque"); }
        }
        /// <summary>
        /// The tax breakdown from SubtotalGrabado to Ieps is stored as assigned. Nothing here
        /// derives Subtotal, Iva or ImporteFactura from it or checks that the parts add up.
        /// </summary>
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; RaisePropertyChange("SubtotalGrabado"); }
        }

        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; RaisePropertyChange("IvaGrabado"); }
        }

        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; RaisePropertyChange("IvaRetenido"); }
        }

        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; RaisePropertyChange("IsrRetenido"); }
        }

        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; RaisePropertyChange("SubtotalTasa0"); }
        }

        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; RaisePropertyChange("SubtotalExento"); }
        }

        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; RaisePropertyChange("Ieps"); }
        }

        public DateTime? FechaEmisionProveedor
        {
            get { return _fechaEmisionProveedor; }
            set { _fechaEmisionProveedor = value; RaisePropertyChange("FechaEmisionProveedor"); }
        }

        public DateTime? FechaProntoPago
        {
            get { return _fechaProntoPago; }
            set { _fechaProntoPago = value; RaisePropertyChange("FechaProntoPago"); }
        }
        /// <summary>
        /// The exchange rate is stored as assigned. ImpMonedaExtranjera is not derived from it or
        /// from Importe in this class.
        /// </summary>
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); } }

        /// <summary>
        /// Unlike TipoCambio, this setter raises no notification, so bound views are not told of a
        /// change. Nothing in this class copies TipoCambio into it or restores TipoCambio from it.
        /// </summary>
        public decimal TipoCambioOriginalRespaldo { get { return _tipoCambioOriginalRespaldo; } set { _tipoCambioOriginalRespaldo = value; } }

        public Banco Banco { get { return _banco; } set { _banco = value; RaisePropertyChange("Banco"); } }
        /// <summary>
        /// Porcentaje de prontopago en decimales.
        /// </summary>
        public decimal PorcProntoPago { get { return _porcProntoPago; } set { _porcProntoPago = value; RaisePropertyChange("PorcProntoPago"); } }
        /// <summary>
        /// Indica si el movimiento ya fué programado para generación de pago.
        /// </summary>
        public bool Programado { get { return _programado; } set { _programado = value; RaisePropertyChange("Programado"); } }
        /// <summary>
        /// Para pago de cheque, no cancelado.
        /// </summary>
        public bool Estado { get { return _estado; } set { _estado = value; RaisePropertyChange("Estado"); } }
        public TipoComprobanteCompra TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; RaisePropertyChange("FechaCancelacion"); }
        }
        /// <summary>
        /// Stored separately from ImporteAbono; neither property updates the other.
        /// </summary>
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set
            {
                _importeAbonado = value;
                RaisePropertyChange("ImporteAbonado");
            }
        }
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; RaisePropertyChange("Iva"); }
        }
        /// <summary>
        /// Stored as assigned, not computed from other amounts. DiferenciaRender only formats it.
        /// </summary>
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; RaisePropertyChange("Diferencia"); }
        }
        public decimal ImporteFactura
        {
            get { return _importeFactura; }
            set { _importeFactura = value; RaisePropertyChange("ImporteFactura"); }
        }
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; RaisePropertyChange("FormaPago"); }
        }
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); }
        }
        public Int32 IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; RaisePropertyChange("IdSucursal"); }
        }
        public CuentaDeCuentaPorPagar CXP
        {
            get { return _CXP; }
            set { _CXP = value; RaisePropertyChange("CXP"); }
        }
        /// <summary>
        /// Renderiza a la propiedad CXP
        /// </summary>
        public string CXPRender
        {
            get
            {
                // Returns empty text only when CXP is null. Both constructors create a default
                // CuentaDeCuentaPorPagar, so a fresh instance renders that default's Clave
                // instead. Setting CXP raises only "CXP", so a binding to CXPRender is not told to
                // refresh.
                if (CXP == null)
                {
                    return "";
                }
                return CXP.Clave.ToString();
            }
        }
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }
        /// <summary>
        /// Renderiza a la propiedad Proveedor
        /// </summary>
        public string ProveedorRender
        {
            get
            {
                // Same null guard as CXPRender. The constructors create a default ProveedorDTO, so
                // the empty branch is reached only after Proveedor is set to null.
                if (this.Proveedor == null)
                {
                    return "";
                }
                return this.Proveedor.Clave.ToString();
            }
        }
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCargoAbonoCXP
        {
            get { return _conceptoCargoAbono; }
            set { _conceptoCargoAbono = value; RaisePropertyChange("ConceptoCargoAbonoCXP"); }
        }
        /// <summary>
        /// Renderiza a la propiedad ConceptoCargoAbonoCXP
        /// </summary>
        public string ConceptoCargoAbonoCXPRender
        {
            get
            {
                // Same null guard. A default ConceptoCargoAbonoCuentaPorPagar created by the
                // constructors renders its own Clave.
                if (ConceptoCargoAbonoCXP == null)
                {
                    return "";
                }
                return ConceptoCargoAbonoCXP.Clave.ToString();
            }
        }
        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; RaisePropertyChange("DocuSerie"); }
        }
        public Int64 DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; RaisePropertyChange("DocuNumero"); }
        }
        /// <summary>
        /// Si el movimiento es automático no se puede exver ni modificar
        /// </summary>
        public bool MovimientoAutomatico
        {
            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; RaisePropertyChange("MovimientoAutomatico"); }
        }
        public string MovimientoAutomaticoRender
        {
            get
            {
                // Reads the backing field directly. True renders a single "*" marker and false
                // renders empty text. Setting MovimientoAutomatico raises only its own name.
                if (_movimientoAutomatico)
                {
                    return "*";
                }
                return "";
            }
        }
        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; RaisePropertyChange("DocuAfectaSerie"); }
        }
        public Int64 DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; RaisePropertyChange("DocuAfectaNumero"); }
        }
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; RaisePropertyChange("ImporteCargo"); }
        }
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; RaisePropertyChange("ImporteAbono"); }
        }
        public CompraCXPDetalle Compra
        {
            get { return _compra; }
            set { _compra = value; RaisePropertyChange("Compra"); }
        }
        public Cheque Cheque
        {
            get { return _cheque; }
            set { _cheque = value; RaisePropertyChange("Cheque"); }
        }
        #region tarea_137_refacturacion_gasto
        public Gasto Gasto
        {
            get { return _gasto; }
            set { _gasto = value; RaisePropertyChange("Gasto"); }
        }
        #endregion tarea_137_refacturacion_gasto
        public CuentaTesoreriaNivel CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; RaisePropertyChange("CuentaTesoreria"); }
        }
        public decimal Importe
        {
            get
            {
                // Example: with CargoAbono "C", ImporteCargo 100 and ImporteAbono 0, this reads
                // 100. Changing CargoAbono to "A" then reads 0 without Importe being set, and that
                // change raises only "CargoAbono".
                if (CargoAbono == "C")
                {
                    _importe = ImporteCargo;
                }
                else
                {
                    _importe = ImporteAbono;
                }
                return _importe;
            }
            set
            {
                _importe = value;
                // The value goes to the side chosen by CargoAbono at the moment of the call. That
                // side's notification is raised before "Importe", and the other side keeps its old
                // amount. While CargoAbono is still null, a value meant as a charge lands in
                // ImporteAbono.
                if (CargoAbono == "C")
                {
                    ImporteCargo = value;
                }
                else
                {
                    ImporteAbono = value;
                }
                RaisePropertyChange("Importe");
            }
        }
        /// <summary>
        /// Returns a fixed relative path to an edit icon, independent of the row's state.
        /// </summary>
        public string EditRender { get { return "Content/css/iconos/editar_pago.png"; } }
        /// <summary>
        /// Two fixed decimals with grouping in the current culture; an Importe of 1234.567 gives
        /// "1,234.57".
        /// </summary>
        public string ImporteRender { get { return this.Importe.ToString("#,##0.00"); } }
        public decimal ImpMonedaExtranjera
        {
            get { return _impMonedaExtranjera; }
            set { _impMonedaExtranjera = value; RaisePropertyChange("ImpMonedaExtranjera"); }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }
        public Int32 NumPagos
        {
            get { return _numPagos; }
            set { _numPagos = value; RaisePropertyChange("NumPagos"); }
        }
        public Int32 NumRel
        {
            get { return _numRel; }
            set
            {
                // Unlike most setters here, NumRel raises no notification.
                _numRel = value;
            }
        }
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); }
        }
        /// <summary>
        ///  Renderiza la propiedad FechaVencimiento
        /// </summary>
        public string FechaVencimientoRender
        {
            get
            {
                // Null gives empty text. Otherwise the current culture's short date pattern
                // decides the layout.
                if (FechaVencimiento == null)
                {
                    return "";
                }
                return FechaVencimiento.Value.ToShortDateString();
            }
        }
        public decimal ImportePagar
        {
            get { return _importePagar; }
            set { _importePagar = value; RaisePropertyChange("ImportePagar"); }
        }
        public MovimientoCXP MovimientoCXP
        {
            get { return _movimientoCXP; }
            set { _movimientoCXP = value; RaisePropertyChange("MovimientoCXP"); }
        }
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; RaisePropertyChange("CargoAbono"); }
        }
        public Int32? Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
        }
        public string renderMoneda
        {
            get
            {
                // The "#" custom format prints no digits for a numeric zero. A key of 0 therefore
                // renders as empty text, the same as a null Moneda.
                if (Moneda == null)
                {
                    return "";
                }
                return this.Moneda.Clave.ToString("#");
            }
        }
        public string renderBanco
        {
            get
            {
                // Neither constructor creates a Banco, so this returns empty text until one is
                // assigned.
                if (Banco == null)
                {
                    return "";
                }
                return this.Banco.Clave.ToString("#");
            }
        }
        public string DiferenciaRender
        {
            get
            {
                // Same two-decimal grouped format as ImporteRender.
                return this.Diferencia.ToString("#,##0.00");
            }
        }
        public MovimientoCXPDetalle()
        {
            // Every field is still at its default when the constructor runs, so each check passes
            // and each object is created through its setter. Banco is left unset.
            if (CXP == null)
            {
                CXP = new CuentaDeCuentaPorPagar();
            }
            if (this.Proveedor == null)
            {
                this.Proveedor = new ProveedorDTO();
            }
            if (ConceptoCargoAbonoCXP == null)
            {
                ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar();
            }
            if (this.Compra == null)
            {
                this.Compra = new CompraCXPDetalle();
            }
            if (this.Moneda == null)
            {
                this.Moneda = new Moneda();
            }
            if (this.Usuario == null)
            {
                this.Usuario = new UsuarioDTO();
            }
        }

        /// <summary>
        /// Sets Id first, widening the Int32 argument to Int64, then repeats the defaults of the
        /// parameterless constructor. A default added to one constructor must also be added to the
        /// other.
        /// </summary>
        public MovimientoCXPDetalle(System.Int32 id)
        {
            this.Id = id;
            if (CXP == null)
            {
                CXP = new CuentaDeCuentaPorPagar();
            }
            if (this.Proveedor == null)
            {
                this.Proveedor = new ProveedorDTO();
            }
            if (ConceptoCargoAbonoCXP == null)
            {
                ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar();
            }
            if (this.Compra == null)
            {
                this.Compra = new CompraCXPDetalle();
            }
            if (this.Moneda == null)
            {
                this.Moneda = new Moneda();
            }
            if (this.Usuario == null)
            {
                this.Usuario = new UsuarioDTO();
            }
        }

    }
    /// <summary>
    /// Adds no members to ObservableCollection of MovimientoCXPDetalle.
    /// </summary>
    public class ListaMovimientoCXPDetalle : ObservableCollection<MovimientoCXPDetalle>
    {
    }

    /// <summary>
    /// Holds MovimientoCXPDetalle items, the same element type as ListaMovimientoCXPDetalle, not
    /// MovimientoCXPDetalleDTO.
    /// </summary>
    public class ListaMovimientoCXPDetalleDTO : ObservableCollection<MovimientoCXPDetalle>
    {
    }

    /// <summary>
    /// Has no constructor, so every reference-typed property starts null and related objects must
    /// be assigned before they are dereferenced. Its Compra property is a Compra rather than a
    /// CompraCXPDetalle.
    /// </summary>
    public class MovimientoCXPDetalleDTO : PropertyChange
    {
        private Int64 _id;

        private TipoComprobanteCompra _tipoComprobante;
        private decimal _importeCargo;
        private decimal _importeAbono;
        /// <summary>
        /// The account and movement are DTO types here, unlike the detail class, which uses
        /// CuentaDeCuentaPorPagar and MovimientoCXP.
        /// </summary>
        private CuentaDeCuentaPorPagarDTO _cuentaPorPagar;
        private MovimientoCXPDTO _movimientoCXP;
        private string _cargoAbono;
        private decimal _importe;
        private DateTime? _fechaVencimiento;
        private ProveedorDTO _proveedorDTO;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCargoAbono;
        private string _docuSerie;
        private Int64 _docuNumero;
        private Int32 _idEmpresa;
        private Int32 _idSucursal;

        private Int32 _numPagos;

        private string _docuAfectaSerie;
        private Int64 _docuAfectaNumero;

        private Compra _compra;
        private decimal _importeAbonado;
        private string _facturaProveedor;
        public TipoComprobanteCompra TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }
        /// <summary>
        /// Stored apart from ImporteAbono; neither property updates the other.
        /// </summary>
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set
            {
                _importeAbonado = value;
                RaisePropertyChange("ImporteAbonado");
            }
        }
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set
            {
                _importeCargo = value;
                RaisePropertyChange("ImporteCargo");
            }
        }

        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }


        public Int32 IdSucursal
        {
            get { return _idSucursal; }
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }

        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set
            {
                _importeAbono = value;
                RaisePropertyChange("ImporteAbono");
            }
        }
        public MovimientoCXPDTO MovimientoCXP
        {
            get { return _movimientoCXP; }
            set
            {
                _movimientoCXP = value;
                RaisePropertyChange("MovimientoCXP");
            }
        }
        public CuentaDeCuentaPorPagarDTO CuentaPorPagar { get { return _cuentaPorPagar; } set { _cuentaPorPagar = value; RaisePropertyChange("CuentaPorPagar"); } }
        public string CargoAbono { get { return _cargoAbono; } set { _cargoAbono = value; RaisePropertyChange("CargoAbono"); } }
        public decimal Importe
        {
            get
            {
                // Same selection as the detail class: exactly "C" reads ImporteCargo, and anything
                // else reads ImporteAbono.
                if (CargoAbono == "C")
                {
                    _importe = ImporteCargo;
                }
                else
                {
                    _importe = ImporteAbono;
                }
                return _importe;
            }
            set
            {
                // Stores the value and raises "Importe" but leaves ImporteCargo and ImporteAbono
                // unchanged, and the next read replaces _importe from them. For example, with
                // CargoAbono "C" and ImporteCargo 50, setting 80 still reads 50. To change the
                // amount read back, set ImporteCargo or ImporteAbono.
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }
        public DateTime? FechaVencimiento { get { return _fechaVencimiento; } set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); } }
        public ProveedorDTO ProveedorDTO { get { return _proveedorDTO; } set { _proveedorDTO = value; RaisePropertyChange("ProveedorDTO"); } }
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCargoAbonoCXP { get { return _conceptoCargoAbono; } set { _conceptoCargoAbono = value; RaisePropertyChange("ConceptoCargoAbonoCXP"); } }
        public string DocuSerie { get { return _docuSerie; } set { _docuSerie = value; RaisePropertyChange("DocuSerie"); } }
        public Int64 DocuNumero { get { return _docuNumero; } set { _docuNumero = value; RaisePropertyChange("DocuNumero"); } }
        public Int32 NumPagos { get { return _numPagos; } set { _numPagos = value; RaisePropertyChange("NumPagos"); } }
        public string DocuAfectaSerie { get { return _docuAfectaSerie; } set { _docuAfectaSerie = value; RaisePropertyChange("DocuAfectaSerie"); } }
        public Int64 DocuAfectaNumero { get { return _docuAfectaNumero; } set { _docuAfectaNumero = value; RaisePropertyChange("DocuAfectaNumero"); } }
        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; RaisePropertyChange("Compra"); }
        }
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
        }
    }
}
