/*
 * Carries the parameters for a general-ledger report screen and is the widest of these report
 * models. Besides date, content, ordering, page-break and text-filter fields, it has five
 * account-level strings, five cost-centre-level strings and several layout switches. Each setter
 * stores the value and raises a change notification under the property's literal name. No setter
 * validates or touches any other property, so StrWhere and RangoFechas are never kept in step with
 * the fields they sit beside. The caller decides which fields matter, and the list class gives an
 * observable collection of these sets.
 */
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptMayorGeneralUI : PropertyChange
    {
        /// <summary>
        /// ConceptoCompleto and SaldoAlFinal are plain flags that default to false. Beyond
        /// notifying the view, the class attaches no behaviour to them.
        /// </summary>
        private bool _conceptoCompleto;
        public bool ConceptoCompleto
        {
            get { return _conceptoCompleto; }
            set { _conceptoCompleto = value; RaisePropertyChange("ConceptoCompleto"); }
        }
        private bool _saldoAlFinal;
        public bool SaldoAlFinal
        {
            get { return _saldoAlFinal; }
            set { _saldoAlFinal = value; RaisePropertyChange("SaldoAlFinal"); }
        }
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        /// <summary>
        /// Unlike the DateTime bounds of the journal model, FechaInicio and FechaFin are ints here.
        /// A binding or reader must supply and expect a number rather than a date, and no check
        /// ties the two together or to Anio.
        /// </summary>
        private int _fechaInicio;
        public int FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        private int _fechaFin;
        public int FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        /// <summary>
        /// Anio is a separate int that starts at 0. Nothing derives it from FechaInicio or
        /// FechaFin.
        /// </summary>
        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }
        /// <summary>
        /// SubtotalesMes is a plain flag. Setting it changes no other property.
        /// </summary>
        private bool _subtotalesMes;
        public bool SubtotalesMes
        {
            get { return _subtotalesMes; }
            set { _subtotalesMes = value; RaisePropertyChange("SubtotalesMes"); }
        }
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        /// <summary>
        /// SaltoCuentaMayor defaults to false and is independent of SaltoEmpresa and SaltoSucursal,
        /// so all three can be true together.
        /// </summary>
        private bool _saltoCuentaMayor;
        public bool SaltoCuentaMayor
        {
            get { return _saltoCuentaMayor; }
            set { _saltoCuentaMayor = value; RaisePropertyChange("SaltoCuentaMayor"); }
        }
        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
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
        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        /// <summary>
        /// Proveedor is stored exactly as given, like the other text filters, and is null until
        /// set.
        /// </summary>
        private string _proveedor;
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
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
        /// TipoMovimiento and Estado read 0 until set. This class gives no meaning to any value and
        /// accepts any int.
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
        /// StrWhere is stored verbatim. It is never rebuilt from the account, cost-centre or other
        /// filter properties, so after changing those the caller must set it again if it is meant
        /// to reflect them.
        /// </summary>
        private string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }
        /// <summary>
        /// RangoFechas is text set independently of FechaInicio, FechaFin and Anio.
        /// </summary>
        private string _rangoFechas;
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }
        /// <summary>
        /// InlcuirExtraLibro defaults to false. The notification string repeats the property name
        /// exactly, so a rename must change both together to keep name-based bindings working.
        /// </summary>
        private bool _inlcuirExtraLibro;    
        public bool InlcuirExtraLibro
        {
            get { return _inlcuirExtraLibro; }
            set { _inlcuirExtraLibro = value; RaisePropertyChange("InlcuirExtraLibro"); }
        }
        /// <summary>
        /// CuentaNivel1 to CuentaNivel5 are five separate strings with no ordering rule between
        /// them. Any level may be set, null or empty regardless of the others, and none is derived
        /// from a lower-numbered level.
        /// </summary>
        private string _cuentaNivel1;
        public string CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; RaisePropertyChange("CuentaNivel1"); }
        }
        private string _cuentaNivel2;
        public string CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; RaisePropertyChange("CuentaNivel2"); }
        }
        private string _cuentaNivel3;
        public string CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; RaisePropertyChange("CuentaNivel3"); }
        }
        private string _cuentaNivel4;
        public string CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; RaisePropertyChange("CuentaNivel4"); }
        }
        private string _cuentaNivel5;
        public string CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; RaisePropertyChange("CuentaNivel5"); }
        }
        /// <summary>
        /// CentroNivel1 to CentroNivel5 follow the same pattern. They are independent of each
        /// other, of the CuentaNivel strings and of PorCentroCosto.
        /// </summary>
        private string _centroNivel1;
        public string CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; RaisePropertyChange("CentroNivel1"); }
        }
        private string _centroNivel2;
        public string CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; RaisePropertyChange("CentroNivel2"); }
        }
        private string _centroNivel3;
        public string CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; RaisePropertyChange("CentroNivel3"); }
        }
        private string _centroNivel4;
        public string CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; RaisePropertyChange("CentroNivel4"); }
        }
        private string _centroNivel5;
        public string CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; RaisePropertyChange("CentroNivel5"); }
        }
        /// <summary>
        /// PorCentroCosto is only a flag. Switching it does not clear or fill any CentroNivel
        /// string.
        /// </summary>
        private bool _porCentroCosto;
        public bool PorCentroCosto
        {
            get { return _porCentroCosto; }
            set { _porCentroCosto = value; RaisePropertyChange("PorCentroCosto"); }
        }
        /// <summary>
        /// NoEncabezados defaults to false, so a fresh parameter set has it off until the view or
        /// caller sets it.
        /// </summary>
        private bool _noEncabezados;
        public bool NoEncabezados
        {
            get { return _noEncabezados; }
            set { _noEncabezados = value; RaisePropertyChange("NoEncabezados"); }
        }
    }
    public class ListarptMayorGeneralUI : System.Collections.ObjectModel.ObservableCollection<rptMayorGeneralUI>
    {

    }
}
