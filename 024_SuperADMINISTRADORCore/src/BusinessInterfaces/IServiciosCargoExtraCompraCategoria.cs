using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CargoExtraCompraCategoria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCargoExtraCompraCategoria : IGenericServices<CargoExtraCompraCategoria, int>
    {
    }
}
