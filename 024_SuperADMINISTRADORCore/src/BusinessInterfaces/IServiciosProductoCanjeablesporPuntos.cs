using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Articles that can be redeemed with points. A lookup returns null when the article is not
    /// registered.
    /// </summary>
    public interface IServiciosProductoCanjeablesporPuntos : IGenericServices<ProductoCanjeablesporPuntos, int>
    {
        /// <summary>
        /// Busca que si el artículo con cierta clave y empresa esté dado de alta al canje de puntos.
        /// </summary>
        /// <returns>En caso de que no esté dado de alta, el resultado será null, en caso positivo, se obtendrá el artículo canjeable correspondiente.</returns>
        ProductoCanjeablesporPuntos BuscarArticuloCanjeablePorClave(int idEmpresa, int idSucursal, string claveArticulo);
    }
}
