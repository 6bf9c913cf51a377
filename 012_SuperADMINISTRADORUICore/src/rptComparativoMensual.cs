/*
 * Collects the parameters for one report run. There are two Meses, Anio and Ordenado groups,
 * string filters from Empresa through Articulo, and the boolean switches Miles and
 * SoloCantidadADetalleProducto. Every property is a plain stored value whose setter calls
 * RaisePropertyChange with its own name. The class does no validation, conversion or
 * cross-checking between fields.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptComparativoMensual : PropertyChange
    {
        /// <summary>
        /// A plain string like Cliente; this class applies no rule that links the two.
        /// </summary>
        private string _clienteExcluir;

        public string ClienteExcluir
        {
            get { return _clienteExcluir; }
            set { _clienteExcluir = value; RaisePropertyChange("ClienteExcluir"); }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool _miles;

        public bool Miles
        {
            get { return _miles; }
            set { _miles = value; RaisePropertyChange("Miles"); }
        }

        private string _nombreReporte;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// Meses1 and Meses2 are strings, so their format is decided by whoever fills and reads
        /// them; nothing here parses them.
        /// </summary>
        private string _meses1;

        public string Meses1
        {
            get { return _meses1; }
            set { _meses1 = value; RaisePropertyChange("Meses1"); }
        }

        private string _meses2;

        public string Meses2
        {
            get { return _meses2; }
            set { _meses2 = value; RaisePropertyChange("Meses2"); }
        }

        /// <summary>
        /// Anio1 and Anio2 default to 0 until set, and no range is checked.
        /// </summary>
        private int _anio1;
        public int Anio1
        {
            get { return _anio1; }
            set { _anio1 = value; RaisePropertyChange("Anio1"); }
        }

        private int _anio2;
        public int Anio2
        {
            get { return _anio2; }
            set { _anio2 = value; RaisePropertyChange("Anio2"); }
        }

        /// <summary>
        /// Ordenado1 and Ordenado2 are integer codes stored exactly as given.
        /// </summary>
        private int _ordenado1;
        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); }
        }

        private int _ordenado2;
        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); }
        }

        /// <summary>
        /// The string filters from here to Articulo have null as their unset value and are passed
        /// through unparsed.
        /// </summary>
        private string _articulosIncluir;

        public string ArticulosIncluir
        {
            get { return _articulosIncluir; }
            set { _articulosIncluir = value; RaisePropertyChange("ArticulosIncluir"); }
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

        private string _cuentaVenta;
        public string CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; RaisePropertyChange("CuentaVenta"); }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        private string _categoria;
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; RaisePropertyChange("Categoria"); }
        }

        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }

        private string _articulo;
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// Defaults to false, like Miles.
        /// </summary>
        private bool _soloCantidadADetalleProducto;
        public bool SoloCantidadADetalleProducto
        {
            get { return _soloCantidadADetalleProducto; }
            set { _soloCantidadADetalleProducto = value; RaisePropertyChange("SoloCantidadADetalleProducto"); }
        }
    }
}
