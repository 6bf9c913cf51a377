/*
 * Carries the options of one report in a single bindable object: a name and title, a date range,
 * ordering and page-break choices, text fields, five levels each of Cuenta and Centro, and RFC
 * fields. The date range is kept both as DateTime values and as separately stored text. Every
 * property except Titulo calls RaisePropertyChange with its own name when set. No property is
 * derived from another, so the code that fills this object decides which of the overlapping fields
 * it sets. ListarptVerificadorPolizasUI is its observable collection type.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorPolizasUI : PropertyChange
    {
        /// <summary>
        /// An auto-property with no notification, so a view bound to Titulo is not refreshed when
        /// it changes after binding.
        /// </summary>
        public string Titulo { get; set; }
        #region pubicProps

        /// <summary>
        /// Stored apart from RFCEmisor and RFCReceptor. Setting this one does not change the other
        /// two, nor do they change it.
        /// </summary>
        string _rFCEmisorReceptor;
        public string RFCEmisorReceptor
        {
            get { return _rFCEmisorReceptor; }
            set { _rFCEmisorReceptor = value; RaisePropertyChange("RFCEmisorReceptor"); }
        }

        bool _porCentroCosto;
        public bool PorCentroCosto
        {
            get { return _porCentroCosto; }
            set { _porCentroCosto = value; RaisePropertyChange("PorCentroCosto"); }
        }

        /// <summary>
        /// Text set by the caller, not formatted from FechaInicio, so the two can disagree if only
        /// one is updated. FechaFinRender and RangoFechas behave the same way.
        /// </summary>
        string _fechaInicioRender;
        public string FechaInicioRender
        {
            get { return _fechaInicioRender; }
            set { _fechaInicioRender = value; RaisePropertyChange("FechaInicioRender"); }
        }

        string _fechaFinRender;
        public string FechaFinRender
        {
            get { return _fechaFinRender; }
            set { _fechaFinRender = value; RaisePropertyChange("FechaFinRender"); }
        }


        string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        /// <summary>
        /// Orden, OrdenadoPor and OrdenadoPor2 are plain ints with no rule between them.
        /// OrdenadoPor2 sits beside OrdenadoPor as a second value, and all three default to 0.
        /// </summary>
        int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        int _ordenadoPor;
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }

        int _ordenadoPor2;
        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; RaisePropertyChange("OrdenadoPor2"); }
        }

        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags. Both can be true at once, and both
        /// start false.
        /// </summary>
        bool _saltoEmpresa;
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        bool _saltoSucursal;
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        string _tipoPoliza;
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); }
        }

        string _numeroPoliza;
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; RaisePropertyChange("NumeroPoliza"); }
        }

        /// <summary>
        /// TipoMovimiento and Estado are bare ints whose meanings are set outside this class, and 0
        /// is their starting value.
        /// </summary>
        int _tipoMovimiento;
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento"); }
        }

        int _estado;
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }

        string _usuarioElabora;
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }

        /// <summary>
        /// A free-form string stored exactly as assigned. Nothing in this class builds, checks or
        /// escapes it.
        /// </summary>
        string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }

        string _rangoFechas;
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }

        bool _imprimirCapturaSAT;
        public bool ImprimirCapturaSAT
        {
            get { return _imprimirCapturaSAT; }
            set { _imprimirCapturaSAT = value; RaisePropertyChange("ImprimirCapturaSAT"); }
        }

        string _factura;
        public string Factura
        {
            get { return _factura; }
            set { _factura = value;  RaisePropertyChange("Factura"); }
        }

        /// <summary>
        /// The five CuentaNivel fields are separate strings with no rule tying one level to
        /// another. A caller may fill level 3 and leave levels 1 and 2 null.
        /// </summary>
        string _cuentaNivel1;
        public string CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; RaisePropertyChange("CuentaNivel1"); }
        }

        string _cuentaNivel2;
        public string CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; RaisePropertyChange("CuentaNivel2"); }
        }

        string _cuentaNivel3;
        public string CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; RaisePropertyChange("CuentaNivel3"); }
        }

        string _cuentaNivel4;
        public string CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; RaisePropertyChange("CuentaNivel4"); }
        }

        string _cuentaNivel5;
        public string CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; RaisePropertyChange("CuentaNivel5"); }
        }

        /// <summary>
        /// The CentroNivel fields mirror the CuentaNivel ones, one string per level from 1 to 5,
        /// each stored independently. Filling them does not set PorCentroCosto, which is a separate
        /// flag.
        /// </summary>
        string _centroNivel1;
        public string CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; RaisePropertyChange("CentroNivel1"); }
        }

        string _centroNivel2;
        public string CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; RaisePropertyChange("CentroNivel2"); }
        }

        string _centroNivel3;
        public string CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; RaisePropertyChange("CentroNivel3"); }
        }

        string _centroNivel4;
        public string CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; RaisePropertyChange("CentroNivel4"); }
        }

        string _centroNivel5;
        public string CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; RaisePropertyChange("CentroNivel5"); }
        }

        /// <summary>
        /// Starts false, like every bool in this class, until a caller sets it.
        /// </summary>
        bool _noEncabezados;
        public bool NoEncabezados
        {
            get { return _noEncabezados; }
            set { _noEncabezados = value; RaisePropertyChange("NoEncabezados"); }
        }

        string _rFCEmisor;
        public string RFCEmisor
        {
            get { return _rFCEmisor; }
            set { _rFCEmisor = value; RaisePropertyChange("RFCEmisor"); }
        }

        string _rFCReceptor;
        public string RFCReceptor
        {
            get { return _rFCReceptor; }
            set { _rFCReceptor = value; RaisePropertyChange("RFCReceptor"); }
        }

        #endregion

    }

    /// <summary>
    /// Observable collection of these option sets. It adds no members.
    /// </summary>
    public class ListarptVerificadorPolizasUI : ObservableCollection<rptVerificadorPolizasUI>
    {

    }

}
