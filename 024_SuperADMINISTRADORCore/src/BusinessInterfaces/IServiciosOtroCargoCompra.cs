using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OtroCargoCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOtroCargoCompra : IGenericServices<OtroCargoCompra, int>
    {
    }
}
