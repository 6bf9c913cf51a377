/*
 * Builds the filter for a printed report of quotation requests, sends it to the server and opens
 * the report viewer when the reply arrives. The constructor wires the toolbar buttons,
 * search-as-you-type lookups on five key fields, and date handlers that enable each end date only
 * once its start date is chosen. On print, the lookup filters from the generic printing service
 * are reduced to a bare condition. Creation-date, attention-date and status conditions are then
 * appended, each prefixed with "and" only when something comes before it. The condition and a
 * subtitle made from the report name and date range go to "Crm/ImpresionAsignacionesCotizacion".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupImpresionPeticionCotizacion : Popup
    {
        public PopupImpresionPeticionCotizacion()
        {
            // Required to initialize variables
            InitializeComponent();

            this.Loaded += delegate
            {
                // Hides the Grabar button and shows the standard exit and save-close buttons
                // instead.
                this.bb.MostrarBoton(enumTipoBoton.Grabar, false);
                this.bb.MostrarBoton(enumTipoBoton.EstandarSalir);
                this.bb.MostrarBoton(enumTipoBoton.EstandarGrabarCerrar);
                this.CargarCombos();
                this.txtNombreReporte.Foco(1000);
            };
            this.bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            this.bb.btnSalir_onClick += delegate { this.Close(); };
            this.txtFechaInicio.FechaSeleccionada += new EventHandler(txtFechaInicio_FechaSeleccionada);
            this.txtFechaInicioAtencion.FechaSeleccionada += new EventHandler(txtFechaInicioAtencion_FechaSeleccionada);
            
            // One search helper is shared by all five lookup fields; each handler forwards the
            // pressed key along with the entity type that field searches.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), this.txtSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtVendedor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtVendedor, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtCliente, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtProspecto.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), this.txtProspecto, true, null, "Clave", 0, "", false, "", "", null, "");
            };
        }

        private void CargarCombos()
        {
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();
            // The Ids drive the print filter: 1 keeps requests with an attention date, 2 keeps
            // those without one, and 3 adds no condition.
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Atendidas", Nombre = "Atendidas", ClaveNombre = "Atendidas" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "No Atendidas", Nombre = "No Atendidas", ClaveNombre = "No Atendidas" });
            lcg.Add(new ConsultaGenerica() { Id = 3, Clave = "Todas", Nombre = "Todas", ClaveNombre = "Todas" });
            this.cboContenido.ItemsSource = lcg;
            // Defaults to "Todas", so the report is unfiltered by status until the user picks
            // another option.
            this.cboContenido.SelectedId = 3;
        }

        private void txtFechaInicioAtencion_FechaSeleccionada(object sender, EventArgs e)
        {
            // With a start date, the end date is enabled and receives focus; without one, the end
            // date is disabled and cleared.
            if (this.txtFechaInicioAtencion.Fecha != null)
            {
                this.txtFechaInicioAtencion.CancelarNavegacion = true;
                this.txtFechaFinAtencion.IsEnabled = true;
                this.txtFechaFinAtencion.Foco(70);
            }
            else
            {
                // Clearing the end date matters because printing adds the attention-date range
                // only when both fields hold text.
                this.txtFechaFinAtencion.IsEnabled = false;
                this.txtFechaFinAtencion.Text = "";
                this.txtFechaFinAtencion.Fecha = null;
            }
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            string where, rec;
            IList<object> controles = new List<object>();
            controles.Add(this.txtEmpresa); controles.Add(this.txtSucursal); controles.Add(this.txtVendedor);
            controles.Add(this.txtCliente); controles.Add(this.txtProspecto);
            ViewModels.ServiciosImpresionGenerica Generica = new ViewModels.ServiciosImpresionGenerica();
            // ObtenerFiltros returns the lookup-field condition in two parts, and both are joined
            // into where right after.
            Generica.ObtenerFiltros(out where, out rec, "PeticionCotizacion", "1", "", controles, false, "", "", false, 0, "", false, false, false);
            where += rec; rec = "";
            this.busy.IsBusy = true;
            string subTitulo = this.txtNombreReporte.Text;
            where = where.Replace("from PeticionCotizacion  where  ", "").Replace("from PeticionCotizacion ", "").Replace(" where ", "");

            // By now where holds only the condition text, because the "from PeticionCotizacion"
            // and " where " fragments were stripped, so it may be empty; each block below tests
            // for that to decide whether to prefix "and".
            if (!string.IsNullOrEmpty(this.txtFechaInicio.Text) && !string.IsNullOrEmpty(this.txtFechaFin.Text))
            {
                // The readable date range is appended to the subtitle. SQL style 112 renders
                // pet.alta as yyyymmdd text, which matches the "yyyyMMdd" strings, so the text
                // comparison follows calendar order.
                string rango = Generica.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha, 0, false);
                subTitulo += " " + rango;
                if (string.IsNullOrEmpty(where))
                    where = " (convert(varchar, pet.alta,112) between '" + this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";
                else
                    where += " and (convert(varchar, pet.alta,112) between '" + this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";
            }
            // Filters on the attention date the same way as the creation date, but leaves the
            // subtitle unchanged.
            if (!string.IsNullOrEmpty(this.txtFechaInicioAtencion.Text) && !string.IsNullOrEmpty(this.txtFechaFinAtencion.Text))
            {
                if (string.IsNullOrEmpty(where))
                    where = " (convert(varchar, pet.fechaAtencion,112) between '" + this.txtFechaInicioAtencion.Fecha.Value.ToString("yyyyMMdd") + "' and '" + this.txtFechaFinAtencion.Fecha.Value.ToString("yyyyMMdd") + "') ";
                else
                    where += " and (convert(varchar, pet.fechaAtencion,112) between '" + this.txtFechaInicioAtencion.Fecha.Value.ToString("yyyyMMdd") + "' and '" + this.txtFechaFinAtencion.Fecha.Value.ToString("yyyyMMdd") + "') ";
            }
            // Only options 1 and 2 add a condition. For example, if where is empty and option 1 is
            // chosen, where becomes " (pet.fechaAtencion is not null)".
            if (this.cboContenido.SelectedId < 3)
            {
                string conector = string.IsNullOrEmpty(where) ? " " : " and ";
                if (this.cboContenido.SelectedId == 1)
                    where += conector + "(pet.fechaAtencion is not null)";
                else
                    where += conector + "(pet.fechaAtencion is null)";
            }

            this.busy.IsBusy = true;
            new AjaxRequest
            {
                // Sends the condition and subtitle to the server; the response handler clears the
                // busy indicator and opens the report viewer.
                Uri = "Crm/ImpresionAsignacionesCotizacion",
                Params = new Dictionary<string, object>() { { "where", where }, { "titulo", subTitulo } },
                AjaxResponse = delegate
                {
                    this.busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }

        /// <summary>
        /// Same enable, focus and clear logic as the attention-date handler, applied to the
        /// creation-date pair.
        /// </summary>
        private void txtFechaInicio_FechaSeleccionada(object sender, EventArgs e)
        {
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
    }
}
