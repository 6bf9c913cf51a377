using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionesFotografia entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionesFotografiaDAO : IGenericDAO<ConfiguracionesFotografia, int>
    {
    }
}
