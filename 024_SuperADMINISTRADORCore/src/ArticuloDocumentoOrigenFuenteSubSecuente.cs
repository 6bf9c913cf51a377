/*
 * Carries one flat row relating an article on an origen document to a subsecuente document.
 * Company, branch, inventory account, category and line are each stored as separate id, clave and
 * nombre values rather than nested objects. These are followed by each document's series and
 * folio, the quantity on each side and the unit of measure. No member has logic: values are only
 * stored and returned, so keeping, say, idLinea and LineaClave consistent is left to whoever fills
 * the object. The class carries no data-contract attributes.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
	public class ArticuloDocumentoOrigenFuenteSubSecuente
	{
		/// <summary>
		/// Leaves every field at its default: numbers are 0, FechaEmision is DateTime.MinValue, and
		/// strings and ListaLineas are null.
		/// </summary>
		public ArticuloDocumentoOrigenFuenteSubSecuente() { }

		private long _id;

		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _idEmpresa;

		public int IdEmpresa
		{
			get { return _idEmpresa; }
			set { _idEmpresa = value; }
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
		private int _idSucursal;

		public int IdSucursal
		{
			get { return _idSucursal; }
			set { _idSucursal = value; }
		}

		private int _sucursalClave;

		public int SucursalClave
		{
			get { return _sucursalClave; }
			set { _sucursalClave = value; }
		}
		private string _sucursalNombre;

		public string SucursalNombre
		{
			get { return _sucursalNombre; }
			set { _sucursalNombre = value; }
		}

		private int _idCuentaInventario;


		public int IdCuentaInventario
		{
			get { return _idCuentaInventario; }
			set { _idCuentaInventario = value; }
		}

		private int _cuentaInventarioClave;

		public int CuentaInventarioClave
		{
			get { return _cuentaInventarioClave; }
			set { _cuentaInventarioClave = value; }
		}
		private string _cuentaInventarioNombre;

		public string CuentaInventarioNombre
		{
			get { return _cuentaInventarioNombre; }
			set { _cuentaInventarioNombre = value; }
		}

		private int _categoriaClave;

		public int CategoriaClave
		{
			get { return _categoriaClave; }
			set { _categoriaClave = value; }
		}
		private string _categoriaNombre;

		public string CategoriaNombre
		{
			get { return _categoriaNombre; }
			set { _categoriaNombre = value; }
		}
		/// <summary>
		/// Unless it is assigned, this reads as DateTime.MinValue rather than null, because
		/// DateTime is a value type.
		/// </summary>
		private DateTime _fechaEmision;

		public DateTime FechaEmision
		{
			get { return _fechaEmision; }
			set { _fechaEmision = value; }
		}
		/// <summary>
		/// The property name starts in lower case, so any code or binding that refers to it must
		/// use the spelling idLinea exactly.
		/// </summary>
		private int _idLinea;

		public int idLinea
		{
			get { return _idLinea; }
			set { _idLinea = value; }
		}
		/// <summary>
		/// Nothing creates this list, so it is null until a list is assigned; check it before
		/// enumerating or adding.
		/// </summary>
		private List<Linea> _listaLinea;

		public List<Linea> ListaLineas
		{
			get { return _listaLinea; }
			set { _listaLinea = value; }
		}

		private int _lineaClave;

		public int LineaClave
		{
			get { return _lineaClave; }
			set { _lineaClave = value; }
		}
		private string _lineaNombre;

		public string LineaNombre
		{
			get { return _lineaNombre; }
			set { _lineaNombre = value; }
		}
		private string _lineaImpresion;

		public string LineaImpresion
		{
			get { return _lineaImpresion; }
			set { _lineaImpresion = value; }
		}
		private string _lineaImpresionNombre;

		public string LineaImpresionNombre
		{
			get { return _lineaImpresionNombre; }
			set { _lineaImpresionNombre = value; }
		}

		/// <summary>
		/// The article is held here as an int, while ArticuloClave is a string. Neither value is
		/// derived from the other.
		/// </summary>
		private int _articulo;

		public int Articulo
		{
			get { return _articulo; }
			set { _articulo = value; }
		}

		private string _articuloClave;

		public string ArticuloClave
		{
			get { return _articuloClave; }
			set { _articuloClave = value; }
		}
		private string _articuloNombre;

		public string ArticuloNombre
		{
			get { return _articuloNombre; }
			set { _articuloNombre = value; }
		}
		/// <summary>
		/// The type clave is a long, unlike the int claves used for company, branch and line.
		/// </summary>
		private long _tipoComprobanteClave;

		public long TipoComprobanteClave
		{
			get { return _tipoComprobanteClave; }
			set { _tipoComprobanteClave = value; }
		}
		private string _tipoComprobanteNombre;

		public string TipoComprobanteNombre
		{
			get { return _tipoComprobanteNombre; }
			set { _tipoComprobanteNombre = value; }
		}
		/// <summary>
		/// Series and folio are kept as independent pairs for the origen and the subsecuente
		/// document. A folio left unset reads 0, and a series left unset reads null.
		/// </summary>
		private string _serieDocumentoOrigen;

		public string SerieDocumentoOrigen
		{
			get { return _serieDocumentoOrigen; }
			set { _serieDocumentoOrigen = value; }
		}
		private long _folioDocumentoOrigen;

		public long FolioDocumentoOrigen
		{
			get { return _folioDocumentoOrigen; }
			set { _folioDocumentoOrigen = value; }
		}
		private string _serieDocumentoSubSecuente;

		public string SerieDocumentoSubSecuente
		{
			get { return _serieDocumentoSubSecuente; }
			set { _serieDocumentoSubSecuente = value; }
		}
		private long _folioDocumentoSubSecuente;
		public long FolioDocumentoSubSecuente
		{
			get { return _folioDocumentoSubSecuente; }
			set { _folioDocumentoSubSecuente = value; }
		}
		/// <summary>
		/// Both quantities are stored exactly as given, and nothing here compares them or computes
		/// a difference. For example, CantidadOrigen 10 and CantidadSubSecuente 4 stay 10 and 4,
		/// and no pending 6 is kept.
		/// </summary>
		private decimal _cantidadOrigen;

		public decimal CantidadOrigen
		{
			get { return _cantidadOrigen; }
			set { _cantidadOrigen = value; }
		}
		private decimal _cantidadSubSecuente;

		public decimal CantidadSubSecuente
		{
			get { return _cantidadSubSecuente; }
			set { _cantidadSubSecuente = value; }
		}

		/// <summary>
		/// Holds the unit's name, while UnidadMedidaAbreviada holds its short form. Both are plain
		/// strings, not a reference to a unit object.
		/// </summary>
		private string _unidadMedida1;

		public string UnidadMedida1
		{
			get { return _unidadMedida1; }
			set { _unidadMedida1 = value; }
		}
		private string _unidadMedidaAbreviada;

		public string UnidadMedidaAbreviada
		{
			get { return _unidadMedidaAbreviada; }
			set { _unidadMedidaAbreviada = value; }
		}
	}
}
