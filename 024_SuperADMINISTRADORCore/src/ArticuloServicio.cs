/*
 * Holds the catalog data for one article or service as a serializable data contract. Almost every
 * member is a private field behind a get/set property marked DataMember, so pricing, unit
 * conversions, taxes, discounts, accounting accounts, purchasing limits, kits and shipping data
 * are stored exactly as callers assign them, with no validation between members. A few read-only
 * properties without the attribute flatten related objects into keys, names or padded unit codes,
 * and return 0 or empty text when a reference is null. DetalleReporteCompleto reads most of the
 * catalog settings and builds a multi-line Spanish text report, adding each optional line only
 * when it has content.
 */
namespace SuperADMINISTRADOR.Core {
    using SuperADMINISTRADOR.Core;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Runtime.Serialization;
   
    
    /// <summary>
    /// Derives from EntidadBase and carries DataContractAttribute, so DataContractSerializer writes
    /// only the members marked DataMember or DataMemberAttribute. The computed properties such as
    /// ClaveEmpresa, NombreProveedor and DetalleReporteCompleto are left out of the payload and are
    /// rebuilt by their getters on the receiving side. NoGeneraCosto is an ordinary auto-property
    /// without the attribute, so any value set on it does not survive serialization.
    /// </summary>
    [DataContractAttribute()]
    public class ArticuloServicio : EntidadBase
    {
        #region Propiedades

        #region TemporalesParaDescuentos
        /// <summary>
        /// These four members are plain serialized storage. Nothing in this class computes them,
        /// and nothing relates PrecioMinimo to PrecioBase, so whatever values a caller leaves here
        /// travel with the object unchanged.
        /// </summary>
        private decimal precioBase;
        [DataMember]
        public decimal PrecioBase
        {
            get { return precioBase; }
            set { precioBase = value; }
        }

        private decimal precioMinimo;
        [DataMember]
        public decimal PrecioMinimo
        {
            get { return precioMinimo; }
            set { precioMinimo = value; }
        }

        /// <summary>
        /// ImpuestoActual and ImpuestoLista further down share the ArticuloImpuestoAplicable type
        /// but are separate references. Assigning one leaves the other untouched, and both start
        /// null.
        /// </summary>
        private ArticuloImpuestoAplicable _impuestoActual;
        [DataMember]
        public ArticuloImpuestoAplicable ImpuestoActual
        {
            get { return _impuestoActual; }
            set { _impuestoActual = value; }
        }

        /// <summary>
        /// Starts null because no PorcentajeDescuento is created by default, so any reader of
        /// DescuentoActual has to handle the unset case.
        /// </summary>
        private PorcentajeDescuento _descuentoActual;
        [DataMember]
        public PorcentajeDescuento DescuentoActual
        {
            get { return _descuentoActual; }
            set { _descuentoActual = value; }
        }
        #endregion

        /// <summary>
        /// Backing field for ImprimirComponentes. That property is declared much further down with
        /// the DataMember attribute, and it reads and writes this field directly.
        /// </summary>
        private bool _imprimirComponentes;

        #region Conversiones

        /// <summary>
        /// Initialized to String.Empty, so a newly constructed article reports an empty image path
        /// rather than null. DataContractSerializer creates instances without running constructors
        /// or field initializers, so a deserialized object whose payload omits this member holds
        /// null instead.
        /// </summary>
        private string _rutaImagen1 = String.Empty;
        [DataMember]
        public string RutaImagen1
        {
            get { return _rutaImagen1; }
            set { _rutaImagen1 = value; }
        }

        /// <summary>
        /// Has the same empty-string default as RutaImagen1, and the same exception after
        /// deserialization when the member is absent from the payload.
        /// </summary>
        private string _rutaImagen2 = String.Empty;
        [DataMember]
        public string RutaImagen2
        {
            get { return _rutaImagen2; }
            set { _rutaImagen2 = value; }
        }

        /// <summary>
        /// The third image path follows the same rule: it is empty text on a new instance, but null
        /// when it is deserialized without a value.
        /// </summary>
        private string _rutaImagen3 = String.Empty;
        [DataMember]
        public string RutaImagen3
        {
            get { return _rutaImagen3; }
            set { _rutaImagen3 = value; }
        }


        /// <summary>
        /// Conversion1 through Conversion4 are independent UnidadMedida references that start null.
        /// Each one has a same-numbered ValorConversion decimal below, and the class never checks
        /// that a unit and its value are set together.
        /// </summary>
        private UnidadMedida _conversion1;
        [DataMember]
        public UnidadMedida Conversion1
        {
            get { return _conversion1; }
            set { _conversion1 = value; }
        }

        private UnidadMedida _conversion2;
        [DataMember]
        public UnidadMedida Conversion2
        {
            get { return _conversion2; }
            set { _conversion2 = value; }
        }

        private UnidadMedida _conversion3;
        [DataMember]
        public UnidadMedida Conversion3
        {
            get { return _conversion3; }
            set { _conversion3 = value; }
        }

        private UnidadMedida _conversion4;
        [DataMember]
        public UnidadMedida Conversion4
        {
            get { return _conversion4; }
            set { _conversion4 = value; }
        }

        /// <summary>
        /// ConversionComercioExterior is named to pair with ValorConversionComercioExterior. As
        /// with the numbered conversions, the unit starts null while the decimal starts at 0.
        /// </summary>
        private UnidadMedida _conversionComercioExterior;
        [DataMember]
        public UnidadMedida ConversionComercioExterior
        {
            get { return _conversionComercioExterior; }
            set { _conversionComercioExterior = value; }
        }

        private decimal _valorConversionComercioExterior;
        [DataMember]
        public decimal ValorConversionComercioExterior
        {
            get { return _valorConversionComercioExterior; }
            set { _valorConversionComercioExterior = value; }
        }

        /// <summary>
        /// The four ValorConversion decimals default to 0 and are stored as given. No sign or range
        /// check is applied, and nothing here multiplies or divides by them.
        /// </summary>
        private decimal _valorConversion1;
        [DataMember]
        public decimal ValorConversion1
        {
            get { return _valorConversion1; }
            set { _valorConversion1 = value; }
        }

        private decimal _valorConversion2;
        [DataMember]
        public decimal ValorConversion2
        {
            get { return _valorConversion2; }
            set { _valorConversion2 = value; }
        }

        private decimal _valorConversion3;
        [DataMember]
        public decimal ValorConversion3
        {
            get { return _valorConversion3; }
            set { _valorConversion3 = value; }
        }

        private decimal _valorConversion4;
        [DataMember]
        public decimal ValorConversion4
        {
            get { return _valorConversion4; }
            set { _valorConversion4 = value; }
        }

        /// <summary>
        /// ActivarConversiones and ActivarConversionesCompras are separate flags that both start
        /// false. Setting one has no effect on the other inside this class.
        /// </summary>
        private bool _activarConversiones;
        [DataMember]
        public bool ActivarConversiones
        {
            get { return _activarConversiones; }
            set { _activarConversiones = value; }
        }

        private bool _activarConversionesCompras;
        [DataMember]
        public bool ActivarConversionesCompras
        {
            get { return _activarConversionesCompras; }
            set { _activarConversionesCompras = value; }
        }

        private bool _opcionConversion1;
        [DataMember]
        public bool OpcionConversion1
        {
            get { return _opcionConversion1; }
            set { _opcionConversion1 = value; }
        }

        private bool _opcionConversion2;
        [DataMember]
        public bool OpcionConversion2
        {
            get { return _opcionConversion2; }
            set { _opcionConversion2 = value; }
        }


        #endregion

        /// <summary>
        /// CostoFinal is stored independently of Costo, CostoLista and CostoProrra, and none of
        /// them is derived from another here. Of these, only Costo appears in
        /// DetalleReporteCompleto.
        /// </summary>
        private decimal _costoFinal;
        [DataMember]
        public decimal CostoFinal
        {
            get { return _costoFinal; }
            set { _costoFinal = value; }
        }

        private bool _esAnticipo;
        [DataMember]
        public bool EsAnticipo
        {
            get { return _esAnticipo; }
            set { _esAnticipo = value; }
        }

        /// <summary>
        /// CuentaxCobrar and the receivable concept references start null. ConceptoxCobrar,
        /// ConceptoxCobrarAbono and ConceptoCuentasPorCobrar share one type but are three separate
        /// fields.
        /// </summary>
        private CuentaDeCuentaPorCobrarDTO _cuentaxCobrar;
        [DataMember]
        public CuentaDeCuentaPorCobrarDTO CuentaxCobrar
        {
            get { return _cuentaxCobrar; }
            set { _cuentaxCobrar = value; }
        }


        private ConceptoCargoAbonoCuentaPorCobrar _conceptoxCobrar;
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoxCobrar
        {
            get { return _conceptoxCobrar; }
            set { _conceptoxCobrar = value; }
        }

        private ConceptoCargoAbonoCuentaPorCobrar _conceptoxCobrarAbono;
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoxCobrarAbono
        {
            get { return _conceptoxCobrarAbono; }
            set { _conceptoxCobrarAbono = value; }
        }

        /// <summary>
        /// EsProductoKit is a flag and ArticuloKit is a list, and the class does not tie them
        /// together. The list stays null until it is assigned, whether or not the flag is true.
        /// </summary>
        private bool _esProductoKit;
        [DataMember]
        public bool EsProductoKit
        {
            get { return _esProductoKit; }
            set { _esProductoKit = value; }
        }

