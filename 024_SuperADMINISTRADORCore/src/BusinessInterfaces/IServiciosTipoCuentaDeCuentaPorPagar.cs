using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCuentaDeCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCuentaDeCuentaPorPagar : IGenericServices<TipoCuentaDeCuentaPorPagar, int>
    {
    }
}
