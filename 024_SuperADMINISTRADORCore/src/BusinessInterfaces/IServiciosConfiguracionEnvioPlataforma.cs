using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionEnvioPlataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionEnvioPlataforma : IGenericServices<ConfiguracionEnvioPlataforma, int>
    {
    }
}
