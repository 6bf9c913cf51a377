/*
 * Holds one extra charge on a purchase as a plain data object: amounts, tax breakdowns, supplier,
 * currency, exchange rate, invoice dates and linked records. It also exposes read-only strings for
 * display, such as formatted amounts and icon paths. Every stored value passes straight through
 * its property with no validation, and none is computed from another. ListaCargoExtraCompra wraps
 * these objects in an observable collection for binding.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;

    public class CargoExtraCompra
    {
        /// <summary>
        /// Each field backs exactly one property. Setting Importe does not change Subtotal, Iva or
        /// Total, so the caller must keep the amounts consistent.
        /// </summary>
        private int _id;
        private decimal _importe;
        private decimal _subtotal;
        private decimal _iva;
        private decimal _total;
        private decimal _importeCargo;
        /// <summary>
        /// Reference-typed fields such as this one, _proveedor, _cxp and _moneda start as null
        /// until assigned.
        /// </summary>
        private OtroCargoCompra _cargoCompra;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private string _factura;
        private ProveedorDTO _proveedor;
        private decimal _tasa;
        private bool _noGeneraCartera;
        private bool _noAfectaCosto;
        private CuentaDeCuentaPorPagar _cxp;
        private Moneda _moneda;
        private decimal _tipoCambio;
        /// <summary>
        /// A null date means no date has been set; both invoice dates are independent of each
        /// other.
        /// </summary>
        private DateTime? _fechaFactura;
        private DateTime? _fechaFacturaVence;
        private int _idOtroCargo;
        private decimal _importeToneladaValor;
        /// <summary>
        /// Stays null until a list is assigned; no empty list is created by default.
        /// </summary>
        private IList<CargoFletePorPieza> _cargoFletePorPieza;
        private long _idCFD;
        private CargoExtraCompraCategoria _cargoExtraCompraCategoria;
        private string _uUID;

        public IList<CargoFletePorPieza> CargoFletePorPieza
        {
            get { return _cargoFletePorPieza; }
            set { _cargoFletePorPieza = value; }
        }
        public decimal ImporteToneladaValor
        {
            get { return _importeToneladaValor; }
            set { _importeToneladaValor = value; }
        }
        public DateTime? FechaFacturaVence
        {
            get { return _fechaFacturaVence; }
            set { _fechaFacturaVence = value; }
        }
        public DateTime? FechaFactura
        {
            get { return _fechaFactura; }
            set { _fechaFactura = value; }
        }
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public int IdOtroCargo
        {
            get { return _idOtroCargo; }
            set { _idOtroCargo = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public decimal ImporteCargo {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        public OtroCargoCompra CargoCompra {
            get { return _cargoCompra; }
            set { _cargoCompra = value; }
        }
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }
        public ProveedorDTO Proveedor {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        public string Factura {
            get { return _factura; }
            set { _factura = value; }
        }
        public decimal Tasa {
            get { return _tasa; }
            set { _tasa = value; }
        }
        public bool NoGeneraCartera
        {
            get { return _noGeneraCartera; }
            set { _noGeneraCartera = value; }
        }
        public string MonedaRender
        {
            // Returns an empty string when Moneda is null, so a bound column shows a blank instead
            // of throwing.
            get { if (this.Moneda != null) { return this.Moneda.ClaveEstandarMoneda; } return "";  }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        public bool NoAfectaCosto
        {
            get { return _noAfectaCosto; }
            set { _noAfectaCosto = value; }
        }
        public CuentaDeCuentaPorPagar Cxp
        {
            get { return _cxp; }
            set { _cxp = value; }
        }
        /// <summary>
        /// Declared as Int64, the same type as the long backing field; its value alone decides
        /// which icon AnexarXML returns.
        /// </summary>
        public Int64 IdCFD
        {
            get { return _idCFD; }
            set
            {
                _idCFD = value;              
            }
        }
        /// <summary>
        /// The "#,##0.00" format adds group separators and rounds to two decimals using the current
        /// culture. For example, 1234567.891 shows as "1,234,567.89" in an English culture; the
        /// stored value keeps full precision.
        /// </summary>
        public string ImporteRender { get { return Importe.ToString("#,##0.00"); } }
        public string IvaRender { get { return Iva.ToString("#,##0.00"); } }
        public string SubtotalRender { get { return Subtotal.ToString("#,##0.00"); } }
        /// <summary>
        /// The exchange rate is also cut to two decimals for display, so 17.12345 appears as 17.12.
        /// </summary>
        public string TipoCambioRender { get { return TipoCambio.ToString("#,##0.00"); } }
        public string TotalRender { get { return Total.ToString("#,##0.00"); } }
        public string AnexarXML {
            get {
                // Any IdCFD of zero or below gives the plain icon, and any positive id gives the
                // "_Ok" icon.
                if (IdCFD <= 0)
                {
                    return "Content/css/iconos/CapturaSAT.png";
                }
                else
                {
                    return "Content/css/iconos/CapturaSAT_Ok.png";
                }
            }
            // The empty setter discards any assigned value, so writes to this property have no
            // effect.
            set { }
        }
        public string AnexarXML2 {
            get {
                // Same two icons as AnexarXML, but chosen by UUID: null or "" gives the plain
                // icon, and any other string, even whitespace, gives "_Ok". The two properties can
                // therefore disagree when only one of IdCFD and UUID is set.
                if (string.IsNullOrEmpty(UUID))
                {
                    return "Content/css/iconos/CapturaSAT.png";
                }
                else
                {
                    return "Content/css/iconos/CapturaSAT_Ok.png";
                }
            }
            set { }
        }
        public string Editar {
            get
            {
                // Returns a constant path whatever the object's state.
                return "Content/css/iconos/editar_pago.png";
            }
        }
        public CargoExtraCompraCategoria CargoExtraCompraCategoria
        {
            get { return _cargoExtraCompraCategoria; }
            set { _cargoExtraCompraCategoria = value; }
        }

        /// <summary>
        /// A non-empty value switches AnexarXML2 to the "_Ok" icon.
        /// </summary>
        public string UUID { get { return _uUID; } set { _uUID = value; } }
    }

    /// <summary>
    /// Adds no members. The inherited collection raises CollectionChanged on add, remove and
    /// replace, but edits to an item's properties are not reported, because CargoExtraCompra does
    /// not implement INotifyPropertyChanged.
    /// </summary>
    public class ListaCargoExtraCompra : ObservableCollection<CargoExtraCompra>
    {
    }
}
