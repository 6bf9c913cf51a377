/*
 * Holds one payable-document line of a check programming as a bindable PropertyChange object. It
 * keeps references to company, branch, supplier, account, currency and its parent programming,
 * along with amounts and a tax breakdown. It also exposes read-only '...Render' properties that
 * format values for display. Reference fields are created in their initializers, so a new object
 * holds empty instances rather than null. Only part of the setters raise a change notification,
 * and the formatted properties are recomputed on each read without one.
 * ListaProgramacionChequeDetalle is the observable collection type for these lines.
 */
using System;
using System.Collections.ObjectModel;
using SIE.WCF.ConstantesTipos;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProgramacionChequeDetalle : PropertyChange
    {
        private Int64 _id;
        /// <summary>
        /// Empresa, Sucursal, Proveedor, Cuenta, ProgramacionCheque and Moneda start as fresh
        /// instances, so EmpresaRender and SucursalRender work on a new object. Assigning null to
        /// Empresa or Sucursal makes those getters throw.
        /// </summary>
        private EmpresaDTO _empresa = new EmpresaDTO();
        private SucursalDTO _sucursal = new SucursalDTO();
        private Boolean _usado = false;
        private ProveedorDTO _proveedor = new ProveedorDTO();
        private Boolean _seleccionado = false;
        private CuentaDeCuentaPorPagar _cuenta = new CuentaDeCuentaPorPagar();
        /// <summary>
        /// Serie starts as an empty string, and SerieFolio also treats null as empty.
        /// </summary>
        private String _serie = "";
        private Int64 _folio;
        private DateTime _fechaEmision;
        private Int32 _diasPlazo = 0;
        private DateTime _fechaVence;
        private Decimal _importe = 0;
        private Decimal _saldo = 0;
        private Decimal _abono = 0;
        private String _observacion = "";
        /// <summary>
        /// Nullable ids, where null is distinct from 0 and means no value has been assigned.
        /// </summary>
        private Int64? idMovimientoCXPDetalle;
        private Int64? _idCompra;
        private String _facturaProveedor = "";
        private ProgramacionCheque _programacionCheque = new ProgramacionCheque();
        private Moneda _moneda = new Moneda();
        private Decimal _tipoCambio;
        private Decimal _subtotalGrabado;
        private Decimal _ivaGrabado;
        private Decimal _ivaRetenido;
        private Decimal _isrRetenido;
        private Decimal _subtotalTasa0;
        private Decimal _subtotalExento;
        private Decimal _ieps;
        private Decimal _subtotal;
        private Decimal _iva;



        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }
        public Boolean Usado { get { return _usado; } set { _usado = value; RaisePropertyChange("Usado"); } }
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; RaisePropertyChange("Proveedor"); } }
        public Boolean Seleccionado { get { return _seleccionado; } set { _seleccionado = value; RaisePropertyChange("Seleccionado"); } }
        /// <summary>
        /// This setter, and those from Moneda through Iva, raise no change notification, unlike the
        /// setters between them.
        /// </summary>
        public CuentaDeCuentaPorPagar Cuenta { get { return _cuenta; } set { _cuenta = value; } }
        public String Serie { get { return _serie; } set { _serie = value; RaisePropertyChange("Serie"); } }
        public Int64 Folio { get { return _folio; } set { _folio = value; RaisePropertyChange("Folio"); } }
        /// <summary>
        /// Concatenates with no separator: Serie "A" and Folio 125 give "A125", while a null or
        /// empty Serie gives "125". Changing Serie or Folio raises only their own names, not
        /// SerieFolio.
        /// </summary>
        public String SerieFolio { get { return ((String.IsNullOrEmpty(Serie)) ? "" : Serie) + Folio.ToString(); } }
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; RaisePropertyChange("FechaEmision"); } }
        public Int32 DiasPlazo { get { return _diasPlazo; } set { _diasPlazo = value; RaisePropertyChange("DiasPlazo"); } }
        public DateTime FechaVence { get { return _fechaVence; } set { _fechaVence = value; RaisePropertyChange("FechaVence"); } }
        public Decimal Importe { get { return _importe; } set { _importe = value; RaisePropertyChange("Importe"); } }
        public Decimal Saldo { get { return _saldo; } set { _saldo = value; RaisePropertyChange("Saldo"); } }
        public Decimal Abono { get { return _abono; } set { _abono = value; RaisePropertyChange("Abono"); } }
        public String Observacion { get { return _observacion; } set { _observacion = value; RaisePropertyChange("Observacion"); } }
        public Int64? IdMovimientoCXPDetalle { get { return idMovimientoCXPDetalle; } set { idMovimientoCXPDetalle = value; RaisePropertyChange("IdMovimientoCXPDetalle"); } }
        public Int64? IdCompra { get { return _idCompra; } set { _idCompra = value; RaisePropertyChange("IdCompra"); } }
        public String FacturaProveedor { get { return _facturaProveedor; } set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); } }
        public ProgramacionCheque ProgramacionCheque { get { return _programacionCheque; } set { _programacionCheque = value; RaisePropertyChange("ProgramacionCheque"); } }
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; } }
        public Decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; } }
        public Decimal SubtotalGrabado { get { return _subtotalGrabado; } set { _subtotalGrabado = value; } }
        public Decimal IvaGrabado { get { return _ivaGrabado; } set { _ivaGrabado = value; } }
        public Decimal IvaRetenido { get { return _ivaRetenido; } set { _ivaRetenido = value; } }
        public Decimal IsrRetenido { get { return _isrRetenido; } set { _isrRetenido = value; } }
        public Decimal SubtotalTasa0 { get { return _subtotalTasa0; } set { _subtotalTasa0 = value; } }
        public Decimal SubtotalExento { get { return _subtotalExento; } set { _subtotalExento = value; } }
        public Decimal Ieps { get { return _ieps; } set { _ieps = value; } }
        public Decimal Subtotal { get { return _subtotal; } set { _subtotal = value; } }
        public Decimal Iva { get { return _iva; } set { _iva = value; } }

        /// <summary>
        /// Two-digit day and month, then a four-digit year. The slashes come out as the current
        /// culture's date separator, and an unset date shows DateTime.MinValue.
        /// </summary>
        public String FechaEmisionRender { get { return FechaEmision.ToString("dd/MM/yyyy"); } }
        public String FechaVenceRender { get { return FechaVence.ToString("dd/MM/yyyy"); } }
        /// <summary>
        /// Always shows two decimals and groups thousands: 1234.5 gives "1,234.50" and 0 gives
        /// "0.00". The separators follow the current culture. Setting Importe raises only
        /// "Importe", not this name.
        /// </summary>
        public String ImporteRender { get { return Importe.ToString("#,##0.00"); } }
        public String SaldoRender { get { return Saldo.ToString("#,##0.00"); } }
        public String AbonoRender { get { return Abono.ToString("#,##0.00"); } }
        /// <summary>
        /// Pads an integer Clave to at least three digits: 7 gives "007", while 1234 stays "1234".
        /// </summary>
        public String SucursalRender { get { return Sucursal.Clave.ToString("000"); } }
        public String EmpresaRender { get { return Empresa.Clave.ToString("000"); } }


        /// <summary>
        /// Fixed icon path. The empty setter accepts and discards any assignment, so a two-way
        /// binding can write to it without effect.
        /// </summary>
        public String ComprobanteLinkRender { get { return "Content/css/iconos/pdf.png"; } set { } }


        public String ComprobanteLinkTooltipRender { get { return "Click para imprimir el Comprobante."; } set { } }


        /// <summary>
        /// Stored separately from Proveedor and not derived from it, so it stays null until
        /// assigned.
        /// </summary>
        private string _proveedorNombreRender;
        public string ProveedorNombreRender
        {
            get { return _proveedorNombreRender; }
            set
            {
                _proveedorNombreRender = value;
                RaisePropertyChange("ProveedorNombreRender");
            }
        }
    }

    /// <summary>
    /// A named ObservableCollection of details that adds no members. It raises the collection's
    /// standard change events when items are added, removed or replaced.
    /// </summary>
    public class ListaProgramacionChequeDetalle : ObservableCollection<ProgramacionChequeDetalle>
    {



    }
}