        private IList<ArticuloKIT> _articuloKit;
        [DataMember]
        public IList<ArticuloKIT> ArticuloKit
        {
            get { return _articuloKit; }
            set { _articuloKit = value; }
        }

        /// <summary>
        /// PrecioLista is a stored decimal that defaults to 0. It is not computed from
        /// ListaDePrecio, Precios or PrecioBase.
        /// </summary>
        private decimal _precioLista;
        [DataMember]
        public decimal PrecioLista
        {
            get { return _precioLista; }
            set { _precioLista = value; }
        }

        private decimal _costoProrra;
        [DataMember]
        public decimal CostoProrra
        {
            get { return _costoProrra; }
            set { _costoProrra = value; }
        }

        private ArticuloImpuestoAplicable _impuestoLista;
        [DataMember]
        public ArticuloImpuestoAplicable ImpuestoLista
        {
            get { return _impuestoLista; }
            set { _impuestoLista = value; }
        }

        private PoliticaDescuento _politicaDescuento;
        [DataMember]
        public PoliticaDescuento PoliticaDescuento
        {
            get { return _politicaDescuento; }
            set { _politicaDescuento = value; }
        }

        /// <summary>
        /// ListaDePrecio and ListaDePrecioPromocion are two references of the same type held side
        /// by side. Assigning one never updates the other.
        /// </summary>
        private ListaDePrecio _listaDePrecio;
        [DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }

        private ListaDePrecio _listaDePrecioPromocion;
        [DataMember]
        public ListaDePrecio ListaDePrecioPromocion
        {
            get { return _listaDePrecioPromocion; }
            set { _listaDePrecioPromocion = value; }
        }

        /// <summary>
        /// NoPermitirDescuentos, MaximoPorcentajeDesc and PreguntarDescuento are stored as given.
        /// None of them constrains PrecioBase, DescuentoActual or any other member in this class.
        /// </summary>
        private bool _noPermitirDescuentos;
        [DataMember]
        public bool NoPermitirDescuentos
        {
            get { return _noPermitirDescuentos; }
            set { _noPermitirDescuentos = value; }
        }

        private bool _noManejaDecimales;
        [DataMember]
        public bool NoManejaDecimales
        {
            get { return _noManejaDecimales; }
            set { _noManejaDecimales = value; }
        }

        private bool _usarLayout;
        [DataMember]
        public bool UsarLayout
        {
            get { return _usarLayout; }
            set { _usarLayout = value; }
        }

        private bool _esRetencionDevolucionGobierno;
        [DataMember]
        public bool EsRetencionDevolucionGobierno
        {
            get { return _esRetencionDevolucionGobierno; }
            set { _esRetencionDevolucionGobierno = value; }
        }

        private bool _apareceEnTotales;
        [DataMember]
        public bool ApareceEnTotales
        {
            get { return _apareceEnTotales; }
            set { _apareceEnTotales = value; }
        }

        /// <summary>
        /// UsaFormulacion, ManejaPieCubico, ManejaMetroCuadrado, FactorDivisorFormula and
        /// ImprimirMedidasFormula are independent members. FactorDivisorFormula holds 0 until a
        /// value is assigned.
        /// </summary>
        private bool _usaFormulacion;
        [DataMember]
        public bool UsaFormulacion
        {
            get { return _usaFormulacion; }
            set { _usaFormulacion = value; }
        }

        private bool _manejaPieCubico;
        [DataMember]
        public bool ManejaPieCubico
        {
            get { return _manejaPieCubico; }
            set { _manejaPieCubico = value; }
        }

        private bool _manejaMetroCuadrado;
        [DataMember]
        public bool ManejaMetroCuadrado
        {
            get { return _manejaMetroCuadrado; }
            set { _manejaMetroCuadrado = value; }
        }

        private decimal _factorDivisorFormula;
        [DataMember]
        public decimal FactorDivisorFormula
        {
            get { return _factorDivisorFormula; }
            set { _factorDivisorFormula = value; }
        }

        private bool _imprimirMedidasFormula;
        [DataMember]
        public bool ImprimirMedidasFormula
        {
            get { return _imprimirMedidasFormula; }
            set { _imprimirMedidasFormula = value; }
        }

        private bool _manejoInfoAduaneraNoVentas;
        [DataMember]
        public bool ManejoInfoAduaneraNoVentas
        {
            get { return _manejoInfoAduaneraNoVentas; }
            set { _manejoInfoAduaneraNoVentas = value; }
        }

        private bool _manejaListaPrecio;
        [DataMember]
        public bool ManejaListaPrecio
        {
            get { return _manejaListaPrecio; }
            set { _manejaListaPrecio = value; }
        }

        /// <summary>
        /// IdLineaPrimerNivel is an int stored on its own. It is not derived from Linea.Padre,
        /// which is what ClaveLinea reads, so the two can hold different values.
        /// </summary>
        private int _idLineaPrimerNivel;
        [DataMember]
        public int IdLineaPrimerNivel
        {
            get { return _idLineaPrimerNivel; }
            set { _idLineaPrimerNivel = value; }
        }

        /// <summary>
        /// PorcentajeUtilidad is kept as text, while MargenUtilidad below is a decimal. Nothing in
        /// this class converts or compares the two.
        /// </summary>
        private string _porcentajeUtilidad;
        [DataMember]
        public string PorcentajeUtilidad
        {
            get { return _porcentajeUtilidad; }
            set { _porcentajeUtilidad = value; }
        }

        /// <summary>
        /// Reads and writes _imprimirComponentes, the field declared near the top of the class, so
        /// the value round-trips through serialization like the other flags.
        /// </summary>
        [DataMember]
        public bool ImprimirComponentes
        {
            get { return _imprimirComponentes; }
            set { _imprimirComponentes = value; }
        }

        private bool _manejaCentroCostoCompra;
        [DataMember]
        public bool ManejaCentroCostoCompra
        {
            get { return _manejaCentroCostoCompra; }
            set { _manejaCentroCostoCompra = value; }
        }

        private bool _manejaCuentaContableCompra;
        [DataMember]
        public bool ManejaCuentaContableCompra
        {
            get { return _manejaCuentaContableCompra; }
            set { _manejaCuentaContableCompra = value; }
        }

        private decimal _margenUtilidad;
        [DataMember]
        public decimal MargenUtilidad
        {
            get { return _margenUtilidad; }
            set { _margenUtilidad = value; }
        }
        /// <summary>
        /// ManejoDeCondicionEnvaseOrigen and the comprobante-type text below are stored separately.
        /// The flag does not require the text to be filled in.
        /// </summary>
        private bool _manejoDeCondicionEnvaseOrigen;
        [DataMember]
        public bool ManejoDeCondicionEnvaseOrigen
        {
            get { return _manejoDeCondicionEnvaseOrigen; }
            set { _manejoDeCondicionEnvaseOrigen = value; }
        }

        
        /// <summary>
        /// A single string with no parsing in this class, so its format is whatever the code that
        /// writes it uses.
        /// </summary>
        private string _tiposComprobantesSolicitarCondicionEnvaseOrigen;
        [DataMember]
        public string TiposComprobantesSolicitarCondicionEnvaseOrigen
        {
            get { return _tiposComprobantesSolicitarCondicionEnvaseOrigen; }
            set { _tiposComprobantesSolicitarCondicionEnvaseOrigen = value; }
        }
        private decimal _maximoPorcentajeDesc;
        [DataMember]
        public decimal MaximoPorcentajeDesc
        {
            get { return _maximoPorcentajeDesc; }
            set { _maximoPorcentajeDesc = value; }
        }

        private decimal _costoLista;
        /// <summary>
        /// The single-line property form behaves exactly like the multi-line get and set pairs
        /// around it.
        /// </summary>
        [DataMember]
        public decimal CostoLista { get { return _costoLista; } set { _costoLista = value; } }


        private ConceptoCargoAbonoCuentaPorCobrar _conceptoCuentasPorCobrar;
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoCuentasPorCobrar
        {
            get { return _conceptoCuentasPorCobrar; }
            set { _conceptoCuentasPorCobrar = value; }
        }


        /// <summary>
        /// CuentaxInventario has the same CuentaInventario type as CuentaSAInventario further down,
        /// but only CuentaSAInventario is printed by DetalleReporteCompleto.
        /// CuentaInventarioExistente is a separate string.
        /// </summary>
        private CuentaInventario _cuentaxInventario;
        [DataMember]
        public CuentaInventario CuentaxInventario
        {
            get { return _cuentaxInventario; }
            set { _cuentaxInventario = value; }
        }


        private string _cuentaInventarioExistente;
        [DataMember]
        public string CuentaInventarioExistente
        {
            get { return _cuentaInventarioExistente; }
            set { _cuentaInventarioExistente = value; }
        }


        /// <summary>
        /// PorcentajeMermasSobreSalida and FactorFijoMermasSobreSalida both default to 0 and are
        /// independent. Setting one does not clear the other.
        /// </summary>
        private decimal _porcentajeMermasSobreSalida;
        [DataMember]
        public decimal PorcentajeMermasSobreSalida
        {
            get { return _porcentajeMermasSobreSalida; }
            set { _porcentajeMermasSobreSalida = value; }
        }

        private decimal _factorFijoMermasSobreSalida;
        [DataMember]
        public decimal FactorFijoMermasSobreSalida
        {
            get { return _factorFijoMermasSobreSalida; }
            set { _factorFijoMermasSobreSalida = value; }
        }

