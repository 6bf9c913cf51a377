using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for VentaNotaCreditoRelacionada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IVentaNotaCreditoRelacionadaDAO : IGenericDAO<VentaNotaCreditoRelacionada, int>
    {
    }
}
