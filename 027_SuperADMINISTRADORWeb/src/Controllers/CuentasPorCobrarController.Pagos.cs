// The payment capture screen's reads (015 CuentasPorCobrar/CapturaPagosCXC, CambioCuentaCXC, PopupSaldosCliente): the
// customer by key, its general balance and its documents pending payment, from ServiciosCliente and ServiciosMovimientoCXC.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The customer of that key in the branch as JSON; empty when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClienteCapturaPagos(string claveCliente, int empresa, int sucursal)
        {
            int clave;
            if (!int.TryParse(claveCliente, out clave))
                return new JsonDataResult("");
            IServiciosCliente servicios = (IServiciosCliente)ContextRegistry.GetContext().GetObject("ServiciosCliente");
            Cliente cliente = servicios.ObtenerClientePorClaveEmpresaSucursal(clave, empresa, sucursal);
            return new JsonDataResult(cliente == null ? "" : JsonManager.ConvertObjectToJSON(cliente));
        }

        /// <summary>The customer's balance in the account (company or branch 0: all), as the message of a ServerResult.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoGeneralCliente(int idEmp, int idSuc, int idCta, int idCliente)
        {
            decimal saldo = ServiciosEstadoCuenta().ObtenerSaldoGeneralCliente(idEmp, idSuc, idCta, idCliente, sm.cadenaConexion);
            return new JsonDataResult("{success:true, message:'" + saldo.ToString(CultureInfo.CurrentCulture) + "'}");
        }

        /// <summary>The customer's documents with a balance in the account, the page from start to limit.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idCte, int start = 0, int limit = 0, bool esTotales = false)
        {
            IList<FacturaPorPagar> lista = ServiciosEstadoCuenta().ObtenerComprobantesPendientes(idEmp, idSuc, idCta, idCte, sm.cadenaConexion, start, limit);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>The documents with a balance of the customers of a seller in the account.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPendientesVendedor(int idEmp, int idSuc, int idCta, int idVendedor)
        {
            IList<FacturaPorPagar> lista = ServiciosEstadoCuenta().ObtenerComprobantesPendientesVendedor(idEmp, idSuc, idCta, idVendedor, sm.cadenaConexion);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }
    }
}
