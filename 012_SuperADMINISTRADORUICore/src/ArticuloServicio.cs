using System;
using System.Collections.Generic;
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Bindable model of a product or service item. Most setters store the value and then call
    /// RaisePropertyChange with the property's name, so bound screens refresh. The string passed
    /// must match the property name exactly, or the binding will not see the change. No setter
    /// validates its value: negative, zero or null input is stored as given, and assigning the same
    /// value again still raises a notification.
    /// </summary>
    public class ArticuloServicio : PropertyChange
    {

        private decimal precioBase;
        private decimal precioMinimo;
        private ArticuloImpuestoAplicable _impuestoActual;
        private PorcentajeDescuento _descuentoActual;
        private decimal _costoFinal;

        private long _id;
        private string _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private string _nombre;
        private string _nombreCorto;
        private bool _noEsParaVenta;
        private bool _manejoOtrosCodigos;
        private bool _manejoDescripcionAdicional;
        private bool _mantenerDescripcionOriginal;
        private bool _manejoDescripcionAdicionalCompras;
        private bool _manejoSerie;
        private bool _manejoCostoIdentificado;
        private bool _manejoLotes;
        private bool _manejoInfoAduanera;
        private bool _manejoCuentaPredial;
        private string _cuentaPredial;
        private bool _manejoColor;
        private bool _manejoTalla;
        private string _codigosExtras;
        private string _codigosExtras2;
        private string _codigosExtras3;

        private ClaseArticulo _claseArticulo;
        private TipoArticulo _tipoArticulo;
        private CategoriaArticulo _categoria;
        private ArticuloImpuestoAplicable _impuestoLista;
        private Linea _linea;
        private CuentaInventario _cuentaSAInventario;
        private CuentaVenta _cuentaVenta;
        private string _localizacion;
        private Moneda _monedaDelPrecio;
        private UnidadMedida _unidadMedidaUno;
        private decimal _numeroDecimalesUno;
        private UnidadMedida _unidadMedidaDos;
        private decimal? _numeroDecimalesDos;
        private ListaArticuloHistoricoOferta _historicosOfertas;

        private CuentaCompra _cuentaCompra;
        private decimal? _porcentajeSobreCompraSugerida;
        private decimal? _maximo;
        private decimal? _minimo;
        private decimal? _reorden;
        private decimal _pesoEnKilos;
        private int? _cantidadComprar;
        private decimal? _multiploParaCompraSugerida;
        private decimal? _diasSobrePtoReordenParaCompraSugerida;
        private int _comprobantePertenece;

        private int? _diasFrecuenciaCompra;
        private int? _diasSurtidoProveedor;
        private UnidadMedida _unidadMedidaCompra;
        private int? _numeroDecimalesCompra;
        private decimal? _unidadVentaCompra;
        private bool _saleComptraSugerida;
        private bool _esProrrateable;
        private decimal _costo;
        private decimal _existencia;
        private decimal _descuentoPreviamenteAsignado;
        private decimal _idDescuentoPreviamenteAsignado;
        private string _codigoEspecialProveedor;
        private ProveedorDTO _proveedorAsignado;
        private bool _salidasSinExistencia;
        private IList<Presupuesto> _historicoPresupuesto;


        private InformacionGenerica _informacionGenerica;
        private IList<EspecialArticulo> _disponibles;
        private bool _noImprimirEnFactura;
        private Disponible _disponible1;
        private Disponible _disponible2;
        private Disponible _disponible3;
        private Disponible _disponible4;
        private Disponible _disponible5;
        private Disponible _disponible6;
        private Disponible _disponible7;
        private Disponible _disponible8;
        private Disponible _disponible9;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _strClaveProdServ = "";

        private bool _solicitarCuentaPredial;
        private bool _predefinirCuentaPredial;

        private bool _opcionConversion1;
        private bool _opcionConversion2;

        private UnidadMedida _conversion1;
        private UnidadMedida _conversion2;
        private UnidadMedida _conversion3;
        private UnidadMedida _conversion4;

        private decimal _valorConversion1;
        private decimal _valorConversion2;
        private decimal _valorConversion3;
        private decimal _valorConversion4;

        private bool _activarConversiones;
        private bool _activarConversionesCompras;
        private bool _esProductoKit;
        private ListaArticuloKIT _articuloKit;

        private bool _esAnticipo;
        private CuentaDeCuentaPorCobrarDTO _cuentaxCobrar;
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoxCobrar;
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoxCobrarAbono;
        private decimal _precioLista;
        private PoliticaDescuento _politicaDescuento;
        private ListaDePrecio _listaDePrecio;
        private ListaDePrecio _listaDePrecioPromocion;
        private bool _noPermitirDescuentos;

        private decimal _costoProrra;
        private IList<Precio> _precios;
        private string _cuentaContablePoliza;
        private bool _esPrecioFijo;
        private bool _noManejaDecimales;

        private bool _usarLayout;
        /// <summary>
        /// Image paths start as an empty string, so the getters return a non-null string until
        /// someone assigns null.
        /// </summary>
        private string _rutaImagen1 = string.Empty;
        private string _rutaImagen2 = string.Empty;
        private string _rutaImagen3 = string.Empty;
        private bool _esRetencionDevolucionGobierno;
        private bool _apareceEnTotales;
        private bool _usaFormulacion;
        private bool _manejaPieCubico;
        private bool _manejaMetroCuadrado;
        private decimal _factorDivisorFormula;
        private bool _imprimirMedidasFormula;
        private bool _manejoInfoAduaneraNoVentas;
        private bool _manejaListaPrecio;
        private int _idLineaPrimerNivel;
        private string _porcentajeUtilidad;
        private bool _imprimirComponentes;
        private bool _manejaCentroCostoCompra;
        private bool _manejaCuentaContableCompra;
        private bool _esProductoSecundarioEnProduccion;
        private bool _esCalculoInversoEnProduccion;
        private decimal _margenUtilidad;
        private bool _grabarEnTodasLasSucursales;
        private bool _manejoDeCondicionEnvaseOrigen;
        private string _tiposComprobantesSolicitarCondicionEnvaseOrigen;
        private string _cuentaContablePolizaCompras;
        private string _articuloKitHereda;
        private decimal _maximoPorcentajeDesc;
        private decimal _costoLista;
        private ArticuloListaEspecialCS _articuloListaEspecialCS;
        private decimal _porcentajeMermasSobreSalida;
        private decimal _factorFijoMermasSobreSalida;
        private ListaLocalizacionArticulo _ubicaciones;
        private decimal _porcientoDiferenciaEntreCostosActualAnterior;
        private bool _aplicaDecretoFranja;
        private bool _pedirUnidadMedidaEnEmisionCompra;
        private bool _enviarMensajeAlVender;
        private bool _seUsaEnEcommerce;
        private FraccionArancelaria _fraccionArancelaria;
        private decimal _valorConversionComercioExterior;
        private UnidadMedida _conversionComercioExterior;
        private string _fichaTecnica;
        private bool _noFraccionar;
        private bool _noAfectarListaPrecioEnCompra;
        private bool _manejoDescripcionAdicionalComprasF8;
        private bool _manejaMermaSobrePT;
        private bool _manejaOtrosProdSobrePT;
        private bool _manejaOtrosProd1SobrePT;
        private decimal _factorMermaSobrePT;
        private decimal _factorOtrosProdSobrePT;
        private decimal _factorOtrosProd1SobrePT;
        private string _articuloMermaSobrePT;
        private string _articuloOtrosProdSobrePT;
        private string _articuloOtrosProd1SobrePT;
        private AgrupadorArticulo _agrupador;
        private bool _aplicaTasaCeroAgape;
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
        
        private decimal _saldoPresupuestos;
        private string _nombreCuentaContablePresupuesto;
        private decimal _saldoCuentaContable;
        private bool _pedirNumeroPersonasEnVentas;
        private c_ClaveProdServ _claveProductoServicioSAT;
        private ArticuloListaEspecialPTP _articuloListaEspecialPTP;
        private bool _pedirImpuestoCompra;
        private TipoCargaCombustible _tipoCargaCombustible;
        private bool _acumulaPuntos;
        private string _cuentaContableProduccion;
        private string _codigoArticuloParaGastosIndirectos;
        private bool _utilizaGastosIndirectosContabilizados;
        private bool _noRecostear;
        private decimal _precioBaseOriginal;
        private ListaArticuloHistoricoPrecioVenta _historicosPrecioVenta;
        private string _nombreIngredienteActivo;
        private cp_SectorCOFEPRIS _sectorCOFEPRIS;
        private string _nomQuimico;
        private string _denominacionGenericaProd;
        private string _denominacionDistintivaProd;
        private string _fabricante;
        private DateTime? _fechaCaducidad;
        private string _loteMedicamento;
        private cp_FormaFarmaceutica _formaFarmaceutica;
        private cp_CondicionesEspeciales _condicionesEspTransp;
        private string _registroSanitarioFolioAutorizacion;
        private string _permisoImportacion;
        private string _folioImpoVUCEM;
        private string _numCAS;
        private string _razonSocialEmpImp;
        private string _numRegSanPlagCOFEPRIS;
        private string _datosFabricante;
        private string _datosFormulador;
        private string _datosMaquilador;
        private string _usoAutorizado;



        public bool ManejoDescripcionAdicionalComprasF8
        {
            get { return _manejoDescripcionAdicionalComprasF8; }
            set
            {
                _manejoDescripcionAdicionalComprasF8 = value;
                RaisePropertyChange("ManejoDescripcionAdicionalComprasF8");
            }
        }
        /// <summary>
        /// This flag and the other production settings that follow it, up to
        /// ArticuloOtrosProd1SobrePT, only store the value. They raise no notification, so a screen
        /// bound to them shows a value changed in code only when it is read again.
        /// </summary>
        public bool ManejaMermaSobrePT
        {
            get { return _manejaMermaSobrePT; }
            set { _manejaMermaSobrePT = value; }
        }
        public bool ManejaOtrosProdSobrePT
        {
            get { return _manejaOtrosProdSobrePT; }
            set { _manejaOtrosProdSobrePT = value; }
        }
        public bool ManejaOtrosProd1SobrePT
        {
            get { return _manejaOtrosProd1SobrePT; }
            set { _manejaOtrosProd1SobrePT = value; }
        }
        /// <summary>
        /// Stored as given, with no range check. Zero and negative values are accepted.
        /// </summary>
        public decimal FactorMermaSobrePT
        {
            get { return _factorMermaSobrePT; }
            set { _factorMermaSobrePT = value; }
        }
        public decimal FactorOtrosProdSobrePT
        {
            get { return _factorOtrosProdSobrePT; }
            set { _factorOtrosProdSobrePT = value; }
        }
        public decimal FactorOtrosProd1SobrePT
        {
            get { return _factorOtrosProd1SobrePT; }
            set { _factorOtrosProd1SobrePT = value; }
        }
        /// <summary>
        /// Holds an article code as text. Nothing here checks that the article exists.
        /// </summary>
        public string ArticuloMermaSobrePT
        {
            get { return _articuloMermaSobrePT; }
            set { _articuloMermaSobrePT = value; }
        }
        public string ArticuloOtrosProdSobrePT
        {
            get { return _articuloOtrosProdSobrePT; }
            set { _articuloOtrosProdSobrePT = value; }
        }
        public string ArticuloOtrosProd1SobrePT
        {
            get { return _articuloOtrosProd1SobrePT; }
            set { _articuloOtrosProd1SobrePT = value; }
        }
        public bool AplicaTasaCeroAgape
        {
            get { return _aplicaTasaCeroAgape; }
            set
            {
                _aplicaTasaCeroAgape = value;
                RaisePropertyChange("AplicaTasaCeroAgape");
            }
        }
        public AgrupadorArticulo Agrupador
        {
            get { return _agrupador; }
            set
            {
                _agrupador = value;
                RaisePropertyChange("Agrupador");
            }
        }
        public bool NoAfectarListaPrecioEnCompra
        {
            get { return _noAfectarListaPrecioEnCompra; }
            set
            {
                _noAfectarListaPrecioEnCompra = value;
                RaisePropertyChange("NoAfectarListaPrecioEnCompra");
            }
        }


        /// <summary>
        /// Propiedad que indica si el producto puede fraccionarse o no
        /// </summary>
        public bool NoFraccionar
        {
            get { return _noFraccionar; }
            set
            {
                _noFraccionar = value;
                RaisePropertyChange("NoFraccionar");
            }
        }

        /// <summary>
        /// Propiedad que guarda la ruta de la ficha tecnica
        /// </summary>
        public String FichaTecnica
        {
            get { return _fichaTecnica; }
            set
            {
                _fichaTecnica = value;
                RaisePropertyChange("FichaTecnica");
            }
        }

        /// <summary>
        /// Propiedad que contiene la referencia de cada uno de los códigos(artículos) como ej: PET 350 ml.
        /// </summary>
        public string ReferenciaCodigo
        {
            get { return _referenciaCodigo; }
            set
            {
                _referenciaCodigo = value;
                RaisePropertyChange("ReferenciaCodigo");
            }

        }

        /// <summary>
        /// Propiedad para indicar la capacidad del código(artículo)
        /// Ej: PET 350 ml
        /// </summary>
        public int CapacidadCodigo
        {
            get { return _capacidadCodigo; }
            set
            {
                _capacidadCodigo = value;
                RaisePropertyChange("CapacidadCodigo");
            }
        }

        /// <summary>
        /// Propiedad que indica la cantidad de pzas por caja
        /// </summary>
        public int CantidadPorCaja
        {
            get { return _cantidadPorCaja; }
            set
            {
                _cantidadPorCaja = value;
                RaisePropertyChange("CantidadPorCaja");
            }
        }

        /// <summary>
        /// Propiedad que almacena la unidad de medida en que se embala
        /// cada producto.
        /// </summary>
        public UnidadMedida UnidadMedidaEmbalaje
        {
            get { return _unidadMedidaEmbalaje; }
            set
            {
                _unidadMedidaEmbalaje = value;
                RaisePropertyChange("UnidadMedidaEmbalaje");
            }
        }

        /// <summary>
        /// Propiedad que almacena el numero de dias que el producto puede 
        /// alcanzar en el anaquel.
        /// </summary>
        public int VidaDeAnaquel
        {
            get { return _vidaDeAnaquel; }
            set
            {
                _vidaDeAnaquel = value;
                RaisePropertyChange("VidaDeAnaquel");
            }
        }

        /// <summary>
        /// Cantidad máxima recomendable que puede consumir de este producto
        /// una persona durante un día.
        /// </summary>
        public int LimiteConsumo
        {
            get { return _limiteConsumo; }
            set
            {
                _limiteConsumo = value;
                RaisePropertyChange("LimiteConsumo");
            }
        }

        /// <summary>
        /// Propiedad para indicar la Densidad del código(artículo)
        /// Ej: PET 350 ml
        /// </summary>
        public decimal Densidad
        {
            get { return _densidad; }
            set
            {
                _densidad = value;
                RaisePropertyChange("Densidad");
            }
        }

        /// <summary>
        /// Propiedad para indicar el Rendimiento del código(artículo)
        /// Ej: PET 350 ml
        /// </summary>
        public decimal Rendimiento
        {
            get { return _rendimiento; }
            set
            {
                _rendimiento = value;
                RaisePropertyChange("Rendimiento");
            }
        }

        /// <summary>
        /// Almacenar la clasificación de venta para bombones y aguinaldos
        /// se captura en texto libre.
        /// </summary>
        public string ClasificacionDeVenta
        {
            get { return _clasificacionDeVenta; }
            set
            {
                _clasificacionDeVenta = value;
                RaisePropertyChange("ClasificacionDeVenta");
            }
        }

        /// <summary>
        /// Propiedad que utiliza la unidad de medida de la capacidad de la BEBIDA.
        /// </summary>
        public UnidadMedida UnidadMedidaCapacidad
        {
            get { return _unidadMedidaCapacidad; }
            set
            {
                _unidadMedidaCapacidad = value;
                RaisePropertyChange("UnidadMedidaCapacidad");
            }
        }

        /// <summary>
        /// Propiedad que asigna la clasificación de venta de
        /// cada producto: Directa-Estado/Mercado/Centro Educativo.
        /// </summary>
        public ClasificacionVentaTipos ClasificaciondeVentas
        {
            get { return _clasificaciondeVentas; }
            set
            {
                _clasificaciondeVentas = value;
                RaisePropertyChange("ClasificaciondeVentas");
            }
        }

        /// <summary>
        /// Propiedad que convierte el valor de la unidad de medida a un
        /// valor diferente para comerio exterior
        /// </summary>
        public decimal ValorConversionComercioExterior
        {
            get { return _valorConversionComercioExterior; }
            set
            {
                _valorConversionComercioExterior = value;
                RaisePropertyChange("ValorConversionComercioExterior");
            }
        }

        /// <summary>
        /// Propiedad que almacena la unidad de medida deseada 
        /// para el comercio exterior.
        /// </summary>
        public UnidadMedida ConversionComercioExterior
        {
            get { return _conversionComercioExterior; }
            set
            {
                _conversionComercioExterior = value;
                RaisePropertyChange("ConversionComercioExterior");
            }
        }

        /// <summary>
        /// Propiedad que representa la fracción arancelaria lado de compra
        /// en comercio exterior.
        /// </summary>
        public FraccionArancelaria FraccionArancelaria
        {
            get { return _fraccionArancelaria; }
            set
            {
                _fraccionArancelaria = value;
                RaisePropertyChange("FraccionArancelaria");
            }
        }

        //Propiedad que almacena la cantidad de dinero en la lista de
        //presupuestos para el socio de negocio seleccionado en el apartado de COMPRAS
        public decimal SaldoPresupuestos
        {
            get { return _saldoPresupuestos; }
            set
            {
                _saldoPresupuestos = value;
            }
        }

        /// <summary>
        /// PROPIEDAD PARA MOSTRAR LA CUENTA CONTABLE DEL PRESUPUESTO AL MOMENTO DE REALIZAR LA COMPRA
        /// </summary>
        public string NombreCuentaContablePresupuesto
        {
            get { return _nombreCuentaContablePresupuesto; }
            set
            {
                _nombreCuentaContablePresupuesto = value;
            }
        }

        /// <summary>
        /// PROPIEDAD PARA MOSTRAR EL SALDO DE LA CUENTA CONTABLE DEL PRESUPUESTO AL MOMENTO DE REALIZAR LA COMPRA
        /// </summary>
        public decimal SaldoCuentaContable
        {
            get { return _saldoCuentaContable; }
            set
            {
                _saldoCuentaContable = value;
            }
        }



        public bool PedirNumeroPersonasEnVentas
        {
            get { return _pedirNumeroPersonasEnVentas; }
            set
            {
                _pedirNumeroPersonasEnVentas = value;
                RaisePropertyChange("PedirNumeroPersonasEnVentas");
            }
        }

        // Lado de Ventas
        /// <summary>
        /// Propiedad que indica si el producto puede aparecer en ECommerce
        /// </summary>
        public bool SeUsaEnEcommerce
        {
            get { return _seUsaEnEcommerce; }
            set
            {
                _seUsaEnEcommerce = value;
                RaisePropertyChange("SeUsaEnEcommerce");
            }
        }
        // Lado de Ventas
        /// <summary>
        /// Propiedad que indica si el producto enviar mensaje de super al vender
        /// </summary>
        public bool EnviarMensajeAlVender
        {
            get { return _enviarMensajeAlVender; }
            set
            {
                _enviarMensajeAlVender = value;
                RaisePropertyChange("EnviarMensajeAlVender");
            }
        }
        // Lado de Compras
        /// <summary>
        /// Propiedad que indica si el producto pedir unidad de medida 
        /// en emision de compra
        /// </summary>
        public bool PedirUnidadMedidaEnEmisionCompra
        {
            get { return _pedirUnidadMedidaEnEmisionCompra; }
            set
            {
                _pedirUnidadMedidaEnEmisionCompra = value;
                RaisePropertyChange("PedirUnidadMedidaEnEmisionCompra");
            }
        }

        public bool AplicaDecretoFranja
        {
            get { return _aplicaDecretoFranja; }
            set
            {
                _aplicaDecretoFranja = value;
                RaisePropertyChange("AplicaDecretoFranja");
            }
        }

        //Propiedad temporal para extraer el catálogo de productos
        public string StrClaveProdServ
        {
            get { return _strClaveProdServ; }
            set
            {
                _strClaveProdServ = value;
                RaisePropertyChange("StrClaveProdServ");
            }
        }

        //Propiedad para actulizar el porcentaje de diferencia entre COSTO promedio / COSTO
        public decimal PorcientoDiferenciaEntreCostosActualAnterior
        {
            get { return _porcientoDiferenciaEntreCostosActualAnterior; }
            set { _porcientoDiferenciaEntreCostosActualAnterior = value; RaisePropertyChange("PorcientoDiferenciaEntreCostosActualAnterior"); }
        }

        //Propiedad para almacenar la Información SAT de la clave del producto
        public c_ClaveProdServ ClaveProductoServicioSAT
        {
            get { return _claveProductoServicioSAT; }
            set
            {
                _claveProductoServicioSAT = value;
                RaisePropertyChange("ClaveProductoServicioSAT");
            }
        }

        /// <summary>
        /// Only stores the value. It raises no notification, unlike ArticuloListaEspecialCS.
        /// </summary>
        public ArticuloListaEspecialPTP ArticuloListaEspecialPTP
        {
            get { return _articuloListaEspecialPTP; }
            set { _articuloListaEspecialPTP = value; }
        }

        //Lado de compras
        /// <summary>
        /// Propiedad que indica si el producto tiene la opción
        /// de pedir el impuesto en las compras.
        /// </summary>
        public bool PedirImpuestoCompra
        {
            get { return _pedirImpuestoCompra; }
            set
            {
                _pedirImpuestoCompra = value;
                RaisePropertyChange("PedirImpuestoCompra");
            }
        }

        /// <summary>
        /// Propiedad que indica si el producto tiene la opción
        /// de pertenecer a Obsequios o Promo.
        /// </summary>
        public int ComprobantePertenece
        {
            get { return _comprobantePertenece; }
            set
            {
                _comprobantePertenece = value;
                RaisePropertyChange("ComprobantePertenece");
            }
        }

        //Tipo de carga de combustible
        /// <summary>
        /// Propiedad para diferenciar los tipos de combustible Magna,Premium,Diesel
        /// </summary>
        public TipoCargaCombustible TipoCargaCombustible
        {
            get { return _tipoCargaCombustible; }
            set
            {
                _tipoCargaCombustible = value;
                RaisePropertyChange("TipoCargaCombustible");
            }
        }

        //Propiedad para las ubicaciones
        public ListaLocalizacionArticulo Ubicaciones
        {
            get { return _ubicaciones; }
            set
            {
                _ubicaciones = value;
                RaisePropertyChange("Ubicaciones");
            }
        }

        //Propiedad para los productos que acumulan punto 
        public bool AcumulaPuntos
        {
            get { return _acumulaPuntos; }
            set
            {
                _acumulaPuntos = value; RaisePropertyChange("AcumulaPuntos");
            }
        }


        //Propiedad para obtener las mermas por cada producto
        //que tenga habilitada la opción.
        public decimal FactorFijoMermasSobreSalida
        {
            get { return _factorFijoMermasSobreSalida; }
            set { _factorFijoMermasSobreSalida = value; RaisePropertyChange("FactorFijoMermasSobreSalida"); }
        }

        /// <summary>
        /// Propiedad que obtiene el porcentaje de mermas 
        /// por cada producto
        /// </summary>
        public decimal PorcentajeMermasSobreSalida
        {
            get { return _porcentajeMermasSobreSalida; }
            set { _porcentajeMermasSobreSalida = value; RaisePropertyChange("PorcentajeMermasSobreSalida"); }
        }


        //Lista especial      
        public ArticuloListaEspecialCS ArticuloListaEspecialCS
        {
            get { return _articuloListaEspecialCS; }
            set { _articuloListaEspecialCS = value; RaisePropertyChange("ArticuloListaEspecialCS"); }
        }

        //Prooiedad para mostrar el costo del artículo en el OeaServe.
        public decimal CostoLista
        {
            get { return _costoLista; }
            set { _costoLista = value; RaisePropertyChange("CostoLista"); }
        }

        //Prooiedad para mostrar el costo del porcentaje de descuento de cada artículo en el OeaServe.
        public decimal MaximoPorcentajeDesc
        {
            get { return _maximoPorcentajeDesc; }
            set { _maximoPorcentajeDesc = value; RaisePropertyChange("MaximoPorcentajeDesc"); }
        }

        //REGISTRAR EL ARTICULO KIT AL QUE PERTENECE ESTE REGISTRO
        public string ArticuloKitHereda
        {
            get { return _articuloKitHereda; }
            set { _articuloKitHereda = value; RaisePropertyChange("ArticuloKitHereda"); }
        }

        //GUARDAR LA CUENTA CONTABLE PARA LA POLIZA DE INGRESOS, APARECERA SIEMPRE QUE SE ESTE GENERANDO MOVIMIENTOS
        //CONTABLES EN VENTAS
        public string CuentaContablePolizaCompras
        {
            get { return _cuentaContablePolizaCompras; }
            set
            {
                _cuentaContablePolizaCompras = value;
                RaisePropertyChange("CuentaContablePolizaCompras");
            }
        }

        //GUARDAR LA CUENTA CONTABLE USADA EN PRODUCCIÓN
        //PARA EFECTO DE CONTABILIZAR GASTOS INDIRECTOS.
        public string CuentaContableProduccion
        {
            get { return _cuentaContableProduccion; }
            set { _cuentaContableProduccion = value; RaisePropertyChange("CuentaContableProduccion"); }
        }

        //PROPIEDAD QUE PERMITIRÁ GRABAR EL CÓDIGO DE 
        //ARTICULOS QUE SIRVEN PARA AFECTAR LOS COSTOS DEL PRODUCTO FINAL
        //PARA INTEGRAR COSTOS INDIRECTOS.
        public string CodigoArticuloParaGastosIndirectos
        {
            get { return _codigoArticuloParaGastosIndirectos; }
            set { _codigoArticuloParaGastosIndirectos = value; RaisePropertyChange("CodigoArticuloParaGastosIndirectos"); }
        }

        //PROPIEDAD QUE PERMITIRÁ VALIDAR
        //SI SE ESTÁ USANDO O NO UTILIZAR COSTOS INDIRECTOS
        //PARA EFECTO DE GASTOS INDIRECTOS.
        public bool UtilizaGastosIndirectosContabilizados
        {
            get { return _utilizaGastosIndirectosContabilizados; }
            set { _utilizaGastosIndirectosContabilizados = value; RaisePropertyChange("UtilizaGastosIndirectosContabilizados"); }
        }

        /// <summary>
        /// QUE NO ESTE INTERVINIENDO EN LA PRISION DE VENTAS
        /// </summary>
        public bool NoEsParaVenta
        {
            get { return _noEsParaVenta; }
            set
            {
                _noEsParaVenta = value;
                RaisePropertyChange("NoEsParaVenta");
            }
        }

        //Propiedad que se encarga de 
        //no recostear el producto.
        public bool NoRecostear
        {
            get { return _noRecostear; }
            set
            {
                _noRecostear = value;
                RaisePropertyChange("NoRecostear");
            }
        }

        //Propiedad tipos de comprobantes que
        //solicitan la condicion envase de origen.
        public string TiposComprobantesSolicitarCondicionEnvaseOrigen
        {
            get { return _tiposComprobantesSolicitarCondicionEnvaseOrigen; }
            set
            {
                _tiposComprobantesSolicitarCondicionEnvaseOrigen = value;
                RaisePropertyChange("TiposComprobantesSolicitarCondicionEnvaseOrigen");
            }
        }

        //Propiedad que indica el 
        //manejo de la condición envase origen.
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
        /// Propiedad que indica si el producto se graba en todas
        /// las sucursales de la empresa (Artículos).
        /// </summary>
        public bool GrabarEnTodasLasSucursales
        {
            get { return _grabarEnTodasLasSucursales; }
            set
            {
                _grabarEnTodasLasSucursales = value;
                RaisePropertyChange("GrabarEnTodasLasSucursales");
            }
        }

        public decimal MargenUtilidad
        {
            get { return _margenUtilidad; }
            set { _margenUtilidad = value; RaisePropertyChange("MargenUtilidad"); }
        }

        public bool EsProductoSecundarioEnProduccion
        {
            get { return _esProductoSecundarioEnProduccion; }
            set { _esProductoSecundarioEnProduccion = value; RaisePropertyChange("EsProductoSecundarioEnProduccion"); }
        }


        public bool EsCalculoInversoEnProduccion
        {
            get { return _esCalculoInversoEnProduccion; }
            set { _esCalculoInversoEnProduccion = value; RaisePropertyChange("EsCalculoInversoEnProduccion"); }
        }


        /// <summary>
        /// Propiedad para validar si el comprobante tiene
        /// cuenta contable.
        /// </summary>
        public bool ManejaCuentaContableCompra
        {
            get { return _manejaCuentaContableCompra; }
            set { _manejaCuentaContableCompra = value; RaisePropertyChange("ManejaCuentaContableCompra"); }
        }

        /// <summary>
        /// Propiedad para validar si el comprobante tiene
        /// centro de costo.
        /// </summary>
        public bool ManejaCentroCostoCompra
        {
            get { return _manejaCentroCostoCompra; }
            set { _manejaCentroCostoCompra = value; RaisePropertyChange("ManejaCentroCostoCompra"); }
        }

        /// <summary>
        /// Propiedad que indica si el artículo tiene componentes
        /// </summary>
        public bool ImprimirComponentes
        {
            get { return _imprimirComponentes; }
            set { _imprimirComponentes = value; RaisePropertyChange("ImprimirComponentes"); }
        }


        /// <summary>
        /// Propiedad para mostrar los artículos que
        /// aparecen en el reporte de Ticket de venta.
        /// </summary>
        public bool ApareceEnTotales
        {
            get { return _apareceEnTotales; }
            set { _apareceEnTotales = value; RaisePropertyChange("ApareceEnTotales"); }
        }

        /// <summary>
        /// Propiedad de porcentaje de utilidad 
        /// que viene de la primer posición del campo
        /// numero_decimales en tabla articulo.
        /// </summary>
        public string PorcentajeUtilidad
        {
            get { return _porcentajeUtilidad; }
            set { _porcentajeUtilidad = value; RaisePropertyChange("PorcentajeUtilidad"); }
        }

        /// <summary>
        /// Propiedad para almacenar el Id de la línea raíz 
        /// de cada línea.
        /// </summary>
        public int IdLineaPrimerNivel
        {
            get { return _idLineaPrimerNivel; }
            set { _idLineaPrimerNivel = value; RaisePropertyChange("IdLineaPrimerNivel"); }
        }

        //Propiedad manejaListaPrecio en Ventas.
        public bool ManejaListaPrecio
        {
            get { return _manejaListaPrecio; }
            set { _manejaListaPrecio = value; RaisePropertyChange("ManejaListaPrecio"); }
        }

        //Propiedad manejaInfoAduanera en no ventas.
        public bool ManejoInfoAduaneraNoVentas
        {
            get { return _manejoInfoAduaneraNoVentas; }
            set { _manejoInfoAduaneraNoVentas = value; RaisePropertyChange("ManejoInfoAduaneraNoVentas"); }
        }

        /// <summary>
        /// Propiedad para indicar la primera ruta de imagen del producto.
        /// </summary>
        public string RutaImagen1
        {
            get { return _rutaImagen1; }
            set { _rutaImagen1 = value; RaisePropertyChange("RutaImagen1"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para indicar la segunda ruta de imagen del producto.
        /// </summary>
        public string RutaImagen2
        {
            get { return _rutaImagen2; }
            set { _rutaImagen2 = value; RaisePropertyChange("RutaImagen2"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para indicar la tercera ruta de imagen del producto.
        /// </summary>
        public string RutaImagen3
        {
            get { return _rutaImagen3; }
            set { _rutaImagen3 = value; RaisePropertyChange("RutaImagen3"); }
        }


        //Lado de compras
        /// <summary>
        /// Propiedad para diferenciar si el artículo maneja la opción para Imprimir las Medidas de la formula
        /// </summary>
        public bool ImprimirMedidasFormula
        {
            get { return _imprimirMedidasFormula; }
            set { _imprimirMedidasFormula = value; RaisePropertyChange("ImprimirMedidasFormula"); }
        }

        //Lado de compras
        /// <summary>
        /// Propiedad para diferenciar si el artículo maneja la opción para Divider el Factor de la formula
        /// </summary>
        public decimal FactorDivisorFormula
        {
            get { return _factorDivisorFormula; }
            set { _factorDivisorFormula = value; RaisePropertyChange("FactorDivisorFormula"); }
        }

        //Lado de compras
        /// <summary>
        /// Propiedad para diferenciar si el artículo maneja la opción para
        /// METRO CUADRADO
        /// </summary>
        public bool ManejaMetroCuadrado
        {
            get { return _manejaMetroCuadrado; }
            set { _manejaMetroCuadrado = value; RaisePropertyChange("ManejaMetroCuadrado"); }
        }

        //Lado de compras
        /// <summary>
        /// Propiedad para diferenciar si el artículo maneja la opción para
        /// PIE CUBICO
        /// </summary>
        public bool ManejaPieCubico
        {
            get { return _manejaPieCubico; }
            set { _manejaPieCubico = value; RaisePropertyChange("ManejaPieCubico"); }
        }

        //Lado de compras
        /// <summary>
        /// Propiedad para diferenciar si el artículo maneja la opción para
        /// Formulación.
        /// </summary>
        public bool UsaFormulacion
        {
            get { return _usaFormulacion; }
            set { _usaFormulacion = value; RaisePropertyChange("UsaFormulacion"); }
        }

        //Propiedad que define si el producto es una
        //retención o devolución al Gobierno del Estado.
        public bool EsRetencionDevolucionGobierno
        {
            get { return _esRetencionDevolucionGobierno; }
            set { _esRetencionDevolucionGobierno = value; RaisePropertyChange("EsRetencionDevolucionGobierno"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para diferenciar si el artículo maneja el layout
        /// </summary>
        public bool UsarLayout
        {
            get { return _usarLayout; }
            set { _usarLayout = value; RaisePropertyChange("UsarLayout"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para validar si el comprobante no maneja decimales
        /// </summary>
        public bool NoManejaDecimales
        {
            get { return _noManejaDecimales; }
            set { _noManejaDecimales = value; RaisePropertyChange("NoManejaDecimales"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para validar si el costo no puede ser modificado
        /// </summary>
        public bool EsPrecioFijo
        {
            get { return _esPrecioFijo; }
            set { _esPrecioFijo = value; RaisePropertyChange("EsPrecioFijo"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para guardar la cuenta contable por articulo que se asigna para cada poliza
        /// </summary>
        public string CuentaContablePoliza
        {
            get { return _cuentaContablePoliza; }
            set { _cuentaContablePoliza = value; RaisePropertyChange("CuentaContablePoliza"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para Prorratear costos
        /// </summary>
        public decimal CostoProrra
        {
            get { return _costoProrra; }
            set { _costoProrra = value; RaisePropertyChange("CostoProrra"); }
        }

        //Lado de compras.
        /// <summary>
        /// Propiedad para almacenar la colección de precios de un artículo.
        /// </summary>
        public IList<Precio> Precios
        {
            get { return _precios; }
            set { _precios = value; RaisePropertyChange("Precios"); }
        }

        //Propiedad que almacena datos de la lista de precios.
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set
            {
                _listaDePrecio = value;
                RaisePropertyChange("ListaDePrecio");
            }
        }

        //Propiedad que almacena datos de la lista de precios.
        public ListaDePrecio ListaDePrecioPromocion
        {
            get { return _listaDePrecioPromocion; }
            set
            {
                _listaDePrecioPromocion = value;
                RaisePropertyChange("ListaDePrecioPromocion");
            }
        }

        //Propiedad que indica si el artículo no permite descuentos.
        public bool NoPermitirDescuentos
        {
            get { return _noPermitirDescuentos; }
            set
            {
                _noPermitirDescuentos = value;
                RaisePropertyChange("NoPermitirDescuentos");
            }
        }

        /*****************Propiedades para Ventas*****************/

        //Propiedad que almacena datos de la politica de descuentos.
        public PoliticaDescuento PoliticaDescuento
        {
            get { return _politicaDescuento; }
            set
            {
                _politicaDescuento = value;
                RaisePropertyChange("PoliticaDescuento");
            }
        }

        /// <summary>
        /// Esta propiedad me indica que impuestoLista corresponde al artículo en 
        /// cuestión.
        /// </summary>
        public ArticuloImpuestoAplicable ImpuestoLista
        {
            get { return _impuestoLista; }
            set
            {
                _impuestoLista = value;
                RaisePropertyChange("ImpuestoLista");
            }
        }

        //Se guarda el precio que viene de la lista del socio de negocio.
        public decimal PrecioLista
        {
            get { return _precioLista; }
            set
            {
                _precioLista = value;
                RaisePropertyChange("PrecioLista");
            }
        }



        //Propiedad que almacena información del concepto por cobrar
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoxCobrarAbono
        {
            get { return _conceptoxCobrarAbono; }
            set
            {
                _conceptoxCobrarAbono = value;
                RaisePropertyChange("ConceptoxCobrarAbono");
            }
        }

        //Propiedad que almacena información del concepto por cobrar
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoxCobrar
        {
            get { return _conceptoxCobrar; }
            set
            {
                _conceptoxCobrar = value;
                RaisePropertyChange("ConceptoxCobrar");
            }
        }

        //Propiedad que almacena información de la cuenta por cobrar
        public CuentaDeCuentaPorCobrarDTO CuentaxCobrar
        {
            get { return _cuentaxCobrar; }
            set
            {
                _cuentaxCobrar = value;
                RaisePropertyChange("CuentaxCobrar");
            }
        }

        //Propiedad que me indica si es un anticipo
        public bool EsAnticipo
        {
            get { return _esAnticipo; }
            set
            {
                _esAnticipo = value;
                RaisePropertyChange("EsAnticipo");
            }
        }

        //propiedad para capturar el costo de el articulo.
        public decimal CostoFinal
        {
            get { return _costoFinal; }
            set
            {
                _costoFinal = value;
                RaisePropertyChange("CostoFinal");
            }
        }

        /// <summary>
        /// Opcion de convercion de estados unidos
        /// de medida.
        /// </summary>
        public bool OpcionConversion1
        {
            get { return _opcionConversion1; }
            set
            {
                _opcionConversion1 = value;
                RaisePropertyChange("OpcionConversion1");
            }
        }

        /// <summary>
        /// Almacenar la opción de conversión de estados unidos uno para
        /// la unidad segundo.
        /// </summary>
        public bool OpcionConversion2
        {
            get { return _opcionConversion2; }
            set
            {
                _opcionConversion2 = value;
                RaisePropertyChange("OpcionConversion2");
            }
        }


        //guarda si el articulo es un articulo kit
        public bool EsProductoKit
        {
            get { return _esProductoKit; }
            set { _esProductoKit = value; RaisePropertyChange("EsProductoKit"); }
        }

        /// <summary>
        /// Reference to the kit component list. Only replacing it raises a notification.
        /// </summary>
        public ListaArticuloKIT ArticuloKit
        {
            get { return _articuloKit; }
            set { _articuloKit = value; RaisePropertyChange("ArticuloKit"); }
        }

        //guarda si el articulo es un articulo activar conversiones
        public bool ActivarConversiones
        {
            // Only stores the value. It raises no notification, so bound controls are not told
            // when it changes in code.
            get { return _activarConversiones; }
            set { _activarConversiones = value; }
        }

        //guarda si el articulo es un articulo activar conversiones
        public bool ActivarConversionesCompras
        {
            // Same as ActivarConversiones, but for purchases. No notification is raised.
            get { return _activarConversionesCompras; }
            set { _activarConversionesCompras = value; }
        }

        /// <summary>
        /// Propiedad para capturar el valor de la conversión estados unidos uno
        /// de la unidad venta/compra.
        /// </summary>
        public decimal ValorConversion4
        {
            get { return _valorConversion4; }
            set { _valorConversion4 = value; }
        }

        /// <summary>
        /// Propiedad para capturar el valor de la conversión estados unidos dos
        /// de la unidad venta/compra.
        /// </summary>
        public decimal ValorConversion3
        {
            get { return _valorConversion3; }
            set { _valorConversion3 = value; }
        }

        /// <summary>
        /// Propiedad para capturar el valor de la conversión estados unidos tres
        /// de la unidad venta/compra.
        /// </summary>
        public decimal ValorConversion2
        {
            get { return _valorConversion2; }
            set { _valorConversion2 = value; }
        }

        /// <summary>
        /// Propiedad para capturar el valor de la conversión estados unidos cuatro
        /// de la unidad venta/compra.
        /// </summary>
        public decimal ValorConversion1
        {
            get { return _valorConversion1; }
            set { _valorConversion1 = value; }
        }

        /// <summary>
        /// Propiedad Conversion estados unidos uno de la unidad venta/compra.
        /// </summary>
        public UnidadMedida Conversion4
        {
            get { return _conversion4; }
            set { _conversion4 = value; }
        }

        /// <summary>
        /// Propiedad Conversion estados unidos dos de la unidad venta/compra.
        /// </summary>
        public UnidadMedida Conversion3
        {
            get { return _conversion3; }
            set { _conversion3 = value; }
        }

        /// <summary>
        /// Propiedad Conversion estados unidos tres de la unidad venta/compra.
        /// </summary>
        public UnidadMedida Conversion2
        {
            get { return _conversion2; }
            set { _conversion2 = value; }
        }

        /// <summary>
        /// Propiedad Conversion estados unidos cuatro de la unidad venta/compra.
        /// </summary>
        public UnidadMedida Conversion1
        {
            get { return _conversion1; }
            set { _conversion1 = value; }
        }

        /// <summary>
        /// Propiedad para guardar el precio base original del artículo en caso
        /// de que venga ajustado.
        /// </summary>
        public decimal PrecioBaseOriginal
        {
            get { return _precioBaseOriginal; }
            set { _precioBaseOriginal = value; }
        }

        /// <summary>
        /// Propiedad para guardar el precio base del artículo.
        /// </summary>
        public decimal PrecioBase
        {
            get { return precioBase; }
            set { precioBase = value; }
        }

        /// <summary>
        /// Propiedad para mostrar el precio minimo.
        /// </summary>
        public decimal PrecioMinimo
        {
            get { return precioMinimo; }
            set { precioMinimo = value; }
        }

        //Propiedad que almacena datos del impuesto del artículo.
        public ArticuloImpuestoAplicable ImpuestoActual
        {
            get { return _impuestoActual; }
            set { _impuestoActual = value; }
        }

        //Propiedad que almacena datos del descuento.
        public PorcentajeDescuento DescuentoActual
        {
            get { return _descuentoActual; }
            set { _descuentoActual = value; }
        }


        /// <summary>
        /// Propiedad para guardar el Id del articulo.
        /// </summary>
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
        /// Propiedad para guardar la Clave del articulo.
        /// </summary>
        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Propiedad para guardar la empresa del articulo.
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// Propiedad para guardar la sucursal del articulo.
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Propiedad para guardar el nombre del articulo.
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Propiedad para guardar el nombre corto del articulo.
        /// </summary>
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set
            {
                _nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }
        }

        /// <summary>
        /// Propiedad para guardar si muestra en factura
        /// </summary>
        public bool NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set
            {
                _noImprimirEnFactura = value;
                RaisePropertyChange("NoImprimirEnFactura");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja otros codigos.
        /// </summary>
        public bool ManejoOtrosCodigos
        {
            get { return _manejoOtrosCodigos; }
            set
            {
                _manejoOtrosCodigos = value;
                RaisePropertyChange("ManejoOtrosCodigos");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja descripcion Adicional.
        /// </summary>
        public bool ManejoDescripcionAdicional
        {
            get { return _manejoDescripcionAdicional; }
            set
            {
                _manejoDescripcionAdicional = value;
                RaisePropertyChange("ManejoDescripcionAdicional");
            }
        }

        /// <summary>
        /// Propiedad que indica si mantiene la descripcion original 
        /// </summary>
        public bool MantenerDescripcionOriginal
        {
            get { return _mantenerDescripcionOriginal; }
            set
            {
                _mantenerDescripcionOriginal = value;
                RaisePropertyChange("MantenerDescripcionOriginal");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja descripcion Adicional en Compras.
        /// </summary>
        public bool ManejoDescripcionAdicionalCompras
        {
            get { return _manejoDescripcionAdicionalCompras; }
            set
            {
                _manejoDescripcionAdicionalCompras = value;
                RaisePropertyChange("ManejoDescripcionAdicionalCompras");
            }
        }
        /// <summary>
        /// return si el articulo maneja o no Cuenta Predial
        /// </summary>
        public bool SolicitarCuentaPredial
        {
            get { return _solicitarCuentaPredial; }
            set
            {
                _solicitarCuentaPredial = value;
                RaisePropertyChange("SolicitarCuentaPredial");
            }
        }

        /// <summary>
        /// return si pre define o no definida la cuenta predial
        /// </summary>
        public bool PredefinirCuentaPredial
        {
            get { return _predefinirCuentaPredial; }
            set
            {
                _predefinirCuentaPredial = value;
                RaisePropertyChange("PredefinirCuentaPredial");
            }
        }
        /// <summary>
        /// Propiedad para guardar si maneja la serie.
        /// </summary>
        public bool ManejoSerie
        {
            get { return _manejoSerie; }
            set
            {
                _manejoSerie = value;
                RaisePropertyChange("ManejoSerie");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja el costo identificado.
        /// </summary>
        public bool ManejoCostoIdentificado
        {
            get { return _manejoCostoIdentificado; }
            set
            {
                _manejoCostoIdentificado = value;
                RaisePropertyChange("ManejoCostoIdentificado");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja lotes.
        /// </summary>
        public bool ManejoLotes
        {
            get { return _manejoLotes; }
            set
            {
                _manejoLotes = value;
                RaisePropertyChange("ManejoLotes");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja informacion aduanera.
        /// </summary>
        public bool ManejoInfoAduanera
        {
            get { return _manejoInfoAduanera; }
            set
            {
                _manejoInfoAduanera = value;
                RaisePropertyChange("ManejoInfoAduanera");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja cuenta predial.
        /// </summary>
        public bool ManejoCuentaPredial
        {
            get { return _manejoCuentaPredial; }
            set
            {
                _manejoCuentaPredial = value;
                RaisePropertyChange("ManejoCuentaPredial");
            }
        }

        /// <summary>
        /// Propiedad para guardar CuentaPredial.
        /// </summary>
        public string CuentaPredial
        {
            get { return _cuentaPredial; }
            set
            {
                _cuentaPredial = value;
                RaisePropertyChange("CuentaPredial");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja color.
        /// </summary>
        public bool ManejoColor
        {
            get { return _manejoColor; }
            set
            {
                _manejoColor = value;
                RaisePropertyChange("ManejoColor");
            }
        }

        /// <summary>
        /// Propiedad para guardar si maneja talla.
        /// </summary>
        public bool ManejoTalla
        {
            get { return _manejoTalla; }
            set
            {
                _manejoTalla = value;
                RaisePropertyChange("ManejoTalla");
            }
        }

        /// <summary>
        /// Propiedad para guardar codigos extras.
        /// </summary>
        public string CodigosExtras
        {
            get { return _codigosExtras; }
            set
            {
                _codigosExtras = value;
                RaisePropertyChange("CodigosExtras");
            }
        }

        /// <summary>
        /// Propiedad para guardar codigos extras2.
        /// </summary>
        public string CodigosExtras2
        {
            get { return _codigosExtras2; }
            set
            {
                _codigosExtras2 = value;
                RaisePropertyChange("CodigosExtras2");
            }
        }

        /// <summary>
        /// Propiedad para guardar codigos extras3.
        /// </summary>
        public string CodigosExtras3
        {
            get { return _codigosExtras3; }
            set
            {
                _codigosExtras3 = value;
                RaisePropertyChange("CodigosExtras3");
            }
        }

        /// <summary>
        /// Propiedad para guardar la clase de articulo.
        /// </summary>
        public ClaseArticulo ClaseArticulo
        {
            get { return _claseArticulo; }
            set
            {
                _claseArticulo = value;
                RaisePropertyChange("ClaseArticulo");
            }
        }

        /// <summary>
        /// Propiedad para guardar el tipo de articulo.
        /// </summary>
        public TipoArticulo TipoArticulo
        {
            get { return _tipoArticulo; }
            set
            {
                _tipoArticulo = value;
                RaisePropertyChange("TipoArticulo");
            }
        }

        /// <summary>
        /// Propiedad para guardar la categoria del articulo.
        /// </summary>
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set
            {
                _categoria = value;
                RaisePropertyChange("Categoria");
            }
        }

        /// <summary>
        /// Propiedad para guardar la linea del articulo.
        /// </summary>
        public Linea Linea
        {
            get { return _linea; }
            set
            {
                _linea = value;
                RaisePropertyChange("Linea");
            }
        }

        //Propiedad que almacena la cuenta contable de inventarios.
        public CuentaInventario CuentaSAInventario
        {
            get { return _cuentaSAInventario; }
            set
            {
                _cuentaSAInventario = value;
                RaisePropertyChange("CuentaSAInventario");
            }
        }

        //Propiedad que almacena la cuenta contable de ventas.
        public CuentaVenta CuentaVenta
        {
            get
            {
                return _cuentaVenta;
            }
            set
            {
                _cuentaVenta = value;
                RaisePropertyChange("CuentaVenta");
            }
        }

        /// <summary>
        /// Propiedad para guardar la localización del articulo.
        /// </summary>
        public string Localizacion
        {
            get { return _localizacion; }
            set
            {
                _localizacion = value;
                RaisePropertyChange("Localizacion");
            }
        }

        //Propiedad que almacena los datos de la moneda del precio.
        public Moneda MonedaDelPrecio
        {
            get { return _monedaDelPrecio; }
            set
            {
                _monedaDelPrecio = value;
                RaisePropertyChange("MonedaDelPrecio");
            }
        }

        /// <summary>
        /// Propiedad para guardar el UnidadMedida uno.
        /// </summary>
        public UnidadMedida UnidadMedidaUno
        {
            get
            {
                return _unidadMedidaUno;
            }
            set
            {
                _unidadMedidaUno = value;
                RaisePropertyChange("UnidadMedidaUno");
            }
        }

        /// <summary>
        /// Propiedad para guardar el decimal Uno
        /// </summary>
        public decimal NumeroDecimalesUno
        {
            get { return _numeroDecimalesUno; }
            set
            {
                _numeroDecimalesUno = value;
                RaisePropertyChange("NumeroDecimalesUno");
            }
        }

        /// <summary>
        /// Propiedad para guardar la UnidadMedida dos.
        /// </summary>
        public UnidadMedida UnidadMedidaDos
        {
            get
            {
                return _unidadMedidaDos;
            }
            set
            {
                _unidadMedidaDos = value;
                RaisePropertyChange("UnidadMedidaDos");
            }
        }


        /// <summary>
        /// Propiedad para guardar los decimales de la unidad de medida dos.
        /// </summary>
        public decimal? NumeroDecimalesDos
        {
            get { return _numeroDecimalesDos; }
            set
            {
                _numeroDecimalesDos = value;
                RaisePropertyChange("NumeroDecimalesDos");
            }
        }

        /// <summary>
        /// Propiedad para guardar el historico de Ventas.
        /// </summary>
        public ListaArticuloHistoricoPrecioVenta HistoricosPrecioVenta
        {
            get { return _historicosPrecioVenta; }
            set { _historicosPrecioVenta = value; RaisePropertyChange("HistoricosPrecioVenta"); }
        }

        /// <summary>
        /// Propiedad para guardar el historico de Ofertas.
        /// </summary>
        public ListaArticuloHistoricoOferta HistoricosOferta
        {
            get { return _historicosOfertas; }
            set { _historicosOfertas = value; RaisePropertyChange("HistoricosOferta"); }
        }

        /// <summary>
        /// Propiedad que almacena los datos de la cuenta de compra 
        /// asociada al articulo.
        /// </summary>
        public CuentaCompra CuentaCompra
        {
            get { return _cuentaCompra; }
            set { _cuentaCompra = value; RaisePropertyChange("CuentaCompras"); }
        }

        /// <summary>
        /// Propiedad para guardar el porcentaje sobre compra sugerida.
        /// </summary>
        public decimal? PorcentajeSobreCompraSugerida
        {
            get { return _porcentajeSobreCompraSugerida; }
            set { _porcentajeSobreCompraSugerida = value; }
        }

        /// <summary>
        /// Propiedad para guardar el Máximo.
        /// </summary>
        public decimal? Maximo
        {
            get { return _maximo; }
            set
            {
                _maximo = value;
                RaisePropertyChange("Maximo");
            }
        }

        /// <summary>
        /// Propiedad para guardar el Mínimo.
        /// </summary>
        public decimal? Minimo
        {
            get { return _minimo; }
            set
            {
                _minimo = value;
                RaisePropertyChange("Minimo");
            }
        }

        /// <summary>
        /// Propiedad para guardar el Reorden.
        /// </summary>
        public decimal? Reorden
        {
            get { return _reorden; }
            set
            {
                _reorden = value;
                RaisePropertyChange("Reorden");
            }
        }

        /// <summary>
        /// Propiedad para guardar el Peso en Kilogramos.
        /// </summary>
        public decimal PesoEnKilos
        {
            get { return _pesoEnKilos; }
            set
            {
                _pesoEnKilos = value;
                RaisePropertyChange("PesoEnKilos");
            }
        }

        /// <summary>
        /// Propiedad para guardar la Cantidad a Comprar.
        /// </summary>
        public int? CantidadComprar
        {
            get { return _cantidadComprar; }
            set
            {
                _cantidadComprar = value;
                RaisePropertyChange("CantidadComprar");
            }
        }

        /// <summary>
        /// Propiedad para guardar el múltiplo de compra sugerida.
        /// </summary>
        public decimal? MultiploParaCompraSugerida
        {
            get { return _multiploParaCompraSugerida; }
            set
            {
                _multiploParaCompraSugerida = value;
                RaisePropertyChange("MultiploParaCompraSugerida");
            }
        }

        /// <summary>
        /// Propiedad para guardar los DiasSobre Pto. reorden para la compra
        /// sugerida.
        /// </summary>
        public decimal? DiasSobrePtoReordenParaCompraSugerida
        {
            get { return _diasSobrePtoReordenParaCompraSugerida; }
            set
            {
                _diasSobrePtoReordenParaCompraSugerida = value;
                RaisePropertyChange("DiasSobrePtoReordenParaCompraSugerida");
            }
        }

        /// <summary>
        /// Propiedad para guardar el dias frecuencia compra.
        /// </summary>
        public int? DiasFrecuenciaCompra
        {
            get { return _diasFrecuenciaCompra; }
            set
            {
                _diasFrecuenciaCompra = value;
                RaisePropertyChange("DiasFrecuenciaCompra");
            }
        }

        /// <summary>
        /// Propiedad para guardar los dias surtido proveedor.
        /// </summary>
        public int? DiasSurtidoProveedor
        {
            get { return _diasSurtidoProveedor; }
            set
            {
                _diasSurtidoProveedor = value;
                RaisePropertyChange("DiasSurtidoProveedor");
            }
        }

        /// <summary>
        /// Propiedad para guardar la unidad de medida de compra.
        /// </summary>
        public UnidadMedida UnidadMedidaCompra
        {
            get { return _unidadMedidaCompra; }
            set
            {
                _unidadMedidaCompra = value;
                RaisePropertyChange("UnidadMedidaCompra");
            }
        }


        /// <summary>
        /// Propiedad para guardar el numero de decimales de compra.
        /// </summary>
        public int? NumeroDecimalesCompra
        {
            get { return _numeroDecimalesCompra; }
            set
            {
                _numeroDecimalesCompra = value;
                RaisePropertyChange("NumeroDecimalesCompra");
            }
        }

        /// <summary>
        /// Propiedad para guardar el Valor Unidad venta ó compravalor.
        /// </summary>
        public decimal? UnidadVentaCompra
        {
            get { return _unidadVentaCompra; }
            set
            {
                _unidadVentaCompra = value;
                RaisePropertyChange("UnidadVentaCompra");
            }
        }

        /// <summary>
        /// Propiedad para guardar el Sale Compra sugerida.
        /// </summary>
        public bool SaleCompraSugerida
        {
            // The backing field's name differs from the property's, while the notification uses
            // the property name. Renames must keep the string in line with SaleCompraSugerida.
            get { return _saleComptraSugerida; }
            set
            {
                _saleComptraSugerida = value;
                RaisePropertyChange("SaleCompraSugerida");
            }
        }

        /// <summary>
        /// Implementación para guardar si es Prorrateable
        /// </summary>
        public bool EsProrrateable
        {
            get { return _esProrrateable; }
            set
            {
                _esProrrateable = value;
                RaisePropertyChange("EsProrrateable");
            }
        }
        /// <summary>
        /// Propiedad para guardar el costo.
        /// </summary>
        public decimal Costo
        {
            get { return _costo; }
            set
            {
                _costo = value;
                RaisePropertyChange("Costo");
            }
        }

        /// <summary>
        /// Propiedad para guardar la existencia.
        /// </summary>
        public decimal Existencia
        {
            get { return _existencia; }
            set
            {
                _existencia = value;
                RaisePropertyChange("Existencia");
            }
        }

        /// <summary>
        /// Propiedad para guardar el descuento previamente asignado a este artículo.
        /// </summary>
        public decimal DescuentoPreviamenteAsignado
        {
            get { return _descuentoPreviamenteAsignado; }
            set
            {
                _descuentoPreviamenteAsignado = value;
                RaisePropertyChange("DescuentoPreviamenteAsignado");
            }
        }

        /// <summary>
        /// Propiedad para guardar el identificado del descuento previamente asignado a este artículo.
        /// </summary>
        public decimal IdDescuentoPreviamenteAsignado
        {
            get { return _idDescuentoPreviamenteAsignado; }
            set
            {
                _idDescuentoPreviamenteAsignado = value;
                RaisePropertyChange("IdDescuentoPreviamenteAsignado");
            }
        }

        /// <summary>
        /// Propiedad para obtener el código especial del proveedor asignado a este artículo (REQ 4).
        /// </summary>
        public string CodigoEspecialProveedor
        {
            get { return _codigoEspecialProveedor; }
            set
            {
                _codigoEspecialProveedor = value;
                RaisePropertyChange("CodigoEspecialProveedor");
            }
        }

        /// <summary>
        /// Propiedad para obtener el proveedor asignado a este artículo (REQ 4).
        /// </summary>
        public ProveedorDTO ProveedorAsignado
        {
            get { return _proveedorAsignado; }
            set
            {
                _proveedorAsignado = value;
                RaisePropertyChange("ProveedorAsignado");
            }
        }

        /// <summary>
        /// Propiedad que indica si el artículo permite salidas sin existencia.
        /// </summary>
        public bool SalidasSinExistencia
        {
            get { return _salidasSinExistencia; }
            set
            {
                _salidasSinExistencia = value;
                RaisePropertyChange("SalidasSinExistencia");
            }
        }

        /// <summary>
        /// Same rule as Precios: only replacing the list raises HistoricoPresupuestos.
        /// </summary>
        public IList<Presupuesto> HistoricoPresupuestos
        {
            get { return _historicoPresupuesto; }
            set
            {
                _historicoPresupuesto = value;
                RaisePropertyChange("HistoricoPresupuestos");
            }
        }

        //Propiedad de la colección de atributos facultativos
        public IList<EspecialArticulo> Disponibles
        {
            get { return _disponibles; }
            set
            {
                _disponibles = value;
                RaisePropertyChange("Disponibles");
            }
        }

        /// <summary>
        /// Propiedad para guardar la informacion general de los articulos.
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        //Propiedades del 1 al 9 Atributos facultativos de la colección disponibles
        public Disponible Disponible1
        {
            get { return _disponible1; }
            set
            {
                _disponible1 = value;
                RaisePropertyChange("Disponible1");
            }
        }
        public Disponible Disponible2
        {
            get { return _disponible2; }
            set
            {
                _disponible2 = value;
                RaisePropertyChange("Disponible2");
            }
        }
        public Disponible Disponible3
        {
            get { return _disponible3; }
            set
            {
                _disponible3 = value;
                RaisePropertyChange("Disponible3");
            }
        }
        public Disponible Disponible4
        {
            get { return _disponible4; }
            set
            {
                _disponible4 = value;
                RaisePropertyChange("Disponible4");
            }
        }
        public Disponible Disponible5
        {
            get { return _disponible5; }
            set
            {
                _disponible5 = value;
                RaisePropertyChange("Disponible5");
            }
        }
        public Disponible Disponible6
        {
            get { return _disponible6; }
            set
            {
                _disponible6 = value;
                RaisePropertyChange("Disponible6");
            }
        }
        public Disponible Disponible7
        {
            get { return _disponible7; }
            set
            {
                _disponible7 = value;
                RaisePropertyChange("Disponible7");
            }
        }
        public Disponible Disponible8
        {
            get { return _disponible8; }
            set
            {
                _disponible8 = value;
                RaisePropertyChange("Disponible8");
            }
        }
        public Disponible Disponible9
        {
            get { return _disponible9; }
            set
            {
                _disponible9 = value;
                RaisePropertyChange("Disponible9");
            }
        }

        //Propiedades para Renderizar si aplica > 1 a número positivo mayor a 1 
        public string ManejoOtrosCodigosRender
        {
            get
            {
                if (!_manejoOtrosCodigos)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }

        /// <summary>
        /// Same "Si"/"No" rule as ManejoOtrosCodigosRender, based on ManejoDescripcionAdicional.
        /// </summary>
        public string ManejoDescripcionAdicionalRender
        {
            get
            {
                if (!_manejoDescripcionAdicional)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from ManejoSerie. It is not refreshed on its own when the flag changes.
        /// </summary>
        public string ManejoSerieRender
        {
            get
            {
                if (!_manejoSerie)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from ManejoCostoIdentificado.
        /// </summary>
        public string ManejoCostoIdentificadoRender
        {
            get
            {
                if (!_manejoCostoIdentificado)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from ManejoLotes.
        /// </summary>
        public string ManejoLotesRender
        {
            get
            {
                if (!_manejoLotes)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from ManejoInfoAduanera.
        /// </summary>
        public string ManejoInfoAduaneraRender
        {
            get
            {
                if (!_manejoInfoAduanera)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from ManejoCuentaPredial.
        /// </summary>
        public string ManejoCuentaPredialRender
        {
            get
            {
                if (!_manejoCuentaPredial)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from the field behind SaleCompraSugerida.
        /// </summary>
        public string SaleCompraSugeridaRender
        {
            get
            {
                if (!_saleComptraSugerida)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from ManejoColor.
        /// </summary>
        public string ManejoColorRender
        {
            get
            {
                if (!_manejoColor)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }
        /// <summary>
        /// "Si"/"No" text from ManejoTalla.
        /// </summary>
        public string ManejoTallaRender
        {
            get
            {
                if (!_manejoTalla)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }

        #region Propiedades del Agape

        //Propiedad para guardar el nombre del ingrediente activo
        public string NombreIngredienteActivo
        {
            get { return _nombreIngredienteActivo; }
            set
            {
                _nombreIngredienteActivo = value;
                RaisePropertyChange("NombreIngredienteActivo");
            }
        }

        //Propiedad almacenar el Sector de la COFEPRIS
        public cp_SectorCOFEPRIS SectorCOFEPRIS
        {
            get { return _sectorCOFEPRIS; }
            set
            {
                _sectorCOFEPRIS = value;
                RaisePropertyChange("SectorCOFEPRIS");
            }
        }

        //Propiedad para guardar el nombre químico del producto (Estándar del agape)
        public string NomQuimico
        {
            get { return _nomQuimico; }
            set
            {
                _nomQuimico = value;
                RaisePropertyChange("NomQuimico");
            }
        }

        //Propiedad para guardar la denominación genérica del producto (Estándar del agape)
        public string DenominacionGenericaProd
        {
            get { return _denominacionGenericaProd; }
            set
            {
                _denominacionGenericaProd = value;
                RaisePropertyChange("DenominacionGenericaProd");
            }
        }

        //Propiedad para guardar la denominación distintiva del producto (Estándar del agape)
        public string DenominacionDistintivaProd
        {
            get { return _denominacionDistintivaProd; }
            set
            {
                _denominacionDistintivaProd = value;
                RaisePropertyChange("DenominacionDistintivaProd");
            }
        }

        //Propiedad para guardar la razón social del fabricante (Estándar del agape)
        public string Fabricante
        {
            get { return _fabricante; }
            set
            {
                _fabricante = value;
                RaisePropertyChange("Fabricante");
            }
        }

        //Propiedad para guardar la fecha de caducidad (Estándar del agape)
        public DateTime? FechaCaducidad
        {
            get { return _fechaCaducidad; }
            set
            {
                _fechaCaducidad = value;
                RaisePropertyChange("FechaCaducidad");
            }
        }

        //Propiedad para guardar el Lote del medicamento (Estándar del agape)
        public string LoteMedicamento
        {
            get { return _loteMedicamento; }
            set
            {
                _loteMedicamento = value;
                RaisePropertyChange("LoteMedicamento");
            }
        }

        //Propiedad almacenar la Forma Farmacéutica
        public cp_FormaFarmaceutica FormaFarmaceutica
        {
            get { return _formaFarmaceutica; }
            set
            {
                _formaFarmaceutica = value;
                RaisePropertyChange("FormaFarmaceutica");
            }
        }

        //Propiedad almacenar la Condición Especial (Estándar del agape)
        public cp_CondicionesEspeciales CondicionesEspTransp
        {
            get { return _condicionesEspTransp; }
            set
            {
                _condicionesEspTransp = value;
                RaisePropertyChange("CondicionesEspTransp");
            }
        }

        //Propiedad para guardar el # registro o folio de autorización (Estándar del agape)
        public string RegistroSanitarioFolioAutorizacion
        {
            get { return _registroSanitarioFolioAutorizacion; }
            set
            {
                _registroSanitarioFolioAutorizacion = value;
                RaisePropertyChange("RegistroSanitarioFolioAutorizacion");
            }
        }

        //Propiedad para guardar el # de permiso de importación (Estándar del agape)
        public string PermisoImportacion
        {
            get { return _permisoImportacion; }
            set
            {
                _permisoImportacion = value;
                RaisePropertyChange("PermisoImportacion");
            }
        }

        //Propiedad para guardar el Folio de la importación VUCEM (Estándar del agape)
        public string FolioImpoVUCEM
        {
            get { return _folioImpoVUCEM; }
            set
            {
                _folioImpoVUCEM = value;
                RaisePropertyChange("FolioImpoVUCEM");
            }
        }

        //Propiedad para guardar el # de CAS (Estándar del agape)
        public string NumCAS
        {
            get { return _numCAS; }
            set
            {
                _numCAS = value;
                RaisePropertyChange("NumCAS");
            }
        }

        //Propiedad para guardar la razón social de la empresa importadora (Estándar del agape)
        public string RazonSocialEmpImp
        {
            get { return _razonSocialEmpImp; }
            set
            {
                _razonSocialEmpImp = value;
                RaisePropertyChange("RazonSocialEmpImp");
            }
        }

        //Propiedad para guardar el # registro COFEPRIS de la sanidad plaguicida (Estándar del agape)
        public string NumRegSanPlagCOFEPRIS
        {
            get { return _numRegSanPlagCOFEPRIS; }
            set
            {
                _numRegSanPlagCOFEPRIS = value;
                RaisePropertyChange("NumRegSanPlagCOFEPRIS");
            }
        }

        //Propiedad para guardar la información del fabricante (Estándar del agape)
        public string DatosFabricante
        {
            get { return _datosFabricante; }
            set
            {
                _datosFabricante = value;
                RaisePropertyChange("DatosFabricante");
            }
        }

        //Propiedad para guardar la información del formulador (Estándar del agape)
        public string DatosFormulador
        {
            get { return _datosFormulador; }
            set
            {
                _datosFormulador = value;
                RaisePropertyChange("DatosFormulador");
            }
        }

        //Propiedad para guardar la información del maquilador (Estándar del agape)
        public string DatosMaquilador
        {
            get { return _datosMaquilador; }
            set
            {
                _datosMaquilador = value;
                RaisePropertyChange("DatosMaquilador");
            }
        }

        //Propiedad para guardar el uso autorizado (Estándar del agape)
        public string UsoAutorizado
        {
            get { return _usoAutorizado; }
            set
            {
                _usoAutorizado = value;
                RaisePropertyChange("UsoAutorizado");
            }
        }

        #endregion
        /// <summary>
        /// Constructir por defecto de la clase.
        /// </summary>
        public ArticuloServicio()
        {

            // Assigning through the property raises its change notification too, which is harmless
            // because nothing is listening yet.
            if (this.Empresa == null)
                this.Empresa = new EmpresaDTO();

            if (this.Sucursal == null)
                this.Sucursal = new SucursalDTO();

            if (this.ClaseArticulo == null)
                this.ClaseArticulo = new ClaseArticulo();

            if (this.TipoArticulo == null)
                this.TipoArticulo = new TipoArticulo();

            if (this.Linea == null)
                this.Linea = new Linea();

            if (this.CuentaSAInventario == null)
                this.CuentaSAInventario = new CuentaInventario();

            if (this.MonedaDelPrecio == null)
                this.MonedaDelPrecio = new Moneda();

            if (this.UnidadMedidaUno == null)
                this.UnidadMedidaUno = new UnidadMedida();

            // Only this constructor creates the price and offer history lists. An item built with
            // the id constructor leaves HistoricosPrecioVenta and HistoricosOferta null until they
            // are assigned.
            if (this.HistoricosPrecioVenta == null)
                this.HistoricosPrecioVenta = new ListaArticuloHistoricoPrecioVenta();

            if (this.HistoricosOferta == null)
                this.HistoricosOferta = new ListaArticuloHistoricoOferta();


            // InformacionGenerica is created by both constructors, so code reading it right after
            // either constructor finds an object.
            if (this.InformacionGenerica == null)
                this.InformacionGenerica = new InformacionGenerica();


        }

        /// <summary>
        /// Constructor incializado con el id del artículo.
        /// </summary>
        /// <param name="id">id</param>
        public ArticuloServicio(int id)
        {
            // This raises the Id change notification before any listener can be attached, so it
            // only updates the field.
            this.Id = id;

            if (this.Empresa == null)
                this.Empresa = new EmpresaDTO();

            if (this.Sucursal == null)
                this.Sucursal = new SucursalDTO();

            if (this.ClaseArticulo == null)
                this.ClaseArticulo = new ClaseArticulo();

            if (this.TipoArticulo == null)
                this.TipoArticulo = new TipoArticulo();

            if (this.Linea == null)
                this.Linea = new Linea();

            if (this.CuentaSAInventario == null)
                this.CuentaSAInventario = new CuentaInventario();

            if (this.MonedaDelPrecio == null)
                this.MonedaDelPrecio = new Moneda();

            if (this.UnidadMedidaUno == null)
                this.UnidadMedidaUno = new UnidadMedida();

            if (this.InformacionGenerica == null)
                this.InformacionGenerica = new InformacionGenerica();
        }
    }
}
