/*
 * Holds a bindable expense category: an id, a numeric key, a name, an accounting account, a cost
 * center and a filter string. Every setter stores the value and then raises a change notification
 * with the matching property name. ListaGastoCategoria is an observable collection of these
 * categories.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class GastoCategoria : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// The account and the cost center are free text, and nothing here checks their format.
        /// </summary>
        private string _cuentaContable;
        private string _centroCosto;
        /// <summary>
        /// Stored as one string. Nothing in this class splits or interprets it.
        /// </summary>
        private string _filtroTipos;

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

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                _cuentaContable = value;
                RaisePropertyChange("CuentaContable");
            }
        }

        public string CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                RaisePropertyChange("CentroCosto");
            }
        }

        public string FiltroTipos
        {
            get { return _filtroTipos; }
            set
            {
                _filtroTipos = value;
                RaisePropertyChange("FiltroTipos");
            }
        }

    }

    public class ListaGastoCategoria : System.Collections.ObjectModel.ObservableCollection<GastoCategoria>
    {
    }
}
