using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstatusProduccion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstatusProduccionDAO : IGenericDAO<EstatusProduccion, int>
    {
    }
}
