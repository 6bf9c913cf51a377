#region

using System.Collections.ObjectModel;

#endregion

namespace SuperADMINISTRADOR.Core
{
    #region

    #endregion

    /// <summary>
    /// Collection para límites de rutas
    /// </summary>
    public class ListaRutaDistanciaLimites: ObservableCollection<RutaDistanciaLimites>
    {
    }
}
