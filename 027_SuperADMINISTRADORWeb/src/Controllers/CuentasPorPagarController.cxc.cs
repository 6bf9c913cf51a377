/*
 * Lends the payables controller the receivables controller's balance query builder and report
 * viewer. Each call builds a new CuentasPorCobrarController on this request's ControllerContext
 * and forwards its arguments to it, so both controllers read the same session.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {
        /// <summary>
        /// The balance query and the balance report are CuentasPorCobrarController's (its ConstruccionParaConsultaSaldo
        /// takes tipo 2 for payables); they run on this request's context, so they read the same session.
        /// </summary>
        private CuentasPorCobrarController SaldosCXC()
        {
            // Copying the ControllerContext gives the new controller this request's Session and
            // Request; without it, the forwarded methods would have no request to read the session
            // from.
            return new CuentasPorCobrarController { ControllerContext = ControllerContext };
        }

        private void ConstruccionParaConsultaSaldo(IServiciosCliente _SC, string[] parametros, out ParametrosReporteDTO homeParametros, out bool ordenarPorEmpresa, out string hql, out bool verHistorico, out string[] arrOrdenado, out bool mostrarFacturasPagadas, out bool soloNegativos, out int vencimientos, out string entCuenta, out string entCliProv, string claveCliente = "", bool correo = false, bool ids = false, bool considerarTodosAbonos = false)
        {
            // The optional arguments are passed on as received, so the defaults declared here
            // apply when a caller omits them.
            SaldosCXC().ConstruccionParaConsultaSaldo(2, _SC, parametros, out homeParametros, out ordenarPorEmpresa, out hql, out verHistorico, out arrOrdenado, out mostrarFacturasPagadas, out soloNegativos, out vencimientos, out entCuenta, out entCliProv, claveCliente, correo, ids, considerarTodosAbonos);
        }

        private string visualizador(ParametrosReporteDTO Parametros, IList<object> ListObject)
        {
            // Each call runs on a new instance, so its rpt field starts as a new ActiveReport
            // every time.
            return SaldosCXC().visualizador(Parametros, ListObject);
        }
    }
}
