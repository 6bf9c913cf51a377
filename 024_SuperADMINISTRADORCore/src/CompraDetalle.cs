/*
 * Defines CompraDetalle, a serializable record for one purchase line. It holds quantities in two
 * units of measure, discounts, prorated amounts, tax and commission lists, customs and series
 * data, and cost and price figures. It also links to the article, supplier, department, cost
 * centre, source documents and origin company. Almost every member is a plain get/set pair over a
 * private field with no validation, so the class keeps no totals in step: whoever fills it
 * computes and assigns Subtotal, Total, tax and prorated values. The one derived member is
 * TipoIvaTrasladado, whose getter reads the Impuestos list and may overwrite its own backing
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core

{
    /// <summary>
    /// DataContract makes serialization opt-in: only members marked DataMember become part of the
    /// serialized shape, so IvaTrasladado and Compra stay out of it. Each serialized member uses
    /// its property name as written, including odd casing such as idCFD.
    /// </summary>
    [DataContract]
    public class CompraDetalle
    {
        /// <summary>
        /// Stays 0 until assigned; nothing here generates or checks it.
        /// </summary>
        private long _id;
        /// <summary>
        /// Explicitly null, which is also the default for a Nullable&lt;DateTime&gt;; a line with
        /// no production date keeps HasValue false.
        /// </summary>
        private Nullable<DateTime> _fechaProduccion = null;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// A reference to the purchase account. Nothing in this class ties it to IdCuentaContable
        /// or the CuentaContable string.
        /// </summary>
        private CuentaCompra _cuentadeCompraDetalle;

        [DataMember]
        public CuentaCompra CuentadeCompraDetalle
        {
            get { return _cuentadeCompraDetalle; }
            set { _cuentadeCompraDetalle = value; }
        }

        private int _partida;
        private string _tipoRenglon;
        private CompraDTO _documentoFuente;
        private string _ordenCompraProveedor;
        private Nullable<DateTime> _ordenCompraFecha;
        /// <summary>
        /// Starts null; no constructor creates a lot list, so readers must check before use.
        /// </summary>
        private ListaLotesdeInventario _listaLotesdeInventario;
        private CuentaInventarioDTO _cuentaInventario;
        private string _codigoBarra;
        private string _descripcion;
        private string _descripcionOrden;
        /// <summary>
        /// Kept apart from Cantidad1 and Cantidad2; no member here derives or decreases it.
        /// </summary>
        private decimal _cantidadPendiente;
        /// <summary>
        /// Cantidad1 pairs with UnidadMedida1 and UnidadMedida1Nombre, and Cantidad2 with
        /// UnidadMedida2. The class converts between neither pair, so changing one quantity leaves
        /// the other as it was.
        /// </summary>
        private decimal _cantidad1;
        private UnidadMedida _unidadMedida1;
        /// <summary>
        /// A name string stored beside the UnidadMedida1 object; setting one does not update the
        /// other.
        /// </summary>
        private string _unidadMedida1Nombre;
        private string _unidadMedidaCompraNombre;
        private Departamento _departamento;
        [DataMember]
        public Departamento Departamento
        {
            get { return _departamento; }
            set { _departamento = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        
        private decimal _cantidad2;
        private UnidadMedida _unidadMedida2;
        private decimal _descuentoUnidadMedida1;
        private string _descuentoUnidadMedida1Extras;
        private decimal _importeDescuento;
        private string _descripcionConvercion;
        private decimal _descuentoUnidadMedida2;
        private decimal _descuentoGlobalProrrateado;
        /// <summary>
        /// Subtotal, Total and SubTotalCompleto are independent stored values with no formula
        /// between them here, so each must be assigned after any change to quantities, prices or
        /// discounts.
        /// </summary>
        private decimal _subtotal;
        private decimal _total;
        private string _series;
        private Nullable<DateTime> _aduanaFecha;
        private string _aduanaPedimento;
        private string _aduana;
        private string _cuentaPredial;
        private decimal _costoCompra;
        private decimal _numeroUnidadesVentaPorUnaDeCompra;
        private decimal _subTotalCompleto;
        private int _numeroDecimalesPrecio;
        /// <summary>
        /// Starts null; unlike Medidas, no collection in this class is initialised.
        /// </summary>
        private IList<CompraComision> _comisiones;
        /// <summary>
        /// The only member with an initialiser: a new instance starts with an empty string here,
        /// while every other string member starts null.
        /// </summary>
        [DataMember]
        public virtual string Medidas { get; set; } = "";
        private ArticuloDTO _articulo;
        /// <summary>
        /// Holds the line's tax entries and is read by the TipoIvaTrasladado getter. It is null
        /// until assigned, and that getter checks for null before filtering it.
        /// </summary>
        private IList<CompraImpuesto> _impuestos;
        private decimal _descuentoUnidadMedidaTotal;
        /// <summary>
        /// Currency and TipoCambio are stored side by side. No amount in this class is converted
        /// with the rate, so all figures stay in whatever currency the caller used.
        /// </summary>
        private Moneda _moneda;
        private decimal _precioBase;
        private decimal _precioBaseDesc;
        private decimal _costoUltimaCompra;
        private decimal _precioVentaSugerido;
        private decimal _precioVentaActual;
        /// <summary>
        /// A Compra reference that is kept out of serialization, unlike DocumentoFuente, which
        /// holds a CompraDTO and is serialized.
        /// </summary>
        private Compra _compra;
        private decimal _tipoCambio;
        private string _tipoIvaTrasladado;
        private string _tipoIeps;
        private decimal _subTotalQueGravaIva;
        private decimal _subTotalIeps;
        /// <summary>
        /// Starts null; a line with no series or customs entries may keep it null rather than
        /// empty.
        /// </summary>
        private IList<CompraDetalleSeriePedimento> _seriePedimento;
        private string _facturaProveedor;
        private int _idCuentaContable;
        /// <summary>
        /// Nullable so a line can carry no cost centre id at all. It is separate from the
        /// CentroCosto object and the CentrodeCosto string, and none of the three updates another.
        /// </summary>
        private Nullable<int> _idCentroCosto;
        private CentroCosto _centroCosto;
        private decimal _cantidadVenta;
        private UnidadMedida _unidadMedidaCompra;
        private decimal _costo;
        private decimal _importeInventario;
        private decimal _subtotalProrra;
        /// <summary>
        /// Backing field for IvaProrra; the property and field names differ, so search for
        /// IvaProrra when tracing where this value is read or written.
        /// </summary>
        private decimal _iva;
        private decimal _totalProrra;
        /// <summary>
        /// Backs IvaTrasladado, which has no DataMember, so this value is lost whenever a line is
        /// sent through the data contract.
        /// </summary>
        private decimal _ivaTrasladado;
        private decimal _ivaRetenido;
        private bool _articuloCostoIdentificadoUtilizado;
        private AsignacionPresupuestoProyectoDetalle _asigPresuProyectoDetalle;
        private OrigenDestino _origenDestino;
        private string _descripcionUnidadMedidaConversion;
        /// <summary>
        /// The one backing field without a leading underscore; it backs
        /// IdVentaDetalleArticuloIdentificado.
        /// </summary>
        private long idVentaDetalleArticuloIdentificado;
        private int _estatusSolicitudCompra;
        private string _motivoEstatusSolicitudCompra;
        private long _idDetalleSolComp;
        /// <summary>
        /// A separate stored total, not computed from IvaTrasladado or from Impuestos.
        /// </summary>
        private decimal _totalDetalleIvaTrasladado;
        private string _centrodeCosto;
        private string _cuentaContable;
        private EmpresaDTO _empresaCompraOrigen;
        private SucursalDTO _sucursalCompraOrigen;
        private TipoComprobanteCompraDTO _tipoComprobanteCompraOrigen;
        private string _serieOrigen;
        private long _folioOrigen;
        private bool _usado;
        private decimal _kilosXPieza;
        private bool _seleccionado;
        private bool _esPrioridad;
        private decimal _totalKilos;
        private decimal _costoCorreo;
        private bool _seleccionadoParaCargo;
        private decimal _cargoExtraTasa0;
        private decimal _cargoExtraTasa;
        private decimal _cargoExtraArticuloSel;
        private decimal _formulaTotalIVaRetenido;
        private decimal _formulaTotalISRRetenido;
        private decimal _formulaTotalIEPS;
        /// <summary>
        /// Backs the lowercase property idCFD, whose serialized name is idCFD as well.
        /// </summary>
        private long _idCFD;
        [DataMember]
        public decimal CargoExtraArticuloSel
        {
            get { return _cargoExtraArticuloSel; }
            set { _cargoExtraArticuloSel = value; }
        }

        [DataMember]
        public decimal CargoExtraTasa
        {
            get { return _cargoExtraTasa; }
            set { _cargoExtraTasa = value; }
        }

        [DataMember]
        public decimal CargoExtraTasa0
        {
            get { return _cargoExtraTasa0; }
            set { _cargoExtraTasa0 = value; }
        }

        [DataMember]
        public bool SeleccionadoParaCargo
        {
            get { return _seleccionadoParaCargo; }
            set { _seleccionadoParaCargo = value; }
        }
        private bool _noImprimirEnFactura;

        [DataMember]
        public decimal CostoCorreo
        {
            get { return _costoCorreo; }
            set { _costoCorreo = value; }
        }

        [DataMember]
        public decimal TotalKilos
        {
            get { return _totalKilos; }
            set { _totalKilos = value; }
        }

        [DataMember]
        public bool EsPrioridad
        {
            get { return _esPrioridad; }
            set { _esPrioridad = value; }
        }

        [DataMember]
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        [DataMember]
        public long IdDetalleSolComp
        {
            get { return _idDetalleSolComp; }
            set { _idDetalleSolComp = value; }
        }

        [DataMember]
        public int EstatusSolicitudCompra
        {
            get { return _estatusSolicitudCompra; }
            set { _estatusSolicitudCompra = value; }
        }
        [DataMember]
        public string MotivoEstatusSolicitudCompra
        {
            get { return _motivoEstatusSolicitudCompra; }
            set { _motivoEstatusSolicitudCompra = value; }
        }
        
        [DataMember]
        public string DescripcionUnidadMedidaConversion
        {
            get { return _descripcionUnidadMedidaConversion; }
            set { _descripcionUnidadMedidaConversion = value; }
        }

        /// <summary>
        /// A plain flag with no logic here; nothing in this class reads it.
        /// </summary>
        [DataMember]
        public bool ArticuloCostoIdentificadoUtilizado
        {
            get { return _articuloCostoIdentificadoUtilizado; }
            set { _articuloCostoIdentificadoUtilizado = value; }
        }

        [DataMember]
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        /// <summary>
        /// Numeric account id stored beside the CuentaContable string and CuentadeCompraDetalle;
        /// none is kept in sync with the others.
        /// </summary>
        [DataMember]
        public int IdCuentaContable
        {
            get { return _idCuentaContable; }
            set { _idCuentaContable = value; }
        }
        [DataMember]
        public Nullable<int> IdCentroCosto
        {
            get { return _idCentroCosto; }
            set { _idCentroCosto = value; }
        }

        [DataMember]
        public CentroCosto CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        [DataMember]
        public decimal SubtotalProrra
        {
            get { return _subtotalProrra; }
            set { _subtotalProrra = value; }
        }

        [DataMember]
        public string DescuentoUnidadMedida1Extras
        {
            get { return _descuentoUnidadMedida1Extras; }
            set { _descuentoUnidadMedida1Extras = value; }
        }

        [DataMember]
        public string DescripcionConvercion
        {
            get { return _descripcionConvercion; }
            set { _descripcionConvercion = value; }
        }

        /// <summary>
        /// Exposes the field _iva under the name IvaProrra, and that name is what appears in
        /// serialized data.
        /// </summary>
        [DataMember]
        public decimal IvaProrra
        {
            get { return _iva; }
            set { _iva = value; }
        }

        [DataMember]
        public decimal TotalProrra
        {
            get { return _totalProrra; }
            set { _totalProrra = value; }
        }

        /// <summary>
        /// Has no DataMember, so under the class's opt-in contract this value is not serialized and
        /// a receiver gets 0.
        /// </summary>
        public decimal IvaTrasladado
        {
            get { return _ivaTrasladado; }
            set { _ivaTrasladado = value; }
        }

        [DataMember]
        public IList<CompraDetalleSeriePedimento> SeriePedimento
        {
            get { return _seriePedimento; }
            set { _seriePedimento = value; }
        }
        [DataMember]
        public decimal NumeroUnidadesVentaPorUnaDeCompra
        {
            get { return _numeroUnidadesVentaPorUnaDeCompra; }
            set { _numeroUnidadesVentaPorUnaDeCompra = value; }
        }

        [DataMember]
        public string TipoIeps
        {
            get { return _tipoIeps; }
            set { _tipoIeps = value; }
        }

        [DataMember]
        public decimal TotalDetalleIvaTrasladado
        {
            get { return _totalDetalleIvaTrasladado; }
            set { _totalDetalleIvaTrasladado = value; }
        }

        [DataMember]
        public decimal FormulaTotalIVaRetenido
        {
            get { return _formulaTotalIVaRetenido; }
            set { _formulaTotalIVaRetenido = value; }
        }

        [DataMember]
        public decimal FormulaTotalISRRetenido
        {
            get { return _formulaTotalISRRetenido; }
            set { _formulaTotalISRRetenido = value; }
        }

        [DataMember]
        public decimal FormulaTotalIEPS
        {
            get { return _formulaTotalIEPS; }
            set { _formulaTotalIEPS = value; }
        }
        
        [DataMember]
        public string CentrodeCosto
        {
            get { return _centrodeCosto; }
            set { _centrodeCosto = value; }
        }

        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        [DataMember]
        public EmpresaDTO EmpresaCompraOrigen
        {
            get { return _empresaCompraOrigen; }
            set { _empresaCompraOrigen = value; }
        }

        [DataMember]
        public SucursalDTO SucursalCompraOrigen
        {
            get { return _sucursalCompraOrigen; }
            set { _sucursalCompraOrigen = value; }
        }

        [DataMember]
        public TipoComprobanteCompraDTO TipoComprobanteCompraOrigen
        {
            get { return _tipoComprobanteCompraOrigen; }
            set { _tipoComprobanteCompraOrigen = value; }
        }

        [DataMember]
        public string SerieOrigen
        {
            get { return _serieOrigen; }
            set { _serieOrigen = value; }
        }

        [DataMember]
        public long FolioOrigen
        {
            get { return _folioOrigen; }
            set { _folioOrigen = value; }
        }

        [DataMember]
        public bool Usado
        {
            get { return _usado; }
            set { _usado = value; }
        }
        [DataMember]
        public decimal KilosXPieza
        {
            get { return _kilosXPieza; }
            set { _kilosXPieza = value; }
        }


        /// <summary>
        /// Derived on read from Impuestos. For example, entries with Tipo "G" and "E" give one
        /// match, so the getter stores and returns "G". With two "G" entries, or none, it returns
        /// whatever the field last held: a value set earlier, a "G" stored on a previous read, or
        /// null. Any serializer reading this member runs the getter, so the caching also happens
        /// when the line is serialized.
        /// </summary>
        [DataMember]
        public string TipoIvaTrasladado
        {
            get
            {
                // A null list skips the lookup and returns the stored value unchanged.
                if (null != Impuestos)
                {
                    // The match is exact and case-sensitive, so "g" is not counted. A null element
                    // in the list throws inside the lambda. ToList takes a snapshot, so Count
                    // reflects the list at this moment.
                    IList<CompraImpuesto> cl = Impuestos.Where(f => f.Tipo == "G").ToList<CompraImpuesto>();
                    // Only a single match counts; duplicate "G" entries are treated the same as
                    // none.
                    if (cl.Count.Equals(1))
                    {
                        // Writes into the backing field from inside the getter, so the result
                        // sticks even if Impuestos is later cleared, until the setter assigns a
                        // new value.
                        _tipoIvaTrasladado = cl[0].Tipo;
                    }
                }
                return _tipoIvaTrasladado;
            }
            // A value set here can be replaced on the next read, if Impuestos then holds exactly
            // one "G" entry.
            set { _tipoIvaTrasladado = value; }
        }

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public virtual Nullable<DateTime> FechaProduccion
        {
            get { return _fechaProduccion; }
            set { _fechaProduccion = value; }
        }


        /// <summary>
        /// Line number within the purchase; the class does not check that it is unique or
        /// sequential.
        /// </summary>
        [DataMember]
        public virtual int Partida
        {
            get { return _partida; }
            set { _partida = value; }
        }

        [DataMember]
        public virtual string TipoRenglon
        {
            get { return _tipoRenglon; }
            set { _tipoRenglon = value; }
        }

        /// <summary>
        /// The source purchase as a CompraDTO; it is serialized, unlike the Compra reference.
        /// </summary>
        [DataMember]
        public virtual CompraDTO DocumentoFuente
        {
            get { return _documentoFuente; }
            set { _documentoFuente = value; }
        }

        [DataMember]
        public virtual string OrdenCompraProveedor
        {
            get { return _ordenCompraProveedor; }
            set { _ordenCompraProveedor = value; }
        }

        [DataMember]
        public virtual Nullable<DateTime> OrdenCompraFecha
        {
            get { return _ordenCompraFecha; }
            set { _ordenCompraFecha = value; }
        }

        [DataMember]
        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }

        [DataMember]
        public virtual CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public virtual string CodigoBarra
        {
            get { return _codigoBarra; }
            set { _codigoBarra = value; }
        }

        [DataMember]
        public virtual string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        [DataMember]
        public string DescripcionOrden
        {
            get { return _descripcionOrden; }
            set { _descripcionOrden = value; }
        }

        [DataMember]
        public virtual decimal Cantidad1
        {
            get { return _cantidad1; }
            set { _cantidad1 = value; }
        }

        [DataMember]
        public decimal CantidadPendiente
        {
            get { return _cantidadPendiente; }
            set { _cantidadPendiente = value; }
        }

        [DataMember]
        public virtual UnidadMedida UnidadMedida1
        {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; }
        }

        [DataMember]
        public virtual string UnidadMedida1Nombre
        {
            get { return _unidadMedida1Nombre; }
            set { _unidadMedida1Nombre = value; }
        }

        [DataMember]
        public string UnidadMedidaCompraNombre
        {
            get { return _unidadMedidaCompraNombre; }
            set { _unidadMedidaCompraNombre = value; }
        }

        [DataMember]
        public virtual decimal Cantidad2
        {
            get { return _cantidad2; }
            set { _cantidad2 = value; }
        }

        [DataMember]
        public virtual UnidadMedida UnidadMedida2
        {
            get { return _unidadMedida2; }
            set { _unidadMedida2 = value; }
        }

        [DataMember]
        public virtual decimal DescuentoUnidadMedida1
        {
            get { return _descuentoUnidadMedida1; }
            set { _descuentoUnidadMedida1 = value; }
        }

        [DataMember]
        public decimal ImporteDescuento
        {
            get { return _importeDescuento; }
            set { _importeDescuento = value; }
        }

        [DataMember]
        public virtual decimal DescuentoGlobalProrrateado
        {
            get { return _descuentoGlobalProrrateado; }
            set { _descuentoGlobalProrrateado = value; }
        }

        [DataMember]
        public virtual int NumeroDecimalesPrecio
        {
            get { return _numeroDecimalesPrecio; }
            set { _numeroDecimalesPrecio = value; }
        }

        [DataMember]
        public virtual decimal SubTotalCompleto
        {
            get { return _subTotalCompleto; }
            set { _subTotalCompleto = value; }
        }

        [DataMember]
        public virtual decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public virtual decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public virtual string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        [DataMember]
        public virtual string AduanaPedimento
        {
            get { return _aduanaPedimento; }
            set { _aduanaPedimento = value; }
        }

        [DataMember]
        public virtual Nullable<DateTime> AduanaFecha
        {
            get { return _aduanaFecha; }
            set { _aduanaFecha = value; }
        }

        [DataMember]
        public virtual string Aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }

        [DataMember]
        public virtual string CuentaPredial
        {
            get { return _cuentaPredial; }
            set { _cuentaPredial = value; }
        }

        [DataMember]
        public virtual decimal CostoCompra
        {
            get { return _costoCompra; }
            set { _costoCompra = value; }
        }

        [DataMember]
        public virtual IList<CompraComision> Comisiones
        {
            get { return _comisiones; }
            set { _comisiones = value; }
        }

        [DataMember]
        public virtual ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// Replacing or editing this list changes what TipoIvaTrasladado returns on its next read.
        /// </summary>
        [DataMember]
        public virtual IList<CompraImpuesto> Impuestos
        {
            get { return _impuestos; }
            set { _impuestos = value; }
        }

        [DataMember]
        public virtual decimal DescuentoUnidadMedida2
        {
            get { return _descuentoUnidadMedida2; }
            set { _descuentoUnidadMedida2 = value; }
        }

        [DataMember]
        public virtual decimal DescuentoUnidadMedidaTotal
        {
            get { return _descuentoUnidadMedidaTotal; }
            set { _descuentoUnidadMedidaTotal = value; }
        }

        [DataMember]
        public virtual Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        /// <summary>
        /// A bare rate with no check; 0 is its default and is not rejected.
        /// </summary>
        [DataMember]
        public virtual decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public virtual decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }

        [DataMember]
        public decimal PrecioBaseDesc
        {
            get { return _precioBaseDesc; }
            set { _precioBaseDesc = value; }
        }

        [DataMember]
        public decimal CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set { _costoUltimaCompra = value; }
        }

        [DataMember]
        public decimal PrecioVentaSugerido
        {
            get { return _precioVentaSugerido; }
            set { _precioVentaSugerido = value; }
        }

        [DataMember]
        public decimal PrecioVentaActual
        {
            get { return _precioVentaActual; }
            set { _precioVentaActual = value; }
        }

        [DataMember]
        public virtual decimal SubTotalQueGravaIva
        {
            get { return _subTotalQueGravaIva; }
            set { _subTotalQueGravaIva = value; }
        }

        [DataMember]
        public virtual decimal SubTotalIeps
        {
            get { return _subTotalIeps; }
            set { _subTotalIeps = value; }
        }

        /// <summary>
        /// Has no DataMember, so the link to the owning Compra is not serialized and is null after
        /// a data-contract round trip unless it is set again.
        /// </summary>
        public virtual Compra Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
        
        [DataMember]
        public virtual bool NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set { _noImprimirEnFactura = value; }
        }
        /// <summary>
        /// Stored independently of Costo and CostoCompra; nothing here derives one from the others.
        /// </summary>
        [DataMember]
        public virtual decimal ImporteInventario
        {
            get { return _importeInventario; }
            set { _importeInventario = value; }
        }

        [DataMember]
        public virtual decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        [DataMember]
        public virtual UnidadMedida UnidadMedidaCompra
        {
            get { return _unidadMedidaCompra; }
            set { _unidadMedidaCompra = value; }
        }

        [DataMember]
        public virtual decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }
        [DataMember]
        public AsignacionPresupuestoProyectoDetalle AsigPresuProyectoDetalle
        {
            get { return _asigPresuProyectoDetalle; }
            set { _asigPresuProyectoDetalle = value; }
        }
        [DataMember]
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }
        [DataMember]
        public long IdVentaDetalleArticuloIdentificado
        {
            get { return idVentaDetalleArticuloIdentificado; }
            set { idVentaDetalleArticuloIdentificado = value; }
        }

        /// <summary>
        /// The property name is lowercase and is serialized exactly as idCFD, so renaming it
        /// changes the data contract.
        /// </summary>
        [DataMember]
        public long idCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }
    }
}
