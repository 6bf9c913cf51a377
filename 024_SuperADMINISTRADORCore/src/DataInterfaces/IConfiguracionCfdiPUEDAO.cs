using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionCfdiPUE entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionCfdiPUEDAO : IGenericDAO<ConfiguracionCfdiPUE, int>
    {
    }
}
