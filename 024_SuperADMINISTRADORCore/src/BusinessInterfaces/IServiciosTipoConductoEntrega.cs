using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoConductoEntrega entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoConductoEntrega : IGenericServices<TipoConductoEntrega, int>
    {
    }
}
