/*
 * Holds the bindable models for a CXC movement and its search rows, plus the plain per-invoice
 * payment record FacturaPagoParcial. MovimientoCXC and CapturaMovimientoCXCBusqueda derive from
 * PropertyChange and report each change by name through RaisePropertyChange, except the two totals
 * on the search row, which store silently; FacturaPagoParcial raises no notifications at all.
 * MovimientoCXC's constructors fill its reference properties with empty objects so nested members
 * can be read straight away. The search row's Render properties recompute display text from the
 * stored values on every read and discard anything assigned to them.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Header of a CXC movement: company, branch, policy type and key, date, period, time, two
    /// consecutive numbers, a concept, generic information and the detail lines in
    /// MovimientosCXCDetalles.
    /// </summary>
    public class MovimientoCXC : PropertyChange
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPoliza _tipoPoliza;
        private int _clave;
        private DateTime _fecha;
        private int _anio;
        private int _mes;
        /// <summary>
        /// Stored apart from Fecha and set by neither constructor, so it stays DateTime.MinValue
        /// until assigned; InformacionGenerica likewise stays null.
        /// </summary>
        private DateTime _hora;
        private int _consecutivo1;
        private int _consecutivo2;
        private string _concepto;
        private ListaMovimientoCXCDetalle _movimientosCXCDetalles;
        private InformacionGenerica _informacionGenerica;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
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
        public ListaMovimientoCXCDetalle MovimientosCXCDetalles
        {
            get { return _movimientosCXCDetalles; }
            set
            {
                _movimientosCXCDetalles = value;
                RaisePropertyChange("MovimientosCXCDetalles");
            }
        }
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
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
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }
        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        public DateTime Hora
        {
            get { return _hora; }
            set
            {
                _hora = value;
                RaisePropertyChange("Hora");
            }
        }
        public int Consecutivo1
        {
            get { return _consecutivo1; }
            set
            {
                _consecutivo1 = value;
                RaisePropertyChange("Consecutivo1");
            }
        }
        public int Consecutivo2
        {
            get { return _consecutivo2; }
            set
            {
                _consecutivo2 = value;
                RaisePropertyChange("Consecutivo2");
            }
        }
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// Replaces each null reference with a new empty instance, so Empresa, Sucursal, TipoPoliza
        /// and MovimientosCXCDetalles are non-null after construction, and each assignment goes
        /// through its setter and raises a notification. Fecha, still DateTime.MinValue at this
        /// point, becomes the current local date and time.
        /// </summary>
        public MovimientoCXC()
            : base()
        {
            if (this.Empresa == null)
                this.Empresa = new EmpresaDTO();
            if (this.Sucursal == null)
                this.Sucursal = new SucursalDTO();
            if (this.TipoPoliza == null)
                this.TipoPoliza = new TipoPoliza();
            if (this.MovimientosCXCDetalles == null)
                this.MovimientosCXCDetalles = new ListaMovimientoCXCDetalle();
            if (this.Fecha == DateTime.MinValue)
                this.Fecha = DateTime.Now;
        }
        /// <summary>
        /// Sets Id first, then fills the same references as the parameterless constructor, but
        /// leaves Fecha at DateTime.MinValue, so it reads that way until a caller assigns a real
        /// date.
        /// </summary>
        public MovimientoCXC(int id)
            : base()
        {
            this.Id = id;
            if (this.Empresa == null)
                this.Empresa = new EmpresaDTO();
            if (this.Sucursal == null)
                this.Sucursal = new SucursalDTO();
            if (this.TipoPoliza == null)
                this.TipoPoliza = new TipoPoliza();
            if (this.MovimientosCXCDetalles == null)
                this.MovimientosCXCDetalles = new ListaMovimientoCXCDetalle();
        }
    }

    /// <summary>
    /// Observable list of movement headers; it reports added and removed items only.
    /// </summary>
    public class ListaMovimientoCXC : ObservableCollection<MovimientoCXC>
    {
        public ListaMovimientoCXC()
            : base()
        {

        }
    }
    /// <summary>
    /// One row of a movement search: id, key, concept, date, cargo and abono totals, company and
    /// branch ids and policy type, with read-only text forms of these values for display.
    /// </summary>
    public class CapturaMovimientoCXCBusqueda : PropertyChange
    {
        public CapturaMovimientoCXCBusqueda()
            : base()
        {

        }
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        /// <summary>
        /// This setter and that of TotalImporteAbono raise no notification, unlike the other
        /// properties of this row, so no change is reported for the total or for its Render text.
        /// </summary>
        private decimal _totalImporteCargo;
        public decimal TotalImporteCargo
        {
            get { return _totalImporteCargo; }
            set { _totalImporteCargo = value; }
        }
        private decimal _totalImporteAbono;
        public decimal TotalImporteAbono
        {
            get { return _totalImporteAbono; }
            set { _totalImporteAbono = value; }
        }
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }
        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }
        private TipoPoliza _tipoPoliza;
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }
        /// <summary>
        /// Prefixes the policy type's Clave to this row's numeric Clave with no separator, so
        /// TipoPoliza.Clave "D" with Clave 12 gives "D12"; a null TipoPoliza or an empty
        /// TipoPoliza.Clave gives "". The setter throws away whatever is assigned.
        /// </summary>
        public string PolizaRender
        {
            get
            {
                String poliza = "";
                if (this.TipoPoliza != null && !string.IsNullOrEmpty(this.TipoPoliza.Clave))
                    poliza = String.Format("{0}{1}", this.TipoPoliza.Clave, this.Clave);
                return poliza;
            }
            set { }
        }
        /// <summary>
        /// Day, month and year with two-digit day and month and a four-digit year; the slash
        /// becomes the current culture's date separator, and an unset Fecha shows the date of
        /// DateTime.MinValue.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
            set { }
        }
        /// <summary>
        /// Two decimals with group separators in the current culture, so 1500 becomes "1,500.00"
        /// with comma grouping and a dot decimal point; the empty setter ignores writes.
        /// </summary>
        public string TotalImporteCargoRender
        {
            get
            {
                return TotalImporteCargo.ToString("#,##0.00");
            }
            set{}
        }
       /// <summary>
       /// Same format and ignored setter as TotalImporteCargoRender, applied to TotalImporteAbono.
       /// </summary>
       public string TotalImporteAbonoRender
        {
            get
            {
                return TotalImporteAbono.ToString("#,##0.00");
            }
            set { }
        }
    }
    /// <summary>
    /// Observable list of search rows; it reports added and removed rows only.
    /// </summary>
    public class ListaCapturaMovimientoCXCBusqueda : ObservableCollection<CapturaMovimientoCXCBusqueda>
    {
        public ListaCapturaMovimientoCXCBusqueda()
            : base()
        {

        }
    }

    /// <summary>
    /// Plain record of one invoice's payment application without change notifications: sale,
    /// document and account ids, Serie and Folio, Uuid, amount, currency and client, the payment's
    /// date, form and exchange rates, CorteCaja flags, and a Detalle list of the same line type
    /// used by FacturaPagoParcialGlobal.
    /// </summary>
    public class FacturaPagoParcial
    {
        /// <summary>
        /// Null until assigned; the constructor does not create it.
        /// </summary>
        private ListaFacturaPagoParcialGlobalDetalle _detalle;
        public ListaFacturaPagoParcialGlobalDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        public string VerFactura
        {
            get { return "Ver Facturas"; }
        }
        private decimal _tipoCambioFactura;
        public decimal TipoCambioFactura
        {
            get { return _tipoCambioFactura; }
            set { _tipoCambioFactura = value; }
        }
        private int _idMonedaPago;
        public int IdMonedaPago
        {
            get { return _idMonedaPago; }
            set { _idMonedaPago = value; }
        }
        private decimal _tipoCambioPago;
        public decimal TipoCambioPago
        {
            get { return _tipoCambioPago; }
            set { _tipoCambioPago = value; }
        }
        private bool _esTarjetaCorteCaja;
        public bool EsTarjetaCorteCaja
        {
            get { return _esTarjetaCorteCaja; }
            set { _esTarjetaCorteCaja = value; }
        }
        private bool _esDepositoCorteCaja;
        public bool EsDepositoCorteCaja
        {
            get { return _esDepositoCorteCaja; }
            set { _esDepositoCorteCaja = value; }
        }
        private bool _esEfectivoCorteCaja;
        public bool EsEfectivoCorteCaja
        {
            get { return _esEfectivoCorteCaja; }
            set { _esEfectivoCorteCaja = value; }
        }
        private bool _esChequeCorteCaja;
        public bool EsChequeCorteCaja
        {
            get { return _esChequeCorteCaja; }
            set { _esChequeCorteCaja = value; }
        }
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        private DateTime _fechaPago;
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }
        /// <summary>
        /// A second payment-form string beside FormaPago; nothing here links the two or derives a
        /// label from either.
        /// </summary>
        private string _strFormaPago;
        public string StrFormaPago
        {
            get { return _strFormaPago; }
            set { _strFormaPago = value; }
        }
        private int _idDocumentoVenta;
        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }
        private int _idCondicion;
        public int IdCondicion
        {
            get { return _idCondicion; }
            set { _idCondicion = value; }
        }
        private int _idMetodo;
        public int IdMetodo
        {
            get { return _idMetodo; }
            set { _idMetodo = value; }
        }
        private int _idCuentaVenta;
        public int IdCuentaVenta
        {
            get { return _idCuentaVenta; }
            set { _idCuentaVenta = value; }
        }
        private int _idVendedor;
        public int IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; }
        }
        private int _idCobrador;
        public int IdCobrador
        {
            get { return _idCobrador; }
            set { _idCobrador = value; }
        }
        private int _idMoneda;
        public int IdMoneda
        {
            get { return _idMoneda; }
            set { _idMoneda = value; }
        }
        private long _idVenta;
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private DateTime _emision;
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }
        private string _uuid;
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        private decimal _abonado;
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
        private string _moneda;
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        private int _idCliente;
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }
        private string _nombreCliente;
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        private string _formaPago;
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        /// <summary>
        /// Emission date as two-digit day and month with a four-digit year, separated by the
        /// current culture's date separator.
        /// </summary>
        public string EmisionRender
        {
            get { return Emision.ToString("dd/MM/yyyy"); }
        }
        public string AbonadoRender
        {
            get { return Abonado.ToString("#,##0.00"); }
        }
        /// <summary>
        /// Concatenates Serie and Folio; a null Serie concatenates as empty, so Serie "B" with
        /// Folio 7 gives "B7" and a null Serie gives "7".
        /// </summary>
        public string SerieFolio
        {
            get { return Serie + this.Folio.ToString(); }
        }
        /// <summary>
        /// An int here, while FacturaPagoParcialGlobalDetalle keeps IdMovimientoCxcDetalle as a
        /// string, so copying between them needs a conversion.
        /// </summary>
        private int _idCxcDetalle;
        public int IdCxcDetalle
        {
            get { return _idCxcDetalle; }
            set { _idCxcDetalle = value; }
        }
        /// <summary>
        /// Leaves Detalle and Sucursal null, strings null and dates at DateTime.MinValue.
        /// </summary>
        public FacturaPagoParcial()
        {
        }
    }
}
