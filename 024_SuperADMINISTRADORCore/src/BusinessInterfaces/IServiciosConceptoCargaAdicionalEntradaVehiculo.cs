using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConceptoCargaAdicionalEntradaVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConceptoCargaAdicionalEntradaVehiculo : IGenericServices<ConceptoCargaAdicionalEntradaVehiculo, int>
    {
    }
}
