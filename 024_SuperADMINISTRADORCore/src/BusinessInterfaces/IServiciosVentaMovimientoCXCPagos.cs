/*
 * Service contract for VentaMovimientoCXCPagos records keyed by long, adding lookups by company,
 * branch, series and folio.
 */
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosVentaMovimientoCXCPagos : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<VentaMovimientoCXCPagos, long>
    {
        #region Métodos Personalizados

        /// <summary>
        /// Returns only the long id, which fits ObtenerVentaComoPagos directly;
        /// BuscarVentaPorEmpresaSucursal takes the same keys but returns the entity.
        /// </summary>
        long BuscarIdVentaPorEmpresaSucursal(int empresa, int sucursal, string serie, long folio);
        VentaMovimientoCXCPagos BuscarVentaPorEmpresaSucursal(int empresa, int sucursal, string serie, long folio);
        VentaMovimientoCXCPagos ObtenerVentaComoPagos(long idVenta);

        #endregion
    }
}
