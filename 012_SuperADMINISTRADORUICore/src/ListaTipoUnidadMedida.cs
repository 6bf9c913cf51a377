/*
 * ObservableCollection of TipoUnidadMedida, so bound lists see additions and removals.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTipoUnidadMedida : ObservableCollection<TipoUnidadMedida>
    {
    }
}
