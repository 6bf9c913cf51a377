/*
 * Holds the data of one article as a mutable data-transfer object that DataContractSerializer can
 * send or store, with no logic of its own. Each public property reads and writes one private field
 * and does nothing else: no validation, no derived values and no change notification. All public
 * properties except CodigoExtra carry [DataMember], so CodigoExtra alone stays out of the
 * serialized form. Related values such as a flag and its factor, a unit and its conversion value,
 * or Clave, Nombre and ClaveNombre are stored side by side, and nothing here keeps them
 * consistent. Callers fill the object, and the serializer copies the marked members.
 */
#region

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// [DataContract] is opt-in, so only members marked [DataMember] take part in serialization. No
    /// Name or Namespace is given, so the contract name is the class name and its namespace comes
    /// from the CLR namespace. Renaming the class or moving it to another namespace changes the
    /// contract that existing clients or stored payloads expect.
    /// </summary>
    [DataContract]
    public class ArticuloDTO 
    {
        /// <summary>
        /// Kept as text rather than a number, and never parsed in this class, so any conversion and
        /// its handling of bad text fall to whoever reads PorcentajeUtilidad. It is null until
        /// assigned.
        /// </summary>
        private string _porcentajeUtilidad;
        private bool _noEsParaVenta;
        private bool _noRecostear;
        private string _cuentaPredial;        
        /// <summary>
        /// Backs Id. As a long with no initializer it is 0 until assigned, and after
        /// deserialization it is 0 if the payload omits Id.
        /// </summary>
        private long _id;
        private string _clave;
        private string _nombre;        
        private bool _esProrrateable;
        private string _claveNombre;
        private bool _esProductoSecundarioEnProduccion;
        private bool _esCalculoInversoEnProduccion;
        private string _nombreCorto;
        private decimal _pesoEnKilos;
        private Linea _linea;
        private EmpresaDTO _empresa;
        private bool _saleComptraSugerida;
        private SucursalDTO _sucursal;
        private TipoArticulo _tipoArticulo;
        private bool _salidasSinExistencia;
        private bool _manejoDescripcionAdicionalCompras;
        private bool _manejoDescripcionAdicionalComprasF8;
        private bool _mantenerDescripcionOriginal;
        private string _codigosExtras2;
        /// <summary>
        /// The empty-string initializer runs only when the object is built with new.
        /// DataContractSerializer does not run constructors or field initializers, so a
        /// deserialized instance whose payload lacks StrClaveProdServ holds null here, not "".
        /// </summary>
        private string _strClaveProdServ = "";        
        private string _codigosExtras3;
        private decimal _costo;
        private decimal _descuentoPreviamenteAsignado;
        private int _idDescuentoPreviamenteAsignado;
        private bool _noImprimirEnFactura;
        /// <summary>
        /// Nullable, so null (not set) stays distinct from an explicit 0. Callers must handle null
        /// before using it in arithmetic, or the result is null.
        /// </summary>
        private decimal? _unidadVentaCompra;
        private CuentaInventario _cuentaSAInventario;
        private CuentaCompra _cuentaCompra;
        /// <summary>
        /// Backs the ClaseArticulo property despite the field name, so look here when tracing
        /// ClaseArticulo.
        /// </summary>
        private ClaseArticulo _claveArticulo ;
        private bool _manejoSerie;
        private bool _manejoCostoIdentificado;
        private bool _manejoLotes;
        private bool _manejoInfoAduanera;
        private UnidadMedida _unidadMedidaDos;
        private UnidadMedida _unidadMedidaUno ;
        private UnidadMedida _unidadMedidaCompra;
        private decimal _numeroDecimalesUno;    
        private CuentaVenta _cuentaVenta;
        private bool _solicitarCuentaPredial;
        private bool _predefinirCuentaPredial;
        private string _codigoEspecialProveedor;
        private ProveedorDTO _proveedorAsignado;
        private string _articuloKitHereda;
        /// <summary>
        /// The three image-path fields start as string.Empty for objects built with new. As with
        /// _strClaveProdServ, deserialization skips these initializers, so a missing member leaves
        /// null.
        /// </summary>
        private string _rutaImagen1 = string.Empty;
        private string _rutaImagen2 = string.Empty;
        private string _rutaImagen3 = string.Empty;
        private CategoriaArticulo _categoria;
        private string _codigosExtras;
        private bool _esProductoKit;
        /// <summary>
        /// Null until a list is assigned. The class never creates or copies the list, so a caller
        /// that reads ArticuloKit and adds to it needs a list to have been set first.
        /// </summary>
        private IList<ArticuloKIT> _articuloKit;
        private UnidadMedida _conversion1;
        private UnidadMedida _conversion2;    
        private UnidadMedida _conversion3;
        private UnidadMedida _conversion4;
        /// <summary>
        /// Four decimal conversion values sit beside the four UnidadMedida conversion fields.
        /// Nothing in the class ties ValorConversionN to ConversionN, so setting one without the
        /// other leaves them mismatched. Each value defaults to 0.
        /// </summary>
        private decimal _valorConversion1;
        private decimal _valorConversion2;
        private decimal _valorConversion3;
        private decimal _valorConversion4;
        private bool _activarConversiones;
        private bool _activarConversionesCompras;
        private bool _opcionConversion1;
        private bool _opcionConversion2;
        private bool _esAnticipo;
        private decimal _precioLista;
        private ArticuloImpuestoAplicable _impuestoActual;
        private ArticuloImpuestoAplicable _impuestoLista;
        private PoliticaDescuento _politicaDescuento;
        private ListaDePrecio _listaDePrecio;
        private ListaDePrecio _listaDePrecioPromocion;
        private bool _noPermitirDescuentos;
        private string _cuentaContablePoliza;
        private string _cuentaContablePolizaCompras;
        private string _cuentaContableProduccion;
        private bool _esPrecioFijo;
        private bool _noManejaDecimales;
        private decimal? _porcentajeSobreCompraSugerida;
        /// <summary>
        /// Nullable ints, so an unset limit stays distinct from 0. No setter compares them, so
        /// Minimo greater than Maximo, or a Reorden outside both, is stored as given.
        /// </summary>
        private int? _maximo;
        private int? _minimo;
        private int? _reorden;
        private decimal? _multiploParaCompraSugerida;
        private decimal? _diasSobrePtoReordenParaCompraSugerida;
        private bool _usarLayout;
        private bool _esRetencionDevolucionGobierno;
        private bool _usaFormulacion;
        private bool _manejaPieCubico;
        private bool _manejaMetroCuadrado;
        private decimal _factorDivisorFormula;
        private bool _imprimirMedidasFormula;
        private bool _manejoInfoAduaneraNoVentas;
        private bool _manejaCentroCostoCompra;
        private bool _manejaCuentaContableCompra;
        private IList<Precio> _precios;
        private bool _manejoDeCondicionEnvaseOrigen;
        private string _tiposComprobantesSolicitarCondicionEnvaseOrigen;
        private decimal _costoLista;
        private InformacionGenerica _informacionGenerica;
        private decimal _porcentajeMermasSobreSalida;
        private decimal _factorFijoMermasSobreSalida;
        private ArticuloListaEspecialCS _articuloListaEspecialCS;
        private ArticuloListaEspecialPTP _articuloListaEspecialPTP;
        private bool _acumulaPuntos;
        private bool _aplicaDecretoFranja;
        private bool _enviarMensajeAlVender;
        private bool _pedirUnidadMedidaEnEmisionCompra;
        /// <summary>
        /// These fields have no leading underscore, unlike the rest. They back PrecioBase and
        /// PrecioMinimo, and nothing enforces any order between the two values.
        /// </summary>
        private decimal precioBase;
        private decimal precioMinimo;
        private decimal _costoFinal;
        private int _idLineaPrimerNivel;
        private bool _pedirNumeroPersonasEnVentas;
        private decimal _valorConversionComercioExterior;
        private UnidadMedida _conversionComercioExterior;
        private string _fichaTecnica;
        private bool _noAfectarListaPrecioEnCompra;
        private AgrupadorArticulo _agrupador;

        /// <summary>
        /// With no Name on [DataMember] the serialized member name is the property name, so
        /// renaming any property here changes its wire name. With no Order set, the serializer
        /// writes the members alphabetically, not in declaration order.
        /// </summary>
        [DataMember]
        public AgrupadorArticulo Agrupador
        {
            get { return _agrupador; }
            set { _agrupador = value; }
        }

        [DataMember]
        public bool NoAfectarListaPrecioEnCompra
        {
            get { return _noAfectarListaPrecioEnCompra; }
            set { _noAfectarListaPrecioEnCompra = value; }
        }

        [DataMember]
        public string FichaTecnica
        {
            get { return _fichaTecnica; }
            set { _fichaTecnica = value; }
        }

        [DataMember]
        public UnidadMedida ConversionComercioExterior
        {
            get { return _conversionComercioExterior; }
            set { _conversionComercioExterior = value; }
        }

        [DataMember]
        public decimal ValorConversionComercioExterior
        {
            get { return _valorConversionComercioExterior; }
            set { _valorConversionComercioExterior = value; }
        }

        [DataMember]
        public bool PedirNumeroPersonasEnVentas
        {
            get { return _pedirNumeroPersonasEnVentas; }
            set { _pedirNumeroPersonasEnVentas = value; }
        }
      

        /// <summary>
        /// Stored apart from the Linea object, so assigning Linea does not update this id and the
        /// reverse is also true. It is 0 when unset.
        /// </summary>
        [DataMember]
        public int IdLineaPrimerNivel
        {
            get { return _idLineaPrimerNivel; }
            set { _idLineaPrimerNivel = value; }
        }

        [DataMember]
        public decimal CostoFinal
        {
            get { return _costoFinal; }
            set { _costoFinal = value; }
        }


        /// <summary>
        /// PrecioBase and PrecioMinimo are plain decimals defaulting to 0. A payload that omits
        /// them leaves 0, which cannot be told apart from a real price of zero.
        /// </summary>
        [DataMember]
        public decimal PrecioBase
        {
            get { return precioBase; }
            set { precioBase = value; }
        }

        [DataMember]
        public decimal PrecioMinimo
        {
            get { return precioMinimo; }
            set { precioMinimo = value; }
        }

        [DataMember]
        public bool PedirUnidadMedidaEnEmisionCompra
        {
            get { return _pedirUnidadMedidaEnEmisionCompra; }
            set { _pedirUnidadMedidaEnEmisionCompra = value; }
        }
     

        [DataMember]
        public bool EnviarMensajeAlVender
        {
            get { return _enviarMensajeAlVender; }
            set { _enviarMensajeAlVender = value; }
        }



        /// <summary>
        /// A second block of backing fields declared mid-class. Where a field is declared in C# has
        /// no effect on behaviour or on serialization order, which follows the property names.
        /// </summary>
        private string _referenciaCodigo;       
        private int _capacidadCodigo;          
        private int _cantidadPorCaja;          
        private UnidadMedida _unidadMedidaEmbalaje;          
        private int _vidaDeAnaquel;         
        private int _limiteConsumo;        
        private decimal _densidad;        
        private decimal _rendimiento;         
        private string _clasificacionDeVenta;        
        private UnidadMedida _unidadMedidaCapacidad;        
        private ClasificacionVentaTipos _clasificaciondeVentas;     
        private string _nombreCuentaContablePresupuesto;        
        private decimal _saldoPresupuestos;        
        private decimal _saldoCuentaContable;
        private TipoCargaCombustible _tipoCargaCombustible;

        /// <summary>
        /// The parameterless constructor adds nothing, but constructing with new still runs the
        /// field initializers, giving "" for StrClaveProdServ and string.Empty for the three image
        /// paths. Deserialization bypasses this constructor, so code that needs those defaults
        /// cannot rely on it for received objects.
        /// </summary>
        public ArticuloDTO()
        {
        }


        /// <summary>
        /// Like every [DataMember] property here, this needs both the getter and the setter.
        /// DataContractSerializer rejects a data member property without a setter, so removing
        /// either breaks serialization of the whole type.
        /// </summary>
        [DataMember]
        public string ReferenciaCodigo
        {
            get { return _referenciaCodigo; }
            set { _referenciaCodigo = value; }
        }

        [DataMember]
        public int CapacidadCodigo
        {
            get { return _capacidadCodigo; }
            set { _capacidadCodigo = value; }
        }

        [DataMember]
        public int CantidadPorCaja
        {
            get { return _cantidadPorCaja; }
            set { _cantidadPorCaja = value; }
        }

        [DataMember]
        public UnidadMedida UnidadMedidaEmbalaje
        {
            get { return _unidadMedidaEmbalaje; }
            set { _unidadMedidaEmbalaje = value; }
        }

        [DataMember]
        public int VidaDeAnaquel
        {
            get { return _vidaDeAnaquel; }
            set { _vidaDeAnaquel = value; }
        }

        [DataMember]
        public int LimiteConsumo
        {
            get { return _limiteConsumo; }
            set { _limiteConsumo = value; }
        }

        [DataMember]
        public decimal Densidad
        {
            get { return _densidad; }
            set { _densidad = value; }
        }

        [DataMember]
        public decimal Rendimiento
        {
            get { return _rendimiento; }
            set { _rendimiento = value; }
        }

        [DataMember]
        public string ClasificacionDeVenta
        {
            get { return _clasificacionDeVenta; }
            set { _clasificacionDeVenta = value; }
        }

        [DataMember]
        public UnidadMedida UnidadMedidaCapacidad
        {
            get { return _unidadMedidaCapacidad; }
            set { _unidadMedidaCapacidad = value; }
        }

        /// <summary>
        /// Holds a ClasificacionVentaTipos value apart from the string ClasificacionDeVenta.
        /// Assigning one does not change the other.
        /// </summary>
        [DataMember]
        public ClasificacionVentaTipos ClasificaciondeVentas
        {
            get { return _clasificaciondeVentas; }
            set { _clasificaciondeVentas = value; }
        }

        [DataMember]
        public string NombreCuentaContablePresupuesto
        {
            get { return _nombreCuentaContablePresupuesto; }
            set { _nombreCuentaContablePresupuesto = value; }
        }

        [DataMember]
        public decimal SaldoPresupuestos
        {
            get { return _saldoPresupuestos; }
            set { _saldoPresupuestos = value; }
        }

        [DataMember]
        public decimal SaldoCuentaContable
        {
            get { return _saldoCuentaContable; }
            set { _saldoCuentaContable = value; }
        }

        /// <summary>
        /// Boolean members default to false, and IsRequired is not set, so a payload missing any
        /// flag silently turns that option off after deserialization.
        /// </summary>
        [DataMember]
        public bool AplicaDecretoFranja
        {
            get { return _aplicaDecretoFranja; }
            set { _aplicaDecretoFranja = value; }
        }

        /// <summary>
        /// Returns "" for a freshly constructed object until a caller assigns another value,
        /// including null, since the setter accepts anything.
        /// </summary>
        [DataMember]
        public string StrClaveProdServ
        {
            get { return _strClaveProdServ; }
            set { _strClaveProdServ = value; }
        }

        [DataMember]
        public TipoCargaCombustible TipoCargaCombustible
        {
            get { return _tipoCargaCombustible; }
            set { _tipoCargaCombustible = value; }
        }

        [DataMember]
        public bool ManejoDescripcionAdicionalCompras
        {
            get { return _manejoDescripcionAdicionalCompras; }
            set { _manejoDescripcionAdicionalCompras = value; }
        }

        [DataMember]
        public bool ManejoDescripcionAdicionalComprasF8
        {
            get { return _manejoDescripcionAdicionalComprasF8; }
            set { _manejoDescripcionAdicionalComprasF8 = value; }
        }

        [DataMember]
        public bool MantenerDescripcionOriginal
        {
            get { return _mantenerDescripcionOriginal; }
            set { _mantenerDescripcionOriginal = value; }
        }
        /// <summary>
        /// Field declared beside its property instead of with the other fields. Its placement
        /// changes nothing.
        /// </summary>
        private bool _canjeablePorPuntos;

        [DataMember]
        public bool CanjeablePorPuntos
        {
            get { return _canjeablePorPuntos; }
            set { _canjeablePorPuntos = value; }
        }

        [DataMember]
        public bool AcumulaPuntos
        {
            get { return _acumulaPuntos; }
            set { _acumulaPuntos = value; }
        }

        /// <summary>
        /// FactorFijoMermasSobreSalida and PorcentajeMermasSobreSalida are independent decimals.
        /// This class neither combines them nor checks their range, so for example a negative
        /// percentage is kept as given.
        /// </summary>
        [DataMember]
        public decimal FactorFijoMermasSobreSalida
        {
            get { return _factorFijoMermasSobreSalida; }
            set { _factorFijoMermasSobreSalida = value; }
        }

        [DataMember]
        public decimal PorcentajeMermasSobreSalida
        {
            get { return _porcentajeMermasSobreSalida; }
            set { _porcentajeMermasSobreSalida = value; }
        }

        [DataMember]
        public ArticuloListaEspecialPTP ArticuloListaEspecialPTP
        {
            get { return _articuloListaEspecialPTP; }
            set { _articuloListaEspecialPTP = value; }
        }

        [DataMember]
        public ArticuloListaEspecialCS ArticuloListaEspecialCS
        {
            get { return _articuloListaEspecialCS; }
            set { _articuloListaEspecialCS = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMember]
        public decimal CostoLista
        {
            get { return _costoLista; }
            set { _costoLista = value; }
        }

        [DataMember]
        public bool NoEsParaVenta
        {
            get { return _noEsParaVenta; }
            set { _noEsParaVenta = value; }
        }

        [DataMember]
        public bool NoRecostear
        {
            get { return _noRecostear; }
            set { _noRecostear = value; }
        }

        /// <summary>
        /// A free-text string stored as given. Any format or separator between entries is defined
        /// by its readers, not by this class.
        /// </summary>
        [DataMember]
        public string TiposComprobantesSolicitarCondicionEnvaseOrigen
        {
            get { return _tiposComprobantesSolicitarCondicionEnvaseOrigen; }
            set { _tiposComprobantesSolicitarCondicionEnvaseOrigen = value; }
        }

        [DataMember]
        public bool ManejoDeCondicionEnvaseOrigen
        {
            get { return _manejoDeCondicionEnvaseOrigen; }
            set { _manejoDeCondicionEnvaseOrigen = value; }
        }

        /// <summary>
        /// Image paths are plain strings. No existence or format check happens here.
        /// </summary>
        [DataMember]
        public string RutaImagen1
        {
            get { return _rutaImagen1; }
            set { _rutaImagen1 = value; }
        }

        [DataMember]
        public string RutaImagen2
        {
            get { return _rutaImagen2; }
            set { _rutaImagen2 = value; }
        }

        [DataMember]
        public string RutaImagen3
        {
            get { return _rutaImagen3; }
            set { _rutaImagen3 = value; }
        }
    
        [DataMember]
        public bool EsRetencionDevolucionGobierno
        {
            get { return _esRetencionDevolucionGobierno; }
            set { _esRetencionDevolucionGobierno = value; }
        }

        [DataMember]
        public bool ManejaCuentaContableCompra
        {
            get { return _manejaCuentaContableCompra; }
            set { _manejaCuentaContableCompra = value; }
        }

        /// <summary>
        /// The getter hands out the stored list reference itself. Any holder that changes the list
        /// changes it for every other holder of this object. It is null unless assigned.
        /// </summary>
        [DataMember]
        public IList<Precio> Precios
        {
            get { return _precios; }
            set { _precios = value; }
        }

        [DataMember]
        public bool ManejaCentroCostoCompra
        {
            get { return _manejaCentroCostoCompra; }
            set { _manejaCentroCostoCompra = value; }
        }

        [DataMember]
        public bool EsProductoSecundarioEnProduccion
        {
            get { return _esProductoSecundarioEnProduccion; }
            set { _esProductoSecundarioEnProduccion = value; }
        }

        [DataMember]
        public bool EsCalculoInversoEnProduccion
        {
            get { return _esCalculoInversoEnProduccion; }
            set { _esCalculoInversoEnProduccion = value; }
        }

        [DataMember]
        public bool ManejoInfoAduaneraNoVentas
        {
            get { return _manejoInfoAduaneraNoVentas; }
            set { _manejoInfoAduaneraNoVentas = value; }
        }

        [DataMember]
        public bool SalidasSinExistencia
        {
            get { return _salidasSinExistencia; }
            set { _salidasSinExistencia = value; }
        }

        [DataMember]
        public bool UsarLayout
        {
            get { return _usarLayout; }
            set { _usarLayout = value; }
        }

        [DataMember]
        public TipoArticulo TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }

        /// <summary>
        /// PorcentajeSobreCompraSugerida, MultiploParaCompraSugerida and
        /// DiasSobrePtoReordenParaCompraSugerida are nullable decimals, so each may be absent
        /// independently. SaleCompraSugerida is a separate non-nullable flag.
        /// </summary>
        [DataMember]
        public decimal? PorcentajeSobreCompraSugerida
        {
            get { return _porcentajeSobreCompraSugerida; }
            set { _porcentajeSobreCompraSugerida = value; }
        }

        [DataMember]
        public int? Maximo
        {
            get { return _maximo; }
            set { _maximo = value; }
        }

        [DataMember]
        public int? Minimo
        {
            get { return _minimo; }
            set { _minimo = value; }
        }

        [DataMember]
        public int? Reorden
        {
            get { return _reorden; }
            set { _reorden = value; }
        }

        [DataMember]
        public decimal? MultiploParaCompraSugerida
        {
            get { return _multiploParaCompraSugerida; }
            set { _multiploParaCompraSugerida = value; }
        }

        [DataMember]
        public decimal? DiasSobrePtoReordenParaCompraSugerida
        {
            get { return _diasSobrePtoReordenParaCompraSugerida; }
            set { _diasSobrePtoReordenParaCompraSugerida = value; }
        }

        /// <summary>
        /// NoManejaDecimales is only stored. The class does no rounding of any quantity or value
        /// when this flag is set.
        /// </summary>
        [DataMember]
        public bool NoManejaDecimales
        {
            get { return _noManejaDecimales; }
            set { _noManejaDecimales = value; }
        }

        [DataMember]
        public bool EsPrecioFijo
        {
            get { return _esPrecioFijo; }
            set { _esPrecioFijo = value; }
        }

        [DataMember]
        public string CuentaContablePoliza
        {
            get { return _cuentaContablePoliza; }
            set { _cuentaContablePoliza = value; }
        }

        [DataMember]
        public string CuentaContablePolizaCompras
        {
            get { return _cuentaContablePolizaCompras; }
            set { _cuentaContablePolizaCompras = value; }
        }

        [DataMember]
        public string CuentaContableProduccion
        {
            get { return _cuentaContableProduccion; }
            set { _cuentaContableProduccion = value; }
        }
        private string _codigoArticuloParaGastosIndirectos;
        private bool _utilizaGastosIndirectosContabilizados;

        [DataMember]
        public string CodigoArticuloParaGastosIndirectos
        {
            get { return _codigoArticuloParaGastosIndirectos; }
            set { _codigoArticuloParaGastosIndirectos = value; }
        }

        [DataMember]
        public bool UtilizaGastosIndirectosContabilizados
        {
            get { return _utilizaGastosIndirectosContabilizados; }
            set { _utilizaGastosIndirectosContabilizados = value; }
        }


        /// <summary>
        /// ListaDePrecio and ListaDePrecioPromocion are separate references. Either may be null,
        /// and nothing requires them to differ.
        /// </summary>
        [DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }

        [DataMember]
        public ListaDePrecio ListaDePrecioPromocion
        {
            get { return _listaDePrecioPromocion; }
            set { _listaDePrecioPromocion = value; }
        }

        [DataMember]
        public bool NoPermitirDescuentos
        {
            get { return _noPermitirDescuentos; }
            set { _noPermitirDescuentos = value; }
        }

        [DataMember]
        public PoliticaDescuento PoliticaDescuento
        {
            get { return _politicaDescuento; }
            set { _politicaDescuento = value; }
        }

        /// <summary>
        /// ImpuestoLista and ImpuestoActual are independent references of the same type, and
        /// neither is derived from the other.
        /// </summary>
        [DataMember]
        public ArticuloImpuestoAplicable ImpuestoLista
        {
            get { return _impuestoLista; }
            set { _impuestoLista = value; }
        }

        [DataMember]
        public ArticuloImpuestoAplicable ImpuestoActual
        {
            get { return _impuestoActual; }
            set { _impuestoActual = value; }
        }

        [DataMember]
        public decimal PrecioLista
        {
            get { return _precioLista; }
            set { _precioLista = value; }
        }

        [DataMember]
        public bool EsAnticipo
        {
            get { return _esAnticipo; }
            set { _esAnticipo = value; }
        }
      
        /// <summary>
        /// OpcionConversion1 and OpcionConversion2 are plain flags. ActivarConversiones and
        /// ActivarConversionesCompras below are not checked against them or against the Conversion
        /// units.
        /// </summary>
        [DataMember]
        public bool OpcionConversion2
        {
            get { return _opcionConversion2; }
            set { _opcionConversion2 = value; }
        }

        [DataMember]
        public bool OpcionConversion1
        {
            get { return _opcionConversion1; }
            set { _opcionConversion1 = value; }
        }

        [DataMember]
        public bool ActivarConversiones
        {
            get { return _activarConversiones; }
            set { _activarConversiones = value; }
        }

        [DataMember]
        public bool ActivarConversionesCompras
        {
            get { return _activarConversionesCompras; }
            set { _activarConversionesCompras = value; }
        }

        [DataMember]
        public decimal ValorConversion4
        {
            get { return _valorConversion4; }
            set { _valorConversion4 = value; }
        }

        [DataMember]
        public decimal ValorConversion3
        {
            get { return _valorConversion3; }
            set { _valorConversion3 = value; }
        }
       
        [DataMember]
        public decimal ValorConversion2
        {
            get { return _valorConversion2; }
            set { _valorConversion2 = value; }
        }

        [DataMember]
        public decimal ValorConversion1
        {
            get { return _valorConversion1; }
            set { _valorConversion1 = value; }
        }

        [DataMember]
        public UnidadMedida Conversion4
        {
            get { return _conversion4; }
            set { _conversion4 = value; }
        }

        [DataMember]
        public UnidadMedida Conversion3
        {
            get { return _conversion3; }
            set { _conversion3 = value; }
        }

        [DataMember]
        public UnidadMedida Conversion2
        {
            get { return _conversion2; }
            set { _conversion2 = value; }
        }

        [DataMember]
        public UnidadMedida Conversion1
        {
            get { return _conversion1; }
            set { _conversion1 = value; }
        }

        [DataMember]
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
        /// <summary>
        /// PredefinirCuentaPredial, SolicitarCuentaPredial and the CuentaPredial string are stored
        /// separately. A flag can be true while CuentaPredial is null.
        /// </summary>
        [DataMember]
        public bool PredefinirCuentaPredial
        {
            get { return _predefinirCuentaPredial; }
            set { _predefinirCuentaPredial = value; }
        }

        [DataMember]
        public bool SolicitarCuentaPredial
        {
            get { return _solicitarCuentaPredial; }
            set { _solicitarCuentaPredial = value; }
        }

        /// <summary>
        /// Reads and writes _claveArticulo. The wire name is ClaseArticulo, taken from the property
        /// name and not from the field.
        /// </summary>
        [DataMember]
        public ClaseArticulo ClaseArticulo
        {
            get { return _claveArticulo ; }
            set { _claveArticulo  = value; }
        }
        [DataMember]
        public bool EsProrrateable
        {
            get { return _esProrrateable; }
            set { _esProrrateable = value; }
        }      

        [DataMember]
        public UnidadMedida UnidadMedidaDos
        {
            get { return _unidadMedidaDos; }
            set { _unidadMedidaDos = value; }
        }

        [DataMember]
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }

        [DataMember]
        public bool NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set { _noImprimirEnFactura = value; }
        }

        [DataMember]
        public string CuentaPredial
        {
            get { return _cuentaPredial; }
            set { _cuentaPredial = value; }
        }

        /// <summary>
        /// Exposed as string, so a value like "15.5" travels as text and is not validated as a
        /// number.
        /// </summary>
        [DataMember]
        public string PorcentajeUtilidad
        {
            get { return _porcentajeUtilidad; }
            set { _porcentajeUtilidad = value; }
        }

        

        /// <summary>
        /// The article id as a long. It is 0 until set and after deserialization when the member is
        /// absent.
        /// </summary>
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Clave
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
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        [DataMember]
        public decimal PesoEnKilos
        {
            get { return _pesoEnKilos; }
            set { _pesoEnKilos = value; }
        }

        /// <summary>
        /// Stored independently of Clave and Nombre. For example, setting Clave to a new value
        /// leaves ClaveNombre unchanged until a caller assigns it.
        /// </summary>
        [DataMember]
        public string ClaveNombre
        {
            get { return _claveNombre; }
            set { _claveNombre = value; }
        }

        /// <summary>
        /// The Linea object and the NombreLinea and LineaImpresion strings are unrelated fields.
        /// Updating one does not refresh the others.
        /// </summary>
        [DataMember]
        public Linea Linea
        {
            get { return _linea; }
            set { _linea = value; }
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
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        /// <summary>
        /// DescuentoPreviamenteAsignado and IdDescuentoPreviamenteAsignado are stored separately. A
        /// 0 id can accompany a non-zero discount, and the class does not notice.
        /// </summary>
        [DataMember]
        public decimal DescuentoPreviamenteAsignado
        {
            get { return _descuentoPreviamenteAsignado; }
            set { _descuentoPreviamenteAsignado = value; }
        }        

        [DataMember]
        public int IdDescuentoPreviamenteAsignado
        {
            get { return _idDescuentoPreviamenteAsignado; }
            set { _idDescuentoPreviamenteAsignado = value; }
        }       

        [DataMember]
        public UnidadMedida UnidadMedidaUno
        {
            get { return _unidadMedidaUno; }
            set { _unidadMedidaUno = value; }
        }

        [DataMember]
        public decimal NumeroDecimalesUno
        {
            get { return _numeroDecimalesUno; }
            set { _numeroDecimalesUno = value; }
        }
      
        [DataMember]
        public UnidadMedida UnidadMedidaCompra
        {
            get { return _unidadMedidaCompra; }
            set { _unidadMedidaCompra = value; }
        }
        
        /// <summary>
        /// Nullable, unlike most decimals here, so null marks an unset value. This is separate from
        /// UnidadMedidaCompra, which holds the unit itself.
        /// </summary>
        [DataMember]
        public decimal? UnidadVentaCompra
        {
            get { return _unidadVentaCompra; }
            set { _unidadVentaCompra = value; }
        }

        /// <summary>
        /// Backed by the field _saleComptraSugerida, spelled as it stands. Search for that name
        /// when tracing this flag.
        /// </summary>
        [DataMember]
        public bool SaleCompraSugerida
        {
            get { return _saleComptraSugerida; }
            set { _saleComptraSugerida = value; }
        }

        [DataMember]
        public CuentaCompra CuentaCompra
        {
            get { return _cuentaCompra; }
            set { _cuentaCompra = value; }
        }

        [DataMember]
        public CuentaInventario CuentaSAInventario
        {
            get { return _cuentaSAInventario; }
            set { _cuentaSAInventario = value; }
        }


        /// <summary>
        /// The manejo flags for series, identified cost, lots and customs info are independent
        /// booleans. Setting several at once is not prevented here.
        /// </summary>
        [DataMember]
        public bool ManejoSerie
        {
            get { return _manejoSerie; }
            set { _manejoSerie = value; }
        }

        [DataMember]
        public bool ManejoCostoIdentificado
        {
            get { return _manejoCostoIdentificado; }
            set { _manejoCostoIdentificado = value; }
        }

        [DataMember]
        public bool ManejoLotes
        {
            get { return _manejoLotes; }
            set { _manejoLotes = value; }
        }

        [DataMember]
        public bool ManejoInfoAduanera
        {
            get { return _manejoInfoAduanera; }
            set { _manejoInfoAduanera = value; }
        }

        [DataMember]
        public string CodigoEspecialProveedor
        {
            get { return _codigoEspecialProveedor; }
            set { _codigoEspecialProveedor = value; }
        }

        [DataMember]
        public string ArticuloKitHereda
        {
            get { return _articuloKitHereda; }
            set { _articuloKitHereda = value; }
        }

        [DataMember]
        public ProveedorDTO ProveedorAsignado
        {
            get { return _proveedorAsignado; }
            set { _proveedorAsignado = value; }
        }
     

        /// <summary>
        /// CodigosExtras, CodigosExtras2 and CodigosExtras3 are separate serialized strings. They
        /// differ from CodigoExtra, which is not serialized.
        /// </summary>
        [DataMember]
        public string CodigosExtras
        {
            get { return _codigosExtras; }
            set { _codigosExtras = value; }
        }

        [DataMember]
        public string CodigosExtras2
        {
            get { return _codigosExtras2; }
            set { _codigosExtras2 = value; }
        }

        [DataMember]
        public string CodigosExtras3
        {
            get { return _codigosExtras3; }
            set { _codigosExtras3 = value; }
        }

        /// <summary>
        /// EsProductoKit is not tied to ArticuloKit. The flag may be true while the list is null or
        /// empty, and the reverse can also happen.
        /// </summary>
        [DataMember]
        public bool EsProductoKit
        {
            get { return _esProductoKit; }
            set { _esProductoKit = value; }
        }

        [DataMember]
        public IList<ArticuloKIT> ArticuloKit
        {
            get { return _articuloKit; }
            set { _articuloKit = value; }
        }

        [DataMember]
        public bool ImprimirMedidasFormula
        {
            get { return _imprimirMedidasFormula; }
            set { _imprimirMedidasFormula = value; }
        }

        /// <summary>
        /// Defaults to 0, and the setter accepts 0. Dividing a decimal by this value while it is 0
        /// raises DivideByZeroException, so 0 needs handling wherever it is used as a divisor.
        /// </summary>
        [DataMember]
        public decimal FactorDivisorFormula
        {
            get { return _factorDivisorFormula; }
            set { _factorDivisorFormula = value; }
        }

        [DataMember]
        public bool ManejaMetroCuadrado
        {
            get { return _manejaMetroCuadrado; }
            set { _manejaMetroCuadrado = value; }
        }

        [DataMember]
        public bool ManejaPieCubico
        {
            get { return _manejaPieCubico; }
            set { _manejaPieCubico = value; }
        }

        [DataMember]
        public bool UsaFormulacion
        {
            get { return _usaFormulacion; }
            set { _usaFormulacion = value; }
        }

        /// <summary>
        /// The property is declared before its backing field further down. C# allows members in any
        /// order. The list reference is returned as stored and is null until assigned.
        /// </summary>
        [DataMember]
        public IList<ArticuloHistoricoPrecioVenta> HistoricosPrecioVenta
        {
            get { return _historicosPrecioVenta; }
            set { _historicosPrecioVenta = value; }
        }

        [DataMember]
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        [DataMember]
        public string NombreLinea
        {
            get { return _nombreLinea; }
            set { _nombreLinea = value; }
        }
        private string _lineaImpresion;
        private string _nombreLinea;
        /// <summary>
        /// Has no [DataMember], so DataContractSerializer neither writes nor reads it. After a
        /// serialization round trip it is null, whatever the sender set.
        /// </summary>
        public string CodigoExtra
        {
           set { _codigoExtra = value; }
           get { return _codigoExtra; }
        }        
        
        private string _codigoExtra;
        private IList<ArticuloHistoricoPrecioVenta> _historicosPrecioVenta;
        private bool _aplicaTasaCeroAgape;
        private bool _abrirDescAdicionalF4;

        [DataMember]
        public bool AbrirDescAdicionalF4
        {
            get { return _abrirDescAdicionalF4; }
            set { _abrirDescAdicionalF4 = value; }
        }

        [DataMember]
        public bool AplicaTasaCeroAgape
        {
            get { return _aplicaTasaCeroAgape; }
            set { _aplicaTasaCeroAgape = value; }
        }


        /// <summary>
        /// A second weight apart from PesoEnKilos. Neither is computed from the other.
        /// </summary>
        private  decimal _pesoEnKilosTablero;
        [DataMember]
        public decimal PesoEnKilosTablero
        {
            get { return _pesoEnKilosTablero; }
            set { _pesoEnKilosTablero = value; }
        }


        #region  Manejo de Mermas sobre PT
              
             /// <summary>
             /// The region holds three parallel sets: ManejaMermaSobrePT with its factor and
             /// article string, ManejaOtrosProdSobrePT with its own, and ManejaOtrosProd1SobrePT
             /// with its own. The class does not link a flag to its factor or article.
             /// </summary>
             private bool _manejaMermaSobrePT;
             [DataMember]
             public bool ManejaMermaSobrePT
             {
                 get { return _manejaMermaSobrePT; }
                 set { _manejaMermaSobrePT = value; }
             }
             
               private bool _manejaOtrosProdSobrePT;
             [DataMember]
             public bool ManejaOtrosProdSobrePT
             {
                 get { return _manejaOtrosProdSobrePT; }
                 set { _manejaOtrosProdSobrePT = value; }
             }

            private bool _manejaOtrosProd1SobrePT;
             [DataMember]
             public bool ManejaOtrosProd1SobrePT
             {
                 get { return _manejaOtrosProd1SobrePT; }
                 set { _manejaOtrosProd1SobrePT = value; }
             }

             /// <summary>
             /// The three factors default to 0 and take any decimal, including negatives, because
             /// no setter checks them.
             /// </summary>
             private decimal _factorMermaSobrePT;
             [DataMember]
             public decimal FactorMermaSobrePT
             {
                 get { return _factorMermaSobrePT; }
                 set { _factorMermaSobrePT = value; }
             }
             
             private decimal _factorOtrosProdSobrePT;
             [DataMember]
             public decimal FactorOtrosProdSobrePT
             {
                 get { return _factorOtrosProdSobrePT; }
                 set { _factorOtrosProdSobrePT = value; }
             }

             private decimal _factorOtrosProd1SobrePT;
             [DataMember]
             public decimal FactorOtrosProd1SobrePT
             {
                 get { return _factorOtrosProd1SobrePT; }
                 set { _factorOtrosProd1SobrePT = value; }
             }

             /// <summary>
             /// The three article strings here are null by default. A flag can be true while its
             /// article string is still null.
             /// </summary>
             private string _articuloMermaSobrePT;
             [DataMember]
             public string ArticuloMermaSobrePT
             {
                 get { return _articuloMermaSobrePT; }
                 set { _articuloMermaSobrePT = value; }
             }

             
             private string _articuloOtrosProdSobrePT;
             [DataMember]
             public string ArticuloOtrosProdSobrePT
             {
                 get { return _articuloOtrosProdSobrePT; }
                 set { _articuloOtrosProdSobrePT = value; }
             }

             private string _articuloOtrosProd1SobrePT;
             [DataMember]
             public string ArticuloOtrosProd1SobrePT
             {
                 get { return _articuloOtrosProd1SobrePT; }
                 set { _articuloOtrosProd1SobrePT = value; }
             }

        #endregion 
    }
}
