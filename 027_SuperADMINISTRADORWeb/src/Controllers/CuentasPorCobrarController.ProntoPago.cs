// The early-payment bonuses' authorisation (015 Ventas/AutorizacionNotasCreditoAutomaticasProntoPago): the invoices of
// customers with early payment whose unpaid rest falls within the bonus settings, not yet authorised (tipo 1) or
// authorised (tipo 2), and their authorisation, through ServiciosMovimientoCXC.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The invoices to bonus of the company and branch as JSON; empty when there are no bonus settings.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBonificacionesProntoPagoNoAutorizadas(int empresa, int sucursal, int tipo)
        {
            try
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosEstadoCuenta().ObtenerBonificacionesProntoPagoNoAutorizadas(empresa, sucursal, tipo)));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(CuentasPorCobrarController)).Error(ex);
                return new JsonDataResult("");
            }
        }

        /// <summary>Authorises the bonus of the invoices the screen ticked (facturas, JSON) and records each authorisation.</summary>
        [SessionPerRequestFilter]
        public ActionResult AutorizarNotasDeCreditoFacturasProntoPago(string facturas, int idEmpresa, int idSucursal)
        {
            var lista = (List<BonificacionProntoPagoCliente>)JsonManager.ConvertJsonToObject(typeof(List<BonificacionProntoPagoCliente>), facturas);
            ServiciosEstadoCuenta().AutorizarNotasDeCreditoFacturasProntoPago(lista, idEmpresa, idSucursal);
            return new JsonDataResult("{success:true}");
        }
    }
}
