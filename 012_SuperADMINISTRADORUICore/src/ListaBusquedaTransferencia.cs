/*
 * Observable list of BusquedaTransferencia objects, adding no behaviour to ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    public class ListaBusquedaTransferencia : ObservableCollection<BusquedaTransferencia>
    {
        #region Constructor
        public ListaBusquedaTransferencia()
            : base()
        { 
        }
 	#endregion
    }
}
