using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionAplicacionAnticipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionAplicacionAnticipoDAO : IGenericDAO<ConfiguracionAplicacionAnticipo, int>
    {
    }
}
