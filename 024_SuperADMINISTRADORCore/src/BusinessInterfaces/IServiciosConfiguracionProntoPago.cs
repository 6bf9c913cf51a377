using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionProntoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionProntoPago : IGenericServices<ConfiguracionProntoPago, int>
    {
    }
}
