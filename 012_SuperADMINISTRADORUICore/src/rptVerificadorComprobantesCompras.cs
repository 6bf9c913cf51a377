/*
 * Carries the parameters of a purchase receipt verification report as bindable state. These are a
 * report name, a date range, sorting choices, page break flags and many text filters for company,
 * branch, document, supplier, currency, people, item, account and origin document. Each setter
 * stores its value and calls RaisePropertyChange with the property's own name, passing the value
 * through with no checks. The date range uses non-nullable DateTime while FechaOrdenCompra is
 * nullable, so an unset range reads as DateTime.MinValue but an unset order date reads as null.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorComprobantesCompras : PropertyChange
    {
        private string _nombreReporte;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        private string _Otro2;

        /// <summary>
        /// Otro1 and Otro2 are free text, stored as given and null until set.
        /// </summary>
        public string Otro2
        {
            get { return _Otro2; }
            set { _Otro2 = value; RaisePropertyChange("Otro2"); }
        }
        private string _Otro1;

        public string Otro1
        {
            get { return _Otro1; }
            set { _Otro1 = value; RaisePropertyChange("Otro1"); }
        }

        private bool _monedaNacional;

        /// <summary>
        /// Defaults to false until set, and the class does not tie it to Moneda.
        /// </summary>
        public bool MonedaNacional
        {
            get { return _monedaNacional; }
            set { _monedaNacional = value; RaisePropertyChange("MonedaNacional"); }
        }

        private DateTime _fechaInicio;

        /// <summary>
        /// An instance that never had FechaInicio or FechaFin set holds DateTime.MinValue in both.
        /// That is a valid value, so a reader cannot tell "unset" from that date without some added
        /// convention. Nothing here keeps the start before the end.
        /// </summary>
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        private DateTime _fechaFin;

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        private int _contenido;

        /// <summary>
        /// Contenido, OrdenadoPor and Orden are plain ints starting at 0 with no range check, so
        /// whatever reads them decides what each value means.
        /// </summary>
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        private int _ordenadoPor;

        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }

        private int _orden;

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        private bool _saltoEmpresa;

        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are separate flags, so either, both or neither may be
        /// true.
        /// </summary>
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        private bool _saltoSucursal;

        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        private string _empresa;

        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private string _sucursal;

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private string _tipoComprobante;

        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }

        private string _serie;

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        private string _folio;

        /// <summary>
        /// Folio is text here, so leading zeros or letters are kept exactly as entered.
        /// </summary>
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        private int _estadoSAT;

        /// <summary>
        /// EstadoSAT and Estado are separate integers that both start at 0, and setting one leaves
        /// the other unchanged.
        /// </summary>
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
        }

        private int _estado;

        public int Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }

        private string _proveedor;

        /// <summary>
        /// Proveedor, Moneda, Vendedor, Trabajador and Articulo are independent text filters that
        /// are null until set.
        /// </summary>
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }

        private string _moneda;

        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        private string _vendedor;

        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }

        private string _trabajador;

        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }

        private string _articulo;

        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        private string _subtotal;

        /// <summary>
        /// Held as text, not decimal, so any formatting or parsing of the amount happens outside
        /// this class.
        /// </summary>
        public string Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }

        private string _cuentaInventario;

        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        private string _usuarioElabora;

        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }

        private string _facturaProveedor;

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        private string _tipoComprobanteOrigen;

        /// <summary>
        /// The Origen fields mirror TipoComprobante, Serie and Folio as separate strings. Assigning
        /// one set does not copy into the other.
        /// </summary>
        public string TipoComprobanteOrigen
        {
            get { return _tipoComprobanteOrigen; }
            set { _tipoComprobanteOrigen = value; RaisePropertyChange("TipoComprobanteOrigen"); }
        }

        private string _serieOrigen;

        public string SerieOrigen
        {
            get { return _serieOrigen; }
            set { _serieOrigen = value; RaisePropertyChange("SerieOrigen"); }
        }

        private string _folioOrigen;

        public string FolioOrigen
        {
            get { return _folioOrigen; }
            set { _folioOrigen = value; RaisePropertyChange("FolioOrigen"); }
        }

        private string _cuenta;

        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }

        private string _Categorias;

        /// <summary>
        /// Categorias is a single string, not a list. If it holds several categories, how they are
        /// separated is up to the code that builds and reads it.
        /// </summary>
        public string Categorias
        {
            get { return _Categorias; }
            set { _Categorias = value; RaisePropertyChange("Categorias"); }
        }

        private string _tipoArticulo;

        public string TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; RaisePropertyChange("TipoArticulo"); }
        }

        private string _tipoMovimiento;

        public string TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento"); }
        }

        private DateTime? _fechaOrdenCompra;

        /// <summary>
        /// Nullable, so "no order date" is null. Check HasValue before reading Value, because Value
        /// throws InvalidOperationException on null.
        /// </summary>
        public DateTime? FechaOrdenCompra
        {
            get { return _fechaOrdenCompra; }
            set { _fechaOrdenCompra = value; RaisePropertyChange("FechaOrdenCompra"); }
        }


        private List<string> _lineasFiltro;

        /// <summary>
        /// Replacing the list raises a notification, but Add or Remove on the existing
        /// List&lt;string&gt; raises none, because List&lt;T&gt; has no change events.
        /// </summary>
        public List<string> LineasFiltro
        {
            get { return _lineasFiltro; }
            set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); }
        }

    }
}
