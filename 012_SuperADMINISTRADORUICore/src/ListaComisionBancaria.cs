#region

using System.Collections.ObjectModel;

#endregion

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Coleccion observable de Comisiones Bancarias
    /// </summary>
    public class ListaComisionBancaria : ObservableCollection<ComisionBancaria>
    {
    }
}
