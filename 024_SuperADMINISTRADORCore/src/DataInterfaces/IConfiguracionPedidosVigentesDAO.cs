using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionPedidosVigentes entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionPedidosVigentesDAO : IGenericDAO<ConfiguracionPedidosVigentes, int>
    {
    }
}
