/*
 * Holds serializable data for quotations, reconciliation settings, depreciation-policy and
 * sales-commission report parameters, catalog entries, payment promises, bank details, vehicle
 * exit and entry records, and withholding complements. Each non-collection class is a bag of
 * get/set properties over private fields, with no validation, computation or shared state, so a
 * property always returns the last value written to it. Types marked [DataContract] are serialized
 * member by member through their [DataMember] properties, which read and write the backing fields.
 * The ObservableCollection subclasses give some catalog types a named list that raises change
 * notifications. Objects link only by holding references, such as a quotation holding its detail
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections;


namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// Serialization is opt-in: only [DataMember] properties are written. With no Name given, each
	/// element is named after its property, so renaming a property breaks reading data written
	/// under the old name.
	/// </summary>
	[DataContract]
	public class Cotizacion
	{
		private int _id;
		private int _clave;
		private string _nombre;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private Prospecto _prospecto;
		private InformacionGenerica _informacionGenerica;
		/// <summary>
		/// Starts null, not empty, because nothing in the class creates a list; callers must assign
		/// Detalle before adding lines, and readers must treat null as having no lines.
		/// </summary>
		private IList<CotizacionDetalle> _detalle;
		private string _tiempoImplantacion;
		private string _formasPago;
		private string _firma;
		/// <summary>
		/// Status and DescuentoLicencia are plain ints with no range check; any value, negative
		/// included, is stored as given, and both are 0 until set.
		/// </summary>
		private int _status;
		private int _descuentoLicencia;


		/// <summary>
		/// Leaves every field at its default: 0 for ints, null for strings, lists and DTO
		/// references. DataContractSerializer does not call this constructor when it rebuilds an
		/// object, so setup added here would not run for deserialized quotations.
		/// </summary>
		public Cotizacion()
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
		public Prospecto Prospecto
		{
			get { return _prospecto; }
            set { _prospecto = value; }
		}
		[DataMember]
		public InformacionGenerica InformacionGenerica
		{
			get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
		}
		/// <summary>
		/// The setter keeps the caller's list object itself, so later changes the caller makes to
		/// that list show up through Detalle.
		/// </summary>
		[DataMember]
		public IList<CotizacionDetalle> Detalle
		{
			get { return _detalle; }
            set { _detalle = value; }
		}
		[DataMember]
		public string TiempoImplantacion
		{
			get { return _tiempoImplantacion; }
			set { _tiempoImplantacion = value; }
		}
		[DataMember]
		public string FormasPago
		{
			get { return _formasPago; }
            set { _formasPago = value; }
		}
		[DataMember]
		public string Firma
		{
			get { return _firma; }
            set { _firma = value; }
		}
		[DataMember]
		public int Status
		{
			get { return _status; }
			set { _status = value; }
		}
		[DataMember]
		public int DescuentoLicencia
		{
			get { return _descuentoLicencia; }
			set { _descuentoLicencia = value; }
		}
	}

	/// <summary>
	/// Carries reconciliation settings for one company and branch: a period, a treasury account
	/// level, a series and a set of on/off options. It holds no logic, so nothing relates the flags
	/// to each other.
	/// </summary>
	[DataContract]
	public class IndicacionConciliacion
	{
		private int _id;
		private int _clave;
		/// <summary>
		/// Nullable so that no date can be told apart from a real one; a null value is written as
		/// nil rather than as DateTime.MinValue. Nothing checks that FechaFin falls on or after
		/// FechaInicio.
		/// </summary>
		private DateTime? _fechaInicio;
		private DateTime? _fechaFin;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private CuentaTesoreriaNivel _ct;
		/// <summary>
		/// All bool options default to false when never set or when missing from serialized input,
		/// so a false value cannot be told apart from an unset one.
		/// </summary>
		private bool _bancariaDeudora;
		private bool _clienteDeudora;
		private bool _proveedoresAcreedora;
		/// <summary>
		/// Plain int with no range check; 0 until assigned.
		/// </summary>
		private int _digitoDocumento;
		private string _serieArchivo;
		private bool _enDolares;
		private InformacionGenerica _informacionGenerica;
		private IndicacionConciliacionSerie _serie;
		private bool _bloquearCT;
		private bool _lineaImpresion;
		private bool _noImportarReferencia;


		[DataMember]
		public int Id
		{
			get{return _id;}
			set {_id = value;}
		}
		[DataMember]
		public int Clave
		{
			get {return _clave;}
			set {_clave = value;}
		}
		[DataMember]
		public DateTime? FechaInicio
		{
			get {return _fechaInicio;}
			set {_fechaInicio = value;}
		}
		[DataMember]
		public DateTime? FechaFin
		{
			get {return _fechaFin;}
			set {_fechaFin = value;}
		}
		[DataMember]
		public EmpresaDTO Empresa
		{
			get {return _empresa;}
			set {_empresa = value;}
		}
		[DataMember]
		public SucursalDTO Sucursal
		{
			get {return _sucursal;}
			set {_sucursal = value;}
		}
		[DataMember]
		public CuentaTesoreriaNivel Ct
		{
			get {return _ct;}
			set {_ct = value;}
		}
		[DataMember]
		public bool BancariaDeudora
		{
			get {return _bancariaDeudora;}
			set {_bancariaDeudora = value;}
		}
		[DataMember]
		public bool ClienteDeudora
		{
			get {return _clienteDeudora;}
			set {_clienteDeudora = value;}
		}
		[DataMember]
		public bool ProveedoresAcreedora
		{
			get {return _proveedoresAcreedora;}
			set {_proveedoresAcreedora = value;}
		}
		[DataMember]
		public int DigitoDocumento
		{
			get {return _digitoDocumento;}
			set {_digitoDocumento = value;}
		}
		[DataMember]
		public string SerieArchivo
		{
			get {return _serieArchivo;}
			set {_serieArchivo = value;}
		}
		[DataMember]
		public bool EnDolares
		{
			get {return _enDolares;}
			set {_enDolares = value;}
		}
		[DataMember]
		public InformacionGenerica InformacionGenerica
		{
			get {return _informacionGenerica;}
			set {_informacionGenerica = value;}
		}
		[DataMember]
		public IndicacionConciliacionSerie Serie
		{
			get {return _serie;}
			set {_serie = value;}
		}
		[DataMember]
		public bool BloquearCT
		{
			get {return _bloquearCT;}
			set {_bloquearCT = value;}
		}
		[DataMember]
		public bool LineaImpresion
		{
			get {return _lineaImpresion;}
			set {_lineaImpresion = value;}
		}
		[DataMember]
		public bool NoImportarReferencia
		{
			get {return _noImportarReferencia;}
			set {_noImportarReferencia = value;}
		}



		/// <summary>
		/// Declared after the properties but behaves like the other empty constructors: fields keep
		/// their defaults, and it is skipped during deserialization.
		/// </summary>
		public IndicacionConciliacion()
		{
		}
	}

	/// <summary>
	/// Parameter set for a depreciation policy entry tied to a depreciation schedule report; the
	/// schedule's own parameters ride along in ParametrosCedula.
	/// </summary>
	[DataContract]
	public class rptCedulaDepreciacionPolizaUI
	{

		private int _idEmpresa;
		private int _idSucursal;
		private int _tipoPolizaId;
		private int _numeroPoliza;
		/// <summary>
		/// Not nullable, so an unset value is DateTime.MinValue rather than null; code reading it
		/// cannot tell not set apart from that value.
		/// </summary>
		private DateTime _fechaPoliza;
		private string _concepto;
		/// <summary>
		/// No range check: Mes = 13 or 0 is stored as given, and Anio stays 0 until assigned.
		/// </summary>
		private int _mes;

		/// <summary>
		/// PolizaDia and PolizaEjercicio are independent flags; nothing stops both from being true
		/// or both false.
		/// </summary>
		private bool _polizaDia;
		private bool _polizaEjercicio;
		private int _anio;
		/// <summary>
		/// Nested parameter object, null until assigned and serialized as a child element when
		/// present.
		/// </summary>
		private rptCedulaDepreciacionUI _parametrosCedula;

		/// <summary>
		/// Defaults to false; like the other flags it has no effect inside this class.
		/// </summary>
		private bool _sinActivos;


		public rptCedulaDepreciacionPolizaUI()
		{
		}
        [DataMember]
		public int IdEmpresa
		{
			get { return _idEmpresa; }
			set { _idEmpresa = value; }
		}
		[DataMember]
		public int IdSucursal
		{
			get { return _idSucursal; }
			set { _idSucursal = value; }
		}
		[DataMember]
		public int TipoPolizaId
		{
			get { return _tipoPolizaId; }
			set { _tipoPolizaId = value; }
		}
		[DataMember]
		public int NumeroPoliza
		{
			get { return _numeroPoliza; }
			set { _numeroPoliza = value; }
		}
		[DataMember]
		public DateTime FechaPoliza
		{
			get { return _fechaPoliza; }
			set { _fechaPoliza = value; }
		}
		[DataMember]
		public string Concepto
		{
			get { return _concepto; }
			set { _concepto = value; }
		}
		[DataMember]
		public int Mes
		{
			get { return _mes; }
			set { _mes = value; }
		}
		[DataMember]
		public bool PolizaDia
		{
			get { return _polizaDia; }
			set { _polizaDia = value; }
		}
		[DataMember]
		public bool PolizaEjercicio
		{
			get { return _polizaEjercicio; }
			set { _polizaEjercicio = value; }
		}
		[DataMember]
		public int Anio
		{
			get { return _anio; }
			set { _anio = value; }
		}
		[DataMember]
		public rptCedulaDepreciacionUI ParametrosCedula
		{
			get { return _parametrosCedula; }
			set { _parametrosCedula = value; }
		}
		[DataMember]
		public bool SinActivos
		{
			get { return _sinActivos; }
			set { _sinActivos = value; }
		}
	}

	/// <summary>
	/// Unlike its neighbours, this class has no [DataContract] or [DataMember] attributes and no
	/// declared constructor; the language still supplies a public parameterless one.
	/// </summary>
	public class TipoReposicionXml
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
	/// Adds no members of its own. Add, Remove, Clear and indexer writes raise CollectionChanged,
	/// so data-binding listeners see list changes without being told separately.
	/// </summary>
	public class ListaTipoReposicionXml : System.Collections.ObjectModel.ObservableCollection<TipoReposicionXml>
	{
	}

	/// <summary>
	/// Catalog entry of id, key and name, serialized through its three [DataMember] properties.
	/// </summary>
	[DataContract]
	public class TipoPromedioInteres
	{

		/// <summary>
		/// Id and Clave are separate ints and nothing keeps them equal or unique.
		/// </summary>
		private int _id;
		private int _clave;
		private string _nombre;


		public TipoPromedioInteres()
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
	}

	/// <summary>
	/// Same id, key and name shape as the other catalog entries; ListaTipoCombustible below holds
	/// lists of it.
	/// </summary>
	[DataContract]
	public class TipoCombustible
	{

		private int _id;
		private int _clave;
		private string _nombre;


		public TipoCombustible()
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
	}

	/// <summary>
	/// Observable list of fuel types; it adds nothing beyond the base collection's change
	/// notifications.
	/// </summary>
	public class ListaTipoCombustible : System.Collections.ObjectModel.ObservableCollection<TipoCombustible>
	{
	}

	/// <summary>
	/// Parameters and display text for a sales-commission report; every value is stored as given,
	/// and filters such as company or client are strings here rather than references.
	/// </summary>
	[DataContract]
	public class rptComisionesVentasGeneradas
	{
		private string _nombreReporte;
		private DateTime _fechaInicio;
		private DateTime _fechaFin;
		/// <summary>
		/// Contenido and Orden are plain ints whose values are not checked or interpreted in this
		/// class.
		/// </summary>
		private int _contenido;
		private int _orden;
		/// <summary>
		/// Independent bool options that default to false.
		/// </summary>
		private bool _saltoEmpresa;
		private bool _saltoSucursal;
		private string _empresa;
		private string _sucursal;
		private string _serie;
		private string _folio;
		private string _cliente;
		private string _vendedor;
		private string _usuarioElebora;
		/// <summary>
		/// Free text carried as is; the class does not parse or check it, so whatever string is
		/// assigned is serialized unchanged.
		/// </summary>
		private string _strWhere;
		private string _rangoFechas; // Rango de fechas del reporte

		public rptComisionesVentasGeneradas()
		{
		}
		[DataMember]
		public string NombreReporte
		{
			get { return _nombreReporte; }
			set { _nombreReporte = value; }
		}
		[DataMember]
		public DateTime FechaInicio
		{
			get { return _fechaInicio; }
			set { _fechaInicio = value; }
		}
		[DataMember]
		public DateTime FechaFin
		{
			get { return _fechaFin; }
			set { _fechaFin = value; }
		}
		[DataMember]
		public int Contenido
		{
			get { return _contenido; }
			set { _contenido = value; }
		}
		[DataMember]
		public int Orden
		{
			get { return _orden; }
			set { _orden = value; }
		}
		[DataMember]
		public bool SaltoEmpresa
		{
			get { return _saltoEmpresa; }
			set { _saltoEmpresa = value; }
		}
		[DataMember]
		public bool SaltoSucursal
		{
			get { return _saltoSucursal; }
			set { _saltoSucursal = value; }
		}
		[DataMember]
		public string Empresa
		{
			get { return _empresa; }
			set { _empresa = value; }
		}
		[DataMember]
		public string Sucursal
		{
			get { return _sucursal; }
			set { _sucursal = value; }
		}
		[DataMember]
		public string Serie
		{
			get { return _serie; }
			set { _serie = value; }
		}
		[DataMember]
		public string Folio
		{
			get { return _folio; }
			set { _folio = value; }
		}
		[DataMember]
		public string Cliente
		{
			get { return _cliente; }
			set { _cliente = value; }
		}
		[DataMember]
		public string Vendedor
		{
			get { return _vendedor; }
			set { _vendedor = value; }
		}
		[DataMember]
		public string UsuarioElebora
		{
			get { return _usuarioElebora; }
			set { _usuarioElebora = value; }
		}
		[DataMember]
		public string StrWhere
		{
			get { return _strWhere; }
			set { _strWhere = value; }
		}
		/// <summary>
		/// Stored separately from FechaInicio and FechaFin; changing either date does not update
		/// this text, so callers must set both to match.
		/// </summary>
		[DataMember]
		public string RangoFechas
		{
			get { return _rangoFechas; }
			set { _rangoFechas = value; }
		}
	}

	/// <summary>
	/// Balance snapshot for one company and client on one date, with three decimal amounts.
	/// </summary>
	[DataContract]
	public class RazonRentabilidadDetalle
	{
		private int _empresaId;
		private int _clienteId;
		private DateTime _fecha;
		/// <summary>
		/// Decimal and decimal are the same type. It keeps base-10 digits exactly, so 0.10 + 0.20
		/// gives exactly 0.30 here, where double arithmetic would not.
		/// </summary>
		private Decimal _saldo;
		private Decimal _saldoDia;
		/// <summary>
		/// Stored, not computed: setting Saldo or SaldoDia leaves SumaPromedio unchanged.
		/// </summary>
		private Decimal _sumaPromedio;


		public RazonRentabilidadDetalle()
		{
		}
		[DataMember]
		public int EmpresaId
		{
			get { return _empresaId; }
			set { _empresaId = value; }
		}
		[DataMember]
		public int ClienteId
		{
			get { return _clienteId; }
			set { _clienteId = value; }
		}
		[DataMember]
		public DateTime Fecha
		{
			get { return _fecha; }
			set { _fecha = value; }
		}
		[DataMember]
		public decimal Saldo
		{
			get { return _saldo; }
			set { _saldo = value; }
		}
		[DataMember]
		public decimal SaldoDia
		{
			get { return _saldoDia; }
			set { _saldoDia = value; }
		}
		[DataMember]
		public decimal SumaPromedio
		{
			get { return _sumaPromedio; }
			set { _sumaPromedio = value; }
		}
	}

	/// <summary>
	/// Catalog entry with no declared constructor; Clave and Nombre also carry Description
	/// attributes.
	/// </summary>
	[DataContract]
	public class TipoVale
	{
		private int _id;
		private int _clave;
		private string _nombre;

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Description text pairs the property name with a number after a pipe. Within this class
		/// it changes nothing about how the value is stored or serialized.
		/// </summary>
		[Description("Clave|6")]
		[DataMember]
		public int Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}
		[Description("Nombre|60")]
		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}
	}

	/// <summary>
	/// Observable list of voucher types; bound views get add and remove notifications from the base
	/// class.
	/// </summary>
	public class ListaTipoVale : System.Collections.ObjectModel.ObservableCollection<TipoVale>
	{
	}

	/// <summary>
	/// Flattened payment-promise record: company, branch, seller, promise type and client each
	/// appear as a key and a name rather than as a nested object, so the two values are not checked
	/// against each other.
	/// </summary>
	[DataContract]
	public class PromesasPagoClienteEnt
	{
		/// <summary>
		/// Id and Clave are long, holding values up to 9,223,372,036,854,775,807 where an int stops
		/// at 2,147,483,647; the other keys stay int.
		/// </summary>
		private long _id;
		private int _empresaClave;
		private string _empresaNombre;
		private int _sucursalClave;
		private string _sucursalNombre;
		private long _clave;
		private int _vendedorClave;
		private string _vendedorNombre;
		private int _tipoPromesaClave;
		private string _tipoPromesaNombre;
		/// <summary>
		/// Not nullable, so an unset promise date reads as DateTime.MinValue.
		/// </summary>
		private DateTime _fechaPromesa;
		private int _clienteClave;
		private string _clienteNombre;
		/// <summary>
		/// Decimal amount, 0 until set; no sign or upper-limit check.
		/// </summary>
		private decimal _importe;
		private string _promesa;


		[DataMember]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}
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
		public long Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}
		[DataMember]
		public int VendedorClave
		{
			get { return _vendedorClave; }
			set { _vendedorClave = value; }
		}
		[DataMember]
		public string VendedorNombre
		{
			get { return _vendedorNombre; }
			set { _vendedorNombre = value; }
		}
		[DataMember]
		public int TipoPromesaClave
		{
			get { return _tipoPromesaClave; }
			set { _tipoPromesaClave = value; }
		}
		[DataMember]
		public string TipoPromesaNombre
		{
			get { return _tipoPromesaNombre; }
			set { _tipoPromesaNombre = value; }
		}
		[DataMember]
		public DateTime FechaPromesa
		{
			get { return _fechaPromesa; }
			set { _fechaPromesa = value; }
		}
		[DataMember]
		public int ClienteClave
		{
			get { return _clienteClave; }
			set { _clienteClave = value; }
		}
		[DataMember]
		public string ClienteNombre
		{
			get { return _clienteNombre; }
			set { _clienteNombre = value; }
		}
		[DataMember]
		public decimal Importe
		{
			get { return _importe; }
			set { _importe = value; }
		}
		[DataMember]
		public string Promesa
		{
			get { return _promesa; }
			set { _promesa = value; }
		}
	}

	/// <summary>
	/// Filter entry for a sales-detail report: an id, key and name plus a link back to the report
	/// it belongs to.
	/// </summary>
	[DataContract]
	public class FiltrosDetalleVenta
	{
		private int _id;
		private int _clave;
		private string _nombre;
		private ReporteVenta _reporteVenta;


		public FiltrosDetalleVenta()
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
		/// Has no [DataMember], so DataContractSerializer skips it; after a serialize and
		/// deserialize round trip, ReporteVenta is null even if it was set before.
		/// </summary>
		public ReporteVenta ReporteVenta
		{
			get { return _reporteVenta; }
			set { _reporteVenta = value; }
		}
	}

	public class ListaFiltrosDetalleVenta : System.Collections.ObjectModel.ObservableCollection<FiltrosDetalleVenta>
	{
	}

	/// <summary>
	/// Bank account details for one holder, with bank and currency each kept as a numeric code plus
	/// a separate name.
	/// </summary>
	[DataContract]
	public class DatoBancario
	{
		private int _id;
		private int _bancoSAT;
		private string _bancoSATNombre;
		/// <summary>
		/// TipoCuenta and Moneda are plain int codes with no range check; their display names are
		/// stored separately and are not looked up from them.
		/// </summary>
		private int _tipoCuenta;
		private string _cuenta;
		private int _sucursal;
		/// <summary>
		/// Account identifiers are kept as strings, so leading zeros survive: "007" stays three
		/// characters, where an int would turn it into 7.
		/// </summary>
		private string _cLABE;
		private string _referencia;
		private string _correo;
		private int _moneda;
		private string _monedaNombre;
		private string _alias;
		private decimal _importeMaximo;


		public DatoBancario()
		{
		}

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		[DataMember]
		public int BancoSAT
		{
			get { return _bancoSAT; }
			set { _bancoSAT = value; }
		}
		/// <summary>
		/// Separate auto-property alongside BancoSAT; setting one does not change the other, and
		/// both are serialized on their own.
		/// </summary>
		[DataMember]
		public int BancoSATId
		{
			get;
			set;
		}
		[DataMember]
		public string BancoSATNombre
		{
			get { return _bancoSATNombre; }
			set { _bancoSATNombre = value; }
		}
		[DataMember]
		public int TipoCuenta
		{
			get { return _tipoCuenta; }
			set { _tipoCuenta = value; }
		}
		[DataMember]
		public string Cuenta
		{
			get { return _cuenta; }
			set { _cuenta = value; }
		}
		/// <summary>
		/// Here Sucursal is an int, unlike the SucursalDTO references in other classes in this
		/// namespace.
		/// </summary>
		[DataMember]
		public int Sucursal
		{
			get { return _sucursal; }
			set { _sucursal = value; }
		}

		[DataMember]
		public string CLABE
		{
			get { return _cLABE; }
			set { _cLABE = value; }
		}
		[DataMember]
		public string Referencia
		{
			get { return _referencia; }
			set { _referencia = value; }
		}
		[DataMember]
		public string Correo
		{
			get { return _correo; }
			set { _correo = value; }
		}
		[DataMember]
		public int Moneda
		{
			get { return _moneda; }
			set { _moneda = value; }
		}
		[DataMember]
		public string MonedaNombre
		{
			get { return _monedaNombre; }
			set { _monedaNombre = value; }
		}
		[DataMember]
		public string Alias
		{
			get { return _alias; }
			set { _alias = value; }
		}
		/// <summary>
		/// Decimal limit that defaults to 0; nothing here enforces it against any amount.
		/// </summary>
		[DataMember]
		public decimal ImporteMaximo
		{
			get { return _importeMaximo; }
			set { _importeMaximo = value; }
		}
	}

	/// <summary>
	/// Record linking a sale to a vehicle trip: the invoice, an optional order, an optional driver
	/// and vehicle, and exit and return dates.
	/// </summary>
	[DataContract]
	public class DocumentosSalidasyEntradasdeVehiculos
	{
		private int _id;
		private int _empresaClave;
		private string _empresaNombre;
		private int _sucursalClave;
		private string _sucursalNombre;
		private int _clienteClave;
		private string _clienteNombre;
		/// <summary>
		/// Order fields are nullable while invoice fields are not, so a record may have no order,
		/// but its invoice folio and date read as 0 and DateTime.MinValue when never set.
		/// </summary>
		private long? _pedidoFolio;
		private string _pedidoSerie;
		private DateTime? _pedidoFechaEmision;
		private long _facturaFolio;
		private string _facturaSerie;
		private DateTime _facturaFechaEmision;
		/// <summary>
		/// Nullable key: null means no driver was given, which is different from key 0. The
		/// matching name field is a separate string.
		/// </summary>
		private int? _choferClave;
		private string _choferNombre;
		private int? _vehiculoClave;
		private string _vehiculoNombre;
		/// <summary>
		/// SalidaFecha and EntradaFecha are both nullable, so a record can show an exit with no
		/// return yet; nothing checks that the return comes after the exit.
		/// </summary>
		private DateTime? _salidaFecha;
		private DateTime? _entradaFecha;
		private string _comentarios;


		public DocumentosSalidasyEntradasdeVehiculos()
		{
		}

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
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
		public int ClienteClave
		{
			get { return _clienteClave; }
			set { _clienteClave = value; }
		}
		[DataMember]
		public string ClienteNombre
		{
			get { return _clienteNombre; }
			set { _clienteNombre = value; }
		}
		[DataMember]
		public long? PedidoFolio
		{
			get { return _pedidoFolio; }
			set { _pedidoFolio = value; }
		}
		[DataMember]
		public string PedidoSerie
		{
			get { return _pedidoSerie; }
			set { _pedidoSerie = value; }
		}
		[DataMember]
		public DateTime? PedidoFechaEmision
		{
			get { return _pedidoFechaEmision; }
			set { _pedidoFechaEmision = value; }
		}
		[DataMember]
		public long FacturaFolio
		{
			get { return _facturaFolio; }
			set { _facturaFolio = value; }
		}
		[DataMember]
		public string FacturaSerie
		{
			get { return _facturaSerie; }
			set { _facturaSerie = value; }
		}
		[DataMember]
		public DateTime FacturaFechaEmision
		{
			get { return _facturaFechaEmision; }
			set { _facturaFechaEmision = value; }
		}
		[DataMember]
		public int? ChoferClave
		{
			get { return _choferClave; }
			set { _choferClave = value; }
		}
		[DataMember]
		public string ChoferNombre
		{
			get { return _choferNombre; }
			set { _choferNombre = value; }
		}
		[DataMember]
		public int? VehiculoClave
		{
			get { return _vehiculoClave; }
			set { _vehiculoClave = value; }
		}
		[DataMember]
		public string VehiculoNombre
		{
			get { return _vehiculoNombre; }
			set { _vehiculoNombre = value; }
		}
		[DataMember]
		public DateTime? SalidaFecha
		{
			get { return _salidaFecha; }
			set { _salidaFecha = value; }
		}
		[DataMember]
		public DateTime? EntradaFecha
		{
			get { return _entradaFecha; }
			set { _entradaFecha = value; }
		}
		[DataMember]
		public string Comentarios
		{
			get { return _comentarios; }
			set { _comentarios = value; }
		}
	}

	/// <summary>
	/// Withholding complement that groups dividends, share-sale and interest parts; each part is a
	/// separate reference, so any combination may be present.
	/// </summary>
	[DataContract]
	public class RetencionComplemento
	{
		private int _id;
		/// <summary>
		/// Each part stays null until assigned, so readers must check every one before using it.
		/// </summary>
		private RetencionDividendos _dividendos;
		private RetencionEnajenaciondeAcciones _enajenaciondeAcciones;
		private RetencionIntereses _intereses;


		public RetencionComplemento()
		{
		}

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		[DataMember]
		public RetencionDividendos Dividendos
		{
			get { return _dividendos; }
			set { _dividendos = value; }
		}
		[DataMember]
		public RetencionEnajenaciondeAcciones EnajenaciondeAcciones
		{
			get { return _enajenaciondeAcciones; }
			set { _enajenaciondeAcciones = value; }
		}
		[DataMember]
		public RetencionIntereses Intereses
		{
			get { return _intereses; }
			set { _intereses = value; }
		}
	}
}
