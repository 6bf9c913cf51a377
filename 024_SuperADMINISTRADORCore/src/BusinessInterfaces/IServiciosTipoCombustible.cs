using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCombustible entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCombustible : IGenericServices<TipoCombustible, int>
    {
    }
}
