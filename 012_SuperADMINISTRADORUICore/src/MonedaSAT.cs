/*
 * Holds a bindable catalog entry with a numeric Id and string Clave and Nombre, and provides an
 * observable collection type so lists of these entries can be bound to a view.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class MonedaSAT : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            // Every setter calls RaisePropertyChange with its own property name as a literal, even
            // when the new value equals the old one, so a rename must change the string as well.
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }        
    }
    public class ListaMonedaSAT : System.Collections.ObjectModel.ObservableCollection<MonedaSAT>
    {
    }
}
