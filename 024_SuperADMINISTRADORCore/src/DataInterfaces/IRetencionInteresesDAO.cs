using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionIntereses entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionInteresesDAO : IGenericDAO<RetencionIntereses, int>
    {
    }
}
