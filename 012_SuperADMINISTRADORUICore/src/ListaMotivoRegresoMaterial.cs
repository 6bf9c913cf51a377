/*
 * An ObservableCollection of MotivoRegresoMaterial with no extra members; structural changes raise
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaMotivoRegresoMaterial : ObservableCollection<MotivoRegresoMaterial>
    {
    }
}
