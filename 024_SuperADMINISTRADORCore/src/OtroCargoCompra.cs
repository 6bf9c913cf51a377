/*
 * Describes an extra charge on a purchase and adds an observable list type for holding several of
 * them. It covers flags and amounts for rate, per-unit, percentage and tonelada calculation,
 * whether and how the charge shows in totals, a tax breakdown, supplier invoice data and currency.
 * Every property is a DataMember backed by a private field. The class therefore serializes whole,
 * enforces nothing and performs no calculation with these values.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContract on the class, only members marked DataMember are serialized, and here
    /// every public property carries it. The parameterless constructor leaves every reference null,
    /// numbers 0 and flags false.
    /// </summary>
    [DataContract]
    public class OtroCargoCompra
    {
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Tasa, ImporteCargo, ImportePorUnidad and ImporteToneladaValor are independent decimals.
        /// Nothing here links them to the PorUnidad, PorPorcentaje or ImporteTonelada flags, or
        /// stops more than one flag from being true at once.
        /// </summary>
        private decimal _tasa;
        private bool _prorrateado;
        private bool _apareceTotales;
        private bool _aplicaComoCargo;
        private string _etiquetaTotales;
        private bool _tomarTotal;
        private bool _porUnidad;
        private bool _porPorcentaje;
        private decimal _importeCargo;
        private decimal _importePorUnidad;
        /// <summary>
        /// Despite the id prefix, _idunidadMedida holds a full UnidadMedida object reference, not a
        /// numeric key.
        /// </summary>
        private UnidadMedida _idunidadMedida;
        private bool _importeTonelada;
        private decimal _importeToneladaValor;
        private bool _manejaIva;
        private bool _datoConversionArticulo;
        private ClaseOtrosCargos _tipo;
        /// <summary>
        /// SubtotalGrabado, SubtotalTasa0, SubtotalExento, IvaGrabado, IvaRetenido and IsrRetenido
        /// are stored values only. The class does not add them up, so Subtotal can disagree with
        /// their sum unless callers keep it matched.
        /// </summary>
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotal;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        /// <summary>
        /// Factura and UUID are plain strings with no format check. The UUID value lives in _uUID
        /// and is exposed under the all-caps property name.
        /// </summary>
        private string _factura;
        private ProveedorDTO _proveedor;
        private string _cuentaContable;
        private bool _seleccionarArticulosProrratear;

        /// <summary>
        /// Cxp, IdOtroCargo and CargoExtraCompraCategoria are set independently. The references may
        /// be null and IdOtroCargo may be 0.
        /// </summary>
        private CuentaDeCuentaPorPagar _cxp;
        /// <summary>
        /// IdOtroCargo is a separate integer from Id and Clave, and this class sets up no relation
        /// between them.
        /// </summary>
        private int _idOtroCargo;
        private CargoExtraCompraCategoria _cargoExtraCompraCategoria;

        /// <summary>
        /// TipoCambio defaults to 0 and is not tied to Moneda, so any conversion of amounts needs
        /// it supplied explicitly.
        /// </summary>
        private Moneda _moneda;
        private decimal _tipoCambio;
        /// <summary>
        /// Invoice and due dates are nullable, so an unset date reads as null rather than
        /// DateTime.MinValue. Nothing checks that FechaFacturaVence falls on or after FechaFactura.
        /// </summary>
        private DateTime? _fechaFactura;
        private DateTime? _fechaFacturaVence;
        private string _uUID;

        [DataMember]
        public string UUID
        {
            get{return _uUID;}
            set{_uUID = value;}
       }
    
       [DataMember]
       public DateTime? FechaFacturaVence
       {
           get { return _fechaFacturaVence; }
           set { _fechaFacturaVence = value; }
       }
    
       [DataMember]
       public DateTime? FechaFactura
       {
           get { return _fechaFactura; }
           set { _fechaFactura = value; }
       }
    
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
    
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public CuentaDeCuentaPorPagar Cxp
        { 
            get { return _cxp; } 
            set { _cxp = value; } 
        }

        [DataMember]
        public int IdOtroCargo
        {
            get { return _idOtroCargo; }
            set { _idOtroCargo = value; }
        }

        [DataMember]
        public CargoExtraCompraCategoria CargoExtraCompraCategoria
        {
            get { return _cargoExtraCompraCategoria; }
            set { _cargoExtraCompraCategoria = value; }
        }

        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        [DataMember]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        [DataMember]
        public decimal ImportePorUnidad
        { 
            get { return _importePorUnidad; } 
            set { _importePorUnidad = value; } 
        }

        [DataMember]
        public decimal Subtotal
        { 
            get { return _subtotal; } 
            set { _subtotal = value; } 
        }

        [DataMember]
        public bool PorPorcentaje
        { 
            get { return _porPorcentaje; }
            set { _porPorcentaje = value; } 
        }

        [DataMember]
        public bool PorUnidad 
        { 
            get { return _porUnidad; } 
            set { _porUnidad = value; } 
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
        public int Id
        { 
            get { return _id; } 
            set { _id = value; } 
        }

        [DataMember]
        public int Clave
        { 
            get { return _clave; } 
            set { _clave = value; } 
        }

        [DataMember]
        public string Nombre
        { 
            get { return _nombre; } 
            set { _nombre = value; } 
        }

        [DataMember]
        public decimal Tasa
        { 
            get { return _tasa; } 
            set { _tasa = value; } 
        }

        [DataMember]
        public bool Prorrateado
        { 
            get { return _prorrateado; } 
            set { _prorrateado = value; } 
        }

        [DataMember]
        public bool ApareceTotales
        { 
            get { return _apareceTotales; } 
            set { _apareceTotales = value; } 
        }

        [DataMember]
        public bool AplicaComoCargo
        { 
            get { return _aplicaComoCargo; } 
            set { _aplicaComoCargo = value; } 
        }

        [DataMember]
        public string EtiquetaTotales
        { 
            get { return _etiquetaTotales; } 
            set { _etiquetaTotales = value; } 
        }

        [DataMember]
        public bool TomarTotal
        { 
            get { return _tomarTotal; } 
            set { _tomarTotal = value; } 
        }

        [DataMember]
        public UnidadMedida IdunidadMedida
        { 
            get { return _idunidadMedida; } 
            set { _idunidadMedida = value; } 
        }

        [DataMember]
        public bool ImporteTonelada
        { 
            get { return _importeTonelada; }
            set { _importeTonelada = value; } 
        }

        [DataMember]
        public decimal ImporteToneladaValor
        { 
            get { return _importeToneladaValor; } 
            set { _importeToneladaValor = value; } 
        }

        [DataMember]
        public bool ManejaIva
        { 
            get { return _manejaIva; } 
            set { _manejaIva = value; } 
        }

        [DataMember]
        public bool DatoConversionArticulo
        { 
            get { return _datoConversionArticulo; } 
            set { _datoConversionArticulo = value; } 
        }

        [DataMember]
        public ClaseOtrosCargos Tipo
        { 
            get { return _tipo; } 
            set { _tipo = value; } 
        }

        [DataMember]
        public decimal SubtotalGrabado
        { 
            get { return _subtotalGrabado; } 
            set { _subtotalGrabado = value; } 
        }

        [DataMember]
        public decimal IvaGrabado
        { 
            get { return _ivaGrabado; } 
            set { _ivaGrabado = value; } 
        }

        [DataMember]
        public decimal IvaRetenido
        { 
            get { return _ivaRetenido; } 
            set { _ivaRetenido = value; } 
        }

        [DataMember]
        public decimal IsrRetenido
        { 
            get { return _isrRetenido; } 
            set { _isrRetenido = value; } 
        }

        [DataMember]
        public decimal SubtotalTasa0
        { 
            get { return _subtotalTasa0; } 
            set { _subtotalTasa0 = value; } 
        }

        [DataMember]
        public decimal SubtotalExento
        { 
            get { return _subtotalExento; } 
            set { _subtotalExento = value; } 
        }

        [DataMember]
        public ProveedorDTO Proveedor
        { 
            get { return _proveedor; } 
            set { _proveedor = value; } 
        }

        [DataMember]
        public string Factura
        { 
            get { return _factura; } 
            set { _factura = value; } 
        }

        [DataMember]
        public bool SeleccionarArticulosProrratear
        { 
            get { return _seleccionarArticulosProrratear; } 
            set { _seleccionarArticulosProrratear = value; } 
        }

        /// <summary>
        /// Applies no defaults beyond the zero values every field gets.
        /// </summary>
        public OtroCargoCompra()
        { 
        }
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged when charges are added, removed, moved or
    /// replaced, so bound views refresh. Edits to a charge's own properties raise nothing, because
    /// OtroCargoCompra has no change notification.
    /// </summary>
    public class ListaOtroCargoCompra : System.Collections.ObjectModel.ObservableCollection<OtroCargoCompra>
    {
        /// <summary>
        /// The list starts empty, and the base class supplies all list behaviour.
        /// </summary>
        public ListaOtroCargoCompra()
        { 
        }
    }
}
