/*
 * Holds the filter and layout choices for the treasury movements verifier report as a bindable
 * object. Every setter stores its value and raises a change notification with the property's own
 * name. Date and due-date bounds are nullable. Content, ordering, policy type, state and movement
 * type are kept as integer codes, and most other filters, including Importe, are free text. The
 * class does no validation, so any combination of values is accepted as entered.
 * ListarptVerificadorMovimientosTesoreria collects several of these parameter sets in an
 * observable collection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorMovimientosTesoreria : PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// The date bounds may each be null, and nothing here requires FechaInicio to come before
        /// FechaFin.
        /// </summary>
        private Nullable<DateTime> _fechaInicio;
        private Nullable<DateTime> _fechaFin;
        /// <summary>
        /// Contenido and the three Ordenado fields are plain integers with no range checks. Each
        /// starts at zero until assigned.
        /// </summary>
        private int _contenido;
        private int _ordenado1;
        private int _ordenado2;
        private int _ordenado3;
        /// <summary>
        /// These three flags start as false, so a new instance has none of these options on.
        /// </summary>
        private bool _noMostrarEmpleados;
        private bool _saltoCuenta;
        private bool _saltoEmpresaSucursal;
        /// <summary>
        /// Text filters start as null, not as an empty string, so code that reads them should tell
        /// those two apart.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private int _tipoPoliza;
        private string _cuenta;
        private string _cliente;
        private string _poliza;
        private string _concepto;
        private string _serie;
        private string _folio;
        /// <summary>
        /// Estado and TipoMovimiento are integer codes here, unlike the related detail class, which
        /// stores Estado as a bool.
        /// </summary>
        private int _estado;
        private int _tipoMovimiento;
        private string _tipoDetalle;
        private string _subTipoDetalle;
        private string _comprobanteAfecta;
        /// <summary>
        /// The amount filter is kept as text, so no number parsing or formatting happens in this
        /// class.
        /// </summary>
        private string _importe;
        private string _metodoPago;
        /// <summary>
        /// The due-date range works like the movement date range: both ends are optional, and their
        /// order is not checked.
        /// </summary>
        private Nullable<DateTime> _vencimientoInicio;
        private Nullable<DateTime> _vencimientoFin;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        public Nullable<DateTime> FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        public Nullable<DateTime> FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); }
        }
        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); }
        }
        public int Ordenado3
        {
            get { return _ordenado3; }
            set { _ordenado3 = value; RaisePropertyChange("Ordenado3"); }
        }
        public bool NoMostrarEmpleados
        {
            get { return _noMostrarEmpleados; }
            set { _noMostrarEmpleados = value; RaisePropertyChange("NoMostrarEmpleados"); }
        }
        public bool SaltoCuenta
        {
            get { return _saltoCuenta; }
            set { _saltoCuenta = value; RaisePropertyChange("SaltoCuenta"); }
        }
        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value; RaisePropertyChange("SaltoEmpresaSucursal"); }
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
        public int TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); }
        }
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; RaisePropertyChange("Poliza"); }
        }
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; RaisePropertyChange("Concepto"); }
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
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento"); }
        }
        public string TipoDetalle
        {
            get { return _tipoDetalle; }
            set { _tipoDetalle = value; RaisePropertyChange("TipoDetalle"); }
        }
        public string SubTipoDetalle
        {
            get { return _subTipoDetalle; }
            set { _subTipoDetalle = value; RaisePropertyChange("SubTipoDetalle"); }
        }
        public string ComprobanteAfecta
        {
            get { return _comprobanteAfecta; }
            set { _comprobanteAfecta = value; RaisePropertyChange("ComprobanteAfecta"); }
        }
        public string Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }
        public string MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; RaisePropertyChange("MetodoPago"); }
        }
        public Nullable<DateTime> VencimientoInicio
        {
            get { return _vencimientoInicio; }
            set { _vencimientoInicio = value; RaisePropertyChange("VencimientoInicio"); }
        }
        public Nullable<DateTime> VencimientoFin
        {
            get { return _vencimientoFin; }
            set { _vencimientoFin = value; RaisePropertyChange("VencimientoFin"); }
        }
    }

    /// <summary>
    /// Adds no members. Adding or removing parameter sets raises ObservableCollection's
    /// collection-change events.
    /// </summary>
    public class ListarptVerificadorMovimientosTesoreria : ObservableCollection<rptVerificadorMovimientosTesoreria>{ }
}
