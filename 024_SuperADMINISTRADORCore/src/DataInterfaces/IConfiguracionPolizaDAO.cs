using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionPoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionPolizaDAO : IGenericDAO<ConfiguracionPoliza, int>
    {
    }
}
