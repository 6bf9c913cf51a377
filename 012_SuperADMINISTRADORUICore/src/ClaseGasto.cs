/*
 * Describes an expense class with a numeric id and key plus name, ledger account and cost-centre
 * strings, and offers an observable list of them; each setter stores the value and notifies
 * through RaisePropertyChange.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ClaseGasto : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _cuentaContable;
        private string _centroCosto;

        #region PROPIEDADES

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; RaisePropertyChange("CentroCosto"); }
        }

        #endregion

        #region CONSTRUCTORES

        public ClaseGasto() { }
        /// <summary>
        /// Assigns through the Id property rather than the field, so a change notification for "Id"
        /// is raised during construction; new ClaseGasto(5) leaves Id at 5 and every other member
        /// at its default (Clave 0, strings null).
        /// </summary>
        public ClaseGasto(int id) { Id = id; }

        #endregion
    }

    public class ListaClaseGasto : System.Collections.ObjectModel.ObservableCollection<ClaseGasto> { }
}
