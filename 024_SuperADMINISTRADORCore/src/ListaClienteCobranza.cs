/*
 * An observable collection of ClienteCobranza entries. The constructor starts it empty and adds
 * nothing beyond the base class.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaClienteCobranza : ObservableCollection<ClienteCobranza>
    {

        #region Constructor
        public ListaClienteCobranza()
        {
        } 
        #endregion 
    }
}
