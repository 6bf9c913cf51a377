/*
 * Holds the filter and layout options for one report run: a name, a date range, integer choices
 * for content and sort, company and branch break flags, and string filters for company, branch,
 * payment type, checkbook, folio, supplier, currency, item, account and others. Every setter calls
 * RaisePropertyChange with the property's own name.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core {
    public class rptVerificadordeProgramaciondePagos : PropertyChange {
        #region Propiedades
        private string _nombreReporte;

        public string NombreReporte {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        /// <summary>
        /// Both dates are non-nullable and start at DateTime.MinValue. Nothing here checks that
        /// FechaInicio is not after FechaFin.
        /// </summary>
        private DateTime _fechaInicio;

        public DateTime FechaInicio {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        private DateTime _fechaFin;

        public DateTime FechaFin {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        /// <summary>
        /// Contenido, OrdenadoPor and Orden are bare ints whose values aren't defined in this
        /// class; they are stored without range checks.
        /// </summary>
        private int _contenido;

        public int Contenido {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        private int _ordenadoPor;

        public int OrdenadoPor {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }
        private int _orden;

        public int Orden {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags; setting one doesn't set or clear
        /// the other.
        /// </summary>
        private bool _saltoEmpresa;

        public bool SaltoEmpresa {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }
        private bool _saltoSucursal;

        public bool SaltoSucursal {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }
        /// <summary>
        /// Empresa and Sucursal are plain strings here, not EmpresaDTO or SucursalDTO objects as in
        /// other records of this namespace.
        /// </summary>
        private string _empresa;

        public string Empresa {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private string _sucursal;

        public string Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        private string _tipoPago;

        public string TipoPago {
            get { return _tipoPago; }
            set { _tipoPago = value; RaisePropertyChange("TipoPago"); }
        }
        private string _chequera;

        public string Chequera {
            get { return _chequera; }
            set { _chequera = value; RaisePropertyChange("Chequera"); }
        }
        /// <summary>
        /// Folio is a string here, so values keep leading zeros as entered.
        /// </summary>
        private string _folio;

        public string Folio {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        /// <summary>
        /// EstadoSAT is an int, unlike the string filters around it; its values aren't defined
        /// here.
        /// </summary>
        private int _estadoSAT;

        public int EstadoSAT {
            get { return _estadoSAT; }
            set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
        }
        private string _proveedor;

        public string Proveedor {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }
        private string _moneda;

        public string Moneda {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }
        private string _articulo;

        public string Articulo {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }
        /// <summary>
        /// Subtotal is held as a string, so no numeric format or parsing is applied in this class.
        /// </summary>
        private string _subtotal;

        public string Subtotal {
            get { return _subtotal; }
            set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }
        private string _cuentaInventario;

        public string CuentaInventario {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }
        private string _usuarioElabora;

        public string UsuarioElabora {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }
        private string _cuenta;

        public string Cuenta {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }
        private string _ordenCompra;

        public string OrdenCompra {
            get { return _ordenCompra; }
            set { _ordenCompra = value; RaisePropertyChange("OrdenCompra"); }
        }
        /// <summary>
        /// This is the only nullable date here: null leaves the purchase-order date unset, while
        /// the range dates above always hold a value.
        /// </summary>
        private DateTime? _fechaOrdenCompra;
        public DateTime? FechaOrdenCompra {
            get { return _fechaOrdenCompra; }
            set { _fechaOrdenCompra = value; RaisePropertyChange("FechaOrdenCompra");}
        }
        #endregion
    }
}
