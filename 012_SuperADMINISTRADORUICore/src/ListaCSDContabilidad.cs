/*
 * Observable collection of CSDContabilidad items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCSDContabilidad:ObservableCollection<CSDContabilidad>
    {
        public ListaCSDContabilidad()
        {
        }
    }
}
