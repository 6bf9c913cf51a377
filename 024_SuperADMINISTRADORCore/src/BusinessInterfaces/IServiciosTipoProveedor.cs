using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoProveedor : IGenericServices<TipoProveedor, int>
    {
    }
}
