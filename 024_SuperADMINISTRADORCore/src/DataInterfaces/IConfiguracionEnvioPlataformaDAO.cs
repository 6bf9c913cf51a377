using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionEnvioPlataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionEnvioPlataformaDAO : IGenericDAO<ConfiguracionEnvioPlataforma, int>
    {
    }
}
