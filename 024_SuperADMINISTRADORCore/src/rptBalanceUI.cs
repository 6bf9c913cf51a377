/*
 * Carries the options for the balance report as a serializable bag of settings: titles and footer,
 * period and year, page-break and ordering switches, company, branch and policy filters, printing
 * flags, and five account levels and five centro levels. Every field has one property marked
 * DataMember, and none validates its value or relates it to another, so the report side receives
 * exactly what the caller set.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que representa los parametros necesarios para el reporte de balance
    /// </summary>
    [DataContract]
    public class rptBalanceUI
    {
        /// <summary>
        /// Fields without a modifier are private; after construction strings are null, ints 0 and
        /// booleans false, so any option left unset arrives with those defaults.
        /// </summary>
        string _piePagina;
        string _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin are ints, not dates; nothing here checks that the start is not
        /// after the end or that both fall within Anio.
        /// </summary>
        int _fechaInicio;
        int _fechaFin;
        int _anio;
        int _contenido;
        Boolean _saltoCuentaMayor;
        int _orden;
        Boolean _saltoEmpresa;
        Boolean _saltoSucursal;
        string _empresa;
        string _sucursal;
        string _tipoPoliza;
        string _numeroPoliza;
        int _tipoMovimiento;
        int _estado;
        string _usuarioElabora;
        string _strWhere;
        /// <summary>
        /// RangoFechas is a separate string, not built from FechaInicio and FechaFin, so a caller
        /// who changes one must update the other itself.
        /// </summary>
        string _rangoFechas;
        Boolean _esBalance;
        Boolean _inlcuirExtraLibro;
        Boolean _noImprimirFechaHora;
        Boolean _noMostrarPorcentajes;
        string _cuentaNivel1;
        string _cuentaNivel2;
        string _cuentaNivel3;
        string _cuentaNivel4;
        string _cuentaNivel5;
        Boolean _soloImprimirCol1;
        Boolean _soloImprimirCol2;
        string _centroNivel1;
        string _centroNivel2;
        string _centroNivel3;
        string _centroNivel4;
        string _centroNivel5;
        Boolean _esPresupuesto;
        Boolean _esComparativo;

        /// <summary>
        /// Does nothing, so defaults come only from field initial values; the DataContract
        /// serializer does not run this constructor when it deserializes.
        /// </summary>
        public rptBalanceUI()
	    {
	    }

        /// <summary>
        /// No DataMember here sets Name, so each property name is also its serialized name;
        /// renaming any property, InlcuirExtraLibro and esComparativo included, changes the
        /// contract the other side expects.
        /// </summary>
        [DataMember]
        public string PiePagina
        {
            set { _piePagina = value; }
            get { return _piePagina; }
        }

        [DataMember]
        public string NombreReporte
        {
            set { _nombreReporte = value; }
            get { return _nombreReporte; }
        }
        [DataMember]
        public int FechaInicio
        {
            set { _fechaInicio = value; }
            get { return _fechaInicio; }
        }

        [DataMember]
        public int FechaFin
        {
            set { _fechaFin = value; }
            get { return _fechaFin; }
        }

        [DataMember]
        public int Anio
        {
            set { _anio = value; }
            get { return _anio; }
        }
        [DataMember]
        public int Contenido
        {
            set { _contenido = value; }
            get { return _contenido; }
        }
        [DataMember]
        public Boolean SaltoCuentaMayor
        {
            set { _saltoCuentaMayor = value; }
            get { return _saltoCuentaMayor; }
        }
        [DataMember]
        public int Orden
        {
            set { _orden = value; }
            get { return _orden; }
        }
        [DataMember]
        public Boolean SaltoEmpresa
        {
            set { _saltoEmpresa = value; }
            get { return _saltoEmpresa; }
        }
        [DataMember]
        public Boolean SaltoSucursal
        {
            set { _saltoSucursal = value; }
            get { return _saltoSucursal; }
        }
        /// <summary>
        /// Empresa and Sucursal are strings here, not ids or DTOs, and are passed to the report
        /// unchanged.
        /// </summary>
        [DataMember]
        public string Empresa
        {
            set { _empresa = value; }
            get { return _empresa; }
        }

        [DataMember]
        public string Sucursal
        {
            set { _sucursal = value; }
            get { return _sucursal; }
        }
        [DataMember]
        public string TipoPoliza
        {
            set { _tipoPoliza = value; }
            get { return _tipoPoliza; }
        }
        [DataMember]
        public string NumeroPoliza
        {
            set { _numeroPoliza = value; }
            get { return _numeroPoliza; }
        }
        /// <summary>
        /// TipoMovimiento and Estado are ints whose meaning is set by the code that reads them; no
        /// range is checked here.
        /// </summary>
        [DataMember]
        public int TipoMovimiento
        {
            set { _tipoMovimiento = value; }
            get { return _tipoMovimiento; }
        }
        [DataMember]
        public int Estado
        {
            set { _estado = value; }
            get { return _estado; }
        }
        [DataMember]
        public string UsuarioElabora
        {
            set { _usuarioElabora = value; }
            get { return _usuarioElabora; }
        }
        /// <summary>
        /// The text is stored and returned as given; this class neither builds nor inspects it.
        /// </summary>
        [DataMember]
        public string StrWhere
        {
            set { _strWhere = value; }
            get { return _strWhere; }
        }
        [DataMember]
        public string RangoFechas
        {
            set { _rangoFechas = value; }
            get { return _rangoFechas; }
        }
        [DataMember]
        public Boolean EsBalance
        {
            set { _esBalance = value; }
            get { return _esBalance; }
        }
        [DataMember]
        public Boolean InlcuirExtraLibro
        {
            set { _inlcuirExtraLibro = value; }
            get { return _inlcuirExtraLibro; }
        }
        [DataMember]
        public Boolean NoImprimirFechaHora
        {
            set { _noImprimirFechaHora = value; }
            get { return _noImprimirFechaHora; }
        }
        [DataMember]
        public Boolean NoMostrarPorcentajes
        {
            set { _noMostrarPorcentajes = value; }
            get { return _noMostrarPorcentajes; }
        }
        /// <summary>
        /// The five CuentaNivel strings are independent; setting a deeper level neither requires
        /// nor fills the shallower ones.
        /// </summary>
        [DataMember]
        public string CuentaNivel1
        {
            set { _cuentaNivel1 = value; }
            get { return _cuentaNivel1; }
        }
        [DataMember]
        public string CuentaNivel2
        {
            set { _cuentaNivel2 = value; }
            get { return _cuentaNivel2; }
        }
        [DataMember]
        public string CuentaNivel3
        {
            set { _cuentaNivel3 = value; }
            get { return _cuentaNivel3; }
        }
        [DataMember]
        public string CuentaNivel4
        {
            set { _cuentaNivel4 = value; }
            get { return _cuentaNivel4; }
        }
        [DataMember]
        public string CuentaNivel5
        {
            set { _cuentaNivel5 = value; }
            get { return _cuentaNivel5; }
        }
        /// <summary>
        /// SoloImprimirCol1 and SoloImprimirCol2 can both be true at once, since nothing here makes
        /// them exclusive.
        /// </summary>
        [DataMember]
        public Boolean SoloImprimirCol1
        {
            set { _soloImprimirCol1 = value; }
            get { return _soloImprimirCol1; }
        }
        [DataMember]
        public Boolean SoloImprimirCol2
        {
            set { _soloImprimirCol2 = value; }
            get { return _soloImprimirCol2; }
        }
        /// <summary>
        /// CentroNivel1 to CentroNivel5 follow the same pattern as the account levels, each stored
        /// and passed on by itself.
        /// </summary>
        [DataMember]
        public string CentroNivel1
        {
            set { _centroNivel1 = value; }
            get { return _centroNivel1; }
        }
        [DataMember]
        public string CentroNivel2
        {
            set { _centroNivel2 = value; }
            get { return _centroNivel2; }
        }
        [DataMember]
        public string CentroNivel3
        {
            set { _centroNivel3 = value; }
            get { return _centroNivel3; }
        }
        [DataMember]
        public string CentroNivel4
        {
            set { _centroNivel4 = value; }
            get { return _centroNivel4; }
        }
        [DataMember]
        public string CentroNivel5
        {
            set { _centroNivel5 = value; }
            get { return _centroNivel5; }
        }
        /// <summary>
        /// EsPresupuesto, esComparativo and EsBalance are separate flags, and the class allows any
        /// combination of them.
        /// </summary>
        [DataMember]
        public Boolean EsPresupuesto
        {
            set { _esPresupuesto = value; }
            get { return _esPresupuesto; }
        }
        [DataMember]
        public Boolean esComparativo
        {
            set { _esComparativo = value; }
            get { return _esComparativo; }
        }
    }
}
