using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The sales reports whose screens store their parameters for Reportes/Visualizador.</summary>
    public partial class VentasController
    {
        /// <summary>The sales by product (015 VentasProducto): objParametros is the screen's rptVentasProductoUI as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametroVentasProducto(string objParametros)
        {
            var parametros = (rptVentasProductoUI)JsonManager.ConvertJsonToObject(typeof(rptVentasProductoUI), objParametros);
            ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).ObtenerVentasProducto(parametros);
            return new JsonDataResult("{success:true}");
        }
    }
}
