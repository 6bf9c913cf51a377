using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for LotesdeInventarioProduccionEnProceso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosLotesdeInventarioProduccionEnProceso : IGenericServices<LotesdeInventarioProduccionEnProceso, int>
    {
    }
}
