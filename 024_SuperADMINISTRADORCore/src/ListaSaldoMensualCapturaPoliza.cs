/*
 * A bindable list of monthly balance rows that raises change notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaSaldoMensualCapturaPoliza : ObservableCollection<SaldoMensualCapturaPoliza>
    {
    }
}
