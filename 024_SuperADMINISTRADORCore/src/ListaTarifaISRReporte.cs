#region

using System.Collections.ObjectModel;

#endregion

namespace SuperADMINISTRADOR.Core
{
    #region

    #endregion

    /// <summary>
    /// Collection para el reporte de tarifas de ISR
    /// </summary>
    public class ListaTarifaISRReporte: ObservableCollection<TarifaISRReporte>
    {
    }
}
