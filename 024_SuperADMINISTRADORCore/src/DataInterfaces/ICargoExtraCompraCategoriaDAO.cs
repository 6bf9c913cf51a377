using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CargoExtraCompraCategoria entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICargoExtraCompraCategoriaDAO : IGenericDAO<CargoExtraCompraCategoria, int>
    {
    }
}
