/*
 * ObservableCollection of cp_ClaveProdSTCC items with no added members; it raises
 * CollectionChanged on each add or removal.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Listacp_ClaveProdSTCC : ObservableCollection<cp_ClaveProdSTCC>
    {
    }
}
