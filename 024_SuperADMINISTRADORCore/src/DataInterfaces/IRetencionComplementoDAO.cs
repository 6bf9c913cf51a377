using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionComplemento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionComplementoDAO : IGenericDAO<RetencionComplemento, int>
    {
    }
}
