/*
 * Client-side wrappers for purchase-related server calls. Each method builds an AjaxRequest with a
 * route and a parameter dictionary, attaches a response handler, and only then calls Request. The
 * reply is handled in that handler and, in all but ImprimirCompra, handed to the caller's
 * EventHandler as the sender argument with empty EventArgs. Most handlers first deserialize the
 * JSON reply with JsonManager into a typed object, while the two print methods open the generated
 * PDF in a new browser window or show an alert through CajaAlerta. No state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosCompra
    {
        public static void BuscarCompra(int idEmp, int idSuc, int idTipoCom, string serie, long folio, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/BuscarCompraPorParametros";
            // consulta goes as the string "True", not a bool, unlike the boolean flags sent by
            // ImprimirCompra.
            request.Params = new Dictionary<string, object> { { "empresa", idEmp }, { "sucursal", idSuc }, { "comprobante", idTipoCom }, { "serie", serie }, { "folio", folio }, { "consulta", "True" } };
            // The handler is subscribed before Request is sent, the order every method here
            // follows. An empty reply is reported as a null sender; otherwise the sender is the
            // deserialized Compra.
            request.AjaxResponse += (s, a) =>
            {
                if (!String.IsNullOrEmpty(a.Result))
                {
                    Compra compra = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), a.Result);
                    callback(compra, new EventArgs());
                }
                else
                {
                    callback(null, new EventArgs());
                }
            };
            request.Request();
        }

        /// <summary>
        /// All filters are optional: the ids default to 0 and the dates to null, and each is sent
        /// as given, so unset filters reach the server as 0 or null.
        /// </summary>
        public static void ObtenerTraspasosEnTransito(int idEmpresaEnvia = 0, int idSucursalEnvia = 0, int idEmpresaRecibe = 0, int idSucursalRecibe = 0, DateTime? fechaInicio = null, DateTime? fechaFin = null, EventHandler callback = null)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/ObtenerTraspasosEnTransito";
            request.Params = new Dictionary<string, object> { { "idEmpresaEnvia", idEmpresaEnvia }, { "idSucursalEnvia", idSucursalEnvia }, { "idEmpresaRecibe", idEmpresaRecibe }, { "idSucursalRecibe", idSucursalRecibe }, { "fechaInicio", fechaInicio }, { "fechaFin", fechaFin } };
            request.AjaxResponse += (s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    ListaTraspasoTransito listaTraspasos = (ListaTraspasoTransito)JsonManager.ConvertJsonToObject(typeof(ListaTraspasoTransito), a.Result);
                    callback(listaTraspasos, new EventArgs());
                }
                else
                {
                    // An empty reply yields an empty ListaTraspasoTransito rather than null, so
                    // callers can iterate the result without a null check.
                    callback(new ListaTraspasoTransito { }, new EventArgs());
                }
            };
            request.Request();
        }

        /// <summary>
        /// tipo defaults to 1 and is passed through unchanged; AsignarXMLsCompra sends the same key
        /// but has no default.
        /// </summary>
        public static void ObtenerXMLsCompra(long idCompra, EventHandler callback, int tipo = 1)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/ObtenerXMLsCompra";
            request.Params = new Dictionary<string, object> { { "idCompra", idCompra }, { "tipo", tipo } };
            request.AjaxResponse += (s, a) =>
            {
                ListaComprobante datos = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), a.Result);

                // Every returned comprobante is marked SeleccionadoGrid before the callback, so a
                // grid bound to the list shows all of them checked.
                foreach (Comprobante item in datos)
                {
                    item.SeleccionadoGrid = true;
                }
                callback(datos, new EventArgs());
            };
            request.Request();
        }

        /// <summary>
        /// The reply is cast to ListaComprobanteRelacionado and handed on with no further
        /// processing.
        /// </summary>
        public static void BuscarComprobantesRelacionados(long id, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/BuscarComprobantesRelacionados";
            request.Params = new Dictionary<string, object> { { "id", id } };
            request.AjaxResponse += (s, a) =>
            {
                ListaComprobanteRelacionado datos = (ListaComprobanteRelacionado)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteRelacionado), a.Result);
                callback(datos, new EventArgs());
            };
            request.Request();
        }
        
        /// <summary>
        /// idsDocumentoCopia is sent as one string in whatever format the caller builds. The whole
        /// ServerResult, success flag and message, goes back to the caller.
        /// </summary>
        public static void AgregarRelacionComprobante(long idCompra, string idsDocumentoCopia, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/AgregarRelacionComprobante";
            request.Params = new Dictionary<string, object> { { "idCompra", idCompra }, { "idsDocumentoCopia", idsDocumentoCopia } };
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                callback(result, new EventArgs());
            };
            request.Request();
        }

        public static void AsignarXMLsCompra(long idCompra, string uuids, EventHandler callback, int tipo)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/AsignarXMLsCompra";
            request.Params = new Dictionary<string, object> { { "idCompra", idCompra }, { "uuids", uuids }, { "tipo", tipo } };
            request.AjaxResponse += (s, a) =>
            {
                // The reply body is ignored; the callback only signals that the server answered,
                // always with a null sender.
                callback(null, new EventArgs());
            };
            request.Request();
        }

        public static void ImprimirComprobantesCompras(int idEmpresa, int idSucursal, int idComprobante, string Serie, string folios, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/ImprimirComprobantesCompras";
            request.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "idComprobante", idComprobante }, { "Serie", Serie }, { "folios", folios } };
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (result.success)
                {
                    // Only the text before the first '|' is used as the report path; for a message
                    // of "rep/lote1|3" the report is "rep/lote1". A message with no '|' is used
                    // whole.
                    string reporte = result.message.Split('|')[0];

                    if (!string.IsNullOrEmpty(reporte))
                    {
                        // The PDF address is the server root plus that path plus ".pdf", for
                        // example root + "rep/lote1" + ".pdf".
                        string CadenaNombreArchivo = Tools.ServerUri() + reporte;
                        // alto receives the available screen width and ancho the available height;
                        // the window string uses height=ancho and width=alto, so the popup fills
                        // the available screen area.
                        decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                        string CadenaImprimir = "window.open(\"" + CadenaNombreArchivo + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + ancho + ",width=" + alto + ",toolbar=0,status=no,fullscreen=0,location=0\")";
                        HtmlPage.Window.Eval(CadenaImprimir);
                        // The callback runs in every branch: right after opening the window here,
                        // or after the user closes the alert in the two other branches.
                        callback(null, new EventArgs());
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se encontraron los Comprobantes indicados.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.UnBotonXAction, delegate { callback(null, new EventArgs()); }, "");
                    }
                }
                else
                {
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Normal, enumTipoSecuenciaBotones.UnBotonXAction, delegate { callback(null, new EventArgs()); }, "");
                }
            };
            request.Request();
        }

        /// <summary>
        /// This method takes no callback; every optional argument is forwarded as is, so callers
        /// only set what differs from the defaults.
        /// </summary>
        public static void ImprimirCompra(long idCompra, bool esEnviarCorreo, string compraCadena, bool cargosExtrasSubtotales, bool imprimirComoInventario = true, bool noManejaCosto = false, int idEmpresa = 0, int idSucursal = 0, int idtipoComp = 0, string serieComp = "", int folioComp = 0, bool esAvisoPago = false, string fechaAviso = "", bool esVistaPrevia = false)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/ImprimirCompra";
            request.Params = new Dictionary<string, object> { { "idCompra", idCompra }, { "esEnviarCorreo", esEnviarCorreo }, { "compraCadena", compraCadena }, { "cargosExtrasSubtotales", cargosExtrasSubtotales }, { "imprimirComoInventario", imprimirComoInventario }, { "noManejaCosto", noManejaCosto }, { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "idtipoComp", idtipoComp }, { "serieComp", serieComp }, { "folioComp", folioComp }, { "esAvisoPago", esAvisoPago }, { "fechaAviso", fechaAviso }, { "esVistaPrevia", esVistaPrevia } };
            request.AjaxResponse += (s, a) =>
            {
                // Every backslash in the raw reply text is turned into a forward slash before
                // parsing, so the message used as a path holds no backslash when appended to the
                // server URI.
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));
                
                if (result.success)
                {
                    // message is taken whole as the file path, with no '|' split as in
                    // ImprimirComprobantesCompras; ".pdf" is appended the same way.
                    string CadenaNombreArchivo = Tools.ServerUri() + result.message;
                    decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                    decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                    string CadenaImprimir = "window.open(\"" + CadenaNombreArchivo + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + ancho + ",width=" + alto + ",toolbar=0,status=no,fullscreen=0,location=0\")";
                    HtmlPage.Window.Eval(CadenaImprimir);
                }
                else
                {
                    // On failure the server message is shown with no follow-up action, so the
                    // caller gets no signal either way.
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Normal, enumTipoSecuenciaBotones.UnBotonXAction, null, "");
                }
            };
            request.Request();
        }

        public static void ObtenerCostoGlobalEmpresa(int idEmpresa, long idArticulo, int idCuentaInventario, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerCostoPromedioEmpresarial";
            request.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idCuentaInventario", idCuentaInventario }, { "idArticulo", idArticulo } };
            request.AjaxResponse += (s, a) =>
            {
                // The raw reply text is passed on unparsed; the caller must convert it.
                callback(a.Result, new EventArgs());
            };
            request.Request();
        }

        public static void ObtenerRFCPorIdProveedor(int idProveedor, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/ObtenerRFCPorIdProveedor";
            request.Params = new Dictionary<string, object> { { "idProveedor", idProveedor }};
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                // Only result.message is passed on; success is neither checked nor forwarded.
                callback(result.message, new EventArgs());
            };
            request.Request();
        }

        public static void ObtenerEspecialidadProveedor(int idProveedor, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/ObtenerEspecialidadProveedor";
            request.Params = new Dictionary<string, object> { { "idProveedor", idProveedor } };
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                // message is converted with Convert.ToInt32: "7" gives 7, a null message gives 0,
                // and non-numeric text throws a FormatException inside the response handler.
                callback(Convert.ToInt32(result.message), new EventArgs());
            };
            request.Request();
        }

        public static void ObtenerUltimaClaveNumeroAsync(int empresa, int sucursal, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/ObtenerUltimaClaveNumero";
            request.Params = new Dictionary<string, object> { { "empresa", empresa }, { "sucursal", sucursal }};
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                // The whole ServerResult is returned so the caller can read both success and
                // message.
                callback(result, new EventArgs());
            };
            request.Request();
        }

        public static void ObtenerPredefinidoArticuloRefaccionesAsync(int idEmpresa, int idSucursal, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Compras/ObtenerPredefinidoArticuloRefacciones";
            request.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal } };
            request.AjaxResponse += (s, a) =>
            {
                // The reply is deserialized straight into one PredefinidoArticulo and passed on.
                PredefinidoArticulo result = (PredefinidoArticulo)JsonManager.ConvertJsonToObject(typeof(PredefinidoArticulo), a.Result);

                callback(result, new EventArgs());
            };
            request.Request();
        }
    }
}
