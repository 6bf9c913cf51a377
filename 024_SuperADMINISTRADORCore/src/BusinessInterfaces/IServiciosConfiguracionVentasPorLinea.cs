using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionVentasPorLinea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionVentasPorLinea : IGenericServices<ConfiguracionVentasPorLinea, int>
    {
    }
}
