/*
 * Parameter set for a product sales report, exchanged as a data contract. It holds a date range,
 * numeric option codes, page-break and stock flags, and many text filters for company, branch,
 * document, customer, supplier, currency, staff, item and line levels. Every property only stores
 * a value. The class builds no query and checks nothing, so the code that reads it decides how
 * empty or null filters behave.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class rptVentasProductoUI
	{
		#region " Atributos "

		private bool _mostrarImportesMonedaNacional;
		private string _nombreReporte;
		/// <summary>
		/// Both dates default to DateTime.MinValue, and nothing checks that FechaInicio is not
		/// after FechaFin. RangoFechas is separate text that is not derived from these dates.
		/// </summary>
		private DateTime _fechaInicio;
		private DateTime _fechaFin;
		/// <summary>
		/// Contenido, Orden, OrdenadoPor and ArticulosIncluir are plain ints with no range check.
		/// They read 0 when unset.
		/// </summary>
		private int _contenido;
		/// <summary>
		/// SinExistencia and SoloConExistencia are independent flags, so both can be true at once.
		/// This class does not resolve that case.
		/// </summary>
		private bool _sinExistencia;
		private bool _SoloConExistencia;
		private int _orden;
		private int _ordenadoPor;
		/// <summary>
		/// SaltoEmpresa and SaltoSucursal are separate flags. Setting one does not change the
		/// other.
		/// </summary>
		private bool _saltoEmpresa;
		private bool _saltoSucursal;
		private string _empresa;
		private string _sucursal;
		private string _tipoComprobante;
		private string _serie;
		private string _folio;
		private string _estadoSAT;
		private string _cuentaVenta;
		private string _cliente;
		private string _nivelSocioEconomico;
		private string _proveedor;
		private string _moneda;
		private string _vendedor;
		private string _trabajador;
		private string _grupoCliente;
		private string _grupoTipoCliente;
		private string _categoriaArticulo;
		private string _tipoArticulo;
		private string _articulo;
		private string _usuarioElabora;
		/// <summary>
		/// StrWhere and StrOrdeyBy are stored as given. Nothing here builds or checks their text.
		/// </summary>
		private string _strWhere;
		private string _rangoFechas;
		private string _strOrdeyBy;
		private int _articulosIncluir;
		private string _linea;
		private string _sublinea;
		/// <summary>
		/// Null until assigned. The getter returns the same List, so changes made through
		/// LineasFiltro alter this object's own filter list.
		/// </summary>
		private List<string> _lineasFiltro;
		private string _cuentaInventario;
		private bool _ticketsFacturados;

		/// <summary>
		/// DataContractSerializer does not run constructors when reading, so a deserialized copy
		/// gets its values only from the data.
		/// </summary>
		public rptVentasProductoUI()
		{
		}

		/// <summary>
		/// These five line-level filters are kept apart from Linea and Sublinea, and nothing here
		/// ties them together.
		/// </summary>
		private string _lineaNivel1;
		private string _lineaNivel2;
		private string _lineaNivel3;
		private string _lineaNivel4;
		private string _lineaNivel5;

		#endregion
 
		#region " Propiedades "

		[DataMember]
		public bool MostrarImportesMonedaNacional
		{
			get { return _mostrarImportesMonedaNacional; }
			set { _mostrarImportesMonedaNacional = value; }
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
		public bool SinExistencia
		{
			get { return _sinExistencia; }
			set { _sinExistencia = value; }
		}
		[DataMember]
		public bool SoloConExistencia
		{
			get { return _SoloConExistencia; }
			set { _SoloConExistencia = value; }
		}
		[DataMember]
		public int Orden
		{
			get { return _orden; }
			set { _orden = value; }
		}
		[DataMember]
		public int OrdenadoPor
		{
			get { return _ordenadoPor; }
			set { _ordenadoPor = value; }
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
		public string TipoComprobante
		{
			get { return _tipoComprobante; }
			set { _tipoComprobante = value; }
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
		public string EstadoSAT
		{
			get { return _estadoSAT; }
			set { _estadoSAT = value; }
		}
		[DataMember]
		public string CuentaVenta
		{
			get { return _cuentaVenta; }
			set { _cuentaVenta = value; }
		}
		[DataMember]
		public string Cliente
		{
			get { return _cliente; }
			set { _cliente = value; }
		}
		[DataMember]
		public string NivelSocioEconomico
		{
			get { return _nivelSocioEconomico; }
			set { _nivelSocioEconomico = value; }
		}
		[DataMember]
		public string Proveedor
		{
			get { return _proveedor; }
			set { _proveedor = value; }
		}
		[DataMember]
		public string Moneda
		{
			get { return _moneda; }
			set { _moneda = value; }
		}
		[DataMember]
		public string Vendedor
		{
			get { return _vendedor; }
			set { _vendedor = value; }
		}
		[DataMember]
		public string Trabajador
		{
			get { return _trabajador; }
			set { _trabajador = value; }
		}
		[DataMember]
		public string GrupoCliente
		{
			get { return _grupoCliente; }
			set { _grupoCliente = value; }
		}
		[DataMember]
		public string GrupoTipoCliente
		{
			get { return _grupoTipoCliente; }
			set { _grupoTipoCliente = value; }
		}
		[DataMember]
		public string CategoriaArticulo
		{
			get { return _categoriaArticulo; }
			set { _categoriaArticulo = value; }
		}
		[DataMember]
		public string TipoArticulo
		{
			get { return _tipoArticulo; }
			set { _tipoArticulo = value; }
		}
		[DataMember]
		public string Articulo
		{
			get { return _articulo; }
			set { _articulo = value; }
		}
		[DataMember]
		public string UsuarioElabora
		{
			get { return _usuarioElabora; }
			set { _usuarioElabora = value; }
		}
		[DataMember]
		public string StrWhere
		{
			get { return _strWhere; }
			set { _strWhere = value; }
		}
		[DataMember]
		public string RangoFechas
		{
			get { return _rangoFechas; }
			set { _rangoFechas = value; }
		}
		/// <summary>
		/// StrOrdeyBy has no DataMember, so data-contract serialization skips it and it arrives
		/// null on the receiving side.
		/// </summary>
		public string StrOrdeyBy
		{
			get { return _strOrdeyBy; }
			set { _strOrdeyBy = value; }
		}
		[DataMember]
		public int ArticulosIncluir
		{
			get { return _articulosIncluir; }
			set { _articulosIncluir = value; }
		}
		[DataMember]
		public string Linea
		{
			get { return _linea; }
			set { _linea = value; }
		}
		[DataMember]
		public string Sublinea
		{
			get { return _sublinea; }
			set { _sublinea = value; }
		}
		[DataMember]
		public List<string> LineasFiltro
		{
			get { return _lineasFiltro; }
			set { _lineasFiltro = value; }
		}
		[DataMember]
		public string CuentaInventario
		{
			get { return _cuentaInventario; }
			set { _cuentaInventario = value; }
		}
		[DataMember]
		public bool TicketsFacturados
		{
			get { return _ticketsFacturados; }
			set { _ticketsFacturados = value; }
		}
		[DataMember]
		public string LineaNivel1
		{
			get { return _lineaNivel1; }
			set { _lineaNivel1 = value; }
		}
		[DataMember]
		public string LineaNivel2
		{
			get { return _lineaNivel2; }
			set { _lineaNivel2 = value; }
		}
		[DataMember]
		public string LineaNivel3
		{
			get { return _lineaNivel3; }
			set { _lineaNivel3 = value; }
		}
		[DataMember]
		public string LineaNivel4
		{
			get { return _lineaNivel4; }
			set { _lineaNivel4 = value; }
		}
		[DataMember]
		public string LineaNivel5
		{
			get { return _lineaNivel5; }
			set { _lineaNivel5 = value; }
		}
		#endregion
    }
}
