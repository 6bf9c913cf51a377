/*
 * Holds an Id, a numeric Clave and a Nombre for one seller bonus unit. Each setter stores the
 * value and passes the property name to RaisePropertyChange, and the list class collects these
 * records for binding.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class BonoVendedorUnidad : PropertyChange 
    {
        public BonoVendedorUnidad()
        { }

        int _id;
        public int Id
        {
            get { return _id; }
            set 
            { 
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave is kept apart from Id; nothing here checks either for uniqueness.
        /// </summary>
        int _clave;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        string _nombre;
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

    public class ListaBonoVendedorUnidad : ObservableCollection<BonoVendedorUnidad>
    { }

}
