using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCreditoOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCreditoOportunidad : IGenericServices<TipoCreditoOportunidad, int>
    {
    }
}
