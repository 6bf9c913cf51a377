/*
 * Models a fleet vehicle with its company and branch, identity and registration data, and odometer
 * and hours. It also holds insurance, plate and circulation card dates with their reminder
 * settings, capacities, fuel type, driver and helper, and fourteen tire slots. Further members
 * cover CP permit data and the lists of services done, fuel log entries and scheduled services.
 * EmpresaClave, SucursalClave and NoEliminarRegistros have no DataMember and are not carried by
 * DataContractSerializer. ListaVehiculo collects vehicles for bound lists. Apart from the two
 * derived keys, every property simply stores its value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataContractSerializer builds instances without running constructors or field initializers.
    /// Any default later added to the constructor, such as empty lists, would therefore apply to
    /// new Vehiculo() but not to deserialized objects. With no Order set, members are written in
    /// alphabetical order.
    /// </summary>
    [DataContract]
    public class Vehiculo
    {
        #region Campos

        private int _id;
        /// <summary>
        /// Empresa and Sucursal start null. EmpresaClave and SucursalClave read through them, so
        /// both must be set before those keys are read.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private string _nombre;
        private bool _fueraDeServicio;
        private bool _bloquearSiHayValeAbierto;
        private bool _manejaEjeExtra;
        /// <summary>
        /// As int, Odometro tops out at 2,147,483,647. RendimientoCombustibleVehiculo holds
        /// odometers as long, so values copied from there need a cast.
        /// </summary>
        private int _odometro;
        private int _hora;
        /// <summary>
        /// Stored as given; nothing in this class compares fuel costs against this limit.
        /// </summary>
        private decimal _limiteGastoCombustible;
        private string _marca;
        private string _modelo;
        private string _color;
        private string _placas;
        private string _medidaLLantas;
        private string _numeroPoliza;
        private string _serieBateria;
        private string _companiaSeguro;
        private string _transmision;
        private string _motor;
        private AreaDepartamento _departamento;
        /// <summary>
        /// Date fields are nullable, so null means no date was recorded. An unset DateTime?
        /// serializes as nil rather than as a default date.
        /// </summary>
        private DateTime? _venceSeguro;
        private DateTime? _renovarPlacas;
        private string _numeroDeSerie;
        private int _numeroDeEjes;
        private string _numeroEconomico;
        private TipoVehiculo _tipo;
        private string _nombreImagen;
        private string _celularGPS;
        private DateTime? _fechaVencimientoTarjetaCirculacion;
        /// <summary>
        /// Reminder settings come in pairs of an int count and a PeriodoRepiteServicioVehiculo
        /// value: one pair for the circulation card, one for insurance and one for plates. This
        /// class schedules nothing from them.
        /// </summary>
        private int _unidadesRecordarTarjetaCirculacion;
        private PeriodoRepiteServicioVehiculo _frecuenciaRecordarTarjetaCirculacion;
        private int _unidadesRecordarRenovarSeguro;
        private PeriodoRepiteServicioVehiculo _frecuenciaRecordarSeguro;
        private int _unidadesRecordarRenovarPlacas;
        private PeriodoRepiteServicioVehiculo _frecuenciaRecordarPlacas;
        private UnidadMedida _unidadMedida;
        private bool _omitirParaCarga;
        private decimal _pesoBrutoVehicular;
        private decimal _capacidad;
        private decimal _capacidadAceite;
        /// <summary>
        /// CapacidadAceite has its own unit in UnidadMedidaAceite, kept separate from UnidadMedida,
        /// so the two can differ.
        /// </summary>
        private UnidadMedida _unidadMedidaAceite;
        private TipoCombustible _tipoCombustible;
        private decimal _capacidadCombustible;
        /// <summary>
        /// Nothing initializes the three lists, so they start null. Code must assign a list before
        /// adding to one, and must check for null before iterating.
        /// </summary>
        private IList<ServicioVehiculoRealizado> _serviciosRealizados;
        /// <summary>
        /// Each entry's own Vehiculo member is not a DataMember, so a serialized vehicle carries
        /// its fuel log without a cycle back to itself.
        /// </summary>
        private IList<LogCombustibleVehiculoDetalle> _logCombustible;
        private IList<ServicioProgramadoDetalle> _serviciosProgramados;
        private InformacionGenerica _informacionGenerica;
        private bool _noEliminarRegistros;
        private string _cuentaContable;
        private string _centroCosto;
        /// <summary>
        /// Chofer and Ayudante share the Chofer type, and nothing here stops the same driver from
        /// being set in both.
        /// </summary>
        private Chofer _chofer;
        private Chofer _ayudante;
        private decimal _kilometrajeFinal;
        private decimal _horasFinal;
        /// <summary>
        /// Tires sit in fourteen fixed slots rather than a list. Any slot may be null, and code
        /// that walks them must name each property in turn.
        /// </summary>
        private Llanta _llanta1;
        private Llanta _llanta2;
        private Llanta _llanta3;
        private Llanta _llanta4;
        private Llanta _llanta5;
        private Llanta _llanta6;
        private Llanta _llanta7;
        private Llanta _llanta8;
        private Llanta _llanta9;
        private Llanta _llanta10;
        private Llanta _llanta11;
        private Llanta _llanta12;
        private Llanta _llanta13;
        private Llanta _llanta14;
        /// <summary>
        /// The CP permit type, permit number and vehicle configuration are kept together and stored
        /// as given, with no validation.
        /// </summary>
        private cp_TipoPermiso _tipoPermisoCP;
        private string _numPermisoCP;
        private cp_ConfigAutotransporte _configVehicularCP;
        private string _folioCargaEntrega;

        #endregion

        #region Propiedades

        /// <summary>
        /// Id is the record key. Clave, Nombre and NumeroEconomico are further identifiers, each
        /// stored separately with no uniqueness check here.
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Read-only and derived: it dereferences Empresa and calls ToString on its Clave, so it
        /// throws NullReferenceException while Empresa is null. Having no setter or DataMember, it
        /// is recomputed on each read and never serialized.
        /// </summary>
        public string EmpresaClave
        {
            get { return this.Empresa.Clave.ToString(); }
        }

        /// <summary>
        /// Works like EmpresaClave but goes through Sucursal, which must be non-null before this is
        /// read.
        /// </summary>
        public string SucursalClave
        {
            get { return this.Sucursal.Clave.ToString(); }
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
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// FueraDeServicio and BloquearSiHayValeAbierto are plain flags, and this class enforces
        /// neither.
        /// </summary>
        [DataMember]
        public bool FueraDeServicio
        {
            get { return _fueraDeServicio; }
            set { _fueraDeServicio = value; }
        }

        [DataMember]
        public bool BloquearSiHayValeAbierto
        {
            get { return _bloquearSiHayValeAbierto; }
            set { _bloquearSiHayValeAbierto = value; }
        }

        [DataMember]
        public bool ManejaEjeExtra
        {
            get { return _manejaEjeExtra; }
            set { _manejaEjeExtra = value; }
        }

        [DataMember]
        public int Odometro
        {
            get { return _odometro; }
            set { _odometro = value; }
        }

        [DataMember]
        public int Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        [DataMember]
        public decimal LimiteGastoCombustible
        {
            get { return _limiteGastoCombustible; }
            set { _limiteGastoCombustible = value; }
        }

        [DataMember]
        public string Marca
        {
            get { return _marca; }
            set { _marca = value; }
        }

        [DataMember]
        public string Modelo
        {
            get { return _modelo; }
            set { _modelo = value; }
        }

        [DataMember]
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        [DataMember]
        public string Placas
        {
            get { return _placas; }
            set { _placas = value; }
        }

        [DataMember]
        public string MedidaLLantas
        {
            get { return _medidaLLantas; }
            set { _medidaLLantas = value; }
        }

        [DataMember]
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        [DataMember]
        public string SerieBateria
        {
            get { return _serieBateria; }
            set { _serieBateria = value; }
        }

        [DataMember]
        public string CompaniaSeguro
        {
            get { return _companiaSeguro; }
            set { _companiaSeguro = value; }
        }

        [DataMember]
        public string Transmision
        {
            get { return _transmision; }
            set { _transmision = value; }
        }

        [DataMember]
        public string Motor
        {
            get { return _motor; }
            set { _motor = value; }
        }

        [DataMember]
        public AreaDepartamento Departamento
        {
            get { return _departamento; }
            set { _departamento = value; }
        }

        [DataMember]
        public DateTime? VenceSeguro
        {
            get { return _venceSeguro; }
            set { _venceSeguro = value; }
        }

        [DataMember]
        public DateTime? RenovarPlacas
        {
            get { return _renovarPlacas; }
            set { _renovarPlacas = value; }
        }

        [DataMember]
        public string NumeroDeSerie
        {
            get { return _numeroDeSerie; }
            set { _numeroDeSerie = value; }
        }

        /// <summary>
        /// The axle count is stored apart from ManejaEjeExtra and the fourteen tire slots. No code
        /// here ties it to how many slots are filled.
        /// </summary>
        [DataMember]
        public int NumeroDeEjes
        {
            get { return _numeroDeEjes; }
            set { _numeroDeEjes = value; }
        }

        [DataMember]
        public string NumeroEconomico
        {
            get { return _numeroEconomico; }
            set { _numeroEconomico = value; }
        }

        [DataMember]
        public TipoVehiculo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string NombreImagen
        {
            get { return _nombreImagen; }
            set { _nombreImagen = value; }
        }

        [DataMember]
        public string CelularGPS
        {
            get { return _celularGPS; }
            set { _celularGPS = value; }
        }

        [DataMember]
        public DateTime? FechaVencimientoTarjetaCirculacion
        {
            get { return _fechaVencimientoTarjetaCirculacion; }
            set { _fechaVencimientoTarjetaCirculacion = value; }
        }

        [DataMember]
        public int UnidadesRecordarTarjetaCirculacion
        {
            get { return _unidadesRecordarTarjetaCirculacion; }
            set { _unidadesRecordarTarjetaCirculacion = value; }
        }

        [DataMember]
        public PeriodoRepiteServicioVehiculo FrecuenciaRecordarTarjetaCirculacion
        {
            get { return _frecuenciaRecordarTarjetaCirculacion; }
            set { _frecuenciaRecordarTarjetaCirculacion = value; }
        }

        [DataMember]
        public int UnidadesRecordarRenovarSeguro
        {
            get { return _unidadesRecordarRenovarSeguro; }
            set { _unidadesRecordarRenovarSeguro = value; }
        }

        [DataMember]
        public PeriodoRepiteServicioVehiculo FrecuenciaRecordarSeguro
        {
            get { return _frecuenciaRecordarSeguro; }
            set { _frecuenciaRecordarSeguro = value; }
        }

        [DataMember]
        public int UnidadesRecordarRenovarPlacas
        {
            get { return _unidadesRecordarRenovarPlacas; }
            set { _unidadesRecordarRenovarPlacas = value; }
        }

        [DataMember]
        public PeriodoRepiteServicioVehiculo FrecuenciaRecordarPlacas
        {
            get { return _frecuenciaRecordarPlacas; }
            set { _frecuenciaRecordarPlacas = value; }
        }

        [DataMember]
        public UnidadMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        [DataMember]
        public bool OmitirParaCarga
        {
            get { return _omitirParaCarga; }
            set { _omitirParaCarga = value; }
        }

        /// <summary>
        /// Weight and capacity figures are decimal and unchecked, so zero or negative values are
        /// accepted.
        /// </summary>
        [DataMember]
        public decimal PesoBrutoVehicular
        {
            get { return _pesoBrutoVehicular; }
            set { _pesoBrutoVehicular = value; }
        }

        [DataMember]
        public decimal Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }

        [DataMember]
        public decimal CapacidadAceite
        {
            get { return _capacidadAceite; }
            set { _capacidadAceite = value; }
        }

        [DataMember]
        public UnidadMedida UnidadMedidaAceite
        {
            get { return _unidadMedidaAceite; }
            set { _unidadMedidaAceite = value; }
        }

        [DataMember]
        public TipoCombustible TipoCombustible
        {
            get { return _tipoCombustible; }
            set { _tipoCombustible = value; }
        }

        /// <summary>
        /// With TipoCombustible, this describes the tank. The class does not relate it to the
        /// quantities in LogCombustible.
        /// </summary>
        [DataMember]
        public decimal CapacidadCombustible
        {
            get { return _capacidadCombustible; }
            set { _capacidadCombustible = value; }
        }

        [DataMember]
        public IList<ServicioVehiculoRealizado> ServiciosRealizados
        {
            get { return _serviciosRealizados; }
            set { _serviciosRealizados = value; }
        }

        [DataMember]
        public IList<LogCombustibleVehiculoDetalle> LogCombustible
        {
            get { return _logCombustible; }
            set { _logCombustible = value; }
        }

        [DataMember]
        public IList<ServicioProgramadoDetalle> ServiciosProgramados
        {
            get { return _serviciosProgramados; }
            set { _serviciosProgramados = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// The only stored property without DataMember, so its value is lost over
        /// DataContractSerializer and comes back as false.
        /// </summary>
        public bool NoEliminarRegistros
        {
            get { return _noEliminarRegistros; }
            set { _noEliminarRegistros = value; }
        }

        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        [DataMember]
        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }

        [DataMember]
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }

        /// <summary>
        /// KilometrajeFinal and HorasFinal are decimal and kept apart from Odometro and Hora.
        /// Neither pair updates the other.
        /// </summary>
        [DataMember]
        public decimal KilometrajeFinal
        {
            get { return _kilometrajeFinal; }
            set { _kilometrajeFinal = value; }
        }

        [DataMember]
        public decimal HorasFinal
        {
            get { return _horasFinal; }
            set { _horasFinal = value; }
        }

        [DataMember]
        public Llanta Llanta1
        {
            get { return _llanta1; }
            set { _llanta1 = value; }
        }

        [DataMember]
        public Llanta Llanta2
        {
            get { return _llanta2; }
            set { _llanta2 = value; }
        }

        [DataMember]
        public Llanta Llanta3
        {
            get { return _llanta3; }
            set { _llanta3 = value; }
        }

        [DataMember]
        public Llanta Llanta4
        {
            get { return _llanta4; }
            set { _llanta4 = value; }
        }

        [DataMember]
        public Llanta Llanta5
        {
            get { return _llanta5; }
            set { _llanta5 = value; }
        }

        [DataMember]
        public Llanta Llanta6
        {
            get { return _llanta6; }
            set { _llanta6 = value; }
        }

        [DataMember]
        public Llanta Llanta7
        {
            get { return _llanta7; }
            set { _llanta7 = value; }
        }

        [DataMember]
        public Llanta Llanta8
        {
            get { return _llanta8; }
            set { _llanta8 = value; }
        }

        [DataMember]
        public Llanta Llanta9
        {
            get { return _llanta9; }
            set { _llanta9 = value; }
        }

        [DataMember]
        public Llanta Llanta10
        {
            get { return _llanta10; }
            set { _llanta10 = value; }
        }

        [DataMember]
        public Llanta Llanta11
        {
            get { return _llanta11; }
            set { _llanta11 = value; }
        }

        [DataMember]
        public Llanta Llanta12
        {
            get { return _llanta12; }
            set { _llanta12 = value; }
        }

        [DataMember]
        public Llanta Llanta13
        {
            get { return _llanta13; }
            set { _llanta13 = value; }
        }

        [DataMember]
        public Llanta Llanta14
        {
            get { return _llanta14; }
            set { _llanta14 = value; }
        }

        [DataMember]
        public cp_TipoPermiso TipoPermisoCP
        {
            get { return _tipoPermisoCP; }
            set { _tipoPermisoCP = value; }
        }

        [DataMember]
        public string NumPermisoCP
        {
            get { return _numPermisoCP; }
            set { _numPermisoCP = value; }
        }

        [DataMember]
        public cp_ConfigAutotransporte ConfigVehicularCP
        {
            get { return _configVehicularCP; }
            set { _configVehicularCP = value; }
        }

        [DataMember]
        public string FolioCargaEntrega
        {
            get { return _folioCargaEntrega; }
            set { _folioCargaEntrega = value; }
        }

        #endregion

        /// <summary>
        /// With this empty constructor, every reference member, lists included, starts null and
        /// every number starts at 0.
        /// </summary>
        public Vehiculo() { }
    }

    /// <summary>
    /// Raises CollectionChanged on add, remove, replace, move and clear. Vehiculo has no property
    /// change events, though, so edits to a vehicle already in the list do not notify.
    /// </summary>
    public class ListaVehiculo : ObservableCollection<Vehiculo> { }
}
