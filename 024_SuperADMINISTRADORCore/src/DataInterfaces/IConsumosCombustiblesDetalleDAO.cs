using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConsumosCombustiblesDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConsumosCombustiblesDetalleDAO : IGenericDAO<ConsumosCombustiblesDetalle, int>
    {
    }
}
