using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionAplicacionAnticipoCXP entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionAplicacionAnticipoCXP : IGenericServices<ConfiguracionAplicacionAnticipoCXP, int>
    {
    }
}
