/*
 * Collects a report name, a date range and optional company, branch, serie and folio filters, then
 * asks the server to print folio changes. The company and branch boxes both get key-driven lookups
 * from a single ServiciosBusquedaGenerica instance. On Aceptar, ServiciosImpresionGenerica builds
 * the date range text and a where clause from the two filter boxes. Those are posted with the raw
 * serie and folio text to Configuracion/ImprimirCambiosFolios, and the report viewer opens when
 * the server answers.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    public partial class PopupImpresionCambioFolio : Popup
    {
        /// <summary>
        /// Set while a print request is pending and cleared only in the response handler, so
        /// Aceptar clicks in between do nothing.
        /// </summary>
        bool _imprimiendo;

        public PopupImpresionCambioFolio()
        {
            // Required to initialize variables
            InitializeComponent();

            txtNombreReporte.Foco(50);
            // Both dates start at today, so the default report covers a single day.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each key pressed in the company box goes to the shared search helper, together with
            // the Empresa type and the box itself.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => 
            {
                sbg.FiltrarBusqueda(
                    a.Key,
                    typeof(Empresa),
                    txtFiltroEmpresa,
                    true, null, "Clave", 0, "", false,
                     "",
                     "",
                     null,
                     "");
            };
            // Same lookup as the company box, using the Sucursal type.
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(
                    a.Key,
                    typeof(Sucursal),
                    txtFiltroSucursal,
                    true, null, "Clave", 0, "", false,
                     "",
                     "",
                     null,
                     "");
            };
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (_imprimiendo) { return; }
            _imprimiendo = true;
            busy.IsBusy = true;
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            string rango = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);

            // Only the company and branch boxes feed the generated where clause; serie and folio
            // are sent as separate parameters.
            IList<object> cajaFiltros = new List<Object>();
            cajaFiltros.Add(txtFiltroEmpresa);
            cajaFiltros.Add(txtFiltroSucursal);
            // Filtros si hay
            string filtrosCadena = string.Empty;
            string where = string.Empty;
            // Any "from  " and " where " fragments in the returned clause are stripped on the next
            // line, so the server receives only the conditions.
            sig.ObtenerFiltros(out where, out filtrosCadena, "", "", "", cajaFiltros, false, "", "", false, 0, "", false, false, false);
            where = where.Replace("from  ", "").Replace(" where ", "");

            // Both dates are sent as yyyyMMdd strings, and rango joins the report name to the
            // range text with a space.
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Configuracion/ImprimirCambiosFolios",
                Params = new Dictionary<string, object>
                {
                    {"where",where},
                    {"fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
                    {"serie", txtFiltroSerie.Text},
                    {"folio", txtFiltroFolio.Text},
                    {"rango", txtNombreReporte.Text + " " + rango},
                },
                AjaxResponse = (s, a) =>
                {
                    // The busy indicator and the guard are reset before the viewer opens, whatever
                    // the server returned.
                    busy.IsBusy = false;
                    _imprimiendo = false;

                    Tools.AbrirVisualizadorReporte(true);
                }
            };
            request.Request(null, null);
        }
    }
}
