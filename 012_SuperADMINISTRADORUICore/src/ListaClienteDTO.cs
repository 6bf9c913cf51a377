/*
 * An ObservableCollection of ClienteDTO adding no members; adds, removes and clears raise
 * CollectionChanged.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaClienteDTO : System.Collections.ObjectModel.ObservableCollection<ClienteDTO> {}
}
