/*
 * Sends sales, email, printing, transfer and order requests to server endpoints through
 * AjaxRequest, and hands each response to the caller as the sender argument of an EventHandler
 * callback. Each request method builds a parameter dictionary, and its AjaxResponse handler
 * deserializes the body with JsonManager, sometimes branching on an empty body or on
 * ServerResult.success. The printing methods chain steps: a sale is fetched, GrabarArchivoFactura
 * or GrabarArchivoSalidaVenta lays it out as fixed-width text using the padding helpers
 * ObtenerLineaFactura and ObtenerLineaFacturaDetalle, and the text is saved through
 * IsolatedStorage.GrabarArchivo and, for invoices, also uploaded as Base64. The address formatters
 * and the email flow, which may ask the user through alerts and popups before sending, stand apart
 * from the printing path. No state is kept between calls, and every member is static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using System.IO.IsolatedStorage;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Ventas;
using System.Reflection;


namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Has no fields, so calls do not depend on each other and can be made in any order. Results
    /// never come back as return values from the request methods; callers read them from the sender
    /// of the callback and must cast it to the type each method documents.
    /// </summary>
    public class ServiciosVenta
    {
        /// <summary>
        /// Asks the server how many receipts exist for the given company, series and folio, and
        /// passes the count to callback as a boxed int in the sender slot.
        /// </summary>
        public static void ObtenerNumeroRecibos(int idEmpresa, string serie, long folio, EventHandler callback)
        {
            // Every request in this class follows the same pattern: an AjaxRequest is configured
            // with an object initializer, Request() sends it, and the AjaxResponse lambda does the
            // follow-up work with the response text in a.Result.
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerNumeroRecibos",
                Params = new Dictionary<string, dynamic>{
                               {"idEmpresa", idEmpresa},
                               {"serie", serie},
                               {"folio", folio}
                },
                AjaxResponse = (s, a) =>
                {
                    // int.Parse throws on an empty or non-numeric body, so in that case callback
                    // is never reached.
                    var m = int.Parse(a.Result);
                    // Receivers must unbox sender as int; the EventArgs carries nothing.
                    callback(m, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Looks up one sale by company, branch, voucher type, series and folio. The server's
        /// parameter names (empresa, sucursal, comprobante) differ from the argument names, so keep
        /// the dictionary keys as they are when renaming arguments.
        /// </summary>
        public static void BuscarVenta(int idEmp, int idSuc, int idTipoCom, string serie, long folio, EventHandler callback)
        {
            // busca venta
            new AjaxRequest()
            {
                Uri = "Ventas/BuscarVentaPorParametros",
                Params = new Dictionary<string, dynamic>{
                               {"empresa", idEmp},
                               {"sucursal", idSuc},
                               {"comprobante", idTipoCom},
                               {"serie", serie},
                               {"folio", folio}
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty body is the not-found case; callers get null as sender rather than
                    // an empty Venta, so they must null-check before use.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        // The cast assumes ConvertJsonToObject returns a Venta for the given type;
                        // a different shape fails here with an InvalidCastException.
                        var lc = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), a.Result);
                        callback(lc, new EventArgs());
                    }
                    else
                    {
                        callback(null, new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Fetches the vouchers linked to sale id. Unlike BuscarVenta there is no empty-body
        /// branch, so whatever JsonManager produces for the body goes straight to callback.
        /// </summary>
        public static void BuscarComprobantesRelacionados(Int64 id, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/BuscarComprobantesRelacionados",
                Params = new Dictionary<string, dynamic>{
                               {"id", id}
                },
                AjaxResponse = (s, a) =>
                {

                    // The result is the list wrapper type ListaComprobanteRelacionado, not a
                    // generic List, so receivers cast to that type.
                    var lc = (ListaComprobanteRelacionado)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteRelacionado), a.Result);
                    callback(lc, new EventArgs());

                }
            }.Request();
        }

        /// <summary>
        /// Removes one voucher relation identified by id and passes the server's ServerResult to
        /// callback, where success and message carry the outcome.
        /// </summary>
        public static void EliminarRelacionComprobante(Int64 id, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/EliminarRelacionComprobante",
                Params = new Dictionary<string, dynamic>{
                               {"id", id}
                },
                AjaxResponse = (s, a) =>
                {

                    var lc = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    callback(lc, new EventArgs());

                }
            }.Request();
        }

        /// <summary>
        /// Links documents to sale idVenta. idsDocumentoCopia is sent as one string exactly as
        /// given; this method neither splits nor checks it, so its format is whatever the endpoint
        /// expects.
        /// </summary>
        public static void AgregarRelacionComprobante(Int64 idVenta, string idsDocumentoCopia, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/AgregarRelacionComprobante",
                Params = new Dictionary<string, dynamic>{
                               {"idVenta", idVenta},
                               {"idsDocumentoCopia", idsDocumentoCopia}
                },
                AjaxResponse = (s, a) =>
                {

                    var lc = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    callback(lc, new EventArgs());

                }
            }.Request();
        }

        #region Envio de correo
        /// <summary>
        /// Looks up the client's contact email addresses and, when some exist, opens the sending
        /// popup for voucher id. esRep selects which addresses the server returns and whether an
        /// empty result prompts the user to type addresses. cb is called with null on every path
        /// that does not send; on sending paths it is handed to EnviarCorreoComprobantes instead.
        /// </summary>
        public static void EnviarCFDIPorCorreo(Int64 id, int idCliente, bool enviarError, EventHandler cb, bool esRep = false)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClienteSL",
                Params = new Dictionary<string, dynamic> { { "idCliente", idCliente }, { "esRep", esRep } },
                AjaxResponse = (s, a) =>
                {
                    // The addresses arrive as text in ServerResult.message, not as a list; the
                    // text is passed as received to the popup constructor.
                    var result = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    var correos = result.message;

                    if (!string.IsNullOrEmpty(correos))
                    {
                        bool enviar = enviarError;
                        // The popup receives the address text, the voucher id and enviarError; the
                        // remaining arguments are fixed for this call. It is created but not shown
                        // here; EnviarCorreoComprobantes does the sending and receives cb.
                        var aut = new PopupComprobanteEnvioCorreo(correos, id, 70, "", "", null, false, enviar);
                        aut.EnviarCorreoComprobantes(cb);
                    }
                    else
                    {
                        // For ordinary vouchers, having no address simply ends the flow with
                        // cb(null); only the esRep path asks the user.
                        if (!esRep)
                        {
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        }
                        else
                        {
                            // The prompt offers Yes/No; only Yes leads to address capture, and any
                            // other button ends with cb(null).
                            var mensaje = "No se encontraron correos para envíar los REP, ¿desea ingresar los correos para enviar?";
                            var tipoAlerta = enumTipoAlerta.Pregunta;
                            var tipoBoton = enumTipoSecuenciaBotones.YesNo;
                            EventHandler respuesta = (ss, aa) =>
                            {
                                // The alert passes the pressed button as sender, so it is cast to
                                // enumTipoBotonAlerta and compared with Si.
                                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                {
                                    // PopupCapturaCorreo lets the user type addresses; its
                                    // CerroVentana event reports the result when the window
                                    // closes.
                                    var pop = new PopupCapturaCorreo();

                                    // The closing window passes the captured address text as
                                    // sender; empty text means the user entered nothing, which
                                    // ends with cb(null) instead of sending.
                                    pop.CerroVentana += (sss, aaa) =>
                                    {
                                        if (!string.IsNullOrEmpty(sss.ToString()))
                                        {
                                            bool enviar = enviarError;
                                            // Uses the same fixed arguments as the popup built at
                                            // the top of this method, so both paths send the same
                                            // way; only the address source differs.
                                            var aut = new PopupComprobanteEnvioCorreo(sss.ToString(),
                                                                                      id,
                                                                                      70,
                                                                                      "",
                                                                                      "",
                                                                                      null,
                                                                                      false,
                                                                                      enviar);
                                            aut.EnviarCorreoComprobantes(cb);
                                        }
                                        else
                                        {
                                            if (cb != null)
                                            {
                                                cb(null, new EventArgs());
                                            }
                                        }
                                    };
                                    // The CerroVentana handler is attached before Show, so it is
                                    // already in place when the window closes.
                                    pop.Show();
                                }
                                else
                                {
                                    if (cb != null)
                                    {
                                        cb(null, new EventArgs());
                                    }
                                }
                            };
                            // Shows the question with the button labels given here; respuesta
                            // above runs with the pressed button.
                            CajaAlerta.Mostrar(mensaje,
                                tipoAlerta,
                                tipoBoton,
                                respuesta, "",
                                "_Aceptar", "_Si", "_No",
                                "_Cancelar", 270);
                        }
                    }
                }
            }.Request();
        }
        #endregion

        #region Imprimir salida de venta por PKBUY
        /// <summary>
        /// Fetches the sale with esCFD false and writes its delivery-slip layout to local storage
        /// through GrabarArchivoSalidaVenta. callback gets a boxed bool: true when writing
        /// returned, false when it threw.
        /// </summary>
        public static void ImprimirSalidaPorVenta(Int64 idComprobante, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerVentaParaMatriz",
                Params = new Dictionary<string, dynamic>
                {
                    { "idVenta", idComprobante },
                    { "esCFD", false }
                },
                AjaxResponse = (_ss, _Aa) =>
                {
                    // The sale is deserialized outside the try, so a body that cannot become a
                    // Venta fails before callback is ever invoked.
                    var venta = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), _Aa.Result);
                    try
                    {
                        // GrabarArchivoSalidaVenta catches its own exceptions and reports them in
                        // an alert without rethrowing, so once it returns, callback receives true.
                        GrabarArchivoSalidaVenta(venta);
                        callback(true, new EventArgs());
                    }
                    catch
                    {
                        callback(false, new EventArgs());
                    }
                }
            }.Request();

        }
        #endregion

        /// <summary>
        /// Builds a one-line, upper-case address from a Direccion, joining the non-empty parts with
        /// single spaces in the order street, number, neighborhood, city, municipality, state. A
        /// null dir gives an empty string.
        /// </summary>
        public static string ObtenerDireccionFormatoTexto(Direccion dir)
        {
            if (dir == null)
                return "";
            var direccion = "";

            if (!string.IsNullOrEmpty(dir.Calle))
                direccion += dir.Calle;
            // Numbers meaning "no number" (sn, s/n, s n, sin numero, in any letter case) are left
            // out. Example: Calle "Reforma", NumeroExterior "S/N", Colonia "Centro" gives "REFORMA
            // CENTRO".
            if (!string.IsNullOrEmpty(dir.NumeroExterior) && dir.NumeroExterior.ToLower() != "sn" && dir.NumeroExterior.ToLower() != "s/n" && dir.NumeroExterior.ToLower() != "s n" && dir.NumeroExterior.ToLower() != "sin numero")
                direccion = direccion + " " + dir.NumeroExterior;
            if (!string.IsNullOrEmpty(dir.Colonia))
                direccion = direccion + " " + dir.Colonia;
            if (!string.IsNullOrEmpty(dir.Ciudad))
                direccion = direccion + " " + dir.Ciudad;
            if (!string.IsNullOrEmpty(dir.Municipio))
                direccion = direccion + " " + dir.Municipio;
            if (!string.IsNullOrEmpty(dir.EstadoNombre))
                direccion = direccion + " " + dir.EstadoNombre;
            // Cleanup runs after upper-casing, so the search strings are upper case. Example:
            // "Reforma #12 Centro" becomes "REFORMA 12 CENTRO".
            direccion = direccion.Replace("#", "").ToUpper().Replace(" PTE.", "").Replace(" PTE ", "").Replace(" PONIENTE ", "").Replace("PONIENTE.", "");
            return direccion;
        }

        /// <summary>
        /// Same idea for FacturasDireccionRutas, with a larger cleanup table. There is no null
        /// guard here, so dir must be non-null.
        /// </summary>
        public static string ObtenerDireccionFormatoTexto(FacturasDireccionRutas dir)
        {

            var direccion = "";

            if (!string.IsNullOrEmpty(dir.Calle))
                direccion += dir.Calle;
            if (!string.IsNullOrEmpty(dir.Numero))
            {
                // This trims dir.Numero in place, so the caller's object is changed as a side
                // effect before the "no number" comparison.
                dir.Numero = dir.Numero.TrimEnd().TrimStart();
                if (dir.Numero.ToLower() != "sn" && dir.Numero.ToLower() != "s/n" && dir.Numero.ToLower() != "s n" && dir.Numero.ToLower() != "sin numero")
                    direccion = direccion + " " + dir.Numero;
            }

            if (!string.IsNullOrEmpty(dir.Colonia))
                direccion = direccion + " " + dir.Colonia;
            if (!string.IsNullOrEmpty(dir.Ciudad))
                direccion = direccion + " " + dir.Ciudad;
            if (!string.IsNullOrEmpty(dir.Municipio))
                direccion = direccion + " " + dir.Municipio;
            if (!string.IsNullOrEmpty(dir.Estado))
                direccion = direccion + " " + dir.Estado;


            // PONIENTE is shortened to PTE, fraccionamiento and colonia prefixes are dropped,
            // hyphens become spaces, and the two double-space passes collapse runs of up to four
            // spaces into one. Example: "Av. Sol - Centro" becomes "AV. SOL   CENTRO" after the
            // hyphen step and then "AV. SOL CENTRO".
            direccion = direccion.Replace("#", "").ToUpper().Replace(" PONIENTE ", " PTE ").Replace("PONIENTE.", " PTE ").Replace("FRACC.", " ").Replace(
                "FRACCIONAMIENTO.", " ").Replace(" FRACC ", " ").Replace("FRACCIONAMIENTO", "").Replace(" COL.", " ").Replace(
                    " N.", " ").Replace(" COL ", "").Replace("-", " ").Replace("  ", " ").Replace("  ", " ");
            return direccion;
        }

        #region Imprimir salida de venta Impresion continua
        /// <summary>
        /// Marks the sale on the server as having an unprinted delivery slip and passes
        /// result.success to callback as a boxed bool; nothing is printed or saved locally here.
        /// </summary>
        public static void ImprimirSalidaPorVentaImpresionContinua(Int64 idComprobante, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/MarcarSalidaPorVentaNoImpresa",
                Params = new Dictionary<string, dynamic>
                {
                    {"idVenta", idComprobante}
                },
                AjaxResponse = (_ss, _Aa) =>
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), _Aa.Result);
                    callback(result.success, new EventArgs());
                }
            }.Request();
        }
        #endregion

        #region Imprimir CFDI
        /// <summary>
        /// Asks the server to render the sale as PDF, then shows it either inside the app or in a
        /// new browser window. The popup-blocker check runs before the request, so its answer is
        /// fixed when the response arrives. callback, when given, is always called with null at the
        /// end, whether or not anything was shown.
        /// </summary>
        public static void ImprimirCFDIEmitido(Int64 id, EventHandler callback)
        {
            bool _imprimiendo = false;
            bool popupBloqueados = Tools.PopupBloqueados();
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                var a = new AjaxRequest
                {
                    Uri = "Ventas/ImprimirVentaPDF",
                    Params = new Dictionary<string, dynamic>
                        {
                            {"idVenta", id}
                        },
                    AjaxResponse = (ss, aa) =>
                    {
                        var result = (ServerResult) JsonManager.ConvertJsonToObject(typeof (ServerResult), aa.Result);
                        _imprimiendo = false;
                        if (result.success)
                        {
                            // Only the part of message before the first '|' is used, as a path
                            // relative to Tools.ServerUri(). Example: message "doc.pdf|x" gives
                            // ServerUri() + "doc.pdf".
                            var direccion = Tools.ServerUri() + result.message.Split('|')[0];
                            // The available screen size is read through JavaScript and used as the
                            // size of the new window, so the document opens filling the screen.
                            var w = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            var h = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                            var app = Application.Current;
                            // ImprimirInterno is looked up by reflection on the running
                            // Application type, so hosts that do not define it fall through to the
                            // browser-window branch below.
                            var impimirInterno = app.GetType().GetProperty("ImprimirInterno");

                            if (impimirInterno != null)
                            {
                                // When the property is true, the PDF is shown in ctrlPopupAyuda
                                // over the app's root UserControlContainer instead of a separate
                                // browser window.
                                if ((bool)impimirInterno.GetValue(app, null))
                                {
                                    var stringCancelar = "Impresión Comprobante de VENTA";
                                    var isCancel = false;
                                    ctrlPopupAyuda.Mostrar(direccion,
                                                                    null,
                                                                    null,
                                                                    true,
                                                                    (UserControlContainer)Application.Current.RootVisual,
                                                                    null,
                                                                    stringCancelar,
                                                                    isCancel,
                                                                    null,
                                                                    "");
                                }
                                else
                                {
                                    if (!popupBloqueados)
                                    {
                                        // The URL and the computed sizes are spliced into a
                                        // window.open call; reusing the window name
                                        // ImpresionComprobante replaces the content of an already
                                        // open window instead of opening a second one.
                                        HtmlPage.Window.Eval("window.open(\"" + direccion +
                                                             "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" +
                                                             h +
                                                             ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                    }
                                }
                            }
                            else
                            {
                                // Same window.open as above, for hosts without the ImprimirInterno
                                // property.
                                if (!popupBloqueados)
                                {
                                    HtmlPage.Window.Eval("window.open(\"" + direccion +
                                                             "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" +
                                                             h +
                                                             ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                            }
                        }
                        else
                        {
                            // On failure the server's message is shown to the user as is; callback
                            // still runs below.
                            CajaAlerta.Mostrar(result.message);
                        }
                        // The null check makes callback optional for this method.
                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    }
                };
                a.Request();
            }

        }
        #endregion


        #region Traspasos en Transito
        /// <summary>
        /// Lists transfers in transit, filtered by sending and receiving company and branch, date
        /// range and transit inventory account. All filters are optional; zero ids and null dates
        /// are sent as they are, and the server decides what they mean.
        /// </summary>
        public static void ObtenerTraspasosEnTransito(int idEmpresaEnvia = 0, int idSucursalEnvia = 0, int idEmpresaRecibe = 0, int idSucursalRecibe = 0, DateTime? fechaInicio = null, DateTime? fechaFin = null, EventHandler callback = null, int idCuentaInventarioTransito = 0)
        {

            new AjaxRequest()
            {
                // The account filter goes out under the key idCuentaInventariosTransito, spelled
                // differently from the argument, so the key must stay as written.
                Uri = "Ventas/ObtenerTraspasosEnTransito",
                Params = new Dictionary<string, dynamic>{
                               {"idEmpresaEnvia", idEmpresaEnvia},
                               {"idSucursalEnvia", idSucursalEnvia},
                               {"idEmpresaRecibe", idEmpresaRecibe},
                               {"idSucursalRecibe", idSucursalRecibe},
                               {"fechaInicio", fechaInicio},
                               {"fechaFin", fechaFin},
                               {"idCuentaInventariosTransito",idCuentaInventarioTransito}
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty body becomes an empty ListaTraspasoTransito rather than null, so
                    // callers can read the result without a null check.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var lc = (ListaTraspasoTransito)JsonManager.ConvertJsonToObject(typeof(ListaTraspasoTransito), a.Result);
                        callback(lc, new EventArgs());
                    }
                    else
                    {
                        callback(new ListaTraspasoTransito(), new EventArgs());
                    }
                }
            }.Request();
        }
        #endregion

        #region Auditorias express Transito
        /// <summary>
        /// Asks the inventory endpoint whether certification audits exist for the company, branch,
        /// inventory account and processing date; fechaProceso goes out as the given string.
        /// </summary>
        public static void ExisteAuditoriasExpress  (int idEmpresa = 0, int idSucursal = 0, int idCuentaInventario  = 0, string fechaProceso = "",EventHandler callback = null)
        {

            new AjaxRequest()
            {
                Uri = "Inventarios/ExisteAuditoriasCertificacion",
                Params = new Dictionary<string, dynamic>{
                               {"idEmpresa", idEmpresa},
                               {"idSucursal", idSucursal},
                               {"idCuentaInventario", idCuentaInventario},
                               {"fechaProceso",fechaProceso}
                },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        // A non-empty body is read as JSON bool and passed as boxed bool.
                        var lc = (bool)JsonManager.ConvertJsonToObject(typeof(bool), a.Result);
                        callback(lc, new EventArgs());
                    }
                    else
                    {
                        callback(new ListaTraspasoTransito(), new EventArgs());
                    }
                }
            }.Request();
        }
        #endregion

        /// <summary>
        /// Requests tickets not yet invoiced for a company, branch, user and date, and passes the
        /// raw response text unparsed to callback; interpreting it is left to the caller.
        /// </summary>
        public static void ObtenerTicketSinFacturar(int idEmpresa = 0, int idSucursal = 0, int idUsuario = 0, string fecha = "", EventHandler callback = null)
        {

            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerTicketSinFacturar",
                Params = new Dictionary<string, dynamic>{
                               {"idEmpresa", idEmpresa},
                               {"idSucursal", idSucursal},
                               {"idUsuario", idUsuario},
                               {"fecha",fecha}
                },
                AjaxResponse = (s, a) =>
                {
                    // a.Result.ToString() throws if Result is null, so callback is not reached in
                    // that case.
                    callback(a.Result.ToString(), new EventArgs());

                }
            }.Request();
        }
        #region Venta / Estado Producción
        /// <summary>
        /// Sets the production flag of a sale on the server without reporting back: there is no
        /// callback and the response is ignored.
        /// </summary>
        public static void CambiarEstadoProduccionComprobante(Int64 idVenta, bool noPermitirProducir)
        {
            // Ids of zero or less send nothing at all.
            if (idVenta > 0)
            {
                new AjaxRequest()
                {
                    // The bool goes out as an integer: noPermitirProducir true sends estado 1,
                    // false sends 0.
                    Uri = "Ventas/CambiarEstadoProduccionComprobante",
                    Params = new Dictionary<string, dynamic>{
                               {"idVenta", idVenta},
                               {"estado", noPermitirProducir ? 1 : 0}
                },
                    AjaxResponse = (s, a) => { return; }
                }.Request();
            }
        }
        #endregion

        #region Imprimir venta por PKBUY2 MTPUNTOS
        /// <summary>
        /// Two modes. With esPDF false it fetches the sale as a CFDI, builds the invoice text
        /// layout, uploads it Base64-encoded and passes the server URL of the stored text file to
        /// callback. With esPDF true it only writes urlPDF locally and calls callback with null.
        /// </summary>
        public static void ImprimirMatrizPuntos(Int64 idComprobante, EventHandler callback, bool esPDF = false, string urlPDF = "")
        {
            if (!esPDF)
            {
                new AjaxRequest()
                {
                    Uri = "Ventas/ObtenerVentaParaMatriz",
                    Params = new Dictionary<string, dynamic>
                {
                    { "idVenta", idComprobante },
                    { "esCFD", true }
                },
                    AjaxResponse = (_ss, _Aa) =>
                    {
                        // esCFD true here, unlike ImprimirSalidaPorVenta, so the server returns
                        // the invoice data used by the layout below.
                        var venta = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), _Aa.Result);
                        // GrabarArchivoFactura also saves a local copy before returning the text;
                        // on any layout error it shows an alert and returns an empty string, which
                        // is still uploaded below.
                        var linea = GrabarArchivoFactura(venta);

                        // The second request runs only after the first response, since it needs
                        // the built text; the upload is Base64 so the line breaks and spacing of
                        // the layout go through the form parameter unchanged.
                        new AjaxRequest
                        {
                            Uri = "Ventas/GuardarArchivoImprimirTXT",
                            Params = new Dictionary<string, dynamic>()
                                     {
                                         { "archivo", Security.Base64Encode(linea)}
                                     },
                            AjaxResponse = (ar, er) => { callback(Tools.ServerUri() + er.Result, new EventArgs()); }
                        }.Request();
                    }
                }.Request();
            }
            else
            {
                // The urlPDF string itself is the content written, under a name made unique by the
                // current tick count, using the same (content, file name) argument order as the
                // other GrabarArchivo calls in this class.
                IsolatedStorage.GrabarArchivo(urlPDF, "downloadFile_" + DateTime.Now.Ticks + ".txt");
                callback(null, new EventArgs());
            }

        }

        /// <summary>
        /// Lays out an invoice as fixed-width plain text: header rows, up to 16 detail slots,
        /// totals, certificate and seal data, then seller and collector. Header rows add up to 96
        /// columns. Any exception, such as a missing client address or detail unit, is caught,
        /// shown as an alert, and turned into an empty return value.
        /// </summary>
        private static string GrabarArchivoFactura(Venta v)
        {
            try
            {
                var a = new StringBuilder();

                #region Renglón 1
                // Three leading line breaks push the first printed row down the page.
                a.Append(Environment.NewLine);
                a.Append(Environment.NewLine);
                a.Append(Environment.NewLine);
                // Row 1 widths are 10+49+18+19 = 96: margin, client key and name, gap, voucher
                // type. Fields longer than their width are cut by ObtenerLineaFactura.
                a.Append(
                    ObtenerLineaFactura(10, " ") +
                    ObtenerLineaFactura(49, v.Cliente.Clave + " " + v.Cliente.Nombre.ToUpper()) +
                    ObtenerLineaFactura(18, " ") +
                    ObtenerLineaFactura(19, v.TipoComprobanteImprimir != null ? v.TipoComprobanteImprimir.ToUpper() : "")
                    );
                #endregion

                #region Renglón 2
                a.Append(Environment.NewLine);
                // Row 2 places the client address at column 11 and the series and folio joined
                // without a separator at column 78.
                a.Append(
                    ObtenerLineaFactura(10, " ") +
                    ObtenerLineaFactura(49, v.Cliente.Direccion.DireccionFormatoReporte.ToUpper()) +
                    ObtenerLineaFactura(18, " ") +
                    ObtenerLineaFactura(19, string.Concat(v.Serie, v.Folio))
                    );
                #endregion

                #region Renglón 3
                a.Append(Environment.NewLine);
                // City, state and country must all be non-null, because ToUpper is called on each;
                // a null one sends the whole layout to the catch.
                a.Append(
                    ObtenerLineaFactura(10, " ") +
                    ObtenerLineaFactura(49, v.Cliente.Direccion.Ciudad.ToUpper() + ", " +
                    v.Cliente.Direccion.EstadoNombre.ToUpper() + ", " +
                    v.Cliente.Direccion.PaisNombre.ToUpper()) +
                    ObtenerLineaFactura(18, " ") +
                    ObtenerLineaFactura(19, v.FechaEmision.Value.ToString("dd/MM/yyyy hh:mm:ss"))
                    );
                #endregion

                #region Renglón 4
                a.Append(Environment.NewLine);
                // The gap here is 20 and the last field 17 (still 96 in total), so payment methods
                // start two columns further right than the fields of rows 1 to 3.
                a.Append(
                    ObtenerLineaFactura(10, " ") +
                    ObtenerLineaFactura(49, v.Cliente.Rfc.ToUpper()) +
                    ObtenerLineaFactura(20, " ") +
                    ObtenerLineaFactura(17, v.MetodosPagoString)
                    );
                #endregion

                #region Renglón 5
                a.Append(Environment.NewLine);
                // Row 5 widths are 10+19+30+17+20 = 96; the purchase order number and date share
                // the last 20 columns, joined by a space character.
                a.Append(
                    ObtenerLineaFactura(10, " ") +
                    ObtenerLineaFactura(19, v.CuentaVenta.Nombre) +
                    ObtenerLineaFactura(30, v.UsoCfdi != null ? v.UsoCfdi.Clave + " " + v.UsoCfdi.Nombre : "") +
                    ObtenerLineaFactura(17, " ") +
                    ObtenerLineaFactura(20, v.OrdenCompraCliente + ' ' + (v.OrdenCompraFecha != null ? v.OrdenCompraFecha.Value.ToString("dd/MM/yyyy") : ""))
                    );
                #endregion

                #region Renglón 6
                a.Append(Environment.NewLine);
                // The expedition place starts at column 18, and the custody mark appears in the
                // last 20 columns only for custody sales.
                a.Append(
                    ObtenerLineaFactura(17, " ") +
                    ObtenerLineaFactura(59, v.LugarExpedicionCFD.ToUpper()) +
                    ObtenerLineaFactura(20, v.EsResguardo ? "**RESGUARDO**" : "")
                    );
                #endregion

                #region Renglón 7
                a.Append(Environment.NewLine);
                // A cancelled invoice prints three banner lines (mark, cancellation remarks,
                // cancellation date), each indented 10 columns and at most 70 wide.
                if (v.FechaCancelacion != null)
                {
                    a.Append(
                        ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                        ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * C  A  N  C  E  L  A  D  O * * * * * * * * * * * * ", TextAlignment.Left, false)
                        );
                    a.Append(Environment.NewLine);
                    a.Append(
                        ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                        ObtenerLineaFacturaDetalle(70, "* * * * * * * * * " + v.ObservacionesCancelacion + " * * * * * * * * * * * * ", TextAlignment.Left, false)
                        );
                    a.Append(Environment.NewLine);
                    a.Append(
                        ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                        ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * " + v.FechaCancelacion.Value.ToString("dd/MM/yyyy") + " * * * * * * * * * * * * ", TextAlignment.Left, false)
                        );
                    a.Append(Environment.NewLine);
                }
                else
                {
                    // Uncancelled invoices get a "to collect" line with the total only when the
                    // sale account key is 3 and the company name matches one of two fixed names;
                    // otherwise this block adds only a blank line.
                    if (v.CuentaVenta.Clave == 3)
                    {
                        if ((v.Empresa.Nombre == "JUAN PEREZ GOMEZ") || (v.Empresa.Nombre == "COMERCIAL EJEMPLO"))
                        {
                            a.Append(
                            ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(70, "* *  * *  * *  * *  P O R    C O B R A R : " + v.Total.ToString("#,##0.00") + " * *  * *  * *  * *", TextAlignment.Left, false)
                            );
                        }
                    }
                    a.Append(Environment.NewLine);
                }
                #endregion

                #region Renglón 8 al 23
                a.Append(Environment.NewLine);
                // Iterates 16 fixed slots (i from 0 to 15). Slots with an item print it; empty
                // slots print spacing, the volume total at slot 13 and the comment at slot 14. A
                // long description takes several physical lines within a single slot.
                for (int i = 0; i <= 15; i++)
                {
                    // Items beyond the 16th are not printed.
                    if (i < v.Detalle.Count)
                    {
                        var vd = v.Detalle[i];
                        var descri = vd.Descripcion.ToUpper();
                        // For global sales with a CFDI use, the barcode is put before the
                        // description in the single-line branch; the wrapping branch below uses
                        // the raw description instead.
                        if (v.EsVentaGlobal && v.UsoCfdi != null)
                        {
                            descri = vd.CodigoBarra + " " + descri;
                        }
                        // The wrap decision uses the raw description length, not descri, so a
                        // short description plus barcode can exceed 38 and is then cut by
                        // ObtenerLineaFacturaDetalle.
                        if (vd.Descripcion.Length <= 38)
                        {
                            // Detail columns are 8+1+7+38+11+11+10+9 = 95: quantity right-aligned,
                            // unit abbreviation, description, conversions or total kilos, base
                            // price, gap, subtotal.
                            a.Append(
                            ObtenerLineaFacturaDetalle(8, (vd.Cantidad1).ToString("#,##0.##"), TextAlignment.Right, false) +
                            ObtenerLineaFacturaDetalle(1, " ", TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(7, vd.UnidadMedida1.Abreviacion.ToUpper(), TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(38, descri, TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(11, (!String.IsNullOrEmpty(vd.OtrasConversiones) ? vd.OtrasConversiones : (vd.TotalKilos.ToString() + "KG")), TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(11, (vd.PrecioBase).ToString("#,##0.00"), TextAlignment.Right, false) +
                            ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(9, (vd.Subtotal).ToString("#,##0.00"), TextAlignment.Right, false)
                            );
                            a.Append(Environment.NewLine);
                        }
                        else
                        {
                            // ncar holds the start offset of the next chunk, counted in the
                            // original description. Example with 90 characters: row 0 prints 0–37
                            // with all the columns, then the remaining 52 set ncar to 76; row 1
                            // prints 38–75 indented 17; the remaining 14 set ncar to 90 and print
                            // as the last row.
                            var descripcion = vd.Descripcion;
                            var ncar = 38;
                            var ren = 0;
                            while (!String.IsNullOrEmpty(descripcion))
                            {
                                if (descripcion.Length > 38)
                                {
                                    var cad = descripcion.Substring(0, 38);
                                    if (ren == 0)
                                    {
                                        a.Append(
                                            ObtenerLineaFacturaDetalle(8, (vd.Cantidad1).ToString("#,##0.##"), TextAlignment.Right, false) +
                                            ObtenerLineaFacturaDetalle(1, " ", TextAlignment.Left, false) +
                                            ObtenerLineaFacturaDetalle(7, vd.UnidadMedida1.Abreviacion.ToUpper(), TextAlignment.Left, false) +
                                            ObtenerLineaFacturaDetalle(38, cad.ToUpper(), TextAlignment.Left, false) +
                                            ObtenerLineaFacturaDetalle(11, (!String.IsNullOrEmpty(vd.OtrasConversiones) ? vd.OtrasConversiones : (vd.TotalKilos.ToString() + "KG")), TextAlignment.Left, false) +
                                            ObtenerLineaFacturaDetalle(11, (vd.PrecioBase).ToString("#,##0.00"), TextAlignment.Right, false) +
                                            ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                                            ObtenerLineaFacturaDetalle(9, (vd.Subtotal).ToString("#,##0.00"), TextAlignment.Right, false)
                                            );
                                    }
                                    else
                                    {
                                        // Continuation rows carry only the text chunk, indented 17
                                        // columns, so they sit under the item's first line.
                                        a.Append(
                                            ObtenerLineaFacturaDetalle(17, " ", TextAlignment.Left, false) +
                                            ObtenerLineaFacturaDetalle(38, cad, TextAlignment.Left, false)
                                            );
                                    }
                                    a.Append(Environment.NewLine);
                                    descripcion = vd.Descripcion.Substring(ncar, (vd.Descripcion.Length - ncar));
                                    if (descripcion.Length > 38)
                                    {
                                        ncar = ncar + 38;
                                    }
                                    else
                                    {
                                        ncar = ncar + descripcion.Length;
                                    }
                                }
                                else
                                {
                                    a.Append(
                                        ObtenerLineaFacturaDetalle(17, " ", TextAlignment.Left, false) +
                                        ObtenerLineaFacturaDetalle(38, descripcion, TextAlignment.Left, false)
                                        );
                                    a.Append(Environment.NewLine);
                                    descripcion = "";
                                }
                                ren++;
                            }
                        }
                    }
                    else
                    {
                        // Slot 13 is an empty slot only when the sale has at most 13 items, so
                        // with 14 or more the cancellation block and volume total here are not
                        // printed.
                        if (i == 13)
                        {
                            // The first part is always 28 wide: the custody banner padded to 28
                            // for custody sales, otherwise blanks. Then comes "Total:" and the
                            // volume with its unit.
                            var tv = string.Format(
                                        "{0} Total: {1}",
                                        ObtenerLineaFactura(28, v.EsResguardo ? "* * R E S G U A R D O * *" : "                         "),
                                        (v.TotalVolumen).ToString("#,##0.00") + v.UmTotalVolumen
                                        );

                            // A cancelled invoice repeats the three banner lines here, above the
                            // volume total.
                            if (v.FechaCancelacion != null)
                            {
                                a.Append(
                            ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * C  A  N  C  E  L  A  D  O * * * * * * * * * * * * ", TextAlignment.Left, false)
                            );
                                a.Append(Environment.NewLine);
                                a.Append(
                           ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                           ObtenerLineaFacturaDetalle(70, "* * * * * * * * * " + v.ObservacionesCancelacion + " * * * * * * * * * * * * ", TextAlignment.Left, false)
                           );
                                a.Append(Environment.NewLine);
                                a.Append(
                           ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                           ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * " + v.FechaCancelacion.Value.ToString("dd/MM/yyyy") + " * * * * * * * * * * * * ", TextAlignment.Left, false)
                           );
                                a.Append(Environment.NewLine);
                            }
                            // One fixed company name gets the total in a 15-wide field followed by
                            // a centered 68-wide service note; every other name, including null,
                            // gets the total in 50 columns after a 20-column indent.
                            if (v.Empresa.Nombre != null)
                            {
                                if (v.Empresa.Nombre == "JUAN PEREZ GOMEZ")
                                {
                                    a.Append(
                                    ObtenerLineaFacturaDetalle(15, tv, TextAlignment.Left, false) +
                                    ObtenerLineaFacturaDetalle(68, "ASESORIA, SERVICIOS Y APLICACIONES DE PRODUCTOS AL CLIENTE SIN COSTO", TextAlignment.Center, false)
                                    );

                                }
                                else
                                {
                                    a.Append(
                                    ObtenerLineaFacturaDetalle(20, " ", TextAlignment.Left, false) +
                                    ObtenerLineaFacturaDetalle(50, tv, TextAlignment.Left, false)
                                    );
                                }
                            }
                            else
                            {
                                a.Append(
                                ObtenerLineaFacturaDetalle(20, " ", TextAlignment.Left, false) +
                                ObtenerLineaFacturaDetalle(50, tv, TextAlignment.Left, false)
                                );
                            }

                            a.Append(Environment.NewLine);
                        }

                        // Slot 14 prints the comment with its HTML stripped, cut to fit 96
                        // columns. For every other empty slot, including 13, this else adds the
                        // slot's closing line break.
                        if (i == 14 && !string.IsNullOrEmpty(v.TextoComentario))
                        {
                            a.Append(
                                ObtenerLineaFactura(96, Tools.quitarCodigoHTML(v.TextoComentario))
                                );
                            a.Append(Environment.NewLine);
                        }
                        else
                        {
                            a.Append(Environment.NewLine);
                        }
                    }
                }
                #endregion

                #region Renglón 24
                // The total is written in Spanish words, with a shortened "one" form in the
                // integer part.
                var orc = new ConvertirImporteALetras();
                orc.ApocoparUnoParteEntera = true;
                // Totals greater than 2 use the plural currency word, smaller ones the singular.
                orc.SeparadorDecimalSalida = v.Total > 2 ? "Pesos" : "Peso";
                a.Append(
                    ObtenerLineaFactura(17, "Total con letra: ") +
                    ObtenerLineaFactura(79, orc.Espanol(v.Total))
                    );
                a.Append(Environment.NewLine);
                #endregion

                #region Renglón 25
                // Subtotal right-aligned so it ends at column 96. The "#,##.00" format omits the
                // zero before the decimal point, so 0.5 prints as ".50".
                a.Append(
                    ObtenerLineaFacturaDetalle(40, "", TextAlignment.Left, false) +
                    ObtenerLineaFacturaDetalle(56, v.TotalSubtotal.ToString("#,##.00"), TextAlignment.Right, false)
                    );
                a.Append(Environment.NewLine);
                #endregion

                #region Renglón 26
                // VAT and total use the same right edge as the subtotal, so the three figures line
                // up.
                a.Append(
                   ObtenerLineaFacturaDetalle(96, v.TotalIvaTrasladado.ToString("#,##.00"), TextAlignment.Right, false)
                   );
                a.Append(Environment.NewLine);
                #endregion

                #region Renglón 27
                a.Append(
                   ObtenerLineaFacturaDetalle(96, (v.Total).ToString("#,##.00"), TextAlignment.Right, false)
                   );
                a.Append(Environment.NewLine);
                #endregion

                #region Sellos Digitales
                a.Append(
                    ObtenerLineaFacturaDetalle(96, "Este documento es una representación impresa de un CFDI", TextAlignment.Center, false)
                    );
                a.Append(Environment.NewLine);
                // Certificate and voucher type lines are written raw without padding; the price
                // list key is added only when the client has a price list.
                a.Append(
                    " Cert emisor: " + v.CertEmisor + "  Tipo Comprobante: " + v.TipoComprobanteCfd + (v.Cliente.ListaDePrecio != null ? " Lista de Precio: " + v.Cliente.ListaDePrecio.Clave : ""));
                a.Append(Environment.NewLine);
                // Only lowercase accents are removed from the payment form here, since this text
                // does not pass through the helpers, which strip both cases.
                a.Append(
                    "    Cert SAT: " + v.CertificadoSAT + "  " +
                    v.FormaDePagoCfd.Replace("á", "a").Replace("é", "e")
                    .Replace("í", "i").Replace("ó", "o").Replace("ú", "u")
                    );
                a.Append(Environment.NewLine);
                a.Append(
                    "Folio fiscal: " + v.Uuid + " Fecha certificacion: " + v.FechaCertificacion
                    );
                a.Append(Environment.NewLine);
                // Seals are long, so saltar true wraps them into consecutive lines of 96
                // characters instead of cutting them.
                a.Append(
                    ObtenerLineaFacturaDetalle(96, "Sello emisor: " + v.SelloDigitalEmisor, TextAlignment.Left, true)
                    );
                a.Append(Environment.NewLine);
                a.Append(
                    ObtenerLineaFacturaDetalle(96, "Sello digital del SAT: " + v.SelloDigitalSat, TextAlignment.Left, true)
                    );
                a.Append(Environment.NewLine);
                #endregion


                #region Vendedores y Cobradores

                a.Append(Environment.NewLine);
                // Tax regime line, centered; null becomes an empty line.
                a.Append(
                     ObtenerLineaFacturaDetalle(96, (v.RegimenCfd != null ? v.RegimenCfd : ""), TextAlignment.Center, false)
                     );
                // The seller line appears only when there is a seller, right-aligned within 96
                // columns.
                if (v.Vendedor != null)
                {
                    a.Append(Environment.NewLine);
                    a.Append(
                                   ObtenerLineaFacturaDetalle(96, "Vendedor: " + v.Vendedor.Clave + " " + v.Vendedor.Nombre, TextAlignment.Right, false)
                                   );
                }
                // The #endregion directive between this if and its else does not affect parsing,
                // so the else below still belongs to this Cobrador check: the payment reference is
                // always printed, and the collector only when present.
                if (v.Cobrador != null)
                {
                    a.Append(Environment.NewLine);
                    a.Append(
                    ObtenerLineaFacturaDetalle(27, "Referencia de pago: " + v.Cliente.Clave, TextAlignment.Left, false) +
                    ObtenerLineaFacturaDetalle(69, "Cobrador: " + v.Cobrador.Clave + " " + v.Cobrador.Nombre, TextAlignment.Right, false)
                    );
                }
                #endregion
                else
                {
                    a.Append(Environment.NewLine);
                    a.Append(
                    ObtenerLineaFacturaDetalle(27, "Referencia de pago: " + v.Cliente.Clave, TextAlignment.Left, false)
                    );
                }

                // A local copy is saved under a tick-based name ending in impMatPKM.txt before the
                // text is returned to ImprimirMatrizPuntos.
                IsolatedStorage.GrabarArchivo(a.ToString(), DateTime.Now.Ticks.ToString() + "impMatPKM.txt");
                return a.ToString();
            }
            catch
            {
                // Errors are reported only in this alert; the caller gets the empty string below
                // and cannot tell a failure from that value alone.
                CajaAlerta.Mostrar("No se puede imprimir la Factura");
            }
            return "";
        }
        #endregion



        #region Imprimir matriz por PKBUY
        /// <summary>
        /// Lays out a delivery slip as fixed-width text and saves it locally. It runs in three
        /// stages (header, details, file write), each rethrowing with a stage prefix in the
        /// message, and the outer catch shows that message in one alert. Nothing is returned, and
        /// no exception leaves the method.
        /// </summary>
        private static void GrabarArchivoSalidaVenta(Venta v)
        {
            try
            {
                var a = new StringBuilder();

                try
                {
                    #region Renglón 1
                    a.Append(Environment.NewLine);
                    // The emission time is converted to local time, and culture-specific AM/PM
                    // designators such as "a. m." are lowercased and shortened to "am"/"pm".
                    a.Append(
                        ObtenerLineaFactura(75, " ") +
                        ObtenerLineaFactura(20, v.HoraEmision.Value.ToLocalTime().ToString("dd/MM/yyyy hh:mmtt").ToString().ToLower().Replace("a. m.", "am").Replace("p. m.", "pm"))
                        );
                    #endregion

                    #region Renglón 2
                    a.Append(Environment.NewLine);
                    // Series and folio are appended without padding after the 75 spaces.
                    a.Append(
                        ObtenerLineaFactura(75, " ") + v.Serie + v.Folio
                    );
                    #endregion

                    #region Renglón 3
                    a.Append(Environment.NewLine);
                    // The consignee name and phone share 41 columns; without a consignee, or
                    // without its address, those parts are left empty.
                    a.Append(
                        ObtenerLineaFactura(49, v.Cliente.Nombre.ToUpper()) +
                        ObtenerLineaFactura(8, " ") +
                        ObtenerLineaFactura(41, ((v.ConsignadoA != null) ? v.ConsignadoA.Nombre + " " + (v.ConsignadoA.Direccion != null ? v.ConsignadoA.Direccion.Telefono : "") : ""))
                    );
                    #endregion

                    #region Renglón 4
                    a.Append(Environment.NewLine);
                    a.Append(Environment.NewLine);
                    // The extra line break before this row leaves a blank line between the names
                    // and the addresses.
                    a.Append(
                        ObtenerLineaFactura(49, v.Cliente.Direccion.DireccionFormatoReporte.ToUpper()) +
                        ObtenerLineaFactura(8, " ") +
                        ObtenerLineaFactura(41, ((v.ConsignadoA != null) ? (v.ConsignadoA.Direccion != null ? v.ConsignadoA.Direccion.DireccionFormatoReporte.ToUpper() : "") : ""))
                    );
                    #endregion

                    #region Renglón 5
                    a.Append(Environment.NewLine);
                    // Unlike the consignee address, the client's city, state and country are not
                    // null-checked, so a missing one ends in the header-stage error.
                    a.Append(
                        ObtenerLineaFactura(49, v.Cliente.Direccion.Ciudad.ToUpper() + ", " +
                        v.Cliente.Direccion.EstadoNombre.ToUpper() + ", " +
                        v.Cliente.Direccion.PaisNombre.ToUpper()) +
                        ObtenerLineaFactura(6, " ") +
                        ObtenerLineaFactura(28, (v.ConsignadoA != null) ? (v.ConsignadoA.Direccion != null ? v.ConsignadoA.Direccion.Colonia.ToUpper() + ", " + v.ConsignadoA.Direccion.Ciudad.ToUpper() + ", " +
                        v.ConsignadoA.Direccion.EstadoNombre.ToUpper() + ", " +
                        v.ConsignadoA.Direccion.PaisNombre.ToUpper() : "") : "")
                    );
                    #endregion

                    #region Renglón 6
                    a.Append(Environment.NewLine);
                    // The copied document series and folio are appended without padding after
                    // "Facturas: ".
                    a.Append(
                        ObtenerLineaFactura(28, "R.F.C. " + v.Cliente.Rfc.ToUpper()) +
                        ObtenerLineaFactura(20, "   Codigo: " + v.Cliente.Clave) +
                        ObtenerLineaFactura(7, " ") + "Facturas: " + v.SerieDocumentoCopia.ToString() + v.FolioDocumentoCopia
                    );
                    #endregion

                    #region Renglón 7
                    a.Append(Environment.NewLine);
                    a.Append(
                        ObtenerLineaFactura(30, v.Cliente.Direccion.Telefono.ToUpper())
                    );
                    #endregion

                    #region Renglón 7
                    a.Append(Environment.NewLine);
                    // Slips carry two banner lines on cancellation (mark and date), without the
                    // remarks line that invoices print.
                    if (v.FechaCancelacion != null)
                    {
                        a.Append(
                            ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * C  A  N  C  E  L  A  D  O * * * * * * * * * * * * ", TextAlignment.Left, false)
                            );
                        a.Append(Environment.NewLine);
                        a.Append(
                            ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                            ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * " + v.FechaCancelacion.Value.ToString("dd/MM/yyyy") + " * * * * * * * * * * * * ", TextAlignment.Left, false)
                            );
                        a.Append(Environment.NewLine);
                    }
                    else
                    {
                        a.Append(Environment.NewLine);
                    }
                    a.Append(Environment.NewLine);
                    #endregion
                }
                catch (Exception err)
                {
                    // Only the inner message is kept, with a prefix naming the stage, so the alert
                    // shows where the layout failed.
                    throw new Exception("Error al armar el encabezado: " + err.Message);
                }

                try
                {
                    #region Renglón 8 y 17
                    // Same 16-slot scheme as the invoice, but descriptions wrap at 45 characters
                    // and the row lists article key, description, conversions, quantity and unit
                    // name.
                    for (int i = 0; i <= 15; i++)
                    {
                        if (i < v.Detalle.Count)
                        {
                            var vd = v.Detalle[i];
                            // Single-line rows are 11+1+45+5+11+8+3+8 = 92 columns, with the unit
                            // name centered in the last 8.
                            if (vd.Descripcion.Length <= 45)
                            {
                                a.Append(
                                    ObtenerLineaFacturaDetalle(11, vd.ClaveArticuloRender, TextAlignment.Left, false) + " " +
                                    ObtenerLineaFacturaDetalle(45, vd.Descripcion.ToUpper(), TextAlignment.Left, false) +
                                    ObtenerLineaFactura(5, " ") +
                                    ObtenerLineaFacturaDetalle(11, vd.OtrasConversiones, TextAlignment.Left, false) +
                                    ObtenerLineaFacturaDetalle(8, vd.Cantidad1.ToString("#,##0.##"), TextAlignment.Right, false) +
                                    ObtenerLineaFactura(3, " ") +
                                    ObtenerLineaFacturaDetalle(8, vd.UnidadMedida1Nombre.ToUpper(), TextAlignment.Center, false)
                                    );
                                a.Append(Environment.NewLine);
                            }
                            else
                            {
                                // Same chunking as the invoice detail with a step of 45. Example
                                // with 100 characters: 0–44 on the full row, 45–89 on a
                                // continuation row, then 90–99 on the last row.
                                var descripcion = vd.Descripcion;
                                var ncar = 45;
                                var ren = 0;
                                while (!String.IsNullOrEmpty(descripcion))
                                {
                                    if (descripcion.Length > 45)
                                    {
                                        var cad = descripcion.Substring(0, 45);
                                        if (ren == 0)
                                        {
                                            a.Append(
                                                ObtenerLineaFacturaDetalle(11, vd.ClaveArticuloRender, TextAlignment.Left, false) + " " +
                                                ObtenerLineaFacturaDetalle(45, cad.ToUpper(), TextAlignment.Left, false) +
                                                ObtenerLineaFactura(5, " ") +
                                                ObtenerLineaFacturaDetalle(11, vd.OtrasConversiones, TextAlignment.Left, false) +
                                                ObtenerLineaFacturaDetalle(8, vd.Cantidad1.ToString("#,##0.##"), TextAlignment.Right, false) +
                                                ObtenerLineaFactura(3, " ") +
                                                ObtenerLineaFacturaDetalle(8, vd.UnidadMedida1Nombre.ToUpper(), TextAlignment.Center, false)
                                                );
                                        }
                                        else
                                        {
                                            a.Append(
                                                ObtenerLineaFacturaDetalle(17, " ", TextAlignment.Left, false) +
                                                ObtenerLineaFacturaDetalle(45, cad, TextAlignment.Left, false)
                                                );
                                        }
                                        a.Append(Environment.NewLine);
                                        descripcion = vd.Descripcion.Substring(ncar, (vd.Descripcion.Length - ncar));
                                        if (descripcion.Length > 45)
                                        {
                                            ncar = ncar + 45;
                                        }
                                        else
                                        {
                                            ncar = ncar + descripcion.Length;
                                        }
                                    }
                                    else
                                    {
                                        a.Append(
                                            ObtenerLineaFacturaDetalle(17, " ", TextAlignment.Left, false) +
                                            ObtenerLineaFacturaDetalle(45, descripcion, TextAlignment.Left, false)
                                            );
                                        a.Append(Environment.NewLine);
                                        descripcion = "";
                                    }
                                    ren++;
                                }
                            }
                        }
                        else
                        {
                            // Printed only when the sale has at most 13 items, as with the
                            // invoice.
                            if (i == 13)
                            {
                                var tv = string.Format(
                                            "Total: {0} {1}",
                                            v.TotalVolumen.ToString("#,##0.00"),
                                            v.UmTotalVolumen
                                            );

                                // Cancellation takes priority here: the "to collect" line is
                                // checked only in the else branch, so a cancelled slip never shows
                                // it.
                                if (v.FechaCancelacion != null)
                                {
                                    a.Append(
                                        ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                                        ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * C  A  N  C  E  L  A  D  O * * * * * * * * * * * * ", TextAlignment.Left, false)
                                        );
                                    a.Append(Environment.NewLine);
                                    a.Append(
                                        ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                                        ObtenerLineaFacturaDetalle(70, "* * * * * * * * * * * * " + v.FechaCancelacion.Value.ToString("dd/MM/yyyy") + " * * * * * * * * * * * * ", TextAlignment.Left, false)
                                        );
                                    a.Append(Environment.NewLine);
                                }
                                else if (v.CuentaVenta.Clave == 3)
                                {
                                    if ((v.Empresa.Nombre == "JUAN PEREZ GOMEZ") || (v.Empresa.Nombre == "COMERCIAL EJEMPLO"))
                                    {
                                        a.Append(
                                        ObtenerLineaFacturaDetalle(10, " ", TextAlignment.Left, false) +
                                        ObtenerLineaFacturaDetalle(70, "* *  * *  * *  * *  P O R    C O B R A R : " + v.Total.ToString("#,##0.00") + " * *  * *  * *  * *", TextAlignment.Left, false)
                                        );
                                        a.Append(Environment.NewLine);
                                    }
                                }

                                // The volume total appears on every slip that reaches slot 13,
                                // after any banner lines.
                                a.Append(
                                    ObtenerLineaFacturaDetalle(40, tv, TextAlignment.Left, false)
                                    );
                                a.Append(Environment.NewLine);
                            }

                            if (i == 14 && !string.IsNullOrEmpty(v.TextoComentario))
                            {
                                a.Append(
                                    ObtenerLineaFactura(96, Tools.quitarCodigoHTML(v.TextoComentario))
                                    );
                                a.Append(Environment.NewLine);
                            }
                            else
                            {
                                a.Append(Environment.NewLine);
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception err)
                {
                    throw new Exception("Error al armar los detalles: " + err.Message);
                }
                try
                {
                    // The file name uses the same tick-based pattern as the invoice copy, so slips
                    // and invoices share one naming scheme in storage.
                    IsolatedStorage.GrabarArchivo(a.ToString(), DateTime.Now.Ticks.ToString() + "impMatPKM.txt");
                }
                catch (Exception err)
                {
                    throw new Exception("Error al grabar el archivo: " + err.Message);
                }
            }
            catch (Exception err1)
            {
                // The alert text carries the stage prefix added by the inner catches.
                CajaAlerta.Mostrar("No se puede imprimir el Comprobante: " + err1.Message);
            }
        }
        #endregion

        #region Funciones biblioteca
        /// <summary>
        /// Fits cadena into exactly ncar columns with the given alignment after removing Spanish
        /// accents. Null becomes empty. Longer text is cut to ncar - 2 characters, or, when saltar
        /// is true, split into ncar-wide lines each ending in a line break.
        /// </summary>
        private static string ObtenerLineaFacturaDetalle(int ncar, string cadena, TextAlignment align = TextAlignment.Left, bool saltar = false)
        {
            var devolver = "";
            if (!string.IsNullOrEmpty(cadena))
            {
                // Accents are removed in both cases so the output is plain ASCII letters for these
                // characters.
                cadena = cadena.Replace("á", "a").Replace("é", "e")
                    .Replace("í", "i").Replace("ó", "o")
                    .Replace("ú", "u").Replace("Á", "A").Replace("É", "E")
                    .Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
            }
            if (cadena == null) cadena = "";

            if (cadena.Length > ncar)
            {
                if (!saltar)
                {
                    // The cut keeps ncar - 2 characters, so a 12-character value in a 10-column
                    // field becomes 8 characters.
                    devolver = cadena.Substring(0, ncar - 2);
                }
                else
                {
                    // Wrapping restarts from the original string at offset conta each time.
                    // Example with ncar 96 and 200 characters: chunks 0–95 and 96–191, then the
                    // last 8 characters; every chunk ends with a line break and is not padded.
                    var descripcion = cadena;
                    var linea = "";
                    var conta = ncar;
                    while (!String.IsNullOrEmpty(descripcion))
                    {
                        if (descripcion.Length > ncar)
                        {
                            var cad = descripcion.Substring(0, ncar);
                            linea = linea + cad + Environment.NewLine;
                            descripcion = cadena.Substring(conta, (cadena.Length - conta));
                            if (descripcion.Length > ncar)
                            {
                                conta = conta + ncar;
                            }
                            else
                            {
                                conta = conta + descripcion.Length;
                            }
                        }
                        else
                        {
                            linea = linea + descripcion + Environment.NewLine;
                            descripcion = "";
                        }
                    }
                    return linea;
                }
            }
            else
            {
                if (align == TextAlignment.Left)
                {
                    // Left alignment pads on the right; "AB" in 5 columns becomes "AB   ".
                    devolver = cadena + ("").PadLeft(ncar - cadena.Length, ' ');
                }
                else if (align == TextAlignment.Right)
                {
                    // Right alignment pads on the left; "12.50" in 9 columns becomes "    12.50".
                    devolver = ("").PadLeft(ncar - cadena.Length, ' ') + cadena;
                }
                else if (align == TextAlignment.Center)
                {
                    // Each side gets half the spare width rounded down, so an odd remainder leaves
                    // the result one short. Example: 55 characters in 96 columns leaves 41, so 20
                    // on each side for a total of 95.
                    var w = (ncar - cadena.Length);
                    w = w / 2;
                    devolver = ("").PadLeft(w, ' ') + cadena;
                    devolver += ("").PadLeft(w, ' ');
                    if (devolver.Length > ncar)
                    {
                        devolver = devolver.Substring(0, ncar);
                    }
                }
            }

            return devolver;
        }

        /// <summary>
        /// Left-aligned variant without wrapping: accents stripped, null treated as empty, short
        /// text padded on the right to ncar, long text cut to ncar - 2 characters.
        /// </summary>
        private static string ObtenerLineaFactura(int ncar, string cadena)
        {
            var devolver = "";

            if (!string.IsNullOrEmpty(cadena))
            {
                cadena = cadena.Replace("á", "a").Replace("é", "e")
                .Replace("í", "i").Replace("ó", "o")
                .Replace("ú", "u").Replace("Á", "A").Replace("É", "E")
                .Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
            }
            if (cadena == null) cadena = "";

            if (cadena.Length > ncar)
            {
                // Example: with ncar 49, a 60-character client name keeps its first 47 characters.
                devolver = cadena.Substring(0, ncar - 2);
            }
            else
            {
                // Example: "RFC" in 10 columns becomes "RFC" followed by 7 spaces.
                devolver = cadena + ("").PadLeft(ncar - cadena.Length, ' ');
            }

            return devolver;
        }
        #endregion

        #region Configuración de Factura Global
        /// <summary>
        /// Fetches the global-invoice configuration for a company and branch and passes it as
        /// ListaConfiguracionGlobal, with no check for an empty body.
        /// </summary>
        public static void ObtenerConfiguracionFacturaGlobal(int idEmpresa, int idSucursal, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerConfiguracionFacturaGlobal",
                Params = new Dictionary<string, dynamic>{
                               {"idEmpresa", idEmpresa},
                               {"idSucursal", idSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    var lc = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    callback(lc, new EventArgs());
                }
            }.Request();
        }
        #endregion

        #region Obtener Pedido de Venta por Monitor
        /// <summary>
        /// Fetches the detail of one order for the monitor view. The server wraps the rows in
        /// ServerResult: on success, message holds Base64-encoded JSON of the list.
        /// </summary>
        public static void ObtenerDetallePedido(int idEmpresa, int idSucursal, Int64 idPedido, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerDetallePedido",
                Params = new Dictionary<string, dynamic>{
                               {"idEmpresa", idEmpresa},
                               {"idSucursal", idSucursal},
                               {"idPedido", idPedido}
                },
                AjaxResponse = (s, a) =>
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    List<VentaDetalleMonitor> items = new List<VentaDetalleMonitor>();
                    if (result.success)
                    {
                        // The message is decoded from Base64 before JSON parsing; passing it to
                        // JsonManager directly would not parse.
                        items = (List<VentaDetalleMonitor>)JsonManager.ConvertJsonToObject(typeof(List<VentaDetalleMonitor>), Security.Base64Decode(result.message));
                    }
                    // When success is false, callers get the empty list created above rather than
                    // null, and the server's message is discarded.
                    callback(items, new EventArgs());
                }
            }.Request();
        }

        #endregion
    }
}
