/*
 * Defines bindable data holders and matching collections for a desktop UI layer. Nine of the
 * eleven item classes derive from PropertyChange: their setters store the value and then call
 * RaisePropertyChange with the property's own name, with a few setters that skip the call.
 * cp_TipoCarro and cp_ContenedorMaritimo derive from nothing and raise no notifications. Each item
 * class is paired with an ObservableCollection subclass that adds no members. Properties ending in
 * Render build display strings from stored fields on every read; some blank a zero or null value
 * and others always format it. CapturasSAT groups six detail lists, which its constructor creates,
 * together with six separately stored counters.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// Holds report options as plain values with no logic of its own. Values are stored exactly as
	/// given: nothing here checks ranges, that FechaInicio is not after FechaFin, or that the
	/// CuentaNivel strings agree with NumeroNivelImprimir. Whoever fills the object must ensure
	/// those hold.
	/// </summary>
	public class rptFlujoEfectivoUI : PropertyChange
	{
		private string _nombreReporte;
		/// <summary>
		/// The dates of this class are kept as integers; their encoding is fixed by the code that
		/// fills and reads them, not here.
		/// </summary>
		private System.Int32 _fechaInicio;
		private System.Int32 _fechaFin;
		private System.Int32 _anio;
		private System.Int32 _contenido;
		private System.Boolean _saltoCuentaMayor;
		private System.Int32 _orden;
		private System.Boolean _saltoEmpresa;
		private System.Boolean _saltoSucursal;
		private System.String _empresa;
		private System.String _sucursal;
		private System.String _tipoPoliza;
		private System.String _numeroPoliza;
		private System.Int32 _tipoMovimiento;
		private System.Int32 _estado;
		private System.String _usuarioElabora;
		/// <summary>
		/// Stored and returned verbatim; the class neither builds nor inspects this text.
		/// </summary>
		private System.String _strWhere;
		private System.String _rangoFechas;
		private System.Boolean _esBalance;
		private System.Boolean _inlcuirExtraLibro;
		private System.Boolean _noImprimirFechaHora;
		private System.Boolean _noMostrarPorcentajes;
		private System.String _cuentaNivel1;
		private System.String _cuentaNivel2;
		private System.String _cuentaNivel3;
		private System.String _cuentaNivel4;
		private System.String _cuentaNivel5;
		private System.Int32 _numeroNivelImprimir;
		private System.Boolean _imprimirConcepto;
		private System.Boolean _imprimirCuenta;
		public rptFlujoEfectivoUI() { }
		/// <summary>
		/// This setter sets the pattern that the class repeats: assign first, then notify, so a
		/// listener that reads the property during the notification already sees the new value. The
		/// literal passed must equal the property name, so a rename must change both.
		/// </summary>
		public String NombreReporte
		{
			get
			{
				return _nombreReporte;
			}
			set
			{
				_nombreReporte = value;
				RaisePropertyChange("NombreReporte");
			}
		}
		public System.Int32 FechaInicio
		{
			get
			{
				return _fechaInicio;
			}
			set
			{
				_fechaInicio = value;
				RaisePropertyChange("FechaInicio");
			}
		}
		public System.Int32 FechaFin
		{
			get
			{
				return _fechaFin;
			}
			set
			{
				_fechaFin = value;
				RaisePropertyChange("FechaFin");
			}
		}
		public System.Int32 Anio
		{
			get
			{
				return _anio;
			}
			set
			{
				_anio = value;
				RaisePropertyChange("Anio");
			}
		}
		public System.Int32 Contenido
		{
			get
			{
				return _contenido;
			}
			set
			{
				_contenido = value;
				RaisePropertyChange("Contenido");
			}
		}
		public System.Boolean SaltoCuentaMayor
		{
			get
			{
				return _saltoCuentaMayor;
			}
			set
			{
				_saltoCuentaMayor = value;
				RaisePropertyChange("SaltoCuentaMayor");
			}
		}
		public System.Int32 Orden
		{
			get
			{
				return _orden;
			}
			set
			{
				_orden = value;
				RaisePropertyChange("Orden");
			}
		}
		public System.Boolean SaltoEmpresa
		{
			get
			{
				return _saltoEmpresa;
			}
			set
			{
				_saltoEmpresa = value;
				RaisePropertyChange("SaltoEmpresa");
			}
		}
		public System.Boolean SaltoSucursal
		{
			get
			{
				return _saltoSucursal;
			}
			set
			{
				_saltoSucursal = value;
				RaisePropertyChange("SaltoSucursal");
			}
		}
		public System.String Empresa
		{
			get
			{
				return _empresa;
			}
			set
			{
				_empresa = value;
				RaisePropertyChange("Empresa");
			}
		}
		public System.String Sucursal
		{
			get
			{
				return _sucursal;
			}
			set
			{
				_sucursal = value;
				RaisePropertyChange("Sucursal");
			}
		}
		public System.String TipoPoliza
		{
			get
			{
				return _tipoPoliza;
			}
			set
			{
				_tipoPoliza = value;
				RaisePropertyChange("TipoPoliza");
			}
		}
		public System.String NumeroPoliza
		{
			get
			{
				return _numeroPoliza;
			}
			set
			{
				_numeroPoliza = value;
				RaisePropertyChange("NumeroPoliza");
			}
		}
		public System.Int32 TipoMovimiento
		{
			get
			{
				return _tipoMovimiento;
			}
			set
			{
				_tipoMovimiento = value;
				RaisePropertyChange("TipoMovimiento");
			}
		}
		public System.Int32 Estado
		{
			get
			{
				return _estado;
			}
			set
			{
				_estado = value;
				RaisePropertyChange("Estado");
			}
		}
		public System.String UsuarioElabora
		{
			get
			{
				return _usuarioElabora;
			}
			set
			{
				_usuarioElabora = value;
				RaisePropertyChange("UsuarioElabora");
			}
		}
		public System.String StrWhere
		{
			get
			{
				return _strWhere;
			}
			set
			{
				_strWhere = value;
				RaisePropertyChange("StrWhere");
			}
		}
		public System.String RangoFechas
		{
			get
			{
				return _rangoFechas;
			}
			set
			{
				_rangoFechas = value;
				RaisePropertyChange("RangoFechas");
			}
		}
		/// <summary>
		/// This is the only setter in this class that assigns without calling RaisePropertyChange,
		/// so a change is not announced to anything bound to EsBalance.
		/// </summary>
		public System.Boolean EsBalance
		{
			get
			{
				return _esBalance;
			}
			set
			{
				_esBalance = value;
			}
		}
		/// <summary>
		/// The notification literal repeats the property name with the same spelling; keep the two
		/// identical if either is edited.
		/// </summary>
		public System.Boolean InlcuirExtraLibro
		{
			get
			{
				return _inlcuirExtraLibro;
			}
			set
			{
				_inlcuirExtraLibro = value;
				RaisePropertyChange("InlcuirExtraLibro");
			}
		}
		public System.Boolean NoImprimirFechaHora
		{
			get
			{
				return _noImprimirFechaHora;
			}
			set
			{
				_noImprimirFechaHora = value;
				RaisePropertyChange("NoImprimirFechaHora");
			}
		}
		public System.Boolean NoMostrarPorcentajes
		{
			get
			{
				return _noMostrarPorcentajes;
			}
			set
			{
				_noMostrarPorcentajes = value;
				RaisePropertyChange("NoMostrarPorcentajes");
			}
		}
		public System.String CuentaNivel1
		{
			get
			{
				return _cuentaNivel1;
			}
			set
			{
				_cuentaNivel1 = value;
				RaisePropertyChange("CuentaNivel1");
			}
		}
		public System.String CuentaNivel2
		{
			get
			{
				return _cuentaNivel2;
			}
			set
			{
				_cuentaNivel2 = value;
				RaisePropertyChange("CuentaNivel2");
			}
		}
		public System.String CuentaNivel3
		{
			get
			{
				return _cuentaNivel3;
			}
			set
			{
				_cuentaNivel3 = value;
				RaisePropertyChange("CuentaNivel3");
			}
		}
		public System.String CuentaNivel4
		{
			get
			{
				return _cuentaNivel4;
			}
			set
			{
				_cuentaNivel4 = value;
				RaisePropertyChange("CuentaNivel4");
			}
		}
		public System.String CuentaNivel5
		{
			get
			{
				return _cuentaNivel5;
			}
			set
			{
				_cuentaNivel5 = value;
				RaisePropertyChange("CuentaNivel5");
			}
		}
		public System.Int32 NumeroNivelImprimir
		{
			get
			{
				return _numeroNivelImprimir;
			}
			set
			{
				_numeroNivelImprimir = value;
				RaisePropertyChange("NumeroNivelImprimir");
			}
		}
		public System.Boolean ImprimirConcepto
		{
			get
			{
				return _imprimirConcepto;
			}
			set
			{
				_imprimirConcepto = value;
				RaisePropertyChange("ImprimirConcepto");
			}
		}
		public System.Boolean ImprimirCuenta
		{
			get
			{
				return _imprimirCuenta;
			}
			set
			{
				_imprimirCuenta = value;
				RaisePropertyChange("ImprimirCuenta");
			}
		}
	}

	/// <summary>
	/// Adds nothing to ObservableCollection, so it raises CollectionChanged on add, remove,
	/// replace, move and clear. Changes to a property inside an item reach listeners only through
	/// that item's own notifications. The other collection classes below behave the same way.
	/// </summary>
	public class ListarptFlujoEfectivoUI : ObservableCollection<rptFlujoEfectivoUI>
	{
		public ListarptFlujoEfectivoUI() { }
	}

	/// <summary>
	/// Derives from PropertyChange, but none of its setters call RaisePropertyChange. A value
	/// changed after a view has read it is therefore not announced, and only new reads see it.
	/// </summary>
	public class VentasPeriodos : PropertyChange
	{
		private System.Int64 _id;
		/// <summary>
		/// Holds references to other objects as given; no copy is made and none is created when
		/// null.
		/// </summary>
		private ProyeccionesParaPronosticos _proyecciones;
		private System.Int32 _periodo;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private System.Int32 _anio;
		private System.Int32 _mes;
		/// <summary>
		/// The single numeric value of the class, read by CantidadRender.
		/// </summary>
		private decimal _cantidad;
		private System.String _descPeriodo;
		private ArticuloDTO _articulo;
		#region Propiedades
		public System.Int64 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public ProyeccionesParaPronosticos Proyecciones
		{
			get
			{
				return _proyecciones;
			}
			set
			{
				_proyecciones = value;
			}
		}

		public System.Int32 Periodo
		{
			get
			{
				return _periodo;
			}
			set
			{
				_periodo = value;
			}
		}

		public EmpresaDTO Empresa
		{
			get
			{
				return _empresa;
			}
			set
			{
				_empresa = value;
			}
		}

		public SucursalDTO Sucursal
		{
			get
			{
				return _sucursal;
			}
			set
			{
				_sucursal = value;
			}
		}

		public System.Int32 Anio
		{
			get
			{
				return _anio;
			}
			set
			{
				_anio = value;
			}
		}

		public System.Int32 Mes
		{
			get
			{
				return _mes;
			}
			set
			{
				_mes = value;
			}
		}

		public decimal Cantidad
		{
			get
			{
				return _cantidad;
			}
			set
			{
				_cantidad = value;
			}
		}

		public System.String DescPeriodo
		{
			get
			{
				return _descPeriodo;
			}
			set
			{
				_descPeriodo = value;
			}
		}

		public ArticuloDTO Articulo
		{
			get
			{
				return _articulo;
			}
			set
			{
				_articulo = value;
			}
		}
		#endregion
		#region Propiedades Auxiliares
		/// <summary>
		/// Blanks an exact zero; otherwise it uses grouped thousands and exactly two decimals. For
		/// example, 1234.5 gives "1,234.50" and 0.004 gives "0.00". The group and decimal symbols
		/// follow the current culture.
		/// </summary>
		public System.String CantidadRender
		{
			get
			{
				System.String liste = "";
				if (_cantidad != 0)
				{
					liste = _cantidad.ToString("#,###,##0.00");
				}
				return liste;
			}
		}
		#endregion
	}

	public class ListaVentasPeriodos : ObservableCollection<VentasPeriodos>
	{
		public ListaVentasPeriodos() { }
	}

	/// <summary>
	/// Carries Ruta, Query and Generada as given, and each setter notifies under its own name. The
	/// class never runs, validates or changes Query or Ruta.
	/// </summary>
	public class GeneracionPolizaAccess : PropertyChange
	{
		private System.Int32 _id;
		private System.Int32 _idUsuario;
		private System.String _ruta;
		private System.String _query;
		private System.Boolean _generada;
		#region Constructores
		public GeneracionPolizaAccess() { }
		#endregion
		#region Propiedades
		public System.Int32 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public System.Int32 IdUsuario
		{
			get
			{
				return _idUsuario;
			}
			set
			{
				_idUsuario = value;
				RaisePropertyChange("IdUsuario");
			}
		}
		public System.String Ruta
		{
			get
			{
				return _ruta;
			}
			set
			{
				_ruta = value;
				RaisePropertyChange("Ruta");
			}
		}
		public System.String Query
		{
			get
			{
				return _query;
			}
			set
			{
				_query = value;
				RaisePropertyChange("Query");
			}
		}
		public System.Boolean Generada
		{
			get
			{
				return _generada;
			}
			set
			{
				_generada = value;
				RaisePropertyChange("Generada");
			}
		}
		#endregion
	}

	public class ListaGeneracionPolizaAccess : ObservableCollection<GeneracionPolizaAccess>
	{
		#region Constructores
		public ListaGeneracionPolizaAccess() { }
		#endregion
	}

	/// <summary>
	/// Mixes notifying and non-notifying properties: Empresa and Sucursal store silently, and every
	/// other setter raises its name. The Render properties are computed on read. Setting Importe
	/// raises only "Importe", never "ImporteRender", so a view bound only to a Render name is not
	/// told about the change.
	/// </summary>
	public class FacturasAutorizadasParaComision : PropertyChange
	{
		private System.Int32 _id;
		private Int64 _idComprobanteVentaEmitido;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private TipoComprobanteVentaDTO _tipoComprobante;
		private ClienteDTO _cliente;
		private UsuarioDTO _usuarioAutorizo;
		private UsuarioDTO _vendedor;
		/// <summary>
		/// A non-nullable DateTime; when never set it holds DateTime.MinValue, which
		/// FechaEmisionRender-style formatting would still print.
		/// </summary>
		private DateTime _autorizadoFecha;
		private System.String _serie;
		private Int64 _folio;
		private DateTime _fechaEmision;
		private decimal _importe;
		private decimal _comision;
		private System.Boolean _autorizado;
		private decimal _descuentoAutorizado;
		private decimal _descuentoAplicado;
		#region Constructores
		public FacturasAutorizadasParaComision() { }
		#endregion
		#region Propiedades
		public System.Int32 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public Int64 IdComprobanteVentaEmitido
		{
			get
			{
				return _idComprobanteVentaEmitido;
			}
			set
			{
				_idComprobanteVentaEmitido = value;
				RaisePropertyChange("IdComprobanteVentaEmitido");
			}
		}
		/// <summary>
		/// Assigns without RaisePropertyChange, unlike most setters of this class.
		/// </summary>
		public EmpresaDTO Empresa
		{
			get
			{
				return _empresa;
			}
			set
			{
				_empresa = value;
			}
		}
		/// <summary>
		/// Also assigns without RaisePropertyChange.
		/// </summary>
		public SucursalDTO Sucursal
		{
			get
			{
				return _sucursal;
			}
			set
			{
				_sucursal = value;
			}
		}
		public TipoComprobanteVentaDTO TipoComprobante
		{
			get
			{
				return _tipoComprobante;
			}
			set
			{
				_tipoComprobante = value;
				RaisePropertyChange("TipoComprobante");
			}
		}
		public ClienteDTO Cliente
		{
			get
			{
				return _cliente;
			}
			set
			{
				_cliente = value;
				RaisePropertyChange("Cliente");
			}
		}
		public UsuarioDTO UsuarioAutorizo
		{
			get
			{
				return _usuarioAutorizo;
			}
			set
			{
				_usuarioAutorizo = value;
				RaisePropertyChange("UsuarioAutorizo");
			}
		}
		public UsuarioDTO Vendedor
		{
			get
			{
				return _vendedor;
			}
			set
			{
				_vendedor = value;
				RaisePropertyChange("Vendedor");
			}
		}
		public DateTime AutorizadoFecha
		{
			get
			{
				return _autorizadoFecha;
			}
			set
			{
				_autorizadoFecha = value;
				RaisePropertyChange("AutorizadoFecha");
			}
		}
		public System.String Serie
		{
			get
			{
				return _serie;
			}
			set
			{
				_serie = value;
				RaisePropertyChange("Serie");
			}
		}
		public Int64 Folio
		{
			get
			{
				return _folio;
			}
			set
			{
				_folio = value;
				RaisePropertyChange("Folio");
			}
		}
		public DateTime FechaEmision
		{
			get
			{
				return _fechaEmision;
			}
			set
			{
				_fechaEmision = value;
				RaisePropertyChange("FechaEmision");
			}
		}
		public decimal Importe
		{
			get
			{
				return _importe;
			}
			set
			{
				_importe = value;
				RaisePropertyChange("Importe");
			}
		}
		/// <summary>
		/// Stored as given; nothing in this class derives Comision from Importe or from either
		/// discount.
		/// </summary>
		public decimal Comision
		{
			get
			{
				return _comision;
			}
			set
			{
				_comision = value;
				RaisePropertyChange("Comision");
			}
		}
		public System.Boolean Autorizado
		{
			get
			{
				return _autorizado;
			}
			set
			{
				_autorizado = value;
				RaisePropertyChange("Autorizado");
			}
		}
		public decimal DescuentoAutorizado
		{
			get
			{
				return _descuentoAutorizado;
			}
			set
			{
				_descuentoAutorizado = value;
				RaisePropertyChange("DescuentoAutorizado");
			}
		}
		public decimal DescuentoAplicado
		{
			get
			{
				return _descuentoAplicado;
			}
			set
			{
				_descuentoAplicado = value;
				RaisePropertyChange("DescuentoAplicado");
			}
		}
		#endregion
		#region Propiedades Auxiliares
		/// <summary>
		/// Maps the flag to the fixed texts "Si" or "No", so no value is ever blank here.
		/// </summary>
		public System.String AutorizadoRender
		{
			get
			{
				System.String liste = "No";
				if (_autorizado)
				{
					liste = "Si";
				}
				return liste;
			}
		}
		/// <summary>
		/// Blanks zero and left-pads the digits with zeros to eight characters. For example, 1234
		/// gives "00001234", and 123456789 stays "123456789" because PadLeft never truncates.
		/// </summary>
		public System.String FolioRender
		{
			get
			{
				System.String liste = "";
				if (_folio != 0)
				{
					liste = _folio.ToString().PadLeft(8, '0');
				}
				return liste;
			}
		}
		/// <summary>
		/// Formats on every read with no zero check, so an unset date prints as "01/01/0001". In a
		/// custom format the "/" is the culture's date separator, so the printed separator can
		/// differ from a slash.
		/// </summary>
		public System.String FechaEmisionRender
		{
			get
			{
				System.String liste = "";
				liste = _fechaEmision.ToString("dd/MM/yyyy");
				return liste;
			}
		}
		/// <summary>
		/// Blanks zero. The format keeps at least two and at most four decimals: 5 gives "5.00",
		/// 12.3456 gives "12.3456", and 12.34567 is rounded to "12.3457".
		/// </summary>
		public System.String DescuentoAutorizadoRender
		{
			get
			{
				System.String liste = "";
				if (_descuentoAutorizado != 0)
				{
					liste = _descuentoAutorizado.ToString("#,##0.00##");
				}
				return liste;
			}
		}
		/// <summary>
		/// Same format and zero rule as DescuentoAutorizadoRender, applied to _descuentoAplicado.
		/// </summary>
		public System.String DescuentoAplicadoRender
		{
			get
			{
				System.String liste = "";
				if (_descuentoAplicado != 0)
				{
					liste = _descuentoAplicado.ToString("#,##0.00##");
				}
				return liste;
			}
		}
		/// <summary>
		/// Blanks zero and otherwise formats with two to four decimals. The extra commas in
		/// "#,###,##0" only switch on grouping, which follows the culture's group sizes, so
		/// 1234567.891 gives "1,234,567.891", the same as "#,##0.00##".
		/// </summary>
		public System.String ImporteRender
		{
			get
			{
				System.String liste = "";
				if (_importe != 0)
				{
					liste = _importe.ToString("#,###,##0.00##");
				}
				return liste;
			}
		}
		/// <summary>
		/// Always returns the same relative image path, whatever the item holds; how the path is
		/// resolved depends on the consumer.
		/// </summary>
		public System.String AuxiliarRender
		{
			get
			{
				System.String liste = "Content/Imagenes/insertar_renglon.png";
				return liste;
			}
		}
		#endregion
	}

	public class ListaFacturasAutorizadasParaComision : ObservableCollection<FacturasAutorizadasParaComision>
	{
		#region Constructores
		public ListaFacturasAutorizadasParaComision() { }
		#endregion
	}

	/// <summary>
	/// A plain holder with no base class. Changes after binding are never announced, so a view sees
	/// only the values present when it reads them.
	/// </summary>
	public class cp_TipoCarro
	{
		private System.Int32 _id;
		private System.String _clave;
		private System.String _nombre;
		private System.String _tipoCarro;

		public System.Int32 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public System.String Clave
		{
			get
			{
				return _clave;
			}
			set
			{
				_clave = value;
			}
		}

		public System.String Nombre
		{
			get
			{
				return _nombre;
			}
			set
			{
				_nombre = value;
			}
		}

		public System.String TipoCarro
		{
			get
			{
				return _tipoCarro;
			}
			set
			{
				_tipoCarro = value;
			}
		}

	}

	public class Listacp_TipoCarro : ObservableCollection<cp_TipoCarro>
	{
		public Listacp_TipoCarro() { }
	}

	/// <summary>
	/// Same shape as cp_TipoCarro without the TipoCarro field, and also without change
	/// notification.
	/// </summary>
	public class cp_ContenedorMaritimo
	{
		private System.Int32 _id;
		private System.String _clave;
		private System.String _nombre;

		public System.Int32 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public System.String Clave
		{
			get
			{
				return _clave;
			}
			set
			{
				_clave = value;
			}
		}

		public System.String Nombre
		{
			get
			{
				return _nombre;
			}
			set
			{
				_nombre = value;
			}
		}
	}

	public class Listacp_ContenedorMaritimo : ObservableCollection<cp_ContenedorMaritimo>
	{
		public Listacp_ContenedorMaritimo() { }
	}

	/// <summary>
	/// Every setter notifies. Total is stored independently: nothing here checks or computes it
	/// from SubTotal and IVA.
	/// </summary>
	public class ConceptoEstadoCuentaCombustible : PropertyChange
	{
		private System.Int32 _proveedorId;
		private System.Int32 _proveedorClave;
		private System.String _proveedorNombre;
		private System.String _proveedorRFC;
		private decimal _subTotal;
		private decimal _iVA;
		private decimal _total;

		#region Constructores
		public ConceptoEstadoCuentaCombustible() { }
		#endregion
		#region Propiedades
		public System.Int32 ProveedorId
		{
			get
			{
				return _proveedorId;
			}
			set
			{
				_proveedorId = value;
				RaisePropertyChange("ProveedorId");
			}
		}

		public System.Int32 ProveedorClave
		{
			get
			{
				return _proveedorClave;
			}
			set
			{
				_proveedorClave = value;
				RaisePropertyChange("ProveedorClave");
			}
		}

		public System.String ProveedorNombre
		{
			get
			{
				return _proveedorNombre;
			}
			set
			{
				_proveedorNombre = value;
				RaisePropertyChange("ProveedorNombre");
			}
		}

		public System.String ProveedorRFC
		{
			get
			{
				return _proveedorRFC;
			}
			set
			{
				_proveedorRFC = value;
				RaisePropertyChange("ProveedorRFC");
			}
		}

		public decimal SubTotal
		{
			get
			{
				return _subTotal;
			}
			set
			{
				_subTotal = value;
				RaisePropertyChange("SubTotal");
			}
		}

		public decimal IVA
		{
			get
			{
				return _iVA;
			}
			set
			{
				_iVA = value;
				RaisePropertyChange("IVA");
			}
		}

		public decimal Total
		{
			get
			{
				return _total;
			}
			set
			{
				_total = value;
				RaisePropertyChange("Total");
			}
		}
		#endregion

		#region Propiedades auxiliares
		/// <summary>
		/// Unlike most Render properties in this file, it formats zero as "0.00" instead of
		/// blanking it; 1234.567 gives "1,234.57".
		/// </summary>
		public System.String SubTotalRender
		{
			get
			{
				return _subTotal.ToString("#,##0.00");
			}
			// The empty setter accepts and discards any written value, so the property is writable
			// while its text always comes from _subTotal.
			set { }
		}

		/// <summary>
		/// Same formatting and discarded-write behavior as SubTotalRender, applied to _iVA.
		/// </summary>
		public System.String IVARender
		{
			get
			{
				return _iVA.ToString("#,##0.00");
			}
			set { }
		}

		/// <summary>
		/// Same formatting and discarded-write behavior, applied to _total.
		/// </summary>
		public System.String TotalRender
		{
			get
			{
				return _total.ToString("#,##0.00");
			}
			set { }
		}
		#endregion
	}

	public class ListaConceptoEstadoCuentaCombustible : ObservableCollection<ConceptoEstadoCuentaCombustible>
	{
		#region Constructores
		public ListaConceptoEstadoCuentaCombustible() { }
		#endregion
	}

	/// <summary>
	/// Pairs two integer account identifiers under its own Id. Nothing here prevents duplicate
	/// pairs or checks that either identifier exists.
	/// </summary>
	public class CatalogoNuevoActual : PropertyChange
	{
		private System.Int32 _id;
		private System.Int32 _idCuentaNueva;
		private System.Int32 _idCuentaActual;
		#region Constructores
		public CatalogoNuevoActual() { }
		#endregion
		#region Propiedades
		public System.Int32 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public System.Int32 IdCuentaNueva
		{
			get
			{
				return _idCuentaNueva;
			}
			set
			{
				_idCuentaNueva = value;
				RaisePropertyChange("IdCuentaNueva");
			}
		}
		public System.Int32 IdCuentaActual
		{
			get
			{
				return _idCuentaActual;
			}
			set
			{
				_idCuentaActual = value;
				RaisePropertyChange("IdCuentaActual");
			}
		}
		#endregion
	}

	public class ListaCatalogoNuevoActual : ObservableCollection<CatalogoNuevoActual>
	{
		#region Constructores
		public ListaCatalogoNuevoActual() { }
		#endregion
	}

	/// <summary>
	/// Groups six typed detail lists with six integer counters. The counters are stored separately:
	/// nothing in this class sets them from the lists' Count, so code that adds items must update
	/// the matching counter itself if it relies on it.
	/// </summary>
	public class CapturasSAT : PropertyChange
	{
		private System.Int64 _id;
		private ListaCapturaPolizaDetalleComprobanteNacional _comprobantesNacionales;
		private ListaCapturaPolizaDetalleComprobanteNacionalOtro _comprobantesNacionalesOtros;
		private ListaCapturaPolizaDetalleComprobanteExtranjero _comprobantesExtranjeros;
		private ListaCapturaPolizaDetalleCheque _cheques;
		private ListaCapturaPolizaDetalleTransferencia _transferencias;
		private ListaCapturaPolizaDetalleOtroMetodoPago _comprobantesOtrosMetodosPago;
		/// <summary>
		/// Each counter pairs by name with one of the lists above and changes only through its own
		/// setter.
		/// </summary>
		private System.Int32 _numeroComprobantesNacionales;
		private System.Int32 _numeroComprobantesNacionalesOtros;
		private System.Int32 _numeroComprobantesExtranjeros;
		private System.Int32 _numeroCheques;
		private System.Int32 _numeroTransferencias;
		private System.Int32 _numeroComprobantesOtrosMetodosPago;
		#region Constructores
		/// <summary>
		/// All six fields start as null, so every check is true during construction and each list
		/// is created through its setter, which also raises a notification that no listener can yet
		/// receive. After construction every list is non-null, but a later setter call can still
		/// assign null.
		/// </summary>
		public CapturasSAT()
		{
			if (ComprobantesNacionales == null)
			{
				ComprobantesNacionales = new ListaCapturaPolizaDetalleComprobanteNacional();
			}
			if (ComprobantesNacionalesOtros == null)
			{
				ComprobantesNacionalesOtros = new ListaCapturaPolizaDetalleComprobanteNacionalOtro();
			}
			if (ComprobantesExtranjeros == null)
			{
				ComprobantesExtranjeros = new ListaCapturaPolizaDetalleComprobanteExtranjero();
			}
			if (Cheques == null)
			{
				Cheques = new ListaCapturaPolizaDetalleCheque();
			}
			if (Transferencias == null)
			{
				Transferencias = new ListaCapturaPolizaDetalleTransferencia();
			}
			if (ComprobantesOtrosMetodosPago == null)
			{
				ComprobantesOtrosMetodosPago = new ListaCapturaPolizaDetalleOtroMetodoPago();
			}
		}
		#endregion
		#region Propiedades
		public System.Int64 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public ListaCapturaPolizaDetalleComprobanteNacional ComprobantesNacionales
		{
			get
			{
				return _comprobantesNacionales;
			}
			set
			{
				_comprobantesNacionales = value;
				RaisePropertyChange("ComprobantesNacionales");
			}
		}
		public ListaCapturaPolizaDetalleComprobanteNacionalOtro ComprobantesNacionalesOtros
		{
			get
			{
				return _comprobantesNacionalesOtros;
			}
			set
			{
				_comprobantesNacionalesOtros = value;
				RaisePropertyChange("ComprobantesNacionalesOtros");
			}
		}
		public ListaCapturaPolizaDetalleComprobanteExtranjero ComprobantesExtranjeros
		{
			get
			{
				return _comprobantesExtranjeros;
			}
			set
			{
				_comprobantesExtranjeros = value;
				RaisePropertyChange("ComprobantesExtranjeros");
			}
		}
		public ListaCapturaPolizaDetalleCheque Cheques
		{
			get
			{
				return _cheques;
			}
			set
			{
				_cheques = value;
				RaisePropertyChange("Cheques");
			}
		}
		public ListaCapturaPolizaDetalleTransferencia Transferencias
		{
			get
			{
				return _transferencias;
			}
			set
			{
				_transferencias = value;
				RaisePropertyChange("Transferencias");
			}
		}
		public ListaCapturaPolizaDetalleOtroMetodoPago ComprobantesOtrosMetodosPago
		{
			get
			{
				return _comprobantesOtrosMetodosPago;
			}
			set
			{
				_comprobantesOtrosMetodosPago = value;
				RaisePropertyChange("ComprobantesOtrosMetodosPago");
			}
		}
		public System.Int32 NumeroComprobantesNacionales
		{
			get
			{
				return _numeroComprobantesNacionales;
			}
			set
			{
				_numeroComprobantesNacionales = value;
				RaisePropertyChange("NumeroComprobantesNacionales");
			}
		}
		public System.Int32 NumeroComprobantesNacionalesOtros
		{
			get
			{
				return _numeroComprobantesNacionalesOtros;
			}
			set
			{
				_numeroComprobantesNacionalesOtros = value;
				RaisePropertyChange("NumeroComprobantesNacionalesOtros");
			}
		}
		public System.Int32 NumeroComprobantesExtranjeros
		{
			get
			{
				return _numeroComprobantesExtranjeros;
			}
			set
			{
				_numeroComprobantesExtranjeros = value;
				RaisePropertyChange("NumeroComprobantesExtranjeros");
			}
		}
		public System.Int32 NumeroCheques
		{
			get
			{
				return _numeroCheques;
			}
			set
			{
				_numeroCheques = value;
				RaisePropertyChange("NumeroCheques");
			}
		}
		public System.Int32 NumeroTransferencias
		{
			get
			{
				return _numeroTransferencias;
			}
			set
			{
				_numeroTransferencias = value;
				RaisePropertyChange("NumeroTransferencias");
			}
		}
		public System.Int32 NumeroComprobantesOtrosMetodosPago
		{
			get
			{
				return _numeroComprobantesOtrosMetodosPago;
			}
			set
			{
				_numeroComprobantesOtrosMetodosPago = value;
				RaisePropertyChange("NumeroComprobantesOtrosMetodosPago");
			}
		}
		#endregion
	}

	public class ListaCapturasSAT : ObservableCollection<CapturasSAT>
	{
		#region Constructores
		public ListaCapturasSAT() { }
		#endregion
	}

	/// <summary>
	/// Every setter notifies. Fecha is nullable so that "no date" can be told apart from a real
	/// date, and FechaRender relies on that.
	/// </summary>
	public class CapturaPolizaTomar : PropertyChange
	{
		private System.Int32 _id;
		private System.String _poliza;
		/// <summary>
		/// Null means no date; FechaRender turns it into an empty string.
		/// </summary>
		private Nullable<DateTime> _fecha;
		private System.String _concepto;
		private decimal _importe;
		#region Constructores
		public CapturaPolizaTomar() { }
		#endregion
		#region Propiedades
		public System.Int32 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public System.String Poliza
		{
			get
			{
				return _poliza;
			}
			set
			{
				_poliza = value;
				RaisePropertyChange("Poliza");
			}
		}
		public Nullable<DateTime> Fecha
		{
			get
			{
				return _fecha;
			}
			set
			{
				_fecha = value;
				RaisePropertyChange("Fecha");
			}
		}
		public System.String Concepto
		{
			get
			{
				return _concepto;
			}
			set
			{
				_concepto = value;
				RaisePropertyChange("Concepto");
			}
		}
		public decimal Importe
		{
			get
			{
				return _importe;
			}
			set
			{
				_importe = value;
				RaisePropertyChange("Importe");
			}
		}
		#endregion
		#region Propiedades Auxiliares
		/// <summary>
		/// Null gives an empty string; otherwise it uses day/month/year, so the 5 March of a year
		/// prints as "05/03/yyyy" with the culture's date separator.
		/// </summary>
		public System.String FechaRender
		{
			get
			{
				System.String liste = "";
				if (Fecha != null)
				{
					liste = Fecha.Value.ToString("dd/MM/yyyy");
				}
				return liste;
			}
			// Discards any written value; the text always comes from Fecha.
			set { }
		}
		/// <summary>
		/// Formats zero as "0.00" and a negative such as -1234.5 as "-1,234.50"; the setter
		/// discards writes.
		/// </summary>
		public System.String ImporteRender
		{
			get
			{
				return Importe.ToString("#,##0.00");
			}
			set { }
		}
		#endregion
	}

	public class ListaCapturaPolizaTomar : ObservableCollection<CapturaPolizaTomar>
	{
		#region Constructores
		public ListaCapturaPolizaTomar() { }
		#endregion
	}

	/// <summary>
	/// A detail row that holds references to its parent objects rather than numeric keys:
	/// IdCapturaSAT holds a CapturasSAT object, and IdCapturaPolizaDetalle holds a
	/// CapturaPolizaDetalle. Folio is text here, unlike the Int64 folio of
	/// FacturasAutorizadasParaComision.
	/// </summary>
	public class CapturaPolizaDetalleComprobanteNacionalOtro : PropertyChange
	{
		private System.Int32 _id;
		private System.Int32 _orden;
		/// <summary>
		/// A row can point to a CapturasSAT whose ComprobantesNacionalesOtros list also contains
		/// it. Nothing here keeps the two sides consistent when either changes.
		/// </summary>
		private CapturasSAT _idCapturaSAT;
		private CapturaPolizaDetalle _idCapturaPolizaDetalle;
		private System.String _serie;
		private System.String _folio;
		private System.String _rFC;
		private decimal _monto;
		private MonedaSAT _moneda;
		/// <summary>
		/// Stored as given; it is not applied to Monto anywhere in this class.
		/// </summary>
		private decimal _tipoCambio;
		private MetodoPagoSAT _metodoPago;
		#region Constructores
		public CapturaPolizaDetalleComprobanteNacionalOtro() { }
		#endregion
		#region Propiedades
		public System.Int32 Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public System.Int32 Orden
		{
			get
			{
				return _orden;
			}
			set
			{
				_orden = value;
				RaisePropertyChange("Orden");
			}
		}
		public CapturasSAT IdCapturaSAT
		{
			get
			{
				return _idCapturaSAT;
			}
			set
			{
				_idCapturaSAT = value;
				RaisePropertyChange("IdCapturaSAT");
			}
		}
		public CapturaPolizaDetalle IdCapturaPolizaDetalle
		{
			get
			{
				return _idCapturaPolizaDetalle;
			}
			set
			{
				_idCapturaPolizaDetalle = value;
				RaisePropertyChange("IdCapturaPolizaDetalle");
			}
		}
		public System.String Serie
		{
			get
			{
				return _serie;
			}
			set
			{
				_serie = value;
				RaisePropertyChange("Serie");
			}
		}
		public System.String Folio
		{
			get
			{
				return _folio;
			}
			set
			{
				_folio = value;
				RaisePropertyChange("Folio");
			}
		}
		public System.String RFC
		{
			get
			{
				return _rFC;
			}
			set
			{
				_rFC = value;
				RaisePropertyChange("RFC");
			}
		}
		public decimal Monto
		{
			get
			{
				return _monto;
			}
			set
			{
				_monto = value;
				RaisePropertyChange("Monto");
			}
		}
		public MonedaSAT Moneda
		{
			get
			{
				return _moneda;
			}
			set
			{
				_moneda = value;
				RaisePropertyChange("Moneda");
			}
		}
		public decimal TipoCambio
		{
			get
			{
				return _tipoCambio;
			}
			set
			{
				_tipoCambio = value;
				RaisePropertyChange("TipoCambio");
			}
		}
		public MetodoPagoSAT MetodoPago
		{
			get
			{
				return _metodoPago;
			}
			set
			{
				_metodoPago = value;
				RaisePropertyChange("MetodoPago");
			}
		}
		#endregion
		#region Propiedades Auxiliares
		/// <summary>
		/// An unset Moneda gives an empty string; otherwise it returns whatever Nombre holds on the
		/// MonedaSAT object.
		/// </summary>
		public System.String MonedaRender
		{
			get
			{
				if (Moneda == null)
				{
					return "";
				}
				return Moneda.Nombre;
			}
			set { }
		}
		/// <summary>
		/// Blanks zero and negative amounts alike, so -3 and 0 both show "". A positive 1500 gives
		/// "1,500.00".
		/// </summary>
		public System.String MontoRender
		{
			get
			{
				if (Monto <= 0)
				{
					return "";
				}
				return Monto.ToString("#,##0.00");
			}
			set { }
		}
		/// <summary>
		/// Uses the same rule as MontoRender. The display rounds to two decimals, so 17.2345 shows
		/// "17.23" while the stored value keeps full precision.
		/// </summary>
		public System.String TipoCambioRender
		{
			get
			{
				if (TipoCambio <= 0)
				{
					return "";
				}
				return TipoCambio.ToString("#,##0.00");
			}
			set { }
		}
		/// <summary>
		/// An unset MetodoPago gives an empty string; otherwise it returns whatever Nombre holds on
		/// the MetodoPagoSAT object.
		/// </summary>
		public System.String MetodoPagoRender
		{
			get
			{
				if (MetodoPago == null)
				{
					return "";
				}
				return MetodoPago.Nombre;
			}
			set { }
			#endregion
		}
	}
	/// <summary>
	/// The collection type that CapturasSAT uses for its ComprobantesNacionalesOtros list.
	/// </summary>
	public class ListaCapturaPolizaDetalleComprobanteNacionalOtro : ObservableCollection<CapturaPolizaDetalleComprobanteNacionalOtro>
	{
		public ListaCapturaPolizaDetalleComprobanteNacionalOtro() { }
	}
}
