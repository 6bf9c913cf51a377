using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// ListaResultadoExportarReporteCFD.
    /// </summary>
    public class ListaResultadoExportarReporteCFD : ObservableCollection<ResultadoExportarReporteCFD>
    {
    }
}
