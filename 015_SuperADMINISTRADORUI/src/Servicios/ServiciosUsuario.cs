/*
 * Asks the server for a value tied to a user and passes it, read as an integer, to an optional
 * callback once the asynchronous response arrives.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosUsuario
    {
        static EventHandler renovarClaveComplete;

        public static void ObtenerClaveProveedor(int idUsuario, EventHandler _callBack = null)
        {
            var data = new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Configuracion/ObtenerClaveProveedor",
                Params = new
                Dictionary<string, object>
                {
                    { "idUsuario", idUsuario }
                }
            };

            data.AjaxResponseError += (s, a) =>
            {
            };

            data.AjaxResponse += (s, a) =>
            {
                SuperADMINISTRADOR.UI.Core.ServerResult result = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);

                int tipoUsuario = 0;
                // If the message is missing or not a whole number, such as "abc", TryParse leaves
                // tipoUsuario at 0.
                int.TryParse(result.message, out tipoUsuario);

                if (_callBack != null)
                {
                    // The number goes in the sender slot as an object, so the callback has to cast
                    // it back to int.
                    _callBack(tipoUsuario, new EventArgs());
                }
            };

            data.Request();
        }
    }
}
