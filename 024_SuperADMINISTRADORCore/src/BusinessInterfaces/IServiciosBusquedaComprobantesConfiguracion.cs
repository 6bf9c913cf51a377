using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BusquedaComprobantesConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosBusquedaComprobantesConfiguracion : IGenericServices<BusquedaComprobantesConfiguracion, int>
    {
    }
}
