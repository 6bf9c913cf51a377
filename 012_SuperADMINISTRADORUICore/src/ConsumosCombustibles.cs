/*
 * Declares a class whose only member is an empty constructor, along with an ObservableCollection
 * of that class.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConsumosCombustibles
    {
        public ConsumosCombustibles()
        {
            
        }
    }
    public class ListaConsumosCombustibles : ObservableCollection<ConsumosCombustibles>
    {
        
    }
}
