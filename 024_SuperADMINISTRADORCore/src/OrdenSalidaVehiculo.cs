/*
 * Serializable record of a vehicle departure order. It holds company and branch, a long key and
 * date, the vehicle, its driver, departure and delivery dates, supplier contact details, the
 * equipment's activity and condition, shared general information, and the user who recorded it.
 * The constructor creates empty EmpresaDTO and SucursalDTO instances, so the read-only
 * DireccionEmpresa can dereference Empresa on a freshly built object.
 */
using System;
using Ar = VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// OrdenSalidaVehiculo
    /// </summary>
    [DataContract]
    public class OrdenSalidaVehiculo
    {
        #region Atributos y Propiedades

        private long _id;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private EmpresaDTO _empresa;

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// Computed on every read, since it has no [DataMember]: it returns
        /// Empresa.Direccion.DireccionFormatoReporte, or an empty string when the company has no
        /// Direccion. Only Direccion is null-checked; Empresa itself must be non-null, which the
        /// constructor provides unless a caller later assigns null.
        /// </summary>
        public string DireccionEmpresa
        {
            get
            {
                if (Empresa.Direccion!=null)
                    return Empresa.Direccion.DireccionFormatoReporte;
                else
                    return "";
            }
        }

        private SucursalDTO _sucursal;

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private long _clave;

        [DataMember]
        public long Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private DateTime _fecha;

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private int _marcador;

        [DataMember]
        public int Marcador
        {
            get { return _marcador; }
            set { _marcador = value; }
        }

        private Vehiculo _vehiculo;

        [DataMember]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        /// <summary>
        /// The backing field for Chofer is named chofer, without the underscore used elsewhere; it
        /// behaves the same way.
        /// </summary>
        private Chofer chofer;

        [DataMember]
        public Chofer Chofer
        {
            get { return chofer; }
            set { chofer = value; }
        }

        /// <summary>
        /// FechaSalida and FechaEntrega are not checked against each other or against Fecha; unset
        /// dates read as DateTime.MinValue.
        /// </summary>
        private DateTime _fechaSalida;

        [DataMember]
        public DateTime FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; }
        }

        private DateTime _fechaEntrega;

        [DataMember]
        public DateTime FechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; }
        }

        private ProveedorDTO _proveedor;

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        private string _contacto;

        [DataMember]
        public string Contacto
        {
            get { return _contacto; }
            set { _contacto = value; }
        }

        private string _telefono;

        [DataMember]
        public string Telefono
        {
            get { return _telefono; }
            set { _telefono = value; }
        }

        private string _actividadEquipo;

        [DataMember]
        public string ActividadEquipo
        {
            get { return _actividadEquipo; }
            set { _actividadEquipo = value; }
        }
        private string _estadoVehiculo;

        [DataMember]
        public string EstadoVehiculo
        {
            get { return _estadoVehiculo; }
            set { _estadoVehiculo = value; }
        }

        private InformacionGenerica _informacionGenerica;

        /// <summary>
        /// InformacionGenerica is virtual, so a derived class can override how it is read and
        /// written.
        /// </summary>
        [DataMember]
        public virtual InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// The user is held as a text key and a name, not as a UsuarioDTO reference.
        /// </summary>
        private string _usuarioClave;

        [DataMember]
        public string UsuarioClave
        {
            get { return _usuarioClave; }
            set { _usuarioClave = value; }
        }

        private string _usuarioNombre;

        [DataMember]
        public string UsuarioNombre
        {
            get { return _usuarioNombre; }
            set { _usuarioNombre = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OrdenSalidaVehiculo()
        {
            // Data-contract deserialization does not run this constructor, so on a deserialized
            // object Empresa and Sucursal are whatever the payload carried, possibly null.
            Empresa = new EmpresaDTO();
            Sucursal = new SucursalDTO();
        }
        #endregion
    }
    /// <summary>
    /// Colección de OrdenSalidaVehiculos
    /// </summary>
    public class ListaOrdenSalidaVehiculo: System.Collections.ObjectModel.ObservableCollection<OrdenSalidaVehiculo>
    {
    }
}
