using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionOrdenTrabajo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionOrdenTrabajo : IGenericServices<ConfiguracionOrdenTrabajo, int>
    {
    }
}
