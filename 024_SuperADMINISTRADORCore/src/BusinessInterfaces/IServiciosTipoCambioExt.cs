using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCambioExt entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCambioExt : IGenericServices<TipoCambioExt, int>
    {
    }
}
