using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProductoAcumulaPuntos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProductoAcumulaPuntosDAO : IGenericDAO<ProductoAcumulaPuntos, int>
    {
    }
}
