/*
 * Observable list of BancosEmpresa rows; adding or removing one raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaBancosEmpresa : ObservableCollection<BancosEmpresa>
    {
        public ListaBancosEmpresa()
        {
        }
    }
}
