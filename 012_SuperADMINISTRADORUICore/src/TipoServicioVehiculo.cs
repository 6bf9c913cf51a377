/*
 * Holds a TipoServicioVehiculo catalog entry of Id, Clave and Nombre with change-notifying
 * setters, and a list type that groups entries in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    public class TipoServicioVehiculo : PropertyChange {
        #region Propiedades
        private int _id;

        public int Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private int _clave;

        /// <summary>
        /// Clave is an int here, so it is stored without padding or checks.
        /// </summary>
        public int Clave {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        private string _nombre;

        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        #endregion
    }
    public class ListaTipoServicioVehiculo : ObservableCollection<TipoServicioVehiculo> {
    }
}
