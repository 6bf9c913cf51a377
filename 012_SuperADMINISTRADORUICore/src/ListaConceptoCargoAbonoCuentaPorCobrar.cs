/*
 * ObservableCollection of ConceptoCargoAbonoCuentaPorCobrar items that adds only an empty
 * constructor to its base.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaConceptoCargoAbonoCuentaPorCobrar : ObservableCollection<ConceptoCargoAbonoCuentaPorCobrar>
    {
        #region Constructor
        public ListaConceptoCargoAbonoCuentaPorCobrar()
        {
            
        }
        #endregion
    }
}
