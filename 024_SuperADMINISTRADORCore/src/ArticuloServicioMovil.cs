/*
 * Serializable article record that refers to its related entities only through int ids: company,
 * branch, class, type, category, line, inventory account, price currency and first unit. Alongside
 * these it keeps names, extra codes, location, supplier code and stock limits. Every property here
 * is a DataMember, so all of them travel in data-contract serialization, and a receiver must
 * resolve each id on its own.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class ArticuloServicioMovil : EntidadBase
	{
		/// <summary>
		/// The article's own Id is a long, while every reference id below is an int.
		/// </summary>
		private long _id;

		[DataMember]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _clave;

		[DataMember]
		public string Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		private int _idEmpresa;

		[DataMember]
		public int IdEmpresa
		{
			get { return _idEmpresa; }
			set { _idEmpresa = value; }
		}

		private int _idSucursal;

		[DataMember]
		public int IdSucursal
		{
			get { return _idSucursal; }
			set { _idSucursal = value; }
		}

		private string _nombre;

		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}

		private string _nombreCorto;

		[DataMember]
		public string NombreCorto
		{
			get { return _nombreCorto; }
			set { _nombreCorto = value; }
		}

		/// <summary>
		/// All extra codes are kept in one string, and nothing in this class splits or validates
		/// it.
		/// </summary>
		private string _codigosExtras;

		[DataMember]
		public string CodigosExtras
		{
			get { return _codigosExtras; }
			set { _codigosExtras = value; }
		}

		private int _idClaseArticulo;

		[DataMember]
		public int IdClaseArticulo
		{
			get { return _idClaseArticulo; }
			set { _idClaseArticulo = value; }
		}

		private int _idTipoArticulo;

		[DataMember]
		public int IdTipoArticulo
		{
			get { return _idTipoArticulo; }
			set { _idTipoArticulo = value; }
		}

		private int _idCategoria;

		[DataMember]
		public int IdCategoria
		{
			get { return _idCategoria; }
			set { _idCategoria = value; }
		}

		private int _idLinea;

		[DataMember]
		public int IdLinea
		{
			get { return _idLinea; }
			set { _idLinea = value; }
		}

		private int _idCuentaSAInventario;

		[DataMember]
		public int IdCuentaSAInventario
		{
			get { return _idCuentaSAInventario; }
			set { _idCuentaSAInventario = value; }
		}

		private string _localizacion;

		[DataMember]
		public string Localizacion
		{
			get { return _localizacion; }
			set { _localizacion = value; }
		}

		private int _idMonedaDelPrecio;

		[DataMember]
		public int IdMonedaDelPrecio
		{
			get { return _idMonedaDelPrecio; }
			set { _idMonedaDelPrecio = value; }
		}

		private int _idUnidadMedidaUno;

		[DataMember]
		public int IdUnidadMedidaUno
		{
			get { return _idUnidadMedidaUno; }
			set { _idUnidadMedidaUno = value; }
		}

		/// <summary>
		/// The nullable decimals let "not supplied" (null) differ from an explicit zero. For
		/// example, Minimo null means no minimum was given, while Minimo 0 is a real minimum of
		/// zero. Nothing here checks the ordering of Minimo, Reorden and Maximo or the range of the
		/// percentage.
		/// </summary>
		private decimal? _porcentajeSobreCompraSugerida;

		[DataMember]
		public decimal? PorcentajeSobreCompraSugerida
		{
			get { return _porcentajeSobreCompraSugerida; }
			set { _porcentajeSobreCompraSugerida = value; }
		}

		private decimal? _maximo;

		[DataMember]
		public decimal? Maximo
		{
			get { return _maximo; }
			set { _maximo = value; }
		}

		private decimal? _minimo;

		[DataMember]
		public decimal? Minimo
		{
			get { return _minimo; }
			set { _minimo = value; }
		}

		private decimal? _reorden;

		[DataMember]
		public decimal? Reorden
		{
			get { return _reorden; }
			set { _reorden = value; }
		}

		private string _codigoEspecialProveedor;

		[DataMember]
		public string CodigoEspecialProveedor
		{
			get { return _codigoEspecialProveedor; }
			set { _codigoEspecialProveedor = value; }
		}
	}
}
