/*
 * Looks up a level structure on the server for a given level type and hands it back through a
 * callback. The level type picks both the endpoint and the extra id sent with it. Types that need
 * an id skip the request entirely when that id is not positive. The server's reply is unwrapped
 * from a ServerResult, and its message text is parsed as an EstructuraNivel.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;


namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosEstructuraNivel
    {
        public static void ObtenerEstructuraNivel(Core.enumTipoNivel TipoNivel, int _idNumeroCatalogo = 0, int _idEmpresa = 0, int _idSucursal = 0, EventHandler _callBack = null)
        {
            string uri = "Control/BuscarEstructuraPorTipoSL";
            // The integer value of the enum is sent as "tipo" on every endpoint, including the
            // specialised ones below.
            Dictionary<string, object> prop = new Dictionary<string, object>()
                        { { "tipo", (int)TipoNivel } };
            // Cleared when a type's required id is missing; then no request is made and _callBack
            // is never invoked.
            bool _permisoRead = true;

            if (TipoNivel == enumTipoNivel.CDIVISION)
            {
                // Example: CDIVISION with _idNumeroCatalogo 7 posts tipo and idNumeroCatalogo=7 to
                // the catalogue-number endpoint; with 0 nothing is sent.
                if (_idNumeroCatalogo > 0)
                {
                    uri = "Control/BuscarEstructuraPorTipoNumeroCatalogo";
                    prop.Add("idNumeroCatalogo", _idNumeroCatalogo);
                }
                else
                    _permisoRead = false;
            }

            // The next three types follow the same rule but are keyed by _idEmpresa instead.
            if (TipoNivel == enumTipoNivel.CUENTACONTABLE)
            {
                if (_idEmpresa > 0)
                {
                    uri = "Control/BuscarEstructuraCuentaContable";
                    prop.Add("idEmpresa", _idEmpresa);
                }
                else
                    _permisoRead = false;
            }

            if (TipoNivel == enumTipoNivel.CENTROCOSTO)
            {
                if (_idEmpresa > 0)
                {
                    uri = "Control/BuscarEstructuraCentroCosto";
                    prop.Add("idEmpresa", _idEmpresa);
                }
                else
                    _permisoRead = false;
            }

            if (TipoNivel == enumTipoNivel.ACTIVOFIJO)
            {
                if (_idEmpresa > 0)
                {
                    uri = "Control/BuscarEstructuraActivoFijo";
                    prop.Add("idEmpresa", _idEmpresa);
                }
                else
                    _permisoRead = false;
            }

            if (_permisoRead)
            {
                AjaxRequest _metodo = new AjaxRequest();
                _metodo.Uri = uri;
                _metodo.Params = prop;

                _metodo.AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // The message field carries a second JSON document, so the reply is parsed
                    // twice.
                    EstructuraNivel _estructuraNivel = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), _result.message);

                    // The parsed structure arrives as the sender argument, with empty EventArgs.
                    if (_callBack != null)
                        _callBack(_estructuraNivel, new EventArgs());
                };

                _metodo.Request();
            }
        }
    }
}
