/*
 * Holds an expense-type catalog entry: Id, integer Clave, Nombre, and CuentaContable and
 * CentroCosto strings. Each setter stores the value and raises a change notification named after
 * its property. The list class gives an observable collection for binding.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoGasto : PropertyChange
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

        /// <summary>
        /// CuentaContable and CentroCosto are free-form strings. No format or validation is
        /// applied, and an empty string and null stay distinct.
        /// </summary>
        private string _cuentaContable;
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        private string _centroCosto;
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; RaisePropertyChange("CentroCosto"); }
        }

        public TipoGasto()
        {
        }

        /// <summary>
        /// Presets only Id through its setter. Clave reads 0 and the three strings read null until
        /// they are set.
        /// </summary>
        public TipoGasto(int id)
        {
            this.Id = id;
        }
    }
    public class ListaTipoGasto : System.Collections.ObjectModel.ObservableCollection<TipoGasto>
    {
    }
}
