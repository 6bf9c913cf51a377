using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoCargaAdicionalEntradaVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoCargaAdicionalEntradaVehiculoDAO : IGenericDAO<ConceptoCargaAdicionalEntradaVehiculo, int>
    {
    }
}
