using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionCerrarSaldos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionCerrarSaldosDAO : IGenericDAO<ConfiguracionCerrarSaldos, int>
    {
    }
}
