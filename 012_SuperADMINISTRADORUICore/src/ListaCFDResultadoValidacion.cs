/*
 * Named ObservableCollection of CFDResultadoValidacion rows, which raises collection-change events
 * on add, remove and replace.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    #region Clases

    #region ListaCFDResultadoValidacion
    public class ListaCFDResultadoValidacion : ObservableCollection<CFDResultadoValidacion>
    {
        #region Constructores
        public ListaCFDResultadoValidacion()
        {
        }
        #endregion
    }
    #endregion

    #endregion
}
