using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionReceptor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionReceptorDAO : IGenericDAO<RetencionReceptor, int>
    {
    }
}
