using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Pais entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPais : IGenericServices<Pais, int>
    {
    }
}
