using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ImpuestoVentaCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IImpuestoVentaCompraDAO : IGenericDAO<ImpuestoVentaCompra, int>
    {
    }
}
