using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProduccionUnitariaCostoDirectoIndirecto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProduccionUnitariaCostoDirectoIndirectoDAO : IGenericDAO<ProduccionUnitariaCostoDirectoIndirecto, int>
    {
    }
}
