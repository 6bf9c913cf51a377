using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturaMovimientoCXCBusqueda entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCapturaMovimientoCXCBusqueda : IGenericServices<CapturaMovimientoCXCBusqueda, int>
    {
    }
}
