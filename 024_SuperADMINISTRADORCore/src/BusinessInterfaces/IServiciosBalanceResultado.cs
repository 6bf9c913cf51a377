using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BalanceResultado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosBalanceResultado : IGenericServices<BalanceResultado, int>
    {
    }
}
