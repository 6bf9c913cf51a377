using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCuentaPorCobrar : IGenericServices<SuperADMINISTRADOR.Core.TipoCuentaPorCobrar, int>
    {
    }
}
