/*
 * Holds a bindable catalog entry for an accounting account type: an id, a numeric key and a name.
 * Each setter stores the value and then raises a change notification with the matching property
 * name. ListaTipoCuentaContable collects these entries in an observable collection.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCuentaContable : PropertyChange
    {
        private int _id;
        private int _clave;
        /// <summary>
        /// There is no constructor, so Nombre starts as null.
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

    public class ListaTipoCuentaContable : System.Collections.ObjectModel.ObservableCollection<TipoCuentaContable>
    {
    }
}
