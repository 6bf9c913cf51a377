using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionNotificacionInventario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionNotificacionInventario : IGenericServices<ConfiguracionNotificacionInventario, int>
    {
    }
}
