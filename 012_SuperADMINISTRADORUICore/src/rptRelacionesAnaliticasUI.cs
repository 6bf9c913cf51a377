/*
 * Holds the options for an analytic report as notifying properties. These include boolean switches
 * such as SaldoAlFinal, SaltoEmpresa and NoEncabezados; the integer selectors Contenido, Orden and
 * NumeroNivelImprimir; the date range both as DateTime values and as separate strings; a StrWhere
 * string; and five CuentaNivel plus five CentroNivel strings. Each setter writes its field and
 * then calls RaisePropertyChange with the property's name, so every assignment yields one
 * notification, repeated values included. The class only stores state: it validates nothing and
 * computes no property from another. ListarptRelacionesAnaliticasUI is a plain observable list of
 * such option sets.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptRelacionesAnaliticasUI : PropertyChange
    {
        /// <summary>
        /// All boolean options start false, and all strings start null until a caller assigns them.
        /// </summary>
        bool _saldoAlFinal;
        bool _mostrarSoloSaldoActual;
        bool _soloCargosAbonos;
        string _nombreReporte;
        System.DateTime _fechaInicio;
        System.DateTime _fechaFin;
        /// <summary>
        /// FechaInicioRender and FechaFinRender are kept apart from FechaInicio and FechaFin.
        /// Setting a DateTime leaves its string unchanged, so the two only agree if the caller sets
        /// both.
        /// </summary>
        string _fechaInicioRender;
        string _fechaFinRender;
        /// <summary>
        /// Contenido and Orden accept any int; no set of allowed values is enforced here.
        /// </summary>
        int _contenido;
        bool _saltoCuentaMayor;
        int _orden;
        bool _saltoEmpresa;
        bool _saltoSucursal;
        string _empresa;
        string _sucursal;
        /// <summary>
        /// Stored as given; this class neither builds nor checks the text.
        /// </summary>
        string _strWhere;
        /// <summary>
        /// RangoFechas is a separate string and is not built from FechaInicio or FechaFin here.
        /// </summary>
        string _rangoFechas;
        /// <summary>
        /// No check ties this count to the five level properties below, so values above 5 or below
        /// 1 are accepted.
        /// </summary>
        int _numeroNivelImprimir;
        bool _inlcuirExtraLibro;
        string _tipoCuenta;
        /// <summary>
        /// The five account levels are independent strings; clearing one does not clear the deeper
        /// ones.
        /// </summary>
        string _cuentaNivel1;
        string _cuentaNivel2;
        string _cuentaNivel3;
        string _cuentaNivel4;
        string _cuentaNivel5;
        /// <summary>
        /// The CentroNivel levels follow the same pattern, each holding null until set.
        /// </summary>
        string _centroNivel1;
        string _centroNivel2;
        string _centroNivel3;
        string _centroNivel4;
        string _centroNivel5;
        bool _noMostrarPaginas;
        bool _ordenarAlfabeticamente;
        bool _noEncabezados;
        bool _esPresupuesto;
        bool _esComparativo;

        public bool SaldoAlFinal
        {
            get { return _saldoAlFinal; }
            // The setter stores first and then notifies, so a handler reading SaldoAlFinal during
            // the event already gets the new value.
            set { _saldoAlFinal = value; RaisePropertyChange("SaldoAlFinal"); }
        }
        public bool MostrarSoloSaldoActual
        {
            get { return _mostrarSoloSaldoActual; }
            set { _mostrarSoloSaldoActual = value; RaisePropertyChange("MostrarSoloSaldoActual"); }
        }
        public bool SoloCargosAbonos
        {
            get { return _soloCargosAbonos; }
            set { _soloCargosAbonos = value; RaisePropertyChange("SoloCargosAbonos"); }
        }
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        public System.DateTime FechaInicio
        {
            get { return _fechaInicio; }
            // FechaInicio may be set later than FechaFin; nothing here rejects an inverted range.
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        public System.DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        public string FechaInicioRender
        {
            get { return _fechaInicioRender; }
            set { _fechaInicioRender = value; RaisePropertyChange("FechaInicioRender"); }
        }
        public string FechaFinRender
        {
            get { return _fechaFinRender; }
            set { _fechaFinRender = value; RaisePropertyChange("FechaFinRender"); }
        }
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        public bool SaltoCuentaMayor
        {
            get { return _saltoCuentaMayor; }
            set { _saltoCuentaMayor = value; RaisePropertyChange("SaltoCuentaMayor"); }
        }
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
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
        public int NumeroNivelImprimir
        {
            get { return _numeroNivelImprimir; }
            set { _numeroNivelImprimir = value; RaisePropertyChange("NumeroNivelImprimir"); }
        }
        public bool InlcuirExtraLibro
        {
            get { return _inlcuirExtraLibro; }
            // The notification string matches the property name letter for letter, so renaming the
            // property requires changing this string too.
            set { _inlcuirExtraLibro = value; RaisePropertyChange("InlcuirExtraLibro"); }
        }
        public string TipoCuenta
        {
            get { return _tipoCuenta; }
            set { _tipoCuenta = value; RaisePropertyChange("TipoCuenta"); }
        }
        public string CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; RaisePropertyChange("CuentaNivel1"); }
        }
        public string CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; RaisePropertyChange("CuentaNivel2"); }
        }
        public string CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; RaisePropertyChange("CuentaNivel3"); }
        }
        public string CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; RaisePropertyChange("CuentaNivel4"); }
        }
        public string CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; RaisePropertyChange("CuentaNivel5"); }
        }
        public string CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; RaisePropertyChange("CentroNivel1"); }
        }
        public string CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; RaisePropertyChange("CentroNivel2"); }
        }
        public string CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; RaisePropertyChange("CentroNivel3"); }
        }
        public string CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; RaisePropertyChange("CentroNivel4"); }
        }
        public string CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; RaisePropertyChange("CentroNivel5"); }
        }
        public bool NoMostrarPaginas
        {
            get { return _noMostrarPaginas; }
            set { _noMostrarPaginas = value; RaisePropertyChange("NoMostrarPaginas"); }
        }
        public bool OrdenarAlfabeticamente
        {
            get { return _ordenarAlfabeticamente; }
            set { _ordenarAlfabeticamente = value; RaisePropertyChange("OrdenarAlfabeticamente"); }
        }
        public bool NoEncabezados
        {
            get { return _noEncabezados; }
            set { _noEncabezados = value; RaisePropertyChange("NoEncabezados"); }
        }
        public bool EsPresupuesto
        {
            get { return _esPresupuesto; }
            set { _esPresupuesto = value; RaisePropertyChange("EsPresupuesto"); }
        }
        /// <summary>
        /// This property starts with a lower-case letter, and its notification string uses the same
        /// casing so the two names match.
        /// </summary>
        public bool esComparativo
        {
            get { return _esComparativo; }
            set { _esComparativo = value; RaisePropertyChange("esComparativo"); }
        }
    }
    /// <summary>
    /// Adds no members. Adding or removing option sets raises collection events, while edits inside
    /// a set rely on that set's own notifications.
    /// </summary>
    public class ListarptRelacionesAnaliticasUI : ObservableCollection<rptRelacionesAnaliticasUI>
    {
    }
}
