using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController
    {
        /// <summary>
        /// Saves the price list maintenance's lines (detalles: the JSON of its grid, with '&amp;' and '%' sent as
        /// "_Ampersam" and "_Porcent_") into the price list idListaPrecio, or into the list each line names when the
        /// screen copies a list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarListaDePrecio(int idListaPrecio, string detalles, bool esCopia = false)
        {
            try
            {
                var lineas = (List<MantenimientoDetalleDeListaDePrecio>)JsonManager.ConvertJsonToObject(typeof(List<MantenimientoDetalleDeListaDePrecio>),
                    detalles.Replace("_Ampersam", "&").Replace("_Porcent_", "%"));
                IServiciosMantenimientoDetalleDeListaDePrecio servicio = (IServiciosMantenimientoDetalleDeListaDePrecio)ContextRegistry.GetContext().GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
                servicio.GuardarListaDePrecio(idListaPrecio, lineas, esCopia);
                return new JsonDataResult("{success:true, message:''}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// Saves the cost list maintenance's lines (detalles, encoded as the price list's) into the supplier's cost list
        /// claveListaCosto, or into the supplier's list each line names when the screen copies a list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarListaDeCosto(int idProveedor, int claveListaCosto, string detalles, bool esCopia = false)
        {
            try
            {
                var lineas = (List<MantenimientoDetalleDeListaDeCosto>)JsonManager.ConvertJsonToObject(typeof(List<MantenimientoDetalleDeListaDeCosto>),
                    detalles.Replace("_Ampersam", "&").Replace("_Porcent_", "%"));
                IServiciosMantenimientoDetalleDeListaDeCosto servicio = (IServiciosMantenimientoDetalleDeListaDeCosto)ContextRegistry.GetContext().GetObject("ServiciosMantenimientoDetalleDeListaDeCosto");
                servicio.GuardarListaDeCosto(idProveedor, claveListaCosto, lineas, esCopia);
                return new JsonDataResult("{success:true, message:''}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// The price list maintenance's print of an article's price history in the list (each change, its date, kind
        /// and user), which the screen opens in the report viewer (Entidad "HistoricoPrecios").
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosHistoricoPreciosSL(long idArticulo, int idListaDePrecio)
        {
            IServiciosMantenimientoDetalleDeListaDePrecio servicio = (IServiciosMantenimientoDetalleDeListaDePrecio)ContextRegistry.GetContext().GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            return ParametrosHistorico("HistoricoPrecios", "HISTORICO DE PRECIOS", servicio.obtenerHistoricoPrecios(idArticulo, idListaDePrecio));
        }

        /// <summary>
        /// The cost list maintenance's print of an article's cost history in the supplier's list (Entidad
        /// "HistoricoCostos").
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosHistoricoCostosSL(long idArticulo, int idProveedor, int claveListaDeCosto)
        {
            IServiciosMantenimientoDetalleDeListaDeCosto servicio = (IServiciosMantenimientoDetalleDeListaDeCosto)ContextRegistry.GetContext().GetObject("ServiciosMantenimientoDetalleDeListaDeCosto");
            return ParametrosHistorico("HistoricoCostos", "HISTORICO DE COSTOS", servicio.obtenerHistoricoCostos(idArticulo, idProveedor, claveListaDeCosto));
        }

        private ActionResult ParametrosHistorico(string entidad, string titulo, System.Collections.IEnumerable lineas)
        {
            Session.Add("ImpresionParametros", new ParametrosReporteDTO { Titulo = titulo, TipoReporte = "true", Entidad = entidad, Reporte = titulo, Hql = "",
                IsTotalesDetalles = "", NombrePantalla = "", NumeroCeros = "", ExtraParams = "", Rango = "", OcultarEncabezados = false });
            Session.Add("ImpresionListObject", new List<object>(System.Linq.Enumerable.Cast<object>(lineas)));
            return new JsonDataResult("");
        }

        /// <summary>
        /// The lines of the supplier's cost list claveListaCosto that match the screen's filter (where, a condition that
        /// begins with "and"): with tipo 1 message holds them as base64 JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarDetalleListaDeCosto(int idProveedor, int idListaCosto, string where = "", int tipo = 1)
        {
            IServiciosMantenimientoDetalleDeListaDeCosto servicio = (IServiciosMantenimientoDetalleDeListaDeCosto)ContextRegistry.GetContext().GetObject("ServiciosMantenimientoDetalleDeListaDeCosto");
            IList<MantenimientoDetalleDeListaDeCosto> lineas = servicio.BuscarDetalleEnListaCosto(idProveedor, idListaCosto, where ?? "");
            return new JsonDataResult("{success:true, message:'" + VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lineas, string.Empty)) + "'}");
        }
    }
}
