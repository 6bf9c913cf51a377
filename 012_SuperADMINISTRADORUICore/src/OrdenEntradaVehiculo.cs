/*
 * Holds one order with a long Id and Clave, Empresa and Sucursal, a second SucursalCopia and
 * ClaveCopia, Fecha, Marcador, Vehiculo, Chofer, Proveedor, Contacto, Telefono, two free texts and
 * an InformacionGenerica. Every setter stores the value and then calls RaisePropertyChange. The
 * constructor creates empty Empresa and Sucursal objects, while SucursalCopia, Vehiculo, Chofer,
 * Proveedor and InformacionGenerica start null. ListaOrdenEntradaVehiculo is an
 * ObservableCollection of these orders.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class OrdenEntradaVehiculo : PropertyChange
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Clave and ClaveCopia are long, like Id. ClaveCopia and SucursalCopia are set apart from
        /// Clave and Sucursal, and nothing here copies one pair into the other.
        /// </summary>
        private long _clave;
        private SucursalDTO _sucursalCopia;
        private long _claveCopia;
        /// <summary>
        /// Non-nullable, so an order whose date was never set holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _fecha;
        private int _marcador;
        private Vehiculo _vehiculo;
        private Chofer chofer;
        private ProveedorDTO _proveedor;
        private string _contacto;
        private string _telefono;
        private string _actividadEquipo;
        /// <summary>
        /// ActividadEquipo and EstadoVehiculo are free strings that stay null until set, with no
        /// check on content.
        /// </summary>
        private string _estadoVehiculo;
        private InformacionGenerica _informacionGenerica;

        #region Propiedades
        public long Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        public EmpresaDTO Empresa
        {
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
            get { return _empresa; }
        }

        public SucursalDTO Sucursal
        {
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
            get { return _sucursal; }
        }

        public long Clave
        {
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
            get { return _clave; }
        }

        /// <summary>
        /// Unlike Sucursal, this is not created by the constructor, so it is null on a new order
        /// until something assigns it.
        /// </summary>
        public SucursalDTO SucursalCopia
        {
            set
            {
                _sucursalCopia = value;
                RaisePropertyChange("SucursalCopia");
            }
            get { return _sucursalCopia; }
        }

        public long ClaveCopia
        {
            set
            {
                _claveCopia = value;
                RaisePropertyChange("ClaveCopia");
            }
            get { return _claveCopia; }
        }

        public DateTime Fecha
        {
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
            get { return _fecha; }
        }

        public int Marcador
        {
            set
            {
                _marcador = value;
                RaisePropertyChange("Marcador");
            }
            get { return _marcador; }
        }

        public Vehiculo Vehiculo
        {
            set
            {
                _vehiculo = value;
                RaisePropertyChange("Vehiculo");
            }
            get { return _vehiculo; }
        }

        public Chofer Chofer
        {
            set
            {
                chofer = value;
                RaisePropertyChange("chofer");
            }
            get { return chofer; }
        }

        public ProveedorDTO Proveedor
        {
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
            get { return _proveedor; }
        }


        public string Contacto
        {
            set
            {
                _contacto = value;
                RaisePropertyChange("Contacto");
            }
            get { return _contacto; }
        }

        public string Telefono
        {
            set
            {
                _telefono = value;
                RaisePropertyChange("Telefono");
            }
            get { return _telefono; }
        }

        public string ActividadEquipo
        {
            set
            {
                _actividadEquipo = value;
                RaisePropertyChange("ActividadEquipo");
            }
            get { return _actividadEquipo; }
        }

        public string EstadoVehiculo
        {
            set
            {
                _estadoVehiculo = value;
                RaisePropertyChange("EstadoVehiculo");
            }
            get { return _estadoVehiculo; }
        }

        public InformacionGenerica InformacionGenerica
        {
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
            get { return _informacionGenerica; }
        }
        #endregion
        /// <summary>
        /// Creates Empresa and Sucursal through their setters, so RaisePropertyChange runs twice
        /// during construction. Code that reads Empresa or Sucursal on a new order therefore gets
        /// an empty object rather than null.
        /// </summary>
        public OrdenEntradaVehiculo()
        {
            Empresa = new EmpresaDTO();
            Sucursal = new SucursalDTO();
        }
    }

    public class ListaOrdenEntradaVehiculo : ObservableCollection<OrdenEntradaVehiculo>
    {
        
    }
}
