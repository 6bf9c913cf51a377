/*
 * Defines the task model and its helper types. Tarea is a bindable record: its setters store a
 * field and then call the inherited RaisePropertyChange with the property name, and its Render
 * properties compute display text from those fields on each read. PrioridadTarea, EstadoTarea and
 * TareaInvitado are plain holders that raise no notification and are reached from Tarea through
 * Prioridad, Estado and the Invitados list. IndicadoresCRM is a separate set of integer counters.
 * The List classes wrap each type in an ObservableCollection, so adding or removing items raises
 * CollectionChanged.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Tarea : PropertyChange
    {
        /// <summary>
        /// Fields start at their defaults. Only _empresa, _sucursal and _usuario are filled by the
        /// constructor, so _invitados, _cliente, _prospecto, _oportunidad, _prioridad, _estado and
        /// the other references stay null until assigned.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _usuario;
        private int _idPeticionCotizacion;
        /// <summary>
        /// No code here creates this list, so a new Tarea has Invitados null and callers must
        /// assign a ListaTareaInvitado before adding guests.
        /// </summary>
        private ListaTareaInvitado _invitados;
        private bool _activa;
        
        private string _nombreRelacion;
        private int _clave;
        private string _nombre;
        private int _ordenOportunidad;
        /// <summary>
        /// Start and end are nullable; the Render properties turn a missing value into an empty
        /// string.
        /// </summary>
        private Nullable<DateTime> _fechaInicio;
        private Nullable<DateTime> _fechaFin;
        private RelacionLlamada _relacionadaA;
        private PrioridadTarea _prioridad;
        private string _descripcion;
        private EstadoTarea _estado;
        private bool _pantalla;
        private bool _correo;
        private bool _sms;
        private TiempoRecordatorio _tiempoRecordar;
        /// <summary>
        /// Backs Seleccionado, whose setter makes no RaisePropertyChange call.
        /// </summary>
        private bool _seleccionado;
        private ClienteDTO _cliente;
        private Prospecto _prospecto;
        private Oportunidad _oportunidad;
        /// <summary>
        /// _esCobranza and _esRevision are independent flags; TipoRender decides which one is shown
        /// when both are set.
        /// </summary>
        private bool _esCobranza;
        private bool _esRevision;
        private InformacionGenerica _fechasyComentarios;

        public Tarea()
        {
            // On a new instance all three checks pass, because the fields still hold their
            // defaults, so each Tarea gets its own empty EmpresaDTO, SucursalDTO and UsuarioDTO.
            // Assigning through the setters means RaisePropertyChange is called three times during
            // construction.
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Usuario == null)
            {
                this.Usuario = new UsuarioDTO();
            }
        }
        /// <summary>
        /// Id de la tarea (PK)
        /// </summary>
        /// <value>The id.</value>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // As in every notifying setter of Tarea, the field is set first and the name
                // literal is passed afterwards; the compiler does not check the literal against
                // the property name.
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Empresa a la que pertenece la tarea
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                // The setter accepts null, which replaces the object the constructor created, so
                // code that reads Empresa cannot assume it is non-null after an assignment.
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// Sucursal a la que pertenece la tarea
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Usuario que elaboró la tarea
        /// </summary>
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        /// <summary>
        /// Petición de cotización
        /// </summary>
        public int IdPeticionCotizacion
        {
            get { return _idPeticionCotizacion; }
            set
            {
                // Holds a bare integer id rather than an object reference, and it is zero on a new
                // Tarea until set.
                _idPeticionCotizacion = value;
                RaisePropertyChange("IdPeticionCotizacion");
            }
        }

        /// <summary>
        /// Invitados de Tarea
        /// </summary>
        public ListaTareaInvitado Invitados
        {
            get { return _invitados; }
            set
            {
                // Replacing the whole list passes "Invitados"; adding or removing guests inside
                // the list raises CollectionChanged from the ObservableCollection instead.
                _invitados = value;
                RaisePropertyChange("Invitados");
            }
        }

        /// <summary>
        /// Indica si la tarea está activa
        /// </summary>
        public bool Activa
        {
            get { return _activa; }
            set
            {
                _activa = value;
                RaisePropertyChange("Activa");
            }
        }


        /// <summary>
        /// Nombre del cliente o prospecto, dependiendo relacioando
        /// </summary>
        public string NombreRelacion
        {
            get { return _nombreRelacion; }
            set
            {
                _nombreRelacion = value;
                RaisePropertyChange("NombreRelacion");
            }
        }

        /// <summary>
        /// Clave de la tarea
        /// </summary>
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Nombre de la tarea
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Orden dentro de oportunidad
        /// </summary>
        public int OrdenOportunidad
        {
            get { return _ordenOportunidad; }
            set
            {
                _ordenOportunidad = value;
                RaisePropertyChange("OrdenOportunidad");
            }
        }

        /// <summary>
        /// Fecha de inicio
        /// </summary>
        public Nullable<DateTime> FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                // Only "FechaInicio" is passed, not "FechaInicioRender", so the formatted text is
                // current only when it is read again.
                RaisePropertyChange("FechaInicio");
            }
        }

        /// <summary>
        /// Fecha de fin
        /// </summary>
        public Nullable<DateTime> FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                // Likewise passes only "FechaFin"; FechaFinRender must be read again to reflect
                // the change.
                RaisePropertyChange("FechaFin");
            }
        }

        /// <summary>
        /// Objeto que contien la relacion
        /// </summary>
        public RelacionLlamada RelacionadaA
        {
            get { return _relacionadaA; }
            set
            {
                _relacionadaA = value;
                RaisePropertyChange("RelacionadaA");
            }
        }

        /// <summary>
        /// Prioridad
        /// </summary>
        public PrioridadTarea Prioridad
        {
            get { return _prioridad; }
            set
            {
                // Stores the PrioridadTarea reference as given; changing Id, Clave or Nombre on
                // that object later raises nothing, because PrioridadTarea has no notification.
                _prioridad = value;
                RaisePropertyChange("Prioridad");
            }
        }

        /// <summary>
        /// Descripción de la tarea
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                _descripcion = value;
                RaisePropertyChange("Descripcion");
            }
        }

        /// <summary>
        /// Estado de la tarea
        /// </summary>
        public EstadoTarea Estado
        {
            get { return _estado; }
            set
            {
                // Stores the EstadoTarea reference as given; as with Prioridad, edits made to the
                // referenced object itself raise nothing.
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }

        /// <summary>
        /// Notificar en Pantalla
        /// </summary>
        public bool Pantalla
        {
            get { return _pantalla; }
            set
            {
                _pantalla = value;
                RaisePropertyChange("Pantalla");
            }
        }

        /// <summary>
        /// Notificar por correo
        /// </summary>
        public bool Correo
        {
            get { return _correo; }
            set
            {
                _correo = value;
                RaisePropertyChange("Correo");
            }
        }

        /// <summary>
        /// Notificar por SMS
        /// </summary>
        public bool Sms
        {
            get { return _sms; }
            set
            {
                _sms = value;
                RaisePropertyChange("Sms");
            }
        }

        /// <summary>
        /// Ajustes del recordatorio
        /// </summary>
        public TiempoRecordatorio TiempoRecordar
        {
            get { return _tiempoRecordar; }
            set
            {
                _tiempoRecordar = value;
                RaisePropertyChange("TiempoRecordar");
            }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set
            {
                // Seleccionado only stores the flag and makes no RaisePropertyChange call.
                _seleccionado = value; 
            }
        }

        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }

        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set
            {
                _prospecto = value;
                RaisePropertyChange("Prospecto");
            }
        }

        public Oportunidad Oportunidad
        {
            get { return _oportunidad; }
            set
            {
                _oportunidad = value;
                RaisePropertyChange("Oportunidad");
            }
        }

        public bool EsCobranza
        {
            get { return _esCobranza; }
            set
            {
                // Setting EsCobranza does not clear EsRevision and the reverse is also true, so
                // both may be true at once.
                _esCobranza = value;
                RaisePropertyChange("EsCobranza");
            }
        }

        public bool EsRevision
        {
            get { return _esRevision; }
            set
            {
                _esRevision = value;
                RaisePropertyChange("EsRevision");
            }
        }

        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set
            {
                _fechasyComentarios = value;
                RaisePropertyChange("FechasyComentarios");
            }
        }

        public string FechaInicioRender
        {
            get
            {
                // A missing start date returns an empty string, so .Value is read only when a
                // value exists.
                if (FechaInicio == null)
                {
                    return "";
                }
                else
                {
                    // Uses twenty-four-hour time to the second. In a .NET custom format, "/" and
                    // ":" are replaced by the current culture's date and time separators.
                    return FechaInicio.Value.ToString("dd/MM/yyyy HH:mm:ss");
                }
                
            }
        }

        public string ActivaRender
        {
            get
            {
                // False gives "No" and true gives "Si"; this is the text shown for the flag.
                if (Activa == false)
                {
                    return "No";
                }
                else
                {
                    return "Si";
                }
            }
        }

        public string TipoRender
        {
            get
            {
                // EsCobranza is tested first, so a task with both flags set shows "Cobranza", one
                // with only EsRevision shows "Revisión", and one with neither gives an empty
                // string.
                if (EsCobranza == true)
                {
                    return "Cobranza";
                }
                else if (EsRevision == true)
                {
                    return "Revisión";
                }
                else
                {
                    return "";
                }
            }
        }

        public string FechaFinRender
        {
            get
            {
                // Uses the same null guard and format as FechaInicioRender, applied to the end
                // date.
                if (FechaFin == null)
                {
                    return "";
                }
                else
                {
                    return FechaFin.Value.ToString("dd/MM/yyyy HH:mm:ss");
                }
                
            }
        }
    }

    /// <summary>
    /// A plain lookup holder with no base class, so assigning its members raises no notification,
    /// unlike Tarea.
    /// </summary>
    public class PrioridadTarea
    {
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
    }

    /// <summary>
    /// Has the same shape as PrioridadTarea and likewise raises no notifications; Tarea.Estado
    /// holds one of these.
    /// </summary>
    public class EstadoTarea
    {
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
    }

    /// <summary>
    /// Links one invited user to a task. No code here keeps the Tarea back-reference in step with
    /// that task's Invitados list, so both sides must be set by the caller.
    /// </summary>
    public class TareaInvitado
    {
        private int _id;
        private UsuarioDTO _invitado;
        private Tarea _tarea;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public UsuarioDTO Invitado
        {
            get { return _invitado; }
            set { _invitado = value; }
        }

        public Tarea Tarea
        {
            get { return _tarea; }
            set { _tarea = value; }
        }

        public string UsuarioNombre
        {
            get 
            {
                // Returns an empty string when no user is set; otherwise Invitado.Nombre is
                // returned as stored, and that value may itself be null.
                if (Invitado == null)
                {
                    return "";
                }
                else
                {
                    return Invitado.Nombre;
                }
            }
            
        }
    }

    /// <summary>
    /// Integer counters with plain get and set and no notification. Nothing here computes them or
    /// checks that related totals add up, such as clients with and without a card against
    /// TotalClientes.
    /// </summary>
    public class IndicadoresCRM
    {
        private int _totalClientes;
        private int _totalClientesConTarjeta;
        private int _totalClientesSinTarjeta;
        private int _totalClientesNuevos;
        private int _totalClientesBaja;
        private int _totalPuntosAcumulados;
        private int _totalPuntosUsados;
        private int _totalPuntosPorCanjear;

        public int TotalClientes
        {
            get { return _totalClientes; }
            set { _totalClientes = value; }
        }

        public int TotalClientesConTarjeta
        {
            get { return _totalClientesConTarjeta; }
            set { _totalClientesConTarjeta = value; }
        }

        public int TotalClientesSinTarjeta
        {
            get { return _totalClientesSinTarjeta; }
            set { _totalClientesSinTarjeta = value; }
        }

        public int TotalClientesNuevos
        {
            get { return _totalClientesNuevos; }
            set { _totalClientesNuevos = value; }
        }

        public int TotalClientesBaja
        {
            get { return _totalClientesBaja; }
            set { _totalClientesBaja = value; }
        }

        public int TotalPuntosAcumulados
        {
            get { return _totalPuntosAcumulados; }
            set { _totalPuntosAcumulados = value; }
        }

        public int TotalPuntosUsados
        {
            get { return _totalPuntosUsados; }
            set { _totalPuntosUsados = value; }
        }

        public int TotalPuntosPorCanjear
        {
            get { return _totalPuntosPorCanjear; }
            set { _totalPuntosPorCanjear = value; }
        }
    }

    /// <summary>
    /// Colección de usuarios invitados
    /// </summary>
    public class ListaTareaInvitado : ObservableCollection<TareaInvitado>
    {
        /// <summary>
        /// Starts empty; the guests it holds are TareaInvitado objects, which raise no property
        /// notifications of their own.
        /// </summary>
        public ListaTareaInvitado()
            : base()
        {
        }
    }

    /// <summary>
    /// Colección de tareas
    /// </summary>
    public class ListaTarea : ObservableCollection<Tarea>
    {
        /// <summary>
        /// Starts empty. Adding or removing tasks raises CollectionChanged, while changes inside a
        /// Tarea are reported only through its own setters.
        /// </summary>
        public ListaTarea()
            : base()
        {
        }
    }

    /// <summary>
    /// Holds PrioridadTarea entries; because the items have no notification, edits to an entry are
    /// not announced, only additions and removals.
    /// </summary>
    public class ListaPrioridadTarea : ObservableCollection<PrioridadTarea>
    {
        public ListaPrioridadTarea()
            : base()
        {
        }
    }

    /// <summary>
    /// Holds EstadoTarea entries, with the same behavior as ListaPrioridadTarea.
    /// </summary>
    public class ListaEstadoTarea : ObservableCollection<EstadoTarea>
    {
        public ListaEstadoTarea()
            : base()
        {
        }
    }

   
}
