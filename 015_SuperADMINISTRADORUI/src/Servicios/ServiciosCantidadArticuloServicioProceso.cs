/*
 * Sends an inventory item's quantity "in process" to the server under the Inventarios routes. It
 * can save one item or a whole list, delete by several key sets, and read back a list or a
 * reserved quantity. Every method is static and shares no state. Each one fills a parameter
 * dictionary, fires an AjaxRequest and reports through an EventHandler whose sender carries the
 * result. That sender is null for single saves and deletes (only when the response has no error),
 * a bool for list saves, the deserialized list, or a parsed decimal.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosCantidadArticuloServicioProceso
    {
        public static void GuardarServiciosCantidadArticuloServicioProceso(int idEmp, int idSuc,int idTipoComprobante, int idCuentaInve, long idArticulo,int orden, decimal cantidad, EventHandler callback = null)
        {
            // A quantity of zero or below sends no request, and the callback is never raised, so a
            // caller that waits on the callback gets no signal in that case.
            if (cantidad > 0)
            {
                new AjaxRequest
                {
                    Uri = "Inventarios/GuardarArticuloCantidadProceso",
                    Params = new Dictionary<string, object> {
                        { "idEmp",idEmp},
                        { "idSuc",idSuc },
                        {"idTipoComprobante", idTipoComprobante},
                        { "idCuentaInve",idCuentaInve},
                        { "idArticulo",idArticulo},
                        {"orden",orden},
                        { "cantidad",cantidad}
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) { if (a.Error == null && callback != null)
                                                                                          { callback(null, new EventArgs()); } }
                }.Request();
            }
        }

        /// <summary>
        /// With a non-empty list, the callback's sender is true once any response arrives, without
        /// checking its Error. With an empty list, it is called at once with false and no request
        /// is made.
        /// </summary>
        public static void GuardarServiciosCantidadArticuloServicioProceso(ListaCantidadArticuloServicioProceso lista, EventHandler callback = null)
        {
            if (lista.Count > 0)
            {
                new AjaxRequest
                {
                    Uri = "Inventarios/GuardarListaArticuloCantidadProceso",
                    Params = new Dictionary<string, object> { { "strLista", JsonManager.ConvertObjectToJSON(lista) } },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) { if (callback != null) { callback(true, new EventArgs()); } }
                }.Request();
            }
            else { if (callback != null) { callback(false, new EventArgs()); } }
        }
        /// <summary>
        /// Unlike the single save, this sends the request even when cantidad is zero, and it also
        /// passes the user id.
        /// </summary>
        public static void Eliminar(int idEmp, int idSuc,int idTipoComprobante , int idCuentaInve, long idArticulo,int orden,decimal cantidad, int idUsuario, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/EliminarCantidadArticuloEnProceso",
                Params = new Dictionary<string, object> {
                    { "idEmp",idEmp },
                    { "idSuc",idSuc },
                    {"idTipoComprobante",idTipoComprobante},
                    { "idCuentaInve",idCuentaInve },
                    { "idArticulo",idArticulo},
                    {"orden",orden},
                    { "cantidad",cantidad },
                    { "idUsuario",idUsuario }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) { if (a.Error == null && callback != null) { callback(null, new EventArgs()); } }
            }.Request();
        }

        /// <summary>
        /// The parameter order differs from the other overload (idArticulo comes before the
        /// account), and the account is sent as "idCuentaInventario" rather than "idCuentaInve".
        /// </summary>
        public static void Eliminar(int idEmp, int idSuc,long idArticulo ,int idCuentaInventario,int orden,int idUsuario, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/ElimininarCantidadArticuloEnProcesoPorArticuloUsuario",
                Params = new Dictionary<string, object> {
                    { "idEmp",idEmp },
                    { "idSuc",idSuc },
                    {"idCuentaInventario",idCuentaInventario},
                    {"idArticulo",idArticulo},
                    {"orden",orden},
                    { "idUsuario",idUsuario }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) { if (a.Error == null && callback != null) { callback(null, new EventArgs()); } }
            }.Request();
        }

        /// <summary>
        /// Sends only the user id, so the request is scoped to that user alone, with no company,
        /// branch or item filter.
        /// </summary>
        public static void Eliminar(int idUsuario, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/EliminarCantidadArticuloProcesoPorUsuario",
                Params = new Dictionary<string, object> {
                    { "idUsuario",idUsuario }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) { if (a.Error == null && callback != null) { callback(null, new EventArgs()); } }
            }.Request();
        }

        public static void ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo,int idUsuario, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario",
                Params = new Dictionary<string, object> { { "idEmp",idEmp }, 
                                                          { "idSuc",idSuc}, 
                                                          { "idArticulo",idArticulo},
                                                          { "idUsuario",idUsuario}},
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // On a failed response nothing is deserialized and the callback is not called.
                    if (a.Error == null)
                    {
                        ServerResult retorno = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // The server wraps the list JSON in ServerResult.message. Each backslash
                        // is doubled and the slashes around Date markers are escaped before
                        // parsing, so for example "/Date(5)/" becomes "\/Date(5)\/".
                        ListaCantidadArticuloServicioProceso lista = (ListaCantidadArticuloServicioProceso)JsonManager.ConvertJsonToObject(typeof(ListaCantidadArticuloServicioProceso), retorno.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                        if (callback != null) { callback(lista, new EventArgs()); }
                    }
                }
            }.Request();
        }
        /// <summary>
        /// The callback here is required, because it is invoked without a null check.
        /// </summary>
        public static void ObtenerCantidadApartada(int idEmpresa,int idSucursal, int idTipoComprobante, int idCuentaInventario, int orden, int idUsuario,EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerCantidadApartada",
                Params = new Dictionary<string, object> {
                    {"idEmpresa" ,idEmpresa },
                    {"idSucursal",idSucursal},
                    { "idTipoComprobante", idTipoComprobante },
                    { "idCuentaInventario", idCuentaInventario },
                    { "orden", orden },
                    { "idUsuario", idUsuario }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response body must be a plain number. decimal.Parse reads it with the
                    // current culture and throws if the text is not numeric.
                    callback(decimal.Parse(a.Result), new EventArgs());
                }
            }.Request();
        }
    }
}
