/*
 * Ajax actions of the accounts-receivable controller, each resolving its services by name from the
 * Spring context on every call and answering with hand-built JSON text. ObtenerSaldoAnticipo works
 * out an advance payment's remaining balance and checks that the advance belongs to the invoice's
 * client. The other two actions pass their string arguments to a service: one updates exchange
 * rates on invoices with a balance, the other reverts that change for a month and year.
 */
using System;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        #region Métodos Ajax

        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoAnticipo(int empresa, int sucursal, string serie, long folio, int claveCliente)
        {
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosMovimientoCXC serviciosMovimientoCXC = ((IObjectFactory)contexto).GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
                IServiciosVenta serviciosVenta = ((IObjectFactory)contexto).GetObject("ServiciosVenta") as IServiciosVenta;
                IServiciosVentaSaldo serviciosVentaSaldo = ((IObjectFactory)contexto).GetObject("ServiciosVentaSaldo") as IServiciosVentaSaldo;
                IServiciosCliente serviciosCliente = ((IObjectFactory)contexto).GetObject("ServiciosCliente") as IServiciosCliente;

                // Charges recorded against the comprobante identified by empresa, sucursal, serie
                // and folio.
                decimal cargos = serviciosMovimientoCXC.ObtenerCargoPorComprobante(empresa, sucursal, serie, folio, 0, 0, false);
                decimal abonos = serviciosMovimientoCXC.ObtenerAbonosPorAnticipo(empresa, sucursal, serie, folio);
                // The remaining balance is credits minus charges; for example, abonos 1000 and
                // cargos 250 give saldo 750, while equal amounts give 0 and fall into the
                // no-balance branch.
                decimal saldo = abonos - cargos;

                if (saldo > 0)
                {
                   ClienteDTO cliente = serviciosCliente.ObtenerClienteDTOPorClaveEmpresaSucursal(claveCliente, empresa, sucursal);
                   int idClienteAnticipo = serviciosMovimientoCXC.ObtenerIdClientePorComprobante(empresa, sucursal, serie, folio);
                   // Even with a positive balance, the request is rejected if the advance's client
                   // id differs from the client found by claveCliente within this empresa and
                   // sucursal.
                   if (cliente.Id != idClienteAnticipo)
                   {
                       return new JsonDataResult("{success:false, message:'El Anticipo no pertenece al Cliente de la Factura indicada, verifique.'}");
                   }
                   // The balance goes back as the message text, built with the server culture's
                   // decimal formatting, so the caller must parse it.
                   return new JsonDataResult("{success:true, message:'" + saldo + "'}");
                }
                else
                {
                    return new JsonDataResult("{success:false, message:'El Anticipo indicado no tiene saldo para aplicar'}");
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                // The error is logged and the transaction on sm.currentDataBase is rolled back
                // before the exception message is returned.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ActualizarTipoCambioEnFacturasConSaldo(string tipoCambio, string idsComprobantes, string fecha)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCuentaDeCuentaPorCobrar miServicio = (IServiciosCuentaDeCuentaPorCobrar)((IObjectFactory)contexto).GetObject("ServiciosCuentaDeCuentaPorCobrar");
            
            // There is no try/catch here, so service exceptions leave the action unhandled;
            // success answers with an empty JSON string.
            miServicio.ActualizarTipoCambioEnFacturasConSaldo(tipoCambio, idsComprobantes, fecha);

            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public ActionResult RegresarCambioTipoCambioEnCXC(string mes, string anio)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCuentaDeCuentaPorCobrar miServicio = (IServiciosCuentaDeCuentaPorCobrar)((IObjectFactory)contexto).GetObject("ServiciosCuentaDeCuentaPorCobrar");
            // As above, the month and year stay raw strings; any parsing happens inside the
            // service.
            miServicio.RegresarCambioTipoCambioEnCXC(mes, anio);
            return new JsonDataResult("");
        }

        #endregion
    }

}
