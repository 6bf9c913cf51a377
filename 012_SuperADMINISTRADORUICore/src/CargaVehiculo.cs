/*
 * Holds one vehicle load: company, branch, date, vehicle, a driver and up to two helpers, odometer
 * text, a type code, a state and its list of deliveries. It also defines an observable list of
 * loads. FechaRender and VehiculoRender derive display text from Fecha and Vehiculo on each read.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CargaVehiculo : PropertyChange
    {
        /// <summary>
        /// Creates an empty ListaCargaEntrega, so Detalle is non-null once constructed.
        /// </summary>
        public CargaVehiculo()
        {
            if (this.Detalle == null)
                this.Detalle = new ListaCargaEntrega();
        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        private Vehiculo _vehiculo;
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; RaisePropertyChange("Vehiculo"); }
        }

        private ListaCargaEntrega _detalle;
        public ListaCargaEntrega Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }

        /// <summary>
        /// Unlike the other setters in this class, Estado's calls no RaisePropertyChange.
        /// </summary>
        CargaVehiculoEstados _estado;
        public CargaVehiculoEstados Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        private int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        private Chofer _chofer;
        public Chofer Chofer
        {
            get { return _chofer; }
            set {   _chofer = value;  RaisePropertyChange("Chofer"); }
        }

        private Chofer _ayudante;
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value;  RaisePropertyChange("Ayudante");}
        }

        private Chofer _ayudante2;
        public Chofer Ayudante2
        {
            get { return _ayudante2; }
            set { _ayudante2 = value; RaisePropertyChange("Ayudante2");}
        }

        /// <summary>
        /// Odometro is a string, so no numeric check is made on it.
        /// </summary>
        private string _odometro;
        public string Odometro
        {
            get { return _odometro; }
            set { _odometro = value;  RaisePropertyChange("Odometro"); }
        }

        /// <summary>
        /// Formats Fecha with the current culture as day/month/year and a 12-hour clock with the
        /// culture's AM/PM designator, so a time of 14:05 shows as 02:05 followed by the PM text.
        /// The setter discards any value, and setting Fecha raises only "Fecha", not "FechaRender".
        /// </summary>
        public string FechaRender
        {
            get
            {
                return this.Fecha.ToString("dd/MM/yyyy hh:mm tt");
            }
            set { }
        }

        /// <summary>
        /// Returns the vehicle's Nombre, or an empty string when no Vehiculo is set. As with
        /// FechaRender, the setter ignores writes, and changing Vehiculo raises only "Vehiculo".
        /// </summary>
        public string VehiculoRender
        {
            get
            {
                string vehiculo = "";
                if (this.Vehiculo != null)
                {
                    vehiculo = this.Vehiculo.Nombre;
                }
                return vehiculo;
            }
            set { }
        }
    }

    public class ListaCargaVehiculo : System.Collections.ObjectModel.ObservableCollection<CargaVehiculo>
    {
        public ListaCargaVehiculo() { }
    }
}
