using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionDiot entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionDiotDAO : IGenericDAO<ConfiguracionDiot, int>
    {
    }
}
