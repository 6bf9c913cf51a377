/*
 * Named observable collection of Operador items that adds no members.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaOperador : ObservableCollection<Operador>
    {
    }
}
