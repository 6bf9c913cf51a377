using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ArticulosPorcentajeVentaReOrdenPeriodo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosArticulosPorcentajeVentaReOrdenPeriodo : IGenericServices<ArticulosPorcentajeVentaReOrdenPeriodo, int>
    {
    }
}
