/*
 * Declares services for TarjetaDePuntos, keyed by long, adding lookups and existence checks by
 * card code.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTarjetaDePuntos:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TarjetaDePuntos, long>
    {
        TarjetaDePuntos ObtenerTarjetaPorCodigo(string codigo,int idempresa, int idsucursal);
        /// <summary>
        /// idActualTarjeta lets the check pass in the current card's own id.
        /// </summary>
        bool ExisteTarjetaRegistrada(string codigoTarjeta, long idActualTarjeta);
        bool ExisteTarjeta(string codigo,int idEmp, int idSuc);
    }
}
