using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionEliminarSaldosAnticipos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionEliminarSaldosAnticiposDAO : IGenericDAO<ConfiguracionEliminarSaldosAnticipos, int>
    {
    }
}
