using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ReimpresionComprobanteVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosReimpresionComprobanteVenta : IGenericServices<ReimpresionComprobanteVenta, int>
    {
    }
}
