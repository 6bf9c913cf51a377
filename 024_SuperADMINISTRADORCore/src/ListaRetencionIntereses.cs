/*
 * An observable collection of RetencionIntereses records that starts empty. Each change raises
 * CollectionChanged for bound views.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaRetencionIntereses : ObservableCollection<RetencionIntereses>
    {
        #region Constructor
        public ListaRetencionIntereses()
        {

        } 
        #endregion
    }
}
