/*
 * Holds an Id, integer Clave and Nombre catalogue entry. Each setter stores its value and then
 * calls RaisePropertyChange with the property's name, and ListaTipoTarjeta is its observable
 * collection type.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoTarjeta : PropertyChange
    {
        public TipoTarjeta()
        { }

        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
    }

    public class ListaTipoTarjeta : ObservableCollection<TipoTarjeta>
    {

    }
}
