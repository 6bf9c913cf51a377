/*
 * Wraps four commission endpoints under Ventas, each sent as an AjaxRequest that reports back
 * through an optional EventHandler. The two reads and the save convert the JSON reply into the
 * named type and pass it as the callback's sender with an empty EventArgs, while the delete passes
 * null. Every error handler is empty, so on failure the callback is never called and the caller
 * gets no signal.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosComisiones
    {
        /// <summary>
        /// Sends no parameters; the reply converts to a single ComisionVentaGeneradaConfiguracion.
        /// </summary>
        public static void ObtenerComisionVentaGeneradaConfiguracion(EventHandler _callBack = null)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Ventas/ObtenerComisionVentaGeneradaConfiguracion";

            ajax.Params = new Dictionary<string, object>();

            // Errors end here without reaching _callBack.
            ajax.AjaxResponseError += (s, a) =>
            {
                return;
            };

            ajax.AjaxResponse += (s, a) =>
            {

                var comisionesventageneradaconfiguracion = (ComisionVentaGeneradaConfiguracion)JsonManager.ConvertJsonToObject(typeof(ComisionVentaGeneradaConfiguracion), a.Result);


                if (_callBack != null)
                {
                    _callBack(comisionesventageneradaconfiguracion, new EventArgs());
                }

                return;
            };

            ajax.Request();
        }//fin de ObtenerComisionVentaGeneradaConfiguracion

        /// <summary>
        /// Sends no parameters; the reply converts to a ListaComisionLineaSaldoAnterior handed to
        /// _callBack as sender.
        /// </summary>
        public static void ObtenerComisionesSaldoAnterior(EventHandler _callBack = null)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Ventas/ObtenerComisionesSaldoAnterior";

            ajax.Params = new Dictionary<string, object>();

            ajax.AjaxResponseError += (s, a) =>
            {
                return;
            };

            ajax.AjaxResponse += (s, a) =>
            {

                var comisionesanteriores = (ListaComisionLineaSaldoAnterior)JsonManager.ConvertJsonToObject(typeof(ListaComisionLineaSaldoAnterior), a.Result);


                if (_callBack != null)
                {
                    _callBack(comisionesanteriores, new EventArgs());
                }

                return;
            };

            ajax.Request();
        }//fin de ObtenerComisionesSaldoAnterior


        /// <summary>
        /// The list goes out as JSON encoded with Security.Base64Encode in a single strObj
        /// parameter; the reply is converted back to the same list type, so callers receive the
        /// server's copy rather than the one they sent.
        /// </summary>
        public static void GuardarActualizarComisionesSaldoAnterior(ListaComisionLineaSaldoAnterior comisiones, EventHandler _callBack = null)
        {
            var strObj = JsonManager.ConvertObjectToJSON(comisiones);
            strObj = Security.Base64Encode(strObj);

            var ajax = new AjaxRequest();
            ajax.Uri = "Ventas/GuardarActualizarComisionesSaldoAnterior";
            ajax.Params = new Dictionary<string, object>
            {
                {"strObj", strObj},
            };

            ajax.AjaxResponseError += (s, a) =>
            {
                return;
            };

            ajax.AjaxResponse += (s, a) =>
            {

                var objeto = (ListaComisionLineaSaldoAnterior)JsonManager.ConvertJsonToObject(typeof(ListaComisionLineaSaldoAnterior), a.Result);


                if (_callBack != null)
                {
                    _callBack(objeto, new EventArgs());
                }

                return;
            };

            ajax.Request();
        }//fin de GuardarActualizarComisionesSaldoAnterior

        /// <summary>
        /// Only the id is sent; _callBack receives null as sender, so it signals completion, not
        /// data.
        /// </summary>
        public static void EliminarComisionesSaldoAnterior(int idComision, EventHandler _callBack = null)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "Ventas/EliminarComisionesSaldoAnterior";
            ajax.Params = new Dictionary<string, object>
            {
                {"idComision", idComision},
            };

            ajax.AjaxResponseError += (s, a) =>
            {
                return;
            };

            ajax.AjaxResponse += (s, a) =>
            {

                if (_callBack != null)
                {
                    _callBack(null, new EventArgs());
                }

                return;
            };

            ajax.Request();
        }//fin de EliminarComisionesSaldoAnterior
    }
}
