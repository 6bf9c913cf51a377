/*
 * Carries one extra charge on a purchase: flags and amounts for rate, per-unit, per-ton or fixed
 * charging, its tax breakdown, invoice, supplier, currency and accounting data. Setters only store
 * values; unlike the PropertyChange-based classes beside it, nothing is raised on change and no
 * field is derived from another, so totals and flags stay only as consistent as the code that
 * fills them. The constructor creates empty Empresa and Sucursal objects because EmpresaRender and
 * SucursalRender read their Clave directly. The Render properties turn amounts into fixed text
 * patterns for display.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core{
    public class OtroCargoCompra{
        #region Campos
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _id;
        private int _clave;
        private string _nombre;
        private decimal _tasa;
        private bool _prorrateado;
        private bool _apareceTotales;
        private bool _aplicaComoCargo;
        private string _etiquetaTotales;
        private bool _tomarTotal;
        /// <summary>
        /// _porPorcentaje, _porUnidad and _importeTonelada are independent booleans; nothing here
        /// stops more than one being true, and all start false.
        /// </summary>
        private bool _porPorcentaje;
        private bool _porUnidad;
        private decimal _importeCargo;
        private decimal _importePorUnidad;
        /// <summary>
        /// Holds a whole UnidadMedida object and starts null, since the constructor does not create
        /// one.
        /// </summary>
        private UnidadMedida _idunidadMedida;
        private decimal _iva;
        private decimal _total;
        private bool _importeTonelada;
        private decimal _importeToneladaValor;
        private bool _manejaIva;
        private bool _datoConversionArticulo;
        private ClaseOtrosCargos _tipo;
        /// <summary>
        /// The tax breakdown fields are plain decimals starting at 0; Subtotal, Iva and Total are
        /// not computed from them.
        /// </summary>
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        /// <summary>
        /// _factura and _uUID are free text; no format check is made.
        /// </summary>
        private string _factura;
        private string _uUID;
        private decimal _subtotal;
        /// <summary>
        /// _proveedor, _cxp, _moneda and _cargoExtraCompraCategoria start null; only Empresa and
        /// Sucursal are created by the constructor.
        /// </summary>
        private ProveedorDTO _proveedor;
        private string _cuentaContable;
        private bool _seleccionarArticulosProrratear;
        private bool _noGeneraCartera;
        private bool _noAfectaCosto;
        private CuentaDeCuentaPorPagar _cxp;
        private int _idOtroCargo;
        private CargoExtraCompraCategoria _cargoExtraCompraCategoria;
        private Moneda _moneda;
        /// <summary>
        /// Starts at 0 and is stored exactly as given.
        /// </summary>
        private decimal _tipoCambio;
        #endregion


        #region Propiedades

        /// <summary>
        /// Null stands for an unset due date; the constructor leaves it null.
        /// </summary>
        public DateTime? FechaFacturaVence
        {
            get { return _fechaFacturaVence; }
            set { _fechaFacturaVence = value; }
        }
        private DateTime? _fechaFacturaVence;
        

        /// <summary>
        /// Null until assigned and not tied to FechaFacturaVence, so no check keeps the due date on
        /// or after this one.
        /// </summary>
        public DateTime? FechaFactura
        {
            get { return _fechaFactura; }
            set { _fechaFactura = value; }
        }
        private DateTime? _fechaFactura;
        

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        public CargoExtraCompraCategoria CargoExtraCompraCategoria
        {
            get { return _cargoExtraCompraCategoria; }
            set { _cargoExtraCompraCategoria = value; }
        }

        public CuentaDeCuentaPorPagar Cxp
        {
            get { return _cxp; }
            set { _cxp = value; }
        }
        public int IdOtroCargo
        {
            get { return _idOtroCargo; }
            set { _idOtroCargo = value; }
        }
        public bool NoAfectaCosto
        {
            get { return _noAfectaCosto; }
            set { _noAfectaCosto = value; }
        }
        public bool NoGeneraCartera
        {
            get { return _noGeneraCartera; }
            set { _noGeneraCartera = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }


        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }


        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }

        public bool Prorrateado
        {
            get { return _prorrateado; }
            set { _prorrateado = value; }
        }


        public bool ApareceTotales
        {
            get { return _apareceTotales; }
            set { _apareceTotales = value; }
        }


        public bool AplicaComoCargo
        {
            get { return _aplicaComoCargo; }
            set { _aplicaComoCargo = value; }
        }


        public string EtiquetaTotales
        {
            get { return _etiquetaTotales; }
            set { _etiquetaTotales = value; }
        }

        public bool TomarTotal
        {
            get { return _tomarTotal; }
            set { _tomarTotal = value; }
        }

        public bool PorPorcentaje
        {
            get { return _porPorcentaje; }
            set { _porPorcentaje = value; }
        }

        public bool PorUnidad
        {
            get { return _porUnidad; }
            set { _porUnidad = value; }
        }

        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        public decimal ImportePorUnidad
        {
            get { return _importePorUnidad; }
            set { _importePorUnidad = value; }
        }
        public UnidadMedida IdunidadMedida
        {
            get { return _idunidadMedida; }
            set { _idunidadMedida = value; }
        }
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        /// <summary>
        /// Stored, not computed; setting Subtotal or Iva leaves it unchanged.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public bool ImporteTonelada
        {
            get { return _importeTonelada; }
            set { _importeTonelada = value; }
        }

        public decimal ImporteToneladaValor
        {
            get { return _importeToneladaValor; }
            set { _importeToneladaValor = value; }
        }

        public bool ManejaIva
        {
            get { return _manejaIva; }
            set { _manejaIva = value; }
        }

        public bool DatoConversionArticulo
        {
            get { return _datoConversionArticulo; }
            set { _datoConversionArticulo = value; }
        }

        public ClaseOtrosCargos Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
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

        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }

        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        public bool SeleccionarArticulosProrratear
        {
            get { return _seleccionarArticulosProrratear; }
            set { _seleccionarArticulosProrratear = value; }
        }

        /// <summary>
        /// Two fixed decimals with grouping, then "%": under en-US, Tasa 16 gives "16.00%", 1234.5
        /// gives "1,234.50%" and 0.16 gives "0.16%", as no multiplication by 100 is done.
        /// </summary>
        public string TasaRender
        {
            get { return Tasa.ToString("#,##0.00") + "%"; }
        }

        public string EmpresaRender
        {
            get
            {
            // Pads a numeric key to three digits: Clave 7 gives "007", while 1234 stays "1234".
            // Throws NullReferenceException if Empresa was set to null after construction.
            return Empresa.Clave.ToString("000");
            }
        }

        public string SucursalRender
        {
            get
            {
                // Same three-digit padding for the branch key, with the same null condition on
                // Sucursal.
                return Sucursal.Clave.ToString("000");
            }
        }

        public string SubtotalRender
        {
            get
            {
                // The "000" pattern drops all decimals, rounding to a whole number, and pads to
                // three digits: 1234.56 gives "1235", 5.4 gives "005", 0 gives "000".
                return Subtotal.ToString("000");
            }
        }

        public string IvaRender
        {
            get
            {
                // Same whole-number pattern: Iva 16.8 gives "017".
                return Iva.ToString("000");
            }
        }
        public string TipoCambioRender
        {
            get
            {
                // Also whole-number: a rate of 17.25 gives "017", so its decimals are not shown.
                return TipoCambio.ToString("000");
            }
        }
        public string TotalRender
        {
            get
            {
                // Same pattern: Total 250.4 gives "250".
                return Total.ToString("000");
            }
        }
        #endregion

        #region Constructores
        public OtroCargoCompra()
        {
            // Both objects must exist for EmpresaRender and SucursalRender; the other reference
            // fields are left null.
            Empresa = new EmpresaDTO();
            Sucursal = new SucursalDTO();
        }

        #endregion
    }
}
