/*
 * ObservableCollection of TransferenciaBancaria, so bound lists see additions and removals.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTransferenciaBancaria : ObservableCollection<TransferenciaBancaria>
    {
    }
}
