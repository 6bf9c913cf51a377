using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PrioridaddeSurtido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPrioridaddeSurtidoDAO : IGenericDAO<PrioridaddeSurtido, int>
    {
    }
}
