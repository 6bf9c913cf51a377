using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AddendaInbursa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAddendaInbursaDAO : IGenericDAO<AddendaInbursa, int>
    {
    }
}
