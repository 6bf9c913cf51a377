/*
 * Observable collection types for carta porte trailers, transported quantities and goods items,
 * raising change events for bound views.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core.CartaPorte {
    public class ListaCartaPorteRemolque : ObservableCollection<CartaPorteRemolque> { }
    public class ListaCartaPorteCantidadTransporta : ObservableCollection<CartaPorteCantidadTransporta> { }
    public class ListaCartaPorteMercancia : ObservableCollection<CartaPorteMercancia> { }
}
