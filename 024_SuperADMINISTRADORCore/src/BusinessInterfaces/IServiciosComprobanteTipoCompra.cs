using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComprobanteTipoCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComprobanteTipoCompra : IGenericServices<ComprobanteTipoCompra, int>
    {
    }
}
