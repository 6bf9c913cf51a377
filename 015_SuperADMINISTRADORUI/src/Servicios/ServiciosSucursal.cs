/*
 * Requests the branches of a company from Configuracion/ObtenerSucursales and, once the reply
 * arrives, hands the list to an optional callback as its sender argument.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Ventas.Reportes;


namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Clase estatica ue maneja los catalogos de la entidad sucursal por todo el sistema 
    /// </summary>
    public static class ServiciosSucursal
    {

        #region Metodos

        /// <summary>
        /// Método que obtiene las sucursales de una empresa
        /// </summary>
        public static void ObtenerSucursales(int idEmpresa = 0, EventHandler _callback = null)
        {
            // idEmpresa is always added to the parameters, including its default of 0.
            Dictionary<string, object> diccionario = new Dictionary<string, object>();
            diccionario.Add("idEmpresa", idEmpresa);


            AjaxRequest proxy = new AjaxRequest()
            {
                Uri = "Configuracion/ObtenerSucursales",
                Params = diccionario,
                AjaxResponse = (s, a) =>
                {
                    ListaSucursal listaSucursal = new ListaSucursal();

                    // If the request reports an error, the callback still runs, with an empty
                    // ListaSucursal rather than null, so callers can iterate the result without a
                    // null check.
                    if (a.Error == null)
                    {
                        listaSucursal = (ListaSucursal)JsonManager.ConvertJsonToObject(typeof(ListaSucursal), a.Result);
                    }

                    // The callback is optional; without it the reply is read and then discarded.
                    if (_callback != null)
                        _callback(listaSucursal, new EventArgs());
                }
            };

            proxy.Request();
        }

        #endregion
    }
}
