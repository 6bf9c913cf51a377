using System.IO;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The sales report designer (015 Ventas/Reportes/Reporteador), as the utilities' designer (UtileriasController.Reportes):
    /// its layouts are the .rpx of Reports\Especiales\Ventas (ObtenerFormatoImpresionVenta).
    /// </summary>
    public partial class VentasController
    {
        /// <summary>The report with its contents, orders and filters, as JSON (ReporteVenta); the screen draws its options from them.</summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerReporteVenta(int idReporteVenta)
        {
            ReporteVenta reporte = ((IServiciosReporteVenta)ContextRegistry.GetContext().GetObject("ServiciosReporteVenta")).FindById(idReporteVenta);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(reporte));
        }

        /// <summary>
        /// The print of a sales report (Reportes/VisualizadorSL, kind RPX): objParametros is Base64 of its rptReporteVentaUI as
        /// JSON; its layout (NombreRPX) in Reports\Especiales\Ventas runs its own query with the screen's filters (StrWhere) added.
        /// </summary>
        public ActionResult GuardarParametroReporteVenta(string objParametros)
        {
            var rpt = (rptReporteVentaUI)JsonManager.ConvertJsonToObject(typeof(rptReporteVentaUI), EncryptionHelper.Base64Decode(objParametros));
            Session["ImpresionParametros"] = new ParametrosReporteDTO { Entidad = "RPX", TipoReporte = "true", Reporte = Path.GetFileNameWithoutExtension(rpt.NombreRPX),
                ExtraParams = "Ventas", WhereRPX = (rpt.StrWhere ?? "") + "|", Titulo = rpt.NombreReporte, Rango = rpt.RangoFechas ?? "", NombreEmpresa = sm.nombreEmpresa };
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
