using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionAplicacionCRM entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionAplicacionCRMDAO : IGenericDAO<ConfiguracionAplicacionCRM, int>
    {
    }
}
