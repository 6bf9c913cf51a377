/*
 * An ObservableCollection of DiarioCompraMovil records that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    public class ListaDiarioCompraMovil : ObservableCollection<DiarioCompraMovil> {
        public ListaDiarioCompraMovil() { }
    } // !class (ListaDiarioCompraMovil)
} // !namespace (SuperADMINISTRADOR.Core)
