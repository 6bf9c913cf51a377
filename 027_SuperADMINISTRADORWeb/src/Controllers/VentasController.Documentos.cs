using System;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The sales documents that the client's screens look up: by id (a scanned bar code) or by company, branch, type,
    /// series and folio. The answer is the sale as JSON, empty when none matches, and "ERROR|message" on failure.
    /// </summary>
    public partial class VentasController
    {
        [SessionPerRequestFilter]
        public ActionResult BuscarVentaPorId(string id)
        {
            long idVenta;
            return VentaComoTexto(() => long.TryParse((id ?? "").Trim(), out idVenta) ? idVenta : 0);
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarVentaPorParametros(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            return VentaComoTexto(() => ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).BuscarIdVentaPorEmpresaSucursal(empresa, sucursal, comprobante, serie ?? "", folio));
        }

        private ActionResult VentaComoTexto(Func<long> idVenta)
        {
            try
            {
                long id = idVenta();
                Venta venta = id > 0 ? ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).FindById(id) : null;
                return new JsonDataResult(venta == null ? "" : JsonManager.ConvertObjectToJSON(venta));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message);
                return new JsonDataResult("ERROR|" + ex.Message);
            }
        }
    }
}
