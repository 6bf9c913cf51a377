#region

using System.Collections.ObjectModel;

#endregion

namespace SuperADMINISTRADOR.Core
{
    #region

    #endregion

    /// <summary>
    /// Collection para tarifas de ISR
    /// </summary>
    public class ListaTarifaISR: ObservableCollection<TarifaISR>
    {
    }
}
