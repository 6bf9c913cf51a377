/*
 * Holds serializable data for report options, loans, meetings and fixed-asset depreciation
 * reports. None of the classes does work beyond storing values, except for one constructor that
 * sets defaults and three derived key properties. Each [DataContract] class exposes its state
 * through [DataMember] properties over private fields, so only the marked members travel through a
 * data contract serializer and unmarked properties stay local to the process. Reunion gathers
 * company, branch, user, state and a list of ReunionInvitado entries, and each invitee can point
 * back to its meeting. The three Lista classes wrap these types in observable collections that
 * raise change notifications when items are added or removed.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Report option bag sent as a data contract. It holds a date range both as DateTime values and
    /// as separate strings, grouping and page-break flags, account and centre filters for five
    /// levels each, and a StrWhere string passed along unchanged.
    /// </summary>
    [DataContract]
    public class rptRelacionesAnaliticasUI
    {
        /// <summary>
        /// The two render strings are kept apart from FechaInicio and FechaFin, and nothing here
        /// keeps them in step, so setting one date form never updates the other.
        /// </summary>
        private string _fechaInicioRender;
        private string _fechaFinRender;
        /// <summary>
        /// These three flags start false on a new instance and are never derived from other
        /// members.
        /// </summary>
        private Boolean _saldoAlFinal;
        private Boolean _soloCargosAbonos;
        private Boolean _mostrarSoloSaldoActual;

        /// <summary>
        /// Only this field and _rangoFechas get a default, an empty string from the constructor.
        /// Every other string field in the class stays null until assigned.
        /// </summary>
        private string _nombreReporte;
        /// <summary>
        /// Both DateTime fields hold DateTime.MinValue until set, because the class has no date
        /// default or range check.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido and Orden are plain ints with no range check, so any value, including
        /// negatives, is stored and returned as given.
        /// </summary>
        private int _contenido;
        private Boolean _saltoCuentaMayor;
        private int _orden;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// Stored and returned verbatim, with no parsing or escaping.
        /// </summary>
        private string _strWhere;
        private string _rangoFechas;
        /// <summary>
        /// Kept apart from the NumeroNivel auto-property below, so the two level numbers can differ
        /// and neither updates the other.
        /// </summary>
        private int _numeroNivelImprimir;
        /// <summary>
        /// The DataMember takes its name from the property, so the spelling InlcuirExtraLibro is
        /// part of the serialized contract. Renaming the property changes the wire name and breaks
        /// matching with the other side.
        /// </summary>
        private bool _inlcuirExtraLibro;
        private string _tipoCuenta;
        /// <summary>
        /// The five account levels and the five centre levels are independent strings. No rule ties
        /// one level to the next, so level 3 may be set while level 2 is null.
        /// </summary>
        private string _cuentaNivel1;
        private string _cuentaNivel2;
        private string _cuentaNivel3;
        private string _cuentaNivel4;
        private string _cuentaNivel5;
        private string _centroNivel1;
        private string _centroNivel2;
        private string _centroNivel3;
        private string _centroNivel4;
        private string _centroNivel5;
        private bool _noMostrarPaginas;
        private bool _ordenarAlfabeticamente;
        private string _proveedor;
        private bool _noEncabezados;
        private bool _esPresupuesto;
        private bool _esComparativo;


        /// <summary>
        /// On a newly created object both backing fields are still null, so both checks always pass
        /// and RangoFechas and NombreReporte start as empty strings. The data contract serializer
        /// does not run constructors when deserializing, so a received instance missing these
        /// members keeps null rather than an empty string.
        /// </summary>
        public rptRelacionesAnaliticasUI()
        {
            // The checks go through the properties, so any logic later added to those accessors
            // also applies here.
            if (RangoFechas == null)            
                RangoFechas = "";

            if (NombreReporte == null)
                NombreReporte = "";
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

        [DataMember]
        public Boolean SaldoAlFinal
        {
            get { return _saldoAlFinal; }
            set { _saldoAlFinal = value; }
        }

        [DataMember]
        public Boolean SoloCargosAbonos
        {
            get { return _soloCargosAbonos; }
            set { _soloCargosAbonos = value; }
        }

        [DataMember]
        public Boolean MostrarSoloSaldoActual
        {
            get { return _mostrarSoloSaldoActual; }
            set { _mostrarSoloSaldoActual = value; }
        }

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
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
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        [DataMember]
        public int NumeroNivelImprimir
        {
            get { return _numeroNivelImprimir; }
            set { _numeroNivelImprimir = value; }
        }

        /// <summary>
        /// The level above which accounts are summed into their parent (0: from the first level).
        /// </summary>
        [DataMember]
        public int NumeroNivel { get; set; }

        [DataMember]
        public bool InlcuirExtraLibro
        {
            get { return _inlcuirExtraLibro; }
            set { _inlcuirExtraLibro = value; }
        }

        [DataMember]
        public string TipoCuenta
        {
            get { return _tipoCuenta; }
            set { _tipoCuenta = value; }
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
        public bool NoMostrarPaginas
        {
            get { return _noMostrarPaginas; }
            set { _noMostrarPaginas = value; }
        }

        [DataMember]
        public bool OrdenarAlfabeticamente
        {
            get { return _ordenarAlfabeticamente; }
            set { _ordenarAlfabeticamente = value; }
        }

        [DataMember]
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public bool NoEncabezados
        {
            get { return _noEncabezados; }
            set { _noEncabezados = value; }
        }

        [DataMember]
        public bool EsPresupuesto
        {
            get { return _esPresupuesto; }
            set { _esPresupuesto = value; }
        }
        /// <summary>
        /// Unlike its siblings, this property starts in lowercase. Because DataMember has no Name,
        /// the contract member is named exactly esComparativo, and since member matching is
        /// case-sensitive, data sent as EsComparativo would not fill it.
        /// </summary>
        [DataMember]
        public bool esComparativo
        {
            get { return _esComparativo; }
            set { _esComparativo = value; }
        }
    }


    #region Prestamos
    /// <summary>
    /// Loan record that ties a company and a branch, given as DTO references, to a type, bank,
    /// currency, Plazo, amount, period count, interest, dates, detail lines and shared generic
    /// information.
    /// </summary>
    [DataContract]
   public class Prestamo
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private TipoPrestamo _tipoPrestamo;
        private string _nombre;
        private Core.Banco _banco;
        /// <summary>
        /// The three loan dates are nullable, so an unset date reads as null instead of the
        /// DateTime.MinValue the report classes fall back to.
        /// </summary>
        private Nullable<DateTime> _fechaCancelacion;
        private Core.Moneda _moneda;
        /// <summary>
        /// MontoPrestamos and Interes are decimals with no sign or range check. NumerosPeriodo
        /// likewise accepts zero or negative counts.
        /// </summary>
        private decimal _montoPrestamos;
        private int _numerosPeriodo;
        private Plazo _plazo;
        private Nullable<DateTime> _fechaInicio;
        private Nullable<DateTime> _fechaLimite;
        private string _observaciones;
        private decimal _interes;
        /// <summary>
        /// These two fields have no access modifier, so they are private like the others. Neither
        /// is initialized, so PrestamoDetalles is null on a new loan and a list must be assigned
        /// before adding detail lines.
        /// </summary>
        IList<Core.PrestamoDetalle> _prestamoDetalles;
        InformacionGenerica _informacionGenerica;


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public Core.TipoPrestamo TipoPrestamo
        {
            get { return _tipoPrestamo; }
            set { _tipoPrestamo = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public Core.Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public Nullable<DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public Core.Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public decimal MontoPrestamos
        {
            get { return _montoPrestamos; }
            set { _montoPrestamos = value; }
        }

        [DataMember]
        public int NumerosPeriodo
        {
            get { return _numerosPeriodo; }
            set { _numerosPeriodo = value; }
        }

        [DataMember]
        public Core.Plazo Plazo
        {
            get { return _plazo; }
            set { _plazo = value; }
        }

        [DataMember]
        public Nullable<DateTime> FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public Nullable<DateTime> FechaLimite
        {
            get { return _fechaLimite; }
            set { _fechaLimite = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public decimal Interes
        {
            get { return _interes; }
            set { _interes = value; }
        }


        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes the caller makes
        /// to that list are visible through this property.
        /// </summary>
        [DataMember]
        public IList<Core.PrestamoDetalle> PrestamoDetalles
        {
            get { return _prestamoDetalles; }
            set { _prestamoDetalles = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }



        /// <summary>
        /// The empty constructor leaves every reference and nullable date null and every number
        /// zero.
        /// </summary>
        public Prestamo()
        {
        }
       
    }
    /// <summary>
    /// Value type for Prestamo.Plazo, holding only an Id, a Clave and a Nombre with no behaviour or
    /// validation.
    /// </summary>
    [DataContract]
    public class Plazo
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

   
    #endregion

    #region Reporte UTILERIAS

    /// <summary>
    /// Option bag for a second report family. Unlike rptRelacionesAnaliticasUI, its constructor
    /// sets no defaults, so NombreReporte, RangoFechas, StrWhere and Filtros are null until
    /// assigned.
    /// </summary>
    [DataContract]
    public class rptReporteUtileriasUI
    {
        private string _nombreReporte;
        /// <summary>
        /// NombreRPX is kept separately from NombreReporte, and neither is derived from the other.
        /// </summary>
        private string _nombreRPX;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _orden;
        /// <summary>
        /// DespuesPor sits beside Orden as a second int. Neither is range-checked, and zero is
        /// their default.
        /// </summary>
        private int _despuesPor;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private string _strWhere;
        private string _rangoFechas;

        /// <summary>
        /// Horizontal defaults to false, so a new instance reports false until the caller sets it.
        /// </summary>
        private Boolean _horizontal;
        /// <summary>
        /// Filtros is a single free-form string, stored and returned unchanged.
        /// </summary>
        private string _filtros;


        public rptReporteUtileriasUI()
        {            
        }

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public string NombreRPX
        {
            get { return _nombreRPX; }
            set { _nombreRPX = value; }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public int DespuesPor
        {
            get { return _despuesPor; }
            set { _despuesPor = value; }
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
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        [DataMember]
        public Boolean Horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }

        [DataMember]
        public string Filtros
        {
            get { return _filtros; }
            set { _filtros = value; }
        }
    }

    /// <summary>
    /// Meeting record. It holds company, branch and user DTOs, start and end times, the Pantalla,
    /// Correo and Sms channel flags, a state, a relation with client, prospect and opportunity
    /// references, a place, a reminder time and an invitee list. Three read-only Clave properties
    /// turn the DTO references into ints.
    /// </summary>
    [DataContract]
    public class Reunion
    {
        /// <summary>
        /// The CorreoEnviado property over this field has no DataMember attribute, so it is left
        /// out of the contract and reads false on any deserialized copy.
        /// </summary>
        bool _correoEnviado;
        int _id;
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        UsuarioDTO _usuario;
        int _clave;
        bool _activa;
        string _nombreRelacion;
        string _nombre;
        int _ordenOportunidad;
        /// <summary>
        /// Start and end are not checked against each other, so FechaHoraFinal may be earlier than
        /// FechaHoraInicio.
        /// </summary>
        DateTime _fechaHoraInicio;
        DateTime _fechaHoraFinal;
        bool _pantalla;
        bool _correo;
        bool _sms;
        string _observaciones;
        EstadoReunion _estado;
        /// <summary>
        /// RelacionadaA, Cliente, Prospecto and Oportunidad are set independently. The class does
        /// not require only one of the three references to match RelacionadaA.
        /// </summary>
        RelacionLlamada _relacionadaA;
        ClienteDTO _cliente;
        Prospecto _prospecto;
        Oportunidad _oportunidad;
        string _lugar;
        bool _notificarInvitados;
        TiempoRecordatorio _tiempoRecordar;
        /// <summary>
        /// Null on a new meeting. A list must be assigned to Invitados before invitees can be
        /// added.
        /// </summary>
        IList<ReunionInvitado> _invitados;
        InformacionGenerica _fechasyComentarios;

        //Campos Extra
        public Boolean CorreoEnviado
        {
            get { return _correoEnviado; }
            set { _correoEnviado = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public bool Activa
        {
            get { return _activa; }
            set { _activa = value; }
        }

        [DataMember]
        public string NombreRelacion
        {
            get { return _nombreRelacion; }
            set { _nombreRelacion = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public int OrdenOportunidad
        {
            get { return _ordenOportunidad; }
            set { _ordenOportunidad = value; }
        }

        [DataMember]
        public DateTime FechaHoraInicio
        {
            get { return _fechaHoraInicio; }
            set { _fechaHoraInicio = value; }
        }

        [DataMember]
        public DateTime FechaHoraFinal
        {
            get { return _fechaHoraFinal; }
            set { _fechaHoraFinal = value; }
        }

        [DataMember]
        public bool Pantalla
        {
            get { return _pantalla; }
            set { _pantalla = value; }
        }

        [DataMember]
        public bool Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        [DataMember]
        public bool Sms
        {
            get { return _sms; }
            set { _sms = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public EstadoReunion Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public RelacionLlamada RelacionadaA
        {
            get { return _relacionadaA; }
            set { _relacionadaA = value; }
        }

        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMember]
        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set { _prospecto = value; }
        }

        [DataMember]
        public Oportunidad Oportunidad
        {
            get { return _oportunidad; }
            set { _oportunidad = value; }
        }

        [DataMember]
        public string Lugar
        {
            get { return _lugar; }
            set { _lugar = value; }
        }

        [DataMember]
        public bool NotificarInvitados
        {
            get { return _notificarInvitados; }
            set { _notificarInvitados = value; }
        }

        [DataMember]
        public TiempoRecordatorio TiempoRecordar
        {
            get { return _tiempoRecordar; }
            set { _tiempoRecordar = value; }
        }

        [DataMember]
        public IList<ReunionInvitado> Invitados
        {
            get { return _invitados; }
            set { _invitados = value; }
        }

        [DataMember]
        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set { _fechasyComentarios = value; }
        }

        /// <summary>
        /// Has no setter and no DataMember, so it is recomputed on each read and never serialized.
        /// It returns 0 when Empresa is null and Empresa.Clave otherwise, for example 0 for a
        /// meeting whose company has not been loaded.
        /// </summary>
        public Int32 EmpresaClave
        {
            get
            {
                if(Empresa == null)                
                    return 0;                
                return Empresa.Clave;
            }            
        }

        /// <summary>
        /// Same pattern as EmpresaClave: 0 when Sucursal is null, otherwise Sucursal.Clave, and
        /// left out of the contract.
        /// </summary>
        public Int32 SucursalClave
        {
            get
            {
                if (Sucursal == null)
                    return 0;
                return Sucursal.Clave;
            }
        }

         /// <summary>
         /// Same pattern again: 0 when Usuario is null, otherwise Usuario.Clave, computed on each
         /// read and never serialized.
         /// </summary>
         public Int32 UsuarioClave
        {
            get
            {
                if (Usuario == null)
                    return 0;
                return Usuario.Clave;
            }
        }
    }

    /// <summary>
    /// One invitee of a Reunion. Only Id and Usuario are data members, so a serialized invitee
    /// carries just its id and user.
    /// </summary>
    [DataContract]
    public class ReunionInvitado
    {
        int id;
        UsuarioDTO _usuario;
        Boolean _enviadoPantalla;
        Reunion _reunion;

        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// No DataMember, so this flag is left out of the contract and is false on deserialized
        /// invitees.
        /// </summary>
        public bool EnviadoPantalla
        {
            get { return _enviadoPantalla; }
            set { _enviadoPantalla = value; }
        }

        /// <summary>
        /// Back-reference to the owning meeting, kept out of the contract. Serializing a Reunion
        /// goes through Invitados, and marking this property would form a cycle the data contract
        /// serializer rejects unless reference preservation is enabled.
        /// </summary>
        public Reunion Reunion
        {
            get { return _reunion; }
            set { _reunion = value; }
        }
    }

    /// <summary>
    /// Has no DataContract attribute, so when it is serialized as Reunion.Estado the data contract
    /// serializer treats it as a plain type and includes its public read/write properties.
    /// </summary>
    public class EstadoReunion
    {
        int _id;
        int _clave;
        string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

       
    }

    /// <summary>
    /// Flat notification row with no DTO references: the user appears only as IdUsuario and the
    /// company only as a name string, so it can be filled without loading related objects.
    /// </summary>
    public class NotificacionPantalla
    {
        int _id;
        int _idUsuario;
        DateTime _inicio;
        /// <summary>
        /// This field breaks the underscore naming of its neighbours but is exposed as usual
        /// through the Asunto property.
        /// </summary>
        string asunto;
        string _observaciones;
        string _lugar;
        string _nombreEmpresa;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        public DateTime Inicio
        {
            get { return _inicio; }
            set { _inicio = value; }
        }

        public string Asunto
        {
            get { return asunto; }
            set { asunto = value; }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public string Lugar
        {
            get { return _lugar; }
            set { _lugar = value; }
        }

        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }
    }

    /// <summary>
    /// Adds no members. ObservableCollection raises CollectionChanged when meetings are added,
    /// removed, replaced or moved. Edits to a property inside a Reunion raise nothing, because
    /// Reunion does not implement INotifyPropertyChanged.
    /// </summary>
    public class ListaReunion
        : System.Collections.ObjectModel.ObservableCollection<SuperADMINISTRADOR.Core.Reunion>
    {
    }

    /// <summary>
    /// Observable list of invitees. Like ListaReunion, it only reports changes to the collection
    /// itself.
    /// </summary>
    public class ListaReunionInvitado
        : System.Collections.ObjectModel.ObservableCollection<SuperADMINISTRADOR.Core.ReunionInvitado>
    {
    }

    /// <summary>
    /// Observable list of meeting states. It adds nothing to ObservableCollection beyond fixing the
    /// item type.
    /// </summary>
    public class ListaEstadoReunion
        : System.Collections.ObjectModel.ObservableCollection<SuperADMINISTRADOR.Core.EstadoReunion>
    {
    }

    #endregion

    #region Activos Fijos

    /// <summary>
    /// Option bag for a depreciation report. It carries company and branch both as int ids and as
    /// strings, plus policy type and number, movement type, state, preparing user, filters, and a
    /// year with a start value.
    /// </summary>
    [DataContract]
    public class rptCedulaDepreciacionUI
    {
        /// <summary>
        /// ActualizarINPC defaults to false and is a plain switch. The class performs no adjustment
        /// itself.
        /// </summary>
        private Boolean _actualizarINPC;
        /// <summary>
        /// IdEmpresa and IdSucursal are kept beside the Empresa and Sucursal strings, and nothing
        /// keeps the two forms consistent.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private string _nombreReporte;
        /// <summary>
        /// Unlike the other report classes, FechaInicio here is an Int32, not a DateTime. The class
        /// does not interpret it, so any int is accepted.
        /// </summary>
        private Int32 _fechaInicio;
        /// <summary>
        /// Anio is a plain int with no range check. It defaults to 0.
        /// </summary>
        private int _anio;
        private int _contenido;
        private Boolean _saltoCuentaMayor;
        private int _orden;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        private string _tipoPoliza;
        private string _numeroPoliza;
        /// <summary>
        /// TipoMovimiento and Estado are ints stored as given. The class attaches no meaning to
        /// their values.
        /// </summary>
        private int _tipoMovimiento;
        private int _estado;
        private string _usuarioElabora;        
        private string _strWhere;
        private string _rangoFechas;
        /// <summary>
        /// SinActivos defaults to false on a new instance.
        /// </summary>
        private bool _sinActivos;

        /// <summary>
        /// The empty constructor sets no defaults, so every string member, including RangoFechas
        /// and StrWhere, starts null.
        /// </summary>
        public rptCedulaDepreciacionUI() { }


        [DataMember]
        public Boolean ActualizarINPC
        {
            get { return _actualizarINPC; }
            set { _actualizarINPC = value; }
        }


         [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        [DataMember]
        public string NombreReporte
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
        
        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        [DataMember]
        public Boolean SinActivos
        {
            get { return _sinActivos; }
            set { _sinActivos = value; }
        }

    }

    #endregion
}
