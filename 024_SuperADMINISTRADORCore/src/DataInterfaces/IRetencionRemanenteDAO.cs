using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionRemanente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionRemanenteDAO : IGenericDAO<RetencionRemanente, int>
    {
    }
}
