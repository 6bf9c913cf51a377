using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EspecialProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEspecialProveedor : IGenericServices<EspecialProveedor, int>
    {
    }
}
