/*
 * Observable list of ArchivoLayoutTransferencia items; adding, removing or replacing one raises
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaArchivoLayoutTransferencia : ObservableCollection<ArchivoLayoutTransferencia>
    {
        public ListaArchivoLayoutTransferencia()
        {
        }
    }
}
