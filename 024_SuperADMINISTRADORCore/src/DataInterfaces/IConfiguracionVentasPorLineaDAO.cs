using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionVentasPorLinea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionVentasPorLineaDAO : IGenericDAO<ConfiguracionVentasPorLinea, int>
    {
    }
}
