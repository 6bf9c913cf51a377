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
    /// quantity a capture line holds, released. The saves run the services' licence check. The serial numbers and customs entries registered.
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

        /// <summary>Runs a save or delete; {success:true}, or {success:false,message} after rolling back.</summary>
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

        /// <summary>The serial numbers of the article (by key) registered in the company and branch (015
        /// PopupMantenimientosdeSeriesIdentificadorasdeArticulos): all of them (tipoSaldo 1) or those not yet gone out (2).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSeriesDisponibles(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoSaldo)
        {
            var servicio = (IServiciosArticuloIdentificado)ContextRegistry.GetContext().GetObject("ServiciosArticuloIdentificado");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerSeriesDisponiblesPorEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, claveCuentaInventario, claveArticulo, tipoSaldo), string.Empty));
        }

        /// <summary>Saves the serial numbers of lista (JSON) as the series popup edited them: new ones (which carry only their
        /// article's key) added to that article, the others updated.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarListadeSeries(string lista)
        {
            var servicio = (IServiciosArticuloIdentificado)ContextRegistry.GetContext().GetObject("ServiciosArticuloIdentificado");
            var articulos = (IServiciosArticuloServicio)ContextRegistry.GetContext().GetObject("ServiciosArticuloServicio");
            return GuardarEnProceso(() =>
            {
                foreach (ArticuloIdentificado serie in (List<ArticuloIdentificado>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloIdentificado>), lista))
                {
                    if (serie.ArticuloServicio != null && serie.ArticuloServicio.Id == 0 && !string.IsNullOrEmpty(serie.ArticuloServicio.Clave))
                        serie.ArticuloServicio = new ArticuloDTO { Id = articulos.ObtenerArticuloServicioPorClave(serie.Empresa.Id, serie.Sucursal.Id, serie.ArticuloServicio.Clave).Id };
                    servicio.Save(serie);
                }
            });
        }

        /// <summary>The customs entries (pedimentos) of the article (by key) in the company and branch (015
        /// PopupMantenimientoABCPedimentos, popupCapturaSalidaPedimentos): all of them (tipoSaldo 1) or those with stock left (2).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPedimentosDisponibles(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoSaldo)
        {
            var servicio = (IServiciosInformacionAduanera)ContextRegistry.GetContext().GetObject("ServiciosInformacionAduanera");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, claveCuentaInventario, claveArticulo, tipoSaldo), string.Empty));
        }

        /// <summary>Saves the customs entries of lista (JSON) as the pedimentos popup edited them: new ones added, the others
        /// updated.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarListadePedimentos(string lista)
        {
            var servicio = (IServiciosInformacionAduanera)ContextRegistry.GetContext().GetObject("ServiciosInformacionAduanera");
            return GuardarEnProceso(() => ((List<InformacionAduanera>)JsonManager.ConvertJsonToObject(typeof(List<InformacionAduanera>), lista)).ForEach(p => servicio.Save(p)));
        }

        /// <summary>Deletes the customs entries of lista (JSON) that the pedimentos popup removed.</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarListadePedimentos(string lista)
        {
            var servicio = (IServiciosInformacionAduanera)ContextRegistry.GetContext().GetObject("ServiciosInformacionAduanera");
            return GuardarEnProceso(() =>
            {
                foreach (InformacionAduanera p in (List<InformacionAduanera>)JsonManager.ConvertJsonToObject(typeof(List<InformacionAduanera>), lista))
                {
                    InformacionAduanera guardado = p.Id == 0 ? null : servicio.FindById(p.Id);
                    if (guardado != null) servicio.Delete(guardado);
                }
            });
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
