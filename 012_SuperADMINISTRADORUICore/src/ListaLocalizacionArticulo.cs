/*
 * Observable list of article locations that reports each add, removal or replacement to bound
 * views.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaLocalizacionArticulo : ObservableCollection<LocalizacionArticulo>
    {
        public ListaLocalizacionArticulo() { }
    }
}
