/*
 * Collects the options for a ledger report. These include layout switches such as
 * ConceptoCompleto, SaldoAlFinal, SubtotalesMes and page breaks by ledger account, company or
 * branch, and a period given as integer start and end values plus a year. There are text filters
 * for company, branch, supplier, TipoPoliza, NumeroPoliza and issuing user, numeric movement type
 * and state, a StrWhere text and a RangoFechas text. Account and cost-centre values come at five
 * levels each. Every property simply stores its field, and no member checks or combines the
 * others, so the consuming report code decides how they interact.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class rptMayorGeneralUI
    {
        #region "Atributos"
        private Boolean _conceptoCompleto;
        private Boolean _saldoAlFinal;
        private String _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin are Int32, not DateTime. No conversion or range check happens
        /// here, so a start of 12 with an end of 1 is kept as given.
        /// </summary>
        private Int32 _fechaInicio;
        private Int32 _fechaFin;
        private Int32 _anio;
        private Boolean _subtotalesMes;
        /// <summary>
        /// Contenido and Orden are plain integers with no enum or range check, so any value a
        /// caller sets, negatives included, is kept.
        /// </summary>
        private Int32 _contenido;
        private Boolean _saltoCuentaMayor;
        private Int32 _orden;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        /// <summary>
        /// These filters are strings, so an unused filter reads null until set rather than zero.
        /// </summary>
        private String _empresa;
        private String _sucursal;
        private String _proveedor;
        private String _tipoPoliza;
        private String _numeroPoliza;
        /// <summary>
        /// TipoMovimiento and Estado default to 0 when unset, and this class cannot tell that apart
        /// from an explicit 0.
        /// </summary>
        private int _tipoMovimiento;
        private int _estado;
        private String _usuarioElabora;

        /// <summary>
        /// StrWhere stores a filter text exactly as given. Nothing here builds it from the other
        /// filter fields or keeps it in step with them, so changing Empresa or Sucursal leaves
        /// StrWhere unchanged.
        /// </summary>
        private String _strWhere;

        /// <summary>
        /// RangoFechas is text kept beside the integer FechaInicio and FechaFin. It is not derived
        /// from them and is not updated when they change.
        /// </summary>
        private String _rangoFechas;

        private Boolean _inlcuirExtraLibro;

        /// <summary>
        /// Account values come as five separate strings, one per level, rather than an array. Any
        /// level a caller does not set stays null.
        /// </summary>
        private string _cuentaNivel1;
        private string _cuentaNivel2;
        private string _cuentaNivel3;
        private string _cuentaNivel4;
        private string _cuentaNivel5;

        /// <summary>
        /// Cost-centre values follow the same five-level layout as the accounts. The class does not
        /// tie them to PorCentroCosto, so they can be set while that flag is false.
        /// </summary>
        private string _centroNivel1;
        private string _centroNivel2;
        private string _centroNivel3;
        private string _centroNivel4;
        private string _centroNivel5;

        /// <summary>
        /// PorCentroCosto and NoEncabezados are independent flags, and both are false unless set.
        /// </summary>
        private bool _porCentroCosto;
        private bool _noEncabezados;

        #endregion
        #region "Propiedades"

        [DataMember]
        public Boolean ConceptoCompleto
        {
            get { return _conceptoCompleto; }
            set { _conceptoCompleto = value; }
        }

        [DataMember]
        public Boolean SaldoAlFinal
        {
            get { return _saldoAlFinal; }
            set { _saldoAlFinal = value; }
        }

        [DataMember]
        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public Int32 FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public Int32 FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public Int32 Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public Boolean SubtotalesMes
        {
            get { return _subtotalesMes; }
            set { _subtotalesMes = value; }
        }

        [DataMember]
        public Int32 Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        [DataMember]
        public Boolean SaltoCuentaMayor
        {
            get { return _saltoCuentaMayor; }
            set { _saltoCuentaMayor = value; }
        }

        [DataMember]
        public Int32 Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }

        [DataMember]
        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        [DataMember]
        public String Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public String Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public String Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public String TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        [DataMember]
        public String NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        [DataMember]
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public String UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }


        [DataMember]
        public String StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public String RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        [DataMember]
        public Boolean InlcuirExtraLibro
        {
            get { return _inlcuirExtraLibro; }
            set { _inlcuirExtraLibro = value; }
        }

        [DataMember]
        public string CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; }
        }

        [DataMember]
        public string CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; }
        }

        [DataMember]
        public string CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; }
        }

        [DataMember]
        public string CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; }
        }

        [DataMember]
        public string CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; }
        }

        [DataMember]
        public string CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; }
        }

        [DataMember]
        public string CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; }
        }

        [DataMember]
        public string CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; }
        }

        [DataMember]
        public string CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; }
        }

        [DataMember]
        public string CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; }
        }
        [DataMember]
        public bool PorCentroCosto
        {
            get { return _porCentroCosto; }
            set { _porCentroCosto = value; }
        }
        [DataMember]
        public bool NoEncabezados
        {
            get { return _noEncabezados; }
            set { _noEncabezados = value; }
        }
        #endregion
    }
}
