using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.BalanceResultadoNivel entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosBalanceResultadoNivel : IGenericServices<SuperADMINISTRADOR.Core.BalanceResultadoNivel, int>
    {
    }
}
