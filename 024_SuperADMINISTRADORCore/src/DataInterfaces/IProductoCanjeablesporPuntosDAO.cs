using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProductoCanjeablesporPuntos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProductoCanjeablesporPuntosDAO : IGenericDAO<ProductoCanjeablesporPuntos, int>
    {
    }
}
