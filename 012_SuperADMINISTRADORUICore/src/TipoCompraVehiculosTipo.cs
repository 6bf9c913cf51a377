/*
 * Holds a bindable catalog entry for a vehicle purchase type: an id, a numeric key and a name.
 * Each setter stores the value and then raises a change notification with the matching property
 * name. ListaTipoCompraVehiculosTipo collects these entries in an observable collection.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCompraVehiculosTipo : PropertyChange
    {
        private int _id;
        private int _clave;
        /// <summary>
        /// The name stays null until it is set.
        /// </summary>
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }

    public class ListaTipoCompraVehiculosTipo : System.Collections.ObjectModel.ObservableCollection<TipoCompraVehiculosTipo>
    {
    }
}
