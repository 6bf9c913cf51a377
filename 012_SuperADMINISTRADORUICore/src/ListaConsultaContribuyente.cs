/*
 * Named ObservableCollection of ConsultaContribuyente rows. Adding, removing or replacing an item
 * raises a collection-change event.
 */
using System.Collections.ObjectModel;
    
namespace SuperADMINISTRADOR.UI.Core
{
    #region Clases

    #region ListaConsultaContribuyente
    public class ListaConsultaContribuyente : System.Collections.ObjectModel.ObservableCollection<ConsultaContribuyente>
    {
        #region Constructores
        public ListaConsultaContribuyente()
        {
        }
        #endregion
    }
    #endregion

    #endregion
}
