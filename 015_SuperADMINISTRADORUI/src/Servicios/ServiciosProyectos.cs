/*
 * Requests from the server the rows that fill a budget-assignment combo for one project phase, and
 * hands the parsed ListaConsultaGenerica to the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static class ServiciosProyectos
    {
        #region Preoyecto Fase
        public static void ObtenerListaComboAsignacionPresupuestoProyectoDetalle(int idFaseProyecto, bool ingresos
            , EventHandler _callback = null)
        {
            new AjaxRequest
            {
                // The keys idFase and ingresos are the parameter names sent to the route; both
                // values are forwarded unchanged.
                Uri = "Proyectos/LlenarComboAsignacionPresupuestoProyectoDetalle",
                Params = new Dictionary<string, object>
				{
					{"idFase",idFaseProyecto},
                    {"ingresos",ingresos}
				},
                AjaxResponse = (s, a) =>
                {
                    // The parsed list arrives as the sender argument, so callers cast sender back
                    // to ListaConsultaGenerica; with no callback the response is parsed and then
                    // dropped.
                    var result = (ListaConsultaGenerica) JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    if (_callback != null)
                        _callback(result, new EventArgs());
                }
            }.Request();
        }
        #endregion
    }
}
