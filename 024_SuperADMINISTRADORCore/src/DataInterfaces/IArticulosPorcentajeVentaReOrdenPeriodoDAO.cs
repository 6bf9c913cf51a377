using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArticulosPorcentajeVentaReOrdenPeriodo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArticulosPorcentajeVentaReOrdenPeriodoDAO : IGenericDAO<ArticulosPorcentajeVentaReOrdenPeriodo, int>
    {
    }
}
