using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionTotales entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionTotalesDAO : IGenericDAO<RetencionTotales, int>
    {
    }
}
