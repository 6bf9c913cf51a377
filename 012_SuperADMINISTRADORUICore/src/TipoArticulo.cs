/*
 * Bindable lookup entry with an id, a numeric key, a name and an account code kept as a string;
 * every setter raises a change notification with its property name.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoArticulo : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _cuentaContable;

        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }
        public string CuentaContable { get { return _cuentaContable; } set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); } }

        public TipoArticulo()
        {
        }

        public TipoArticulo(int id)
        {
            // Sets Id through its property, so the Id notification fires while constructing; the
            // other values stay null or zero.
            Id = id;
        }
    }

    public class ListaTipoArticulo : ObservableCollection<TipoArticulo>
    {
    }
}
