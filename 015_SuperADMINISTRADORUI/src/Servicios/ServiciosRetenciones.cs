/*
 * Client-side wrappers for the Fiscal server routes that handle retention documents: reading a
 * receptor, saving, getting the next folio, searching, printing, downloading, viewing XML and
 * cancelling. Each method builds an AjaxRequest with a parameter dictionary, starts it with
 * Request() and returns at once. The rest of the work happens in the AjaxResponse lambda, which
 * runs its body only when a.Error is null. Results reach the caller as the sender argument of the
 * EventHandler callback, with a type that depends on the method. The three link methods return a
 * server-relative path, prefix it with Tools.ServerUri() and open it in a browser window sized to
 * the screen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosRetenciones
    {
        /// <summary>
        /// Fetches a stored receptor by id and reshapes it into a RetencionReceptor; when a.Error
        /// is set the callback is not called, so the caller gets no signal at all.
        /// </summary>
        public static void ObtenerReceptor(int id, EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerReceptor",
                Params = new Dictionary<string, object>                                
                {
                    {"id",id}
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        ConstanciaReceptor receptor =  (ConstanciaReceptor) JsonManager.ConvertJsonToObject(typeof(ConstanciaReceptor),a.Result);
                        
                        RetencionReceptor retencionReceptor = new RetencionReceptor();
                        // Tipo 1 selects the national branch; any other value, including 0, is
                        // treated as foreign.
                        retencionReceptor.Nacionalidad = receptor.Tipo == 1 ? "Nacional" : "Extranjero";
                        if (receptor.Tipo == 1)
                        {
                            // Only one of Nacional or Extranjero is assigned here; the national
                            // part carries CURP, name and RFC.
                            retencionReceptor.Nacional = new RetencionNacional();
                            retencionReceptor.Nacional.CURPR = receptor.Curp;
                            retencionReceptor.Nacional.NomDenRazSocR = receptor.Nombre;
                            retencionReceptor.Nacional.RFCRecep = receptor.Rfc;
                        }
                        else
                        {
                            // The foreign part carries the name and the tax registration number,
                            // with no RFC or CURP.
                            retencionReceptor.Extranjero = new RetencionExtranjero();
                            retencionReceptor.Extranjero.NomDenRazSocR = receptor.Nombre;
                            retencionReceptor.Extranjero.NumRegIdTrib = receptor.NumeroDeRegistro;
                        }
                        
                        if (callback != null)
                        {                            
                            callback(retencionReceptor,new EventArgs());
                        }
                    }
                }
            }.Request();
        }

        public static void GuardarActualizarRetencion(Retenciones entidad, EventHandler callback)
        {
            // The whole entity is serialized to JSON and then Base64-encoded, so it travels as the
            // single string parameter strObj.
            string strObj = Security.Base64Encode(JsonManager.ConvertObjectToJSON(entidad));            
            new AjaxRequest
            {
                Uri = "Fiscal/GuardarActualizarRetencion",
                Params = new Dictionary<string, object>                                
                {
                    {"strObj", strObj}
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        ServerResult result =  (ServerResult) JsonManager.ConvertJsonToObject(typeof(ServerResult),a.Result);                        
                        // Here callback is invoked without a null check, so callers of this method
                        // must pass one.
                        callback(result, new EventArgs());
                    }
                }
            }.Request();
        }

        public static void ObtenerSiguienteFolioRetencion(int idEmpresa, int idSucursal, int idTipoComprobante, int idSerie,  EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerSiguienteFolioRetencion",
                Params = new Dictionary<string, object>                                
                {
                    {"idEmpresa",idEmpresa},
                    {"idSucursal",idSucursal},
                    {"idTipoComprobante",idTipoComprobante},
                    {"idSerie",idSerie},
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {

                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // The next folio comes back as text in ServerResult.message and is turned
                        // into an int. For example, "125" gives 125, and a null message gives 0.
                        // The callback receives the boxed int as sender.
                        var intResult = Convert.ToInt32(result.message);
                        callback(intResult, new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// The four catalogue ids and the folio are always sent, and id is sent too even at its
        /// default of 0. The signature makes callback optional, but the response handler calls it
        /// without a check, so a caller must still supply it.
        /// </summary>
        public static void BuscarRetencion(int idEmpresa, int idSucursal, int idTipoComprobante, int idSerie, int folio, int id = 0, EventHandler callback = null )
        {
            new AjaxRequest
            {
                Uri = "Fiscal/BuscarRetencion",
                Params = new Dictionary<string, object>                                
                {
                    {"idEmpresa",idEmpresa},
                    {"idSucursal",idSucursal},
                    {"idTipoComprobante",idTipoComprobante},
                    {"idSerie",idSerie},
                    {"folio",folio},
                    {"id",id}
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        Retenciones retencion = (Retenciones)JsonManager.ConvertJsonToObject(typeof(Retenciones), a.Result);
                        callback(retencion, new EventArgs());                        
                    }
                }
            }.Request();
        }

        public static void Imprimir(int id = 0, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ImprimirRetencion",
                Params = new Dictionary<string, object>                                
                {
                    {"id",id}                    
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        var linkImprimir = a.Result;

                        // alto receives screen.availWidth and is later used as the window width;
                        // anchoP receives screen.availHeight and is used as the height.
                        decimal alto = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal anchoP = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                        // a.Result is a path relative to the server; prefixing Tools.ServerUri()
                        // turns it into the absolute URL passed to window.open.
                        string url = Tools.ServerUri() + linkImprimir;

                        // Because the window name ImpresionComprobante is fixed, each later print
                        // loads into the same browser window rather than a new one. The features
                        // string hides the toolbar and location bar and sizes the window to the
                        // available screen.
                        HtmlPage.Window.Invoke("open", url, "ImpresionComprobante", "left=0,top=0,resizable=1,scrollbars=1,height=" + anchoP + ",width=" + alto + ",toolbar=0,status=no,fullscreen=0,location=0");


                        if (callback != null)
                        {
                            // The callback receives the relative link from the server, not the
                            // absolute URL that was opened.
                            callback(linkImprimir, new EventArgs());
                        }
                    }
                }
            }.Request();
        }


        /// <summary>
        /// Follows the same flow as Imprimir against the DescargarRetencion route. The window name
        /// DescargarComprobante is shared with VerXML, so a download and an XML view load into the
        /// same browser window.
        /// </summary>
        public static void Descargar(int id = 0, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/DescargarRetencion",
                Params = new Dictionary<string, object>                                
                {
                    {"id",id}                    
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        var linkImprimir = a.Result;

                        decimal alto = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal anchoP = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                        string url = Tools.ServerUri() + linkImprimir;
                        
                        HtmlPage.Window.Invoke("open", url, "DescargarComprobante", "left=0,top=0,resizable=1,scrollbars=1,height=" + anchoP + ",width=" + alto + ",toolbar=0,status=no,fullscreen=0,location=0");
                        

                        if (callback != null)
                        {
                            callback(linkImprimir, new EventArgs());
                        }
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Asks the server for the retention's XML link and opens it in the same named window that
        /// Descargar uses.
        /// </summary>
        public static void VerXML(int id = 0, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/VerXMLRetencion",
                Params = new Dictionary<string, object>                                
                {
                    {"id",id}                    
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        var linkImprimir = a.Result;

                        decimal alto = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal anchoP = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                        string url = Tools.ServerUri() + linkImprimir;

                        HtmlPage.Window.Invoke("open", url, "DescargarComprobante", "left=0,top=0,resizable=1,scrollbars=1,height=" + anchoP + ",width=" + alto + ",toolbar=0,status=no,fullscreen=0,location=0");


                        if (callback != null)
                        {
                            callback(linkImprimir, new EventArgs());
                        }
                    }
                }
            }.Request();
        }

        /// <summary>
        /// fechaCancelacion is sent as an eight-digit year-month-day string with no separators, and
        /// UUIDRel is passed along as given.
        /// </summary>
        public static void CancelarRetencion(int id, DateTime fechaCancelacion, int idMotivo, string motivo, string UUIDRel, EventHandler callback = null )
        {
            new AjaxRequest
            {
                Uri = "Fiscal/CancelarRetencion",
                Params = new Dictionary<string, object>                                
                {
                    {"id",id},
                    {"fechaCancelacion",fechaCancelacion.ToString("yyyyMMdd")},
                    {"idMotivo",idMotivo},
                    {"motivo",motivo},
                    {"UUIDRel",UUIDRel}                    
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        ServerResult result =  (ServerResult) JsonManager.ConvertJsonToObject(typeof(ServerResult),a.Result);

                        if (callback != null)
                        {
                            // Only result.message is handed to the callback, as a string, rather
                            // than the whole ServerResult.
                            callback(result.message, new EventArgs());
                        }
                    }
                }
            }.Request();
        }

    }
}