        private bool _grabarEnTodasLasSucursales;
        [DataMember]
        public bool GrabarEnTodasLasSucursales
        {
            get { return _grabarEnTodasLasSucursales; }
            set { _grabarEnTodasLasSucursales = value; }
        }

        private bool _noEsParaVenta;
        [DataMember]
        public bool NoEsParaVenta
        {
            get { return _noEsParaVenta; }
            set { _noEsParaVenta = value; }
        }

        private bool _noRecostear;
        [DataMember]
        public bool NoRecostear
        {
            get { return _noRecostear; }
            set { _noRecostear = value; }
        }

        /// <summary>
        /// Ubicaciones, like every list on this class, starts null rather than empty. Readers must
        /// check for null before enumerating it.
        /// </summary>
        private IList<LocalizacionArticulo> _ubicaciones;
        [DataMember]
        public IList<LocalizacionArticulo> Ubicaciones
        {
            get { return _ubicaciones; }
            set { _ubicaciones = value; }
        }

        /// <summary>
        /// PesoEnKilos and PesoEnKilosTablero further down are two separate decimals. Neither is
        /// computed from the other.
        /// </summary>
        private decimal _pesoEnKilos;
        [DataMember]
        public decimal PesoEnKilos
        {
            get { return _pesoEnKilos; }
            set { _pesoEnKilos = value; }
        }

        private bool _canjeablePorPuntos;
        [DataMember]
        public bool CanjeablePorPuntos
        {
            get { return _canjeablePorPuntos; }
            set { _canjeablePorPuntos = value; }
        }

        private bool _acumulaPuntos;
        [DataMember]
        public bool AcumulaPuntos
        {
            get { return _acumulaPuntos; }
            set { _acumulaPuntos = value; }
        }
        private ArticuloListaEspecialCS _articuloListaEspecialCS;
        [DataMember]
        public ArticuloListaEspecialCS ArticuloListaEspecialCS
        {
            get { return _articuloListaEspecialCS; }
            set { _articuloListaEspecialCS = value; }
        }

        private ArticuloListaEspecialPTP _articuloListaEspecialPTP;
        [DataMember]
        public ArticuloListaEspecialPTP ArticuloListaEspecialPTP
        {
            get { return _articuloListaEspecialPTP; }
            set { _articuloListaEspecialPTP = value; }
        }

        /// <summary>
        /// Precios starts null, and it is not consulted by PrecioLista, PrecioBase or the report.
        /// </summary>
        private IList<Precio> _precios;
        [DataMember]
        public IList<Precio> Precios
        {
            get { return _precios; }
            set { _precios = value; }
        }

        private string _cuentaContablePoliza;
        [DataMember]
        public string CuentaContablePoliza
        {
            get { return _cuentaContablePoliza; }
            set { _cuentaContablePoliza = value; }
        }

        private string _cuentaContablePolizaCompras;
        [DataMember]
        public string CuentaContablePolizaCompras
        {
            get { return _cuentaContablePolizaCompras; }
            set { _cuentaContablePolizaCompras = value; }
        }

        private string _cuentaContableProduccion;
        [DataMember]
        public string CuentaContableProduccion
        {
            get { return _cuentaContableProduccion; }
            set { _cuentaContableProduccion = value; }
        }

        private string _codigoArticuloParaGastosIndirectos;
        [DataMember]
        public string CodigoArticuloParaGastosIndirectos
        {
            get { return _codigoArticuloParaGastosIndirectos; }
            set { _codigoArticuloParaGastosIndirectos = value; }
        }

        private bool _utilizaGastosIndirectosContabilizados;
        [DataMember]
        public bool UtilizaGastosIndirectosContabilizados
        {
            get { return _utilizaGastosIndirectosContabilizados; }
            set { _utilizaGastosIndirectosContabilizados = value; }
        }

        /// <summary>
        /// Uses the fully qualified DataMemberAttribute form, which serializes the same way as the
        /// short DataMember used elsewhere. CodigosExtras2 and CodigosExtras3 are separate from
        /// CodigosExtras, which is the only one the report reads.
        /// </summary>
        private string _codigosExtras2;
         [System.Runtime.Serialization.DataMemberAttribute()]
         public string CodigosExtras2
         {
             get
             {
                 return this._codigosExtras2;
             }
             set
             {
                 this._codigosExtras2 = value;
             }
         }

         private string _codigosExtras3;
         [System.Runtime.Serialization.DataMemberAttribute()]
         public string CodigosExtras3
         {
             get
             {
                 return this._codigosExtras3;
             }
             set
             {
                 this._codigosExtras3 = value;
             }
         }

        private bool _esPrecioFijo;
        [DataMember]
        public bool EsPrecioFijo
        {
            get { return _esPrecioFijo; }
            set { _esPrecioFijo = value; }
        }

        /// <summary>
        /// HistoricosPrecioVenta and CostosArticulo are null until assigned. They are stored lists
        /// and are not computed from Costo or PrecioLista.
        /// </summary>
        private IList<ArticuloHistoricoPrecioVenta> _historicosPrecioVenta;
        [DataMember]
        public IList<ArticuloHistoricoPrecioVenta> HistoricosPrecioVenta
        {
            get { return _historicosPrecioVenta; }
            set { _historicosPrecioVenta = value; }
        }

        private IList<ArticuloCosteo> _costosArticulo;
        [DataMember]
        public IList<ArticuloCosteo> CostosArticulo
        {
            get { return _costosArticulo; }
            set { _costosArticulo = value; }
        }

        /// <summary>
        /// Holds the catalog object, while StrClaveProdServ further down holds a plain string. This
        /// class keeps them independently, so updating one does not refresh the other.
        /// </summary>
        private c_ClaveProdServ _claveProductoServicioSAT;
        [DataMember]
        public c_ClaveProdServ ClaveProductoServicioSAT
        {
            get { return _claveProductoServicioSAT; }
            set { _claveProductoServicioSAT = value; }
        }

        private cp_ClaveProdServCP _claveProductoServicioCartaPorte;
        [DataMember]
        public cp_ClaveProdServCP ClaveProductoServicioCartaPorte
        {
            get { return _claveProductoServicioCartaPorte; }
            set { _claveProductoServicioCartaPorte = value; }
        }

        /// <summary>
        /// Defaults to 0 and is kept apart from PesoEnKilos.
        /// </summary>
        private decimal _pesoEnKilosTablero;
        [DataMember]
        public decimal PesoEnKilosTablero
        {
            get { return _pesoEnKilosTablero; }
            set { _pesoEnKilosTablero = value; }
        }
        private bool _preguntarDescuento;
        [DataMember]
        public bool PreguntarDescuento
        {
            get { return _preguntarDescuento;}
            set { _preguntarDescuento = value;}
        }

        private string _nombreIngredienteActivo;
        [DataMember]
        public string NombreIngredienteActivo
        {
            get { return _nombreIngredienteActivo; }
            set { _nombreIngredienteActivo = value; }
        }

        /// <summary>
        /// The members from here through UsoAutorizado are plain storage. The strings default to
        /// null, and the catalog references start null until assigned.
        /// </summary>
        private cp_SectorCOFEPRIS _sectorCOFEPRIS;
        [DataMember]
        public cp_SectorCOFEPRIS SectorCOFEPRIS
        {
            get { return _sectorCOFEPRIS; }
            set { _sectorCOFEPRIS = value; }
        }

        private string _nomQuimico;
        [DataMember]
        public string NomQuimico
        {
            get { return _nomQuimico; }
            set { _nomQuimico = value; }
        }

        private string _denominacionGenericaProd;
        [DataMember]
        public string DenominacionGenericaProd
        {
            get { return _denominacionGenericaProd; }
            set { _denominacionGenericaProd = value; }
        }

        private string _denominacionDistintivaProd;
        [DataMember]
        public string DenominacionDistintivaProd
        {
            get { return _denominacionDistintivaProd; }
            set { _denominacionDistintivaProd = value; }
        }

        private string _fabricante;
        [DataMember]
        public string Fabricante
        {
            get { return _fabricante; }
            set { _fabricante = value; }
        }

        /// <summary>
        /// FechaCaducidad is a nullable DateTime, so an unset date stays null instead of
        /// DateTime.MinValue, and callers can tell "no date" from a real value.
        /// </summary>
        private DateTime? _fechaCaducidad;
        [DataMember]
        public DateTime? FechaCaducidad
        {
            get { return _fechaCaducidad; }
            set { _fechaCaducidad = value; }
        }

        private string _loteMedicamento;
        [DataMember]
        public string LoteMedicamento
        {
            get { return _loteMedicamento; }
            set { _loteMedicamento = value; }
        }

        private cp_FormaFarmaceutica _formaFarmaceutica;
        [DataMember]
        public cp_FormaFarmaceutica FormaFarmaceutica
        {
            get { return _formaFarmaceutica; }
            set { _formaFarmaceutica = value; }
        }

        private cp_CondicionesEspeciales _condicionesEspTransp;
        [DataMember]
        public cp_CondicionesEspeciales CondicionesEspTransp
        {
            get { return _condicionesEspTransp; }
            set { _condicionesEspTransp = value; }
        }

        private string _registroSanitarioFolioAutorizacion;
        [DataMember]
        public string RegistroSanitarioFolioAutorizacion
        {
            get { return _registroSanitarioFolioAutorizacion; }
            set { _registroSanitarioFolioAutorizacion = value; }
        }

        private string _permisoImportacion;
        [DataMember]
        public string PermisoImportacion
        {
            get { return _permisoImportacion; }
            set { _permisoImportacion = value; }
        }

