/*
 * Declares data access for CuentaInventario, adding a query that returns the
 * enumTipoCosteoArticulo value for one account id.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using VelleLio.Infraestructure.Core.DataInterfaces;

    public interface ICuentaInventarioDAO : IGenericDAO<CuentaInventario, int>
    {
        enumTipoCosteoArticulo ObtenerCosteoCuentaInventario(int idCuentaInventario);
    }
}
