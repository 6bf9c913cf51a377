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
    }
}
