using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionLlamadas entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionLlamadasDAO : IGenericDAO<ConfiguracionLlamadas, int>
    {
    }
}
