using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// The quantities and series of articles that a user's capture holds while in process (015
    /// ServiciosCantidadArticuloServicioProceso, ServiciosSerieArticuloProceso): held one by one or as a list, read, the
    /// quantity a capture line holds, released. The saves run the services' licence check.
    /// </summary>
    public partial class InventariosController
    {
        static IServiciosCantidadArticuloServicioProceso ServiciosCantidadProceso
        {
            get { return (IServiciosCantidadArticuloServicioProceso)ContextRegistry.GetContext().GetObject("ServiciosCantidadArticuloServicioProceso"); }
        }

        static IServiciosSerieArticuloServicioProceso ServiciosSerieProceso
        {
            get { return (IServiciosSerieArticuloServicioProceso)ContextRegistry.GetContext().GetObject("ServiciosSerieArticuloServicioProceso"); }
        }

        /// <summary>Runs a save; {success:true}, or {success:false,message} after rolling back.</summary>
        ActionResult GuardarEnProceso(Action guardar)
        {
            try
            {
                guardar();
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }

        /// <summary>Holds the quantity of the article for the session's user on the capture's line orden.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarArticuloCantidadProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, int idArticulo, int orden, decimal cantidad)
        {
            return GuardarEnProceso(() => ServiciosCantidadProceso.Save(new List<CantidadArticuloServicioProceso> {
                ServiciosCantidadProceso.ObtenerCantidadArticuloServicioProceso(idEmp, idSuc, idTipoComprobante, idCuentaInve, idArticulo, orden, cantidad, int.Parse(sm.idUsuario.ToString())) }));
        }

        /// <summary>Holds the quantities of strLista (JSON), each with its user.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarListaArticuloCantidadProceso(string strLista)
        {
            return GuardarEnProceso(() => ServiciosCantidadProceso.Save((List<CantidadArticuloServicioProceso>)JsonManager.ConvertJsonToObject(typeof(List<CantidadArticuloServicioProceso>), strLista)));
        }

        /// <summary>The quantity that the user's capture line orden holds in the account (its articles together).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCantidadApartada(int idEmpresa, int idSucursal, int idTipoComprobante, int idCuentaInventario, int orden, int idUsuario)
        {
            return new JsonDataResult(ServiciosCantidadProceso.ObtenerCantidadApartada(idEmpresa, idSucursal, idTipoComprobante, idCuentaInventario, orden, idUsuario).ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>Holds the series of the article for the session's user on the capture's line orden.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarArticuloSerieProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, int idArticulo, int orden, string Serie)
        {
            return GuardarEnProceso(() => ServiciosSerieProceso.Save(new List<SerieArticuloServicioProceso> {
                ServiciosSerieProceso.ObtenerSerieArticuloServicioProceso(idEmp, idSuc, idTipoComprobante, idCuentaInve, idArticulo, orden, Serie, int.Parse(sm.idUsuario.ToString())) }));
        }

        /// <summary>Holds the series of strLista (JSON), each with its user.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarListaArticuloSerieProceso(string strLista)
        {
            return GuardarEnProceso(() => ServiciosSerieProceso.Save((List<SerieArticuloServicioProceso>)JsonManager.ConvertJsonToObject(typeof(List<SerieArticuloServicioProceso>), strLista)));
        }

        /// <summary>Releases one held series.</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarSerieArticuloEnProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, long idArticulo, int orden, string Serie, int idUsuario)
        {
            ServiciosSerieProceso.Eliminar(idEmp, idSuc, idTipoComprobante, idCuentaInve, idArticulo, orden, Serie, idUsuario);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>Releases the series that the user's capture line holds of the article (0: any line, account).</summary>
        [SessionPerRequestFilter]
        public ActionResult ElimininarSerieArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo, int orden, int idCuentaInventario, int idUsuario)
        {
            ServiciosSerieProceso.Eliminar(idEmp, idSuc, idArticulo, orden, idCuentaInventario, idUsuario);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>Releases every series the user holds.</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarSerieArticuloProcesoPorUsuario(int idUsuario)
        {
            ServiciosSerieProceso.Eliminar(idUsuario);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The series the user holds of the article, inside message.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo, int idUsuario)
        {
            IList<SerieArticuloServicioProceso> series = ServiciosSerieProceso.ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario(idEmp, idSuc, idArticulo, idUsuario);
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(series, "") + "'}");
        }
    }
}
