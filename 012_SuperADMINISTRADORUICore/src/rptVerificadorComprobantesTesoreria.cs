/*
 * Holds the filter and layout choices for a treasury-voucher report, exposed to the UI through
 * property-change notifications. It keeps report name, a date range, content and ordering codes,
 * company and branch page-break flags, and a set of text filters such as payment type, checkbook,
 * folio, supplier, currency and accounts. It also keeps an int status code, a purchase-order
 * number and nullable date, a separate date-range text, a StrWhere string and an int pending code.
 * Every setter stores its value and notifies under the property's name. No value is derived or
 * checked against another.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Properties here can be set in any order, since no setter reads or changes another field.
    /// </summary>
    public class rptVerificadorComprobantesTesoreria : PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// Unlike the purchase-order date, the range dates are non-nullable, so an unset
        /// FechaInicio or FechaFin reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _ordenadoPor;
        private int _orden;
        /// <summary>
        /// The two page-break flags are independent, so either, both or neither may be on.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        private string _tipoPago;
        private string _chequera;
        private string _folio;
        private string _proveedor;
        private string _moneda;
        private string _articulo;
        /// <summary>
        /// Subtotal is kept as a string, so it is neither parsed nor formatted here and can hold
        /// text that is not a number.
        /// </summary>
        private string _subtotal;
        private string _cuentaInventario;
        private string _cuenta;
        private string _ordenCompra;
        /// <summary>
        /// EstadoSAT is a bare int code defaulting to 0, with no range check in this class.
        /// </summary>
        private int _estadoSAT;



        private string _usuarioElabora;
        /// <summary>
        /// The purchase-order date is nullable, so null means no date was chosen. It sits alongside
        /// the non-nullable FechaInicio and FechaFin.
        /// </summary>
        private DateTime? _fechaOrdenCompra;

        /// <summary>
        /// RangoFechas is stored text, not computed from FechaInicio and FechaFin. Changing those
        /// dates leaves it as it was, so whoever sets the dates must also refresh this text if it
        /// should match.
        /// </summary>
        private string _rangoFechas;

        /// <summary>
        /// StrWhere is passed along unchanged. This class neither builds it from the other filters
        /// nor inspects its content.
        /// </summary>
        private string _strWhere;

        /// <summary>
        /// PendienteComprobante is an int code defaulting to 0, with no range check in this class.
        /// </summary>
        private int _pendienteComprobante;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                this.RaisePropertyChange("NombreReporte");
            }
        }

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                this.RaisePropertyChange("FechaInicio");
            }

        }

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                this.RaisePropertyChange("FechaFin");
            }

        }

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                this.RaisePropertyChange("Contenido");
            }    

        }

        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set
            {
                _ordenadoPor = value;
                this.RaisePropertyChange("OrdenadoPor");
            }
        }

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                this.RaisePropertyChange("Orden");
            }
        }

        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                this.RaisePropertyChange("SaltoEmpresa");
            }

        }

        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                this.RaisePropertyChange("SaltoSucursal");
            }
        }

        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                this.RaisePropertyChange("Empresa");
            }

        }

        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                this.RaisePropertyChange("Sucursal");
            }
        }

        public string TipoPago
        {
            get { return _tipoPago; }
            set
            {
                _tipoPago = value;
                RaisePropertyChange("TipoPago");
            }                   
        }

        public string Chequera
        {
            get { return _chequera; }
            set
            {
                _chequera = value;
                RaisePropertyChange("Chequera");
            }
        }

        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// Stores the status code and notifies under "EstadoSAT". It accepts any int.
        /// </summary>
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set
            {
                _estadoSAT = value;
                RaisePropertyChange("EstadoSAT");
            }
        }

        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public string Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public string Subtotal
        {
            get { return _subtotal; }
            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }

        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        public string OrdenCompra
        {
            get { return _ordenCompra; }
            set
            {
                _ordenCompra = value;
                RaisePropertyChange("OrdenCompra");
            }
        }

        public DateTime? FechaOrdenCompra
        {
            get { return _fechaOrdenCompra; }
            set
            {
                _fechaOrdenCompra = value;
                RaisePropertyChange("FechaOrdenCompra");
            }
        }

        public string RangoFechas
        {
            get { return _rangoFechas; }
            set
            {
                _rangoFechas = value;
                RaisePropertyChange("RangoFechas");
            }
        }

        /// <summary>
        /// Holds the StrWhere text unchanged and notifies under "StrWhere".
        /// </summary>
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        public int PendienteComprobante
        {
            get { return _pendienteComprobante; }
            set
            {
                _pendienteComprobante = value;
                RaisePropertyChange("PendienteComprobante");
            }
        }
    }
}
