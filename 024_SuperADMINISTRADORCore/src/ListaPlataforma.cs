/*
 * Declares empty ObservableCollection subclasses that give each shipment child record type a named
 * list with the base change notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaSucursalFinalDestino : ObservableCollection<SucursalFinalDestino>
    {
    }

    public class ListaHistoricoModificacionesEnvioPlataforma : ObservableCollection<HistoricoModificacionesEnvioPlataforma>
    {
    }

    public class ListaVentasRelacionadas : ObservableCollection<VentasRelacionadas>
    {
    }

    public class ListaComprasRelacionadas : ObservableCollection<ComprasRelacionadas>
    {
    }

    public class ListaMercanciaRepartidaSucursales : ObservableCollection<MercanciaRepartidaSucursales>
    {
    }
}
