using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Chequera entities keyed by int; only the generic operations.
    /// </summary>
    public interface IChequeraDAO : IGenericDAO<Chequera, int>
    {
    }
}
