using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionEmisor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionEmisorDAO : IGenericDAO<RetencionEmisor, int>
    {
    }
}
