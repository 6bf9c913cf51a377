// The customer's banks and their accounts for the payment complement's beneficiary (015 Catalagos/ctrlCuentasComplementoPago).
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The banks the customer's payments name, as ListaConsultaGenerica (Extra the bank's RFC).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBancosCliente(int idCliente)
        {
            var servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerBancosCliente(idCliente, sm.cadenaConexion)));
        }

        /// <summary>The customer's account numbers at that bank, as ListaConsultaGenerica.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasBancariasCliente(int idCliente, int idBanco)
        {
            var servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerCuentasBancariasCliente(idCliente, idBanco, sm.cadenaConexion)));
        }
    }
}
