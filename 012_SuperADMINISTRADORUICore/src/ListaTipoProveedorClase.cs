/*
 * Observable collection of TipoProveedorClase entries.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTipoProveedorClase : ObservableCollection<TipoProveedorClase>
    {
    }
}
