/*
 * Observable collection of SaldoMensualCapturaPoliza; raises notifications when items are added,
 * removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaSaldoMensualCapturaPoliza : ObservableCollection<SaldoMensualCapturaPoliza>
    {
        public ListaSaldoMensualCapturaPoliza() { }
    }
}
