/*
 * Defines TipoRubro with Id, Clave and Nombre, each setter storing the value then calling
 * RaisePropertyChange with the property's name, and ListaTipoRubro as an observable collection of
 * them.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoRubro : PropertyChange
    {
        public TipoRubro()
        {

        }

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

    public class ListaTipoRubro : ObservableCollection<TipoRubro>
    {
    }
}
