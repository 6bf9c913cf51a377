/*
 * Holds one detail row of a yearly comparative balance (an id, a name and an account text) and
 * defines an observable list of such rows. Each setter stores the value and then calls
 * RaisePropertyChange with the property name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class BalanceComparativoAnualDetalle : PropertyChange
    {
        
        private int _id;
        private string _nombre;
        private string _cuentas;

        public BalanceComparativoAnualDetalle() { }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }


        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        /// <summary>
        /// Cuentas is kept as one free string, and nothing here splits or checks it.
        /// </summary>
        public string Cuentas
        {
            get { return _cuentas; }
            set { _cuentas = value; RaisePropertyChange("Cuentas"); }
        }
    }

    public class ListaBalanceComparativoAnualDetalle : System.Collections.ObjectModel.ObservableCollection<BalanceComparativoAnualDetalle>
    {
        public ListaBalanceComparativoAnualDetalle() { }
    }
}
