/*
 * Carries the data of one Oportunidad as read-write properties over private fields, with no
 * constructor, validation or behavior of its own. EmpresaClave and SucursalClave are the only
 * computed values; they read Clave through Empresa and Sucursal, so those two objects must be
 * assigned before either key is read. Every other value keeps its type default until set: null for
 * references, strings, Invitados and the nullable dates, zero for numbers, false for flags, and
 * DateTime.MinValue for FechaEstimadaCierre.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class Oportunidad
    {
        #region Atributos

        /// <summary>
        /// Kept apart from _clave, and the class never links the two, so Id and Clave can hold
        /// different numbers for the same record.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Set independently of _requisitosAprobados, and nothing here keeps the flag and that text
        /// in step.
        /// </summary>
        private bool _cumpleRequisitos;
        private UsuarioDTO _usuario;
        private int _clave;
        private bool _habilitada;
        private EstadoOportunidad _estado;
        private AgrupadorOportunidad _agrupador;
        /// <summary>
        /// A plain int with no increment logic in this class. It stays 0 until a caller assigns a
        /// version.
        /// </summary>
        private int _numeroVersion;
        /// <summary>
        /// Separate from the Autoriza string fields below, so assigning those strings never changes
        /// this flag.
        /// </summary>
        private bool _tieneAutorizacion;
        private string _nombre;
        /// <summary>
        /// Stored as given with no range check, so nothing here decides whether 50 or 0.5 means
        /// half. Every writer and reader must use the same scale.
        /// </summary>
        private decimal _porcentajeAvance;
        private Moneda _moneda;
        /// <summary>
        /// Has no link in code to _moneda. Nothing is converted here, so comparing Monto across
        /// records that carry different Moneda values needs handling outside this class.
        /// </summary>
        private decimal _monto;
        private string _comentariosPaseEtapa;
        private string _requisitosAprobados;
        /// <summary>
        /// _etapaPrimerNivel and _etapa are assigned separately, and the class does not check that
        /// they agree with each other.
        /// </summary>
        private EtapaVentaPrimerNivel _etapaPrimerNivel;
        private EtapaVenta _etapa;
        /// <summary>
        /// Like _porcentajeAvance, accepts any decimal, including negatives or values above 100.
        /// </summary>
        private decimal _probabilidad;
        private string _proximoPaso;
        private string _observaciones;
        private ClienteDTO _cliente;
        /// <summary>
        /// Unlike the DateTime? fields further down, this date is not nullable. An unset value
        /// reads as DateTime.MinValue, so a null check cannot detect a missing date.
        /// </summary>
        private DateTime _fechaEstimadaCierre;
        private TipoOportunidad _tipo;
        private OrigenInteresado _origen;
        /// <summary>
        /// Separate from _usuario. Both are UsuarioDTO references, and they can point to the same
        /// user or to different users.
        /// </summary>
        private UsuarioDTO _asignadoA;
        /// <summary>
        /// No list is created for this field, so Invitados is null until assigned and must be set
        /// before items can be added. The setter stores the caller's list reference, so later
        /// changes to that list show through this property.
        /// </summary>
        private IList<OportunidadInvitado> _invitados;
        private InformacionGenerica _informacionGenerica;
        private ClaseOportunidad _clase;
        private TipoCreditoOportunidad _tipoCredito;
        private RangoEmpleadosOportunidad _rangoEmpleados;
        private SegmentoClienteFinalOportunidad _segmento;
        private ActividadEconomicaClienteFinalOportunidad _actividadEconomica;
        private MotivoExitoPerdidaOportunidad _motivoExitoPerdida;
        /// <summary>
        /// Null means the date was never assigned, which no real DateTime value can be mistaken
        /// for. The same holds for every DateTime? field that follows.
        /// </summary>
        private DateTime? _fechaProbableFacturacion;
        private ConsignadoA _consignado;
        private string _contactoClienteFinal;
        /// <summary>
        /// Held as a decimal rather than an int or enum, so fractional values such as 1.5 are
        /// accepted.
        /// </summary>
        private decimal _prioridad;
        /// <summary>
        /// _porcentajeUtilidadEstimada and _utilidadGlobal are both stored, and neither is derived
        /// from the other or from _monto. For example, a Monto of 1000 with 20 percent does not set
        /// UtilidadGlobal to 200.
        /// </summary>
        private decimal _porcentajeUtilidadEstimada;
        private decimal _utilidadGlobal;
        private string _detalleExitoPerdida;
        /// <summary>
        /// This field and _numeroAutoPreciosFabricante and _numeroOrdenCompraCanal are strings, so
        /// leading zeros and letters are kept and no numeric check is made.
        /// </summary>
        private string _numeroConcurso;
        /// <summary>
        /// These three dates are independent nullable values, and no order between them is
        /// enforced.
        /// </summary>
        private DateTime? _fechaJuntaAclaraciones;
        private DateTime? _fechaEntregaPropuestas;
        private DateTime? _fechaFallo;
        private string _numeroAutoPreciosFabricante;
        private DateTime? _fechaColocacionCanal;
        private string _numeroOrdenCompraCanal;
        private string _ordenFabricante;
        private DateTime? _fechaSolicitadaEntrega;
        private string _destinosEntrega;
        /// <summary>
        /// Defaults to false, so a record built without setting this flag reads as not accepting
        /// partial deliveries.
        /// </summary>
        private bool _aceptaParcialidades;
        private string _detalleSolicitudEntrega;
        private string _procesoAutorizacionProyecto;
        private string _necesidadNegocio;
        /// <summary>
        /// These authorization values are free text rather than bool. Any string, including empty
        /// or null, is accepted without interpretation.
        /// </summary>
        private string _autorizaFinanciero;
        private string _autorizaTecnicamente;
        private string _autorizaNecesidadNegocio;
        private string _cuentaConPresupuesto;
        /// <summary>
        /// A stored flag that is not computed from any date here, so it does not change on its own
        /// as time passes.
        /// </summary>
        private bool _proximaVencer;
        /// <summary>
        /// The class does not relate _cantidadEstimadaPresupuesto to _montoGasto, so a spend larger
        /// than the estimate is stored without error.
        /// </summary>
        private decimal _cantidadEstimadaPresupuesto;
        private DateTime? _fechaDeGasto;
        private string _detalleGasto;
        private decimal _montoGasto;

        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public bool CumpleRequisitos
        {
            get { return _cumpleRequisitos; }
            set { _cumpleRequisitos = value; }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public bool Habilitada
        {
            get { return _habilitada; }
            set { _habilitada = value; }
        }

        public EstadoOportunidad Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public AgrupadorOportunidad Agrupador
        {
            get { return _agrupador; }
            set { _agrupador = value; }
        }

        public int NumeroVersion
        {
            get { return _numeroVersion; }
            set { _numeroVersion = value; }
        }

        public bool TieneAutorizacion
        {
            get { return _tieneAutorizacion; }
            set { _tieneAutorizacion = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public decimal PorcentajeAvance
        {
            get { return _porcentajeAvance; }
            set { _porcentajeAvance = value; }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }

        public string ComentariosPaseEtapa
        {
            get { return _comentariosPaseEtapa; }
            set { _comentariosPaseEtapa = value; }
        }

        public string RequisitosAprobados
        {
            get { return _requisitosAprobados; }
            set { _requisitosAprobados = value; }
        }

        public EtapaVentaPrimerNivel EtapaPrimerNivel
        {
            get { return _etapaPrimerNivel; }
            set { _etapaPrimerNivel = value; }
        }

        public EtapaVenta Etapa
        {
            get { return _etapa; }
            set { _etapa = value; }
        }

        public decimal Probabilidad
        {
            get { return _probabilidad; }
            set { _probabilidad = value; }
        }

        public string ProximoPaso
        {
            get { return _proximoPaso; }
            set { _proximoPaso = value; }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public DateTime FechaEstimadaCierre
        {
            get { return _fechaEstimadaCierre; }
            set { _fechaEstimadaCierre = value; }
        }

        public TipoOportunidad Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public OrigenInteresado Origen
        {
            get { return _origen; }
            set { _origen = value; }
        }

        public UsuarioDTO AsignadoA
        {
            get { return _asignadoA; }
            set { _asignadoA = value; }
        }

        /// <summary>
        /// Returns the stored reference itself, not a copy, so callers that modify the returned
        /// list change this record's list.
        /// </summary>
        public IList<OportunidadInvitado> Invitados
        {
            get { return _invitados; }
            set { _invitados = value; }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// Computed and read-only, it returns Empresa.Clave at each read rather than a stored copy.
        /// It throws NullReferenceException when Empresa is null.
        /// </summary>
        public int EmpresaClave
        {
            get { return this.Empresa.Clave; }
        }

        /// <summary>
        /// Same pattern as EmpresaClave: it reads Sucursal.Clave at each call and throws
        /// NullReferenceException while Sucursal is null.
        /// </summary>
        public int SucursalClave
        {
            get { return this.Sucursal.Clave; }
        }

        public ClaseOportunidad Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }

        public TipoCreditoOportunidad TipoCredito
        {
            get { return _tipoCredito; }
            set { _tipoCredito = value; }
        }

        public RangoEmpleadosOportunidad RangoEmpleados
        {
            get { return _rangoEmpleados; }
            set { _rangoEmpleados = value; }
        }     

        public SegmentoClienteFinalOportunidad Segmento
        {
            get { return _segmento; }
            set { _segmento = value; }
        }

        public ActividadEconomicaClienteFinalOportunidad ActividadEconomica
        {
            get { return _actividadEconomica; }
            set { _actividadEconomica = value; }
        }

        public MotivoExitoPerdidaOportunidad MotivoExitoPerdida
        {
            get { return _motivoExitoPerdida; }
            set { _motivoExitoPerdida = value; }
        }

        public DateTime? FechaProbableFacturacion
        {
            get { return _fechaProbableFacturacion; }
            set { _fechaProbableFacturacion = value; }
        }
        

        public ConsignadoA Consignado
        {
            get { return _consignado; }
            set { _consignado = value; }
        }
           
        public string ContactoClienteFinal
        {
            get { return _contactoClienteFinal; }
            set { _contactoClienteFinal = value; }
        }

        public decimal Prioridad
        {
            get { return _prioridad; }
            set { _prioridad = value; }
        }

        public decimal PorcentajeUtilidadEstimada
        {
            get { return _porcentajeUtilidadEstimada; }
            set { _porcentajeUtilidadEstimada = value; }
        }

        public decimal UtilidadGlobal
        {
            get { return _utilidadGlobal; }
            set { _utilidadGlobal = value; }
        }

        public string DetalleExitoPerdida
        {
            get { return _detalleExitoPerdida; }
            set { _detalleExitoPerdida = value; }
        }

        public string NumeroConcurso
        {
            get { return _numeroConcurso; }
            set { _numeroConcurso = value; }
        }

        public DateTime? FechaJuntaAclaraciones
        {
            get { return _fechaJuntaAclaraciones; }
            set { _fechaJuntaAclaraciones = value; }
        }

        public DateTime? FechaEntregaPropuestas
        {
            get { return _fechaEntregaPropuestas; }
            set { _fechaEntregaPropuestas = value; }
        }

        public DateTime? FechaFallo
        {
            get { return _fechaFallo; }
            set { _fechaFallo = value; }
        }

        public string NumeroAutoPreciosFabricante
        {
            get { return _numeroAutoPreciosFabricante; }
            set { _numeroAutoPreciosFabricante = value; }
        }

        public DateTime? FechaColocacionCanal
        {
            get { return _fechaColocacionCanal; }
            set { _fechaColocacionCanal = value; }
        }

        public string NumeroOrdenCompraCanal
        {
            get { return _numeroOrdenCompraCanal; }
            set { _numeroOrdenCompraCanal = value; }
        }
        
        public string OrdenFabricante
        {
            get { return _ordenFabricante; }
            set { _ordenFabricante = value; }
        }

        public DateTime? FechaSolicitadaEntrega
        {
            get { return _fechaSolicitadaEntrega; }
            set { _fechaSolicitadaEntrega = value; }
        }

        public string DestinosEntrega
        {
            get { return _destinosEntrega; }
            set { _destinosEntrega = value; }
        }

        public bool AceptaParcialidades
        {
            get { return _aceptaParcialidades; }
            set { _aceptaParcialidades = value; }
        }

        public string DetalleSolicitudEntrega
        {
            get { return _detalleSolicitudEntrega; }
            set { _detalleSolicitudEntrega = value; }
        }

        public string ProcesoAutorizacionProyecto
        {
            get { return _procesoAutorizacionProyecto; }
            set { _procesoAutorizacionProyecto = value; }
        }

        public string NecesidadNegocio
        {
            get { return _necesidadNegocio; }
            set { _necesidadNegocio = value; }
        }

        public string AutorizaFinanciero
        {
            get { return _autorizaFinanciero; }
            set { _autorizaFinanciero = value; }
        }

        public string AutorizaTecnicamente
        {
            get { return _autorizaTecnicamente; }
            set { _autorizaTecnicamente = value; }
        }

        public string AutorizaNecesidadNegocio
        {
            get { return _autorizaNecesidadNegocio; }
            set { _autorizaNecesidadNegocio = value; }
        }

        public string CuentaConPresupuesto
        {
            get { return _cuentaConPresupuesto; }
            set { _cuentaConPresupuesto = value; }
        }

        public bool ProximaVencer
        {
            get { return _proximaVencer; }
            set { _proximaVencer = value; }
        }

        public decimal CantidadEstimadaPresupuesto
        {
            get { return _cantidadEstimadaPresupuesto; }
            set { _cantidadEstimadaPresupuesto = value; }
        }

        public DateTime? FechaDeGasto
        {
            get { return _fechaDeGasto; }
            set { _fechaDeGasto = value; }
        }

        public string DetalleGasto
        {
            get { return _detalleGasto; }
            set { _detalleGasto = value; }
        }

        public decimal MontoGasto
        {
            get { return _montoGasto; }
            set { _montoGasto = value; }
        }
        #endregion
    }
}
