/*
 * Describes an accounts-payable account type with id, Clave, name and ImporteTomar text, each
 * setter raising a notification under its property name; CuentaDeCuentaPorPagar holds one, and
 * ListaTipoCuentaDeCuentaPorPagar lists them for binding.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCuentaDeCuentaPorPagar : PropertyChange
    {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        private string _importeTomar;
        public string ImporteTomar { get { return _importeTomar; } set { _importeTomar = value; RaisePropertyChange("ImporteTomar"); } }
    }

    public class ListaTipoCuentaDeCuentaPorPagar : ObservableCollection<TipoCuentaDeCuentaPorPagar>
    {

    }

}
