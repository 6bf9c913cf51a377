/*
 * Typed ObservableCollection of ClavePedimentoComercioExterior; it adds nothing, but notifies
 * listeners when items change.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    public class ListaClavePedimentoComercioExterior : ObservableCollection<ClavePedimentoComercioExterior>
    { }
}
