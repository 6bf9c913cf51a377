using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionOrdenTrabajo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionOrdenTrabajoDAO : IGenericDAO<ConfiguracionOrdenTrabajo, int>
    {
    }
}
