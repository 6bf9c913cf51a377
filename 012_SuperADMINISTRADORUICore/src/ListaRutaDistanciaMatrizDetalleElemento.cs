/*
 * An ObservableCollection of RutaDistanciaMatrizDetalleElemento adding nothing; adds and removes
 * raise CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaRutaDistanciaMatrizDetalleElemento
        : ObservableCollection<RutaDistanciaMatrizDetalleElemento>
    {
    }
}
