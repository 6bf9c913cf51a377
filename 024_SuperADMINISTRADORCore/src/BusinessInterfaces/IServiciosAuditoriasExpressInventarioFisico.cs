/*
 * Declares the contract for AuditoriasExpressInventarioFisico services keyed by int. It has the
 * same daily capture lookup and existence check as the special audit contract, plus a report list
 * over a date range.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAuditoriasExpressInventarioFisico : IGenericServices<AuditoriasExpressInventarioFisico, int>
    {
        AuditoriasExpressInventarioFisico ObtenerCapturaDiariaAuditoriaExpress(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso);
        /// <summary>
        /// Takes every filter as a string, ids included, unlike the int ids of the other two
        /// members.
        /// </summary>
        List<AuditoriasExpressReporte> ObtenerListaDiariadeCapturasAuditoriaExpress(string idEmpresa, string idSucursal, string idCuentaInventario, string fechaProcesoInicial, string fechaProcesoFinal);
        bool ExisteCapturaAuditoriaExpress(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso);
    }
}
