using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionNotificacionInventario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionNotificacionInventarioDAO : IGenericDAO<ConfiguracionNotificacionInventario, int>
    {
    }
}
