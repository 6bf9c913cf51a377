using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionCerrarSaldos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionCerrarSaldos : IGenericServices<ConfiguracionCerrarSaldos, int>
    {
    }
}
