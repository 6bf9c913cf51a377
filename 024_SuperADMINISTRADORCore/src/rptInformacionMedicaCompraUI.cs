/*
 * Bundles the parameters of a purchase medical-information report as one serializable object:
 * title and footer, a date range both as DateTime and as preformatted text, page-break and print
 * flags, account and cost-center level filters, and series, folio, supplier and grouping
 * selectors. Every field is private behind a bare get/set pair, and every property carries
 * DataMember, so the whole object is serialized as is. No property reads another, so callers must
 * keep related values in step, such as the dates and their text forms.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptInformacionMedicaCompraUI
    {
        /// <summary>
        /// The fields have no access modifier, so they are private; each backs the like-named
        /// property below.
        /// </summary>
        string _piePagina;
        string _nombreReporte;
        /// <summary>
        /// DateTime fields read DateTime.MinValue when never assigned, since the constructor sets
        /// nothing.
        /// </summary>
        System.DateTime _fechaInicio;
        System.DateTime _fechaFin;
        /// <summary>
        /// Text forms of the dates are held apart from the DateTime values; assigning FechaInicio
        /// leaves FechaInicioRender unchanged.
        /// </summary>
        string _fechaInicioRender;
        string _fechaFinRender;
        int _anio;
        int _contenido;
        bool _saltoCuentaMayor;
        int _orden;
        bool _saltoEmpresa;
        bool _saltoSucursal;
        string _empresa;
        string _sucursal;
        string _tipoPoliza;
        string _numeroPoliza;
        int _tipoMovimiento;
        int _estado;
        string _usuarioElabora;
        string _strWhere;
        string _rangoFechas;
        bool _esBalance;
        bool _inlcuirExtraLibro;
        bool _noImprimirFechaHora;
        bool _noMostrarPorcentajes;
        string _cuentaNivel1;
        string _cuentaNivel2;
        string _cuentaNivel3;
        string _cuentaNivel4;
        string _cuentaNivel5;
        bool _soloImprimirCol1;
        bool _soloImprimirCol2;
        string _centroNivel1;
        string _centroNivel2;
        string _centroNivel3;
        string _centroNivel4;
        string _centroNivel5;
        bool _esPresupuesto;
        bool _esComparativo;
        string _serie;
        string _folio;
        string _proveedor;
        string _consignadoA;
        bool _agruparConsignadoA;
        string _origenDestino;
        string _grupo;
        string _tipo;
        string _categoria;
        string _clase;
        bool _descontarCartera;
        /// <summary>
        /// The empty constructor leaves strings null, numbers 0 and flags false.
        /// DataContractSerializer does not run constructors or field initializers when reading, so
        /// defaults added here would not apply to deserialized objects.
        /// </summary>
        public rptInformacionMedicaCompraUI() { }

        [DataMember]
        public string PiePagina
        {
            get { return _piePagina; }
            set { _piePagina = value; }
        }

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        /// <summary>
        /// No ordering between FechaInicio and FechaFin is checked in this class.
        /// </summary>
        [DataMember]
        public System.DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public System.DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public string FechaInicioRender
        {
            get { return _fechaInicioRender; }
            set { _fechaInicioRender = value; }
        }

        [DataMember]
        public string FechaFinRender
        {
            get { return _fechaFinRender; }
            set { _fechaFinRender = value; }
        }

        /// <summary>
        /// Anio is an independent integer, not taken from FechaInicio or FechaFin.
        /// </summary>
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        /// <summary>
        /// Contenido, Orden, TipoMovimiento and Estado are raw integers; no enum or range check
        /// limits them, so any int value round-trips.
        /// </summary>
        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        /// <summary>
        /// The Salto flags are plain booleans carried to the report; nothing here acts on them.
        /// </summary>
        [DataMember]
        public bool SaltoCuentaMayor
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
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }

        [DataMember]
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        /// <summary>
        /// Company and branch are held as text here, not as the numeric ids used by other types in
        /// this namespace.
        /// </summary>
        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        [DataMember]
        public string NumeroPoliza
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
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        /// <summary>
        /// StrWhere is a string passed through unchanged; this class neither builds nor inspects
        /// it.
        /// </summary>
        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        /// <summary>
        /// RangoFechas is stored separately from FechaInicio and FechaFin and is not regenerated
        /// when they change.
        /// </summary>
        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        [DataMember]
        public bool EsBalance
        {
            get { return _esBalance; }
            set { _esBalance = value; }
        }

        /// <summary>
        /// The DataMember name defaults to the property name, so the spelling InlcuirExtraLibro is
        /// part of the serialized contract, and renaming it breaks exchange with peers using the
        /// current name.
        /// </summary>
        [DataMember]
        public bool InlcuirExtraLibro
        {
            get { return _inlcuirExtraLibro; }
            set { _inlcuirExtraLibro = value; }
        }

        [DataMember]
        public bool NoImprimirFechaHora
        {
            get { return _noImprimirFechaHora; }
            set { _noImprimirFechaHora = value; }
        }

        [DataMember]
        public bool NoMostrarPorcentajes
        {
            get { return _noMostrarPorcentajes; }
            set { _noMostrarPorcentajes = value; }
        }

        /// <summary>
        /// Five account-level strings, CuentaNivel1 to CuentaNivel5, each independent of the
        /// others; an unset level stays null.
        /// </summary>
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
        /// <summary>
        /// SoloImprimirCol1 and SoloImprimirCol2 may both be true at once; no rule between them is
        /// kept here.
        /// </summary>
        [DataMember]
        public bool SoloImprimirCol1
        {
            get { return _soloImprimirCol1; }
            set { _soloImprimirCol1 = value; }
        }

        [DataMember]
        public bool SoloImprimirCol2
        {
            get { return _soloImprimirCol2; }
            set { _soloImprimirCol2 = value; }
        }

        /// <summary>
        /// The cost-center levels mirror the account levels above: five independent strings.
        /// </summary>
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
        public bool EsPresupuesto
        {
            get { return _esPresupuesto; }
            set { _esPresupuesto = value; }
        }

        /// <summary>
        /// Lowercase esComparativo is also the serialized member name, unlike EsPresupuesto beside
        /// it, so changing its case changes the contract.
        /// </summary>
        [DataMember]
        public bool esComparativo
        {
            get { return _esComparativo; }
            set { _esComparativo = value; }
        }

        /// <summary>
        /// Serie and Folio are kept as two strings and never joined here, unlike
        /// CompraCanceladaPagada.SerieFolio.
        /// </summary>
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public string ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; }
        }

        /// <summary>
        /// AgruparConsignadoA is independent of ConsignadoA and can be true while ConsignadoA is
        /// null.
        /// </summary>
        [DataMember]
        public bool AgruparConsignadoA
        {
            get { return _agruparConsignadoA; }
            set { _agruparConsignadoA = value; }
        }

        [DataMember]
        public string OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }

        /// <summary>
        /// Grupo, Tipo, Categoria and Clase are free-text selectors with no validation.
        /// </summary>
        [DataMember]
        public string Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }

        [DataMember]
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        [DataMember]
        public string Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }

        /// <summary>
        /// Last of the serialized settings; like every flag here it defaults to false.
        /// </summary>
        [DataMember]
        public bool DescontarCartera
        {
            get { return _descontarCartera; }
            set { _descontarCartera = value; }
        }
    }
}