        private string _folioImpoVUCEM;
        [DataMember]
        public string FolioImpoVUCEM
        {
            get { return _folioImpoVUCEM; }
            set { _folioImpoVUCEM = value; }
        }

        private string _numCAS;
        [DataMember]
        public string NumCAS
        {
            get { return _numCAS; }
            set { _numCAS = value; }
        }

        private string _razonSocialEmpImp;
        [DataMember]
        public string RazonSocialEmpImp
        {
            get { return _razonSocialEmpImp; }
            set { _razonSocialEmpImp = value; }
        }

        private string _numRegSanPlagCOFEPRIS;
        [DataMember]
        public string NumRegSanPlagCOFEPRIS
        {
            get { return _numRegSanPlagCOFEPRIS; }
            set { _numRegSanPlagCOFEPRIS = value; }
        }

        private string _datosFabricante;
        [DataMember]
        public string DatosFabricante
        {
            get { return _datosFabricante; }
            set { _datosFabricante = value; }
        }

        private string _datosFormulador;
        [DataMember]
        public string DatosFormulador
        {
            get { return _datosFormulador; }
            set { _datosFormulador = value; }
        }

        private string _datosMaquilador;
        [DataMember]
        public string DatosMaquilador
        {
            get { return _datosMaquilador; }
            set { _datosMaquilador = value; }
        }

        private string _usoAutorizado;
        [DataMember]
        public string UsoAutorizado
        {
            get { return _usoAutorizado; }
            set { _usoAutorizado = value; }
        }
        #endregion

        #region AUTORIZACION DUPLICIDAD DE PRODUCTOS
        /// <summary>
        /// The backing field is declared just after this property. Member order within a C# class
        /// does not affect access, so the property works the same way.
        /// </summary>
        [DataMember]
        public bool ManejoDescripcionAdicionalComprasF8
        {
            get { return _manejoDescripcionAdicionalComprasF8; }
            set { _manejoDescripcionAdicionalComprasF8 = value; }
        }

        private bool _manejoDescripcionAdicionalComprasF8;       
        #endregion

        #region Producto de recepción para maquila

        /// <summary>
        /// The nine SobrePT properties form three parallel triples: a flag, a factor and an article
        /// text for Merma, OtrosProd and OtrosProd1. The class never enforces that a true flag
        /// comes with a non-zero factor or a non-empty article key.
        /// </summary>
        [DataMember]
        public bool ManejaMermaSobrePT 
        {
            get { return _manejaMermaSobrePT; }
            set { _manejaMermaSobrePT = value; }
        }

        [DataMember]
        public bool ManejaOtrosProdSobrePT
        {
            get { return _manejaOtrosProdSobrePT; }
            set { _manejaOtrosProdSobrePT = value; }
        }

        [DataMember]
        public bool ManejaOtrosProd1SobrePT
        {
            get { return _manejaOtrosProd1SobrePT; }
            set { _manejaOtrosProd1SobrePT = value; }
        }

        [DataMember]
        public decimal FactorMermaSobrePT
        {
            get { return _factorMermaSobrePT; }
            set { _factorMermaSobrePT = value; }
        }

        [DataMember]
        public decimal FactorOtrosProdSobrePT
        {
            get { return _factorOtrosProdSobrePT; }
            set { _factorOtrosProdSobrePT = value; }
        }

        [DataMember]
        public decimal FactorOtrosProd1SobrePT
        {
            get { return _factorOtrosProd1SobrePT; }
            set { _factorOtrosProd1SobrePT = value; }
        }

        [DataMember]
        public string ArticuloMermaSobrePT
        {
            get { return _articuloMermaSobrePT; }
            set { _articuloMermaSobrePT = value; }
        }

        [DataMember]
        public string ArticuloOtrosProdSobrePT
        {
            get { return _articuloOtrosProdSobrePT; }
            set { _articuloOtrosProdSobrePT = value; }
        }

        [DataMember]
           public string ArticuloOtrosProd1SobrePT
        {
            get { return _articuloOtrosProd1SobrePT; }
            set { _articuloOtrosProd1SobrePT = value; }
        }

        /// <summary>
        /// Backing fields for the nine properties above. The booleans start false, the decimals
        /// start at 0 and the strings start null.
        /// </summary>
        private bool _manejaMermaSobrePT;
        private bool _manejaOtrosProdSobrePT;
        private bool _manejaOtrosProd1SobrePT;
        private decimal _factorMermaSobrePT;
        private decimal _factorOtrosProdSobrePT;
        private decimal _factorOtrosProd1SobrePT;
        private string _articuloMermaSobrePT;
        private string _articuloOtrosProdSobrePT;
        private string _articuloOtrosProd1SobrePT;

        #endregion

        #region Reglas tasa 0% para Pelletra
        /// <summary>
        /// Backed by a field that is explicitly initialized to false, as declared below.
        /// </summary>
        [DataMember]
        public bool AplicaTasaCeroPelletra
        {
            get { return _aplicaTasaCeroPelletra; }
            set { _aplicaTasaCeroPelletra = value; }
        }

        /// <summary>
        /// The explicit false matches the default value of bool. Field initializers do not run when
        /// DataContractSerializer rebuilds the object, but that changes nothing here because the
        /// default is also false.
        /// </summary>
        private bool _aplicaTasaCeroPelletra = false;

        #endregion

        #region Embalaje

        /// <summary>
        /// Backed by _solicitaNumeroGuia, which is declared further down together with
        /// _noFraccionar and _noAfectarListaPrecioEnCompra.
        /// </summary>
        [DataMember]
        public bool SolicitaNumeroGuia
        {
            get { return _solicitaNumeroGuia; }
            set { _solicitaNumeroGuia = value; }
        }

        #endregion

        #region agrupador

        private AgrupadorArticulo _agrupador;
        [DataMember]
        public AgrupadorArticulo Agrupador
        {
            get { return _agrupador; }
            set { _agrupador = value; }
        }

        #endregion

        [DataMember]
        public bool NoAfectarListaPrecioEnCompra
        {
            get { return _noAfectarListaPrecioEnCompra; }
            set { _noAfectarListaPrecioEnCompra = value; }
        }


        [DataMember]
        public bool NoFraccionar
        {
            get { return _noFraccionar; }
            set { _noFraccionar = value; }
        }


        private string _fichaTecnica;
        [DataMember]
        public string FichaTecnica
        {
            get { return _fichaTecnica; }
            set { _fichaTecnica = value; }
        }

        /// <summary>
        /// Backing fields for NoFraccionar, NoAfectarListaPrecioEnCompra and SolicitaNumeroGuia.
        /// They are declared after the properties that use them and all start false.
        /// </summary>
        private bool _noFraccionar;
        private bool _noAfectarListaPrecioEnCompra;
        private bool _solicitaNumeroGuia;
        

        private string _referenciaCodigo;
        [DataMember]
        public string ReferenciaCodigo
        {
            get { return _referenciaCodigo; }
            set { _referenciaCodigo = value; }
        }


        /// <summary>
        /// CapacidadCodigo and CantidadPorCaja are ints that default to 0. They are not tied to
        /// UnidadMedidaEmbalaje or UnidadMedidaCapacidad.
        /// </summary>
        private int _capacidadCodigo;
        [DataMember]
        public int CapacidadCodigo
        {
            get { return _capacidadCodigo; }
            set { _capacidadCodigo = value; }
        }


        private int _cantidadPorCaja;
        [DataMember]
        public int CantidadPorCaja
        {
            get { return _cantidadPorCaja; }
            set { _cantidadPorCaja = value; }
        }


        /// <summary>
        /// UnidadMedidaEmbalaje and UnidadMedidaCapacidad are separate references that start null,
        /// and both are distinct from UnidadMedidaUno and UnidadMedidaCompra.
        /// </summary>
        private UnidadMedida _unidadMedidaEmbalaje;
        [DataMember]
        public UnidadMedida UnidadMedidaEmbalaje
        {
            get { return _unidadMedidaEmbalaje; }
            set { _unidadMedidaEmbalaje = value; }
        }


        /// <summary>
        /// VidaDeAnaquel and LimiteConsumo are plain ints that default to 0. This class does not
        /// compare them with FechaCaducidad.
        /// </summary>
        private int _vidaDeAnaquel;
        [DataMember]
        public int VidaDeAnaquel
        {
            get { return _vidaDeAnaquel; }
            set { _vidaDeAnaquel = value; }
        }


        private int _limiteConsumo;
        [DataMember]
        public int LimiteConsumo
        {
            get { return _limiteConsumo; }
            set { _limiteConsumo = value; }
        }


        private decimal _densidad;
        [DataMember]
        public decimal Densidad
        {
            get { return _densidad; }
            set { _densidad = value; }
        }


        private decimal _rendimiento;
        [DataMember]
        public decimal  Rendimiento
        {
            get { return _rendimiento; }
            set { _rendimiento = value; }
        }


        /// <summary>
        /// ClasificacionDeVenta, a string, and ClasificaciondeVentas, a ClasificacionVentaTipos
        /// object, differ only in letter case and type. They are separate fields, so code must
        /// choose the right one explicitly.
        /// </summary>
        private string _clasificacionDeVenta;
        [DataMember]
        public string ClasificacionDeVenta
        {
            get { return _clasificacionDeVenta; }
            set { _clasificacionDeVenta = value; }
        }


