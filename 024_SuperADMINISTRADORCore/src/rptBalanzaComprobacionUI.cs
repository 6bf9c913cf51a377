/*
 * Carries the options of a report request as a data contract: name, period bounds, year, content
 * and order selectors, page-break flags, company, branch and policy filters, account levels and
 * extra-book switches. Each [DataMember] property simply reads and writes its private field, so no
 * defaults, ranges or consistency rules are applied. Because [DataContract] is present, only these
 * marked properties are serialized, and the empty constructor is not run when
 * DataContractSerializer rebuilds an instance.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptBalanzaComprobacionUI
    {
        private String _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin are ints rather than DateTime, so both ends must use the same
        /// encoding. Nothing here keeps FechaInicio at or below FechaFin.
        /// </summary>
        private int _fechaInicio;
        private int _fechaFin;
        private int _anio;
        /// <summary>
        /// Contenido, Orden, TipoMovimiento and Estado are bare ints with no enum behind them, so
        /// an unset selector arrives as 0.
        /// </summary>
        private int _contenido;
        private Boolean _saltoCuentaMayor;
        private int _orden;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private String _empresa;
        private String _sucursal;
        private String _tipoPoliza;
        private String _numeroPoliza;
        private int _tipoMovimiento;
        private int _estado;
        private String _usuarioElabora;
        /// <summary>
        /// StrWhere is held as an arbitrary string; the class neither builds nor inspects it.
        /// </summary>
        private String _strWhere;
        /// <summary>
        /// RangoFechas is a separate string, not derived from FechaInicio and FechaFin, so the two
        /// can disagree if only one is updated.
        /// </summary>
        private String _rangoFechas;
        private Boolean _inlcuirExtraLibro;
        /// <summary>
        /// Five independent level strings. Levels left unset remain null, and no order between
        /// levels is checked.
        /// </summary>
        private String _cuentaNivel1;
        private String _cuentaNivel2;
        private String _cuentaNivel3;
        private String _cuentaNivel4;
        private String _cuentaNivel5;
        private Boolean _soloExtraLibro;

        public rptBalanzaComprobacionUI()
        {
        }
        [DataMember]
        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        [DataMember]
        public int FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }
        [DataMember]
        public int FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public int Contenido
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
        public int Orden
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
        /// <summary>
        /// The [DataMember] has no Name, so the serialized name is the property name as spelled.
        /// Renaming InlcuirExtraLibro would break any peer expecting the current name.
        /// </summary>
        [DataMember]
        public Boolean InlcuirExtraLibro
        {
            get { return _inlcuirExtraLibro; }
            set { _inlcuirExtraLibro = value; }
        }
        [DataMember]
        public String CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; }
        }
        [DataMember]
        public String CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; }
        }
        [DataMember]
        public String CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; }
        }
        [DataMember]
        public String CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; }
        }
        [DataMember]
        public String CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; }
        }
        /// <summary>
        /// SoloExtraLibro and InlcuirExtraLibro are independent flags. Nothing prevents
        /// SoloExtraLibro being true while InlcuirExtraLibro is false.
        /// </summary>
        [DataMember]
        public Boolean SoloExtraLibro
        {
            get { return _soloExtraLibro; }
            set { _soloExtraLibro = value; }
        }
    }
}
