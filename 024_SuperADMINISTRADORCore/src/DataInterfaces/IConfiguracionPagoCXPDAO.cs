using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionPagoCXP entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionPagoCXPDAO : IGenericDAO<ConfiguracionPagoCXP, int>
    {
    }
}
