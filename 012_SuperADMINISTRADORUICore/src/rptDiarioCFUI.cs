/*
 * Holds the options of a report request as bindable properties. These cover a name, a date range,
 * content and ordering codes, page-break flags, filters by company, branch, series, folio, voucher
 * type, SAT state and sender and receiver RFC, a prebuilt filter string and an Excel export flag.
 * Every setter except the one for Tipo calls RaisePropertyChange with its property name. The
 * values are only stored: nothing here validates ranges or builds the filter string. An observable
 * list of these objects follows the class.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptDiarioCFUI : PropertyChange
    {
        public rptDiarioCFUI() {}

        #region Variables

        private string _nombreReporte;
        /// <summary>
        /// Non-nullable dates, so an unset range holds default(DateTime) at both ends, and nothing
        /// checks that FechaInicio is not after FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido, _ordenado, _ordenadoPor;
        /// <summary>
        /// Tipo starts at 1, the only field here with an explicit initial value; the others start
        /// at 0, false or null.
        /// </summary>
        private int _tipo = 1;
        private string _strWhere;
        private string _rangoFechas;
        /// <summary>
        /// _tipoReporte and _tipoReporteNumero are stored separately; setting the enum does not
        /// update the number, or the reverse.
        /// </summary>
        private enumTipoReporteDiarioCF _tipoReporte;
        private int _tipoReporteNumero;
        private bool _saltoEmpresa, _saltoSucursal;
        private int _tipoComprobante;
        private int _estadoSAT;
        private string _empresa, _sucursal, _serie, _folio;
        private string _rFCEmisor;
        private string _rFCReceptor;
        private bool _exportarDirectoExcel;

        #endregion

        #region Propiedades

        /// <summary>
        /// Unlike every other property in this class, this setter does not call
        /// RaisePropertyChange, so a bound control will not see changes made in code.
        /// </summary>
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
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
        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value; RaisePropertyChange("Ordenado"); }
        }
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }
        /// <summary>
        /// Stored as given; the class neither builds nor checks this text. RangoFechas is likewise
        /// not derived from FechaInicio and FechaFin.
        /// </summary>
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
        public enumTipoReporteDiarioCF TipoReporte
        {
            get { return _tipoReporte; }
            set { _tipoReporte = value; RaisePropertyChange("TipoReporte"); }
        }
        public int TipoReporteNumero
        {
            get { return _tipoReporteNumero; }
            set { _tipoReporteNumero = value; RaisePropertyChange("TipoReporteNumero"); }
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
        public int TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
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
        public string RFCEmisor
        {
            get { return _rFCEmisor; }
            set { _rFCEmisor = value; RaisePropertyChange("RFCEmisor"); }
        }
        public string RFCReceptor
        {
            get { return _rFCReceptor; }
            set { _rFCReceptor = value; RaisePropertyChange("RFCReceptor"); }
        }
        public bool ExportarDirectoExcel
        {
            get { return _exportarDirectoExcel; }
            set { _exportarDirectoExcel = value; RaisePropertyChange("ExportarDirectoExcel"); }
        }

        #endregion
    }


    public class ListarptDiarioCFUI : System.Collections.ObjectModel.ObservableCollection<rptDiarioCFUI>
    {
        public ListarptDiarioCFUI(){}
    }
}
