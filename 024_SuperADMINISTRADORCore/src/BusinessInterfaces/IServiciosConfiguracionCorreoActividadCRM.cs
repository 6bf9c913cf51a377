using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionCorreoActividadCRM entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionCorreoActividadCRM : IGenericServices<ConfiguracionCorreoActividadCRM, int>
    {
    }
}
