/*
 * Observable collection of survey answers that raises change notifications on add and remove.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaEncuestasSatisfaccionEntrega : ObservableCollection<EncuestasSatisfaccionEntrega>
    {
    }
}
