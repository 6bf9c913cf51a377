using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionDividOUtil entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionDividOUtilDAO : IGenericDAO<RetencionDividOUtil, int>
    {
    }
}
