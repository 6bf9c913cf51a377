using System;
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
    }
}
