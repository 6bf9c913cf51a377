/*
 * Holds a record with an id, a key number and a name, raising a named change notice whenever a
 * property is set, plus a collection type for such records.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PromedioInteres : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            // No equality check before raising, so assigning the same value still raises a notice.
            set
            {
                _id = value;
                this.RaisePropertyChange("Id");
            }
        }
        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                this.RaisePropertyChange("Clave");
            }
        }
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }
    }

    /// <summary>
    /// The collection reports its own adds and removals.
    /// </summary>
    public class ListaPromedioInteres : ObservableCollection<PromedioInteres> { }
}
