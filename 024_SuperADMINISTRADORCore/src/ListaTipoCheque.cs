/*
 * Observable collection of TipoCheque items raising change events when edited.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.Core
{
    public class ListaTipoCheque : ObservableCollection<TipoCheque>
    {
        public ListaTipoCheque() { }
    }
}
