using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrigenDestino entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrigenDestinoDAO : IGenericDAO<OrigenDestino, int>
    {
    }
}
