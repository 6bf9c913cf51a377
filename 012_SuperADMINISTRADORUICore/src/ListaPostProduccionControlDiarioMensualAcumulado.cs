/*
 * Declares an observable list of PostProduccionControlDiarioMensualAcumulado items that adds no
 * members.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPostProduccionControlDiarioMensualAcumulado : ObservableCollection<PostProduccionControlDiarioMensualAcumulado>
    {
    }
}
