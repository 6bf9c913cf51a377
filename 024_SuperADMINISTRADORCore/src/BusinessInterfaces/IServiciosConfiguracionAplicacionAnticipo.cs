using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionAplicacionAnticipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionAplicacionAnticipo : IGenericServices<ConfiguracionAplicacionAnticipo, int>
    {
    }
}
