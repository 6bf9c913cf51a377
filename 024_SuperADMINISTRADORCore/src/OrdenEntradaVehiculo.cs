/*
 * Represents one record as a data contract. It holds an Id and Clave, an EmpresaDTO and a
 * SucursalDTO, a second SucursalCopia and ClaveCopia pair, related Vehiculo, Chofer and
 * ProveedorDTO objects, contact and status strings, and the recording user's key and name. The
 * constructor supplies empty EmpresaDTO and SucursalDTO objects so a new instance can be read at
 * once. DireccionEmpresa builds a printable address from Empresa on each read. Only members marked
 * DataMember are serialized, so DireccionEmpresa is recomputed on the receiving side.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class OrdenEntradaVehiculo
    {

        #region propiedades
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private long _clave;
        private SucursalDTO _sucursalCopia;
        private long _claveCopia;
        private DateTime _fecha;
        private Int32 _marcador;
        private Vehiculo _vehiculo;
        private Chofer chofer;
        private ProveedorDTO _proveedor;
        private string _contacto;
        private string _telefono;
        private string _actividadEquipo;
        private string _estadoVehiculo;
        private InformacionGenerica _informacionGenerica;
        private string _usuarioClave;
        private string _usuarioNombre;
        #endregion


        #region constructores
        /// <summary>
        /// Empresa and Sucursal are created here so that DireccionEmpresa can dereference Empresa
        /// on a freshly built object. SucursalCopia, Vehiculo, Chofer, Proveedor and
        /// InformacionGenerica are not created, so they stay null until assigned.
        /// DataContractSerializer does not run this constructor when deserializing, so after that
        /// Empresa and Sucursal hold whatever was sent, which may be null.
        /// </summary>
        public OrdenEntradaVehiculo()
        {
            this.Empresa = new EmpresaDTO();
            this.Sucursal = new SucursalDTO();
        }
        #endregion

        #region metodos
        #endregion

        #region get y sets


        [DataMember]
        public long Id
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

        /// <summary>
        /// Returns Empresa.Direccion.DireccionFormatoReporte when Direccion is set, and an empty
        /// string otherwise, so report bindings need no null check on the address. It still
        /// requires Empresa itself to be non-null; if Empresa is null, reading this property throws
        /// NullReferenceException.
        /// </summary>
        public string DireccionEmpresa
        {
            get
            {
                if (this.Empresa.Direccion != null)
                {
                    return this.Empresa.Direccion.DireccionFormatoReporte;
                }
                return "";
            }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public long Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        /// <summary>
        /// SucursalCopia and ClaveCopia are stored separately from Sucursal and Clave, and nothing
        /// keeps the two pairs in step.
        /// </summary>
        [DataMember]
        public SucursalDTO SucursalCopia
        {
            get { return _sucursalCopia; }
            set { _sucursalCopia = value; }
        }

        [DataMember]
        public long ClaveCopia
        {
            get { return _claveCopia; }
            set { _claveCopia = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public Int32 Marcador
        {
            get { return _marcador; }
            set { _marcador = value; }
        }

        [DataMember]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        [DataMember]
        public Chofer Chofer
        {
            get { return chofer; }
            set { chofer = value; }
        }


        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public string Contacto
        {
            get { return _contacto; }
            set { _contacto = value; }
        }

        [DataMember]
        public string Telefono
        {
            get { return _telefono; }
            set { _telefono = value; }
        }

        [DataMember]
        public string ActividadEquipo
        {
            get { return _actividadEquipo; }
            set { _actividadEquipo = value; }
        }

        [DataMember]
        public string EstadoVehiculo
        {
            get { return _estadoVehiculo; }
            set { _estadoVehiculo = value; }
        }

        /// <summary>
        /// The property is virtual, so a derived type can override how InformacionGenerica is
        /// stored or loaded. The base version only reads and writes the field.
        /// </summary>
        [DataMember]
        public virtual InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// UsuarioClave and UsuarioNombre are two independent strings rather than a reference to a
        /// user object. They do not change if the user's record changes elsewhere, and nothing
        /// checks that they match each other.
        /// </summary>
        [DataMember]
        public string UsuarioClave
        {
            get { return _usuarioClave; }
            set { _usuarioClave = value; }
        }

        [DataMember]
        public string UsuarioNombre
        {
            get { return _usuarioNombre; }
            set { _usuarioNombre = value; }
        }
        #endregion
    }
}
