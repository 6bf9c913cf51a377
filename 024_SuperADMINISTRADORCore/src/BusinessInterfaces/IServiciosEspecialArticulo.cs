using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EspecialArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEspecialArticulo : IGenericServices<EspecialArticulo, int>
    {
    }
}
