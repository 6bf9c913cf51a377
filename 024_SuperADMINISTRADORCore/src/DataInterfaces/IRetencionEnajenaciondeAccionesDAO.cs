using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionEnajenaciondeAcciones entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionEnajenaciondeAccionesDAO : IGenericDAO<RetencionEnajenaciondeAcciones, int>
    {
    }
}
