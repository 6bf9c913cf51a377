using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoVenta : IGenericServices<TipoVenta, int>
    {
    }
}
