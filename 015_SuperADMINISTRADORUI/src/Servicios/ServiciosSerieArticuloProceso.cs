/*
 * Static wrappers that call "Inventarios/..." endpoints over AjaxRequest to save, delete and query
 * article serial numbers (series) held in process on a document, with results returned through an
 * optional EventHandler whose sender carries the data. Each method fills a parameter dictionary,
 * attaches a response handler and then calls Request(), so every result arrives asynchronously.
 * Most handlers invoke the callback only when the response has no error, so on failure the caller
 * is never called back. The last method chains two requests: it loads the available series, then
 * the user's in-process series, and drops the ones already in process before calling back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Holds no state; every member is static, and each call builds its own request.
    /// </summary>
    public class ServiciosSerieArticuloProceso
    {
        /// <summary>
        /// Saves one serie for an article in process. When Serie is zero or negative, no request is
        /// sent and the callback is never invoked.
        /// </summary>
        public static void GuardarServiciosSerieArticuloServicioProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve,long idArticulo,int orden, decimal Serie, EventHandler callback = null)
        {
            if (Serie > 0)
            {
                var request = new AjaxRequest
                                  {
                                      Uri = "Inventarios/GuardarArticuloSerieProceso",
                                      Params = new Dictionary<string, object>()
                                                   {
                                                       {"idEmp", idEmp},
                                                       {"idSuc", idSuc},
                                                       {"idTipoComprobante", idTipoComprobante},
                                                       {"idCuentaInve", idCuentaInve},
                                                       {"idArticulo", idArticulo},
                                                       {"orden", orden},
                                                       {"Serie", Serie},
                                                   }
                                  };
                // The callback receives a null sender and only fires when a.Error is null.
                request.AjaxResponse += (s, a) =>
                {
                    if (a.Error == null)
                    {
                        if (callback != null)
                            callback(null,new EventArgs());
                    }
                };
                request.Request();
            }
           
        }

        /// <summary>
        /// Sends the whole list in one request, serialized to JSON as the single "strLista"
        /// parameter. lista must not be null, since its Count is read first. The sender tells the
        /// caller what happened: true after a response, false when the list was empty and nothing
        /// was sent.
        /// </summary>
        public static void GuardarServiciosSerieArticuloServicioProceso(ListaSerieArticuloServicioProceso lista, EventHandler callback = null)
        {
            if (lista.Count > 0)
            {
                var request = new AjaxRequest
                                  {
                                      Uri = "Inventarios/GuardarListaArticuloSerieProceso",
                                      Params = new Dictionary<string, object>()
                                                   {
                                                       {"strLista", JsonManager.ConvertObjectToJSON(lista)},
                                                   }
                                  };
                // The handler is assigned with = rather than added with +=, and it passes true
                // without looking at a.Error.
                request.AjaxResponse = (s, a) =>
                {
                    if (callback!=null)
                        callback(true,new EventArgs());
                };
                request.Request();
            }
            else
            {
                // An empty list still calls back, so a caller chained on this method continues
                // even with nothing to save.
                if (callback != null)
                    callback(false, new EventArgs());
            }
            
        }

        /// <summary>
        /// Deletes one in-process serie identified by the full key (company, branch, voucher type,
        /// inventory account, article, order, serie) plus the user.
        /// </summary>
        public static void Eliminar(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, long idArticulo, int orden, decimal Serie, int idUsuario, EventHandler callback = null)
        {
            var request = new AjaxRequest
                              {
                                  Uri = "Inventarios/EliminarSerieArticuloEnProceso",
                                  Params = new Dictionary<string, object>()
                                               {
                                                   {"idEmp", idEmp},
                                                   {"idSuc", idSuc},
                                                   {"idTipoComprobante", idTipoComprobante},
                                                   {"idCuentaInve", idCuentaInve},
                                                   {"idArticulo", idArticulo},
                                                   {"orden", orden},
                                                   {"Serie", Serie},
                                                   {"idUsuario", idUsuario}
                                               }
                              };
            // The sender is null; the callback only fires on success.
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    if (callback != null)
                        callback(null, new EventArgs());
                }
            };
            request.Request();
        }
        /// <summary>
        /// en un proceso dado como cotizacion venta...Elimina todas las series aisgnadas por usuario que no fueron confirmadas
        /// </summary>
        public static void Eliminar(int idEmp, int idSuc, long idArticulo, int idCuentaInventario, int orden, int idUsuario,EventHandler callback = null)
        {
            // The key here is "idCuentaInventario", not "idCuentaInve", and no voucher type or
            // serie is sent, so every matching serie of that article, order and user is targeted.
            // The endpoint name is used as it stands.
            var request = new AjaxRequest
            {
                Uri = "Inventarios/ElimininarSerieArticuloEnProcesoPorArticuloUsuario",
                Params = new Dictionary<string, object>()
                                               {
                                                   {"idEmp", idEmp},
                                                   {"idSuc", idSuc},
                                                   {"idCuentaInventario",idCuentaInventario},
                                                   {"idArticulo", idArticulo},
                                                   {"orden", orden},    
                                                   {"idUsuario", idUsuario}
                                               }
            };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    if (callback != null)
                        callback(null, new EventArgs());
                }
            };
            request.Request();
        }


        /// <summary>
        /// Sends only idUsuario, with no company, branch or article, so the scope of the delete is
        /// whatever the server applies to that user.
        /// </summary>
        public static void Eliminar(int idUsuario, EventHandler callback = null)
        {
            var request = new AjaxRequest
            {
                Uri = "Inventarios/EliminarSerieArticuloProcesoPorUsuario",
                Params = new Dictionary<string, object>()
                                               {
                                                   {"idUsuario", idUsuario}
                                               }
            };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    if (callback != null)
                        callback(null, new EventArgs());
                }
            };
            request.Request();
        }

        /// <summary>
        /// Loads the in-process series of one article for one user and passes the parsed
        /// ListaSerieArticuloServicioProceso as the callback sender.
        /// </summary>
        public static void ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo,int idUsuario, EventHandler callback = null)
        {
            var request = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario",
                Params = new Dictionary<string, object>()
                                               {
                                                   {"idEmp", idEmp},
                                                   {"idSuc", idSuc},
                                                   {"idArticulo", idArticulo},
                                                   {"idUsuario", idUsuario}
                                               }
            };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    // The response is a ServerResult wrapper whose message field holds the list as
                    // a JSON string, so it is parsed twice.
                    var serverResult = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Backslashes are doubled first and the date slashes are escaped afterwards.
                    // In the other order the backslashes just added would be doubled again. For
                    // example, /Date(5)/ becomes \/Date(5)\/, the escaped date form used by .NET
                    // JSON serializers.
                    var data = (ListaSerieArticuloServicioProceso)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaSerieArticuloServicioProceso),
                                                                        serverResult.message.Replace("\\", "\\\\")
                                                                            .Replace("/Date", "\\/Date")
                                                                            .Replace(")/", ")\\/"));
                    if (callback != null)
                        callback(data, new EventArgs());
                }
            };
            request.Request();
        }

        /// <summary>
        /// obtiene la lista de series libres disponibles por articulo y sucursal respecto de la cuenta de inventario
        /// a parte no deja volar por encima de algun articulo ya en proceso de venta
        /// </summary>
        /// <param name="listaMismoRenglon"> es la lista de series que se encuentran en proceso de seleccion de series en el documento than are in process in other documents,these are
        /// only needed in the current document, cause that series belong to the user</param>
        public static void ObtenerListadeSeriesDisponiblesporArticulo(int idEmpresa,int idSucursal,int idCuentaInventario, long idArticulo, int idUsuario,ListaArticuloIdentificado listaMismoRenglon, EventHandler callback = null)
        {
            // Starts as an empty list, so the "false" and empty-result paths hand the callback an
            // empty list rather than null.
            ListaArticuloIdentificado listaSeries=new ListaArticuloIdentificado();
            var request = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerListadeSeriesDisponiblesporArticulo",
                Params = new Dictionary<string, object>
                                               {
                                                   {"idEmpresa", idEmpresa},
                                                   {"idSucursal", idSucursal},
                                                   {"idCuentaInventario",idCuentaInventario},
                                                   {"idArticulo", idArticulo}
                                               }
            };
            // This handler does not check aaa.Error. The server's literal "false" result is the
            // only case treated as "no series".
            request.AjaxResponse += (sss, aaa) =>
            {
                if (aaa.Result != "false") 
                {
                    listaSeries =
                        (ListaArticuloIdentificado)
                        VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof (ListaArticuloIdentificado),
                                                                                 aaa.Result);
                    // Entries to exclude are gathered separately and removed afterwards, because
                    // removing from listaSeries while the nested loops enumerate it would break
                    // that enumeration.
                    var listaNoconsiderar=new ListaArticuloIdentificado();
                    // The second request is made only when there is something to filter.
                    if (listaSeries.Count > 0) 
                    {
                        // The caller's callback fires from inside this nested callback, so it runs
                        // after two round trips. If the nested request returns an error,
                        // ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario never calls back,
                        // and neither does this method.
                        ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario(idEmpresa, idSucursal, idArticulo, idUsuario,
                                                                             (send, args) =>
                                                                                 {
                                                                                     var lista =
                                                                                         (ListaSerieArticuloServicioProceso)
                                                                                         send;
                                                                                     // Matches by Serie value between in-process and
                                                                                     // available entries. Example: the available list
                                                                                     // holds A(Id 1, Serie 100) and B(Id 2, Serie 200),
                                                                                     // both series are in process, and listaMismoRenglon
                                                                                     // holds Id 2. A is excluded and only B is returned.
                                                                                     if(lista!=null && lista.Count>0)
                                                                                         foreach (var serie in lista)
                                                                                         {
                                                                                             foreach (var serieDisponible in listaSeries)
                                                                                             {
                                                                                                 if (serieDisponible.Serie == serie.Serie)
                                                                                                 {
                                                                                                     
                                                                                                     // debeRemover becomes true when the available
                                                                                                     // entry's Id appears in listaMismoRenglon, and in
                                                                                                     // that case the entry is kept. listaMismoRenglon
                                                                                                     // must be non-null whenever a serie matches.
                                                                                                     bool debeRemover=false;
                                                                                                     foreach (var articuloIdentificado in listaMismoRenglon)
                                                                                                     {
                                                                                                         if (articuloIdentificado.Id == serieDisponible.Id)
                                                                                                             debeRemover = true;

                                                                                                     }
                                                                                                     // The same available entry can be added more than
                                                                                                     // once if several in-process rows share its serie.
                                                                                                     if(!debeRemover)
                                                                                                        listaNoconsiderar.Add(serieDisponible);
                                                                                                 }
                                                                                             }
                                                                                         }
                                                                                     // The entries removed are the same objects taken
                                                                                     // from listaSeries, so Remove finds them.
                                                                                     foreach (var articuloIdentificado in listaNoconsiderar)
                                                                                     {
                                                                                         listaSeries.Remove(articuloIdentificado);    
                                                                                     }
                                                                                     
                                                                                     // The sender is the filtered list of available
                                                                                     // series.
                                                                                     if(callback!=null)
                                                                                         callback(listaSeries, new EventArgs());
                                                                                     
                                                                                 });
                        
                    }
                    else
                    {
                        // No available series: the caller gets the empty parsed list without the
                        // second request being made.
                        if (callback != null)
                            callback(listaSeries, new EventArgs());
                    }
                    

                }
                else
                {
                    // The server answered "false", so listaSeries is still the empty list created
                    // at the start.
                    if (callback != null)
                        callback(listaSeries, new EventArgs());
                }
            };
            // Starts the first request. Everything after it happens inside the response handlers.
            request.Request();
        }
    }
}
