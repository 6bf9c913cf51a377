/*
 * An ObservableCollection of Prestamo objects that has only an empty constructor.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPrestamo : System.Collections.ObjectModel.ObservableCollection<Prestamo>
    {
        public ListaPrestamo()
        {

        }

    }
}
