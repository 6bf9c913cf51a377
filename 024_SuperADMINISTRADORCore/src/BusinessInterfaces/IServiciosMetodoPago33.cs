using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MetodoPago33 entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosMetodoPago33 : IGenericServices<MetodoPago33, System.Int32>
    {
    }
}
