using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for UnidadMedidaComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosUnidadMedidaComercioExterior : IGenericServices<UnidadMedidaComercioExterior, int>
    {
    }
}
