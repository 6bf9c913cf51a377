/*
 * Holds one purchase line as a plain property bag: the Empresa, Sucursal, documento, Proveedor,
 * Moneda and Articulo fields sit beside amounts, states and copy-document data. Every property
 * reads and writes its own private field with no checks or calculation. Importe, PorcUtilidad and
 * the other amounts are stored exactly as given and are never derived from Cantidad, Costo or
 * PrecioVenta here. ListaVerificadorCompra gathers these rows in an observable collection for code
 * that watches additions and removals.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// Unlike VentaNeta, it has no Clone method and no serialization attributes.
	/// </summary>
	public class VerificadorCompra
	{
		/// <summary>
		/// Id, IdCompra and IdEmpresa are long while the Clave fields are int, so moving a value
		/// from a long field into an int field needs an explicit cast.
		/// </summary>
		private long _id;
		private long _idCompra;
		private long _idEmpresa;
		private int _empresaClave;
		private string _empresaNombre;
		private int _sucursalClave;
		private string _sucursalNombre;
		private int _documentoClave;
		private string _documentoNombre;
		private string _serie;
		private long _folio;
		/// <summary>
		/// The three dates are nullable and start null, not DateTime.MinValue. Callers must check
		/// HasValue before reading Value, which throws InvalidOperationException when empty.
		/// </summary>
		private DateTime? _fecha;
		private DateTime? _horaEmision;
		private DateTime? _fechaCancelacion;
		private int _proveedorClave;
		private string _proveedorNombre;
		private string _facturaProveedor;
		private string _monedaClave;
		private string _monedaNombre;
		private string _articuloClave;
		private string _articuloNombre;
		/// <summary>
		/// Kept separately from Costo and Importe. For example, with Cantidad 3 and Costo 10,
		/// Importe stays at whatever was set, or 0m if never set, not 30, unless the caller stores
		/// 30.
		/// </summary>
		private decimal _cantidad;
		private string _unidadMedida;
		private decimal _costo;
		/// <summary>
		/// Not linked to Costo; setting one leaves the other unchanged.
		/// </summary>
		private decimal _costoProrrateado;
		private decimal _importe;
		private bool _estado;
		/// <summary>
		/// Declared decimal, unlike the int Clave fields, so fractional values are kept.
		/// </summary>
		private decimal _tipoCambioClave;
		private decimal _precioVenta;
		private decimal _porcUtilidad;
		private string _direccionProveedor;
		private string _codigoProveedor;
		private string _codigoBarra;
		/// <summary>
		/// Starts false and is independent of Estado; neither property changes the other.
		/// </summary>
		private bool _estadoProcesado;
		/// <summary>
		/// The copy-document Serie and Folio are stored apart from Serie and Folio; setting one
		/// pair leaves the other untouched.
		/// </summary>
		private string _serieDocumentoCopia;
		private long _folioDocumentoCopia;
		private int _idComprobante;

		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public long IdCompra
		{
			get { return _idCompra; }
			set { _idCompra = value; }
		}

		public long IdEmpresa
		{
			get { return _idEmpresa; }
			set { _idEmpresa = value; }
		}

		public int EmpresaClave
		{
			get { return _empresaClave; }
			set { _empresaClave = value; }
		}

		public string EmpresaNombre
		{
			get { return _empresaNombre; }
			set { _empresaNombre = value; }
		}

		public int SucursalClave
		{
			get { return _sucursalClave; }
			set { _sucursalClave = value; }
		}

		public string SucursalNombre
		{
			get { return _sucursalNombre; }
			set { _sucursalNombre = value; }
		}

		public int DocumentoClave
		{
			get { return _documentoClave; }
			set { _documentoClave = value; }
		}

		public string DocumentoNombre
		{
			get { return _documentoNombre; }
			set { _documentoNombre = value; }
		}

		public string Serie
		{
			get { return _serie; }
			set { _serie = value; }
		}

		public long Folio
		{
			get { return _folio; }
			set { _folio = value; }
		}

		public DateTime? Fecha
		{
			get { return _fecha; }
			set { _fecha = value; }
		}

		public DateTime? HoraEmision
		{
			get { return _horaEmision; }
			set { _horaEmision = value; }
		}

		public DateTime? FechaCancelacion
		{
			get { return _fechaCancelacion; }
			set { _fechaCancelacion = value; }
		}

		public int ProveedorClave
		{
			get { return _proveedorClave; }
			set { _proveedorClave = value; }
		}

		public string ProveedorNombre
		{
			get { return _proveedorNombre; }
			set { _proveedorNombre = value; }
		}

		public string FacturaProveedor
		{
			get { return _facturaProveedor; }
			set { _facturaProveedor = value; }
		}

		public string MonedaClave
		{
			get { return _monedaClave; }
			set { _monedaClave = value; }
		}

		public string MonedaNombre
		{
			get { return _monedaNombre; }
			set { _monedaNombre = value; }
		}

		public string ArticuloClave
		{
			get { return _articuloClave; }
			set { _articuloClave = value; }
		}

		public string ArticuloNombre
		{
			get { return _articuloNombre; }
			set { _articuloNombre = value; }
		}

		public decimal Cantidad
		{
			get { return _cantidad; }
			set { _cantidad = value; }
		}

		public string UnidadMedida
		{
			get { return _unidadMedida; }
			set { _unidadMedida = value; }
		}

		public decimal Costo
		{
			get { return _costo; }
			set { _costo = value; }
		}

		public decimal CostoProrrateado
		{
			get { return _costoProrrateado; }
			set { _costoProrrateado = value; }
		}

		public decimal Importe
		{
			get { return _importe; }
			set { _importe = value; }
		}

		public bool Estado
		{
			get { return _estado; }
			set { _estado = value; }
		}

		public decimal TipoCambioClave
		{
			get { return _tipoCambioClave; }
			set { _tipoCambioClave = value; }
		}

		public decimal PrecioVenta
		{
			get { return _precioVenta; }
			set { _precioVenta = value; }
		}

		public decimal PorcUtilidad
		{
			get { return _porcUtilidad; }
			set { _porcUtilidad = value; }
		}

		public string DireccionProveedor
		{
			get { return _direccionProveedor; }
			set { _direccionProveedor = value; }
		}

		public string CodigoProveedor
		{
			get { return _codigoProveedor; }
			set { _codigoProveedor = value; }
		}

		public string CodigoBarra
		{
			get { return _codigoBarra; }
			set { _codigoBarra = value; }
		}

		public bool EstadoProcesado
		{
			get { return _estadoProcesado; }
			set { _estadoProcesado = value; }
		}

		public string SerieDocumentoCopia
		{
			get { return _serieDocumentoCopia; }
			set { _serieDocumentoCopia = value; }
		}

		public long FolioDocumentoCopia
		{
			get { return _folioDocumentoCopia; }
			set { _folioDocumentoCopia = value; }
		}

		public int IdComprobante
		{
			get { return _idComprobante; }
			set { _idComprobante = value; }
		}
	}


	/// <summary>
	/// ObservableCollection notifies on add, remove, replace, move and clear, but not when a
	/// property of a stored VerificadorCompra changes, since that class raises no PropertyChanged
	/// events.
	/// </summary>
	public class ListaVerificadorCompra : ObservableCollection<VerificadorCompra>
	{
		public ListaVerificadorCompra()
		{
		}
	}
}
