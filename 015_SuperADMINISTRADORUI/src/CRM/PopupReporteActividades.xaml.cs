/*
 * Collects company, branch and user lookups plus from/to dates for an activities report, and
 * stores them through "Crm/GuardarParametrosReporteActividades". When the reply arrives, it opens
 * the report viewer. When the popup loads, both dates are set to today and only the print and exit
 * buttons are shown. On print, ObtenerFiltros output is rewritten into a continuation clause and
 * sent with the dates, title and date-range text.
 */
using System;
using Core = SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Controles;

using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupReporteActividades : Popup
    {
        public PopupReporteActividades()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupReporteActividades_Loaded);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += (s, a) => { this.Close(); };

            // One search service instance is captured by the three KeyDown lambdas, each with its
            // own core type.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtEmpresa); };
            txtSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtSucursal); };
            txtUsuario.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), txtUsuario); };
        }

        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            string sql = "";
            string sqlAux = "";
            IList<object> filtros = new List<object>();
            filtros.Add(txtEmpresa);
            filtros.Add(txtSucursal);
            filtros.Add(txtUsuario);
            ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();
            si.ObtenerFiltros(out sql, out sqlAux, "Actividades", "", "", filtros);

            // When filters exist, the leading "from Actividades  where" becomes " and ", so the
            // value continues an existing condition. For example, "from Actividades  where x"
            // becomes " and  x". An empty result is sent as is.
            if (!string.IsNullOrEmpty(sql))
            {
                sql = sql.Replace("from Actividades  where", " and ");
            }

            // The nullable dates are passed straight through, so the range text is built even when
            // a picker is empty.
            string existeFecha = si.ObtenerRangoFechas(txtDesde.Fecha, txtHasta.Fecha, 0);

            AjaxRequest req = new AjaxRequest
            {
                Uri = "Crm/GuardarParametrosReporteActividades",
                Params = new Dictionary<string, object>() 
                {
                    {"desde", txtDesde.Fecha.HasValue
                                ? txtDesde.Fecha.Value.ToString("yyyyMMdd") : ""},
                    {"hasta", txtHasta.Fecha.HasValue
                                 ? txtHasta.Fecha.Value.ToString("yyyyMMdd") : "" },
                    { "where", sql },
                    { "titulo", txtNombreReporte.Text },
                    { "rangoFecha", existeFecha }                    
                }, 
                AjaxResponse = (s, a) => 
                {
                    Tools.AbrirVisualizadorReporte(true);
                }
            };
            req.Request();
        }     

        void PopupReporteActividades_Loaded(object sender, RoutedEventArgs e)
        {
            // Both dates default to today, so printing without edits covers a single day.
            txtDesde.Fecha = txtHasta.Fecha = DateTime.Today;
            bb.MostrarBoton(enumTipoBoton.NavegacionDetalle, false);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Salir, true);
            txtNombreReporte.Foco();
        }
    }
}
