using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstatusChequePagare entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstatusChequePagareDAO : IGenericDAO<EstatusChequePagare, int>
    {
    }
}
