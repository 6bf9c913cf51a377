using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionTraspasoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionTraspasoPago : IGenericServices<ConfiguracionTraspasoPago, int>
    {
    }
}
