/*
 * Models a call with its reminder settings, invitees and catalog lookups, and derives display
 * strings from whichever related record is present. Llamada marks its persisted state with
 * DataMember, so DataContractSerializer carries those members, while the Render properties, the
 * key shortcuts and CorreoEnviado stay local. The Render getters test Cliente, Prospecto and
 * Oportunidad for null in a fixed order and fall back to the Otro fields when none applies.
 * LlamadaInvitado keeps a back reference to its Llamada outside the contract, and the two small
 * catalog classes carry an id, a key and a name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Llamada
    {
        #region attributos
        /// <summary>
        /// Field initializers run only for objects built with new. DataContractSerializer skips
        /// constructors and initializers, so a deserialized Llamada takes Activa from the data and
        /// gets false if that member is absent.
        /// </summary>
        private bool _activa = true;
        private bool _crearEventoCalendario;
        /// <summary>
        /// TelefonoSeleccionado and CorreoSeleccionado hold the chosen contact values, which
        /// TelefonoRender and EmailRender return unchanged.
        /// </summary>
        private string _telefonoSeleccionado;
        private string _correoSeleccionado;

        /// <summary>
        /// The Otro fields describe a contact outside Cliente, Prospecto and Oportunidad; the
        /// Render properties fall back to them when the linked records they test are null.
        /// </summary>
        private string _otroEmpresa;
        private string _otroTelefono;
        private string _otroExtension;
        private string _otroEmail;
        private int _id;
        private string _otroNombre;
        private bool _correoEnviado;
        #endregion

        #region Propiedades
        [DataMember]
        public bool CrearEventoCalendario
        {
            get { return _crearEventoCalendario; }
            set { _crearEventoCalendario = value; }
        }
        [DataMember]
        public string TelefonoSeleccionado
        {
            get { return _telefonoSeleccionado; }
            set { _telefonoSeleccionado = value; }
        }

        [DataMember]
        public string CorreoSeleccionado
        {
            get { return _correoSeleccionado; }
            set { _correoSeleccionado = value; }
        }

        // metodo renderizado que nos interesa ocupar
        public string EmailRender
        {
            get
            {
                // Returns the selected address as it is; OtroEmail is not consulted, even when no
                // client or prospect is linked.
                return CorreoSeleccionado;
            }
        }

        public string EmpresaRender
        {
            get
            {
                // Checks run in the order Cliente, Prospecto, Oportunidad, and the first non-null
                // one decides. A call with both a client and a prospect yields an empty string,
                // and only a prospect on its own yields its NombreEmpresa. Proveedor is not
                // tested, so a call tied only to a provider shows OtroEmpresa.
                if (this.Cliente != null) return "";
                else if (this.Prospecto != null) return this.Prospecto.NombreEmpresa;
                else if (this.Oportunidad != null) return "";
                else return OtroEmpresa;
            }
        }

        public string ExtensionRender
        {
            get
            {
                // OtroExtension is shown only when no client, prospect or opportunity is attached;
                // if any one of them is set, the result is an empty string. Proveedor again does
                // not count.
                if ((this.Cliente == null)  && (this.Prospecto == null) && (this.Oportunidad==null)) return OtroExtension;
                else return "";
            }
        }

        public string TelefonoRender
        {
            get
            {
                // Uses the selected phone directly, with no fallback to OtroTelefono.
                return TelefonoSeleccionado;

            }
        }

        public int EmpClave
        {
            // Reads through Empresa without a null check, so it throws NullReferenceException when
            // Empresa is unset; the same holds for Sucursal in SucClave.
            get { return this.Empresa.Clave; }
        }

        public int SucClave
        {
            get { return this.Sucursal.Clave; }
        }

        public int UsuClave
        {
            // Needs both FechasyComentarios and its CodigoPersona to be non-null, or the chain
            // throws NullReferenceException.
            get { return this.FechasyComentarios.CodigoPersona.Clave; }
        }
        [DataMember]
        public string OtroEmail
        {
            get { return _otroEmail; }
            set { _otroEmail = value; }
        }
        [DataMember]
        public string OtroExtension
        {
            get { return _otroExtension; }
            set { _otroExtension = value; }
        }
        [DataMember]
        public string OtroTelefono
        {
            get { return _otroTelefono; }
            set { _otroTelefono = value; }
        }
        [DataMember]
        public string OtroEmpresa
        {
            get { return _otroEmpresa; }
            set { _otroEmpresa = value; }
        }
        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [DataMember]
        public string OtroNombre
        {
            get { return this._otroNombre; }
            set { this._otroNombre = value; }
        }
        /// <summary>
        /// Has no DataMember, so the sent flag is not serialized and comes back false on the
        /// receiving side.
        /// </summary>
        public bool CorreoEnviado
        {
            get { return _correoEnviado; }
            set { _correoEnviado = value; }
        }
        #endregion

        #region atributos
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private string _asunto;
        private int _ordenOportunidad;
        private DateTime _fechaHoraInicio;
        /// <summary>
        /// Nullable, so null marks a call with no Duracion value set.
        /// </summary>
        private DateTime? _duracion;
        private string _observaciones;
        private EstadoLlamada _estado;
        private TipoLlamada _tipo;
        private RelacionLlamada _relacionadaA;
        private Prospecto _prospecto;
        private ProveedorDTO _proveedor;
        private ClienteDTO _cliente;
        private string _nombreRelacion;
        private Oportunidad _oportunidad;


        /** recordatorio llamada **/
        private bool _recordatorios;
        private TiempoRecordatorio _tiempoRecordar;
        private bool _pantalla;
        private bool _correo;
        private bool _sms;

        private bool _notificarInvitados;

        /// <summary>
        /// Not initialized here, so Invitados is null until a list is assigned; add invitees only
        /// after setting one.
        /// </summary>
        private IList<LlamadaInvitado> _invitados;

        [DataMember]
        private InformacionGenerica _fechasyComentarios;


        #endregion

        #region Propiedades

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set { this._empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }
        [DataMember]
        public string Asunto
        {
            get { return this._asunto; }
            set { this._asunto = value; }
        }
        [DataMember]
        public int OrdenOportunidad
        {
            get { return this._ordenOportunidad; }
            set { this._ordenOportunidad = value; }
        }

        [DataMember]
        public DateTime FechaHoraInicio
        {
            get { return this._fechaHoraInicio; }
            set { this._fechaHoraInicio = value; }
        }

        [DataMember]
        public DateTime? Duracion
        {
            get { return this._duracion; }
            set { this._duracion = value; }
        }


        [DataMember]
        public string Observaciones
        {
            get { return this._observaciones; }
            set { this._observaciones = value; }
        }

        [DataMember]
        public EstadoLlamada Estado
        {
            get { return this._estado; }
            set { this._estado = value; }
        }

        [DataMember]
        public TipoLlamada Tipo
        {
            get { return this._tipo; }
            set { this._tipo = value; }
        }

        [DataMember]
        public RelacionLlamada RelacionadaA
        {
            get { return this._relacionadaA; }
            set { this._relacionadaA = value; }
        }

        [DataMember]
        public bool Activa
        {
            get { return this._activa; }
            set { this._activa = value; }
        }

        [DataMember]
        public Prospecto Prospecto
        {
            get { return this._prospecto; }
            set { this._prospecto = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return this._proveedor; }
            set { this._proveedor = value; }
        }

        [DataMember]
        public ClienteDTO Cliente
        {
            get { return this._cliente; }
            set { this._cliente = value; }
        }

        [DataMember]
        public string NombreRelacion
        {
            get { return this._nombreRelacion; }
            set { this._nombreRelacion = value; }
        }


        [DataMember]
        public Oportunidad Oportunidad
        {
            get { return this._oportunidad; }
            set { this._oportunidad = value; }
        }

        #region recordatorios
        [DataMember]
        public bool Recordatorios
        {
            get { return _recordatorios; }
            set { _recordatorios = value; }
        }

        [DataMember]
        public TiempoRecordatorio TiempoRecordar
        {
            get { return _tiempoRecordar; }
            set { _tiempoRecordar = value; }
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
        public bool NotificarInvitados
        {
            get { return _notificarInvitados; }
            set { _notificarInvitados = value; }
        }

        [DataMember]
        public IList<LlamadaInvitado> Invitados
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
        #endregion
        #endregion


        #region Renderizado
        // metodo renderizado que nos interesa ocupar
        public string RelacionadoRender
        {
            get
            {
                // Here Prospecto is tested before Cliente, the reverse of EmpresaRender: with both
                // set, the result is "Prospecto: " plus the prospect's Nombre. Oportunidad is not
                // checked, so a call linked only to an opportunity falls through to OtroNombre,
                // which may be null.
                if (this.Prospecto != null) return "Prospecto: " + this.Prospecto.Nombre;
                else if (this.Cliente != null) return "Cliente: " + this.Cliente.Nombre;
                else return OtroNombre;
            }
        }
        #endregion

    }

    /// <summary>
    /// Serialized as part of Llamada.Invitados. Id and Usuario are data members, while
    /// EnviadoPantalla and the Llamada back reference are not, so serializing a call does not walk
    /// from each invitee back to its parent.
    /// </summary>
    [DataContract]
    public class LlamadaInvitado
    {
        private int id;
        private bool _enviadoPantalla;
        private UsuarioDTO _usuario;
        private Llamada _llamada;

        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public bool EnviadoPantalla
        {
            get { return _enviadoPantalla; }
            set { _enviadoPantalla = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public Llamada Llamada
        {
            get { return _llamada; }
            set { _llamada = value; }
        }
    }

    /// <summary>
    /// Without a DataContract attribute, DataContractSerializer treats this class as a plain type
    /// and serializes its public read/write properties when a Llamada carries it.
    /// </summary>
    public class TiempoRecordatorio
    {
        #region attributos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        #endregion
    }

    /// <summary>
    /// Serialized the same way as TiempoRecordatorio when used as Llamada.Estado, with Id, Clave
    /// and Nombre as its public properties.
    /// </summary>
    public class EstadoLlamada
    {
        #region attributos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        #endregion
    }
}
