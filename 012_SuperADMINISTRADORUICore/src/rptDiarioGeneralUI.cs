/*
 * Carries the parameters for a general-journal report screen: date bounds, content and ordering
 * codes, page-break flags, text filters, and StrWhere and RangoFechas strings. Each setter stores
 * the value and notifies the view under the property's name. The class validates and derives
 * nothing. Nothing links FechaInicio to FechaFin, StrWhere to the filter fields, or RangoFechas to
 * the dates, so whatever code fills or reads the object must keep them consistent. The list class
 * provides an observable collection of such parameter sets.
 */
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptDiarioGeneralUI : PropertyChange
    {
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        /// <summary>
        /// The bound is non-nullable, so an unset FechaInicio is DateTime.MinValue rather than
        /// null. No check keeps it at or before FechaFin.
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
        /// Contenido, Orden and OrdenadoPor are bare ints with no defined range in this class. Each
        /// reads 0 until set.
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
        private int _ordenadoPor;
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal both start false and are independent, so they can be true
        /// at the same time.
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
        /// <summary>
        /// Empresa, Sucursal, TipoPoliza and NumeroPoliza are stored as strings exactly as given.
        /// Null until set, and null and empty are different values to any reader.
        /// </summary>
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
        private string _tipoPoliza;
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); }
        }        
        private string _numeroPoliza;
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; RaisePropertyChange("NumeroPoliza"); }
        }
        /// <summary>
        /// TipoMovimiento and Estado are bare ints with no meaning attached in this class. 0 is
        /// what an unset one reads as.
        /// </summary>
        private int _tipoMovimiento;
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento"); }
        }
        private int _estado;
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }
        private string _usuarioElabora;
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }
        /// <summary>
        /// StrWhere is stored verbatim and never rebuilt from the filter properties. Changing
        /// Empresa or TipoPoliza, for example, leaves it as it was.
        /// </summary>
        private string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }
        /// <summary>
        /// RangoFechas is text set on its own. Assigning FechaInicio or FechaFin does not update
        /// it.
        /// </summary>
        private string _rangoFechas;
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }       
    }
    public class ListarptDiarioGeneralUI : System.Collections.ObjectModel.ObservableCollection<rptDiarioGeneralUI>
    {

    }
}
