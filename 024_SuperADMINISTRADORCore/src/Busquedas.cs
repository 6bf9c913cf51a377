/*
 * Defines data-holding classes for query results and configuration records in the fiscal,
 * purchasing, sales, accounting, administration and treasury areas, plus ObservableCollection list
 * types for several of them. The classes only store and return values. The one exception is
 * CompraProveedor.ProveedorNombre, which reads through to the assigned supplier object. Types
 * marked DataContract expose their DataMember properties to data contract serialization, while the
 * rest are ordinary objects. Nothing here ties related fields together, such as totals, discounts
 * or paired dates, so the code that fills an instance must keep those values consistent.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Core
{
	#region Consultas específicas por Módulo
	#region Fiscal

	/// <summary>
	/// A row for an invoice authorized for commission. The class is marked DataContract and all
	/// seventeen of its properties carry DataMember, so every one takes part in data contract
	/// serialization. Fields start at their CLR defaults: references null, numbers zero, Autorizado
	/// false.
	/// </summary>
	[DataContract]
	public class FacturasAutorizadasParaComision
	{
		private int _id;
		/// <summary>
		/// Held as long, like Folio, so it accepts values beyond int range, unlike Id.
		/// </summary>
		private long _idComprobanteVentaEmitido;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private TipoComprobanteVentaDTO _tipoComprobante;
		private ClienteDTO _cliente;
		private UsuarioDTO _usuarioAutorizo;
		private UsuarioDTO _vendedor;
		/// <summary>
		/// Nullable and independent of Autorizado. The class does not link the two, so Autorizado
		/// true with AutorizadoFecha null is accepted as is.
		/// </summary>
		private DateTime? _autorizadoFecha;
		private string _serie;
		private long _folio;
		/// <summary>
		/// Not nullable, so an unset FechaEmision reads as DateTime.MinValue, not null.
		/// </summary>
		private DateTime _fechaEmision;
		private decimal _importe;
		/// <summary>
		/// Comision is stored, not computed from Importe. Changing Importe leaves it unchanged.
		/// </summary>
		private decimal _comision;
		private bool _autorizado;
		/// <summary>
		/// The authorized and applied discounts sit side by side, and nothing here compares them.
		/// An applied discount of 15 against an authorized 10 is stored without complaint.
		/// </summary>
		private decimal _descuentoAutorizado;
		private decimal _descuentoAplicado;


		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[DataMember]
		public long IdComprobanteVentaEmitido
		{
			get { return _idComprobanteVentaEmitido; }
			set { _idComprobanteVentaEmitido = value; }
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
		public TipoComprobanteVentaDTO TipoComprobante
		{
			get { return _tipoComprobante; }
			set { _tipoComprobante = value; }
		}

		[DataMember]
		public ClienteDTO Cliente
		{
			get { return _cliente; }
			set { _cliente = value; }
		}

		[DataMember]
		public UsuarioDTO UsuarioAutorizo
		{
			get { return _usuarioAutorizo; }
			set { _usuarioAutorizo = value; }
		}

		[DataMember]
		public UsuarioDTO Vendedor
		{
			get { return _vendedor; }
			set { _vendedor = value; }
		}

		[DataMember]
		public DateTime? AutorizadoFecha
		{
			get { return _autorizadoFecha; }
			set { _autorizadoFecha = value; }
		}

		[DataMember]
		public string Serie
		{
			get { return _serie; }
			set { _serie = value; }
		}

		[DataMember]
		public long Folio
		{
			get { return _folio; }
			set { _folio = value; }
		}

		[DataMember]
		public DateTime FechaEmision
		{
			get { return _fechaEmision; }
			set { _fechaEmision = value; }
		}

		[DataMember]
		public decimal Importe
		{
			get { return _importe; }
			set { _importe = value; }
		}

		[DataMember]
		public decimal Comision
		{
			get { return _comision; }
			set { _comision = value; }
		}
		[DataMember]
		public bool Autorizado
		{
			get { return _autorizado; }
			set { _autorizado = value; }
		}

		[DataMember]
		public decimal DescuentoAutorizado
		{
			get { return _descuentoAutorizado; }
			set { _descuentoAutorizado = value; }
		}

		[DataMember]
		public decimal DescuentoAplicado
		{
			get { return _descuentoAplicado; }
			set { _descuentoAplicado = value; }
		}
	}

	/// <summary>
	/// Raises CollectionChanged when rows are added, removed, replaced, moved or cleared. Edits to
	/// a row's properties raise nothing, because the row class has no change notification of its
	/// own.
	/// </summary>
	public class ListaFacturasAutorizadasParaComision : System.Collections.ObjectModel.ObservableCollection<FacturasAutorizadasParaComision> { };

	#endregion
	#region Compras
	/// <summary>
	/// A purchase fulfillment evaluation row covering up to three linked documents in slots Uno,
	/// Dos and Tres, each with its own type, serie, folio and dates. It carries no serialization
	/// attributes. All values are supplied by the caller, and none is derived.
	/// </summary>
	public class EvaluacionSurtidoComprobanteCompras
	{
		private int _empresaId;
		public int EmpresaId
		{
			get { return _empresaId; }
			set { _empresaId = value; }
		}

		private int _empresaClave;
		public int EmpresaClave
		{
			get { return _empresaClave; }
			set { _empresaClave = value; }
		}

		private string _empresaNombre;
		public string EmpresaNombre
		{
			get { return _empresaNombre; }
			set { _empresaNombre = value; }
		}

		private int _sucursalId;
		public int SucursalId
		{
			get { return _sucursalId; }
			set { _sucursalId = value; }
		}

		/// <summary>
		/// String fields from here on start as an empty string rather than null, so they stay
		/// non-null unless a caller assigns null. EmpresaNombre above has no initializer and stays
		/// null until set.
		/// </summary>
		private string _sucursalClave = "";
		public string SucursalClave
		{
			get { return _sucursalClave; }
			set { _sucursalClave = value; }
		}

		private string _sucursalNombre = "";
		public string SucursalNombre
		{
			get { return _sucursalNombre; }
			set { _sucursalNombre = value; }
		}

		private int _ProveedorId;
		public int ProveedorId
		{
			get { return _ProveedorId; }
			set { _ProveedorId = value; }
		}

		private string _ProveedorClave = "";
		public string ProveedorClave
		{
			get { return _ProveedorClave; }
			set { _ProveedorClave = value; }
		}

		private string _ProveedorNombre = "";
		public string ProveedorNombre
		{
			get { return _ProveedorNombre; }
			set { _ProveedorNombre = value; }
		}

		/// <summary>
		/// Each document slot repeats the same Id, Clave and Nombre triple for its document type.
		/// Ids stay 0 while a slot is unfilled.
		/// </summary>
		private int _TipoDocumentoUnoId;
		public int TipoDocumentoUnoId
		{
			get { return _TipoDocumentoUnoId; }
			set { _TipoDocumentoUnoId = value; }
		}

		private string _TipoDocumentoUnoClave = "";
		public string TipoDocumentoUnoClave
		{
			get { return _TipoDocumentoUnoClave; }
			set { _TipoDocumentoUnoClave = value; }
		}

		private string _TipoDocumentoUnoNombre = "";
		public string TipoDocumentoUnoNombre
		{
			get { return _TipoDocumentoUnoNombre; }
			set { _TipoDocumentoUnoNombre = value; }
		}

		private int _TipoDocumentoDosId;
		public int TipoDocumentoDosId
		{
			get { return _TipoDocumentoDosId; }
			set { _TipoDocumentoDosId = value; }
		}

		private string _TipoDocumentoDosClave = "";
		public string TipoDocumentoDosClave
		{
			get { return _TipoDocumentoDosClave; }
			set { _TipoDocumentoDosClave = value; }
		}

		private string _TipoDocumentoDosNombre = "";
		public string TipoDocumentoDosNombre
		{
			get { return _TipoDocumentoDosNombre; }
			set { _TipoDocumentoDosNombre = value; }
		}

		private int _TipoDocumentoTresId;
		public int TipoDocumentoTresId
		{
			get { return _TipoDocumentoTresId; }
			set { _TipoDocumentoTresId = value; }
		}

		private string _TipoDocumentoTresClave = "";
		public string TipoDocumentoTresClave
		{
			get { return _TipoDocumentoTresClave; }
			set { _TipoDocumentoTresClave = value; }
		}

		private string _TipoDocumentoTresNombre = "";
		public string TipoDocumentoTresNombre
		{
			get { return _TipoDocumentoTresNombre; }
			set { _TipoDocumentoTresNombre = value; }
		}

		private string _serieDocumentoUno = "";
		public string SerieDocumentoUno
		{
			get { return _serieDocumentoUno; }
			set { _serieDocumentoUno = value; }
		}

		private string _serieDocumentoDos = "";
		public string SerieDocumentoDos
		{
			get { return _serieDocumentoDos; }
			set { _serieDocumentoDos = value; }
		}

		private string _serieDocumentoTres = "";
		public string SerieDocumentoTres
		{
			get { return _serieDocumentoTres; }
			set { _serieDocumentoTres = value; }
		}

		/// <summary>
		/// Folios per slot, held as long, and 0 when the slot is unset.
		/// </summary>
		private long _folioDocumentoUno;
		public long FolioDocumentoUno
		{
			get { return _folioDocumentoUno; }
			set { _folioDocumentoUno = value; }
		}

		private long _folioDocumentoDos;
		public long FolioDocumentoDos
		{
			get { return _folioDocumentoDos; }
			set { _folioDocumentoDos = value; }
		}

		private long _folioDocumentoTres;
		public long FolioDocumentoTres
		{
			get { return _folioDocumentoTres; }
			set { _folioDocumentoTres = value; }
		}

		/// <summary>
		/// Dates and hours are plain strings, so no parsing or validation happens here. Comparing
		/// or sorting them is textual unless the caller converts them first.
		/// </summary>
		private string _fechaEmisionDocumentoUno = "";
		public string FechaEmisionDocumentoUno
		{
			get { return _fechaEmisionDocumentoUno; }
			set { _fechaEmisionDocumentoUno = value; }
		}

		private string _fechaEntrega = "";
		public string FechaEntrega
		{
			get { return _fechaEntrega; }
			set { _fechaEntrega = value; }
		}

		private string _fechaEmisionDocumentoDos = "";
		public string FechaEmisionDocumentoDos
		{
			get { return _fechaEmisionDocumentoDos; }
			set { _fechaEmisionDocumentoDos = value; }
		}

		private string _horaEmisionDocumentoUno = "";
		public string HoraEmisionDocumentoUno
		{
			get { return _horaEmisionDocumentoUno; }
			set { _horaEmisionDocumentoUno = value; }
		}

		private string _horaEmisionDocumentoDos = "";
		public string HoraEmisionDocumentoDos
		{
			get { return _horaEmisionDocumentoDos; }
			set { _horaEmisionDocumentoDos = value; }
		}

		/// <summary>
		/// Day counts are plain ints set by the filler. Nothing derives them from the date strings,
		/// so the two can disagree.
		/// </summary>
		private int _diasEmisionDocumentoUno;
		public int DiasEmisionDocumentoUno
		{
			get { return _diasEmisionDocumentoUno; }
			set { _diasEmisionDocumentoUno = value; }
		}

		private int _diasEmisionDocumentoDos;
		public int DiasEmisionDocumentoDos
		{
			get { return _diasEmisionDocumentoDos; }
			set { _diasEmisionDocumentoDos = value; }
		}

		/// <summary>
		/// All three slots have an authorization date, again stored as strings.
		/// </summary>
		private string _fechaAutorizaDocto1 = "";
		public string FechaAutorizaDocto1
		{
			get { return _fechaAutorizaDocto1; }
			set { _fechaAutorizaDocto1 = value; }
		}

		private string _fechaAutorizaDocto2 = "";
		public string FechaAutorizaDocto2
		{
			get { return _fechaAutorizaDocto2; }
			set { _fechaAutorizaDocto2 = value; }
		}

		private string _fechaAutorizaDocto3 = "";
		public string FechaAutorizaDocto3
		{
			get { return _fechaAutorizaDocto3; }
			set { _fechaAutorizaDocto3 = value; }
		}
	}
	#endregion
	#region Ventas
	/// <summary>
	/// Sales configuration with seven Linea and seven Columna string slots, all null by default.
	/// There is no indexer or array, so code working with slot n must name LineaN or ColumnaN
	/// directly.
	/// </summary>
	public class ConfiguracionVentasPorLinea
	{
		private int _id;
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _linea1;
		public string Linea1
		{
			get { return _linea1; }
			set { _linea1 = value; }
		}

		private string _linea2;
		public string Linea2
		{
			get { return _linea2; }
			set { _linea2 = value; }
		}

		private string _linea3;
		public string Linea3
		{
			get { return _linea3; }
			set { _linea3 = value; }
		}

		private string _linea4;
		public string Linea4
		{
			get { return _linea4; }
			set { _linea4 = value; }
		}

		private string _linea5;
		public string Linea5
		{
			get { return _linea5; }
			set { _linea5 = value; }
		}

		private string _linea6;
		public string Linea6
		{
			get { return _linea6; }
			set { _linea6 = value; }
		}

		private string _linea7;
		public string Linea7
		{
			get { return _linea7; }
			set { _linea7 = value; }
		}

		private string _columna1;
		public string Columna1
		{
			get { return _columna1; }
			set { _columna1 = value; }
		}

		private string _columna2;
		public string Columna2
		{
			get { return _columna2; }
			set { _columna2 = value; }
		}

		private string _columna3;
		public string Columna3
		{
			get { return _columna3; }
			set { _columna3 = value; }
		}

		private string _columna4;
		public string Columna4
		{
			get { return _columna4; }
			set { _columna4 = value; }
		}

		private string _columna5;
		public string Columna5
		{
			get { return _columna5; }
			set { _columna5 = value; }
		}

		private string _columna6;
		public string Columna6
		{
			get { return _columna6; }
			set { _columna6 = value; }
		}

		private string _columna7;
		public string Columna7
		{
			get { return _columna7; }
			set { _columna7 = value; }
		}
	}
	#endregion
	#region Contabilidad

	/// <summary>
	/// Holds an Id and two concept ids, one for the cargo side and one for the abono side. Both
	/// default to 0, and nothing checks that they differ or are set.
	/// </summary>
	public class ConfiguracionTraspasoPago
	{
		private int _id;
		private int _idConceptoCargo;
		private int _idConceptoAbono;

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public int IdConceptoCargo
		{
			get { return _idConceptoCargo; }
			set { _idConceptoCargo = value; }
		}

		public int IdConceptoAbono
		{
			get { return _idConceptoAbono; }
			set { _idConceptoAbono = value; }
		}
	}

	/// <summary>
	/// Uses explicit backing fields for Empresa and Sucursal and auto-properties for the rest; both
	/// kinds behave identically. Saldo and Importe are independent, so an Importe larger than Saldo
	/// is stored unchecked.
	/// </summary>
	public class CambioMovimientoDetalle
	{
		private EmpresaDTO _empresa;
		public EmpresaDTO Empresa
		{
			get { return _empresa; }
			set { _empresa = value; }
		}

		private SucursalDTO _sucursal;
		public SucursalDTO Sucursal
		{
			get { return _sucursal; }
			set { _sucursal = value; }
		}

		public string Serie { get; set; }
		public int IdCuentaCXC { get; set; }
		public int IdCliente { get; set; }
		public long Folio { get; set; }

		public decimal Saldo { get; set; }

		public decimal Importe { get; set; }
	}
	#endregion
	#region Logística y Distribución
	#endregion
	#region Administración
	/// <summary>
	/// CRM application settings with two groups: display values (FondoPantalla, Logotipo, Html) and
	/// mail values (SMTP server, port, SSL flag, credentials, sender and subject). Values are
	/// stored as given. PuertoSMTP defaults to 0 and UtilizaSSL to false until assigned.
	/// </summary>
	public class ConfiguracionAplicacionCRM
	{
		private int _id;
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _fondoPantalla;
		public string FondoPantalla
		{
			get { return _fondoPantalla; }
			set { _fondoPantalla = value; }
		}

		private string _logotipo;
		public string Logotipo
		{
			get { return _logotipo; }
			set { _logotipo = value; }
		}

		private string _html;
		public string Html
		{
			get { return _html; }
			set { _html = value; }
		}

		private string _correoBienvenida;
		public string CorreoBienvenida
		{
			get { return _correoBienvenida; }
			set { _correoBienvenida = value; }
		}

		private string _servidorSMTP;
		public string ServidorSMTP
		{
			get { return _servidorSMTP; }
			set { _servidorSMTP = value; }
		}

		private int _puertoSMTP;
		public int PuertoSMTP
		{
			get { return _puertoSMTP; }
			set { _puertoSMTP = value; }
		}

		private bool _utilizaSSL;
		public bool UtilizaSSL
		{
			get { return _utilizaSSL; }
			set { _utilizaSSL = value; }
		}

		/// <summary>
		/// This backing field lacks the underscore prefix the other fields use. Access goes only
		/// through Usuario.
		/// </summary>
		private string usuario;
		public string Usuario
		{
			get { return usuario; }
			set { usuario = value; }
		}

		private string _contrasena;
		public string Contrasena
		{
			get { return _contrasena; }
			set { _contrasena = value; }
		}

		private string _correo;
		public string Correo
		{
			get { return _correo; }
			set { _correo = value; }
		}

		private string _asuntoCorreo;
		public string AsuntoCorreo
		{
			get { return _asuntoCorreo; }
			set { _asuntoCorreo = value; }
		}
	}
	#endregion
	#region Tesorería

	/// <summary>
	/// A catalog entry with an integer Id, an integer Clave and a Nombre, all exposed as
	/// DataMember.
	/// </summary>
	[DataContract]
	public class ConceptoGastoNumeroCatalogo
	{
		private int _id;
		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _clave;
		[DataMember]
		public int Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		private string _nombre;
		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}
	}

	/// <summary>
	/// Observable list of catalog entries. It notifies only on collection changes, not on edits to
	/// an entry.
	/// </summary>
	public class ListaConceptoGastoNumeroCatalogo : System.Collections.ObjectModel.ObservableCollection<ConceptoGastoNumeroCatalogo> { }

	/// <summary>
	/// A fuel account statement line per supplier, carrying amounts and the account codes used for
	/// them. Every property is a DataMember.
	/// </summary>
	[DataContract]
	public class ConceptoEstadoCuentaCombustible
	{
		private int _proveedorId;
		[DataMember]
		public int ProveedorId
		{
			get { return _proveedorId; }
			set { _proveedorId = value; }
		}

		private int _proveedorClave;
		[DataMember]
		public int ProveedorClave
		{
			get { return _proveedorClave; }
			set { _proveedorClave = value; }
		}

		private string _proveedorNombre;
		[DataMember]
		public string ProveedorNombre
		{
			get { return _proveedorNombre; }
			set { _proveedorNombre = value; }
		}

		private string _proveedorRFC;
		[DataMember]
		public string ProveedorRFC
		{
			get { return _proveedorRFC; }
			set { _proveedorRFC = value; }
		}

		/// <summary>
		/// SubTotal, IVA and Total are independent fields. For example, setting SubTotal to 100 and
		/// IVA to 16 leaves Total at 0 until 116 is assigned explicitly.
		/// </summary>
		private decimal _subTotal;
		[DataMember]
		public decimal SubTotal
		{
			get { return _subTotal; }
			set { _subTotal = value; }
		}

		private decimal _iVA;
		[DataMember]
		public decimal IVA
		{
			get { return _iVA; }
			set { _iVA = value; }
		}

		private decimal _total;
		[DataMember]
		public decimal Total
		{
			get { return _total; }
			set { _total = value; }
		}

		/// <summary>
		/// Account codes are strings held in auto-properties, and null until set.
		/// </summary>
		[DataMember]
		public string CuentaGasto { get; set; }
		[DataMember]
		public string CuentaIVA { get; set; }
		[DataMember]
		public string CuentaTotal { get; set; }
		[DataMember]
		public string CuentaCargoAjuste { get; set; }
		[DataMember]
		public string CuentaAbonoAjuste { get; set; }
		/// <summary>
		/// Unlike the decimal amounts above, this adjustment amount is a string, so any arithmetic
		/// on it requires the caller to parse it first.
		/// </summary>
		[DataMember]
		public string ImporteCentavoAjuste { get; set; }
	}

	public class ListaConceptoEstadoCuentaCombustible : System.Collections.ObjectModel.ObservableCollection<ConceptoEstadoCuentaCombustible> { }

	#endregion
	#endregion

	#region Contratos Especiales

	/// <summary>
	/// A purchase grouped by supplier, with its detail lines. Members carry DataMember, but the
	/// class itself has no DataContract attribute.
	/// </summary>
	public class CompraProveedor
	{
		private int _id;
		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private ProveedorDTO _proveedor;
		[DataMember]
		public ProveedorDTO Proveedor
		{
			get { return _proveedor; }
			set { _proveedor = value; }
		}

		/// <summary>
		/// The class keeps the list instance it is given and never creates one, so Detalle is null
		/// until assigned.
		/// </summary>
		private System.Collections.Generic.IList<CompraProveedorDetalle> _detalle;
		[DataMember]
		public System.Collections.Generic.IList<CompraProveedorDetalle> Detalle
		{
			get { return _detalle; }
			set { _detalle = value; }
		}

		/// <summary>
		/// Get-only property that reads Proveedor.Nombre on every access. It throws
		/// NullReferenceException while Proveedor is null, and it reflects later changes made to
		/// the assigned supplier object.
		/// </summary>
		[DataMember]
		public string ProveedorNombre
		{
			get { return this.Proveedor.Nombre; }
		}
	}

	/// <summary>
	/// Observable list of per-supplier purchases. It notifies on adds and removes, but not on
	/// changes inside an item.
	/// </summary>
	public class ListaCompraProveedor : System.Collections.ObjectModel.ObservableCollection<CompraProveedor> { }

	#endregion
}
