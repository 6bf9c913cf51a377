using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_ClaveUnidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_ClaveUnidad : IGenericServices<c_ClaveUnidad, int>
    {
    }
}
