/*
 * Builds a loyalty-card listing report from the popup's filter boxes. On print, the filter
 * controls go to ServiciosImpresionGenerica, which returns where and from text. That text is
 * reduced to bare conditions, prefixed with " and ", escaped and posted to the report endpoint,
 * and the report viewer opens when the server replies. The end-date box is enabled only once a
 * start date is chosen. Lookup searches for four of the filter boxes are wired when the popup
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Resources;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CRM.ProgramaLealtad
{
    public partial class PopupImpresionTarjetas : Popup
    {
        /// <summary>
        /// Set when a print request starts and cleared only in the request's response handler.
        /// While it is set, further print clicks are ignored.
        /// </summary>
        private bool _imprimiendo = false;

        public PopupImpresionTarjetas()
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupImpresionTarjetas_Loaded);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += (s, a) => Close();
            txtFechaInicio.FechaSeleccionada += new EventHandler(txtFechaLLamada_FechaSeleccionada);
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Stops a second click from sending a duplicate request while one is still pending.
            if (_imprimiendo) return; _imprimiendo = true;

            busy.IsBusy = true;
            string filtrosWhere;
            string filtrosFrom;
            // These are the controls whose current values ObtenerFiltros turns into conditions for
            // the TarjetaDePuntos query.
            IList<object> lista = new List<object>();
            lista.Add(txtFechaInicio);
            lista.Add(txtFechaFin);
            lista.Add(txtEmpresa);
            lista.Add(txtSucursal);
            lista.Add(txtTarjeta);
            lista.Add(txtFiltroTipo);
            lista.Add(txtbeneficiario);
            lista.Add(txtTelefono);
            lista.Add(txtCorreo);
            lista.Add(txtUsuario);

            ServiciosImpresionGenerica impresion = new ServiciosImpresionGenerica();
            impresion.ObtenerFiltros(out filtrosWhere, out filtrosFrom, "TarjetaDePuntos", "1", "", lista, false, "", "", false, 0, "", true, false, false);
            // The from part is appended to the where part, then the "where" keyword and the "from
            // TarjetaDePuntos " text are removed. For example, "where a = 1" with an empty from
            // part becomes " a = 1", then "a = 1" after trimming, and finally " and a = 1".
            filtrosWhere += filtrosFrom;
            filtrosWhere = filtrosWhere.Replace("where", " ").Replace("from TarjetaDePuntos ", " ");

            filtrosWhere = filtrosWhere.TrimEnd().TrimStart();
            // The leading " and " turns the text into a continuation of another condition. With no
            // filters the where parameter stays an empty string.
            if (!string.IsNullOrEmpty(filtrosWhere))
                filtrosWhere = " and " + filtrosWhere;

            filtrosFrom = "";

            busy.IsBusy = true;
            string nombreReporte = this.txtNombreReporte.Text;
            string rangoFechaAgrupado = "";
            // The range is added to the report name only when both date boxes have text. Clearing
            // the start date also empties the end date, so this branch is skipped.
            if (!string.IsNullOrEmpty(this.txtFechaInicio.Text) && !string.IsNullOrEmpty(this.txtFechaFin.Text))
            {
                rangoFechaAgrupado = impresion.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha, 0, false);
                nombreReporte += " " + rangoFechaAgrupado;
            }

            new AjaxRequest
            {
                // In the where value, &, + and % are swapped for placeholder tokens. In
                // form-encoded parameters these characters act as the separator, the space and the
                // escape prefix.
                Uri = "Crm/ImprimirRelacionTarjetas",
                Params = new Dictionary<string, object> { 
                    { "nombreReporte", nombreReporte },
                    { "rangoFecha", rangoFechaAgrupado },
                    { "where", filtrosWhere.Replace("&", "_amp_").Replace("+", "_mas_").Replace("%", "_por_") }
                },
                AjaxResponse = (s, a) =>
                {
                    // This runs whatever the result holds: it opens the report viewer and
                    // re-enables printing.
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    _imprimiendo = false;
                }
            }.Request();
            
        }

        private void txtFechaLLamada_FechaSeleccionada(object sender, EventArgs e)
        {
            // When the start date is set, the end-date box is enabled and focused. When it is
            // cleared, the end date is disabled and its text and value are both reset.
            if (this.txtFechaInicio.Fecha != null)
            {
                this.txtFechaInicio.CancelarNavegacion = true;
                this.txtFechaFin.IsEnabled = true;
                this.txtFechaFin.Foco(70);
            }
            else
            {
                this.txtFechaFin.IsEnabled = false;
                this.txtFechaFin.Text = "";
                this.txtFechaFin.Fecha = null;
            }
        }

        private void PopupImpresionTarjetas_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Imprimir, false);
            bb.MostrarBoton(enumTipoBoton.Salir, true);
            bb.MostrarBoton(enumTipoBoton.Borrar, true);
            // One search service is shared by the four lookup handlers. Each key press goes to it
            // with the entity type to search, the target box and the "Clave" field.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtUsuario.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoTarjetaParaPuntos), txtFiltroTipo, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtNombreReporte.Foco(50);
        }

    }
}
