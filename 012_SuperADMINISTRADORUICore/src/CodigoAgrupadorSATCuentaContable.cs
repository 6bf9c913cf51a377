/*
 * Holds one Id, Clave and Nombre entry, with a matching ObservableCollection for lists. Each
 * setter stores the value first and then calls RaisePropertyChange with the property's name, so
 * anything that call triggers already reads the new value.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CodigoAgrupadorSATCuentaContable : PropertyChange
    {
        private Int32 _id;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private string _clave;

        public string Clave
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

    }

    public class ListaCodigoAgrupadorSATCuentaContable : ObservableCollection<CodigoAgrupadorSATCuentaContable> { }
}
