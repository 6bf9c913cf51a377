namespace SuperADMINISTRADOR.UI.Servicios
{
    using VelleLio.Silverlight.Base;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.UI.Core;
    using System;
    using System.ServiceModel;
    using System.Windows.Controls;

    /// <summary>
    /// Clase de servicios Tipo de Cambio
    /// </summary>
    /// <remarks>
    /// Servicio para tipo de cambio
    /// </remarks>
    public static class ServiciosTipoCambio
    {

        /// <summary>
        /// Método para obtener un tipo de cambio
        /// </summary>
        /// <param name="idMoneda">idmoneda</param>
        /// <param name="fecha">fecha en formato yyyyMMdd</param>
        /// <param name="callback">Método de respuesta cuando termine la acción, la respuesta no requiere des-serializar</param>
        public static void ObtenerTipoCambio(int idMoneda, string fecha, EventHandler callback = null)
        {
            if ((idMoneda > 0 && !string.IsNullOrEmpty(fecha)) && fecha.Length == 8)
            {
                // Instancia de la clase ajax y definiendo parámetros
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Configuracion/ObtenerTipoCambio";
                ajax.Params = new Dictionary<string, object>()
                { 
                    {"idMoneda", idMoneda},
                    {"fecha", fecha}
                };

                // Se define el método callback
                ajax.AjaxResponse = (s, a) =>
                {
                    TipoCambio result = null;
                    if (a.Result != "false")
                    {
                        // Se desconvierte el resultado con el método ConvertJsonToObject
                        result = (TipoCambio)JsonManager.ConvertJsonToObject(typeof(TipoCambio), a.Result);
                        
                    }
                    // Si se solicito un callback lo ejectua
                    if (callback != null)
                    {
                        callback(result, new EventArgs());
                    }
                };

                // Lanza solicitud
                ajax.Request(null);
            }
            else
            {
                // Si se solicito un callback lo ejecuta
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

        public static void GuardarTipoCambio(int idMoneda, string fecha, decimal venta, decimal compra, EventHandler callback = null)
        {
            

            if ((idMoneda > 0 && !string.IsNullOrEmpty(fecha)) && fecha.Length == 8)
            {
                // Instancia de la clase ajax y definiendo parámetros
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Configuracion/GuardarTipoCambioSL";
                ajax.Params = new Dictionary<string, object>()
                { 
                    {"idMoneda", idMoneda},
                    {"fecha", fecha},
                    {"venta", venta},
                    {"compra", compra}
                };

                // Se define el método callback para POST
                ajax.AjaxResponse = (s, a) =>
                {
                    TipoCambio result = null;
                    if (a.Result != "false")
                    {
                        // Se desconvierte el resultado con el método ConvertJsonToObject
                        result = (TipoCambio)JsonManager.ConvertJsonToObject(typeof(TipoCambio), a.Result);

                    }
                    // Si se solicito un callback lo ejectua
                    if (callback != null)
                    {
                        callback(result, new EventArgs());
                    }
                };

                // Lanza solicitud
                ajax.Request(null);
            }
            else
            {
                // Si se solicito un callback lo ejecuta
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

    }
}
