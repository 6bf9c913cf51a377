/*
 * Names a collection type for DoctoRelacionado entries without adding members to
 * ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace VelleLio.CFD.Core.Complementos.Pagos
{
    public class ListDoctoRelacionado : ObservableCollection<DoctoRelacionado>
    {
    }
}
