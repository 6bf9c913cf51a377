/*
 * An ObservableCollection of rptInformacionMedicaCompraUI with no members of its own; structural
 * changes raise CollectionChanged.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ListarptInformacionMedicaCompraUI : System.Collections.ObjectModel.ObservableCollection<rptInformacionMedicaCompraUI>
    {
    }
}
