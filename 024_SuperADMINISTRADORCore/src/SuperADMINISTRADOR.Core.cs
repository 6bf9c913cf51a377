/*
 * Holds plain data carriers for tax-withholding documents, report rows, bank and purchase-cost
 * summaries, vehicle loads and payables settings; apart from the `Retenciones` constructor, no
 * member computes, validates or changes any value. Most classes carry `[DataContract]`, so under
 * `DataContractSerializer` only their `[DataMember]` properties travel, and any other public
 * property is left out of the payload. Several `ObservableCollection` subclasses add no members of
 * their own, so they only give each row type a named list that raises change notifications. Types
 * such as `EmpresaDTO`, `RetencionEmisor` or `Chofer` are only referenced here, and every property
 * simply stores and returns its backing field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Small lookup item with a numeric `Id`, a string `Clave` and a display `Nombre`, all three
    /// serialized; `Retenciones.TipoImpRet` holds one of these.
    /// </summary>
    [DataContract]
    public class TipoImpRet
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public TipoImpRet()
        {
        }

        [DataMember]
        public int Id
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

    }

    /// <summary>
    /// Root data of one withholding document: issuer, receiver, period, totals, complement,
    /// certificate and seal data, plus cancellation fields. Every property is a `[DataMember]`, so
    /// the whole object graph reachable from here goes onto the wire, including nested DTOs such as
    /// `Empresa` and `Sucursal`.
    /// </summary>
    [DataContract]
    public class Retenciones
    {
        private bool _esVistaPrevia;
        private string _lugarExpRetenc;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobanteVenta;
        private string _serie;
        private TipoPagoRet _tipoPagoRet;
        private TipoRetencion _tipoRetencion;
        private SerieFolioDocumentoDTO _serieFolio;
        private ConstanciaReceptor _constanciaReceptor;
        private TipoImpRet _tipoImpRet;
        private int _id;
        /// <summary>
        /// Unlike `TipoImpRet.Clave`, which is a string, this key is an `int`, so it reads 0 until
        /// it is assigned.
        /// </summary>
        private int _clave;
        private string _version;
        private string _folioInt;
        private string _sello;
        private string _numCert;
        private string _cert;
        /// <summary>
        /// Both dates are nullable, so "not yet issued" and "not cancelled" can be held as null
        /// rather than as `DateTime.MinValue`.
        /// </summary>
        private DateTime? _fechaExp;
        private DateTime? _fechaCancelacion;
        private string _cveRetenc;
        private string _descRetenc;
        private RetencionEmisor _emisor;
        private RetencionReceptor _receptor;
        private RetencionPeriodo _periodo;
        private RetencionTotales _totales;
        private RetencionComplemento _complemento;
        /// <summary>
        /// Plain counter with no link to `Complemento`; it stays 0 unless a caller sets it,
        /// whatever the complement object holds.
        /// </summary>
        private int _complementoNumero;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// The numeric reason id and the text reason are stored apart, and nothing here keeps them
        /// in step; setting one leaves the other as it was.
        /// </summary>
        private int _motivoCancelacionId;
        private string _motivoCancelacion;
        private string _folioSustitucion;

        /// <summary>
        /// Gives a new instance a version string and four child objects, so a caller can write, for
        /// example, `r.Totales.X` right after `new Retenciones()` without a null check. `Receptor`,
        /// `ConstanciaReceptor`, `InformacionGenerica` and every other reference-type field stay
        /// null. When `DataContractSerializer` rebuilds an instance it does not run this
        /// constructor, so a deserialized object has these defaults only where the payload carried
        /// them.
        /// </summary>
        public Retenciones()
        {
            // Default version for new documents; a caller or the deserialized payload can
            // overwrite it afterwards.
            Version = "1.0";
            // At this point every backing field still holds its default, so this test and the
            // three that follow always succeed and each child object is always created. The checks
            // go through the public properties, so they read the same fields the setters write.
            if (Periodo == null)
            {
                Periodo = new RetencionPeriodo();
            };

            if (Totales == null)
            {
                Totales = new RetencionTotales();
            };

            if (Emisor == null)
            {
                Emisor = new RetencionEmisor();
            };

            // Last default child; after this point `Emisor`, `Periodo`, `Totales` and
            // `Complemento` are non-null, while `Receptor` is not created here and stays null.
            if (Complemento == null)
            {
                Complemento = new RetencionComplemento();
            };
        }

        /// <summary>
        /// Stored flag only; nothing in this class reads it, so any preview-versus-final behaviour
        /// has to be applied by the code that uses it.
        /// </summary>
        [DataMember]
        public bool EsVistaPrevia
        {
            get { return _esVistaPrevia; }
            set { _esVistaPrevia = value; }
        }

        [DataMember]
        public string LugarExpRetenc 
        {
            get { return _lugarExpRetenc; }
            set { _lugarExpRetenc = value; }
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
        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public TipoPagoRet TipoPagoRet
        {
            get { return _tipoPagoRet; }
            set { _tipoPagoRet = value; }
        }

        [DataMember]
        public TipoRetencion TipoRetencion
        {
            get { return _tipoRetencion; }
            set { _tipoRetencion = value; }
        }

        /// <summary>
        /// Holds a reference alongside the plain `Serie` string; the two are independent fields and
        /// nothing copies one into the other.
        /// </summary>
        [DataMember]
        public SerieFolioDocumentoDTO SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value;}
        }

        [DataMember]
        public ConstanciaReceptor ConstanciaReceptor
        {
            get { return _constanciaReceptor; }
            set { _constanciaReceptor = value; }
        }

        /// <summary>
        /// References one `TipoImpRet` item; it is null until assigned, because the constructor
        /// does not create it.
        /// </summary>
        [DataMember]
        public TipoImpRet TipoImpRet
        {
            get { return _tipoImpRet; }
            set { _tipoImpRet = value; }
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
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        
        [DataMember]
        public string FolioInt
        {
            get { return _folioInt; }
            set { _folioInt = value; }
        }

        [DataMember]
        public string Sello
        {
            get { return _sello; }
            set { _sello = value; }
        }

        [DataMember]
        public string NumCert
        {
            get { return _numCert; }
            set { _numCert = value; }
        }

        [DataMember]
        public string Cert
        {
            get { return _cert; }
            set { _cert = value; }
        }

        [DataMember]
        public DateTime? FechaExp
        {
            get { return _fechaExp; }
            set { _fechaExp = value; }
        }

        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public string CveRetenc
        {
            get { return _cveRetenc; }
            set { _cveRetenc = value; }
        }

        [DataMember]
        public string DescRetenc
        {
            get { return _descRetenc; }
            set { _descRetenc = value; }
        }

        [DataMember]
        public RetencionEmisor Emisor
        {
            get { return _emisor; }
            set { _emisor = value; }
        }

        [DataMember]
        public RetencionReceptor Receptor
        {
            get { return _receptor; }
            set { _receptor = value; }
        }

        [DataMember]
        public RetencionPeriodo Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }

        [DataMember]
        public RetencionTotales Totales
        {
            get { return _totales; }
            set { _totales = value; }
        }

        [DataMember]
        public RetencionComplemento Complemento
        {
            get { return _complemento; }
            set { _complemento = value; }
        }

        [DataMember]
        public int ComplementoNumero
        {
            get { return _complementoNumero; }
            set { _complementoNumero = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMember]
        public int MotivoCancelacionId
        {
            get { return _motivoCancelacionId; }
            set { _motivoCancelacionId = value; }
        }

        [DataMember]
        public string MotivoCancelacion
        {
            get { return _motivoCancelacion; }
            set { _motivoCancelacion = value; }
        }

        [DataMember]
        public string FolioSustitucion
        {
            get { return _folioSustitucion; }
            set { _folioSustitucion = value; }
        }
        
    }

    /// <summary>
    /// Hour entry without `[DataContract]`; its numeric `Clave` defaults to 0 and its `Nombre` to
    /// null.
    /// </summary>
    public class Hora 
    {
        private int _id;
        private int _clave;
        private string _nombre;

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
    }

    /// <summary>
    /// Binding-friendly list of `Hora` items; `Add`, `Remove` and `Clear` raise `CollectionChanged`
    /// through the base class.
    /// </summary>
    public class ListaHora : ObservableCollection<Hora>
    {
    }

    /// <summary>
    /// Report row for series and folio settings by company, branch and voucher type. Only `Id` and
    /// the four company and branch properties carry `[DataMember]`, so a contract serializer sends
    /// just those five, and every later property arrives with its default value.
    /// </summary>
    [DataContract]
    public class rptSerieFolioCompraEnt
    {
        private int _id;
        private string _empresaClave;
        private string _empresaNombre;
        private string _sucursalClave;
        private string _sucursalNombre;
        private string _ComprobanteClave;
        private string _ComprobanteNombre;
        private string _serieClave;
        private string _serieNombre;
        /// <summary>
        /// The scheme key is numeric while the company, branch, voucher and series keys in this
        /// class are strings.
        /// </summary>
        private int _esquemaClave;
        private string _esquemaNombre;
        

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        [DataMember]
        public string EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public string SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        /// <summary>
        /// From here to the end of the class no member has `[DataMember]`, so these values are
        /// usable in memory but do not travel under the data contract.
        /// </summary>
        public string ComprobanteClave
        {
            get { return _ComprobanteClave; }
            set { _ComprobanteClave = value; }
        }

        public string ComprobanteNombre
        {
            get { return _ComprobanteNombre; }
            set { _ComprobanteNombre = value; }
        }

        public string SerieClave
        {
            get { return _serieClave; }
            set { _serieClave = value; }
        }

        public string SerieNombre
        {
            get { return _serieNombre; }
            set { _serieNombre = value; }
        }

        public int EsquemaClave
        {
            get { return _esquemaClave; }
            set { _esquemaClave = value; }
        }

        public string EsquemaNombre
        {
            get { return _esquemaNombre; }
            set { _esquemaNombre = value; }
        }

        /// <summary>
        /// Auto-properties with compiler-generated backing fields; like the properties above them,
        /// they are outside the data contract.
        /// </summary>
        public int UltimoFolio { get; set; }
        public string NombreLogotipo { get; set; }
        public string Lema { get; set; }
        public string FiltroSucursales { get; set; }
        public string FiltroTipoDoctos { get; set; }
        public string FormatoImpresion { get; set; }
        public string SegundoFormatoImpresion { get; set; }
        public string FormatoAvisoPago { get; set; }
        /// <summary>
        /// The flag and the `Razones` text are independent; setting `Razonar` to false does not
        /// clear `Razones`.
        /// </summary>
        public bool Razonar { get; set; }
        public string Razones { get; set; }
        public string RegimenFiscalClave { get; set; }
        public string RegimenFiscalNombre { get; set; }
        public string ImpuestoClave { get; set; }
        public string ImpuestoNombre { get; set; }
        /// <summary>
        /// Typed as a string rather than a bool; any allowed values are set by whoever fills the
        /// row.
        /// </summary>
        public string ImprimirObservaciones { get; set; }
        public string Fechas { get; set; }
        public string PolizaAgenerar1 { get; set; }
        public string PolizaAgenerar2 { get; set; }
    }

    /// <summary>
    /// Named observable list of `rptSerieFolioCompraEnt` rows; it adds nothing to
    /// `ObservableCollection`.
    /// </summary>
    public class ListarptSerieFolioCompraEnt : ObservableCollection<rptSerieFolioCompraEnt>
    {
    }

    /// <summary>
    /// One article row with per-destination columns held in four separate lists. The lists are not
    /// checked against each other here, so any pairing by index, for example `ClaveDestino[2]` with
    /// `CantidadAsociada[2]`, depends on the code that fills them.
    /// </summary>
    public class DetalleMovimientosInventariosColumnaDestino
    {
        /// <summary>
        /// `long` key, wider than the `int` keys used by most other classes here.
        /// </summary>
        private long _articuloClave;
        private string _articuloNombre;
        private string _unidadNombre;
        /// <summary>
        /// All four lists start null, because the constructor creates none of them, so a caller
        /// must assign each list before calling `Add` on it.
        /// </summary>
        private List<int> _claveDestino;
        private List<string> _nombreDestino;
        private List<decimal> _cantidadAsociada;
        private List<decimal> _importeGasto;

        public DetalleMovimientosInventariosColumnaDestino()
        {
        }

        public long ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        public string UnidadNombre
        {
            get { return _unidadNombre; }
            set { _unidadNombre = value; }
        }

        public List<int> ClaveDestino
        {
            get { return _claveDestino; }
            set { _claveDestino = value; }
        }

        public List<string> NombreDestino
        {
            get { return _nombreDestino; }
            set { _nombreDestino = value; }
        }

        public List<decimal> CantidadAsociada
        {
            get { return _cantidadAsociada; }
            set { _cantidadAsociada = value; }
        }

        public List<decimal> ImporteGasto
        {
            get { return _importeGasto; }
            set { _importeGasto = value; }
        }
    }

    /// <summary>
    /// Item with `Id`, `Clave` and `Nombre` serialized; the attached report object is kept only in
    /// memory.
    /// </summary>
    [DataContract]
    public class DespuesPorDetalleCuentaPorCobrar
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteCuentaPorCobrar _reporteCuentaPorCobrar;

        public DespuesPorDetalleCuentaPorCobrar()
        {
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

        /// <summary>
        /// No `[DataMember]` here, so under the data contract this reference is dropped, and a
        /// deserialized instance has it null.
        /// </summary>
        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar
        {
            get { return _reporteCuentaPorCobrar; }
            set { _reporteCuentaPorCobrar = value; }
        }
    }

    /// <summary>
    /// Observable list of `DespuesPorDetalleCuentaPorCobrar` items, with no members of its own.
    /// </summary>
    public class ListaDespuesPorDetalleCuentaPorCobrar : ObservableCollection<DespuesPorDetalleCuentaPorCobrar>
    {
    }

    /// <summary>
    /// Report row for checking CFDI entries against accounting policy lines. The first fourteen
    /// properties are contract members, and the auto-properties at the end are not.
    /// </summary>
    [DataContract]
    public class rptVerificadorCFDIPoliza
    {
        private long _id;
        private string _poliza;
        private DateTime? _fecha;
        /// <summary>
        /// Line number within the policy; it is stored as given and not checked for range.
        /// </summary>
        private int _renglon;
        private string _receptorRFC;
        private string _receptorNombre;
        private string _emisorRFC;
        private string _emisorNombre;
        private string _cFDI;
        /// <summary>
        /// Nullable like `Fecha`, so a row with no matched CFDI can keep this as null.
        /// </summary>
        private DateTime? _fechaCFDI;
        /// <summary>
        /// Stored as `decimal`, so amounts keep their exact decimal digits with no binary
        /// floating-point rounding.
        /// </summary>
        private decimal _totalImporte;
        private string _uUID;
        private string _cuentaContable;
        private string _estatus;

        public rptVerificadorCFDIPoliza()
        {
        }

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public int Renglon
        {
            get { return _renglon; }
            set { _renglon = value; }
        }

        [DataMember]
        public string ReceptorRFC
        {
            get { return _receptorRFC; }
            set { _receptorRFC = value; }
        }

        /// <summary>
        /// The data member name defaults to the property name, so this one is serialized as
        /// `receptorNombre` with a lowercase r, while `ReceptorRFC` keeps its capital.
        /// </summary>
        [DataMember]
        public string receptorNombre
        {
            get { return _receptorNombre; }
            set { _receptorNombre = value; }
        }

        [DataMember]
        public string EmisorRFC
        {
            get { return _emisorRFC; }
            set { _emisorRFC = value; }
        }

        [DataMember]
        public string EmisorNombre
        {
            get { return _emisorNombre; }
            set { _emisorNombre = value; }
        }

        [DataMember]
        public string CFDI
        {
            get { return _cFDI; }
            set { _cFDI = value; }
        }

        [DataMember]
        public DateTime? FechaCFDI
        {
            get { return _fechaCFDI; }
            set { _fechaCFDI = value; }
        }

        [DataMember]
        public decimal TotalImporte
        {
            get { return _totalImporte; }
            set { _totalImporte = value; }
        }

        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }

        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        /// <summary>
        /// Backed by `_estatus`, but the contract member takes the property name, so it appears as
        /// `EstatusR` in serialized data.
        /// </summary>
        [DataMember]
        public string EstatusR
        {
            get { return _estatus; }
            set { _estatus = value; }
        }

        /// <summary>
        /// None of these auto-properties has `[DataMember]`, so series, folio, tax breakdown and
        /// policy-line values stay in memory only under the data contract.
        /// </summary>
        public string Serie { get; set; }
        public string Folio { get; set; }
        public int NumeroCfdis { get; set; }
        /// <summary>
        /// Plain `decimal` with default 0; nothing here uses it to convert `TotalImporte` or the
        /// tax amounts.
        /// </summary>
        public decimal TipoCambio { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Iva { get; set; }
        public decimal Ieps { get; set; }
        public decimal ImpuestoLocalRetenido { get; set; }
        public decimal ImpuestoLocalTrasladado { get; set; }
        public decimal IvaRetenido { get; set; }
        public decimal IsrRetenido { get; set; }
        public string Concepto { get; set; }
        public string NombreTipoPoliza { get; set; }
        public long NumeroPoliza { get; set; }
        public string NombreCuenta { get; set; }
        /// <summary>
        /// Charge and credit are kept as two amounts, and nothing here nets them or checks that
        /// only one is set.
        /// </summary>
        public decimal ImporteCargo { get; set; }
        public decimal ImporteAbono { get; set; }
    }

    /// <summary>
    /// Observable list of verifier rows, with no members of its own.
    /// </summary>
    public class ListarptVerificadorCFDIPoliza : ObservableCollection<rptVerificadorCFDIPoliza>
    {
    }

    /// <summary>
    /// Locality record without `[DataContract]`; it keeps `Localidad` and `Estado` as free text
    /// next to its own `Clave` and `Nombre`.
    /// </summary>
    public class cp_Localidad
    {
        private int _id;
        private string _clave;
        private string _nombre;
        private string _localidad;
        private string _estado;
        
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }
        
        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
    }

    /// <summary>
    /// One vehicle-load record that links a vehicle, a driver and two helpers. Every property is a
    /// contract member, so the nested `Vehiculo` and `Chofer` objects are serialized with it.
    /// </summary>
    [DataContract]
    public class CargaVehiculoTrans
    {
        private long _id;
        private Vehiculo _vehiculo;
        private Chofer _chofer;
        /// <summary>
        /// Both helpers reuse the `Chofer` type; either one may stay null, because the constructor
        /// assigns nothing.
        /// </summary>
        private Chofer _ayudante;
        private Chofer _ayudante2;
        /// <summary>
        /// The odometer is kept as text, so any numeric parsing or comparison has to happen in the
        /// code that reads it.
        /// </summary>
        private string _odometro;
        /// <summary>
        /// Load volume as `decimal`; it defaults to 0 and no range is enforced.
        /// </summary>
        private decimal _volumen;
        
        public CargaVehiculoTrans()
        {
        }

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        [DataMember]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }
        
        [DataMember]
        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }
        
        [DataMember]
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }
        
        [DataMember]
        public Chofer Ayudante2
        {
            get { return _ayudante2; }
            set { _ayudante2 = value; }
        }

        [DataMember]
        public string Odometro
        {
            get { return _odometro; }
            set { _odometro = value; }
        }
        
        [DataMember]
        public decimal Volumen
        {
            get { return _volumen; }
            set { _volumen = value; }
        }
    }

    /// <summary>
    /// Monthly bank summary row by company, branch and currency, with every field a contract
    /// member.
    /// </summary>
    [DataContract]
    public class AcumuladoBancos
    {
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private string _nombreMes;
        /// <summary>
        /// Print line code and its display name are stored as two separate strings.
        /// </summary>
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        /// <summary>
        /// Opening balance; like the other amounts it is only stored, with no arithmetic in this
        /// class.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _ingresos;
        private decimal _egresos;
        private decimal _saldoActual;
        private int _monedaClave;
        private string _monedaNombre;
        public AcumuladoBancos() { }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public string NombreMes
        {
            get { return _nombreMes; }
            set { _nombreMes = value; }
        }

        [DataMember]
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        [DataMember]
        public string LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal Ingresos
        {
            get { return _ingresos; }
            set { _ingresos = value; }
        }

        [DataMember]
        public decimal Egresos
        {
            get { return _egresos; }
            set { _egresos = value; }
        }

        /// <summary>
        /// Not derived from the other amounts: for example, setting `SaldoAnterior` to 100,
        /// `Ingresos` to 50 and `Egresos` to 30 leaves this at whatever was last assigned, not 120,
        /// so consistency is up to whoever fills the row.
        /// </summary>
        [DataMember]
        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        [DataMember]
        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }

        [DataMember]
        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }
    }

    /// <summary>
    /// Observable list of bank summary rows, with no members of its own.
    /// </summary>
    public class ListaAcumuladoBancos : ObservableCollection<AcumuladoBancos> 
    {
    }


    /// <summary>
    /// Settings for payables payments: a switch for entering an amount, a shortfall-adjustment rule
    /// with a maximum, an account, several charge and credit concepts, and an advance series. The
    /// class has no `[DataContract]`, and no property checks or relates to any other.
    /// </summary>
    public class ConfiguracionPagoCXP
    {
        private int _id;
        private bool _habilitarImporte;
        /// <summary>
        /// `AjustarFaltante` and `ImporteFaltanteMaximo` are stored separately; the maximum is not
        /// checked here, and it keeps its value even when adjusting is turned off.
        /// </summary>
        private bool _ajustarFaltante;
        private decimal _importeFaltanteMaximo;
        private CuentaDeCuentaPorPagar _cuenta;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        private bool _afectaTesoreria;
        /// <summary>
        /// Independent boolean switches that all default to false; nothing here stops combinations
        /// such as `SoloAnticipoSinPagoFactura` together with `AfectaTesoreria`.
        /// </summary>
        private bool _soloAnticipoSinPagoFactura;
        private bool _numMovCXPManual;
        /// <summary>
        /// Three concept references of the same type for three distinct movements, plus `Concepto`
        /// above; each one starts null and is set on its own.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorPagar conceptoCxpAbonoAnt;
        private ConceptoCargoAbonoCuentaPorPagar _concAbonoDismAnt;
        private ConceptoCargoAbonoCuentaPorPagar _concCargoPagFact;
        /// <summary>
        /// Series text for advances; it is unrelated to the series properties of the other classes
        /// here.
        /// </summary>
        private string serieAnticipo;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool HabilitarImporte
        {
            get { return _habilitarImporte; }
            set { _habilitarImporte = value; }
        }

        public bool AjustarFaltante
        {
            get { return _ajustarFaltante; }
            set { _ajustarFaltante = value; }
        }
        
        public decimal ImporteFaltanteMaximo
        {
            get { return _importeFaltanteMaximo; }
            set { _importeFaltanteMaximo = value; }
        }

        public CuentaDeCuentaPorPagar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public bool AfectaTesoreria
        {
            get { return _afectaTesoreria; }
            set { _afectaTesoreria = value; }
        }

        public bool SoloAnticipoSinPagoFactura
        {
            get { return _soloAnticipoSinPagoFactura; }
            set { _soloAnticipoSinPagoFactura = value; }
        }

        public bool NumMovCXPManual
        {
            get { return _numMovCXPManual; }
            set { _numMovCXPManual = value; }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConceptoCxpAbonoAnt
        {
            get { return conceptoCxpAbonoAnt; }
            set { conceptoCxpAbonoAnt = value; }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConcAbonoDismAnt
        {
            get { return _concAbonoDismAnt; }
            set { _concAbonoDismAnt = value; }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConcCargoPagFact
        {
            get { return _concCargoPagFact; }
            set { _concCargoPagFact = value; }
        }

        public string SerieAnticipo
        {
            get { return serieAnticipo; }
            set { serieAnticipo = value; }
        }
    }


	/// <summary>
	/// Purchase and price snapshot for one article: last cost and date, purchase cost, global
	/// stock, public price, change date, average cost and price-list cost, all serialized.
	/// </summary>
	[DataContract]
	public class CompraCosto
	{
        private decimal _ultimoCosto;
        /// <summary>
        /// Non-nullable `DateTime`, unlike the nullable dates elsewhere here, so an unset value
        /// reads as `DateTime.MinValue` rather than null, and callers must treat that value as "no
        /// purchase".
        /// </summary>
        private DateTime _fecUltComp;
        private decimal _costoCompra;
        /// <summary>
        /// Global stock is stored as a `decimal`, so fractional quantities are allowed; the value
        /// is not tied to any of the cost fields.
        /// </summary>
        private decimal _existenciaGlobal;
        private decimal _precioPublico;
        /// <summary>
        /// Also non-nullable, so the same `DateTime.MinValue` default applies when no change date
        /// was assigned.
        /// </summary>
        private DateTime _fechaCambio;
        /// <summary>
        /// Stored figure only; this class does not compute the average from `CostoCompra`,
        /// `UltimoCosto` or `ExistenciaGlobal`.
        /// </summary>
        private decimal _costoPromedio;
        private decimal _costoListaPrecio;

        [DataMember]
        public decimal UltimoCosto
        {
            get { return _ultimoCosto; }
            set { _ultimoCosto = value; }
        }

		[DataMember]
		public DateTime FecUltComp
		{
            get { return _fecUltComp; }
            set { _fecUltComp = value; }
		}

        [DataMember]
        public decimal CostoCompra
        {
            get { return _costoCompra; }
            set { _costoCompra = value; }
        }

        [DataMember]
        public decimal ExistenciaGlobal
        {
            get { return _existenciaGlobal; }
            set { _existenciaGlobal = value; }
        }

        [DataMember]
        public decimal PrecioPublico
        {
            get { return _precioPublico; }
            set { _precioPublico = value; }
        }

        [DataMember]
        public DateTime FechaCambio
        {
            get { return _fechaCambio; }
            set { _fechaCambio = value; }
        }

        [DataMember]
        public decimal CostoPromedio
        {
            get { return _costoPromedio; }
            set { _costoPromedio = value; }
        }

        [DataMember]
        public decimal CostoListaPrecio
        {
            get { return _costoListaPrecio; }
            set { _costoListaPrecio = value; }
        }
	}
}
