/*
 * Holds the options of a product sales report as bindable properties. These include dates, content
 * and ordering codes, page-break and stock flags, and many string filters on document, customer,
 * supplier, currency, seller, worker, article, line and account. There are also a list of line
 * filters, five line-level strings and a prebuilt filter text. Each setter stores its value and
 * calls RaisePropertyChange with its property name, without comparing against the old value. The
 * constructor sets nothing, so every int starts at 0, every bool at false, and every string and
 * the list at null until a caller fills them.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVentasProductosUI : PropertyChange
    {           

        #region Constructores

        /// <summary>
        /// Empty, so LineasFiltro stays null; code that adds lines to it must assign a list first.
        /// </summary>
        public rptVentasProductosUI()
        {
        }

        #endregion

        #region Variables 

        /// <summary>
        /// Only records the choice; no amount is converted in this class.
        /// </summary>
        private bool _mostrarImportesMonedaNacional;
        private string _nombreReporte;
        /// <summary>
        /// Non-nullable, as in rptDiarioCFUI: an unset range holds default(DateTime), and no check
        /// makes FechaInicio come before FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, Orden and OrdenadoPor are plain ints with no range check, 0 until set.
        /// </summary>
        private int _contenido, _orden, _ordenadoPor;
        /// <summary>
        /// _sinExistencia and _SoloConExistencia are independent flags. Nothing stops both from
        /// being true, so readers of this object must handle that combination.
        /// </summary>
        private bool _saltoEmpresa, _saltoSucursal, _sinExistencia, _SoloConExistencia;
        /// <summary>
        /// _tipoComprobante is a string here, as in rptOrdenCompraPendienteDeSurtirUI, but an int
        /// in rptDiarioCFUI.
        /// </summary>
        private string _empresa, _sucursal, _tipoComprobante, _serie, _folio;
        private int _estadoSAT;
        private string _cuentaVenta, _cliente, _nivelSocioEconomico;
        private string _proveedor, _moneda;
        private string _vendedor, _trabajador;
        private string _categoriaArticulo, _tipoArticulo, _articulo;
        private string _grupoCliente, _grupoTipoCliente;
        private string _usuarioElabora;
        /// <summary>
        /// _strWhere and _rangoFechas are stored text, not computed from the other fields, so they
        /// do not follow filter or date changes made after they are set.
        /// </summary>
        private string _strWhere;
        private string _rangoFechas;
        /// <summary>
        /// Integer code with no range check, 0 until set.
        /// </summary>
        private int _articulosIncluir;
        /// <summary>
        /// _linea and _sublinea sit beside _lineasFiltro and the five _lineaNivel fields; none of
        /// them is derived from another.
        /// </summary>
        private string _linea;
        private string _sublinea;
        private List<String> _lineasFiltro;
        private string _cuentaInventario;
        private bool _ticketsFacturados;
        private string _lineaNivel1;
        private string _lineaNivel2;
        private string _lineaNivel3;
        private string _lineaNivel4;
        private string _lineaNivel5;
 
        #endregion

        #region Prprops

        public bool MostrarImportesMonedaNacional
        {
            get { return _mostrarImportesMonedaNacional; }
            set
            {
                _mostrarImportesMonedaNacional = value;
                RaisePropertyChange("MostrarImportesMonedaNacional");
            }
        }

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }
        public bool SinExistencia
        {
            get { return _sinExistencia; }
            set { _sinExistencia = value; RaisePropertyChange("SinExistencia"); }
        }
        public bool SoloConExistencia
        {
            get { return _SoloConExistencia; }
            set { _SoloConExistencia = value; RaisePropertyChange("SoloConExistencia"); }
        }
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
        }
        public string CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; RaisePropertyChange("CuentaVenta"); }
        }
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        public string NivelSocioEconomico
        {
            get { return _nivelSocioEconomico; }
            set { _nivelSocioEconomico = value; RaisePropertyChange("NivelSocioEconomico"); }
        }
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }
        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set { _categoriaArticulo = value; RaisePropertyChange("CategoriaArticulo"); }
        }
        public string TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; RaisePropertyChange("TipoArticulo"); }
        }
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }
        public string GrupoCliente
        {
            get { return _grupoCliente; }
            set { _grupoCliente = value; RaisePropertyChange("GrupoCliente"); }
        }
        public string GrupoTipoCliente
        {
            get { return _grupoTipoCliente; }
            set { _grupoTipoCliente = value; RaisePropertyChange("GrupoTipoCliente"); }
        }
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }
        public int ArticulosIncluir
        {
            get { return _articulosIncluir; }
            set { _articulosIncluir = value; RaisePropertyChange("ArticulosIncluir"); }
        }
        public string Linea
        {
            get { return _linea; }
            set { _linea = value; RaisePropertyChange("Linea"); }
        }
        public string Sublinea
        {
            get { return _sublinea; }
            set { _sublinea = value; RaisePropertyChange("Sublinea"); }
        }
        /// <summary>
        /// Assigning a new list calls RaisePropertyChange, but adding to or removing from the
        /// existing List&lt;string&gt; does not, since List&lt;T&gt; reports no changes.
        /// </summary>
        public List<string> LineasFiltro
        {
            get { return _lineasFiltro; }
            set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); }
        }
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }
        /// <summary>
        /// Plain flag with no tie to TipoComprobante or any other filter.
        /// </summary>
        public bool TicketsFacturados
        {
            get { return _ticketsFacturados; }
            set { _ticketsFacturados = value; RaisePropertyChange("TicketsFacturados"); }
        }

        /// <summary>
        /// LineaNivel1 through LineaNivel5 are five independent strings; filling a deeper level
        /// does not require the shallower ones to be set.
        /// </summary>
        public string LineaNivel1
        {
            get { return _lineaNivel1; }
            set { _lineaNivel1 = value; RaisePropertyChange("LineaNivel1"); }
        }
        public string LineaNivel2
        {
            get { return _lineaNivel2; }
            set { _lineaNivel2 = value; RaisePropertyChange("LineaNivel2"); }
        }
        public string LineaNivel3
        {
            get { return _lineaNivel3; }
            set { _lineaNivel3 = value; RaisePropertyChange("LineaNivel3"); }
        }
        public string LineaNivel4
        {
            get { return _lineaNivel4; }
            set { _lineaNivel4 = value; RaisePropertyChange("LineaNivel4"); }
        }
        public string LineaNivel5
        {
            get { return _lineaNivel5; }
            set { _lineaNivel5 = value; RaisePropertyChange("LineaNivel5"); }
        }

        #endregion
    }
}
