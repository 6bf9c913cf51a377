/*
 * Describes a visita record as a data contract: who made it (empresa, sucursal, usuario), when
 * (FechayHora plus optional arrival and departure times), what it relates to (RelacionadaA with
 * cliente, prospecto or oportunidad objects), Latitud and Longitud text with an approximate
 * address, and contact and follow-up details. Storage members are plain get/set over private
 * fields. EmpresaNombre, SucursalNombre and UsuarioNombre are read-only views that reach into the
 * referenced objects on each read. MotivoVisita and ListaMotivoVisita supply the reason entry and
 * an observable list of them.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    [System.Runtime.Serialization.DataContractAttribute]
    public class Visita {
        private long _id;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        private EmpresaDTO _empresa;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }//EmpresaDTO.Empresa
        /// <summary>
        /// Has no field or setter: each read returns Nombre of the current Empresa object, so
        /// Empresa must be assigned first, and the result changes as soon as Empresa is replaced.
        /// It carries no DataMember, so a deserialized copy recomputes it from its own Empresa.
        /// </summary>
        public string EmpresaNombre{
            get {
                return this.Empresa.Nombre; 
            }
        }

        /// <summary>
        /// Same pass-through pattern as EmpresaNombre, reading through Sucursal, which must be
        /// assigned before this is read.
        /// </summary>
        public string SucursalNombre {
            get {
                return this.Sucursal.Nombre;
            }
        }

        /// <summary>
        /// Reads through Usuario the same way, with the same need for Usuario to be set first.
        /// </summary>
        public string UsuarioNombre {
            get {
                return this.Usuario.Nombre;
            }
        }
        
        private SucursalDTO _sucursal;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }//SucursalDTO.Sucursal
        private UsuarioDTO _usuario;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UsuarioDTO Usuario {
            get { return _usuario; }
            set { _usuario = value; }
        }//UsuarioDTO.Usuario
        private long _folio;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Folio {
            get { return _folio; }
            set { _folio = value; }
        }
        private string _nombre;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// Arrival and departure are nullable, so a visit can hold no time for either, while
        /// FechayHora is non-nullable and reads as DateTime.MinValue when never set.
        /// </summary>
        private DateTime? _horallegada;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? Horallegada {
            get { return _horallegada; }
            set { _horallegada = value; }
        }
        private DateTime? _horaSalida;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? HoraSalida {
            get { return _horaSalida; }
            set { _horaSalida = value; }
        }
        private DateTime _fechayHora;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime FechayHora {
            get { return _fechayHora; }
            set { _fechayHora = value; }
        }
        /// <summary>
        /// RelacionadaA, NombreRelacion, Cliente, Prospecto and Oportunidad are all stored
        /// independently; nothing here ensures that only the object matching RelacionadaA is
        /// filled.
        /// </summary>
        private RelacionLlamada _relacionadaA;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelacionLlamada RelacionadaA {
            get { return _relacionadaA; }
            set { _relacionadaA = value; }
        }
        private string _nombreRelacion;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreRelacion {
            get { return _nombreRelacion; }
            set { _nombreRelacion = value; }
        }

        private ClienteDTO _cliente;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClienteDTO Cliente {
            get { return _cliente; }
            set { _cliente = value; }
        }//ClienteDTO.Cliente
        private Prospecto _prospecto;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Prospecto Prospecto {
            get { return _prospecto; }
            set { _prospecto = value; }
        }//Prospecto
        private Oportunidad _oportunidad;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Oportunidad Oportunidad {
            get { return _oportunidad; }
            set { _oportunidad = value; }
        }//Oportunidad
        /// <summary>
        /// A plain int beside the Oportunidad reference; it is not read from or checked against
        /// that object.
        /// </summary>
        private int _ordenOportunidad;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrdenOportunidad {
            get { return _ordenOportunidad; }
            set { _ordenOportunidad = value; }
        }

        private string _contacto;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Contacto {
            get { return _contacto; }
            set { _contacto = value; }
        }
        private string _observaciones;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Observaciones {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        /// <summary>
        /// Coordinates are kept as text, so no numeric parsing or range check happens in this
        /// class.
        /// </summary>
        private string _latitud;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Latitud {
            get { return _latitud; }
            set { _latitud = value; }
        }
        private string _longitud;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Longitud {
            get { return _longitud; }
            set { _longitud = value; }
        }
        /// <summary>
        /// The only field with an initializer: a constructed Visita starts with an empty
        /// DireccionAproximada instead of null. DataContractSerializer does not run field
        /// initializers when it builds an object, so on a deserialized copy the value is whatever
        /// the data carried, or null if the member was absent.
        /// </summary>
        private string _direccionAproximada = "";
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DireccionAproximada {
            get { return _direccionAproximada; }
            set { _direccionAproximada = value; }
        }
        /// <summary>
        /// Both task ids default to 0 and are stored without lookup or validation.
        /// </summary>
        private int _idTareaRevision;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdTareaRevision {
            get { return _idTareaRevision; }
            set { _idTareaRevision = value; }
        }
        private int _idTareaCobranza;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdTareaCobranza {
            get { return _idTareaCobranza; }
            set { _idTareaCobranza = value; }
        }

        private string _telefono;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telefono {
            get { return _telefono; }
            set { _telefono = value; }
        }
        private string _correo;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Correo {
            get { return _correo; }
            set { _correo = value; }
        }
        /// <summary>
        /// Marked DataMember here, although the MotivoVisita class itself has no data-contract
        /// attributes.
        /// </summary>
        private MotivoVisita _motivoVisita;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MotivoVisita MotivoVisita {
            get { return _motivoVisita; }
            set { _motivoVisita = value; }
        }
        /// <summary>
        /// Dates and comments are held in one InformacionGenerica object, replaced as a whole
        /// through this setter.
        /// </summary>
        private InformacionGenerica _fechasyComentarios;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InformacionGenerica FechasyComentarios {
            get { return _fechasyComentarios; }
            set { _fechasyComentarios = value; }
        }
    }

    /// <summary>
    /// A plain Id, Clave and Nombre entry for a visit reason, with no attributes and no logic.
    /// </summary>
    public class MotivoVisita {
        private int _id;
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    /// <summary>
    /// Adds nothing to ObservableCollection, so it raises CollectionChanged on add, remove and
    /// replace, and property-change notices for Count and the indexer.
    /// </summary>
    public class ListaMotivoVisita : ObservableCollection<MotivoVisita> { }
}
