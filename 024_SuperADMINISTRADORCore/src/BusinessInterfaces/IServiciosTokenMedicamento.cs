/*
 * Declares services for TokenMedicamento keyed by int, adding a lookup by company, branch, voucher
 * type, grouping, customer and token string.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTokenMedicamento:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TokenMedicamento, int>
    {
        TokenMedicamento ObtenerToken(int idEmp, int idSuc, int idTipoComprobante, int idAgrupador, int idCliente, string token);
    }
}
