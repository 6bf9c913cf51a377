/*
 * An ObservableCollection of TipoTarjeta with only a parameterless constructor.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    public class ListaTipoTarjeta : ObservableCollection<TipoTarjeta> {
        public ListaTipoTarjeta() { }
    } // !class (ListaTipoTarjeta)
} // !namespace (SuperADMINISTRADOR.Core)
