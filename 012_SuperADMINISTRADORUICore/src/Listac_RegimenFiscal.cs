/*
 * Typed ObservableCollection of c_RegimenFiscal that adds no members.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Listac_RegimenFiscal : ObservableCollection<c_RegimenFiscal>
    {
    }
}
