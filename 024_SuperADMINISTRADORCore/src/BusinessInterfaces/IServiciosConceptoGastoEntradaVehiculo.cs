using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConceptoGastoEntradaVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConceptoGastoEntradaVehiculo : IGenericServices<ConceptoGastoEntradaVehiculo, int>
    {
    }
}
