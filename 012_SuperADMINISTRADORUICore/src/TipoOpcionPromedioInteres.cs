/*
 * Holds an option entry with an Id, an integer Clave and a Nombre, and each setter raises a change
 * notification named after its property. The list class holds these entries for binding.
 */
namespace SuperADMINISTRADOR.UI.Core
{

    public class TipoOpcionPromedioInteres : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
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
    /// <summary>
    /// There is only the implicit parameterless constructor, so entries are built by setting
    /// properties one by one.
    /// </summary>
    public class ListaTipoOpcionPromedioInteres : System.Collections.ObjectModel.ObservableCollection<TipoOpcionPromedioInteres>
    {

    }
}
