/*
 * Carries one row of a suggested-purchase calculation for an article in a company branch. It holds
 * the period sales figures (totals, average, maximum, minimum, standard deviation and projected
 * average), the article's minimum, maximum and reorder point, the stock on hand, and the resulting
 * quantities to buy. Nothing here computes these values: every property stores exactly what the
 * caller assigns, so any relation between them is kept by whoever fills the object. The category,
 * supplier, print-line, article id, percentage and unit properties lack DataMember, so they stay
 * behind when the row is serialized.
 */
using System.ServiceModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Runtime.Serialization;
using System;
namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class CompraSugeridaPorExistenciaVentaPeriodoAnterior
	{
		public CompraSugeridaPorExistenciaVentaPeriodoAnterior () { }
		
		/// <summary>
		/// Id is 64-bit while the company, branch and article ids are 32-bit ints, so a value
		/// copied between them must fit in an int.
		/// </summary>
		private long _id;
		private int _idEmpresa;
		private int _idSucursal;
		/// <summary>
		/// The company, branch, account, article and supplier objects sit beside the plain ids and
		/// names, and the class does not keep the two in step. For example, setting Empresa leaves
		/// IdEmpresa unchanged.
		/// </summary>
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private CuentaInventarioDTO _cuentaInventario;
		private int _categoriaClave;
		private string _categoriaNombre;
		private int _ProveedorClave;
		private string _ProveedorNombre;
		private string _lineaImpresion;
		private string _lineaImpresionNombre;
		private ArticuloDTO _articulo;
		private ProveedorDTO _proveedor;
		private int _idArticulo;
		private string _articuloClave;
		private string _articuloNombre;
		private decimal _porcentajeSobreCompraSugerida;
		private string _unidadMedida1;
		
		/// <summary>
		/// Unset decimals read 0 and FechadeCalculo reads DateTime.MinValue, so a consumer cannot
		/// tell an unset value from a real zero result.
		/// </summary>
		private int _tipoCalculo;
		private int _Periodo;
		private int _diasPeriodo;
		private DateTime _fechadeCalculo;
		private decimal _ventaTotalCantidadPeriodo;
		private decimal _ventaTotalCostoPeriodo;
		private decimal _ventaPromedioPeriodo;
		private decimal _ventaMaximaPeriodo;
		private decimal _ventaMinimaPeriodo;
		private decimal _ventaDesviacionEstandarPeriodo;
		private decimal _ventaPromedioPeriodos;
		private decimal _ventaPromedioNuevoPeriodoProyectada;
		private decimal _minimodeArticulo;
		private decimal _maximodeArticulo;
		private decimal _puntodeReOrdenArticulo;
		private decimal _multiploParaCompraSugerida;
		private decimal _existencia;
		private decimal _existenciaResguardo;
		private decimal cantidadAComprar;
		private decimal cantidadAComprarNeta;
		
		[DataMember]
		public long Id {
			get {
				return _id;
			}
			set {
				_id = value;
			}
		}
		
		[DataMember]
		public int IdEmpresa {
			get {
				return _idEmpresa;
			}
			set {
				_idEmpresa = value;
			}
		}
		
		[DataMember]
		public int IdSucursal {
			get {
				return _idSucursal;
			}
			set {
				_idSucursal = value;
			}
		}
		
		[DataMember]
		public EmpresaDTO Empresa {
			get {
				return _empresa;
			}
			set {
				_empresa = value;
			}
		}
		
		[DataMember]
		public SucursalDTO Sucursal {
			get {
				return _sucursal;
			}
			set {
				_sucursal = value;
			}
		}
		
		[DataMember]
		public CuentaInventarioDTO CuentaInventario {
			get {
				return _cuentaInventario;
			}
			set {
				_cuentaInventario = value;
			}
		}
		
		/// <summary>
		/// This property has no DataMember, like the supplier, print-line, IdArticulo, percentage
		/// and unit properties. A client that receives the row sees all of them at their defaults.
		/// </summary>
		public int CategoriaClave {
			get {
				return _categoriaClave;
			}
			set {
				_categoriaClave = value;
			}
		}
		
		public string CategoriaNombre {
			get {
				return _categoriaNombre;
			}
			set {
				_categoriaNombre = value;
			}
		}
		
		public int ProveedorClave
		{
			get { return _ProveedorClave; }
			set { _ProveedorClave = value; }
		}
		
		public string ProveedorNombre
		{
			get { return _ProveedorNombre; }
			set { _ProveedorNombre = value; }
		}
		
		public string LineaImpresion
		{
			get { return _lineaImpresion; }
			set { _lineaImpresion = value; }
		}
		
		public string LineaImpresionNombre
		{
			get { return _lineaImpresionNombre; }
			set { _lineaImpresionNombre = value; }
		}
		
		[DataMember]
		public ArticuloDTO Articulo {
			get {
				return _articulo;
			}
			set {
				_articulo = value;
			}
		}
		
		[DataMember]
		public ProveedorDTO Proveedor {
			get {
				return _proveedor;
			}
			set {
				_proveedor = value;
			}
		}
		
		/// <summary>
		/// IdArticulo is not a data member although ArticuloClave and ArticuloNombre are. Across
		/// the wire the article is known only by its clave, its name or the Articulo object.
		/// </summary>
		public int IdArticulo
		{
			get { return _idArticulo; }
			set { _idArticulo = value; }
		}
		
		[DataMember]
		public string ArticuloClave {
			get {
				return _articuloClave;
			}
			set {
				_articuloClave = value;
			}
		}
		
		[DataMember]
		public string ArticuloNombre {
			get {
				return _articuloNombre;
			}
			set {
				_articuloNombre = value;
			}
		}
		
		/// <summary>
		/// Stored as given with no range check, and never applied to either purchase quantity
		/// inside this class.
		/// </summary>
		public decimal PorcentajeSobreCompraSugerida {
			get {
				return _porcentajeSobreCompraSugerida;
			}
			set {
				_porcentajeSobreCompraSugerida = value;
			}
		}
		
		
		public string UnidadMedida1
		{
			get { return _unidadMedida1; }
			set { _unidadMedida1 = value; }
		}
		
		[DataMember]
		public int TipoCalculo
		{
			get { return _tipoCalculo; }
			set { _tipoCalculo = value; }
		}
		
		[DataMember]
		public int Periodo
		{
			get { return _Periodo; }
			set { _Periodo = value; }
		}
		
		[DataMember]
		public int DiasPeriodo
		{
			get { return _diasPeriodo; }
			set { _diasPeriodo = value; }
		}
		
		[DataMember]
		public DateTime FechadeCalculo
		{
			get { return _fechadeCalculo; }
			set { _fechadeCalculo = value; }
		}
		
		[DataMember]
		public decimal VentaTotalCantidadPeriodo
		{
			get { return _ventaTotalCantidadPeriodo; }
			set { _ventaTotalCantidadPeriodo = value; }
		}
		
		[DataMember]
		public decimal VentaTotalCostoPeriodo
		{
			get { return _ventaTotalCostoPeriodo; }
			set { _ventaTotalCostoPeriodo = value; }
		}
		
		[DataMember]
		public decimal VentaPromedioPeriodo
		{
			get { return _ventaPromedioPeriodo; }
			set { _ventaPromedioPeriodo = value; }
		}
		
		[DataMember]
		public decimal VentaMaximaPeriodo
		{
			get { return _ventaMaximaPeriodo; }
			set { _ventaMaximaPeriodo = value; }
		}
		
		[DataMember]
		public decimal VentaMinimaPeriodo
		{
			get { return _ventaMinimaPeriodo; }
			set { _ventaMinimaPeriodo = value; }
		}
		
		/// <summary>
		/// The property name shortens the field's name. Because DataMember takes the property name
		/// by default, the serialized member is VentaDesvEstandarPeriodo.
		/// </summary>
		[DataMember]
		public decimal VentaDesvEstandarPeriodo
		{
			get { return _ventaDesviacionEstandarPeriodo; }
			set { _ventaDesviacionEstandarPeriodo = value; }
		}
		
		[DataMember]
		public decimal VentaPromedioPeriodos
		{
			get { return _ventaPromedioPeriodos; }
			set { _ventaPromedioPeriodos = value; }
		}
		
		[DataMember]
		public decimal VentaPromedioNuevoPeriodoProyectada
		{
			get { return _ventaPromedioNuevoPeriodoProyectada; }
			set { _ventaPromedioNuevoPeriodoProyectada = value; }
		}
		
		[DataMember]
		public decimal MinimodeArticulo
		{
			get { return _minimodeArticulo; }
			set { _minimodeArticulo = value; }
		}
		
		[DataMember]
		public decimal MaximodeArticulo
		{
			get { return _maximodeArticulo; }
			set { _maximodeArticulo = value; }
		}
		
		[DataMember]
		public decimal PuntodeReOrdenArticulo
		{
			get { return _puntodeReOrdenArticulo; }
			set { _puntodeReOrdenArticulo = value; }
		}
		
		[DataMember]
		public decimal MultiploParaCompraSugerida
		{
			get { return _multiploParaCompraSugerida; }
			set { _multiploParaCompraSugerida = value; }
		}
		
		[DataMember]
		public decimal Existencia
		{
			get { return _existencia; }
			set { _existencia = value; }
		}
		
		[DataMember]
		public decimal ExistenciaResguardo
		{
			get { return _existenciaResguardo; }
			set { _existenciaResguardo = value; }
		}
		
		/// <summary>
		/// The two quantities are independent fields. For example, setting CantidadAComprar to 12
		/// leaves CantidadAComprarNeta at 0 until it is set too. Renaming either property changes
		/// its serialized member name and breaks clients built on the old name.
		/// </summary>
		[DataMember]
		public decimal CantidadAComprar
		{
			get { return cantidadAComprar; }
			set { cantidadAComprar = value; }
		}
		
		[DataMember]
		public decimal CantidadAComprarNeta
		{
			get {return cantidadAComprarNeta; }
			set { cantidadAComprarNeta = value; }
		}
	}
}
