/*
 * Models one purchase line as a bindable object: the article, quantities in two units, discounts,
 * prices, subtotals, taxes, and accounting, customs, lot and origin-document data. Most setters
 * store the value and then call RaisePropertyChange from the PropertyChange base with a property
 * name; a smaller group only stores it. No setter recalculates any other field, so Subtotal,
 * Total, Iva and the discounts hold whatever the caller assigns. Only the TipoIvaTrasladado getter
 * and the read-only Render properties derive values, mostly by formatting stored numbers and text
 * for display. The constructor creates the article, first unit, tax list and series list so those
 * start non-null.
 */
using System.Collections.Generic;
using System.Linq;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Deriving from PropertyChange supplies RaisePropertyChange, which the notifying setters call
    /// after storing their value; instances of this class are the items held by ListaCompraDetalle.
    /// </summary>
    public class CompraDetalle : PropertyChange
    {
        #region Propiedad
        private CuentaCompra _cuentadeCompraDetalle;
        public CuentaCompra CuentadeCompraDetalle
        {
            get { return _cuentadeCompraDetalle; }
            set
            {
                _cuentadeCompraDetalle = value;
                RaisePropertyChange("CuentadeCompraDetalle");
            }
        }

        /// <summary>
        /// Stored on its own: nothing in this class links it to DescuentoUnidadMedida1,
        /// DescuentoUnidadMedida2, DescuentoUnidadMedidaTotal or DescuentoGlobalProrrateado, so a
        /// caller that changes one discount must keep the others consistent itself.
        /// </summary>
        private decimal _importeDescuento;
        public decimal ImporteDescuento
        {
            get { return _importeDescuento; }
            set { _importeDescuento = value; RaisePropertyChange("ImporteDescuento"); }
        }

        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        private decimal _cargoExtraArticuloSel;
        public decimal CargoExtraArticuloSel
        {
            get { return _cargoExtraArticuloSel; }
            set
            {
                _cargoExtraArticuloSel = value;
                RaisePropertyChange("CargoExtraArticuloSel");
            }
        }

        /// <summary>
        /// CargoExtraTasa and CargoExtraTasa0 are separate stored amounts; this class neither adds
        /// them to CargoExtraArticuloSel nor applies them to Subtotal or Total, whatever
        /// SeleccionadoParaCargo holds.
        /// </summary>
        private decimal _cargoExtraTasa;
        public decimal CargoExtraTasa
        {
            get { return _cargoExtraTasa; }
            set
            {
                _cargoExtraTasa = value;
                RaisePropertyChange("CargoExtraTasa");
            }
        }

        private decimal _cargoExtraTasa0;
        public decimal CargoExtraTasa0
        {
            get { return _cargoExtraTasa0; }
            set
            {
                _cargoExtraTasa0 = value;
                RaisePropertyChange("CargoExtraTasa0");
            }
        }

        private bool _seleccionadoParaCargo;
        public bool SeleccionadoParaCargo
        {
            get { return _seleccionadoParaCargo; }
            set
            {
                _seleccionadoParaCargo = value;
                RaisePropertyChange("SeleccionadoParaCargo");
            }
        }

        private decimal _costoCorreo;
        public decimal CostoCorreo
        {
            get { return _costoCorreo; }
            set
            {
                _costoCorreo = value;
                RaisePropertyChange("CostoCorreo");
            }
        }

        /// <summary>
        /// Not derived from KilosXPieza and a quantity; both weights are set by callers, so
        /// changing Cantidad1 leaves TotalKilos as it was.
        /// </summary>
        private decimal _totalKilos;
        public decimal TotalKilos
        {
            get { return _totalKilos; }
            set
            {
                _totalKilos = value;
                RaisePropertyChange("TotalKilos");
            }
        }

        /// <summary>
        /// From here through FolioOrigen the setters skip RaisePropertyChange, so a bound view is
        /// not told about a new value from these properties alone and shows it only when it
        /// re-reads them.
        /// </summary>
        private bool _esPrioridad;
        public bool EsPrioridad
        {
            get { return _esPrioridad; }
            set { _esPrioridad = value; }
        }

        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        /// <summary>
        /// The origin company, branch, voucher type, series and folio are set independently; this
        /// class does not check them against each other or against DocumentoFuente.
        /// </summary>
        private EmpresaDTO _empresaCompraOrigen;
        public EmpresaDTO EmpresaCompraOrigen
        {
            get { return _empresaCompraOrigen; }
            set { _empresaCompraOrigen = value; }
        }

        private SucursalDTO _sucursalCompraOrigen;
        public SucursalDTO SucursalCompraOrigen
        {
            get { return _sucursalCompraOrigen; }
            set { _sucursalCompraOrigen = value; }
        }

        private TipoComprobanteCompraDTO _tipoComprobanteCompraOrigen;

        public TipoComprobanteCompraDTO TipoComprobanteCompraOrigen
        {
            get { return _tipoComprobanteCompraOrigen; }
            set { _tipoComprobanteCompraOrigen = value; }
        }

        private string _serieOrigen;
        public string SerieOrigen
        {
            get { return _serieOrigen; }
            set { _serieOrigen = value; }
        }

        private long _folioOrigen;
        public long FolioOrigen
        {
            get { return _folioOrigen; }
            set { _folioOrigen = value; }
        }

        private long _idCFD;
        public long idCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; RaisePropertyChange("idCFD"); }
        }

        private decimal _kilosXPieza;
        public decimal KilosXPieza
        {
            get { return _kilosXPieza; }
            set { _kilosXPieza = value; RaisePropertyChange("KilosXPieza"); }
        }
        
        /// <summary>
        /// IdCuentaContable and the CuentaContable text are separate fields; setting one does not
        /// update the other, so a caller changing the account must set both.
        /// </summary>
        private int _idCuentaContable;

        public int IdCuentaContable
        {
            get { return _idCuentaContable; }
            set { _idCuentaContable = value; RaisePropertyChange("IdCuentaContable"); }
        }

        /// <summary>
        /// Nullable, so a line can carry no cost-centre id at all. This id, the CentroCosto object
        /// and the CentrodeCosto text are three fields that nothing here keeps in step.
        /// </summary>
        private int? _idCentroCosto;
        public int? IdCentroCosto
        {
            get { return _idCentroCosto; }
            set { _idCentroCosto = value; RaisePropertyChange("IdCentroCosto"); } 
        }

        private CentroCosto _centroCosto;
        public CentroCosto CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; RaisePropertyChange("CentroCosto"); }
        }

        private string _cuentaContable;

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        private string _centrodeCosto;

        public string CentrodeCosto
        {
            get { return _centrodeCosto; }
            set { _centrodeCosto = value; RaisePropertyChange("CentrodeCosto"); }
        }
        

        private long _idDetalleSolComp;
        public long IdDetalleSolComp
        {
            get { return _idDetalleSolComp; }
            set { _idDetalleSolComp = value; RaisePropertyChange("IdDetalleSolComp"); }
        }

        /// <summary>
        /// A plain int with no range check here; MotivoEstatusSolicitudCompra is stored
        /// independently, so changing the status leaves the old reason in place until it is
        /// reassigned.
        /// </summary>
        private int _estatusSolicitudCompra;
        public int EstatusSolicitudCompra
        {
            get { return _estatusSolicitudCompra; }
            set { _estatusSolicitudCompra = value; RaisePropertyChange("EstatusSolicitudCompra"); }
        }

        private string _motivoEstatusSolicitudCompra;
        public string MotivoEstatusSolicitudCompra
        {
            get { return _motivoEstatusSolicitudCompra; }
            set { _motivoEstatusSolicitudCompra = value; RaisePropertyChange("MotivoEstatusSolicitudCompra"); }
        }

        private string _descripcionConvercion;
        public string DescripcionConvercion
        {
            get { return _descripcionConvercion; }
            set { _descripcionConvercion = value; RaisePropertyChange("DescripcionConvercion"); }
        }

        /// <summary>
        /// Starts as an empty string instead of null, so readers get an empty value until one is
        /// assigned; the property is virtual, so a derived type may replace this getter and setter.
        /// </summary>
        private string _medidas = "";

        public virtual string Medidas
        {
            get
            {
                //regreso
                return _medidas;
            }
            set
            {
                _medidas = value;
                RaisePropertyChange("Medidas");
            }
        }

        private string _descripcionUnidadMedidaConversion;
        public string DescripcionUnidadMedidaConversion
        {
            get { return _descripcionUnidadMedidaConversion; }
            set { _descripcionUnidadMedidaConversion = value; RaisePropertyChange("DescripcionUnidadMedidaConversion"); }
        }

        private bool _articuloCostoIdentificadoUtilizado;
        public bool ArticuloCostoIdentificadoUtilizado
        {
            get { return _articuloCostoIdentificadoUtilizado; }
            set { _articuloCostoIdentificadoUtilizado = value; RaisePropertyChange("ArticuloCostoIdentificadoUtilizado"); }
        }

        /// <summary>
        /// Stores silently, like CantidadPendiente, ImporteInventario, Costo and CantidadVenta
        /// further down, so bindings to it need another trigger to refresh.
        /// </summary>
        private int _numeroArtIdentificado;
        public int NumeroArtIdentificado
        {
            get { return _numeroArtIdentificado; }
            set { _numeroArtIdentificado = value; }
        }

        private AsignacionPresupuestoProyectoDetalle _asigPresuProyectoDetalle;
        public AsignacionPresupuestoProyectoDetalle AsigPresuProyectoDetalle
        {
            get { return _asigPresuProyectoDetalle; }
            set { _asigPresuProyectoDetalle = value; RaisePropertyChange("AsigPresuProyectoDetalle"); }
        }

        private OrigenDestino _origenDestino;
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; RaisePropertyChange("OrigenDestino"); }
        }
        private long idVentaDetalleArticuloIdentificado;
        public long IdVentaDetalleArticuloIdentificado
        {
            get { return idVentaDetalleArticuloIdentificado; }
            set { idVentaDetalleArticuloIdentificado = value; RaisePropertyChange("IdVentaDetalleArticuloIdentificado"); }
        }

        private string _facturaProveedor;
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
        }

        private string _descuentoUnidadMedida1Extras;
        public string DescuentoUnidadMedida1Extras
        {
            get { return _descuentoUnidadMedida1Extras; }
            set { _descuentoUnidadMedida1Extras = value; RaisePropertyChange("DescuentoUnidadMedida1Extras"); }
        }

        /// <summary>
        /// SubtotalProrra and TotalProrra are stored as given and are not derived from Subtotal or
        /// DescuentoGlobalProrrateado; SubtotalProrraRender formats the first with two decimals.
        /// </summary>
        private decimal _subtotalProrra;
        public decimal SubtotalProrra
        {
            get { return _subtotalProrra; }
            set { _subtotalProrra = value; RaisePropertyChange("SubtotalProrra"); }
        }

        private decimal _iva;
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; RaisePropertyChange("IVA"); }
        }

        private decimal _totalProrra;
        public decimal TotalProrra
        {
            get { return _totalProrra; }
            set { _totalProrra = value; RaisePropertyChange("TotalProrra"); }
        }

        /// <summary>
        /// NumeroUnidadesVentaPorUnaDeCompra and ColocarIEPS store silently, and this class applies
        /// neither one to Cantidad1, CantidadVenta or SubTotalIeps.
        /// </summary>
        private decimal _numeroUnidadesVentaPorUnaDeCompra;
        public decimal NumeroUnidadesVentaPorUnaDeCompra
        {
            get { return _numeroUnidadesVentaPorUnaDeCompra; }
            set { _numeroUnidadesVentaPorUnaDeCompra = value; }
        }

        private bool _colocarIEPS;
        public bool ColocarIEPS
        {
            get { return _colocarIEPS; }
            set { _colocarIEPS = value; }
        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Plain text kept apart from the Impuestos entries and from the lookup that the
        /// TipoIvaTrasladado getter performs.
        /// </summary>
        private string _tipoIeps;
        public string TipoIeps
        {
            get { return _tipoIeps; }
            set { _tipoIeps = value; RaisePropertyChange("TipoIeps"); }
        }

        private string _tipoIvaTrasladado;
        /// <summary>
        /// The getter can overwrite its own backing field from Impuestos, so it may return
        /// something other than the value last set, and that overwrite raises no notification.
        /// </summary>
        public string TipoIvaTrasladado
        {
            get
            {
                // A null or empty Impuestos skips the lookup and returns the stored field
                // unchanged; Impuestos can still be null if a caller assigns null after
                // construction.
                if (Impuestos != null)
                    if (Impuestos.Count != 0)
                    {
                        // Collects each tax entry whose Tipo equals the literal; calling Equals on
                        // the literal means an entry with a null Tipo compares as false instead of
                        // throwing.
                        IList<CompraImpuesto> trasladados = Impuestos.Where(f => "G".Equals(f.Tipo)).ToList();
                        // Only a single match replaces the field. Example: with three tax entries
                        // of which one matches, the field takes that entry's Tipo; with zero or
                        // two matches the previously stored value is returned.
                        if (trasladados.Count.Equals(1))
                        {
                            _tipoIvaTrasladado = trasladados[0].Tipo;
                        }
                    }
                return _tipoIvaTrasladado;
            }
            set { _tipoIvaTrasladado = value; RaisePropertyChange("TipoIvaTrasladado"); }
        }

        /// <summary>
        /// Starts null because the constructor does not create it, unlike Impuestos and
        /// SeriePedimento, so readers must check for null.
        /// </summary>
        private ListaLotesdeInventario _listaLotesdeInventario;
        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; RaisePropertyChange("ListaLotesdeInventario"); }
        }

        /// <summary>
        /// Explicitly starts null, meaning no production date until one is assigned.
        /// </summary>
        private System.Nullable<System.DateTime> _fechaProduccion = null;
        public virtual System.Nullable<System.DateTime> FechaProduccion
        {
            get { return _fechaProduccion; }
            set { _fechaProduccion = value; RaisePropertyChange("FechaProduccion"); }
        }
        #endregion

        /// <summary>
        /// Partida through Descripcion are virtual, so a derived type may override them, and each
        /// of their setters raises its own notification.
        /// </summary>
        private int _partida;
        public virtual int Partida
        {
            get { return _partida; }
            set { _partida = value; RaisePropertyChange("Partida"); }
        }
        private string _tipoRenglon;
        public virtual string TipoRenglon
        {
            get { return _tipoRenglon; }
            set { _tipoRenglon = value; RaisePropertyChange("TipoRenglon"); }
        }
        /// <summary>
        /// Holds a CompraDTO while the Compra property further down holds a Compra; the two
        /// references are independent and nothing here makes them refer to the same purchase.
        /// </summary>
        private CompraDTO _documentoFuente;
        public virtual CompraDTO DocumentoFuente
        {
            get { return _documentoFuente; }
            set { _documentoFuente = value; RaisePropertyChange("DocumentoFuente"); }
        }
        private string _ordenCompraProveedor;
        public virtual string OrdenCompraProveedor
        {
            get { return _ordenCompraProveedor; }
            set { _ordenCompraProveedor = value; RaisePropertyChange("OrdenCompraProveedor"); }
        }
        private System.Nullable<System.DateTime> _ordenCompraFecha;
        public virtual System.Nullable<System.DateTime> OrdenCompraFecha
        {
            get { return _ordenCompraFecha; }
            set { _ordenCompraFecha = value; RaisePropertyChange("OrdenCompraFecha"); }
        }

        private CuentaInventarioDTO _cuentaInventario;
        public virtual CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        private string _codigoBarra;
        public virtual string CodigoBarra
        {
            get { return _codigoBarra; }
            set { _codigoBarra = value; RaisePropertyChange("CodigoBarra"); }
        }

        /// <summary>
        /// Raw text that is shown as-is here; DescripcionRender produces the form with line feeds
        /// turned into spaces.
        /// </summary>
        private string _descripcion;
        public virtual string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; RaisePropertyChange("Descripcion"); }
        }

        /// <summary>
        /// Departamento and DescripcionOrden are not virtual, unlike the properties around them, so
        /// a derived type cannot override them.
        /// </summary>
        private Departamento _departamento;
        public Departamento Departamento
        {
            get { return _departamento; }
            set { _departamento = value; RaisePropertyChange("Departamento"); }
        }

        private string _descripcionOrden;
        public string DescripcionOrden
        {
            get { return _descripcionOrden; }
            set { _descripcionOrden = value; RaisePropertyChange("DescripcionOrden"); }
        }

        /// <summary>
        /// Stores silently; nothing here ties this pending amount to Cantidad1 or CantidadVenta.
        /// </summary>
        private decimal _cantidadPendiente;
        public decimal CantidadPendiente
        {
            get { return _cantidadPendiente; }
            set { _cantidadPendiente = value; }
        }

        /// <summary>
        /// Cantidad1 with UnidadMedida1 and Cantidad2 with UnidadMedida2 form two quantity-unit
        /// pairs; no conversion between them happens in this class, and UnidadMedida1 starts as a
        /// new object while UnidadMedida2 starts null.
        /// </summary>
        private decimal _cantidad1;
        public virtual decimal Cantidad1
        {
            get { return _cantidad1; }
            set { _cantidad1 = value; RaisePropertyChange("Cantidad1"); }
        }
        private UnidadMedida _unidadMedida1;
        public virtual UnidadMedida UnidadMedida1
        {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; RaisePropertyChange("UnidadMedida1"); }
        }

        /// <summary>
        /// Name text kept apart from UnidadMedida1; assigning a different UnidadMedida1 object does
        /// not refresh this string.
        /// </summary>
        private string _unidadMedida1Nombre;
        public virtual string UnidadMedida1Nombre
        {
            get { return _unidadMedida1Nombre; }
            set { _unidadMedida1Nombre = value; RaisePropertyChange("UnidadMedida1Nombre"); }
        }

        private string _unidadMedidaCompraNombre;
        public virtual string UnidadMedidaCompraNombre
        {
            get { return _unidadMedidaCompraNombre; }
            set { _unidadMedidaCompraNombre = value; RaisePropertyChange("UnidadMedidaCompraNombre"); }
        }

        private decimal _cantidad2;
        public virtual decimal Cantidad2
        {
            get { return _cantidad2; }
            set { _cantidad2 = value; RaisePropertyChange("Cantidad2"); }
        }
        private UnidadMedida _unidadMedida2;
        public virtual UnidadMedida UnidadMedida2
        {
            get { return _unidadMedida2; }
            set { _unidadMedida2 = value; RaisePropertyChange("UnidadMedida2"); }
        }

        private decimal _descuentoUnidadMedida1;
        public virtual decimal DescuentoUnidadMedida1
        {
            get { return _descuentoUnidadMedida1; }
            set { _descuentoUnidadMedida1 = value; RaisePropertyChange("DescuentoUnidadMedida1"); }
        }

        private decimal _descuentoGlobalProrrateado;
        public virtual decimal DescuentoGlobalProrrateado
        {
            get { return _descuentoGlobalProrrateado; }
            set { _descuentoGlobalProrrateado = value; RaisePropertyChange("DescuentoGlobalProrrateado"); }
        }

        /// <summary>
        /// Stored but not read by any Render property here, which use fixed patterns of two
        /// decimals or two to six decimals instead.
        /// </summary>
        private int _numeroDecimalesPrecio;
        public virtual int NumeroDecimalesPrecio
        {
            get { return _numeroDecimalesPrecio; }
            set { _numeroDecimalesPrecio = value; RaisePropertyChange("NumeroDecimalesPrecio"); }
        }
        private decimal _subTotalCompleto;
        public virtual decimal SubTotalCompleto
        {
            get { return _subTotalCompleto; }
            set { _subTotalCompleto = value; RaisePropertyChange("SubTotalCompleto"); }
        }
        /// <summary>
        /// Subtotal, Total and SubTotalCompleto are plain stored amounts; this class never
        /// recomputes Total from Subtotal and Impuestos, so whoever changes quantities or prices
        /// must reassign them.
        /// </summary>
        private decimal _subtotal;
        public virtual decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }
        private decimal _total;
        public virtual decimal Total
        {
            get { return _total; }
            set { _total = value; RaisePropertyChange("Total"); }
        }
        private string _series;
        public virtual string Series
        {
            get { return _series; }
            set { _series = value; RaisePropertyChange("Series"); }
        }
        /// <summary>
        /// AduanaFecha, AduanaPedimento and Aduana are stored apart from the SeriePedimento list;
        /// setting them adds nothing to that list.
        /// </summary>
        private System.Nullable<System.DateTime> _aduanaFecha;
        public virtual System.Nullable<System.DateTime> AduanaFecha
        {
            get { return _aduanaFecha; }
            set { _aduanaFecha = value; RaisePropertyChange("AduanaFecha"); }
        }
        private string _aduanaPedimento;
        public virtual string AduanaPedimento
        {
            get { return _aduanaPedimento; }
            set { _aduanaPedimento = value; RaisePropertyChange("AduanaPedimento"); }
        }
        private string _aduana;
        public virtual string Aduana
        {
            get { return _aduana; }
            set { _aduana = value; RaisePropertyChange("Aduana"); }
        }
        private string _cuentaPredial;
        public virtual string CuentaPredial
        {
            get { return _cuentaPredial; }
            set { _cuentaPredial = value; RaisePropertyChange("CuentaPredial"); }
        }

        private decimal _costoCompra;
        public virtual decimal CostoCompra
        {
            get { return _costoCompra; }
            set { _costoCompra = value; RaisePropertyChange("CostoCompra"); }
        }
        /// <summary>
        /// Starts null because the constructor does not create it, unlike Impuestos, so readers
        /// must check for null before enumerating.
        /// </summary>
        private IList<CompraComision> _comisiones;
        public virtual IList<CompraComision> Comisiones
        {
            get { return _comisiones; }
            set
            {
                _comisiones = value;
                RaisePropertyChange("Comisiones");
            }
        }
        private ArticuloDTO _articulo;
        public virtual ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        /// <summary>
        /// Created empty by the constructor; assigning a new list raises a notification for
        /// Impuestos only, not for TipoIvaTrasladado, whose getter reads this list the next time it
        /// is asked.
        /// </summary>
        private ListaCompraImpuesto _impuestos;
        public virtual ListaCompraImpuesto Impuestos
        {
            get { return _impuestos; }
            set
            {
                _impuestos = value;
                RaisePropertyChange("Impuestos");
            }
        }

        private decimal _descuentoUnidadMedida2;

        public virtual decimal DescuentoUnidadMedida2
        {
            get { return _descuentoUnidadMedida2; }
            set { _descuentoUnidadMedida2 = value; RaisePropertyChange("DescuentoUnidadMedida2"); }
        }

        private decimal _descuentoUnidadMedidaTotal;

        public virtual decimal DescuentoUnidadMedidaTotal
        {
            get { return _descuentoUnidadMedidaTotal; }
            set { _descuentoUnidadMedidaTotal = value; RaisePropertyChange("DescuentoUnidadMedidaTotal"); }
        }

        private Moneda _moneda;

        public virtual Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        private decimal _tipoCambio;

        /// <summary>
        /// Stored exchange rate; no amount in this class is multiplied by it, so prices and totals
        /// stay in whatever currency the caller used.
        /// </summary>
        public virtual decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); }
        }

        private decimal _precioBase;

        public virtual decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; RaisePropertyChange("PrecioBase"); }
        }

        private decimal _precioBaseDesc;
        /// <summary>
        /// Not derived from PrecioBase and the discounts; both prices are set by callers.
        /// </summary>
        public decimal PrecioBaseDesc
        {
            get { return _precioBaseDesc; }
            set { _precioBaseDesc = value; RaisePropertyChange("PrecioBaseDesc"); }
        }

        private decimal _costoUltimaCompra;

        public decimal CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set { _costoUltimaCompra = value; RaisePropertyChange("CostoUltimaCompra"); }
        }

        private decimal _precioVentaSugerido;

        public decimal PrecioVentaSugerido
        {
            get { return _precioVentaSugerido; }
            set { _precioVentaSugerido = value; RaisePropertyChange("PrecioVentaSugerido"); }
        }

        private decimal _precioVentaActual;

        public decimal PrecioVentaActual
        {
            get { return _precioVentaActual; }
            set { _precioVentaActual = value; RaisePropertyChange("PrecioVentaActual"); }
        }

        private decimal _subTotalQueGravaIva;

        /// <summary>
        /// SubTotalQueGravaIva and SubTotalIeps are stored as assigned, separate from Subtotal and
        /// from the entries in Impuestos.
        /// </summary>
        public virtual decimal SubTotalQueGravaIva
        {
            get { return _subTotalQueGravaIva; }
            set { _subTotalQueGravaIva = value; RaisePropertyChange("SubTotalQueGravaIva"); }
        }

        private decimal _subTotalIeps;

        public virtual decimal SubTotalIeps
        {
            get { return _subTotalIeps; }
            set { _subTotalIeps = value; RaisePropertyChange("SubTotalIeps"); }
        }

        /// <summary>
        /// Typed as Compra, not CompraDTO, and independent of DocumentoFuente.
        /// </summary>
        private Compra _compra;
        public virtual Compra Compra
        {
            get { return _compra; }
            set { _compra = value; RaisePropertyChange("Compra"); }
        }

        private bool _noImprimirEnFactura;
        public virtual bool NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set { _noImprimirEnFactura = value; RaisePropertyChange("NoImprimirEnFactura"); }
        }

        private decimal _importeInventario;
        /// <summary>
        /// ImporteInventario and Costo store silently; their Render properties format them but get
        /// no notification of their own.
        /// </summary>
        public virtual decimal ImporteInventario
        {
            get { return _importeInventario; }
            set { _importeInventario = value; }
        }

        private decimal _costo;
        public virtual decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        private ListaCompraDetalleSeriePedimento _seriePedimento;

        /// <summary>
        /// Not virtual and silent, but the constructor fills it with an empty list so it starts
        /// non-null.
        /// </summary>
        public ListaCompraDetalleSeriePedimento SeriePedimento
        {
            get { return _seriePedimento; }
            set { _seriePedimento = value; }
        }

        private UnidadMedida _unidadMedidaCompra;

        /// <summary>
        /// Starts null and stores silently; UnidadMedidaCompraNombre is a separate string that this
        /// setter does not update.
        /// </summary>
        public virtual UnidadMedida UnidadMedidaCompra
        {
            get { return _unidadMedidaCompra; }
            set { _unidadMedidaCompra = value; }
        }

        private decimal _cantidadVenta;

        public virtual decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }

        /// <summary>
        /// Has no backing field and is rebuilt on each read; the Descripcion setter raises only
        /// Descripcion, so a binding to this property is not told when the description changes.
        /// </summary>
        public string DescripcionRender
        {
            get
            {
                if (Descripcion != null)
                {
                    // Only the line-feed character is replaced, so a carriage return before it
                    // stays in the text; a null Descripcion yields an empty string instead of
                    // throwing.
                    return Descripcion.Replace('\n', ' ');
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Group separators and exactly two decimals, rounded: 1234.5 shows as 1,234.50 and 0.004
        /// as 0.00; the current culture chooses which separator characters appear.
        /// </summary>
        public string SubtotalRender
        {
            get { return Subtotal.ToString("#,##0.00"); }
        }

        public string SubtotalProrraRender
        {
            get { return SubtotalProrra.ToString("#,##0.00"); }
        }

        public CompraDetalle()
        {
            // These go through the setters, so Articulo, UnidadMedida1 and Impuestos each raise a
            // notification during construction while SeriePedimento's setter raises none; every
            // other reference-type backing field starts null except Medidas.
            Articulo = new ArticuloDTO();
            UnidadMedida1 = new UnidadMedida();
            Impuestos = new ListaCompraImpuesto();
            SeriePedimento = new ListaCompraDetalleSeriePedimento();

            
        }

        public string PrecioBaseRender
        {
            // The pattern keeps two to six decimals: 12.5 shows as 12.50 and 12.3456789 as
            // 12.345679 after rounding; the next three Render properties and Cantidad1Render use
            // the same pattern.
            get { return PrecioBase.ToString("#,##0.00####"); }
        }

        public string CostoUltimaCompraRender
        {
            get { return CostoUltimaCompra.ToString("#,##0.00####"); }
        }

        public string PrecioVentaSugeridoRender
        {
            get { return PrecioVentaSugerido.ToString("#,##0.00####"); }
        }

        public string PrecioVentaActualRender
        {
            get { return PrecioVentaActual.ToString("#,##0.00####"); }
        }

        public string Cantidad1Render
        {
            get { return Cantidad1.ToString("#,##0.00####"); }
        }

        /// <summary>
        /// Guards both levels, so a missing article or a missing key both give an empty string;
        /// Articulo starts as a new ArticuloDTO, but its setter still accepts null later.
        /// </summary>
        public string ClaveArticuloRender
        {
            get
            {
                if (Articulo == null)
                {
                    return "";
                }
                if (Articulo.Clave == null)
                {
                    return "";
                }
                return Articulo.Clave;
            }
        }

        public string CostoRender
        {
            // Two decimals only, unlike PrecioBaseRender; since Costo's setter is silent, a
            // binding to this property refreshes only when re-read.
            get { return Costo.ToString("#,##0.00"); }
        }

        public string ImporteInventarioRender
        {
            get { return ImporteInventario.ToString("#,##0.00"); }
        }

        public string CantidadVentaRender
        {
            // Two decimals, whereas Cantidad1Render allows up to six, so 0.1234 shows here as 0.12
            // while the same amount in Cantidad1 shows as 0.1234.
            get { return CantidadVenta.ToString("#,##0.00"); }
        }
    }
}