        private UnidadMedida  _unidadMedidaCapacidad;
        [DataMember]
        public UnidadMedida UnidadMedidaCapacidad
        {
            get { return _unidadMedidaCapacidad; }
            set { _unidadMedidaCapacidad = value; }
        }


        private ClasificacionVentaTipos  _clasificaciondeVentas;
        [DataMember]
        public ClasificacionVentaTipos ClasificaciondeVentas
        {
            get { return _clasificaciondeVentas; }
            set { _clasificaciondeVentas = value; }
        }


        private FraccionArancelaria _fraccionArancelaria;
        [DataMember]
        public FraccionArancelaria FraccionArancelaria
        {
            get { return _fraccionArancelaria; }
            set { _fraccionArancelaria = value; }
        }


        /// <summary>
        /// Initialized to an empty string. As with RutaImagen1, the initializer is skipped when the
        /// object is deserialized, so a payload without this member leaves it null.
        /// </summary>
        private string _strClaveProdServ  = "";
        [DataMember]
        public string StrClaveProdServ
        {
            get { return _strClaveProdServ; }
            set { _strClaveProdServ = value; }
        }


        /// <summary>
        /// SaldoPresupuestos is a stored value, not a sum over HistoricoPresupuestos. Nothing here
        /// recomputes it when that list changes.
        /// </summary>
        private decimal _saldoPresupuestos;
        [DataMember]
        public decimal SaldoPresupuestos
        {
            get { return _saldoPresupuestos; }
            set { _saldoPresupuestos = value; }
        }


        /// <summary>
        /// SaldoCuentaContable is likewise stored, not read from CuentaContablePoliza or any other
        /// account member.
        /// </summary>
        private decimal _saldoCuentaContable;
        [DataMember]
        public decimal SaldoCuentaContable
        {
            get { return _saldoCuentaContable; }
            set { _saldoCuentaContable = value; }
        }


        private bool _pedirNumeroPersonasEnVentas;
        [DataMember]
        public bool PedirNumeroPersonasEnVentas
        {
            get { return _pedirNumeroPersonasEnVentas; }
            set { _pedirNumeroPersonasEnVentas = value; }

        }


        private bool _seUsaEnEcommerce;
        [DataMember]
        public bool SeUsaEnEcommerce
        {
            get { return _seUsaEnEcommerce; }
            set { _seUsaEnEcommerce = value; }
        }


        private bool _pedirImpuestoCompra;
        [DataMember]
        public bool PedirImpuestoCompra 
        { 
            get { return _pedirImpuestoCompra; } 
            set { _pedirImpuestoCompra = value; } 
        }


        private bool _enviarMensajeAlVender;
        [DataMember]
        public bool EnviarMensajeAlVender
        {
            get { return _enviarMensajeAlVender; }
            set { _enviarMensajeAlVender = value; }
        }

        private bool _pedirUnidadMedidaEnEmisionCompra;
        [DataMember]
        public bool PedirUnidadMedidaEnEmisionCompra
        {
            get { return _pedirUnidadMedidaEnEmisionCompra; }
            set { _pedirUnidadMedidaEnEmisionCompra = value; }
        }

        private bool _aplicaDecretoFranja;
        [DataMember]
        public bool AplicaDecretoFranja
        {
            get { return _aplicaDecretoFranja; }
            set { _aplicaDecretoFranja = value; }
        }

        private decimal _porcientoDiferenciaEntreCostosActualAnterior;
        [DataMember]
        public decimal PorcientoDiferenciaEntreCostosActualAnterior 
        {
            get { return _porcientoDiferenciaEntreCostosActualAnterior; }
            set { _porcientoDiferenciaEntreCostosActualAnterior = value; }
        }


        /// <summary>
        /// The explicit null matches the reference-type default. The property returns null until a
        /// TipoCargaCombustible is assigned.
        /// </summary>
        private TipoCargaCombustible  _tipoCargaCombustible  = null;
        [DataMember]
        public TipoCargaCombustible TipoCargaCombustible 
        {
            get { return _tipoCargaCombustible; }
            set { _tipoCargaCombustible = value; }
        }


         /// <summary>
         /// AntesultimoDigitoClave is a string while UltimoDigitoClave below is an int. Their names
         /// pair up, but the two values are not interchangeable.
         /// </summary>
         private string _antesultimoDigitoClave;
         [DataMember()]
         public string AntesultimoDigitoClave
         {
             get { return this._antesultimoDigitoClave; }
             set { this._antesultimoDigitoClave = value; }
         }


         private int _comprobantePertenece;
         [DataMember()]
         public int ComprobantePertenece
         {
             get { return this._comprobantePertenece; }
             set { this._comprobantePertenece = value; }
         }

         private int _ultimoDigitoClave;
         [DataMember()]
         public int UltimoDigitoClave
         {
             get { return this._ultimoDigitoClave; }
             set { this._ultimoDigitoClave = value; }
         }
        /// <summary>
        /// Id is a 64-bit number and Clave is a string. Both are serialized, and nothing in this
        /// class derives one from the other. Their fields sit in the block near the end of the
        /// class.
        /// </summary>
        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        /// <summary>
        /// Empresa and Sucursal must be set before ClaveEmpresa or ClaveSucursal is read, because
        /// those getters dereference the fields with no null check.
        /// </summary>
        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember()]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        [DataMember()]
        public bool AbrirDescAdicionalF4
        {
            get { return _abrirDescAdicionalF4; }
            set { _abrirDescAdicionalF4 = value; }
        }

        [DataMember()]
        public bool ManejoOtrosCodigos
        {
            get { return _manejoOtrosCodigos; }
            set { _manejoOtrosCodigos = value; }
        }

        /// <summary>
        /// Printed as the first Si or No entry of the report's opening line.
        /// </summary>
        [DataMember()]
        public bool ManejoDescripcionAdicional
        {
            get { return _manejoDescripcionAdicional; }
            set { _manejoDescripcionAdicional = value; }
        }

        [DataMember()]
        public bool MantenerDescripcionOriginal
        {
            get { return _mantenerDescripcionOriginal; }
            set { _mantenerDescripcionOriginal = value; }
        }

        [DataMember()]
        public bool ManejoDescripcionAdicionalCompras
        {
            get { return _manejoDescripcionAdicionalCompras; }
            set { _manejoDescripcionAdicionalCompras = value; }
        }

        /// <summary>
        /// Neither PredefinirCuentaPredial nor SolicitarCuentaPredial appears in the report. Only
        /// ManejoCuentaPredial and the CuentaPredial text are printed.
        /// </summary>
        [DataMember()]
        public bool PredefinirCuentaPredial
        {
            get { return _predefinirCuentaPredial; }
            set { _predefinirCuentaPredial = value; }
        }

        [DataMember()]
        public bool SolicitarCuentaPredial
        {
            get { return _solicitarCuentaPredial; }
            set { _solicitarCuentaPredial = value; }
        }

        [DataMember()]
        public bool ManejoSerie
        {
            get { return _manejoSerie; }
            set { _manejoSerie = value; }
        }

        [DataMember()]
        public bool ManejoCostoIdentificado
        {
            get { return _manejoCostoIdentificado; }
            set { _manejoCostoIdentificado = value; }
        }

        [DataMember()]
        public bool ManejoLotes
        {
            get { return _manejoLotes; }
            set { _manejoLotes = value; }
        }

        [DataMember()]
        public bool EsProductoSecundarioEnProduccion
        {
            get { return _esProductoSecundarioEnProduccion; }
            set { _esProductoSecundarioEnProduccion = value; }
        }

        [DataMember()]
        public bool EsCalculoInversoEnProduccion
        {
            get { return _esCalculoInversoEnProduccion; }
            set { _esCalculoInversoEnProduccion = value; }
        }

        /// <summary>
        /// ManejoInfoAduanera and ManejoInfoAduaneraNoVentas further up are separate flags. Only
        /// this one is printed by the report.
        /// </summary>
        [DataMember()]
        public bool ManejoInfoAduanera
        {
            get { return _manejoInfoAduanera; }
            set { _manejoInfoAduanera = value; }
        }

        [DataMember()]
        public bool ManejoCuentaPredial
        {
            get { return _manejoCuentaPredial; }
            set { _manejoCuentaPredial = value; }
        }

        /// <summary>
        /// In the report, a non-null CuentaPredial is printed followed by two spaces, and a null
        /// one becomes a single space. An empty string therefore prints as just the two spaces.
        /// </summary>
        [DataMember()]
        public string CuentaPredial
        {
            get { return _cuentaPredial; }
            set { _cuentaPredial = value; }
        }

        [DataMember()]
        public bool ManejoColor
        {
            get { return _manejoColor; }
            set { _manejoColor = value; }
        }

        [DataMember()]
        public bool ManejoTalla
        {
            get { return _manejoTalla; }
            set { _manejoTalla = value; }
        }

        /// <summary>
        /// The report reads CodigosExtras and treats null and whitespace-only text alike, using
        /// Trim before comparing with empty.
        /// </summary>
        [DataMember()]
        public string CodigosExtras
        {
            get { return _codigosExtras; }
            set { _codigosExtras = value; }
        }

        /// <summary>
        /// ClaseArticulo, TipoArticulo, Categoria, Linea and CuentaSAInventario feed the
        /// classification line of the report. Each contributes only when it is non-null.
        /// </summary>
        [DataMember()]
     
        public ClaseArticulo ClaseArticulo
        {
            get { return _claseArticulo; }
            set { _claseArticulo = value; }
        }

