using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProduccionUnitariaArticulosComponentes entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProduccionUnitariaArticulosComponentesDAO : IGenericDAO<ProduccionUnitariaArticulosComponentes, int>
    {
    }
}
