/*
 * Holds one line of a sale as a bindable model. Almost every property stores a backing field, and
 * most setters call the inherited RaisePropertyChange with a literal name so bound views can
 * refresh. The constructor fills Articulo, UnidadMedida1 and Impuestos, so a fresh line starts
 * with none of those three null. A group of read-only properties builds display text from the
 * stored fields: tax rate and amount from the Impuestos list, prices rebuilt from a discount
 * percentage, margins against CostoLista, and quantities formatted with a per-line decimal count.
 * These derived properties raise no notifications of their own, so a view shows new results only
 * when it reads them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Each notifying setter here passes a hand-written name string to RaisePropertyChange. If a
    /// property is renamed, that string must be updated too, or bindings that listen for the new
    /// name will not refresh.
    /// </summary>
    public class VentaDetalle : PropertyChange
    {
        /// <summary>
        /// Goes through the property setters, so each of the three assignments raises its
        /// notification during construction. ClaveArticuloRender, TasaIVaRender, ImporteIVaRender
        /// and TipoIvaTrasladado can then run on a brand-new line without meeting a null article or
        /// tax list. UnidadMedida2, Comisiones, InformacionAduanera, SeriePedimento and
        /// ListaLotesdeInventario are not created here and stay null until someone sets them.
        /// </summary>
        public VentaDetalle( )
        {            
            Articulo = new ArticuloDTO();
            UnidadMedida1 = new UnidadMedida();
            Impuestos = new ListaVentaImpuesto();
        }
        /// <summary>
        /// Backing fields for the properties further down. Writing one of them directly from inside
        /// the class skips the RaisePropertyChange call its property setter would make.
        /// </summary>
        private long _id;
        private int _partida;
        private string _tipoRenglon;
        private VentaDTO _documentoFuente;
        private string _ordenCompraCliente;
        private DateTime? _ordenCompraFecha;
        private CuentaInventarioDTO _cuentaInventario;
        private string _codigoBarra;
        private string _descripcion;
        private string _descripcionAdicional;
        private decimal _cantidad1;
        private string _lote;
        /// <summary>
        /// The initializer sets null, which is already the default for a nullable DateTime. The
        /// string fields from _tipoIeps through _infoLoteDesc start as empty strings, so their
        /// properties return "" on a new line. Uninitialized string fields such as _lote,
        /// _descripcion and _series return null instead.
        /// </summary>
        private DateTime? _fechaProduccion = null;
        private string _tipoIeps = "";
        private string _seriesAsignadas = "";
        private string _lotes = "";
        private string _condicionDeEntrega = "";
        private string _envase = "";
        private string _origen = "";
        /// <summary>
        /// The only boolean here that starts as true. Its property setter sends no change
        /// notification, so a view does not learn of a change to it.
        /// </summary>
        private bool _validarPrecioAutorizadoCosto = true;
        private string _medidas = "";
        private string _infoLoteDesc = "";
        private UnidadMedida _unidadMedida1;
        private string _unidadMedida1Nombre;
        private decimal _cantidad2;
        private UnidadMedida _unidadMedida2;
        /// <summary>
        /// The three price render properties read this field directly as a percentage. They divide
        /// PrecioBase by (1 - value / 100) to rebuild the price before the discount.
        /// </summary>
        private decimal _descuentoUnidadMedida1;
        private decimal _descuentoGlobalProrrateado;
        private decimal _subtotal;
        private decimal _total;
        private string _series;
        private DateTime? _aduanaFecha;
        private string _aduanaPedimento;
        private string _aduana;
        private string _agenciaAduanal;
        private string _cuentaPredial;
        private decimal _costoVenta;
        private decimal _costoUltimaCompra;
        private decimal _subTotalCompleto;
        private int _numeroDecimalesPrecio;
        private IList<VentaComision> _comisiones;
        private ArticuloDTO _articulo;
        /// <summary>
        /// This is the only input to TasaIVaRender, ImporteIVaRender and the TipoIvaTrasladado
        /// getter. All three check it for null first, because the Impuestos setter accepts null
        /// even though the constructor fills it.
        /// </summary>
        private ListaVentaImpuesto _impuestos;
        private ListaVentaDetalleInformacionAduanera _informacionAduanera;
        private decimal _descuentoUnidadMedida2;
        private decimal _descuentoUnidadMedidaTotal;
        private Moneda _moneda;
        private decimal _precioBase;
        private Venta _venta;
        private decimal _tipoCambio;
        /// <summary>
        /// Written by its own setter, but the getter also overwrites it whenever Impuestos holds
        /// exactly one entry whose tax has Id 1.
        /// </summary>
        private string _tipoIvaTrasladado;
        private bool _noImprimirEnFactura;
        private decimal _subTotalQueGravaIva;
        private decimal _subTotalIeps;
        private bool _colocarIEPS;
        private ListaVentaDetalleSeriePedimento _seriePedimento;
        private string _otrasConversiones;
        private decimal _precioBaseantesIva;
        private decimal _subTotalAntesIva;
        private decimal _precioBaseAntesDescuento;
        private decimal _importeRestanteEntregar;
        private decimal _cantidadOriginal;
        private string _claveArticuloOriginal;
        private decimal _existenciaActual;
        private string _numeroOrdenTicketExtra;
        private decimal _cantidadDespuesConversion;
        private decimal _costoIdentificado;
        private long idCompraDetalleArticuloIdentificado;
        private decimal _porcentajeDescuentoPrometio;
        private bool _verificado;
        private string _nombreUsuarioAutorizaCosto;
        /// <summary>
        /// Both price snapshots start at zero. They are exposed with notifications through
        /// PrecioAntesAutorizacionCosto and PrecioDespuesAutorizacionCosto.
        /// </summary>
        private decimal _precioDespuesAutorizacionCosto = 0;
        private decimal _precioAntesAutorizacionCosto = 0;
        private bool _solicitarSeries = false;
        private decimal _cantidadEntregadaAntesMarcar;
        private string _pedimentosExistencia;
        private bool _solicitarInformacionAduaneraAlGrabar = false;
        private decimal _importeIvaDetalle;
        private long _idVentaCopiada;
        private decimal _costoMostrar;
        // SE AGREGA PARA EL CONTROL DE LOTES CUANDO SE PUEDE TENER MAS DE UNO
        // EN POS
        private ListaLotesdeInventario _listaLotesdeInventario;
        /// <summary>
        /// A flag only. Setting it does not clear, fill or check Origen, Envase or
        /// CondicionDeEntrega.
        /// </summary>
        private bool _manejoDeCondicionEnvaseOrigen;
        private decimal _cantidadOriginalCopiada;
        private decimal _totalKilos;
        private decimal _costoLista;
        //nota de credito
        private decimal _cantidadEnNotaCredito;
        /// <summary>
        /// Back the stored Utilidad and PorcentajeUtilidad values. The render properties further
        /// down compute margins on their own and never read these fields.
        /// </summary>
        private decimal _utilidad;
        private decimal _porcentajeUtilidad;
        private int _idOrdenTrabajoDetalle;
        private bool _cambioPrecioActualizar;
        private string _ordenDeServicioDetalle;
        private string _ordenDeCompraDetalle;
        private int _idAduana;
        private int _idPatente;
        private int _ejercicio;
        private string _numeroProgresivo;
        private string _numeroPedimento33;
        #region Forecast

        /// <summary>
        /// UsuarioPrecioAutoriza and the properties below it down to PrecioMinimoVolumen are plain
        /// get/set wrappers with no notification. A bound view sees a change only when it reads the
        /// value again.
        /// </summary>
        public string UsuarioPrecioAutoriza
        {
            get { return _usuarioPrecioAutoriza; }
            set { _usuarioPrecioAutoriza = value; }
        }

        /// <summary>
        /// Only stored. Nothing in this class switches price behaviour on this flag.
        /// </summary>
        public bool PrecioManualVolumen
        {
            get { return _precioManualVolumen; }
            set { _precioManualVolumen = value; }
        }

        public int NumeroDiasTratamiento
        {
            get { return _numeroDiasTratamiento; }
            set { _numeroDiasTratamiento = value; }
        }

        /// <summary>
        /// TotalConversion4 through TotalConversion1 each hold an independent decimal. This class
        /// derives none of them from another, from Cantidad1, or from the units of measure.
        /// </summary>
        public decimal TotalConversion4
        {
            get { return _totalConversion4; }
            set { _totalConversion4 = value; }
        }
        public decimal TotalConversion3
        {
            get { return _totalConversion3; }
            set { _totalConversion3 = value; }
        }

        public decimal TotalConversion2
        {
            get { return _totalConversion2; }
            set { _totalConversion2 = value; }
        }

        public decimal TotalConversion1
        {
            get { return _totalConversion1; }
            set { _totalConversion1 = value; }
        }

        /// <summary>
        /// PrecioMinimoCandado and PrecioMinimoVolumen are only held here. No setter or render in
        /// this class compares PrecioBase against either of them.
        /// </summary>
        public decimal PrecioMinimoCandado
        {
            get { return _precioMinimoCandado; }
            set { _precioMinimoCandado = value; }
        }

        public decimal PrecioMinimoVolumen
        {
            get { return _precioMinimoVolumen; }
            set { _precioMinimoVolumen = value; }
        }

        /// <summary>
        /// Auto-properties: they start at zero and send no notification when set.
        /// </summary>
        public decimal PrecioAntesVolumen { get; set; }
        public decimal DescuentoAntesVolumen { get; set; }

        public bool AplicoPrecioVolumen
        {
            get { return _aplicoPrecioVolumen; }
            set { _aplicoPrecioVolumen = value; RaisePropertyChange("TieneToken"); } //raise para que actualize el grid
        }

        /// <summary>
        /// Unlike the wrappers above it, this setter notifies under its own name.
        /// </summary>
        public bool TieneToken
        {
            get { return _tieneToken; }
            set { _tieneToken = value; RaisePropertyChange("TieneToken"); } //raise para que actualize el grid
        }

        private decimal _totalConversion4;
        private decimal _totalConversion3;
        private decimal _totalConversion2;
        private decimal _totalConversion1;
        private decimal _precioMinimoCandado;
        private decimal _precioMinimoVolumen;
        private int _numeroDiasTratamiento;
        private bool _precioManualVolumen;
        private string _usuarioPrecioAutoriza;
        private bool _aplicoPrecioVolumen;

        /// <summary>
        /// Starts false, which is also the default, so a new line reports no token until one is
        /// set.
        /// </summary>
        private bool _tieneToken = false;
        #endregion
        #region Bi Mobile



        /// <summary>
        /// Every property in this group stores its field and raises a notification named after
        /// itself. None of them checks or converts the value it receives.
        /// </summary>
        public string EtiquetaCapacidad
        {
            get { return _etiquetaCapacidad; }
            set { _etiquetaCapacidad = value; RaisePropertyChange("EtiquetaCapacidad"); }
        }

        public string EtiquetaEmbalaje
        {
            get { return _etiquetaEmbalaje; }
            set { _etiquetaEmbalaje = value; RaisePropertyChange("EtiquetaEmbalaje"); }
        }

        /// <summary>
        /// Capacidad and TotalTKL are decimals, while PiezasSueltas and CajasCompletas below are
        /// ints. This class derives none of these four from the others or from Cantidad1.
        /// </summary>
        public decimal Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; RaisePropertyChange("Capacidad"); }
        }

        public decimal TotalTKL
        {
            get { return _totalTKL; }
            set { _totalTKL = value; RaisePropertyChange("TotalTKL"); }
        }

        public int PiezasSueltas
        {
            get { return _piezasSueltas; }
            set { _piezasSueltas = value; RaisePropertyChange("PiezasSueltas"); }
        }

        public int CajasCompletas
        {
            get { return _cajasCompletas; }
            set { _cajasCompletas = value; RaisePropertyChange("CajasCompletas"); }
        }

        public decimal Personas
        {
            get { return _personas; }
            set { _personas = value; RaisePropertyChange("Personas"); }
        }

        public ConsignadoA ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; RaisePropertyChange("ConsignadoA"); }
        }

        /// <summary>
        /// Holds a UsuarioDTO object. It is separate from the UsuarioPrecioAutoriza string in the
        /// previous region, and setting one leaves the other unchanged.
        /// </summary>
        public UsuarioDTO UsuarioAutorizaPrecio
        {
            get { return _usuarioAutorizaPrecio; }
            set { _usuarioAutorizaPrecio = value; RaisePropertyChange("UsuarioAutorizaPrecio"); }
        }

        /// <summary>
        /// Only stored and announced. Nothing in this class writes a log entry when it is true.
        /// </summary>
        public bool GuardaBitacoraDescuento
        {
            get { return _guardaBitacoraDescuento; }
            set
            {
                _guardaBitacoraDescuento = value;
                RaisePropertyChange("GuardaBitacoraDescuento");
            }
        }

        /// <summary>
        /// SucursalRequisicion, SerieRequisicion, FolioRequisicion and CantidadRequisicion are
        /// independent stored values. None of them is checked against the others or against
        /// Cantidad1 here.
        /// </summary>
        public SucursalDTO SucursalRequisicion
        {
            get { return _sucursalRequisicion; }
            set
            {
                _sucursalRequisicion = value;
                RaisePropertyChange("SucursalRequisicion");
            }
        }

        public string SerieRequisicion
        {
            get { return _serieRequisicion; }
            set
            {
                _serieRequisicion = value;
                RaisePropertyChange("SerieRequisicion");
            }
        }

        public long FolioRequisicion
        {
            get { return _folioRequisicion; }
            set
            {
                _folioRequisicion = value;
                RaisePropertyChange("FolioRequisicion");
            }
        }

        public decimal CantidadRequisicion
        {
            get { return _cantidadRequisicion; }
            set
            {
                _cantidadRequisicion = value;
                RaisePropertyChange("CantidadRequisicion");
            }
        }

        /// <summary>
        /// Backing fields for the string and object properties that follow, plus the fields for the
        /// notifying properties declared just above them in this region.
        /// </summary>
        private string _pedidoSoriana;
        private string _codigoSoriana;
        private string _codigoWellario;
        private string _materialWellario;
        private string _gramosRellenoWellario;
        private string _modeloWellario;
        private string _complementoConceptoIEDU;
        private string _complementoConceptoIEDUXML;
        private ComplementoConceptoTerceros _complementoConceptoTerceros;
        private bool _guardaBitacoraDescuento;
        private SucursalDTO _sucursalRequisicion;
        private string _serieRequisicion;
        private long _folioRequisicion;
        private decimal _cantidadRequisicion;
        private UsuarioDTO _usuarioAutorizaPrecio;
        private ConsignadoA _consignadoA;
        private decimal _personas;
        private int _cajasCompletas;
        private int _piezasSueltas;
        private decimal _totalTKL;
        private decimal _capacidad;
        private string _etiquetaEmbalaje;
        private string _etiquetaCapacidad;

        /// <summary>
        /// This property and the next five string properties only store their value and notify.
        /// Null and empty strings pass through unchanged, and no format is enforced, even on values
        /// that read like numbers.
        /// </summary>
        public string PedidoSoriana
        {
            get { return _pedidoSoriana; }
            set { _pedidoSoriana = value; RaisePropertyChange("PedidoSoriana"); }
        }

        public string CodigoSoriana
        {
            get { return _codigoSoriana; }
            set { _codigoSoriana = value; RaisePropertyChange("CodigoSoriana"); }
        }

        public string CodigoWellario
        {
            get { return _codigoWellario; }
            set { _codigoWellario = value; RaisePropertyChange("CodigoWellario"); }
        }


        public string MaterialWellario
        {
            get { return _materialWellario; }
            set { _materialWellario = value; RaisePropertyChange("MaterialWellario"); }
        }

        public string GramosRellenoWellario
        {
            get { return _gramosRellenoWellario; }
            set { _gramosRellenoWellario = value; RaisePropertyChange("GramosRellenoWellario"); }
        }


        public string ModeloWellario
        {
            get { return _modeloWellario; }
            set { _modeloWellario = value; RaisePropertyChange("ModeloWellario"); }
        }

        /// <summary>
        /// Stores the object reference as given. Later changes made inside that object do not raise
        /// a notification for this property.
        /// </summary>
        public ComplementoConceptoTerceros ComplementoConceptoTerceros
        {
            get { return _complementoConceptoTerceros; }
            set { _complementoConceptoTerceros = value; RaisePropertyChange("ComplementoConceptoTerceros"); }
        }

        /// <summary>
        /// ComplementoConceptoIEDUXML and ComplementoConceptoIEDU are kept in separate fields.
        /// Setting one neither regenerates nor clears the other.
        /// </summary>
        public string ComplementoConceptoIEDUXML
        {
            get { return _complementoConceptoIEDUXML; }
            set { _complementoConceptoIEDUXML = value; RaisePropertyChange("ComplementoConceptoIEDUXML"); }
        }



        public string ComplementoConceptoIEDU
        {
            get { return _complementoConceptoIEDU; }
            set { _complementoConceptoIEDU = value; RaisePropertyChange("ComplementoConceptoIEDU"); }
        }




        /// <summary>
        /// Builds the text for the rate column from the first matching entry in Impuestos.
        /// </summary>
        public string TasaIVaRender
        {
            get
            {

                // Stays empty. It is returned only when Impuestos is null, is empty, or holds no
                // entry whose Tipo is G, T or E.
                var render = "";
                if (Impuestos != null)
                {
                    foreach (var impuesto in Impuestos)
                    {

                        // Only Tipo is looked at, not which tax the entry belongs to. The first
                        // entry in list order with one of these three types decides the result,
                        // and later entries are never reached. Entries with any other Tipo are
                        // passed over.
                        switch (impuesto.Tipo)
                        {
                            case "G":
                                // Formats the rate with at least two and at most six decimals: 16
                                // gives "16.00", 0.16 gives "0.16" and 0.1234567 gives "0.123457".
                                return impuesto.Tasa.ToString("0.00####");

                            case "T":
                                // Type T shows a zero rate as fixed text and never reads Tasa.
                                return "0.00";

                            case "E":
                                // Type E returns a word instead of a number, so a caller cannot
                                // always parse this string as a rate.
                                return "Exento";
                        }

                    }     
                }
                return render;

            }

        }

        /// <summary>
        /// Scans with the same first-match rule as TasaIVaRender. For the same list, the two
        /// renders therefore describe the same entry.
        /// </summary>
        public string ImporteIVaRender
        {
            get
            {

                // Returned empty when no entry with Tipo G, T or E is found, including when
                // Impuestos is null.
                var render = "";
                if (Impuestos != null)
                {
                    foreach (var impuesto in Impuestos)
                    {

                        switch (impuesto.Tipo)
                        {
                            case "G":
                                // Uses thousands separators and two to six decimals: an Importe of
                                // 1234.5 gives "1,234.50".
                                return impuesto.Importe.ToString("#,##0.00####");

                            case "T":
                                // Types T and E both show a zero amount without reading Importe.
                                return "0.00";

                            case "E":
                                return "0.00";
                        }

                    }
                }
                return render;

            }

        }

        /// <summary>
        /// IdAduana, IdPatente, Ejercicio, NumeroProgresivo and NumeroPedimento33 are stored
        /// independently. No property here joins them into one string or compares them with
        /// AduanaPedimento or InformacionAduanera.
        /// </summary>
        public int IdAduana
        {
            get { return _idAduana; }
            set
            {
                _idAduana = value;
                RaisePropertyChange("IdAduana");
            }
        }

        public int IdPatente
        {
            get { return _idPatente; }
            set
            {
                _idPatente = value;
                RaisePropertyChange("IdPatente");
            }
        }

        public int Ejercicio
        {
            get { return _ejercicio; }
            set
            {
                _ejercicio = value;
                RaisePropertyChange("Ejercicio");
            }
        }

        public string NumeroProgresivo
        {
            get { return _numeroProgresivo; }
            set
            {
                _numeroProgresivo = value;
                RaisePropertyChange("NumeroProgresivo");
            }
        }

        public string NumeroPedimento33
        {
            get { return _numeroPedimento33; }
            set
            {
                _numeroPedimento33 = value;
                RaisePropertyChange("NumeroPedimento33");
            }
        }

        public string OrdenDeCompraDetalle
        {
            get { return _ordenDeCompraDetalle; }
            set
            {
                _ordenDeCompraDetalle = value;
                RaisePropertyChange("OrdenDeCompraDetalle");
            }
        }

        public string OrdenDeServicioDetalle
        {
            get { return _ordenDeServicioDetalle; }
            set
            {
                _ordenDeServicioDetalle = value;
                RaisePropertyChange("OrdenDeServicioDetalle");
            }
        }

        /// <summary>
        /// A stored flag only. Changing PrecioBase does not set it.
        /// </summary>
        public bool CambioPrecioActualizar
        {
            get { return _cambioPrecioActualizar; }
            set
            {
                _cambioPrecioActualizar = value;
                RaisePropertyChange("CambioPrecioActualizar");
            }
        }
        public int IdOrdenTrabajoDetalle
        {
            get { return _idOrdenTrabajoDetalle; }
            set
            {
                _idOrdenTrabajoDetalle = value;
                RaisePropertyChange("IdOrdenTrabajoDetalle");
            }
        }

        /// <summary>
        /// Stored values that are not recomputed when PrecioBase or CostoLista changes.
        /// utilidadRender and porcientoUtilidadRender calculate their own figures and never read
        /// PorcentajeUtilidad or Utilidad.
        /// </summary>
        public decimal PorcentajeUtilidad
        {
            get { return _porcentajeUtilidad; }
            set
            {
                _porcentajeUtilidad = value;
                RaisePropertyChange("PorcentajeUtilidad");
            }
        }

        public decimal Utilidad
        {
            get { return _utilidad; }
            set
            {
                _utilidad = value;
                RaisePropertyChange("Utilidad");
            }
        }

        /// <summary>
        /// Only stored. PendienteRender subtracts CantidadEntregada from Cantidad1, not this value.
        /// </summary>
        public decimal CantidadEnNotaCredito
        {
            get { return _cantidadEnNotaCredito; }
            set
            {
                _cantidadEnNotaCredito = value;
                RaisePropertyChange("CantidadEnNotaCredito");
            }
        }

        /// <summary>
        /// Used by utilidadRender and porcientoUtilidadRender as the cost taken away from the
        /// price. A change raises only "CostoLista", so those renders update only when they are
        /// read again.
        /// </summary>
        public decimal CostoLista
        {
            get { return _costoLista; }
            set
            {
                _costoLista = value;
                RaisePropertyChange("CostoLista");
            }
        }

        /// <summary>
        /// Stored as given. It is not calculated from Cantidad1 or from either unit of measure.
        /// </summary>
        public decimal TotalKilos
        {
            get { return _totalKilos; }
            set
            {
                _totalKilos = value;
                RaisePropertyChange("TotalKilos");
            }
        }

        public decimal CantidadOriginalCopiada
        {
            get { return _cantidadOriginalCopiada; }
            set
            {
                _cantidadOriginalCopiada = value;
                RaisePropertyChange("CantidadOriginalCopiada");
            }
        }

        public bool ManejoDeCondicionEnvaseOrigen
        {
            get { return _manejoDeCondicionEnvaseOrigen; }
            set
            {
                _manejoDeCondicionEnvaseOrigen = value;

                RaisePropertyChange("ManejoDeCondicionEnvaseOrigen");

            }
        }

        /// <summary>
        /// Origen, Envase and CondicionDeEntrega start as empty strings, whatever
        /// ManejoDeCondicionEnvaseOrigen is set to.
        /// </summary>
        public string Origen
        {
            get { return _origen; }
            set { _origen = value; RaisePropertyChange("Origen"); }
        }

        public string Envase
        {
            get { return _envase; }
            set { _envase = value; RaisePropertyChange("Envase"); }
        }

        public string CondicionDeEntrega
        {
            get { return _condicionDeEntrega; }
            set { _condicionDeEntrega = value; RaisePropertyChange("CondicionDeEntrega"); }
        }

        /// <summary>
        /// Null on a new line, because the constructor does not create it. The single Lote value
        /// and the Lotes string are kept apart and are not derived from this list.
        /// </summary>
        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; RaisePropertyChange("ListaLotesdeInventario"); }
        }

        /// <summary>
        /// Shows two to four decimals with thousands separators: 50 gives "50.00" and 1234.56789
        /// gives "1,234.5679".
        /// </summary>
        public string ImporteInventarioRender
        {
            get { return this.ImporteInventario.ToString("#,##0.00##"); }
        }

        public string CostoMostrarRender
        {
            get { return this.CostoMostrar.ToString("#,##0.00##"); }
        }

        /// <summary>
        /// Multiplies CostoMostrar by Cantidad1, so 12.5 × 4 = 50. The zero check returns the same
        /// 0 the product would give. No notification fires for this property when either input
        /// changes.
        /// </summary>
        public decimal ImporteInventario
        {
            get
            {
                if (this.CostoMostrar != 0)
                {
                    return this.CostoMostrar * this.Cantidad1;
                }
                return 0;
            }
        }

        public decimal CostoMostrar
        {
            get { return _costoMostrar; }
            set
            {
                _costoMostrar = value;
                RaisePropertyChange("CostoMostrar");
            }
        }

        /// <summary>
        /// Has no notification, unlike most neighbouring setters, so a bound view does not refresh
        /// when it changes.
        /// </summary>
        public long IdVentaCopiada
        {
            get { return _idVentaCopiada; }
            set { _idVentaCopiada = value; }
        }

        public decimal ImporteIvaDetalle
        {
            get { return _importeIvaDetalle; }
            set
            {
                _importeIvaDetalle = value;
                RaisePropertyChange("ImporteIvaDetalle");
            }
        }

        public bool SolicitarInformacionAduaneraAlGrabar
        {
            get { return _solicitarInformacionAduaneraAlGrabar; }
            set
            {
                _solicitarInformacionAduaneraAlGrabar = value;
                RaisePropertyChange("SolicitarInformacionAduaneraAlGrabar");
            }
        }

        public string PedimentosExistencia
        {
            get { return _pedimentosExistencia; }
            set
            {
                _pedimentosExistencia = value;
                RaisePropertyChange("PedimentosExistencia");
            }
        }

        public decimal CantidadEntregadaAntesMarcar
        {
            get { return _cantidadEntregadaAntesMarcar; }
            set
            {
                _cantidadEntregadaAntesMarcar = value;
                RaisePropertyChange("CantidadEntregadaAntesMarcar");
            }
        }

        public bool SolicitarSeries
        {
            get { return _solicitarSeries; }
            set
            {
                _solicitarSeries = value;
                RaisePropertyChange("SolicitarSeries");
            }
        }

        public string NombreUsuarioAutorizaCosto
        {
            get { return _nombreUsuarioAutorizaCosto; }
            set
            {
                _nombreUsuarioAutorizaCosto = value;
                RaisePropertyChange("NombreUsuarioAutorizaCosto");
            }
        }

        public decimal PrecioDespuesAutorizacionCosto
        {
            get { return _precioDespuesAutorizacionCosto; }
            set
            {
                _precioDespuesAutorizacionCosto = value;
                RaisePropertyChange("PrecioDespuesAutorizacionCosto");
            }
        }

        /// <summary>
        /// Defaults to true through its field and sends no change notification.
        /// </summary>
        public bool ValidarPrecioAutorizadoCosto
        {
            get { return _validarPrecioAutorizadoCosto; }
            set
            {
                _validarPrecioAutorizadoCosto = value;

            }
        }

        public decimal PrecioAntesAutorizacionCosto
        {
            get { return _precioAntesAutorizacionCosto; }
            set
            {
                _precioAntesAutorizacionCosto = value;
                RaisePropertyChange("PrecioAntesAutorizacionCosto");
            }
        }
        /// <summary>
        /// Backs IdTipoComprobanteSolicitudCompra. It pairs with SerieSolicitudCompra and
        /// FolioSolicitudCompra below, but the three are set separately and never checked against
        /// each other.
        /// </summary>
        private int idTipoComprobanteSolicitudCompra;

        public int IdTipoComprobanteSolicitudCompra
        {
            get { return idTipoComprobanteSolicitudCompra; }
            set { idTipoComprobanteSolicitudCompra = value; RaisePropertyChange("IdTipoComprobanteSolicitudCompra"); }
        }
        private string _serieSolicitudCompra;

        public string SerieSolicitudCompra
        {
            get { return _serieSolicitudCompra; }
            set { _serieSolicitudCompra = value; RaisePropertyChange("SerieSolicitudCompra"); }
        }

        private long _folioSolicitudCompra;

        public long FolioSolicitudCompra
        {
            get { return _folioSolicitudCompra; }
            set { _folioSolicitudCompra = value; RaisePropertyChange("FolioSolicitudCompra"); }
        }


        public bool Verificado
        {
            get { return _verificado; }
            set
            {
                _verificado = value;
                RaisePropertyChange("Verificado");
            }
        }

        /// <summary>
        /// Auto-property with no notification; it starts false.
        /// </summary>
        public Boolean TieneProrrateo { get; set; }

        private decimal _costoGlobalEmpresa;
        /// <summary>
        /// Compact form of the same pattern: it stores the value, then raises "CostoGlobalEmpresa".
        /// </summary>
        public decimal CostoGlobalEmpresa { get { return _costoGlobalEmpresa; } set { _costoGlobalEmpresa = value; RaisePropertyChange("CostoGlobalEmpresa"); } }

        private string _idRecetaMarcoFacturada;
        public string IdRecetaMarcoFacturada { get { return _idRecetaMarcoFacturada; } set { _idRecetaMarcoFacturada = value; RaisePropertyChange("IdRecetaMarcoFacturada"); } }

        public decimal PorcentajeDescuentoPrometio
        {
            get { return _porcentajeDescuentoPrometio; }
            set { _porcentajeDescuentoPrometio = value; RaisePropertyChange("PorcentajeDescuentoPrometio"); }
        }


        /// <summary>
        /// Starts as an empty string, and this class does not fill it from ListaLotesdeInventario.
        /// </summary>
        public string Lotes
        {
            get { return _lotes; }
            set { _lotes = value; RaisePropertyChange("Lotes"); }
        }

        /// <summary>
        /// Null means Cantidad1Render falls back to showing two to six decimals. A value fixes
        /// exactly how many decimals it shows.
        /// </summary>
        private int? _numeroDecimalesCantidad;

        public int? NumeroDecimalesCantidad
        {
            get { return _numeroDecimalesCantidad; }
            set { _numeroDecimalesCantidad = value; RaisePropertyChange("NumeroDecimalesCantidad"); }
        }

        public long IdCompraDetalleArticuloIdentificado
        {
            get { return idCompraDetalleArticuloIdentificado; }
            set { idCompraDetalleArticuloIdentificado = value; RaisePropertyChange("IdCompraDetalleArticuloIdentificado"); }
        }


        public decimal CostoIdentificado
        {
            get { return _costoIdentificado; }
            set
            {
                _costoIdentificado = value;
                RaisePropertyChange("CostoIdentificado");
            }
        }
        /// <summary>
        /// Starts as "", while the separate Series property starts as null. Assigning one does not
        /// update the other.
        /// </summary>
        public string SeriesAsignadas
        {
            get
            {
                return _seriesAsignadas;
            }
            set
            {
                _seriesAsignadas = value;
                RaisePropertyChange("SeriesAsignadas");
            }
        }

        /// <summary>
        /// Only stored. This class does not compute it from Cantidad1 or from UnidadMedida1 and
        /// UnidadMedida2.
        /// </summary>
        public decimal CantidadDespuesConversion
        {
            get { return _cantidadDespuesConversion; }
            set
            {
                _cantidadDespuesConversion = value;
                RaisePropertyChange("CantidadDespuesConversion");
            }
        }
        public string NumeroOrdenTicketExtra
        {
            get { return _numeroOrdenTicketExtra; }
            set
            {
                _numeroOrdenTicketExtra = value;
                RaisePropertyChange("NumeroOrdenTicketExtra");
            }
        }
        public decimal ImporteRestanteEntregar
        {
            get { return _importeRestanteEntregar; }
            set
            {
                _importeRestanteEntregar = value;
                RaisePropertyChange("ImporteRestanteEntregar");
            }
        }
        public decimal ExistenciaActual
        {
            get { return _existenciaActual; }
            set
            {
                _existenciaActual = value;
                RaisePropertyChange("ExistenciaActual");
            }
        }
        public string ClaveArticuloOriginal
        {
            get { return _claveArticuloOriginal; }
            set
            {
                _claveArticuloOriginal = value;
                RaisePropertyChange("ClaveArticuloOriginal");
            }
        }

        /// <summary>
        /// Kept apart from Cantidad1 and CantidadOriginalCopiada. Changing Cantidad1 leaves this
        /// value as it was.
        /// </summary>
        public decimal CantidadOriginal
        {
            get { return _cantidadOriginal; }
            set
            {
                _cantidadOriginal = value;
                RaisePropertyChange("CantidadOriginal");
            }
        }
        public string OtrasConversiones
        {
            get { return _otrasConversiones; }
            set
            {
                _otrasConversiones = value;
                RaisePropertyChange("OtrasConversiones");
            }
        }
        public decimal PrecioBaseantesIva
        {
            get { return _precioBaseantesIva; }
            set
            {
                _precioBaseantesIva = value;
                RaisePropertyChange("PrecioBaseantesIva");
            }
        }

        /// <summary>
        /// Auto-property with no notification, starting at zero.
        /// </summary>
        public decimal PrecioAntesDesglose { get; set; }
        public decimal SubTotalAntesIva
        {
            get { return _subTotalAntesIva; }
            set
            {
                _subTotalAntesIva = value;
                RaisePropertyChange("SubTotalAntesIva");
            }
        }

        /// <summary>
        /// Null by default, and the setter sends no notification.
        /// </summary>
        public ListaVentaDetalleSeriePedimento SeriePedimento
        {
            get { return _seriePedimento; }
            set { _seriePedimento = value; }
        }

        /// <summary>
        /// Plain flag with no notification. TipoIeps, which stands next to it, does notify.
        /// </summary>
        public bool ColocarIEPS
        {
            get { return _colocarIEPS; }
            set
            {
                _colocarIEPS = value;
            }
        }

        public string TipoIeps
        {
            get { return _tipoIeps; }
            set
            {
                _tipoIeps = value;
                RaisePropertyChange("TipoIeps");
            }
        }

        /// <summary>
        /// The getter can change state. Reading it may replace the stored value before returning
        /// it.
        /// </summary>
        public string TipoIvaTrasladado
        {
            get
            {
                if (Impuestos != null)
                {
                    // Keeps only the entries whose tax has Id 1. ToList gathers the matches so
                    // they can be counted.
                    var renglon = Impuestos.Where(f => f.Impuesto.Id.Equals(1)).ToList();

                    // Trusts only an exact single match. With no match, or with two or more, the
                    // stored value is returned unchanged. With one match its Tipo overwrites the
                    // field without a notification, so a value set earlier is replaced on the next
                    // read.
                    if (renglon.Count.Equals(1))
                        _tipoIvaTrasladado = renglon[0].Tipo;
                }

                return _tipoIvaTrasladado;
            }
            set
            {
                _tipoIvaTrasladado = value;
                RaisePropertyChange("TipoIvaTrasladado");
            }
        }

        #endregion
        #region PROPIEDADES PUBLICAS

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }



        /// <summary>
        /// This property and the others marked virtual in this region can be overridden. An
        /// override that does not call the base setter also loses its notification.
        /// </summary>
        public virtual string Lote
        {
            get { return _lote; }
            set
            {
                _lote = value;
                RaisePropertyChange("Lote");
            }
        }

        public virtual DateTime? FechaProduccion
        {
            get { return _fechaProduccion; }
            set
            {
                _fechaProduccion = value;
                RaisePropertyChange("FechaProduccion");
            }
        }

        public virtual int Partida
        {
            get { return _partida; }
            set
            {
                _partida = value;
                RaisePropertyChange("Partida");
            }
        }

        public virtual String TipoRenglon
        {
            get { return _tipoRenglon; }
            set
            {
                _tipoRenglon = value;
                RaisePropertyChange("TipoRenglon");
            }
        }

        /// <summary>
        /// Holds a VentaDTO, while the Venta property further down holds a Venta. The two
        /// references are independent, and setting one does not fill the other.
        /// </summary>
        public virtual VentaDTO DocumentoFuente
        {
            get { return _documentoFuente; }
            set
            {
                _documentoFuente = value;
                RaisePropertyChange("DocumentoFuente");
            }
        }

        public virtual String OrdenCompraCliente
        {
            get { return _ordenCompraCliente; }
            set
            {
                _ordenCompraCliente = value;
                RaisePropertyChange("OrdenCompraCliente");
            }
        }

        public virtual DateTime? OrdenCompraFecha
        {
            get { return _ordenCompraFecha; }
            set
            {
                _ordenCompraFecha = value;
                RaisePropertyChange("OrdenCompraFecha");
            }
        }

        public virtual CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        public virtual String CodigoBarra
        {
            get { return _codigoBarra; }
            set
            {
                _codigoBarra = value;
                RaisePropertyChange("CodigoBarra");
            }
        }


        public virtual String Medidas
        {
            get { return _medidas; }
            set
            {
                _medidas = value;
                RaisePropertyChange("Medidas");
            }
        }

        /// <summary>
        /// Not virtual, unlike most of its neighbours in this region.
        /// </summary>
        public String InfoLoteDesc
        {
            get { return _infoLoteDesc; }
            set
            {
                _infoLoteDesc = value;
                RaisePropertyChange("InfoLoteDesc");
            }
        }

        public virtual String DescripcionAdicional
        {
            get { return _descripcionAdicional; }
            set
            {
                _descripcionAdicional = value;
                RaisePropertyChange("Descripcion");
            }
        }
        /// <summary>
        /// DescripcionRender reads this value and flattens its line feeds, so the stored value may
        /// hold text on several lines.
        /// </summary>
        public virtual String Descripcion
        {
            get { return _descripcion; }
            set
            {
                _descripcion = value;
                RaisePropertyChange("Descripcion");

            }
        }


        /// <summary>
        /// Read by ImporteInventario, PrecioNetoRender, Cantidad1Render and PendienteRender. Only
        /// "Cantidad1" is raised when it changes, so those derived values are not announced.
        /// </summary>
        public virtual decimal Cantidad1
        {
            get { return _cantidad1; }
            set
            {
                _cantidad1 = value;
                RaisePropertyChange("Cantidad1");
            }
        }


        /// <summary>
        /// Subtracted from Cantidad1 by PendienteRender. Nothing here limits it to Cantidad1, so a
        /// larger value makes the pending quantity negative.
        /// </summary>
        public virtual decimal CantidadEntregada

        {
            get { return _cantidadEntregada; }
            set
            {
                _cantidadEntregada = value;

                RaisePropertyChange("CantidadEntregada");
            }
        }

        public virtual UnidadMedida UnidadMedida1
        {
            get { return _unidadMedida1; }
            set
            {
                _unidadMedida1 = value;
                RaisePropertyChange("UnidadMedida1");
            }
        }

        /// <summary>
        /// Stored apart from UnidadMedida1. Setting either one does not update the other.
        /// </summary>
        public virtual String UnidadMedida1Nombre
        {
            get { return _unidadMedida1Nombre; }
            set
            {
                _unidadMedida1Nombre = value;
                RaisePropertyChange("UnidadMedida1Nombre");
            }
        }

        public virtual decimal Cantidad2
        {
            get { return _cantidad2; }
            set
            {
                _cantidad2 = value;
                RaisePropertyChange("Cantidad2");
            }
        }

        public virtual UnidadMedida UnidadMedida2
        {
            get { return _unidadMedida2; }
            set
            {
                _unidadMedida2 = value;
                RaisePropertyChange("UnidadMedida2");
            }
        }

        /// <summary>
        /// The price renders treat this as a percentage. At 100 the divisor (1 - 100/100) becomes
        /// zero, and decimal division by zero throws DivideByZeroException in any render that
        /// rebuilds the pre-discount price.
        /// </summary>
        public virtual decimal DescuentoUnidadMedida1
        {
            get { return _descuentoUnidadMedida1; }
            set
            {
                _descuentoUnidadMedida1 = value;
                RaisePropertyChange("DescuentoUnidadMedida1");
            }
        }

        public virtual decimal DescuentoGlobalProrrateado
        {
            get { return _descuentoGlobalProrrateado; }
            set
            {
                _descuentoGlobalProrrateado = value;
                RaisePropertyChange("DescuentoGlobalProrrateado");
            }
        }

        public virtual int NumeroDecimalesPrecio
        {
            get { return _numeroDecimalesPrecio; }
            set
            {
                _numeroDecimalesPrecio = value;
                RaisePropertyChange("NumeroDecimalesPrecio");
            }
        }

        public virtual decimal SubTotalCompleto
        {
            get { return _subTotalCompleto; }
            set
            {
                _subTotalCompleto = value;
                RaisePropertyChange("SubTotalCompleto");
            }
        }

        public virtual decimal Subtotal
        {
            get { return _subtotal; }
            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }

        /// <summary>
        /// Divides Total by Cantidad1: a Total of 116 with Cantidad1 at 4 gives "29.00". A quantity
        /// of zero or less skips the division and shows "0.00".
        /// </summary>
        public String PrecioNetoRender
        {
            get
            {
                if (Cantidad1 > 0)
                {
                    return (Total / Cantidad1).ToString("#,##0.00");
                }
                return "0.00";
            }
        }

        /// <summary>
        /// Rounds to exactly two decimals with thousands separators, so 1234.567 shows as
        /// "1,234.57".
        /// </summary>
        public String TotalRender
        {
            get { return Total.ToString("#,##0.00"); }
        }

        public virtual decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        public virtual String Series
        {
            get { return _series; }
            set
            {
                _series = value;
                RaisePropertyChange("Series");
            }
        }

        public virtual String AduanaPedimento
        {
            get { return _aduanaPedimento; }
            set
            {
                _aduanaPedimento = value;
                RaisePropertyChange("AduanaPedimento");
            }
        }

        public virtual DateTime? AduanaFecha
        {
            get { return _aduanaFecha; }
            set
            {
                _aduanaFecha = value;
                RaisePropertyChange("AduanaFecha");
            }
        }

        public virtual String Aduana
        {
            get { return _aduana; }
            set
            {
                _aduana = value;
                RaisePropertyChange("Aduana");
            }
        }

        public virtual String AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set
            {
                _agenciaAduanal = value;
                RaisePropertyChange("AgenciaAduanal");
            }
        }

        public virtual String CuentaPredial
        {
            get { return _cuentaPredial; }
            set
            {
                _cuentaPredial = value;
                RaisePropertyChange("CuentaPredial");
            }
        }

        public virtual decimal CostoVenta
        {
            get { return _costoVenta; }
            set
            {
                _costoVenta = value;
                RaisePropertyChange("CostoVenta");
            }
        }

        public virtual decimal CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set
            {
                _costoUltimaCompra = value;
                RaisePropertyChange("CostoUltimaCompra");
            }
        }

        /// <summary>
        /// Null until set, because the constructor creates no commission list.
        /// </summary>
        public virtual IList<VentaComision> Comisiones
        {
            get { return _comisiones; }
            set
            {
                _comisiones = value;
                RaisePropertyChange("Comisiones");
            }
        }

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
        /// Null until set. Unlike TasaIVaRender, nothing in this class reads it with a null guard.
        /// </summary>
        public virtual ListaVentaDetalleInformacionAduanera InformacionAduanera
        {
            get { return _informacionAduanera; }
            set
            {
                _informacionAduanera = value;
                RaisePropertyChange("InformacionAduanera");
            }
        }

        /// <summary>
        /// Accepts null. The three members that read the tax list check for null before they scan
        /// it.
        /// </summary>
        public virtual ListaVentaImpuesto Impuestos
        {
            get { return _impuestos; }
            set
            {
                _impuestos = value;
                RaisePropertyChange("Impuestos");
            }
        }

        public virtual decimal DescuentoUnidadMedida2
        {
            get { return _descuentoUnidadMedida2; }
            set
            {
                _descuentoUnidadMedida2 = value;
                RaisePropertyChange("DescuentoUnidadMedida2");
            }
        }

        public virtual decimal DescuentoUnidadMedidaTotal
        {
            get { return _descuentoUnidadMedidaTotal; }
            set
            {
                _descuentoUnidadMedidaTotal = value;
                RaisePropertyChange("DescuentoUnidadMedidaTotal");
            }
        }

        public virtual Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public virtual decimal TipoCambio
        {
            get { return _tipoCambio; }
            set
            {
                _tipoCambio = value;
                RaisePropertyChange("TipoCambio");
            }
        }

        /// <summary>
        /// Read by all three price renders. When DescuentoUnidadMedida1 is not zero, they treat
        /// PrecioBase as the price after that discount was taken off.
        /// </summary>
        public virtual decimal PrecioBase
        {
            get { return _precioBase; }
            set
            {
                _precioBase = value;
                RaisePropertyChange("PrecioBase");
            }
        }

        public virtual decimal SubTotalQueGravaIva
        {
            get { return _subTotalQueGravaIva; }
            set
            {
                _subTotalQueGravaIva = value;
                RaisePropertyChange("SubTotalQueGravaIva");
            }
        }

        public virtual decimal SubTotalIeps
        {
            get { return _subTotalIeps; }
            set
            {
                _subTotalIeps = value;
                RaisePropertyChange("SubTotalIeps");
            }
        }

        public virtual Venta Venta
        {
            get { return _venta; }
            set
            {
                _venta = value;
                RaisePropertyChange("Venta");
            }
        }

        /// <summary>
        /// Only stored and announced. No render in this class looks at it.
        /// </summary>
        public virtual Boolean NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set
            {
                _noImprimirEnFactura = value;
                RaisePropertyChange("NoImprimirEnFactura");
            }
        }







        public decimal PrecioBaseConDescuentoIncluido
        {
            get { return _precioBaseConDescuentoIncluido; }
            set { _precioBaseConDescuentoIncluido = value; RaisePropertyChange("PrecioBaseConDescuentoIncluido"); }
        }

        /// <summary>
        /// Sends no notification. When a discount applies and this holds a non-zero value,
        /// PrecioBaseRender shows it instead of rebuilding the price.
        /// </summary>
        public decimal PrecioBaseAntesDescuento
        {
            get { return _precioBaseAntesDescuento; }
            set { _precioBaseAntesDescuento = value; }
        }
        private decimal _precioBaseConDescuentoIncluido;

        #endregion
        /// <summary>
        /// Backs CantidadEntregada, which PendienteRender subtracts from Cantidad1.
        /// </summary>
        private decimal _cantidadEntregada;

        private AsignacionPresupuestoProyectoDetalle _asignacionPresupuestoProyectoDetalle;

        /// <summary>
        /// Stores the object reference as given and raises its notification.
        /// </summary>
        public AsignacionPresupuestoProyectoDetalle AsignacionPresupuestoProyectoDetalle
        {
            get { return _asignacionPresupuestoProyectoDetalle; }
            set { _asignacionPresupuestoProyectoDetalle = value; RaisePropertyChange("AsignacionPresupuestoProyectoDetalle"); }
        }

        #region Propiedades renders
        /// <summary>
        /// Turns null into an empty string. Only "\n" is replaced, so a carriage return followed by
        /// a line feed keeps its carriage return before the inserted space.
        /// </summary>
        public string DescripcionRender
        {
            get { return Descripcion != null ? Descripcion.Replace("\n", " ") : ""; }
        }

        /// <summary>
        /// Two fixed decimals with thousands separators, so 1500 shows as "1,500.00".
        /// </summary>
        public String SubtotalRender
        {
            get { return Subtotal.ToString("#,##0.00"); }
        }
        public String CostoListaRender
        {
            get { return CostoLista.ToString("#,##0.00"); }
        }
        /// <summary>
        /// Shows the margin of the price over CostoLista, choosing its formula by whether a
        /// discount percentage is set.
        /// </summary>
        public string utilidadRender
        {
            get
            {
                if (DescuentoUnidadMedida1 == 0)
                {
                    // With no discount, the margin is price minus cost: PrecioBase 100 and
                    // CostoLista 75 give "25.00", shown with up to six decimals.
                    var utilidad = PrecioBase - CostoLista;
                    return utilidad.ToString("#,##0.00####");
                }
                else
                {
                    if (PrecioBaseAntesDescuento != 0)
                    {
                        var d = PrecioBaseAntesDescuento;
                        return d.ToString("#,##0.00####");
                    }
                    // Undoes the percentage to rebuild the price before the discount, then
                    // subtracts the cost. PrecioBase 90 with a 10 percent discount gives 90 / 0.9
                    // = 100, and a CostoLista of 60 leaves "40.00". This branch always formats
                    // with two decimals.
                    var totalsinDescuento = PrecioBase / (1 - (_descuentoUnidadMedida1 / 100)) - CostoLista;

                    return totalsinDescuento.ToString("#,##0.00");



                }


            }
        }

        /// <summary>
        /// Shows the margin as a percentage of the price, with two decimals and no thousands
        /// separators.
        /// </summary>
        public String porcientoUtilidadRender
        {
            get
            {
                // Both branches use the discounted PrecioBase for the margin. Only the divisor
                // changes when a discount is set.
                var utilidad = PrecioBase - CostoLista;
                if (DescuentoUnidadMedida1 == 0)
                {
                    // PrecioBase 100 and CostoLista 75 give 25 / 100 × 100 = "25.00". A PrecioBase
                    // of zero makes the decimal division throw.
                    var totalCalculo = (utilidad / PrecioBase) * 100;
                    return totalCalculo.ToString("#0.00");
                }
                else
                {
                    // Divides the margin by the rebuilt price before the discount, and does not
                    // look at PrecioBaseAntesDescuento. PrecioBase 90, a 10 percent discount and
                    // CostoLista 60 give a margin of 30 over 100, shown as "30.00".
                    var total = (utilidad / (PrecioBase / (1 - (_descuentoUnidadMedida1 / 100)))) * 100;
                    return total.ToString("#0.00");
                }
            }
        }
        /// <summary>
        /// Shows the price before the discount whenever a discount percentage is set, so the grid
        /// column does not show the discounted PrecioBase in that case.
        /// </summary>
        public String PrecioBaseRender
        {
            get
            {
                if (DescuentoUnidadMedida1 == 0)
                {
                    var precioBase = PrecioBase;
                    // With no discount, PrecioBase is shown as is, with two to six decimals.
                    return precioBase.ToString("#,##0.00####");
                }
                else
                {
                    // A stored pre-discount price wins over the rebuilt figure and keeps the
                    // two-to-six-decimal format.
                    if (PrecioBaseAntesDescuento != 0)
                    {
                        var d = PrecioBaseAntesDescuento;
                        return d.ToString("#,##0.00####");
                    }
                    // Rebuilds the price from the percentage: 90 with a 10 percent discount gives
                    // "100.00". This fallback uses exactly two decimals.
                    var total = PrecioBase / (1 - (_descuentoUnidadMedida1 / 100));
                    return total.ToString("#,##0.00");
                }

            }
        }

        public String Cantidad1Render
        {
            get
            {
                if (!NumeroDecimalesCantidad.HasValue)
                {
                    // With no decimal count set, shows two to six decimals, so 3 shows as "3.00"
                    // and 2.125 as "2.125".
                    return Cantidad1.ToString("#,##0.00####");
                }

                // Builds the format string from the count. With 3 it becomes "#,##0.000", so
                // 1234.5 shows as "1,234.500". A negative count makes PadLeft throw
                // ArgumentOutOfRangeException.
                return Cantidad1.ToString("#,##0." + "".PadLeft(NumeroDecimalesCantidad.Value, '0'));
            }
        }

        /// <summary>
        /// Returns an empty string when either the article or its Clave is null, so the column
        /// never shows null.
        /// </summary>
        public String ClaveArticuloRender
        {
            get
            {
                if (Articulo == null)
                    return "";
                else
                    if (Articulo.Clave == null)
                        return "";
                    else
                        return Articulo.Clave;
            }
        }

        /// <summary>
        /// Two fixed decimals, whatever NumeroDecimalesCantidad is, unlike Cantidad1Render.
        /// </summary>
        public string CantidadEntregadaRender
        {
            get
            {
                return CantidadEntregada.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Pending quantity is Cantidad1 minus CantidadEntregada: 10 and 4 give "6.00". If more has
        /// been delivered, the result is negative, for example "-6.00" when 10 is delivered against
        /// 4. CantidadEnNotaCredito is not taken into account.
        /// </summary>
        public string PendienteRender
        {
            get
            {
                return (Cantidad1 - CantidadEntregada).ToString("#,##0.00");
            }
        }

        #endregion Propiedades renders 

    }
}
