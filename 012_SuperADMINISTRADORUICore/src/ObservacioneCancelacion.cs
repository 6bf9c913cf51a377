/*
 * A plain Id and Nombre pair with no change notification, so edits to an item's fields don't reach
 * bindings. Only adding or removing items in ListaObservacionCancelacion is reported.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    
    public class ObservacionCancelacion
    {
        private int _id;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class ListaObservacionCancelacion : ObservableCollection<ObservacionCancelacion>
    {
    }

}
