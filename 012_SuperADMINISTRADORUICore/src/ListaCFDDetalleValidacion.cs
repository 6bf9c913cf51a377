using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// CFDDetalleValidacion
    /// </summary>
    public class ListaCFDDetalleValidacion : ObservableCollection<CFDDetalleValidacion>
    {
    }
}
