using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AgrupadorArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAgrupadorArticulo : IGenericServices<AgrupadorArticulo, int>
    {
    }
}
