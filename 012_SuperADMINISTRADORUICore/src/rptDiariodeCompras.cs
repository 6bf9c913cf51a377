/*
 * Collects report parameters in one bindable object that a form fills and a report run reads. It
 * holds a report name, a FechaInicio to FechaFin range, integer selectors, page-break flags and a
 * set of text values such as Empresa, Sucursal, Proveedor, Moneda and Articulo. Each setter stores
 * the value and calls RaisePropertyChange with the property name, except SinCargos, which only
 * stores it. Nothing here validates or combines the values. With no constructor the dates start at
 * DateTime.MinValue, the ints at zero, the flags false and every string null.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptDiariodeCompras : PropertyChange
    {
        /// <summary>
        /// NombreReporte is plain text kept alongside the filters; nothing in this class reads it.
        /// </summary>
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return this._nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// The range is stored as two independent values, so any ordering between them is the
        /// caller's to keep; both start at DateTime.MinValue.
        /// </summary>
        private System.DateTime _fechaInicio;
        public System.DateTime FechaInicio
        {
            set
            {
                this._fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
            get { return this._fechaInicio; }
        }

        /// <summary>
        /// FechaFin is a full DateTime, so whether the report treats it as including the whole last
        /// day depends on the time part the caller sets.
        /// </summary>
        private System.DateTime _fechaFin;
        public System.DateTime FechaFin
        {
            set
            {
                this._fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
            get { return this._fechaFin; }
        }

        /// <summary>
        /// Contenido, OrdenadoPor and Orden are plain ints with no range kept here; what each
        /// number selects is decided by the code that reads them, and each starts at zero.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            set
            {
                this._contenido = value;
                RaisePropertyChange("Contenido");
            }
            get { return this._contenido; }
        }

        private int _ordenadoPor;
        public int OrdenadoPor
        {
            set
            {
                this._ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
            get { return this._ordenadoPor; }
        }

        private int _orden;
        public int Orden
        {
            set
            {
                this._orden = value;
                RaisePropertyChange("Orden");
            }
            get { return this._orden; }
        }

        /// <summary>
        /// SaltoEmpresa, SaltoSucursal and SaltoComprobante are independent flags, all false by
        /// default; setting one does not change the others.
        /// </summary>
        private bool _saltoEmpresa;
        public bool SaltoEmpresa
        {
            set
            {
                this._saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
            get { return this._saltoEmpresa; }
        }

        private bool _saltoSucursal;
        public bool SaltoSucursal
        {
            set
            {
                this._saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
            get { return this._saltoSucursal; }
        }

        private bool _saltoComprobante;
        public bool SaltoComprobante
        {
            get { return this._saltoComprobante; }
            set
            {
                this._saltoComprobante = value;
                RaisePropertyChange("SaltoComprobante");
            }
        }

        /// <summary>
        /// Empresa and Sucursal are held as text, not as the company and branch objects used
        /// elsewhere, so any match against stored records happens where the report reads them.
        /// </summary>
        private string _empresa;
        public string Empresa
        {
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
            get { return this._empresa; }
        }

        private string _sucursal;
        public string Sucursal
        {
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
            get { return this._sucursal; }
        }


        /// <summary>
        /// TipoComprobante, Serie and Folio are strings, so a number typed into Folio keeps the
        /// exact text entered, including any leading zeros.
        /// </summary>
        private string _tipoComprobante;
        public string TipoComprobante
        {
            set
            {
                this._tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
            get { return this._tipoComprobante; }
        }

        private string _serie;
        public string Serie
        {
            set
            {
                this._serie = value;
                RaisePropertyChange("Serie");
            }
            get { return this._serie; }
        }

        private string _folio;
        public string Folio
        {
            set
            {
                this._folio = value;
                RaisePropertyChange("Folio");
            }
            get { return this._folio; }
        }

        /// <summary>
        /// Estado is a plain int like EstadoSAT below; its codes are interpreted by the reader, and
        /// zero is the starting value.
        /// </summary>
        private int _estado;
        public int Estado
        {
            set
            {
                this._estado = value;
                RaisePropertyChange("Estado");
            }
            get { return this._estado; }
        }

        /// <summary>
        /// Proveedor, Moneda, Vendedor, Trabajador and Articulo are free text filters; a null value
        /// stays null here and is not turned into an empty string.
        /// </summary>
        private string _proveedor;
        public string Proveedor
        {
            set
            {
                this._proveedor = value;
                RaisePropertyChange("Proveedor");
            }
            get { return this._proveedor; }
        }

        private string _moneda;
        public string Moneda
        {
            set
            {
                this._moneda = value;
                RaisePropertyChange("Moneda");
            }
            get { return this._moneda; }
        }

        private string _vendedor;
        public string Vendedor
        {
            set
            {
                this._vendedor = value;
                RaisePropertyChange("Vendedor");
            }
            get { return this._vendedor; }
        }

        private string _trabajador;
        public string Trabajador
        {
            set
            {
                this._trabajador = value;
                RaisePropertyChange("Trabajador");
            }
            get { return this._trabajador; }
        }

        private string _articulo;
        public string Articulo
        {
            set
            {
                this._articulo = value;
                RaisePropertyChange("Articulo");
            }
            get { return this._articulo; }
        }

        /// <summary>
        /// Subtotal is kept as a string rather than a decimal, so no parsing or rounding happens in
        /// this class.
        /// </summary>
        private string _subtotal;
        public string Subtotal
        {
            set
            {
                this._subtotal = value;
                RaisePropertyChange("Subtotal");
            }
            get { return this._subtotal; }
        }

        /// <summary>
        /// CuentaInventario and CuentaVenta hold account text as entered; nothing here checks their
        /// format.
        /// </summary>
        private string _cuentaInventario;
        public string CuentaInventario
        {
            set
            {
                this._cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
            get { return this._cuentaInventario; }
        }

        /// <summary>
        /// SinCargos only stores its value, with no RaisePropertyChange call, unlike every other
        /// property in this class.
        /// </summary>
        private bool _sinCargos;
        public bool SinCargos
        {
            get { return this._sinCargos; }
            set { this._sinCargos = value; }
        }

        private string _usuarioElabora;
        public string UsuarioElabora
        {
            set
            {
                this._usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
            get { return this._usuarioElabora; }
        }

        private string _cuentaVenta;
        public string CuentaVenta
        {
            set
            {
                this._cuentaVenta = value;
                RaisePropertyChange("CuentaVenta");
            }
            get { return this._cuentaVenta; }
        }

        /// <summary>
        /// CodigoNomina is text like the other filters and starts null.
        /// </summary>
        private string _codigoNomina;
        public string CodigoNomina
        {
            set
            {
                this._codigoNomina = value;
                RaisePropertyChange("CodigoNomina");
            }
            get { return this._codigoNomina; }
        }

        /// <summary>
        /// False by default, so this flag has no effect until a caller sets it to true.
        /// </summary>
        private bool _noIncluirFacturasTicket;
        public bool NoIncluirFacturasTicket
        {
            set
            {
                this._noIncluirFacturasTicket = value;
                RaisePropertyChange("NoIncluirFacturasTicket");
            }
            get { return this._noIncluirFacturasTicket; }
        }

        /// <summary>
        /// EstadoSAT is an int code separate from Estado; the two are stored independently.
        /// </summary>
        private int _estadoSAT;
        public int EstadoSAT
        {
            set
            {
                this._estadoSAT = value;
                RaisePropertyChange("EstadoSAT");
            }
            get { return this._estadoSAT; }
        }

        /// <summary>
        /// FacturaProveedor and Atendio are text values set by the form and passed along unchanged.
        /// </summary>
        private string _facturaProveedor;
        public string FacturaProveedor
        {
            set
            {
                this._facturaProveedor = value;
                RaisePropertyChange("FacturaProveedor");
            }
            get { return this._facturaProveedor; }
        }

        private string _atendio;
        public string Atendio
        {
            set
            {
                this._atendio = value;
                RaisePropertyChange("Atendio");
            }
            get { return this._atendio; }
        }

        /// <summary>
        /// Categoria and GrupoCliente close the list of text filters; like the rest, they start
        /// null and are stored exactly as given.
        /// </summary>
        private string _categoria;
        public string Categoria
        {
            set
            {
                this._categoria = value;
                RaisePropertyChange("Categoria");
            }
            get { return this._categoria; }
        }

        private string _grupoCliente;
        public string GrupoCliente
        {
            set
            {
                this._grupoCliente = value;
                RaisePropertyChange("GrupoCliente");
            }
            get { return this._grupoCliente; }
        }
    }
}
