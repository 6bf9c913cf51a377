using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionAplicacionAnticipoCXP entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionAplicacionAnticipoCXPDAO : IGenericDAO<ConfiguracionAplicacionAnticipoCXP, int>
    {
    }
}
