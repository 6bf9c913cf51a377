/*
 * Declares services for TokenDescuentoPrecio keyed by int, adding a lookup by company, branch,
 * customer, long article id, price and token string.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTokenDescuentoPrecio:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TokenDescuentoPrecio, int>
    {
        TokenDescuentoPrecio ObtenerToken(int idEmp, int idSuc, int idCliente, long idArticulo, decimal precio, string token);
    }
}
