/*
 * Observable collection of TraspasoTransito objects, with nothing beyond an empty public
 * constructor.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTraspasoTransito : ObservableCollection<TraspasoTransito>
    {
        #region Constructores
        public ListaTraspasoTransito()
        {

        }
        #endregion
    }
}
