using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Transfers between branches: the reception of a transfer in transit (015 RecibirTraspasosEnTransito) and the
    /// transfers' listing (015 ListadoTraspasos).
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Receives the transfer idTraspasoEnvia that the sending company and branch issued: the entry of its goods in the
        /// receiving branch's account. Answers the service's text; an empty answer on an error, which the screen reports.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecibirTraspasosenTransito(int idEmpresaEnvia, int idSucursalEnvia, long idTraspasoEnvia, int idEmpresaRecibe, int idSucursalRecibe,
            int idCuentaInventariosTransito = 0, int idCuentaInventariosDestino = 0)
        {
            try
            {
                IServiciosMovimientoInventario servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
                return new JsonDataResult(servicio.ProcesarRecepciondeTraspasosEnTransito(idEmpresaEnvia, idSucursalEnvia, idTraspasoEnvia, idEmpresaRecibe, idSucursalRecibe,
                    idCuentaInventariosTransito, idCuentaInventariosDestino));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("");
            }
        }

        /// <summary>Keeps in the session the transfers' listing (report rptListadoTraspasos) of the options objParametros
        /// gives (rptListadoTraspasosUT as JSON).</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosListadoTraspasos(string objParametros)
        {
            var parametros = (rptListadoTraspasosUT)JsonManager.ConvertJsonToObject(typeof(rptListadoTraspasosUT), objParametros);
            ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).ObtenerListadoTraspasos(parametros);
            return new JsonDataResult("{success:true}");
        }
    }
}
