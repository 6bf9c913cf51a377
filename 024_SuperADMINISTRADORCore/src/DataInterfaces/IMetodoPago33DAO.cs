using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MetodoPago33 entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMetodoPago33DAO : IGenericDAO<MetodoPago33, int>
    {
    }
}
