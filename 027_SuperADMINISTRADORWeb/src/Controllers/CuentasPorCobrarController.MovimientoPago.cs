// The payment capture screen's own save (015 CuentasPorCobrar/CapturaPagosCXC): the payment with the documents it pays,
// read back by id (CapturaPagosCXC, CambioCuentaCXC, PopupVerPagoDetalle) and listed by customer, through ServiciosMovimientoPago.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosMovimientoPago ServiciosMovimientoPago()
        {
            return (IServiciosMovimientoPago)ContextRegistry.GetContext().GetObject("ServiciosMovimientoPago");
        }

        /// <summary>Saves the payment (strJson, Base64 JSON); its id as the message of a ServerResult, or the reason it was refused.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarMovimientoPago(string strJson, string tipoMetodo = "")
        {
            IServiciosMovimientoPago servicios = ServiciosMovimientoPago();
            try
            {
                MovimientoPago mov = servicios.ObtenerMovimientoPago(EncryptionHelper.Base64Decode(strJson), sm.currentDataBase);
                mov.TipoMetodo = tipoMetodo;
                if (mov.Id == 0)
                    servicios.Save(mov);
                else
                    servicios.Update(mov);
                return new JsonDataResult("{success:true, message:'" + mov.Id + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>The payment with its lines as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPagoPorId(long id)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosMovimientoPago().FindById(id)));
        }

        /// <summary>The customer's payments (of the company, when given), the page from start to limit; with esTotales, how many there are.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosPagosCliente(int idCliente, int start = 0, int limit = 0, bool esTotales = false, int idEmpresa = 0)
        {
            IServiciosMovimientoPago servicios = ServiciosMovimientoPago();
            if (esTotales)
                return new JsonDataResult(servicios.ObtenerNumeroMovimientosPagosCliente(idCliente).ToString());
            IList<MovimientoPago> lista = servicios.ObtenerMovimientosPagosCliente(idCliente, start, limit, idEmpresa);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }
    }
}