        [DataMember()]
        public TipoArticulo TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }

        [DataMember()]
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        /// <summary>
        /// The derived properties treat the assigned Linea as the sub-line: ClaveSubLinea returns
        /// its Clave, while ClaveLinea, NombreLinea and LineaImpresionLinea read its Padre.
        /// </summary>
        [DataMember()]
        public Linea Linea
        {
            get { return _linea; }
            set { _linea = value; }
        }

        [DataMember()]
        public CuentaInventario CuentaSAInventario
        {
            get { return _cuentaSAInventario; }
            set { _cuentaSAInventario = value; }
        }

        /// <summary>
        /// The report prints Localizacion only when it has non-whitespace text, behind a fixed
        /// warehouse-location label.
        /// </summary>
        [DataMember()]
        public string Localizacion
        {
            get { return _localizacion; }
            set { _localizacion = value; }
        }

        [DataMember()]
        public Moneda MonedaDelPrecio
        {
            get { return _monedaDelPrecio; }
            set { _monedaDelPrecio = value; }
        }

        [DataMember()]
        public UnidadMedida UnidadMedidaUno
        {
            get { return _unidadMedidaUno; }
            set { _unidadMedidaUno = value; }
        }

        /// <summary>
        /// NumeroDecimalesUno is a non-nullable decimal, while NumeroDecimalesDos and
        /// NumeroDecimalesCompra are nullable. In the report, String.Format renders a null count as
        /// empty text.
        /// </summary>
        [DataMember()]
        public decimal NumeroDecimalesUno
        {
            get { return _numeroDecimalesUno; }
            set { _numeroDecimalesUno = value; }
        }

        [DataMember()]
        public UnidadMedida UnidadMedidaDos
        {
            get { return _unidadMedidaDos; }
            set { _unidadMedidaDos = value; }
        }

        [DataMember()]
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }


        [DataMember()]
        public Nullable<decimal> NumeroDecimalesDos
        {
            get { return _numeroDecimalesDos; }
            set { _numeroDecimalesDos = value; }
        }

        [DataMember()]
        public IList<ArticuloHistoricoOferta> HistoricosOferta
        {
            get { return _historicosOfertas; }
            set {_historicosOfertas = value;}
        }

        [DataMember()]
        public CuentaCompra CuentaCompra
        {
            get { return _cuentaCompra; }
            set { _cuentaCompra = value; }
        }

        /// <summary>
        /// PorcentajeSobreCompraSugerida, MultiploParaCompraSugerida and
        /// DiasSobrePtoReordenParaCompraSugerida are nullable and never printed by the report. Null
        /// here is distinct from 0.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> PorcentajeSobreCompraSugerida
        {
            get { return _porcentajeSobreCompraSugerida; }
            set { _porcentajeSobreCompraSugerida = value; }
        }

        /// <summary>
        /// The report treats null and zero alike, and either one hides the value. Nothing checks
        /// that Minimo stays at or below Maximo, or that Reorden falls between them.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> Maximo
        {
            get { return _maximo; }
            set { _maximo = value; }
        }

        [DataMember()]
        public Nullable<decimal> Minimo
        {
            get { return _minimo; }
            set { _minimo = value; }
        }

        [DataMember()]
        public Nullable<decimal> Reorden
        {
            get { return _reorden; }
            set { _reorden = value; }
        }

        /// <summary>
        /// CantidadComprar is an int? while the stock limits are decimal?, so any quantity math
        /// that mixes them needs a conversion.
        /// </summary>
        [DataMember()]
        public Nullable<int> CantidadComprar
        {
            get { return _cantidadComprar; }
            set { _cantidadComprar = value; }
        }

        [DataMember()]
        public Nullable<decimal> MultiploParaCompraSugerida
        {
            get { return _multiploParaCompraSugerida; }
            set { _multiploParaCompraSugerida = value; }
        }

        [DataMember()]
        public Nullable<decimal> DiasSobrePtoReordenParaCompraSugerida
        {
            get { return _diasSobrePtoReordenParaCompraSugerida; }
            set { _diasSobrePtoReordenParaCompraSugerida = value; }
        }

        [DataMember()]
        public Nullable<int> DiasFrecuenciaCompra
        {
            get { return _diasFrecuenciaCompra; }
            set { _diasFrecuenciaCompra = value; }
        }

        [DataMember()]
        public Nullable<int> DiasSurtidoProveedor
        {
            get { return _diasSurtidoProveedor; }
            set { _diasSurtidoProveedor = value; }
        }

        [DataMember()]
        public UnidadMedida UnidadMedidaCompra
        {
            get { return _unidadMedidaCompra; }
            set { _unidadMedidaCompra = value; }
        }

        [DataMember()]
        public Nullable<int> NumeroDecimalesCompra
        {
            get { return _numeroDecimalesCompra; }
            set { _numeroDecimalesCompra = value; }
        }

        [DataMember()]
        public Nullable<decimal> UnidadVentaCompra
        {
            get { return _unidadVentaCompra; }
            set { _unidadVentaCompra = value; }
        }

        /// <summary>
        /// Backed by _saleComptraSugerida. The report always prints this flag, whatever its value.
        /// </summary>
        [DataMember()]
        public bool SaleCompraSugerida
        {
            get { return _saleComptraSugerida; }
            set { _saleComptraSugerida = value; }
        }

        [DataMember()]
        public bool EsProrrateable
        {
            get { return _esProrrateable; }
            set { _esProrrateable = value; }
        }

        /// <summary>
        /// The report prints Costo and Existencia only when they are non-zero, so a zero cost or
        /// zero stock is left out rather than shown as 0.
        /// </summary>
        [DataMember()]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        [DataMember()]
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        /// <summary>
        /// DescuentoPreviamenteAsignado and IdDescuentoPreviamenteAsignado are stored separately. A
        /// non-zero amount does not require a non-zero id here.
        /// </summary>
        [DataMember()]
        public decimal DescuentoPreviamenteAsignado
        {
            get { return _descuentoPreviamenteAsignado; }
            set { _descuentoPreviamenteAsignado = value; }
        }

        [DataMember()]
        public int IdDescuentoPreviamenteAsignado
        {
            get { return _idDescuentoPreviamenteAsignado; }
            set { _idDescuentoPreviamenteAsignado = value; }
        }

        [DataMember()]
        public string CodigoEspecialProveedor
        {
            get { return _codigoEspecialProveedor; }
            set { _codigoEspecialProveedor = value; }
        }

        [DataMember()]
        public string ArticuloKitHereda
        {
            get { return _articuloKitHereda; }
            set { _articuloKitHereda = value; }
        }

        /// <summary>
        /// May be null. ClaveProveedor then returns 0 and NombreProveedor returns a fixed message
        /// instead of throwing.
        /// </summary>
        [DataMember()]
        public ProveedorDTO ProveedorAsignado 
        {
            get { return _proveedorAsignado; }
            set { _proveedorAsignado = value; }
        }

        /// <summary>
        /// Always printed in the report as Si or No, at the end of the currency-and-units line.
        /// </summary>
        [DataMember()]
        public bool SalidasSinExistencia 
        {
            get { return _salidasSinExistencia; }
            set { _salidasSinExistencia = value; }
        }

        /// <summary>
        /// Each entry in this list contributes its own report text to DetalleReporteCompleto. A
        /// null or empty list skips that section.
        /// </summary>
        [DataMember()]
        public IList<Presupuesto> HistoricoPresupuestos
        {
            get { return _historicoPresupuesto; }
            set { _historicoPresupuesto = value; }
        }

        /// <summary>
        /// Disponibles is a list of EspecialArticulo, unrelated to the nine fixed Disponible1 to
        /// Disponible9 slots. The report visits only the fixed slots.
        /// </summary>
        [DataMember()]
        public IList<EspecialArticulo> Disponibles
        {
            get { return _disponibles; }
            set { _disponibles = value; }
        }

        [DataMember()]
        public bool NoImprimirEnFactura
        {
            get
            {
                return _noImprimirEnFactura;
            }
            set
            {
                _noImprimirEnFactura = value;
            }
        }

        /// <summary>
        /// The getter rebuilds the whole report on every read from the current member values, and
        /// the empty setter discards any assignment. The property has no DataMember, so it is not
        /// serialized. Sections are joined with newlines, and each optional section is appended
        /// only when its builder ended up non-empty, so an article with no classification, purchase
        /// days or stock limits gets fewer lines rather than blank ones.
        /// </summary>
        public string DetalleReporteCompleto
        {
            get
            {
                // ret collects the finished sections in a fixed order: flags, classification,
                // sales account and location, currency and units, purchase days, stock limits and
                // cost, purchase unit, purchase flags, budget history, the nine Disponible slots,
                // and finally InformacionGenerica.
                StringBuilder ret = new StringBuilder();

                string codigos = "";
                if (CodigosExtras != null && CodigosExtras.Trim() != "")
                {
                    codigos = "Códigos extras: " + CodigosExtras;
                }
                // The opening line is always written. Each boolean becomes Si or No, so
                // ManejoSerie true and ManejoColor false produce Número de Serie: Si  Color: No.
                // The two format literals join with no separator, so the text after the predial
                // account depends on the spacing that the CuentaPredial argument supplies. The
                // trailing newline starts the next section on its own line.
                ret.Append(
                    String.Format(
                          "Descripción adicional al Facturar: {0}  Número de Serie: {1}  Color: {2}  Cuenta Predial: {3} {4}"
                        + "Información aduanera: {5}  Talla: {6}  Costo Identificado: {7}  {8} \n",
                        ManejoDescripcionAdicional ? "Si" : "No",
                        ManejoSerie ? "Si" : "No",
                        ManejoColor ? "Si" : "No",
                        ManejoCuentaPredial ? "Si" : "No",
                        CuentaPredial != null ? CuentaPredial + "  " : " ",
                        ManejoInfoAduanera ? "Si" : "No",
                        ManejoTalla ? "Si" : "No",
                        ManejoCostoIdentificado ? "Si" : "No",
                        ManejoLotes ? "Si" : "No",
                        codigos));

                // Each classification object that is present adds its Clave and Nombre followed by
                // two spaces. Linea instead adds its LineaImpresion behind a Línea label.
                StringBuilder classificacion = new StringBuilder();

                if (ClaseArticulo != null)
                {
                    classificacion.Append(String.Format("{0} {1}  ",
                    ClaseArticulo.Clave.ToString(), ClaseArticulo.Nombre));
                }
                if (TipoArticulo != null)
                {
                    classificacion.Append(String.Format("{0} {1}  ",
                    TipoArticulo.Clave.ToString(), TipoArticulo.Nombre));
                }
                if (Categoria != null)
                {
                    classificacion.Append(String.Format("{0} {1}  ",
                    Categoria.Clave.ToString(), Categoria.Nombre));
                }
                if (Linea != null)
                {
                    classificacion.Append("Línea: " + Linea.LineaImpresion + "  ");
                }
                if (CuentaSAInventario != null)
                {
                    classificacion.Append(String.Format("{0} {1}  ",
                        CuentaSAInventario.Clave.ToString(), CuentaSAInventario.Nombre));
                }
                // Appended only when at least one of the five references was non-null, so no empty
                // classification line is written.
                if (classificacion.ToString() != "")
                {
                    ret.Append(classificacion.ToString() + "\n");
                }

                // This builder combines CuentaVenta with the location text on one line, and is
                // skipped when neither is present.
                StringBuilder centVentas = new StringBuilder();

                if (CuentaVenta != null)
                {
                    centVentas.Append(String.Format("{0} {1}  ",
                        CuentaVenta.Clave.ToString(), CuentaVenta.Nombre));
                }

                if (Localizacion != null && Localizacion.Trim() != "")
                {
                    centVentas.Append("Localización dentro del almacén: " + Localizacion);
                }
                if (centVentas.ToString() != "")
                {
                    ret.Append(centVentas.ToString() + "\n");
                }

                // The currency and unit entries are optional, but the salidas flag is always
                // appended at the end. This builder is therefore never empty, and the check below
                // always passes.
                StringBuilder otros = new StringBuilder();

                if (MonedaDelPrecio != null)
                {
                    otros.Append(String.Format("{0} {1}  ",
                        MonedaDelPrecio.Clave.ToString(), MonedaDelPrecio.Nombre));
                }
                if (UnidadMedidaUno != null)
                {
                    // For example, a unit with Clave 3, Nombre Pieza and NumeroDecimalesUno 2
                    // renders as 3 Pieza Número de decimales: 2 followed by two spaces.
                    otros.Append(
                        String.Format("{0} {1} Número de decimales: {2}  ",
                        UnidadMedidaUno.Clave.ToString(), UnidadMedidaUno.Nombre, NumeroDecimalesUno));
                }
                if (UnidadMedidaDos != null)
                {
                    otros.Append(String.Format("{0} {1} Número de decimales: {2}  ",
                        UnidadMedidaDos.Clave.ToString(), UnidadMedidaDos.Nombre, NumeroDecimalesDos));
                }
                otros.Append(String.Format(" Permitir salidas sin existencia: {0}", SalidasSinExistencia ? "Si" : "No"));

                if (otros.ToString() != "")  
                {
                    ret.Append(otros.ToString() + "\n");
                }


                // A null nullable int compares unequal to 0, so the null test is what keeps .Value
                // from being read on an empty value. With DiasFrecuenciaCompra 15 and
                // DiasSurtidoProveedor null, the line reads Días frecuencia Compra: 15.
                StringBuilder subRetCompra = new StringBuilder();

                if (DiasFrecuenciaCompra != null && DiasFrecuenciaCompra != 0)
                {
                    subRetCompra.Append(string.Format(" Días frecuencia Compra: {0}", DiasFrecuenciaCompra.Value));
                }
                if (DiasSurtidoProveedor != null && DiasSurtidoProveedor != 0)
                {
                    subRetCompra.Append(string.Format(" Días de surtido del Proveedor: {0}", DiasSurtidoProveedor.Value));
                }
                
                if (subRetCompra.ToString() != "")
                {
                    ret.Append(subRetCompra.ToString() + "\n");
                }

                // Maximo, Minimo, Reorden and CantidadComprar follow the same null-and-zero rule,
                // and Costo, being non-nullable, only has to be non-zero. With Maximo 100, Minimo
                // 0 and Costo 12.50, the line shows Máximo: 100 and then Costo: 12.50, with
                // decimals formatted in the current culture.
                StringBuilder cantidadesCompra = new StringBuilder();

                if (Maximo != null && Maximo != 0)
                {
                    cantidadesCompra.Append(String.Format(" Máximo: {0}  ", Maximo.Value));
                }
                if (Minimo != null && Minimo != 0)
                {
                    cantidadesCompra.Append(String.Format(" Mínimo: {0}  ", Minimo.Value));
                }
                if (Reorden != null && Reorden != 0)
                {
                    cantidadesCompra.Append(String.Format(" Punto de Reorden: {0}  ", Reorden.Value));
                }
                if (CantidadComprar != null && CantidadComprar != 0)
                {
                    cantidadesCompra.Append(string.Format(" Cantidad a Comprar: {0}  ", CantidadComprar.Value));
                }
                if (Costo != 0)
                {
                    cantidadesCompra.Append(String.Format(" Costo: {0}  ", Costo));
                }

                if (cantidadesCompra.ToString() != "")
                {
                    ret.Append(cantidadesCompra.ToString() + "\n");
                }

                StringBuilder subRetCompraSugerida = new StringBuilder();

                // The purchase unit prints its key, name and NumeroDecimalesCompra, which appears
                // empty when null. UnidadVentaCompra is added only when it is non-null and
                // non-zero.
                if (UnidadMedidaCompra != null)
                {
                    subRetCompraSugerida.Append(String.Format("{0} {1} Numero de decimales: {2}  ",
                        UnidadMedidaCompra.Clave.ToString(), UnidadMedidaCompra.Nombre, NumeroDecimalesCompra));
                }

                if (UnidadVentaCompra != null && UnidadVentaCompra != 0)
                {
                    subRetCompraSugerida.Append(string.Format(
                    "Número de Unidades: {0}  ",
                        UnidadVentaCompra.Value));
                }

                if (subRetCompraSugerida.ToString() != "")
                {
                    ret.Append(subRetCompraSugerida.ToString() + "\n");
                }

                // This section always carries the compra sugerida, prorrateable and
                // purchase-description flags, so it is always appended. Existencia is inserted
                // after the first flag only when it is non-zero.
                StringBuilder subRetCompra2 = new StringBuilder();

                subRetCompra2.Append(String.Format("Sale en compra sugerida: {0}  ",
                    SaleCompraSugerida ? "Si" : "No"));

                if (Existencia != 0)
                {
                    subRetCompra2.Append(String.Format("Existencia: {0}  ", Existencia));
                }
                
                subRetCompra2.Append(String.Format("Es prorrateable en costeo: {0}  ",
                    EsProrrateable ? "Si" : "No"));

                subRetCompra2.Append(String.Format("Descripción adicional al comprar: {0}  ",
                    ManejoDescripcionAdicionalCompras ? "Si" : "No"));

                if (subRetCompra2.ToString() != "")             
                {
                    ret.Append(subRetCompra2.ToString() + "\n");
                }

                // Each budget entry's report text is appended back to back with no separator. The
                // heading is written only when the combined text is non-empty, so a list whose
                // entries all report empty text adds nothing.
                if (HistoricoPresupuestos != null && HistoricoPresupuestos.Count > 0)
                {
                    StringBuilder subdetallePresupuestos = new StringBuilder();
                    foreach (Presupuesto p in HistoricoPresupuestos)
                    {
                        subdetallePresupuestos.Append(p.DetalleReporteCompleto);
                    }
                    if (subdetallePresupuestos.ToString() != "")
                    {
                        ret.Append(String.Format("Histórico de Presupuesto Anual: {0}\n", subdetallePresupuestos.ToString()));
                    }
                }

                // cuantos starts at 0 and is threaded through FormatoDisponibles: each call
                // receives the running value and its return replaces it. The slots are therefore
                // processed strictly in order 1 to 9, and the index argument matches the slot
                // number.
                StringBuilder subRetEspeciales = new StringBuilder();
                int cuantos = 0;

                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible1, 1);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible2, 2);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible3, 3);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible4, 4);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible5, 5);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible6, 6);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible7, 7);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible8, 8);
                cuantos = FormatoDisponibles(subRetEspeciales, cuantos, Disponible9, 9);

                // Appended only when at least one slot wrote text into subRetEspeciales.
                if (subRetEspeciales.ToString() != "")
                {
                    ret.Append(subRetEspeciales.ToString() + "\n");
                }

                // InformacionGenerica is dereferenced with no null check, so it must be assigned
                // before the report is read. Its own report text always closes the output,
                // followed by a newline.
                ret.Append(this.InformacionGenerica.DetalleReporteCompleto + "\n");
                
                return ret.ToString();
            }
            // Assignments are ignored, and the getter always recomputes the text.
            set { }
        }

        #region Propiedades no mapeadas a La BD

        /// <summary>
        /// Unlike the computed properties that follow, this member carries DataMember and is
        /// serialized. DetalleReporteCompleto requires it to be non-null.
        /// </summary>
        [DataMember()]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// Reads Clave from the assigned Empresa with no null guard, so Empresa must be set before
        /// this is read. ClaveProveedor and ClaveCategoria instead fall back to 0.
        /// </summary>
        public int ClaveEmpresa
        {
            get { return _empresa.Clave; }
        }

        /// <summary>
        /// Has the same precondition as ClaveEmpresa: Sucursal must be assigned, or reading this
        /// throws NullReferenceException.
        /// </summary>
        public int ClaveSucursal
        {
            get { return _sucursal.Clave; }
        }

        /// <summary>
        /// Returns 0 when no supplier is assigned, so 0 stands for "no supplier". A supplier whose
        /// own Clave is 0 cannot be told apart from that case.
        /// </summary>
        public int ClaveProveedor
        {
            get
            {
                if (_proveedorAsignado == null)
                {
                    return 0;
                }
                return _proveedorAsignado.Clave;
            }
        }

        /// <summary>
        /// Falls back to the fixed text Sin proveedor asignado rather than null or empty, so the
        /// result can be printed directly.
        /// </summary>
        public string NombreProveedor
        {
            get
            {
                if (_proveedorAsignado == null)
                {
                    return "Sin proveedor asignado";
                }
                return _proveedorAsignado.Nombre;
            }
        }

        /// <summary>
        /// Returns 0 when Categoria is null, and the category's Clave otherwise.
        /// </summary>
        public int ClaveCategoria
        {
            get
            {
                if (_categoria == null)
                {
                    return 0;
                }
                return _categoria.Clave;
            }
        }

        /// <summary>
        /// Returns the Clave of the assigned Linea itself, or 0 when there is none.
        /// </summary>
        public int ClaveSubLinea
        {
            get
            {
                if (_linea == null)
                {
                    return 0;
                }
                return _linea.Clave;
            }
        }

        public int ClaveLinea
        {
            get
            {
                if (_linea != null)
                {
                    if (_linea.Padre == null)
                    {
                        return 0;
                    }
                    return _linea.Padre.Clave;
                }
                return 0;
            }
        }

        /// <summary>
        /// Uses the same two-level lookup as ClaveLinea, returning empty text instead of 0 when
        /// either level is absent.
        /// </summary>
        public string NombreLinea
        {
            get
            {
                if (_linea != null)
                {
                    if (_linea.Padre == null)
                    {
                        return "";
                    }
                    return _linea.Padre.Nombre;
                }
                return "";
            }
        }

        /// <summary>
        /// Returns the parent's LineaImpresion. The report, by contrast, prints the LineaImpresion
        /// of the assigned Linea itself, so the two can differ.
        /// </summary>
        public string LineaImpresionLinea
        {
            get
            {
                if (_linea != null)
                {
                    if (_linea.Padre == null)
                    {
                        return "";
                    }
                    return _linea.Padre.LineaImpresion;
                }
                return "";
            }
        }

        /// <summary>
        /// Left-pads the unit key with zeros to at least three characters and joins the
        /// abbreviation with a hyphen: Clave 7 with Abreviacion PZA gives 007-PZA. A key longer
        /// than three digits, such as 1234, is kept whole because PadLeft never truncates. Returns
        /// empty text when no sales unit is set.
        /// </summary>
        public string UnidadMedidaVentaReporte
        {
            get
            {
                if (_unidadMedidaUno == null)
                {
                    return "";
                }
                return _unidadMedidaUno.Clave.ToString().PadLeft(3, '0') + "-" + _unidadMedidaUno.Abreviacion;
            }
        }

        /// <summary>
        /// Uses the same padding and hyphen format as UnidadMedidaVentaReporte, but applied to
        /// UnidadMedidaCompra, and returns empty text when no purchase unit is set.
        /// </summary>
        public string UnidadMedidaCompraReporte
        {
            get
            {
                if (_unidadMedidaCompra == null)
                {
                    return "";
                }
                return _unidadMedidaCompra.Clave.ToString().PadLeft(3, '0') + "-" + _unidadMedidaCompra.Abreviacion;
            }
        }

        #endregion

        /// <summary>
        /// Backing fields for the core properties from Id onward. Reference and nullable fields
        /// start null and value-type fields start at their defaults, so every list property returns
        /// null until assigned.
        /// </summary>
        private long _id;
        private string _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private string _nombre;
        private string _nombreCorto;
        private bool _abrirDescAdicionalF4;
        private bool _manejoOtrosCodigos;
        private bool _manejoDescripcionAdicional;
        private bool _mantenerDescripcionOriginal;
        private bool _manejoSerie;
        private bool _manejoCostoIdentificado;
        private bool _manejoLotes;
        private bool _esProductoSecundarioEnProduccion;
        private bool _esCalculoInversoEnProduccion;
        private bool _manejoInfoAduanera;
        private bool _manejoCuentaPredial;
        private string _cuentaPredial;
        private bool _manejoColor;
        private bool _manejoTalla;
        private bool _predefinirCuentaPredial;
        private bool _solicitarCuentaPredial;
        private bool _manejoDescripcionAdicionalCompras;
        private string _codigosExtras;
        private ClaseArticulo _claseArticulo;
        private TipoArticulo _tipoArticulo;
        private CategoriaArticulo _categoria;
        private Linea _linea;
        private CuentaInventario _cuentaSAInventario;
        private string _localizacion;
        private Moneda _monedaDelPrecio;
        private UnidadMedida _unidadMedidaUno;
        private decimal _numeroDecimalesUno;
        private UnidadMedida _unidadMedidaDos;
        private CuentaVenta _cuentaVenta;
        private Nullable<decimal> _numeroDecimalesDos;
        private IList<ArticuloHistoricoOferta> _historicosOfertas;
        private CuentaCompra _cuentaCompra;
        private Nullable<decimal> _porcentajeSobreCompraSugerida;
        private Nullable<decimal> _maximo;
        private Nullable<decimal> _minimo;
        private Nullable<decimal> _reorden;
        private Nullable<int> _cantidadComprar;
        private Nullable<decimal> _multiploParaCompraSugerida;
        private Nullable<decimal> _diasSobrePtoReordenParaCompraSugerida;
        private Nullable<int> _diasFrecuenciaCompra;
        private Nullable<int> _diasSurtidoProveedor;
        private UnidadMedida _unidadMedidaCompra;
        private Nullable<int> _numeroDecimalesCompra;
        private Nullable<decimal> _unidadVentaCompra;
        private bool _saleComptraSugerida;
        private bool _esProrrateable;
        private decimal _costo;
        private decimal _existencia;
        private decimal _descuentoPreviamenteAsignado;
        private int _idDescuentoPreviamenteAsignado;
        private string _codigoEspecialProveedor;
        private string _articuloKitHereda;
        private ProveedorDTO _proveedorAsignado;
        private bool _salidasSinExistencia;
        private IList<Presupuesto> _historicoPresupuesto;
        private InformacionGenerica _informacionGenerica;
        private IList<EspecialArticulo> _disponibles;
        private bool _noImprimirEnFactura;
        /// <summary>
        /// Backing field for Disponible1. Each of the nine Disponible slots is declared as its
        /// field followed by its property.
        /// </summary>
        private Disponible _disponible1;

        /// <summary>
        /// The nine slots are fixed members rather than a list. DetalleReporteCompleto visits them
        /// by number, 1 through 9.
        /// </summary>
        [DataMember()]
        public Disponible Disponible1
        {
            get { return _disponible1; }
            set { _disponible1 = value; }
        }
        private Disponible _disponible2;

        [DataMember()]
        public Disponible Disponible2
        {
            get { return _disponible2; }
            set { _disponible2 = value; }
        }
        private Disponible _disponible3;

        [DataMember()]
        public Disponible Disponible3
        {
            get { return _disponible3; }
            set { _disponible3 = value; }
        }
        private Disponible _disponible4;

        [DataMember()]
        public Disponible Disponible4
        {
            get { return _disponible4; }
            set { _disponible4 = value; }
        }
        private Disponible _disponible5;

        [DataMember()]
        public Disponible Disponible5
        {
            get { return _disponible5; }
            set { _disponible5 = value; }
        }
        private Disponible _disponible6;

        [DataMember()]
        public Disponible Disponible6
        {
            get { return _disponible6; }
            set { _disponible6 = value; }
        }
        private Disponible _disponible7;

        [DataMember()]
        public Disponible Disponible7
        {
            get { return _disponible7; }
            set { _disponible7 = value; }
        }
        private Disponible _disponible8;

        [DataMember()]
        public Disponible Disponible8
        {
            get { return _disponible8; }
            set { _disponible8 = value; }
        }
        private Disponible _disponible9;

        [DataMember()]
        public Disponible Disponible9
        {
            get { return _disponible9; }
            set { _disponible9 = value; }
        }
        #region Localizacion
        /// <summary>
        /// An auto-property without DataMember, so DataContractSerializer leaves it out of the
        /// payload. After a serialization round trip it reads false, whatever was set before.
        /// </summary>
        public bool NoGeneraCosto { get; set; }
        #endregion
    }
}
