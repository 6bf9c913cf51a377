using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionSMTP entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionSMTPDAO : IGenericDAO<ConfiguracionSMTP, int>
    {
    }
}
