/*
 * Pairs an integer Id with one CuentaContableCombo, and both setters call the inherited
 * RaisePropertyChange. ListaCuentaAgupa gathers these pairs in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaAgupa : PropertyChange
    {
        private int _id;
        private CuentaContableCombo _cuentaContableAgrupa;

        public CuentaAgupa() { }



        #region Propiedades

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public CuentaContableCombo CuentaContableAgrupa
        {
            get { return _cuentaContableAgrupa; }
            set
            {
                // Called on every assignment, even of an equal value or null. The string passed
                // must match the property name, so renaming the property needs the literal changed
                // too.
                _cuentaContableAgrupa = value;
                RaisePropertyChange("CuentaContableAgrupa");
            }
        }

        #endregion Propiedades

    }
    public class ListaCuentaAgupa : ObservableCollection<CuentaAgupa> { }

}
