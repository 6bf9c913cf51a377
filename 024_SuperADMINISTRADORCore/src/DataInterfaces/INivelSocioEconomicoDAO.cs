using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for NivelSocioEconomico entities keyed by int; only the generic operations.
    /// </summary>
    public interface INivelSocioEconomicoDAO : IGenericDAO<NivelSocioEconomico, int>
    {
    }
}
