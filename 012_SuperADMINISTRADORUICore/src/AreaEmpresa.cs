/*
 * Holds one area record with id, Clave and name, each setter raising a change notification under
 * its property name; ListaAreaEmpresa keeps them in an observable list for binding.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class AreaEmpresa : PropertyChange {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }
    }

    public class ListaAreaEmpresa : ObservableCollection<AreaEmpresa>
    {
    }
}
