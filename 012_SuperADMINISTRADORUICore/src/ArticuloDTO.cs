/*
 * Holds one article's data as a long list of get/set properties, each backed by a private field,
 * on a class that derives from PropertyChange. Most setters store the value and then call the
 * inherited RaisePropertyChange with the property's name as a string. A group of conversion,
 * by-product and budget properties only store the value and make no such call. No setter checks
 * ranges, compares against the old value or derives one property from another, so each property
 * returns exactly what a caller last assigned. The constructor only gives HistoricosPrecioVenta an
 * empty list, so the other reference properties start as null (StrClaveProdServ starts non-null)
 * and value-type properties start at their defaults.
 */
using System.Collections.Generic;
using System.Windows;
using System.Collections;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// The class has no methods apart from the constructor. Callers may read and write the
    /// properties in any order. No property's value depends on another, so a caller that needs
    /// related values to match, such as a flag and its data, must set each one itself.
    /// </summary>
    public class ArticuloDTO : PropertyChange
    {
        // Datos del Articulo
        long _id;
        /// <summary>
        /// These are the backing fields for Clave, Nombre, ClaveNombre, NombreCorto, EsProrrateable
        /// and PesoEnKilos, whose properties are declared much further down. Renaming a field here
        /// also means editing that distant property.
        /// </summary>
        string _clave;
        string _nombre;
        /// <summary>
        /// ClaveNombre has its own stored field and is not built from _clave and _nombre. Setting
        /// Clave or Nombre leaves it unchanged, so any code that wants it to match must assign it
        /// separately.
        /// </summary>
        string _claveNombre;
        string _nombreCorto;
        bool _esProrrateable;
        decimal _pesoEnKilos;

        /// <summary>
        /// This is the backing field for the TipoCargaCombustible property declared just before the
        /// constructor. It stays null until that setter runs.
        /// </summary>
        TipoCargaCombustible _tipoCargaCombustible;


        /// <summary>
        /// This one raises a notification when set. Its counterpart ArticuloListaEspecialPTP, near
        /// the end of the class, only stores its value.
        /// </summary>
        ArticuloListaEspecialCS _articuloListaEspecialCS;
        public ArticuloListaEspecialCS ArticuloListaEspecialCS
        {
            get { return _articuloListaEspecialCS; }
            set
            {
                _articuloListaEspecialCS = value;
                // The name string is typed by hand and is not taken from the member. Renaming the
                // property without editing this literal leaves the property and the name it
                // reports out of step.
                RaisePropertyChange("ArticuloListaEspecialCS");
            }
        }

        bool _esProductoSecundarioEnProduccion;
        public bool EsProductoSecundarioEnProduccion
        {
            get { return _esProductoSecundarioEnProduccion; }
            set
            {
                // The setter calls RaisePropertyChange on every assignment, even when the new
                // value equals the old one. The same holds for every other notifying setter in the
                // class.
                _esProductoSecundarioEnProduccion = value;
                RaisePropertyChange("EsProductoSecundarioEnProduccion");
            }
        }

        /// <summary>
        /// This flag is independent of EsProductoSecundarioEnProduccion. Both can be true at once,
        /// because the class does not keep them exclusive.
        /// </summary>
        bool _esCalculoInversoEnProduccion;
        public bool EsCalculoInversoEnProduccion
        {
            get { return _esCalculoInversoEnProduccion; }
            set
            {
                _esCalculoInversoEnProduccion = value;
                RaisePropertyChange("EsCalculoInversoEnProduccion");
            }
        }

        bool _esRetencionDevolucionGobierno;
        public bool EsRetencionDevolucionGobierno
        {
            get { return _esRetencionDevolucionGobierno; }
            set
            {
                _esRetencionDevolucionGobierno = value;
                RaisePropertyChange("EsRetencionDevolucionGobierno");
            }
        }

        bool _usarLayout;
        public bool UsarLayout
        {
            get { return _usarLayout; }
            set
            {
                _usarLayout = value;
                RaisePropertyChange("UsarLayout");
            }
        }

        /// <summary>
        /// This flag and NumeroDecimalesUno are stored separately. Setting this one true does not
        /// reset NumeroDecimalesUno, and the reverse is also true.
        /// </summary>
        bool _noManejaDecimales;
        public bool NoManejaDecimales
        {
            get { return _noManejaDecimales; }
            set
            {
                _noManejaDecimales = value;
                RaisePropertyChange("NoManejaDecimales");
            }
        }

        bool _esPrecioFijo;
        public bool EsPrecioFijo
        {
            get { return _esPrecioFijo; }
            set
            {
                _esPrecioFijo = value;
                RaisePropertyChange("EsPrecioFijo");
            }
        }

        /// <summary>
        /// This is free text with no format check. It is separate from CuentaContablePolizaCompras
        /// and CuentaContableProduccion, and setting one of them does not touch the others.
        /// </summary>
        string _cuentaContablePoliza;
        public string CuentaContablePoliza
        {
            get { return _cuentaContablePoliza; }
            set
            {
                _cuentaContablePoliza = value;
                RaisePropertyChange("CuentaContablePoliza");
            }
        }

        /// <summary>
        /// This holds null until assigned. Code that reads members through it has to allow for an
        /// article whose category was never set.
        /// </summary>
        CategoriaArticulo _categoria;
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
        /// ListaDePrecio and ListaDePrecioPromocion share a type but are independent references.
        /// They may point to the same object, and assigning one never changes the other.
        /// </summary>
        ListaDePrecio _listaDePrecio;
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set
            {
                _listaDePrecio = value;
                RaisePropertyChange("ListaDePrecio");
            }
        }


        ListaDePrecio _listaDePrecioPromocion;
        public ListaDePrecio ListaDePrecioPromocion
        {
            get { return _listaDePrecioPromocion; }
            set
            {
                _listaDePrecioPromocion = value;
                RaisePropertyChange("ListaDePrecioPromocion");
            }
        }


        PoliticaDescuento _politicaDescuento;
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
        /// ImpuestoLista and ImpuestoActual are separate ArticuloImpuestoAplicable references. The
        /// class never copies one into the other, so they can differ until a caller aligns them.
        /// </summary>
        ArticuloImpuestoAplicable _impuestoLista;
        public ArticuloImpuestoAplicable ImpuestoLista
        {
            get { return _impuestoLista; }
            set
            {
                _impuestoLista = value;
                RaisePropertyChange("ImpuestoLista");
            }
        }


        ArticuloImpuestoAplicable _impuestoActual;
        public ArticuloImpuestoAplicable ImpuestoActual
        {
            get { return _impuestoActual; }
            set
            {
                _impuestoActual = value;
                RaisePropertyChange("ImpuestoActual");
            }
        }


        /// <summary>
        /// No relation is enforced among PrecioLista, PrecioBase, PrecioMinimo, Costo, CostoLista
        /// and CostoFinal. Each one defaults to 0 and holds whatever decimal it was given.
        /// </summary>
        decimal _precioLista;
        public decimal PrecioLista
        {
            get { return _precioLista; }
            set
            {
                _precioLista = value;
                RaisePropertyChange("PrecioLista");
            }
        }


        bool _esAnticipo;
        public bool EsAnticipo
        {
            get { return _esAnticipo; }
            set
            {
                _esAnticipo = value;
                RaisePropertyChange("EsAnticipo");
            }
        }


        /// <summary>
        /// This flag is not tied to ArticuloKit. It can be true while ArticuloKit is still null,
        /// and the reverse is also possible.
        /// </summary>
        bool _esProductoKit;
        public bool EsProductoKit
        {
            get { return _esProductoKit; }
            set
            {
                _esProductoKit = value;
                RaisePropertyChange("EsProductoKit");
            }
        }

        /// <summary>
        /// UnidadMedidaCompra is one of many UnidadMedida properties here. They are independent
        /// references that may share one object and start as null.
        /// </summary>
        UnidadMedida _unidadMedidaCompra;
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
        /// OpcionConversion1 and OpcionConversion2 notify when set, unlike the ValorConversion and
        /// Conversion properties further down.
        /// </summary>
        bool _opcionConversion1;
        public bool OpcionConversion1
        {
            get { return _opcionConversion1; }
            set
            {
                _opcionConversion1 = value;
                RaisePropertyChange("OpcionConversion1");
            }
        }

        bool _opcionConversion2;
        public bool OpcionConversion2
        {
            get { return _opcionConversion2; }
            set
            {
                _opcionConversion2 = value;
                RaisePropertyChange("OpcionConversion2");
            }
        }

        /// <summary>
        /// This list reference is not created by the constructor, so it is null on a new instance
        /// until a caller assigns one.
        /// </summary>
        ListaArticuloKIT _articuloKit;
        public ListaArticuloKIT ArticuloKit
        {
            get { return _articuloKit; }
            set
            {
                _articuloKit = value;
                RaisePropertyChange("ArticuloKit");
            }
        }

        /// <summary>
        /// From here down to Conversion1, the setters only store the value and make no
        /// RaisePropertyChange call. Anything that depends on that call is not told when these
        /// values change.
        /// </summary>
        bool _activarConversiones;
        public bool ActivarConversiones
        {
            get { return _activarConversiones; }
            set { _activarConversiones = value; }
        }

        /// <summary>
        /// This is stored independently of ActivarConversiones. Either flag can be set without the
        /// other.
        /// </summary>
        bool _activarConversionesCompras;
        public bool ActivarConversionesCompras
        {
            get { return _activarConversionesCompras; }
            set { _activarConversionesCompras = value; }
        }

        /// <summary>
        /// The four values are declared from 4 down to 1 and each defaults to 0. The class sets up
        /// no link between a ValorConversion value and a Conversion unit, and performs no
        /// conversion itself.
        /// </summary>
        decimal _valorConversion4;
        public decimal ValorConversion4
        {
            get { return _valorConversion4; }
            set { _valorConversion4 = value; }
        }

        decimal _valorConversion3;
        public decimal ValorConversion3
        {
            get { return _valorConversion3; }
            set { _valorConversion3 = value; }
        }

        decimal _valorConversion2;
        public decimal ValorConversion2
        {
            get { return _valorConversion2; }
            set { _valorConversion2 = value; }
        }

        decimal _valorConversion1;
        public decimal ValorConversion1
        {
            get { return _valorConversion1; }
            set { _valorConversion1 = value; }
        }

        /// <summary>
        /// Each Conversion unit starts as null and changes without notification. Reading a member
        /// through one that was never assigned throws a NullReferenceException.
        /// </summary>
        UnidadMedida _conversion4;
        public UnidadMedida Conversion4
        {
            get { return _conversion4; }
            set { _conversion4 = value; }
        }

        UnidadMedida _conversion3;
        public UnidadMedida Conversion3
        {
            get { return _conversion3; }
            set { _conversion3 = value; }
        }

        UnidadMedida _conversion2;
        public UnidadMedida Conversion2
        {
            get { return _conversion2; }
            set { _conversion2 = value; }
        }

        UnidadMedida _conversion1;
        public UnidadMedida Conversion1
        {
            get { return _conversion1; }
            set { _conversion1 = value; }
        }

        /// <summary>
        /// This reference is independent of the CuentaContable text properties. Setting it does not
        /// fill them in, and setting them does not fill it in.
        /// </summary>
        CuentaVenta _cuentaVenta;
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set
            {
                _cuentaVenta = value;
                RaisePropertyChange("CuentaVenta");
            }
        }

        /// <summary>
        /// PredefinirCuentaPredial, SolicitarCuentaPredial and CuentaPredial are stored separately.
        /// Both flags can be true together, and CuentaPredial can stay null whatever the flags
        /// hold.
        /// </summary>
        bool _predefinirCuentaPredial;
        public bool PredefinirCuentaPredial
        {
            get { return _predefinirCuentaPredial; }
            set
            {
                _predefinirCuentaPredial = value;
                RaisePropertyChange("PredefinirCuentaPredial");
            }
        }

        bool _solicitarCuentaPredial;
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
        /// ClaseArticulo and TipoArticulo are independent references. Neither is checked against
        /// the other or against Categoria.
        /// </summary>
        ClaseArticulo _claseArticulo;
        public ClaseArticulo ClaseArticulo
        {
            get { return _claseArticulo; }
            set
            {
                _claseArticulo = value;
                RaisePropertyChange("ClaseArticulo");
            }
        }

        TipoArticulo _tipoArticulo;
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
        /// UnidadMedidaUno and UnidadMedidaDos may reference the same UnidadMedida object. The
        /// class does not require them to differ.
        /// </summary>
        UnidadMedida _unidadMedidaUno;
        public UnidadMedida UnidadMedidaUno
        {
            get { return _unidadMedidaUno; }
            set
            {
                _unidadMedidaUno = value;
                RaisePropertyChange("UnidadMedidaUno");
            }
        }

        UnidadMedida _unidadMedidaDos;
        public UnidadMedida UnidadMedidaDos
        {
            get { return _unidadMedidaDos; }
            set
            {
                _unidadMedidaDos = value;
                RaisePropertyChange("UnidadMedidaDos");
            }
        }

        /// <summary>
        /// This reads and writes the _esProrrateable field declared at the top of the class, not a
        /// field beside it.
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
        /// No range check is made, so zero or negative weights are stored as given. For example,
        /// assigning -2.5 stores -2.5.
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


        bool _noImprimirEnFactura;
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
        /// This is free text that starts as null. It is not cleared when SolicitarCuentaPredial or
        /// PredefinirCuentaPredial becomes false.
        /// </summary>
        string _cuentaPredial;
        public string CuentaPredial
        {
            get { return _cuentaPredial; }
            set
            {
                _cuentaPredial = value;
                RaisePropertyChange("CuentaPredial");
            }
        }

        bool _manejoDescripcionAdicionalCompras;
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
        /// This is a separate flag from ManejoDescripcionAdicionalCompras. Setting one does not
        /// change the other.
        /// </summary>
        bool _manejoDescripcionAdicionalComprasF8;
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
        /// Because the type is nullable, null stays distinct from 0. A new instance holds null, and
        /// readers must check HasValue before using Value.
        /// </summary>
        decimal? _multiploParaCompraSugerida;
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
        /// This is held as a decimal, not an int. A value such as 2.5 is accepted as it stands.
        /// </summary>
        decimal _numeroDecimalesUno;
        public decimal NumeroDecimalesUno
        {
            get { return _numeroDecimalesUno; }
            set
            {
                _numeroDecimalesUno = value;
                RaisePropertyChange("NumeroDecimalesUno");
            }
        }

        decimal _costoLista;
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
        /// This is held as a string and has no connection to ArticuloKit or EsProductoKit.
        /// </summary>
        string _articuloKitHereda;
        public string ArticuloKitHereda
        {
            get { return _articuloKitHereda; }
            set
            {
                _articuloKitHereda = value;
                RaisePropertyChange("ArticuloKitHereda");
            }
        }

        /// <summary>
        /// This starts as null and accepts any text. The compras, produccion and poliza account
        /// strings are each set on their own.
        /// </summary>
        string _cuentaContablePolizaCompras;
        public string CuentaContablePolizaCompras
        {
            get { return _cuentaContablePolizaCompras; }
            set
            {
                _cuentaContablePolizaCompras = value;
                RaisePropertyChange("CuentaContablePolizaCompras");
            }
        }

        string _cuentaContableProduccion;
        public string CuentaContableProduccion
        {
            get { return _cuentaContableProduccion; }
            set
            {
                _cuentaContableProduccion = value;
                RaisePropertyChange("CuentaContableProduccion");
            }
        }

        /// <summary>
        /// This is a string that is not checked against any article Clave. It is stored apart from
        /// UtilizaGastosIndirectosContabilizados.
        /// </summary>
        string _codigoArticuloParaGastosIndirectos;
        public string CodigoArticuloParaGastosIndirectos
        {
            get { return _codigoArticuloParaGastosIndirectos; }
            set
            {
                _codigoArticuloParaGastosIndirectos = value;
                RaisePropertyChange("CodigoArticuloParaGastosIndirectos");
            }
        }

        bool _utilizaGastosIndirectosContabilizados;
        public bool UtilizaGastosIndirectosContabilizados
        {
            get { return _utilizaGastosIndirectosContabilizados; }
            set
            {
                _utilizaGastosIndirectosContabilizados = value;
                RaisePropertyChange("UtilizaGastosIndirectosContabilizados");
            }
        }


        /// <summary>
        /// Several comprobante types are held in one string, and the class neither splits nor
        /// validates it. How the string is encoded is left to the code that writes and reads it.
        /// </summary>
        string _tiposComprobantesSolicitarCondicionEnvaseOrigen;
        public string TiposComprobantesSolicitarCondicionEnvaseOrigen
        {
            get { return _tiposComprobantesSolicitarCondicionEnvaseOrigen; }
            set
            {
                _tiposComprobantesSolicitarCondicionEnvaseOrigen = value;
                RaisePropertyChange("TiposComprobantesSolicitarCondicionEnvaseOrigen");
            }
        }

        /// <summary>
        /// This flag does not clear or require TiposComprobantesSolicitarCondicionEnvaseOrigen. The
        /// two can disagree.
        /// </summary>
        bool _manejoDeCondicionEnvaseOrigen;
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
        /// NoEsParaVenta is independent of the price properties. A price can still be stored while
        /// this is true.
        /// </summary>
        bool _noEsParaVenta;
        public bool NoEsParaVenta
        {
            get { return _noEsParaVenta; }
            set
            {
                _noEsParaVenta = value;
                RaisePropertyChange("NoEsParaVenta");
            }
        }

        bool _noRecostear;
        public bool NoRecostear
        {
            get { return _noRecostear; }
            set
            {
                _noRecostear = value;
                RaisePropertyChange("NoRecostear");
            }
        }

        bool _manejaCuentaContableCompra;
        public bool ManejaCuentaContableCompra
        {
            get { return _manejaCuentaContableCompra; }
            set
            {
                _manejaCuentaContableCompra = value;
                RaisePropertyChange("ManejaCuentaContableCompra");
            }
        }

        bool _manejaCentroCostoCompra;
        public bool ManejaCentroCostoCompra
        {
            get { return _manejaCentroCostoCompra; }
            set
            {
                _manejaCentroCostoCompra = value;
                RaisePropertyChange("ManejaCentroCostoCompra");
            }
        }


        /// <summary>
        /// A percentage is kept as text, so any arithmetic must parse it first. Null or non-numeric
        /// text is accepted here without error.
        /// </summary>
        string _porcentajeUtilidad;
        public string PorcentajeUtilidad
        {
            get { return _porcentajeUtilidad; }
            set
            {
                _porcentajeUtilidad = value;
                RaisePropertyChange("PorcentajeUtilidad");
            }
        }

        /// <summary>
        /// The currency reference is separate from the price values. Changing MonedaDelPrecio does
        /// not convert PrecioLista, PrecioBase or any other amount.
        /// </summary>
        Moneda _monedaDelPrecio;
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
        /// This flag is stored separately from ManejoInfoAduanera, and either can be true on its
        /// own.
        /// </summary>
        bool _manejoInfoAduaneraNoVentas;
        public bool ManejoInfoAduaneraNoVentas
        {
            get { return _manejoInfoAduaneraNoVentas; }
            set
            {
                _manejoInfoAduaneraNoVentas = value;
                RaisePropertyChange("ManejoInfoAduaneraNoVentas");
            }
        }

        bool _imprimirMedidasFormula;
        public bool ImprimirMedidasFormula
        {
            get { return _imprimirMedidasFormula; }
            set
            {
                _imprimirMedidasFormula = value;
                RaisePropertyChange("ImprimirMedidasFormula");
            }
        }

        /// <summary>
        /// This defaults to 0 and is not guarded. If a caller uses it as a divisor, decimal
        /// division by 0 throws DivideByZeroException.
        /// </summary>
        decimal _factorDivisorFormula;
        public decimal FactorDivisorFormula
        {
            get { return _factorDivisorFormula; }
            set
            {
                _factorDivisorFormula = value;
                RaisePropertyChange("FactorDivisorFormula");
            }
        }

        /// <summary>
        /// ManejaMetroCuadrado and ManejaPieCubico are not kept exclusive, so both can be true
        /// together.
        /// </summary>
        bool _manejaMetroCuadrado;
        public bool ManejaMetroCuadrado
        {
            get { return _manejaMetroCuadrado; }
            set
            {
                _manejaMetroCuadrado = value;
                RaisePropertyChange("ManejaMetroCuadrado");
            }
        }

        bool _manejaPieCubico;
        public bool ManejaPieCubico
        {
            get { return _manejaPieCubico; }
            set
            {
                _manejaPieCubico = value;
                RaisePropertyChange("ManejaPieCubico");
            }
        }

        bool _usaFormulacion;
        public bool UsaFormulacion
        {
            get { return _usaFormulacion; }
            set
            {
                _usaFormulacion = value;
                RaisePropertyChange("UsaFormulacion");
            }
        }

        /// <summary>
        /// ReferenciaCodigo, CapacidadCodigo and UnidadMedidaCapacidad are separate properties.
        /// CapacidadCodigo defaults to 0 while the other two start as null.
        /// </summary>
        string _referenciaCodigo;
        public string ReferenciaCodigo
        {
            get { return _referenciaCodigo; }
            set
            {
                _referenciaCodigo = value;
                RaisePropertyChange("ReferenciaCodigo");
            }
        }

        int _capacidadCodigo;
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
        /// This is an int with no range check, so 0 or a negative count is stored as given. It is
        /// independent of UnidadMedidaEmbalaje.
        /// </summary>
        int _cantidadPorCaja;
        public int CantidadPorCaja
        {
            get { return _cantidadPorCaja; }
            set
            {
                _cantidadPorCaja = value;
                RaisePropertyChange("CantidadPorCaja");
            }
        }

        UnidadMedida _unidadMedidaEmbalaje;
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
        /// VidaDeAnaquel and LimiteConsumo are int values that default to 0. The class applies no
        /// unit or bound to them.
        /// </summary>
        int _vidaDeAnaquel;
        public int VidaDeAnaquel
        {
            get { return _vidaDeAnaquel; }
            set
            {
                _vidaDeAnaquel = value;
                RaisePropertyChange("VidaDeAnaquel");
            }
        }

        int _limiteConsumo;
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
        /// Densidad and Rendimiento are plain decimals that default to 0. Nothing here uses them in
        /// a calculation.
        /// </summary>
        decimal _densidad;
        public decimal Densidad
        {
            get { return _densidad; }
            set
            {
                _densidad = value;
                RaisePropertyChange("Densidad");
            }
        }

        decimal _rendimiento;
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
        /// ClasificacionDeVenta (a string) and ClasificaciondeVentas (a ClasificacionVentaTipos)
        /// differ only in the case of one letter and in type. A binding or lookup by name must use
        /// the exact spelling.
        /// </summary>
        string _clasificacionDeVenta;
        public string ClasificacionDeVenta
        {
            get { return _clasificacionDeVenta; }
            set
            {
                _clasificacionDeVenta = value;
                RaisePropertyChange("ClasificacionDeVenta");
            }
        }

        UnidadMedida _unidadMedidaCapacidad;
        public UnidadMedida UnidadMedidaCapacidad
        {
            get { return _unidadMedidaCapacidad; }
            set
            {
                _unidadMedidaCapacidad = value;
                RaisePropertyChange("UnidadMedidaCapacidad");
            }
        }

        ClasificacionVentaTipos _clasificaciondeVentas;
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
        /// The SobrePT members fall into three parallel groups: Maneja flags, Factor decimals and
        /// Articulo strings. None of them notifies on set, and nothing here keeps a flag consistent
        /// with its factor or article.
        /// </summary>
        bool _manejaMermaSobrePT;
        public bool ManejaMermaSobrePT
        {
            get { return _manejaMermaSobrePT; }
            set { _manejaMermaSobrePT = value; }
        }

        bool _manejaOtrosProdSobrePT;
        public bool ManejaOtrosProdSobrePT
        {
            get { return _manejaOtrosProdSobrePT; }
            set { _manejaOtrosProdSobrePT = value; }
        }

        bool _manejaOtrosProd1SobrePT;
        public bool ManejaOtrosProd1SobrePT
        {
            get { return _manejaOtrosProd1SobrePT; }
            set { _manejaOtrosProd1SobrePT = value; }
        }

        /// <summary>
        /// The factors default to 0 and have no range check, so negative values are kept.
        /// </summary>
        decimal _factorMermaSobrePT;
        public decimal FactorMermaSobrePT
        {
            get { return _factorMermaSobrePT; }
            set { _factorMermaSobrePT = value; }
        }

        decimal _factorOtrosProdSobrePT;
        public decimal FactorOtrosProdSobrePT
        {
            get { return _factorOtrosProdSobrePT; }
            set { _factorOtrosProdSobrePT = value; }
        }

        decimal _factorOtrosProd1SobrePT;
        public decimal FactorOtrosProd1SobrePT
        {
            get { return _factorOtrosProd1SobrePT; }
            set { _factorOtrosProd1SobrePT = value; }
        }

        /// <summary>
        /// These strings start as null and are not checked against any article.
        /// </summary>
        string _articuloMermaSobrePT;
        public string ArticuloMermaSobrePT
        {
            get { return _articuloMermaSobrePT; }
            set { _articuloMermaSobrePT = value; }
        }

        string _articuloOtrosProdSobrePT;
        public string ArticuloOtrosProdSobrePT
        {
            get { return _articuloOtrosProdSobrePT; }
            set { _articuloOtrosProdSobrePT = value; }
        }

        string _articuloOtrosProd1SobrePT;
        public string ArticuloOtrosProd1SobrePT
        {
            get { return _articuloOtrosProd1SobrePT; }
            set { _articuloOtrosProd1SobrePT = value; }
        }

        /// <summary>
        /// The budget name and the two balances are stored without notification. The balances are
        /// not computed here; they hold whatever value was assigned.
        /// </summary>
        string _nombreCuentaContablePresupuesto;
        public string NombreCuentaContablePresupuesto
        {
            get { return _nombreCuentaContablePresupuesto; }
            set { _nombreCuentaContablePresupuesto = value; }
        }

        decimal _saldoPresupuestos;
        public decimal SaldoPresupuestos
        {
            get { return _saldoPresupuestos; }
            set { _saldoPresupuestos = value; }
        }

        decimal _saldoCuentaContable;
        public decimal SaldoCuentaContable
        {
            get { return _saldoCuentaContable; }
            set { _saldoCuentaContable = value; }
        }

        /// <summary>
        /// This setter only stores the value and makes no RaisePropertyChange call, unlike
        /// ArticuloListaEspecialCS.
        /// </summary>
        ArticuloListaEspecialPTP _articuloListaEspecialPTP;
        public ArticuloListaEspecialPTP ArticuloListaEspecialPTP
        {
            get { return _articuloListaEspecialPTP; }
            set { _articuloListaEspecialPTP = value; }
        }

        /// <summary>
        /// This reads and writes the _tipoCargaCombustible field declared near the top of the
        /// class.
        /// </summary>
        public TipoCargaCombustible TipoCargaCombustible
        {
            get
            {
                return _tipoCargaCombustible;
            }
            set
            {
                _tipoCargaCombustible = value;
                RaisePropertyChange("TipoCargaCombustible");
            }
        }

        /// <summary>
        /// This constructor is the only place where a default collection is created. Precios,
        /// ArticuloKit and the other reference properties are left as null.
        /// </summary>
        public ArticuloDTO()
        {
            // The _historicosPrecioVenta field has no initializer, so this test is true on every
            // new instance.
            if (HistoricosPrecioVenta == null)
            {
                // The value is assigned through the property rather than the field, so
                // RaisePropertyChange is already called once during construction.
                HistoricosPrecioVenta = new ListaArticuloHistoricoPrecioVenta();
            }
        }

        /// <summary>
        /// This is the only string property with an initializer, so it starts non-null. Its setter
        /// still accepts null later.
        /// </summary>
        string _strClaveProdServ = "";
        public string StrClaveProdServ
        {
            get { return _strClaveProdServ; }
            set
            {
                _strClaveProdServ = value;
                RaisePropertyChange("StrClaveProdServ");
            }
        }

        bool _acumulaPuntos;
        public bool AcumulaPuntos
        {
            get { return _acumulaPuntos; }
            set
            {
                _acumulaPuntos = value;
                RaisePropertyChange("AcumulaPuntos");
            }
        }

        bool _aplicaDecretoFranja;
        public bool AplicaDecretoFranja
        {
            get { return _aplicaDecretoFranja; }
            set
            {
                _aplicaDecretoFranja = value;
                RaisePropertyChange("AplicaDecretoFranja");
            }
        }

        bool _enviarMensajeAlVender;
        public bool EnviarMensajeAlVender
        {
            get { return _enviarMensajeAlVender; }
            set
            {
                _enviarMensajeAlVender = value;
                RaisePropertyChange("EnviarMensajeAlVender");
            }
        }

        bool _pedirUnidadMedidaEnEmisionCompra;
        public bool PedirUnidadMedidaEnEmisionCompra
        {
            get { return _pedirUnidadMedidaEnEmisionCompra; }
            set
            {
                _pedirUnidadMedidaEnEmisionCompra = value;
                RaisePropertyChange("PedirUnidadMedidaEnEmisionCompra");
            }
        }

        /// <summary>
        /// PrecioBase and PrecioMinimo are not checked against each other. For example, PrecioBase
        /// 100 with PrecioMinimo 150 is stored exactly as given.
        /// </summary>
        decimal precioBase;
        public decimal PrecioBase
        {
            get { return precioBase; }
            set
            {
                precioBase = value;
                RaisePropertyChange("PrecioBase");
            }
        }

        decimal precioMinimo;
        public decimal PrecioMinimo
        {
            get { return precioMinimo; }
            set
            {
                precioMinimo = value;
                RaisePropertyChange("PrecioMinimo");
            }
        }

        /// <summary>
        /// CostoFinal is stored, not computed from Costo or CostoLista. It changes only when it is
        /// assigned.
        /// </summary>
        decimal _costoFinal;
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
        /// This int identifier is kept separately from the Linea reference. Setting one does not
        /// update the other.
        /// </summary>
        int _idLineaPrimerNivel;
        public int IdLineaPrimerNivel
        {
            get { return _idLineaPrimerNivel; }
            set
            {
                _idLineaPrimerNivel = value;
                RaisePropertyChange("IdLineaPrimerNivel");
            }
        }

        bool _pedirNumeroPersonasEnVentas;
        public bool PedirNumeroPersonasEnVentas
        {
            get { return _pedirNumeroPersonasEnVentas; }
            set
            {
                _pedirNumeroPersonasEnVentas = value;
                RaisePropertyChange("PedirNumeroPersonasEnVentas");
            }
        }

        /// <summary>
        /// ValorConversionComercioExterior and ConversionComercioExterior are independent. The
        /// value defaults to 0 and the unit to null.
        /// </summary>
        decimal _valorConversionComercioExterior;
        public decimal ValorConversionComercioExterior
        {
            get { return _valorConversionComercioExterior; }
            set
            {
                _valorConversionComercioExterior = value;
                RaisePropertyChange("ValorConversionComercioExterior");
            }
        }

        UnidadMedida _conversionComercioExterior;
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
        /// FichaTecnica is free text that starts as null.
        /// </summary>
        string _fichaTecnica;
        public string FichaTecnica
        {
            get { return _fichaTecnica; }
            set
            {
                _fichaTecnica = value;
                RaisePropertyChange("FichaTecnica");
            }
        }

        /// <summary>
        /// This flag does not clear PoliticaDescuento or DescuentoPreviamenteAsignado. Code that
        /// applies discounts has to check it itself.
        /// </summary>
        bool _noPermitirDescuentos;
        public bool NoPermitirDescuentos
        {
            get { return _noPermitirDescuentos; }
            set
            {
                _noPermitirDescuentos = value;
                RaisePropertyChange("NoPermitirDescuentos");
            }
        }

        bool _mantenerDescripcionOriginal;
        public bool MantenerDescripcionOriginal
        {
            get { return _mantenerDescripcionOriginal; }
            set
            {
                _mantenerDescripcionOriginal = value;
                RaisePropertyChange("MantenerDescripcionOriginal");
            }
        }

        bool _noAfectarListaPrecioEnCompra;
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
        /// This grouping reference starts as null and is independent of Linea and Categoria.
        /// </summary>
        AgrupadorArticulo _agrupador;
        public AgrupadorArticulo Agrupador
        {
            get { return _agrupador; }
            set
            {
                _agrupador = value;
                RaisePropertyChange("Agrupador");
            }
        }

        /// <summary>
        /// This reads and writes the _id field declared at the very top of the class. A new
        /// instance holds 0 until it is assigned.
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
        /// Clave and Nombre are not checked for null, emptiness or uniqueness. Any string,
        /// including null, is stored.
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
        /// NombreCorto has no length limit in this class and is not derived from Nombre.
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
        /// This reads and writes _claveNombre from the top of the class. It is set only through
        /// this setter.
        /// </summary>
        public string ClaveNombre
        {
            get { return _claveNombre; }
            set
            {
                _claveNombre = value;
                RaisePropertyChange("ClaveNombre");
            }
        }

        Linea _linea;
        public Linea Linea
        {
            get { return _linea; }
            set
            {
                _linea = value;
                RaisePropertyChange("Linea");
            }
        }

        /// <summary>
        /// Empresa and Sucursal are independent references. The class does not check that the
        /// branch belongs to the company.
        /// </summary>
        EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        SucursalDTO _sucursal;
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
        /// The constructor does not create this list, so it is null until assigned. Adding or
        /// removing items changes the list in place and does not call RaisePropertyChange; only
        /// replacing the whole reference does.
        /// </summary>
        IList<Precio> _precios;
        public IList<Precio> Precios
        {
            get { return _precios; }
            set
            {
                _precios = value;
                RaisePropertyChange("Precios");
            }
        }

        InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// This is the plain cost value, which defaults to 0. It is stored apart from CostoLista
        /// and CostoFinal.
        /// </summary>
        decimal _costo;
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
        /// This is nullable like MultiploParaCompraSugerida, so null means nothing was set and
        /// stays distinct from 0.
        /// </summary>
        decimal? _unidadVentaCompra;
        public decimal? UnidadVentaCompra
        {
            get { return _unidadVentaCompra; }
            set
            {
                _unidadVentaCompra = value;
                RaisePropertyChange("UnidadVentaCompra");
            }
        }

        CuentaInventario _cuentaSAInventario;
        public CuentaInventario CuentaSAInventario
        {
            get { return _cuentaSAInventario; }
            set
            {
                _cuentaSAInventario = value;
                RaisePropertyChange("CuentaSAInventario");
            }
        }

        /// <summary>
        /// This flag is not checked against Existencia. The class does not block a negative
        /// Existencia whatever the flag holds.
        /// </summary>
        bool _salidasSinExistencia;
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
        /// ManejoSerie, ManejoCostoIdentificado, ManejoLotes and ManejoInfoAduanera are separate
        /// flags. Any combination, including all true, is stored.
        /// </summary>
        bool _manejoSerie;
        public bool ManejoSerie
        {
            get { return _manejoSerie; }
            set
            {
                _manejoSerie = value;
                RaisePropertyChange("ManejoSerie");
            }
        }

        bool _manejoCostoIdentificado;
        public bool ManejoCostoIdentificado
        {
            get { return _manejoCostoIdentificado; }
            set
            {
                _manejoCostoIdentificado = value;
                RaisePropertyChange("ManejoCostoIdentificado");
            }
        }

        bool _manejoLotes;
        public bool ManejoLotes
        {
            get { return _manejoLotes; }
            set
            {
                _manejoLotes = value;
                RaisePropertyChange("ManejoLotes");
            }
        }

        bool _manejoInfoAduanera;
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
        /// Existencia is a plain decimal with no lower bound, so a negative stock value is kept as
        /// given.
        /// </summary>
        decimal _existencia;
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
        /// The discount amount and its id are stored separately. Setting one does not clear or
        /// update the other.
        /// </summary>
        decimal _descuentoPreviamenteAsignado;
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
        /// This identifier is typed decimal, not long like Id, so any comparison with a long key
        /// goes through a numeric conversion.
        /// </summary>
        decimal _idDescuentoPreviamenteAsignado;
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
        /// CodigoEspecialProveedor is independent of ProveedorAsignado. A code can stay while the
        /// provider is null or changed.
        /// </summary>
        string _codigoEspecialProveedor;
        public string CodigoEspecialProveedor
        {
            get { return _codigoEspecialProveedor; }
            set
            {
                _codigoEspecialProveedor = value;
                RaisePropertyChange("CodigoEspecialProveedor");
            }
        }

        ProveedorDTO _proveedorAsignado;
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
        /// Several extra codes share one string, and the class neither splits nor validates it.
        /// </summary>
        string _codigosExtras;
        public string CodigosExtras
        {
            get { return _codigosExtras; }
            set
            {
                _codigosExtras = value;
                RaisePropertyChange("CodigosExtras");
            }
        }

        ListaArticuloHistoricoPrecioVenta _historicosPrecioVenta;
        public ListaArticuloHistoricoPrecioVenta HistoricosPrecioVenta
        {
            get { return _historicosPrecioVenta; }
            // The setter accepts null, so the list the constructor created can later be replaced
            // with null. Readers cannot count on a non-null value after such an assignment.
            set
            {
                _historicosPrecioVenta = value;
                // Like Precios, changes made inside the list itself do not call
                // RaisePropertyChange; only assigning a new reference does.
                RaisePropertyChange("HistoricosPrecioVenta");
            }
        }
    }
}
