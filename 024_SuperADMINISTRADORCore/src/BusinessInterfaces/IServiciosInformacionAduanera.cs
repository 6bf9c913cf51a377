/*
 * Extends the generic InformacionAduanera service, which is keyed by long, with available
 * pedimentos, a lookup by id and movement details.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosInformacionAduanera : IGenericServices<InformacionAduanera, long>
    {
        /// <summary>
        /// Takes the account and article by clave (an int and a string) rather than by id, plus
        /// tipoExistencia.
        /// </summary>
        List<InformacionAduanera> ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoExistencia);

        InformacionAduanera ObtenerInformacionAduaneraxID(long idInfoAduana); 

        /// <summary>
        /// Here the account and article come by id (an int and a long). agrupar defaults to false.
        /// </summary>
        List<InformacionAduaneraDetalle> ObtenerDetalleMovimientosPedimentoPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int idInformacionAduanera,bool agrupar = false);
    }
}
