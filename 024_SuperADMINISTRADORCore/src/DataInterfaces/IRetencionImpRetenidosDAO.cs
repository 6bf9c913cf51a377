using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionImpRetenidos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionImpRetenidosDAO : IGenericDAO<RetencionImpRetenidos, int>
    {
    }
}
