using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionCompraVentaDetalleArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionCompraVentaDetalleArticuloDAO : IGenericDAO<ComisionCompraVentaDetalleArticulo, int>
    {
    }
}
