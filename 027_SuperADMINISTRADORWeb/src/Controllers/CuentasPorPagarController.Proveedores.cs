using System;
using System.Collections.Generic;
using System.Web.Mvc;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController
    {
        /// <summary>
        /// A supplier by its key in the company and branch, as the payables capture, petty cash and fuel screens read it:
        /// "true|id|clave|nombre|baja|rfc", where baja is empty unless the supplier was deactivated; "false|message"
        /// when the key does not exist.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarProveedorPorClaveSL(int idEmpresa, int idSucursal, int claveProveedor)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosProveedor services = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");

                Proveedor proveedor = services.ObtenerProveedorPorClaveEmpresaSucursal(claveProveedor, idEmpresa, idSucursal, 0);

                if (proveedor != null)
                {
                    // The key lookup reads neither the RFC nor the deactivation date.
                    proveedor = services.FindById(proveedor.Id);
                    string baja = proveedor.InformacionGenerica != null && proveedor.InformacionGenerica.Baja.HasValue
                        ? proveedor.InformacionGenerica.Baja.Value.ToString("dd/MM/yyyy") : "";
                    return new JsonDataResult("true" +
                                              "|" + proveedor.Id +
                                              "|" + proveedor.Clave +
                                              "|" + proveedor.Nombre +
                                              "|" + baja +
                                              "|" + proveedor.Rfc);
                }

                return new JsonDataResult("false|No se encontró el Proveedor indicado.");
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message.Replace("'", "") + "'");
            }
        }

        /// <summary>
        /// The supplier with that key in the company and branch, whole (ProveedorDTO), as the suppliers' and cost lists'
        /// screens read it; "false|message" when the key does not exist.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarProveedorPorClaveCompletoSL(int claveProveedor, int idEmpresa, int idSucursal)
        {
            IServiciosProveedor services = (IServiciosProveedor)ContextRegistry.GetContext().GetObject("ServiciosProveedor");
            Proveedor proveedor = services.ObtenerProveedorPorClaveEmpresaSucursal(claveProveedor, idEmpresa, idSucursal, 0);
            if (proveedor == null)
                return new JsonDataResult("false|No se encontró el Proveedor indicado.");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(services.FindByIdDTO(proveedor.Id), string.Empty));
        }

        /// <summary>
        /// The summary of a supplier's documents by how long they are overdue or until they fall due, at fecha
        /// (dd/MM/yyyy), in one payables account (the screen's account combo, sent as idConcepto): message holds the
        /// monthly bands, the yearly bands and the short-term, long-term and general totals, as JSON joined by '|'.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerResumenVencimientosSL(int idProveedor, int idConcepto, string fecha, int idEmpresa, int idSucursal)
        {
            IServiciosMovimientoCXP servicio = (IServiciosMovimientoCXP)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXP");
            IList<object> resumen = servicio.ObtenerResumenVencimientosProveedor(idProveedor, idConcepto, fecha, idEmpresa, idSucursal, null);
            var totales = new List<ResumenVencimiento> { (ResumenVencimiento)resumen[3], (ResumenVencimiento)resumen[4], (ResumenVencimiento)resumen[5] };
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(resumen[0], string.Empty) + "|" +
                                      JsonManager.ConvertObjectToJSON(resumen[1], string.Empty) + "|" + JsonManager.ConvertObjectToJSON(totales, string.Empty) + "'}");
        }

        /// <summary>The settings of the supplier payments capture (an empty one while none is saved), as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionPagos()
        {
            IServiciosConfiguracionPagoCXP servicios = (IServiciosConfiguracionPagoCXP)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPagoCXP");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerConfiguracionPagosCXP(), string.Empty));
        }

        /// <summary>
        /// A nationality by its key, as the suppliers' screen reads it: the JSON of the Nacionalidad, or "false|message"
        /// when the key does not exist.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNacionalidad(int claveNacionalidad)
        {
            var servicios = (IServiciosNacionalidad)ContextRegistry.GetContext().GetObject("ServiciosNacionalidad");
            Nacionalidad nacionalidad = servicios.ObtenerNacionalidad(claveNacionalidad);
            return new JsonDataResult(nacionalidad == null ? "false|La Nacionalidad indicada no existe." : JsonManager.ConvertObjectToJSON(nacionalidad, ""));
        }
    }
}
