/*
 * Wraps server endpoints for fiscal vouchers (comprobantes) in static methods that each send one
 * asynchronous AjaxRequest and hand the outcome to an optional EventHandler. Each method builds a
 * parameter dictionary, sometimes serializing an object to JSON and Base64-encoding it first, then
 * calls Request(). When the AjaxResponse arrives, the handler usually deserializes the JSON result
 * with JsonManager and passes it to the callback as the sender argument, so callers must cast
 * sender to the expected type. Some handlers open a browser window or show a CajaAlerta instead
 * of, or as well as, calling back. No state is shared between calls.
 */
namespace SuperADMINISTRADOR.UI.Servicios
{
    using SuperADMINISTRADOR.UI.Core;
    using System.Windows.Controls;
    using VelleLio.Silverlight.Base;
    using System.Collections.Generic;
    using System;
    using SuperADMINISTRADOR.UI.Catalagos;
    using VelleLio.Silverlight.Controls;
    using System.Windows.Browser;
    public static class ServiciosComprobanteXML
    {
        /// <summary>
        /// Sends the ids string unchanged and passes the deserialized ListaComprobante to the
        /// callback as sender; the callback only runs once the response arrives.
        /// </summary>
        public static void ObtenerComprobantesIds(string ids, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerComprobantesIds",
                Params = new Dictionary<string, object>()
                {
                    {"ids",ids}
                },
                AjaxResponse = (sss, aaa) =>
                {
                    ListaComprobante comprobante = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), aaa.Result);
                   
