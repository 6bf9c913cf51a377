/*
 * Models a task assigned to a user in a company and branch. It holds dates, priority, state,
 * reminder channels and timing, the client, prospect or opportunity it relates to, and its
 * invitees. Tarea is a DataContract, and every property except CorreoEnviado is a DataMember, so
 * that flag does not survive serialization. PrioridadTarea and EstadoTarea are small catalog
 * records (id, key, name) that Tarea references, and neither is marked DataContract.
 */
#region

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Tarea
    {
        #region Propiedades basicas

        private int _id;
        /// <summary>
        /// Not a DataMember, so a deserialized copy of the task always reads false here.
        /// </summary>
        private bool _correoEnviado;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _usuario;
        private bool _activa;
        /// <summary>
        /// IdPeticionCotizacion is an int that reads 0 until assigned.
        /// </summary>
        private int _idPeticionCotizacion;
        /// <summary>
        /// NombreRelacion is stored apart from RelacionadaA; nothing keeps the text in step with
        /// that object.
        /// </summary>
        private string _nombreRelacion;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// OrdenOportunidad is a plain int with no link checked against Oportunidad.
        /// </summary>
        private int _ordenOportunidad;
        /// <summary>
        /// Both dates are nullable, so either may be null, and nothing checks that FechaInicio
        /// comes before FechaFin.
        /// </summary>
        private System.DateTime? _fechaInicio;
        private System.DateTime? _fechaFin;
        private PrioridadTarea _prioridad;
        private string _descripcion;
        private EstadoTarea _estado;
        private RelacionLlamada _relacionadaA;
        /// <summary>
        /// Pantalla, Correo and Sms are independent flags, so any combination can be set, including
        /// none.
        /// </summary>
        private bool _pantalla;
        private bool _correo;
        private bool _sms;
        /// <summary>
        /// Reminder timing is stored even when no channel flag is set.
        /// </summary>
        private TiempoRecordatorio _tiempoRecordar;
        /// <summary>
        /// Cliente, Prospecto and Oportunidad are separate references, and nothing makes them
        /// exclusive, so more than one can be set at once.
        /// </summary>
        private ClienteDTO _cliente;
        private Prospecto _prospecto;
        private Oportunidad _oportunidad;
        /// <summary>
        /// EsCobranza and EsRevision are independent and may both be true.
        /// </summary>
        private bool _esCobranza;
        private bool _esRevision;
        /// <summary>
        /// Invitados starts null, not empty, so a caller adding invitees must assign a list first.
        /// Each TareaInvitado points back to its task through its own Tarea property.
        /// </summary>
        private IList<TareaInvitado> _invitados;
        private InformacionGenerica _fechasyComentarios;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public bool CorreoEnviado
        {
            get { return _correoEnviado; }
            set { _correoEnviado = value; }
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
        public bool Activa
        {
            get { return _activa; }
            set { _activa = value; }
        }

        [DataMember]
        public int IdPeticionCotizacion
        {
            get { return _idPeticionCotizacion; }
            set { _idPeticionCotizacion = value; }
        }

        [DataMember]
        public string NombreRelacion
        {
            get { return _nombreRelacion; }
            set { _nombreRelacion = value; }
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

        [DataMember]
        public int OrdenOportunidad
        {
            get { return _ordenOportunidad; }
            set { _ordenOportunidad = value; }
        }

        [DataMember]
        public System.DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public System.DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public PrioridadTarea Prioridad
        {
            get { return _prioridad; }
            set { _prioridad = value; }
        }

        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        [DataMember]
        public EstadoTarea Estado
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
        public TiempoRecordatorio TiempoRecordar
        {
            get { return _tiempoRecordar; }
            set { _tiempoRecordar = value; }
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
        public bool EsCobranza
        {
            get { return _esCobranza; }
            set { _esCobranza = value; }
        }

        [DataMember]
        public bool EsRevision
        {
            get { return _esRevision; }
            set { _esRevision = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so a caller's Add or Remove changes this task
        /// directly; the setter replaces the reference.
        /// </summary>
        [DataMember]
        public IList<TareaInvitado> Invitados
        {
            get { return _invitados; }
            set { _invitados = value; }
        }

        /// <summary>
        /// Nested object that starts null, like every other reference on this class.
        /// </summary>
        [DataMember]
        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set { _fechasyComentarios = value; }
        }

        #endregion
    }

    /// <summary>
    /// Catalog entry for task priority: id, key and name with no behavior, and not marked
    /// DataContract, unlike Tarea.
    /// </summary>
    public class PrioridadTarea
    {
        #region Propiedades basicas

        private int _id;
        private int _clave;
        private string _nombre;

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

        #endregion

        #region Constructores

        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public PrioridadTarea()
        {
        }
       
        #endregion
    }

     /// <summary>
     /// Catalog entry for task state, with the same shape and defaults as PrioridadTarea.
     /// </summary>
     public class EstadoTarea
    {
        #region Propiedades basicas

        private int _id;
        private int _clave;
        private string _nombre;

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

        #endregion

         #region Constructores

        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public EstadoTarea()
        {
        }
       
        #endregion
    }
}
