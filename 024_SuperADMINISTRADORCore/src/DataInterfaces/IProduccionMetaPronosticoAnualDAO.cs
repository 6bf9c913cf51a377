using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProduccionMetaPronosticoAnual entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProduccionMetaPronosticoAnualDAO : IGenericDAO<ProduccionMetaPronosticoAnual, int>
    {
    }
}
