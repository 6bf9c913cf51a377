/*
 * Joins one ServicioVehiculo to a PlantillaServicio as a detail row. The Id and Servicio setters
 * call RaisePropertyChange, and the row exposes a fixed icon path.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PlantillaServicioDetalle : PropertyChange
    {
        private long _id;
        private ServicioVehiculo _servicio;
        private PlantillaServicio _plantilla;

        public PlantillaServicioDetalle()
        {
        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public ServicioVehiculo Servicio
        {
            get { return _servicio; }
            set
            {
                _servicio = value;
                RaisePropertyChange("Servicio");
            }
        }

        public PlantillaServicio Plantilla
        {
            get { return _plantilla; }
            // Unlike Id and Servicio, this setter stores the value without calling
            // RaisePropertyChange.
            set
            {
                _plantilla = value;
            }
        }

        /// <summary>
        /// Read-only, and always the same relative image path whatever the row's data.
        /// </summary>
        public string ImagenRender
        {
            get { return "Content/css/iconos/equis.png"; }
        }
    }
}
