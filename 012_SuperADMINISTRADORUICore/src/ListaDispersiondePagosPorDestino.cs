/*
 * ObservableCollection of DispersiondePagosPorDestino rows that reports additions and removals;
 * its constructor adds no behavior.
 */
using System.Collections.ObjectModel;

using SIE.Base.Log;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaDispersiondePagosPorDestino : ObservableCollection<DispersiondePagosPorDestino>
    {
        #region Constructor
        public ListaDispersiondePagosPorDestino()
        {
            
        }
        #endregion    
    }
}
