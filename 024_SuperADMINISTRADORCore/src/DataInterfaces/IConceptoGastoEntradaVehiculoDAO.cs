using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoGastoEntradaVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoGastoEntradaVehiculoDAO : IGenericDAO<ConceptoGastoEntradaVehiculo, int>
    {
    }
}
