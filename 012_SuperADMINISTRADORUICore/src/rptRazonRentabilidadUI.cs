/*
 * Carries the parameters for a profitability-ratio report screen: date bounds, content and order
 * codes, an ImprimirMonedaNacional switch, a decimal TasaInteres, page-break flags, Empresa,
 * Cliente and TipoComprobante filters, and free text for StrWhere and RangoFechas. Each setter
 * stores the value and raises a change notification named after its property. Nothing is validated
 * or derived, so the object only carries what the view entered to whatever consumes it.
 */
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptRazonRentabilidadUI : PropertyChange
    {
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        /// <summary>
        /// These are non-nullable bounds that default to DateTime.MinValue. FechaFin is never
        /// checked against FechaInicio.
        /// </summary>
        private System.DateTime _fechaInicio;
        public System.DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        private System.DateTime _fechaFin;
        public System.DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        /// <summary>
        /// Contenido and Orden are bare ints that read 0 until set.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
        private bool _imprimirMonedaNacional;
        public bool ImprimirMonedaNacional
        {
            get { return _imprimirMonedaNacional; }
            set { _imprimirMonedaNacional = value; RaisePropertyChange("ImprimirMonedaNacional"); }
        }
        /// <summary>
        /// TasaInteres is held as decimal, so a value such as 0.125 is stored exactly. Whether it
        /// is a fraction or a percentage is not fixed here, and zero or negative rates are
        /// accepted.
        /// </summary>
        private decimal _tasaInteres;
        public decimal TasaInteres
        {
            get { return _tasaInteres; }
            set { _tasaInteres = value; RaisePropertyChange("TasaInteres"); }
        }
      
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal both start false and do not depend on each other.
        /// </summary>
        private bool _saltoEmpresa;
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
        /// <summary>
        /// Cliente and TipoComprobante are strings stored exactly as given, and are null until set.
        /// </summary>
        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        private string _tipoComprobante;
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }
        /// <summary>
        /// StrWhere is not rebuilt from Empresa, Cliente or TipoComprobante. The caller sets it
        /// separately.
        /// </summary>
        private string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }
        /// <summary>
        /// RangoFechas is independent of the two DateTime bounds. Updating the bounds leaves this
        /// text unchanged.
        /// </summary>
        private string _rangoFechas;
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }
    }
    public class ListarptRazonRentabilidadUI : System.Collections.ObjectModel.ObservableCollection<rptRazonRentabilidadUI>
    {

    }
}
