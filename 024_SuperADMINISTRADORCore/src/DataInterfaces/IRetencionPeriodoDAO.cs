using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionPeriodo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionPeriodoDAO : IGenericDAO<RetencionPeriodo, int>
    {
    }
}
