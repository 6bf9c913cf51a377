using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LotesdeInventarioProduccionEnProceso entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILotesdeInventarioProduccionEnProcesoDAO : IGenericDAO<LotesdeInventarioProduccionEnProceso, int>
    {
    }
}
