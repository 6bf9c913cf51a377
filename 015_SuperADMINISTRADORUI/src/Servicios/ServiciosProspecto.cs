/*
 * Asks the server, with one asynchronous request, to look up a prospect by company, branch and
 * key. The JSON reply is turned into a ServerResult and handed to the caller's callback.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosProspecto
    {
        public static void BuscarProspectoPorClave(int idEmprsa, int idSucursal, int clave, EventHandler cb)
        {
             new AjaxRequest { 
                Uri = "Crm/BuscarProspectoPorClave",
                    Params = new Dictionary<string, object> { 
                        {"idempresa", idEmprsa},
                        {"idsucursal", idSucursal},
                        {"clave", clave}},
                         AjaxResponse = (s, a) =>
                {
                    // The callback receives the ServerResult as its sender argument, with null
                    // event arguments, so callers must cast the sender to read the result.
                    var nr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    cb(nr, null);
                }

            }.Request();

        }
    }
}
