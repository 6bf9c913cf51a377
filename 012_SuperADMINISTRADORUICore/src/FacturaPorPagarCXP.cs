/*
 * Holds one supplier invoice row for accounts payable. It records who and where the invoice
 * belongs to: company, branch, account and supplier. It also records how the invoice is identified
 * (series, folio, supplier invoice number, purchase id), its dates and term, its amounts and tax
 * breakdown, and the payment details chosen for it. The setters only store values and the class
 * implements no change notification, so a view bound to an instance will not see later edits. The
 * read-only ...Render properties format the stored dates and amounts as text on every read and
 * cache nothing, so they always reflect the current field values.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FacturaPorPagarCXP
    {
        /// <summary>
        /// Starts false, so a newly created invoice is unselected until set; Tique, by contrast,
        /// starts selected.
        /// </summary>
        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        private string _otro2;
        public string Otro2
        {
            get { return _otro2; }
            set { _otro2 = value; }
        }

        private string _otro1;
        public string Otro1
        {
            get { return _otro1; }
            set { _otro1 = value; }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private CuentaDeCuentaPorPagarDTO _cuenta;
        public CuentaDeCuentaPorPagarDTO Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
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

        /// <summary>
        /// Joins Serie and Folio with no separator, computed on each read: Serie "A" and Folio 125
        /// give "A125". A null Serie contributes nothing, giving "125", and an unset Folio shows as
        /// 0.
        /// </summary>
        public string SerieFolio {get { return this.Serie + this.Folio; } }

        private string _facturaProveedor;
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        private long _idCompra;
        public long IdCompra
        {
            get { return _idCompra; }
            set { _idCompra = value; }
        }

        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        /// <summary>
        /// Stored independently of FechaEmision and FechaVence; nothing here computes the due date
        /// from the term, so callers must keep the three consistent.
        /// </summary>
        private int _diasPlazo;
        public int DiasPlazo
        {
            get { return _diasPlazo; }
            set { _diasPlazo = value; }
        }

        private DateTime _fechaVence;
        public DateTime FechaVence
        {
            get { return _fechaVence; }
            set { _fechaVence = value; }
        }

        private UsuarioDTO _vendedor;
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        /// <summary>
        /// Importe, Saldo, Abono and Bonificacion are each stored as given; none is derived from
        /// the others in this class, and no sign or range is checked.
        /// </summary>
        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        private decimal _saldo;
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        private decimal _abono;
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }

        private decimal _bonificacion;
        public decimal Bonificacion
        {
            get { return _bonificacion; }
            set { _bonificacion = value; }
        }

        private Chequera _chequera;
        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }

        private MetodoPagoIngreso _metodoPago;
        public MetodoPagoIngreso MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }

        private Moneda _moneda;
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        private decimal _tipoCambio;
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        private string _observacion;
        public string Observacion
        {
            get { return _observacion; }
            set { _observacion = value; }
        }

        private string _formaPago;
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// An int rather than a bool; the class gives its values no meaning beyond storing them.
        /// </summary>
        private int _existeCheque;
        public int ExisteCheque
        {
            get { return _existeCheque; }
            set { _existeCheque = value; }
        }


        private decimal _subTotal;
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        /// <summary>
        /// The tax breakdown fields (subtotals, IvaGrabado, IvaRetenido, IsrRetenido, Ieps) are
        /// independent stored values; SubTotal is not recomputed from them here.
        /// </summary>
        private decimal _subtotalGrabado;
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }

        private decimal _ivaGrabado;
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }

        private decimal _ivaRetenido;
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        private decimal _isrRetenido;
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }

        private decimal _subtotalTasa0;
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }

        private decimal _subtotalExento;
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        private decimal _ieps;
        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        private long _idProgramacionDetalle;
        public long IdProgramacionDetalle
        {
            get { return _idProgramacionDetalle; }
            set { _idProgramacionDetalle = value; }
        }

        /// <summary>
        /// Nullable, so unlike the other ids it can hold no value at all; it stays null until
        /// assigned.
        /// </summary>
        private Nullable<long> idMovimientoCXPDetalle;
        public Nullable<long> IdMovimientoCXPDetalle
        {
            get { return idMovimientoCXPDetalle; }
            set { idMovimientoCXPDetalle = value; }
        }

        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        /// <summary>
        /// Custom format with two-digit day, month and year; the "/" is replaced by the current
        /// culture's date separator, so the output can vary with machine settings.
        /// </summary>
        public string FechaEmisionRender { get { return this.FechaEmision.ToString("dd/MM/yy"); } }

        public string FechaVenceRender { get { return this.FechaVence.ToString("dd/MM/yy"); } }

        /// <summary>
        /// Formats with group separators and exactly two decimals: 1234.5 gives "1,234.50", 0 gives
        /// "0.00" and -7 gives "-7.00", with separators taken from the current culture. The other
        /// amount renders below use the same pattern.
        /// </summary>
        public string ImporteRender { get { return this.Importe.ToString("#,##0.00"); } }

        public string SaldoRender { get { return this.Saldo.ToString("#,##0.00"); } }

        public string AbonoRender { get { return this.Abono.ToString("#,##0.00"); } }

        public string BonificacionRender { get { return this.Bonificacion.ToString("#,##0.00"); } }

        /// <summary>
        /// Returns the same relative icon path for every instance, independent of any field, so a
        /// grid can bind a print image on each row.
        /// </summary>
        public string ImprimirRender { get { return "Content/css/iconos/printer.png"; } }
    }
}
