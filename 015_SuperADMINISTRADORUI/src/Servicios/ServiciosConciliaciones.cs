/*
 * Wraps treasury reconciliation calls. ObtenerIndicadores fetches the saved indicators and hands
 * the deserialized object to the callback; ObtenerIndicadoresAbrirPantalla builds on it as a gate
 * that lets a screen continue only when indicators exist. GuardarParamVerifConciliacionBancaria
 * sends report parameters and then opens the report viewer.
 */
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Contabilidad;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosConciliaciones
    {
        public static void ObtenerIndicadores(int idEmpresa, int idSucursal, int idUsuario, System.EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Tesoreria/ObtenerIndicadores";
            request.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "idUsuario", idUsuario } };
            request.AjaxResponse += (s, a) =>
            {
                IndicacionConciliacion result = (IndicacionConciliacion)JsonManager.ConvertJsonToObject(typeof(IndicacionConciliacion), a.Result);

                callback(result, new System.EventArgs());
            };
            request.Request();
        }

        /// <summary>
        /// Callers pass the main window and their own page so the gate can redirect. With no saved
        /// indicators the callback is never called; instead, once the alert is closed, the
        /// indicators screen opens and then the current page exits, in that order.
        /// </summary>
        public static void ObtenerIndicadoresAbrirPantalla(int idEmpresa, int idSucursal, int idUsuario, Home.Principal principal, PaginaBase paginaBase, System.EventHandler callback)
        {
            ServiciosConciliaciones.ObtenerIndicadores(idEmpresa, idSucursal, idUsuario, delegate(object s, System.EventArgs a)
            {
                IndicacionConciliacion indicadores = (IndicacionConciliacion)s;

                if (indicadores.Id == 0) //Si no hay ninguno guardado, forzarlo a que lo guarde antes
                {
                    CajaAlerta.Mostrar("Primero hay que establecer los indicadores de Conciliación", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.UnBotonXAction, delegate(object ms, System.EventArgs ma)
                    {
                        principal.AbrirPantalla("Indicaciones de Conciliaciones");
                        paginaBase.Salir();
                    });
                }
                else
                {
                    // Indicators exist, so the same object is passed on as the sender.
                    callback(s, new System.EventArgs());
                }
            });
        }

        public static void GuardarParamVerifConciliacionBancaria(Core.rptVerificadorEstadoCuentaConciliacionUI parametros, System.EventHandler callback)
        {
            // The parameters travel as one value: serialized to JSON, then Base64-encoded with
            // Security.Base64Encode, and sent under the key parametrosSL.
            string objString = JsonManager.ConvertObjectToJSON(parametros);
            objString = Security.Base64Encode(objString);
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Tesoreria/GuardarParamVerifConciliacionBancaria";
            request.Params = new Dictionary<string, object> { { "parametrosSL", objString } };
            request.AjaxResponse += (s, a) =>
            {
                // The report viewer opens on any reply without reading its content; the callback
                // is optional here and is null-checked.
                Tools.AbrirVisualizadorReporte(true);
                
                if (callback != null)
                    callback(null, new System.EventArgs());
            };
            request.Request();
        }

    }
}
