/*
 * Holds a report's parameters as bindable values: a report name, several nullable date ranges,
 * serie bounds, text values such as Beneficiario, Deudor and Aval, and two int selectors. Every
 * setter stores the value and then calls RaisePropertyChange with the property's exact name, so
 * each edit is reported on its own. No property validates or relates to another;
 * ListarptRelacionPagareUI is an observable collection of these objects.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptRelacionPagareUI : PropertyChange
    {
        #region Campos

        private string _nombreReporte;
        /// <summary>
        /// Date bounds are DateTime? so null can stand for an unset limit; nothing checks that a
        /// start falls on or before its end.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        /// <summary>
        /// _ordenado and _estatus are ints with no enum attached; both start at 0.
        /// </summary>
        private int _ordenado;
        private string _beneficiario;
        private string _folio;
        /// <summary>
        /// Serie bounds are kept as strings and are not parsed here.
        /// </summary>
        private string _inicialSerie;
        private string _finalSerie;
        /// <summary>
        /// This second start and end pair is separate from FechaInicio and FechaFin; the two ranges
        /// are not linked.
        /// </summary>
        private DateTime? _fechaInicio2;
        private DateTime? _fechaFin2;
        /// <summary>
        /// _importe and _interesesMoratorios are text; no number is parsed or range-checked here.
        /// </summary>
        private string _importe;
        private DateTime? _vencimientoInicio;
        private DateTime? _vencimientoFin;
        private int _estatus;
        private DateTime? _fechaEstatusInicio;
        private DateTime? _fechaEstatusFin;
        private string _interesesMoratorios;
        private string _comentarioParcial;
        private string _deudor;
        private string _aval;

        #endregion

        #region Propiedades

        public string NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); } }
        public DateTime? FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); } }
        public DateTime? FechaFin { get { return _fechaFin; } set { _fechaFin = value; RaisePropertyChange("FechaFin"); } }
        public int Ordenado { get { return _ordenado; } set { _ordenado = value; RaisePropertyChange("Ordenado"); } }
        public string Beneficiario { get { return _beneficiario; } set { _beneficiario = value; RaisePropertyChange("Beneficiario"); } }
        public string Folio { get { return _folio; } set { _folio = value; RaisePropertyChange("Folio"); } }
        public string InicialSerie { get { return _inicialSerie; } set { _inicialSerie = value; RaisePropertyChange("InicialSerie"); } }
        public string FinalSerie { get { return _finalSerie; } set { _finalSerie = value; RaisePropertyChange("FinalSerie"); } }
        public DateTime? FechaInicio2 { get { return _fechaInicio2; } set { _fechaInicio2 = value; RaisePropertyChange("FechaInicio2"); } }
        public DateTime? FechaFin2 { get { return _fechaFin2; } set { _fechaFin2 = value; RaisePropertyChange("FechaFin2"); } }
        public string Importe { get { return _importe; } set { _importe = value; RaisePropertyChange("Importe"); } }
        public DateTime? VencimientoInicio { get { return _vencimientoInicio; } set { _vencimientoInicio = value; RaisePropertyChange("VencimientoInicio"); } }
        public DateTime? VencimientoFin { get { return _vencimientoFin; } set { _vencimientoFin = value; RaisePropertyChange("VencimientoFin"); } }
        /// <summary>
        /// Stored as given; no value range is enforced, so negative or unknown numbers pass
        /// through.
        /// </summary>
        public int Estatus { get { return _estatus; } set { _estatus = value; RaisePropertyChange("Estatus"); } }
        public DateTime? FechaEstatusInicio { get { return _fechaEstatusInicio; } set { _fechaEstatusInicio = value; RaisePropertyChange("FechaEstatusInicio"); } }
        public DateTime? FechaEstatusFin { get { return _fechaEstatusFin; } set { _fechaEstatusFin = value; RaisePropertyChange("FechaEstatusFin"); } }
        public string InteresesMoratorios { get { return _interesesMoratorios; } set { _interesesMoratorios = value; RaisePropertyChange("InteresesMoratorios"); } }
        public string ComentarioParcial { get { return _comentarioParcial; } set { _comentarioParcial = value; RaisePropertyChange("ComentarioParcial"); } }
        public string Deudor { get { return _deudor; } set { _deudor = value; RaisePropertyChange("Deudor"); } }
        public string Aval { get { return _aval; } set { _aval = value; RaisePropertyChange("Aval"); } }
        #endregion
    }

    /// <summary>
    /// Adds no members; instances raise the collection's change events as parameter sets are added
    /// or removed.
    /// </summary>
    public class ListarptRelacionPagareUI : ObservableCollection<rptRelacionPagareUI>
    {
    }
}
