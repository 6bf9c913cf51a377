/*
 * Typed ObservableCollection of cp_DocumentoAduanero; it adds nothing, but notifies listeners when
 * items change.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class Listacp_DocumentoAduanero : ObservableCollection<cp_DocumentoAduanero>
    {

    }
}
