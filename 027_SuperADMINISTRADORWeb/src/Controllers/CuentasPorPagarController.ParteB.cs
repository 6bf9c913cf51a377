using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The payables documents' history print and the contacts a purchase order is sent to.</summary>
    public partial class CuentasPorPagarController
    {
        /// <summary>
        /// The history of the payables documents, each with what affected it (015 CuentasPorPagar/HistorioComprobanteCXP):
        /// parametros [0] from and [1] to as yyyyMMdd (no start when empty), [2] the screen's filter (without "where"), [3]
        /// the range's text, [4] only the payments; left in the session for Reportes/Visualizador
        /// (rptHistoricoComprobantesProveedores).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosHistoricoComprobantes(string[] parametros)
        {
            string where = " where CONVERT(varchar, mov.fecha, 112) " + (string.IsNullOrEmpty(parametros[0]) ? "" : ">= '" + parametros[0].Replace("'", "") + "' and CONVERT(varchar, mov.fecha, 112) ")
                + "<= '" + parametros[1].Replace("'", "") + "'" + (string.IsNullOrWhiteSpace(parametros[2]) ? "" : " and " + parametros[2]);
            var servicio = (IServiciosMovimientoCXP)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXP");
            Session.Add("ImpresionListObject", servicio.ObtenerHistoricoComprobantes(where, sm.cadenaConexion.ToString()));
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = "HISTORICO DE COMPROBANTES " + parametros[3],
                TipoReporte = "true",
                Entidad = "HistoricoComprobantesProveedores",
                Rango = parametros[3],
                ExtraParams = parametros[4]
            });
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The supplier's contacts, none chosen yet, for the purchase order's mail (015 CuentasPorPagar/PopupContactoOrdenCompra).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerContactosOrdenCompra(int idProveedor)
        {
            var servicio = (IServiciosCompra)ContextRegistry.GetContext().GetObject("ServiciosCompra");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerContactosOrdenCompra(idProveedor), string.Empty));
        }

        /// <summary>
        /// The vehicle's entry order saved from 015 Ventas/ControlVehiculos/OrdenEntradaVehiculos (strJson, the order as JSON):
        /// a new one through SaveSL (stamped, its number replaced by the next free when taken in its branch), else UpdateSL;
        /// the screen reads success, and the message when it fails.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarOrdenEntradaVehiculo(string strJson)
        {
            var servicio = (SuperADMINISTRADOR.Web.Models.ServiciosOrdenEntradaVehiculo)ContextRegistry.GetContext().GetObject("ServiciosOrdenEntradaVehiculo");
            var orden = (OrdenEntradaVehiculo)JsonManager.ConvertJsonToObject(typeof(OrdenEntradaVehiculo), strJson);
            try
            {
                orden = orden.Id == 0 ? servicio.SaveSL(orden) : servicio.UpdateSL(orden);
                return new JsonDataResult("{success:true,message:'" + orden.Id + "'}");
            }
            catch (System.Exception ex)
            {
                return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
    }
}
