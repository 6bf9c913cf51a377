using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.TipoCompraVehiculos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCompraVehiculos : IGenericServices<Core.TipoCompraVehiculos, int>
    {
    }
}