                    if (_callback != null)
                    {
                        _callback(comprobante, new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Unlike the id lookup, the UUID string is Base64-encoded before sending, and an empty or
        /// null input never reaches the server.
        /// </summary>
        public static void ObtenerComprobantesUUIDs(string UUIDs, EventHandler _callback = null)
        {
            if (!string.IsNullOrEmpty(UUIDs))
            {
                // Encoding happens only inside this branch, so the empty-input path below never
                // calls Base64Encode.
                UUIDs = VelleLio.Silverlight.Base.Security.Base64Encode(UUIDs);
                new AjaxRequest
                {
                    Uri = "Fiscal/ObtenerComprobantesUUIDs",
                    Params = new Dictionary<string, object>()
                {
                    {"UUIDs",UUIDs}
                },
                    AjaxResponse = (sss, aaa) =>
                    {
                        ListaComprobante comprobante = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), aaa.Result);

                        if (_callback != null)
                        {
                            _callback(comprobante, new EventArgs());
                        }
                    }
                }.Request();
            }
            else
            {
                // For empty input the callback receives a new, empty ListaComprobante right away,
                // within this call, so callers always get a list rather than null.
                var comprobante= new ListaComprobante();
                if (_callback != null)
                {
                    _callback(comprobante, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Joins the ids with "|" (for example {"4","9"} becomes "4|9") and maps the search type to
        /// the text "Recibido" or "Emitido"; any value other than Recibido is sent as "Emitido".
        /// </summary>
        public static void ImprimirTodosComprobantes(string[] ids, enumTipoBusquedaComprobante tipo, EventHandler callback = null, bool esVentas = false)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Fiscal/ImprimirTodosComprobantes";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("ids", string.Join("|", ids));
            ajax.Params.Add("esVentas", esVentas);
            ajax.Params.Add("tipoBusqueda", tipo == enumTipoBusquedaComprobante.Recibido ? "Recibido" : "Emitido");
            ajax.AjaxResponse += (s, a) =>
            {
                // The popup opens only when the request reports no error, but the callback below
                // runs in either case.
                if (a.Error == null)
                {
                    HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + a.Result + "')");
                }
                if (callback != null)
                {
                    // The callback gets the full URL, the server root followed by the returned
                    // path, as a string in sender.
                    callback(Tools.ServerUri() + a.Result, new EventArgs());
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Takes the emitter RFC and UUID from the DTO; a null comprobante throws before any
        /// request is made.
        /// </summary>
        public static void ReenviarCancelacion(ComprobanteDTO comprobante, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ReenviarCancelacion",
                Params = new Dictionary<string, object>()
                {
                    {"rfcEmisor",comprobante.EmisorRFC},
                    {"uuid",comprobante.UUID}
                },
                AjaxResponse = (sss, aaa) =>
                {
                    if (callback != null)
                    {
                        // This overload ignores the server result and always passes null as
                        // sender.
                        callback(null, new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Same endpoint as the DTO overload, but the callback receives the raw server result
        /// string rather than null.
        /// </summary>
        public static void ReenviarCancelacion(string emisorRFC, string uuid, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ReenviarCancelacion",
                Params = new Dictionary<string, object>()
                {
                    {"rfcEmisor",emisorRFC},
                    {"uuid",uuid}
                },
                AjaxResponse = (sss, aaa) =>
                {
                    if (callback != null)
                    {
                        callback(aaa.Result, new EventArgs());
                    }
                }
            }.Request();
        }



        /// <summary>
        /// Serializes the whole list to JSON and Base64-encodes it into a single "strLista"
        /// parameter; the raw result string is returned to the callback.
        /// </summary>
        public static void AceptarRechazarSolicitudes(List<ComprobanteDTO> comprobantes, EventHandler callback = null)
        {

            var strLista = JsonManager.ConvertObjectToJSON(comprobantes);
            strLista = VelleLio.Silverlight.Base.Security.Base64Encode(strLista);

            new AjaxRequest
            {
                Uri = "Fiscal/AceptarRechazarSolicitudes",
                Params = new Dictionary<string, object>()
                {
                    {"strLista", strLista}
                },
                AjaxResponse = (sss, aaa) =>
                {
                    if (callback != null)
                    {
                        callback(aaa.Result, new EventArgs());
                    }
                }
            }.Request();
        }

        public static void ObtenerComprobantesIdPorUUID(string UUID, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerComprobantesIdPorUUID",
                Params = new Dictionary<string, object>()
                {
                    {"UUID",UUID}
                },
                AjaxResponse = (sss, aaa) =>
                {
                    // Convert.ToInt64 returns 0 for a null result and throws FormatException on
                    // non-numeric text, so the callback only sees a parsed long.
                    long ID = Convert.ToInt64(aaa.Result);

                    if (_callback != null)
                    {
                        _callback(ID, new EventArgs());
                    }
                }
            }.Request();

        }

        /// <summary>
        /// Posts to the Ventas controller, not Fiscal; in the JSON, every "&amp;" becomes
        /// "_ampersam_" and every "+" becomes "_mas_" before it is sent as jsonDetalle.
        /// </summary>
        public static void GrabarAsignacionXMLS(ListaReposicionXMLDetalle listaAsignar, EventHandler cb = null)
        {
            new AjaxRequest
            {
                Uri = "Ventas/AsignarXMLUsuarioCaja",
                Params = new Dictionary<string, object>()
                {
                    {"jsonDetalle",JsonManager.ConvertObjectToJSON(listaAsignar).Replace("&", "_ampersam_").Replace("+", "_mas_") }
                },
                AjaxResponse = (S, a) =>
                {
                    ServerResult server = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The callback runs only on success; on failure the server message is shown in
                    // an alert and the callback is never called.
                    if (server.success)
                    {
                        if (cb != null)
                            cb(null, new EventArgs());
                    }
                    else
                        CajaAlerta.Mostrar(server.message);

                }
            }.Request();
        }

        public static void RecalcularXML(string ids, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/RecalcularXML",
                Params = new Dictionary<string, object>()
                {
                    {"ids",ids}
                },
                AjaxResponse = (S, a) =>
                {
                    // Passes null, so the callback only signals completion and carries no result.
                    if (callback != null)
                        callback(null, new EventArgs());
                }
            }.Request();
        }


        /// <summary>
        /// Only the RFC is trimmed; folio and the company id are sent as given, and a null RFC
        /// throws before the request.
        /// </summary>
        public static void BuscarCFD(string RFCEmisor, string factura, int idEmpresaReceptor, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCFDIPorProveedorFolio",
                Params = new Dictionary<string, object>()
                {
                    { "rfc",RFCEmisor.Trim()},
                    { "folio",factura},
                    { "idEmpresa",idEmpresaReceptor}
                },
                AjaxResponse = (s, a) =>
                {
                    var comprobante = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante),
                                                                          a.Result);

                    if (callback != null) callback(comprobante, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Results are deserialized into ListaDatosDIOTBusqueda; when more than 50 rows come back,
        /// the list is rebuilt so that exact matches come first.
        /// </summary>
        public static void BuscarDatosDIOT(string factura, string UUID, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarDatosDIOT",
                Params = new Dictionary<string, object>()
                {
                    { "factura",factura},
                    { "UUID",UUID}
                },
                AjaxResponse = (s, a) =>
                {
                    var comprobante = (ListaDatosDIOTBusqueda)JsonManager.ConvertJsonToObject(typeof(ListaDatosDIOTBusqueda),
                                                                          a.Result);
                    // The rebuild only happens when there are more than 50 rows, so there are
                    // always at least 51 to index in the loop below.
                    if (comprobante.Count > 50)
                    {
                        var registros50 = new ListaDatosDIOTBusqueda();
                        // First pass: copies every row whose Factura and UUID both equal the
                        // search values, ignoring case and surrounding spaces, from anywhere in
                        // the list.
                        foreach (var registro in comprobante)
                        {
                            if (registro.Factura.Trim().ToLower() == factura.Trim().ToLower()
                            && registro.UUID.Trim().ToLower() == UUID.Trim().ToLower())
                            {
                                registros50.Add(registro);
                            }
                        }
                        // Second pass: appends the non-matching rows among the first 51. For
                        // example, with 60 rows where 2 of the first 51 match, the result holds
                        // those 2 matches plus 49 others, 51 rows in all.
                        for (int i = 0; i < 51; i++)
                        {
                            if (!(comprobante[i].Factura.Trim().ToLower() == factura.Trim().ToLower()
                            && comprobante[i].UUID.Trim().ToLower() == UUID.Trim().ToLower()))
                            {
                                registros50.Add(comprobante[i]);
                            }
                        }
                        comprobante = registros50;
                    }
                    if (callback != null) callback(comprobante, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Sends the import list as Base64-encoded JSON and takes no callback; the response is
        /// handled here entirely.
        /// </summary>
        public static void CFDISubirArchivoConciliacion(ListaComprobanteImportacion lista)
        {
            var strFile = JsonManager.ConvertObjectToJSON(lista);
            strFile = VelleLio.Silverlight.Base.Security.Base64Encode(strFile);

            new AjaxRequest
            {
                Uri = "Fiscal/CFDISubirArchivoConciliacion",
                Params = new Dictionary<string, object>()
                {
                    {"strFile",strFile}
                },
                AjaxResponse = (s, a) =>
                {
                    var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (serverResult.success)
                    {
                        // On success a non-empty message is treated as a path under the server
                        // root and opened in a new window; an empty message does nothing.
                        if (!string.IsNullOrEmpty(serverResult.message))
                        {
                            HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + serverResult.message + "');");
                        }
                    }
                    else
                    {
                        // On failure the server's message is shown to the user.
                        CajaAlerta.Mostrar(serverResult.message);
                    }
                }
            }.Request();
        }

        /// <summary>
        /// The callback is required here: it is invoked without a null check and receives the
        /// deserialized ListaComprobante.
        /// </summary>
        public static void VerificaEstadoCFDIenSAT(string ids, EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/VerificaEstadoCFDIenSAT",
                Params = new Dictionary<string, object>()
                {
                    {"ids",ids}
                },
                AjaxResponse = (s, a) =>
                {
                    var comprobantes = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante),
                                                                               a.Result);

                    callback(comprobantes, new EventArgs());
                }
            }.Request();
        }


        /// <summary>
        /// The dates are sent as the caller's strings with no parsing or checking; the callback is
        /// invoked unconditionally with null once any response arrives.
        /// </summary>
        public static void ReprocesarCFDIDetalle(string fechaInicio, string fechaFin, EventHandler callback)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Fiscal/ReprocesarCFDIDetalle";
            ajax.Params = new Dictionary<string, object>
                {
                    { "fechaInicio",fechaInicio},
                    { "fechaFin",fechaFin}

                };
            ajax.AjaxResponse += (s, a) =>
            {
                callback(null, new EventArgs());
            };
            ajax.Request();
        }

    }
}
