using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProduccionTurno entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProduccionTurnoDAO : IGenericDAO<ProduccionTurno, int>
    {
    }
}
