using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoDescuento : IGenericServices<TipoDescuento, int>
    {
    }
}
