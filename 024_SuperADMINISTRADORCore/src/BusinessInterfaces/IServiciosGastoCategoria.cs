using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for GastoCategoria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosGastoCategoria : IGenericServices<GastoCategoria, int>
    {
    }
}
