/*
 * Holds one OrdenSalidaVehiculo record: company and branch, 64-bit Id and Clave, date, vehicle,
 * driver, supplier, contact details and free-text descriptions of activity and vehicle state.
 * Every setter calls RaisePropertyChange with the property's own name. The constructor gives each
 * new order empty EmpresaDTO and SucursalDTO objects, while the other object references start
 * null. ListaOrdenSalidaVehiculo groups orders in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    public class OrdenSalidaVehiculo : PropertyChange {

        #region Propiedades
        private Int64 _id;

        public Int64 Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private EmpresaDTO _empresa;

        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private SucursalDTO _sucursal;

        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        private Int64 _clave;

        public Int64 Clave {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        /// <summary>
        /// Fecha is not nullable, so a new order holds DateTime.MinValue until it is set. The exit
        /// and delivery dates below are nullable and stay null until assigned.
        /// </summary>
        private DateTime _fecha;

        public DateTime Fecha {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }
        /// <summary>
        /// Marcador is a bare int with no checks; its values aren't defined in this record.
        /// </summary>
        private int _marcador;

        public int Marcador {
            get { return _marcador; }
            set { _marcador = value; RaisePropertyChange("Marcador"); }
        }
        private Vehiculo _vehiculo;

        public Vehiculo Vehiculo {
            get { return _vehiculo; }
            set { _vehiculo = value; RaisePropertyChange("Vehiculo"); }
        }
        private Chofer chofer;

        public Chofer Chofer {
            get { return chofer; }
            set { chofer = value; RaisePropertyChange("Chofer"); }
        }
        private DateTime? _fechaSalida;

        public DateTime? FechaSalida {
            get { return _fechaSalida; }
            set { _fechaSalida = value; RaisePropertyChange("FechaSalida"); }
        }
        private DateTime? _fechaEntrega;

        public DateTime? FechaEntrega {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; RaisePropertyChange("FechaEntrega"); }
        }
        /// <summary>
        /// Proveedor, Contacto and Telefono are independent, so setting the supplier does not fill
        /// the contact or phone.
        /// </summary>
        private ProveedorDTO _proveedor;

        public ProveedorDTO Proveedor {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }
        private string _contacto;

        public string Contacto {
            get { return _contacto; }
            set { _contacto = value; RaisePropertyChange("Contacto"); }
        }
        private string _telefono;

        public string Telefono {
            get { return _telefono; }
            set { _telefono = value; RaisePropertyChange("Telefono"); }
        }
        private string _actividadEquipo;

        public string ActividadEquipo {
            get { return _actividadEquipo; }
            set { _actividadEquipo = value; RaisePropertyChange("ActividadEquipo"); }
        }
        private string _estadoVehiculo;

        public string EstadoVehiculo {
            get { return _estadoVehiculo; }
            set { _estadoVehiculo = value; RaisePropertyChange("EstadoVehiculo"); }
        }
        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Pre-filling Empresa and Sucursal lets code read their members on a fresh order without a
        /// null check. Vehiculo, Chofer, Proveedor and InformacionGenerica get no such default and
        /// must be checked. Both assignments go through the setters, so RaisePropertyChange runs
        /// twice here.
        /// </summary>
        public OrdenSalidaVehiculo() {
            Empresa = new EmpresaDTO();
            Sucursal = new SucursalDTO();
        }
        #endregion
    }

    public class ListaOrdenSalidaVehiculo : ObservableCollection<OrdenSalidaVehiculo> { }
}
