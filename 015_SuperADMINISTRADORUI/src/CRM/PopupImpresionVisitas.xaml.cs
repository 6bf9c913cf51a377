/*
 * Collects company, branch, user, client and prospect lookups plus an optional date range for a
 * visits report. It posts them to "Crm/ImpresionVisitas" and opens the report viewer when the
 * reply arrives. In the constructor, one ServiciosBusquedaGenerica instance serves the keyboard
 * search of all five lookup boxes. On print, ObtenerFiltros builds the query, the entity and
 * "where" text is stripped to leave bare conditions, and a date condition is added when both dates
 * are filled.
 */
using System;
using Core = SuperADMINISTRADOR.UI.Core;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Controles;

using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Converter;


namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupImpresionVisitas : Popup
    {
        public PopupImpresionVisitas()
            : base()
        {
            InitializeComponent();
            this.Loaded += (s, a) =>
            {
                bb.MostrarBoton(enumTipoBoton.NavegacionDetalle, false);
                bb.MostrarBoton(enumTipoBoton.Imprimir, true);
                bb.MostrarBoton(enumTipoBoton.Salir, true);
                txtNombreReporte.Foco();
            };
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += (s, a) => { this.Close(); };
            txtFechaInicio.FechaSeleccionada += new EventHandler(txtFechaInicio_FechaSeleccionada);

            // This single instance is captured by all five KeyDown lambdas, each passing its own
            // core type and text box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtEmpresa); };
            txtSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtSucursal); };
            txtUsuario.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), txtUsuario); };
            txtCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Cliente), txtCliente); };
            txtProspecto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Prospecto), txtProspecto); };

        }

        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            string sql = "";
            string sqlAux = "";
            IList<object> filtros = new List<object>();
            filtros.Add(txtEmpresa);
            filtros.Add(txtSucursal);
            filtros.Add(txtCliente);
            filtros.Add(txtProspecto);
            filtros.Add(txtUsuario);

            ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();
            // The content argument is "1" and no further arguments are given, so the service's
            // remaining parameters take their defaults.
            si.ObtenerFiltros(out sql, out sqlAux, "Visita", "1", "", filtros);

            sql = sql + sqlAux;
            sqlAux = "";
            busy.IsBusy = true;

            //----------GUARDAMOS DATOS ADICIONALES PARA EL REPORTE--------------------------------//
            string extraCriterios = txtNombreReporte.Text;

            // The longest pattern is removed first so the double-spaced form is matched whole. For
            // example, "from Visita  where  a = 1" becomes "a = 1", which the server receives as
            // the bare "where" value.
            sql = sql.Replace("from Visita  where  ", "")
                .Replace("from Visita ", "")
                .Replace(" where ", "");

            // The date condition is added only when both text boxes have text; with one side
            // empty, no date filter is sent.
            if (!String.IsNullOrEmpty(txtFechaInicio.Text) && !String.IsNullOrEmpty(txtFechaFin.Text))
            {
                // The range text from ObtenerRangoFechas goes only into the report title, not into
                // the query.
                string existeFecha = si.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0);
                extraCriterios = extraCriterios + " " + existeFecha;
                
                // With no lookup filters, the date condition stands alone; otherwise it is joined
                // with " and ". Both sides use the yyyymmdd form (SQL style 112 and "yyyyMMdd"),
                // so comparing the strings gives the same order as comparing the dates.
                if (string.IsNullOrEmpty(sql))
                {
                    sql =   " (convert(varchar, v.fechayHora,112) between '" + txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")  + "' and '" + txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";
                }
                else
                {
                    sql = sql + " and (convert(varchar, v.fechayHora,112) between '" + txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";
                }
            }          

            busy.IsBusy = true;
            AjaxRequest req = new AjaxRequest
            {
                Uri = "Crm/ImpresionVisitas",
                Params = new Dictionary<string, object>() { 
                    { "where", sql },
                    { "titulo", extraCriterios } 
                },
                AjaxResponse = (s, a) =>
                {
                    // The busy indicator is cleared in the response handler before the viewer
                    // opens.
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            };
            req.Request();
        }

        /// <summary>
        /// Same first/second date pairing as the other popups: choosing a start date enables and
        /// focuses txtFechaFin, and clearing the start disables the end picker and blanks it.
        /// </summary>
        void txtFechaInicio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (txtFechaInicio.Fecha != null)
            {
                txtFechaInicio.CancelarNavegacion = true;
                txtFechaFin.IsEnabled = true;
                txtFechaFin.Foco(70);
            }
            else
            {
                txtFechaFin.IsEnabled = false;
                txtFechaFin.Text = "";
                txtFechaFin.Fecha = null;
            }
        }
    }
}
