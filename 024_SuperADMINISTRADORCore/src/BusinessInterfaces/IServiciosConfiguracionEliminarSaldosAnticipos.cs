using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionEliminarSaldosAnticipos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionEliminarSaldosAnticipos : IGenericServices<ConfiguracionEliminarSaldosAnticipos, int>
    {
    }
}
