using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCompraVehiculosTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCompraVehiculosTipo : IGenericServices<TipoCompraVehiculosTipo, int>
    {
    }
}
