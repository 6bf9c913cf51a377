/*
 * Observable collection of TipoTarjetaParaPuntos entries that raises change notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaTipoTarjetaParaPuntos : ObservableCollection<TipoTarjetaParaPuntos>
    {
    }
}
