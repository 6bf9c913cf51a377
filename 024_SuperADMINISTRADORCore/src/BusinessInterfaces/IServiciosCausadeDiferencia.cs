using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CausadeDiferencia entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCausadeDiferencia : IGenericServices<CausadeDiferencia, int>
    {
    }
}
