using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoCuenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoCuenta : IGenericServices<EstadoCuenta, int>
    {
    }
}
