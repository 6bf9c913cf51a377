using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LotesdeInventarioFisico entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILotesdeInventarioFisicoDAO : IGenericDAO<LotesdeInventarioFisico, int>
    {
    }
}
