/*
 * A collection of AcumuladoMensualCXC rows that notifies listeners when items are added, removed
 * or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaAcumuladoMensualCXC : ObservableCollection<AcumuladoMensualCXC>
    {
    }
}
