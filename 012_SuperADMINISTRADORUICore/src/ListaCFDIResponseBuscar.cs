using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// CFDIResponseBuscar.
    /// </summary>
    public class ListaCFDIResponseBuscar : ObservableCollection<CFDIResponseBuscar>
    {
    }
}
