/*
 * Observable collection of c_MotivosCancelacion items that notifies bound views when items are
 * added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaMotivosCancelacion : ObservableCollection<c_MotivosCancelacion>
    {
        public ListaMotivosCancelacion()
        { }
    }
    
}
