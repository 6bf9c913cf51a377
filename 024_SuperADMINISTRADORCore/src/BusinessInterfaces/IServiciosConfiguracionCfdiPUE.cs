using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionCfdiPUE entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionCfdiPUE : IGenericServices<ConfiguracionCfdiPUE, int>
    {
    }
}
