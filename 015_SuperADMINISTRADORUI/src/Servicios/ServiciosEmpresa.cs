/*
 * Static helpers that each build an AjaxRequest to a "Configuracion/..." URI, attach a completion
 * handler that parses the reply into a ServerResult, and then start the request. Results come back
 * asynchronously through the EventHandler callbacks, with the value passed as the sender argument
 * rather than in the event args. The company combo loader is chained: it fills three lists on the
 * Principal page. It then issues one account-combo request per company, tracking outstanding
 * requests in principal.PeticionesCombo, and calls back only when that counter returns to zero.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosEmpresa
    {
        /// <summary>
        /// Verifica si la empresa indicada tiene asignado cierto servicio
        /// </summary>
        /// <param name="modulo"></param>
        /// <param name="callback"></param>
        public static void VerificarModuloEmpresa(int? idEmpresa, Enumeraciones.enumModulosEmpresa modulo, EventHandler callback)
        {
            // A missing company id is sent to the server as 0.
            int _idEmpresa = 0;
            if (idEmpresa.HasValue) { _idEmpresa = idEmpresa.Value; }

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/VerificarModuloEmpresa";
            request.Params = new System.Collections.Generic.Dictionary<string, object> 
            {
                { "idEmpresa", _idEmpresa },
                { "idModulo", (int)modulo }
            };
            // The handler runs when the upload completes, so the callback fires after this method
            // has already returned.
            request.AjaxResponse = new UploadStringCompletedEventHandler(
                delegate(Object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The success flag travels as the sender, so callers must cast the sender to
                    // read it.
                    if (callback != null) { callback(_sr.success, new EventArgs()); }
                });
            request.Request();
        }

        /// <summary>
        /// Obtiene el Listado de empresas para mostrarlo en el Combo de PaginaPrincipal
        /// </summary>
        /// <param name="principal"></param>
        /// <param name="callback"></param>
        public static void ObtenerEmpresasSucursalesCombo(Home.Principal principal, EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/ObtenerEmpresasSucursalesCombo";
            request.AjaxResponse = new UploadStringCompletedEventHandler(
                delegate(Object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                    // Each of message, detalles and Lista carries a Base64-encoded JSON list,
                    // which is decoded before it is deserialized into a ListaConsultaGenerica.
                    principal.ListaEmpresasCombo = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), VelleLio.Base.Security.EncryptionHelper.Base64Decode(_sr.message));
                    principal.ListaSucursalesCombo = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), VelleLio.Base.Security.EncryptionHelper.Base64Decode(_sr.detalles));
                    principal.ListaTiposPolizaCombo = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), VelleLio.Base.Security.EncryptionHelper.Base64Decode(_sr.Lista));
                    // The account map is replaced on every load and is keyed by company id.
                    principal.CuentasEmpresas = new Dictionary<int,ListaCuentaContableCombo>();
                    foreach (ConsultaGenerica empresa in principal.ListaEmpresasCombo)
                    {
                        // The counter rises once per company request and falls once per response.
                        // For example, with three companies it reaches 3, and the third response
                        // brings it back to 0.
                        principal.PeticionesCombo++;
                        int idEmpresa = empresa.Id;
                        ServiciosCuentaContable.ObtenerCuentasContablesCombo(idEmpresa,
                            new EventHandler(delegate(object rs, EventArgs ra)
                            {

                                principal.PeticionesCombo--;
                                // The account list for one company arrives as the sender of the
                                // nested callback.
                                ListaCuentaContableCombo lista = (ListaCuentaContableCombo)rs;
                                // Empty lists are not stored, and the key comes from the first
                                // entry's IdEmpresa rather than from the requested id.
                                if (lista.Count > 0)
                                    principal.CuentasEmpresas.Add(lista[0].IdEmpresa, lista);
                                
                                // The page callback runs only when no account request is still
                                // pending, and it passes a null sender.
                                if (principal.PeticionesCombo == 0)
                                {
                                    callback(null, new EventArgs());
                                }
                            }), null);
                    }
                });
            request.Request();
        }

        /// <summary>
        /// The callback is optional; when it is omitted, the server reply is parsed and then
        /// discarded.
        /// </summary>
        public static void ObtenerRFC(int idEmpresa, EventHandler callback = null)
        {

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/ObtenerRFCEmpresa";
            request.Params = new System.Collections.Generic.Dictionary<string, object> 
            {
                { "idEmpresa", idEmpresa }
            };
            request.AjaxResponse = new UploadStringCompletedEventHandler(
                delegate(Object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The RFC text is returned in the message field and handed to the callback as
                    // the sender.
                    if (callback != null) { callback(_sr.message, new EventArgs()); }
                });
            request.Request();
        }
    }
}
