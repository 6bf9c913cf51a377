/*
 * Observable collection of Deposito raising CollectionChanged on add, remove or replace.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaDeposito:ObservableCollection<Core.Deposito>
    {
    }
}
