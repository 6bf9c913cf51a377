/*
 * Extends the generic int-keyed Gasto service with next-key generation, filtered listing, supplier
 * lookups and per-company settings.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
 
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosGasto : IGenericServices<Gasto, int>
    {
        int SiguienteClaveGastoporEmpresaSucursal(int idEmpresa, int idSucursal);
        /// <summary>
        /// Dates, filters and ordering all arrive as strings. id defaults to 0 and autorizado to an
        /// empty string.
        /// </summary>
        IList<Gasto> ObtenerGastos(string FechaInicio, string FechaFin, string sql, string orderby, string NumAlf, string contenido, string tercerCont, int id = 0, string autorizado = "");

        Gasto BuscarFacturaProveedorGasto(int idProveedor, string facturaProveedor, int idGasto);

        /// <summary>
        /// ids is a single string that defaults to empty.
        /// </summary>
        IList<Gasto> ObtenerGastosProveedor(int iEmpresa, int iSucursal, int idProveedor, string ids = "");

        /// <summary>
        /// Returns a bool per company and branch.
        /// </summary>
        bool GeneraMovimientoTesoreria(int idEmpresa, int idSucursal);

        int ObtenerTipoPoliza(int idEmpresa, int idSucursal);
    }
}
