/*
 * Holds the options and filters of an accounts-payable movements verification report: report name,
 * an optional date range, a content choice, three sort keys and page-break and display flags,
 * followed by a block of query filters. Every setter except FacturaProveedor's raises a
 * notification under the property's own name. Many filters are strings, so no format is enforced
 * here, and nothing checks that a start date comes before its end date.
 */
using System;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorMovimientosCxP : PropertyChange
    {

        private string _nombreReporte;
        public string NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); } }

        /// <summary>
        /// Nullable, so an unset bound stays null and is distinguishable from any real date; the
        /// same holds for FechaFin.
        /// </summary>
        private DateTime? _fechaInicio;
        public DateTime? FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); } }

        private DateTime? _fechaFin;
        public DateTime? FechaFin { get { return _fechaFin; } set { _fechaFin = value; RaisePropertyChange("FechaFin"); } }

        /// <summary>
        /// Contenido and the three Ordenado keys are plain integers with no range check, all
        /// starting at zero.
        /// </summary>
        private int _contenido;
        public int Contenido { get { return _contenido; } set { _contenido = value; RaisePropertyChange("Contenido"); } }

        private int _ordenado1;
        public int Ordenado1 { get { return _ordenado1; } set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); } }

        private int _ordenado2;
        public int Ordenado2 { get { return _ordenado2; } set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); } }

        private int _ordenado3;
        public int Ordenado3 { get { return _ordenado3; } set { _ordenado3 = value; RaisePropertyChange("Ordenado3"); } }

        /// <summary>
        /// The three flags start false until set.
        /// </summary>
        private bool _noMostrarEmpleados;
        public bool NoMostrarEmpleados { get { return _noMostrarEmpleados; } set { _noMostrarEmpleados = value; RaisePropertyChange("NoMostrarEmpleados"); } }

        private bool _saltoCuenta;
        public bool SaltoCuenta { get { return _saltoCuenta; } set { _saltoCuenta = value; RaisePropertyChange("SaltoCuenta"); } }

        private bool _saltoEmpresaSucursal;
        public bool SaltoEmpresaSucursal { get { return _saltoEmpresaSucursal; } set { _saltoEmpresaSucursal = value; RaisePropertyChange("SaltoEmpresaSucursal"); } }

        #region Filtros de Consulta
        /// <summary>
        /// Empresa and Sucursal are strings here, unlike the int versions in
        /// rptCircularAuditoriaSaldo, so values pass as text.
        /// </summary>
        private string _empresa;
        public string Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }

        private string _sucursal;
        public string Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }

        /// <summary>
        /// TipoPoliza, Estado and TipoMovimiento are integer codes that start at zero and are
        /// stored without range checks.
        /// </summary>
        private int _tipoPoliza;
        public int TipoPoliza { get { return _tipoPoliza; } set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); } }

        private string _cuenta;
        public string Cuenta { get { return _cuenta; } set { _cuenta = value; RaisePropertyChange("Cuenta"); } }

        private string _proveedor;
        public string Proveedor { get { return _proveedor; } set { _proveedor = value; RaisePropertyChange("Proveedor"); } }

        private string _poliza;
        public string Poliza { get { return _poliza; } set { _poliza = value; RaisePropertyChange("Poliza"); } }

        private string _concepto;
        public string Concepto { get { return _concepto; } set { _concepto = value; RaisePropertyChange("Concepto"); } }

        private string _serie;
        public string Serie { get { return _serie; } set { _serie = value; RaisePropertyChange("Serie"); } }

        private string _folio;
        public string Folio { get { return _folio; } set { _folio = value; RaisePropertyChange("Folio"); } }

        private int _estado;
        public int Estado { get { return _estado; } set { _estado = value; RaisePropertyChange("Estado"); } }

        private int _tipoMovimiento;
        public int TipoMovimiento { get { return _tipoMovimiento; } set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento"); } }

        private string _comprobanteAfecta;
        public string ComprobanteAfecta { get { return _comprobanteAfecta; } set { _comprobanteAfecta = value; RaisePropertyChange("ComprobanteAfecta"); } }

        /// <summary>
        /// The amount filter is text, so any number format or range syntax passes through
        /// unchanged.
        /// </summary>
        private string _importe;
        public string Importe { get { return _importe; } set { _importe = value; RaisePropertyChange("Importe"); } }

        private string _metodoPago;
        public string MetodoPago { get { return _metodoPago; } set { _metodoPago = value; RaisePropertyChange("MetodoPago"); } }

        /// <summary>
        /// The due-date range is nullable like the operation dates, so either end can stay unset.
        /// </summary>
        private DateTime? _vencimientoInicio;
        public DateTime? VencimientoInicio { get { return _vencimientoInicio; } set { _vencimientoInicio = value; RaisePropertyChange("VencimientoInicio"); } }

        private DateTime? _vencimientoFin;
        public DateTime? VencimientoFin { get { return _vencimientoFin; } set { _vencimientoFin = value; RaisePropertyChange("VencimientoFin"); } }

        private string _facturaProveedor;
        /// <summary>
        /// Unlike every other property here, its setter only stores the value and raises no
        /// notification, so a bound view picks up changes made in code only when it reads the value
        /// again.
        /// </summary>
        public string FacturaProveedor { get { return this._facturaProveedor; } set { this._facturaProveedor = value; } }

        #endregion

    }
}
