/*
 * Extends the generic int-keyed InformacionAduaneraDetalle service with two lookups that return a
 * ListaInformacionAduanera.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosInformacionAduaneraDetalle : IGenericServices<InformacionAduaneraDetalle, int>
    {
        /// <summary>
        /// Keyed by a long movement detail id.
        /// </summary>
        ListaInformacionAduanera ObtenerInformacionAduaneraXMovimientoInventarioDetalle(long idMovimientoInventarioDetalle);

        /// <summary>
        /// Pedimento and fechaPedimento are strings. The article id is long and the other ids are
        /// int.
        /// </summary>
        ListaInformacionAduanera ObtenerInformacionAduaneraXParametros(int idEmpresa, int idSucursal, long idArticulo, string Pedimento, string fechaPedimento, int idCuentaInventario);
    }
}
