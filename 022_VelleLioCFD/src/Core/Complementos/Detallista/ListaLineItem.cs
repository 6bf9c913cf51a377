/*
 * Names a collection of lineItem objects without adding members to ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    public class ListaLineItem : ObservableCollection<lineItem>
    {
    }
}
