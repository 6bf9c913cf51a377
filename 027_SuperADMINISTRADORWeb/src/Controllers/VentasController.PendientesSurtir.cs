using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The orders and delivery notes pending to supply (015 PedidosRemisionesPorSurtir, Contabilidad/MovimientosPorSucursal).</summary>
    public partial class VentasController
    {
        /// <summary>
        /// parametros: the screen's '|' array, read as the Excel export reads it (ConsultaPendientesSurtir); the lines are
        /// stored for Reportes/Visualizador under the key PedidosRemisionesPorSurtir.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosComprobantesPendientesSurtir(string parametros)
        {
            var servicios = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            bool sumarEntregas;
            int idTipoReporte;
            ParametrosReporteDTO parametro;
            string consulta = ConsultaPendientesSurtir(parametros, out sumarEntregas, out idTipoReporte, out parametro);
            parametro.ListObject = servicios.GuardarParametrosComprobantesPendientesSurtir(sm.cadenaConexion.ToString(), consulta, sumarEntregas, idTipoReporte);
            Session["ImpresionParametros"] = parametro;
            return new JsonDataResult("{success:true}");
        }
    }
}
