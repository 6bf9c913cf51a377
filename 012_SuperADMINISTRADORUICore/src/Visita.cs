/*
 * Records a visit made by a user for a company and branch. It holds the folio, name, arrival and
 * departure times, main date and time, and what the visit relates to (a client, prospect or
 * opportunity). It also keeps contact data, approximate address, coordinates, observations, linked
 * task ids, the reason and generic dates and comments. Visita setters raise change notifications
 * through the inherited PropertyChange. The constructor fills Empresa, Sucursal and Usuario with
 * empty objects so nested bindings find instances. MotivoVisita is a plain id, key and name record
 * without notifications, and the two list classes provide observable collections of visits and
 * reasons.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Visita : PropertyChange
    {
        #region Variables
        private long        _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _usuario;
        private long _folio;
        private string _nombre;
        /// <summary>
        /// Arrival and departure are nullable, so a visit can be recorded before either is known.
        /// FechayHora is not nullable and stays at DateTime.MinValue if never set.
        /// </summary>
        private DateTime? _horallegada;
        private DateTime? _horaSalida;
        private DateTime _fechayHora;
        /// <summary>
        /// Relation kind plus its display name. The class does not check that Cliente, Prospecto or
        /// Oportunidad matches it.
        /// </summary>
        private RelacionLlamada _relacionadaA;
        private string _nombreRelacion;
        private ClienteDTO _cliente;
        private Prospecto _prospecto;
        private Oportunidad _oportunidad;
        /// <summary>
        /// Position within the opportunity; it is stored only.
        /// </summary>
        private int _ordenOportunidad;
        private string _contacto;
        private string _direccionAproximada = "";
        private string _observaciones;
        /// <summary>
        /// Coordinates are strings, so no numeric or range check is made here.
        /// </summary>
        private string _latitud;
        private string _longitud;
        /// <summary>
        /// Linked task ids stay at 0 until set.
        /// </summary>
        private int _idTareaRevision;
        private int _idTareaCobranza;
        private MotivoVisita _motivoVisita;
        private string _telefono;
        private string _correo;
        /// <summary>
        /// Generic dates and comments, held in the same InformacionGenerica type that Banco uses.
        /// </summary>
        private InformacionGenerica _fechasyComentarios;
        #endregion

        #region Constructores
        public Visita()
        {
            // The fields are still null during construction, so all three objects are always
            // created, each raising its own notification.
            if (Empresa == null)
                Empresa = new EmpresaDTO();
            if (Sucursal == null)
                Sucursal = new SucursalDTO();
            if (Usuario == null)
                Usuario = new UsuarioDTO();
        } 
        #endregion

        #region Propiedades

        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        public DateTime? Horallegada
        {
            get { return _horallegada; }
            set { _horallegada = value; RaisePropertyChange("Horallegada"); }
        }
        public DateTime? HoraSalida
        {
            get { return _horaSalida; }
            set { _horaSalida = value; RaisePropertyChange("HoraSalida"); }
        }
        public DateTime FechayHora
        {
            get { return _fechayHora; }
            set { _fechayHora = value; RaisePropertyChange("FechayHora"); }
        }
        public string FechaHoraInicioRender
        {
            // Day/month/year with a 24-hour clock, so 9:05 pm shows as "21:05:00" in the time
            // part. "/" is replaced by the current culture's date separator.
            get { return FechayHora.ToString("dd/MM/yyyy HH:mm:ss"); }
        }
        public RelacionLlamada RelacionadaA
        {
            get { return _relacionadaA; }
            set { _relacionadaA = value; RaisePropertyChange("RelacionadaA"); }
        }
        public string NombreRelacion
        {
            get { return _nombreRelacion; }
            set { _nombreRelacion = value; RaisePropertyChange("NombreRelacion"); }
        }
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set { _prospecto = value; RaisePropertyChange(""); }
        }
        public Oportunidad Oportunidad
        {
            get { return _oportunidad; }
            set { _oportunidad = value; RaisePropertyChange("Oportunidad"); }
        }
        public int OrdenOportunidad
        {
            get { return _ordenOportunidad; }
            set { _ordenOportunidad = value; RaisePropertyChange("OrdenOportunidad"); }
        }
        public string Contacto
        {
            get { return _contacto; }
            set { _contacto = value; RaisePropertyChange("Contacto"); }
        }
        public string DireccionAproximada
        {
            get { return _direccionAproximada; }
            set { _direccionAproximada = value; RaisePropertyChange("DireccionAproximada"); }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }
        public string Latitud
        {
            get { return _latitud; }
            set { _latitud = value; RaisePropertyChange("Latitud"); }
        }
        public string Longitud
        {
            get { return _longitud; }
            set { _longitud = value; RaisePropertyChange("Longitud"); }
        }
        public int IdTareaRevision
        {
            get { return _idTareaRevision; }
            set { _idTareaRevision = value; RaisePropertyChange("IdTareaRevision"); }
        }
        public int IdTareaCobranza
        {
            get { return _idTareaCobranza; }
            set { _idTareaCobranza=value; RaisePropertyChange("IdTareaCobranza"); }
        }
        public MotivoVisita MotivoVisita
        {
            get { return _motivoVisita; }
            set { _motivoVisita=value; RaisePropertyChange("MotivoVisita"); }
        }
        /// <summary>
        /// Phone and email are free text with no format check.
        /// </summary>
        public string Telefono
        {
            get { return _telefono; }
            set { _telefono=value; RaisePropertyChange("Telefono"); }
        }
        public string Correo
        {
            get { return _correo; }
            set { _correo=value; RaisePropertyChange("Correo"); }
        }
        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set { _fechasyComentarios = value; RaisePropertyChange("FechasyComentarios"); }
        }
	    #endregion
    }

    /// <summary>
    /// Plain catalogue entry for a visit reason; changes to it are not announced to bindings.
    /// </summary>
    public class MotivoVisita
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
    /// Observable list of visits for binding.
    /// </summary>
    public class ListaVisita : ObservableCollection<Visita>
    {
        public ListaVisita()
        {
        }
    }
    /// <summary>
    /// Observable list of visit reasons, for example to fill a selector.
    /// </summary>
    public class ListaMotivoVisita : ObservableCollection<MotivoVisita>
    {
        public ListaMotivoVisita()
        {
        }
    }
}
