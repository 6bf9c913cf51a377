/*
 * Observable list of account tree nodes whose CountItems totals the nodes at every depth.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaItemCuentaContable : ObservableCollection<ItemCuentaContable>
    {        
        /// <summary>
        /// Adds Count to each item's own CountItems recursively, so every Detalle must be non-null;
        /// two items holding three leaves between them give 5.
        /// </summary>
        public int CountItems
        {
            get
            {
                int cantidad = this.Count;
                cantidad += this.Select(f => f.Detalle.CountItems).Sum();
                return cantidad;
            }
            set 
            { 
            }
        }
    }
}
