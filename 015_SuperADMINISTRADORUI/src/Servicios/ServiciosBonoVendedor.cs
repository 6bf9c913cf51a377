/*
 * Static client calls for seller bonuses on the server's Ventas endpoints: listing available
 * years, reading, saving and authorising a bonus, and reading or saving the bonus configuration.
 * Every call uses AjaxRequest with a null BusyIndicator and checks a.Error, so on a transport
 * error the callback is silently skipped. Objects going to the server are sent as JSON that has
 * been Base64 encoded under "strObj". Responses come back in one of three shapes: a bare object, a
 * ServerResult envelope, or an envelope whose message holds further JSON, plain or Base64 encoded.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosBonoVendedor
    {
        public static void ObtenerAnios(int idUsuario = 0, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Ventas/BonoVendedorObtenerAnios",
                Params = new Dictionary<string, object>
                {
                    { "idUsuario", idUsuario }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // Parsed twice: the response is a ServerResult whose message is itself a
                        // JSON array of integers, and that array becomes the List<int> passed to
                        // the callback.
                        List<int> list = (List<int>)JsonManager.ConvertJsonToObject(typeof(List<int>), rs.message);
                        if (_callback != null)
                            _callback(list, new EventArgs());
                    }
                }
            }.Request((BusyIndicator)null);
        }

        public static void ObtenerBonoVendedor(int anio, int mes, int idUsuario, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerBonoVendedor",
                Params = new Dictionary<string, object>
                {
                    { "anio", anio },
                    { "mes", mes },
                    { "idUsuario", idUsuario }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // In this response the envelope's message is Base64 text, so it is decoded
                        // before being parsed as ListaBonoVendedor. The decoded text overwrites
                        // rs.message.
                        rs.message = Security.Base64Decode(rs.message);
                        ListaBonoVendedor datos = (ListaBonoVendedor)JsonManager.ConvertJsonToObject(typeof(ListaBonoVendedor), rs.message);
                        if (_callback != null)
                            _callback(datos, new EventArgs());
                    }
                }
            }.Request((BusyIndicator)null);
        }

        public static void GuardarBonoVendedor(BonoVendedor bono, EventHandler _callback = null)
        {
            // The bonus is serialised to JSON and then Base64 encoded before being sent as
            // "strObj".
            string data = JsonManager.ConvertObjectToJSON(bono);
            data = Security.Base64Encode(data);
            new AjaxRequest
            {
                Uri = "Ventas/GuardarBonoVendedor",
                Params = new Dictionary<string, object>
                {
                    { "strObj", data }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        // This reply is parsed directly as a BonoVendedor, not as a ServerResult,
                        // and that object is what the caller receives.
                        BonoVendedor rs = (BonoVendedor)JsonManager.ConvertJsonToObject(typeof(BonoVendedor), a.Result);
                        if (_callback != null)
                            _callback(rs, new EventArgs());
                    }
                }
            }.Request((BusyIndicator)null);
        }

        public static void AutorizarBonoVendedor(int idBono, EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Ventas/AutorizarBonoVendedor",
                Params = new Dictionary<string, object>
                {
                    { "idBono", idBono }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        // The whole ServerResult is passed on, so the caller must inspect its
                        // fields to learn whether authorisation worked.
                        ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_callback != null)
                            _callback(rs, new EventArgs());
                    }
                }
            }.Request((BusyIndicator)null);
        }

        public static void ObtenerConfiguracion(EventHandler _callback = null)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerConfiguracionBonoVendedor",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        // The configuration is read as a bare object, with no envelope.
                        BonoVendedorConfiguracion rs = (BonoVendedorConfiguracion)JsonManager.ConvertJsonToObject(typeof(BonoVendedorConfiguracion), a.Result);
                        if (_callback != null)
                            _callback(rs, new EventArgs());
                    }
                }
            }.Request((BusyIndicator)null);
        }

        public static void GuardarConfiguracion(BonoVendedorConfiguracion conf, EventHandler _callback = null)
        {
            string data = JsonManager.ConvertObjectToJSON(conf);
            data = Security.Base64Encode(data);
            new AjaxRequest
            {
                Uri = "Ventas/GuardarConfiguracionBonoVendedor",
                Params = new Dictionary<string, object>
                {
                    { "strObj", data }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null)
                    {
                        // The callback gets null as sender, so it only signals that the save
                        // finished without a transport error.
                        if (_callback != null)
                            _callback(null, new EventArgs());
                    }
                }
            }.Request((BusyIndicator)null);
        }
    }
}
