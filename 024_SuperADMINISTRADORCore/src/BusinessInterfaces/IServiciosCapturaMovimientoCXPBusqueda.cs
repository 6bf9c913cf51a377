using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturaMovimientoCXPBusqueda entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCapturaMovimientoCXPBusqueda : IGenericServices<CapturaMovimientoCXPBusqueda, int>
    {
    }
}
