using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProduccionProgramar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProduccionProgramarDAO : IGenericDAO<ProduccionProgramar, int>
    {
    }
}
