/*
 * Collects the filters for a personnel report (report name, content type, sort order, three date
 * ranges, a user filter and a vehicle filter) and starts printing it. In each date range the
 * second field opens only after the first has a date, and the vehicle filter is enabled only for
 * content option 3. Printing takes one of two paths. Content options 1 and 2 save catalog print
 * parameters through ServiciosImpresionGenerica. Option 3 sends the built filters to the
 * "Vehiculos/ImprimirPersonalHabilidades" request and opens the report viewer when the response
 * arrives. When the popup closes, focus goes back to the page that opened it.
 */
using System;
using System.Windows.Controls;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.CatalogoBase;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Ventas.ViewModels;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperAdministrador.modulos.Ventas.SL.Resources;

using System.Windows;
using System.Collections.Generic;
using Divelements.SilverlightTools;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupImpresionPersonal : Popup
    {
        /// <summary>
        /// Page that gets focus back when the popup closes. If it is null, closing moves focus
        /// nowhere.
        /// </summary>
        private PaginaBase _paginaBase;

        public PopupImpresionPersonal(SuperADMINISTRADOR.UI.Home.Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            _paginaBase = paginaBase;

            this.Loaded += new RoutedEventHandler(PopupImpresionMoneda_Loaded);
            barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
            barra.btnSalir_onClick += new EventHandler(barra_btnSalir_onClick);
            this.dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            this.dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            this.dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            this.cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            // The vehicle filter starts disabled to match content option 1, which cargarCombos
            // selects by default.
            this.txtFiltroVehiculo.Habilitar = false;


            this.Closed += new EventHandler(PopupImpresionMoneda_Closed);
            cargarCombos();
        }

        /// <summary>
        /// Only content option 3 (personnel/machinery and skills) uses the vehicle filter, so any
        /// other choice disables it again.
        /// </summary>
        void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboContenido.SelectedId == 3)
            {
                this.txtFiltroVehiculo.Habilitar = true;
            }
            else {
                this.txtFiltroVehiculo.Habilitar = false;
            }
        }

        private void PopupImpresionMoneda_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        /// <summary>
        /// Choosing a start date cancels the field's navigation, enables the end field and focuses
        /// it through Foco(70). Clearing the start date disables the end field and blanks both its
        /// text and its date, so no stale end value reaches the filters built at print time.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pairing as the hire-date range, here for the change-date range.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco(70);
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pairing for the termination-date range.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco(70);
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }

        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the filter strings from the fields below, then branches on the content option
        /// chosen in cboContenido.
        /// </summary>
        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            string datosFiltro, datosExtra;

            // This list is passed to ObtenerFiltros in this order: text filter, three start/end
            // date pairs, user filter, vehicle filter. Keep the order when adding fields.
            IList<object> campos = new List<object>();
            campos.Add(txtFiltro);
            campos.Add(dfFechaAlta);
            campos.Add(dfFechaAlta2);
            campos.Add(dfFechaCambio);
            campos.Add(dfFechaCambio2);
            campos.Add(dfFechaBaja);
            campos.Add(dfFechaBaja2);
            campos.Add(txtFiltroUsuario);
            campos.Add(this.txtFiltroVehiculo);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            // Options 1 and 2 print through the generic catalog path under the "Chofer" key and
            // return here, so the server request below runs only for option 3.
            if (cboContenido.SelectedId != 3)
            {
                servicios.ObtenerFiltros(out datosFiltro, out datosExtra, "Chofer", cboContenido.Text, cboOrdenPor.Text, campos, false, "ent", "", false, 0, "", false, false, false);
                servicios.GrabarParametrosCatalago(datosFiltro, datosExtra, txtNombreReporte.Text, cboContenido.Text, "Chofer", "Personal", "Personal", 1, 3, "", 0, 0, 0, null);
                return;
            }

            bool imprimiendo = false;
            if (!imprimiendo)
            {
                // For option 3 the filters are built with empty content and sort texts and the
                // flag set to true, instead of the combo texts used above.
                new ServiciosImpresionGenerica().ObtenerFiltros(out datosFiltro, out datosExtra, "rptDiarioCompras", "", "", campos, true, "", "", false, 0, "", false, false, false);
                // The server receives these four values as a single array under "parametrosSL", in
                // this order: filter data, extra data, report name, content text.
                string[] parametros = new string[] { datosFiltro, datosExtra, txtNombreReporte.Text, cboContenido.Text };

                AjaxRequest request = new AjaxRequest();
                request.Uri = "Vehiculos/ImprimirPersonalHabilidades";
                request.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };
                // When the response arrives, the print busy indicator is cleared and the report
                // viewer opens.
                request.AjaxResponse += (s, a) =>
                {
                    busy_impresion_monedas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    imprimiendo = false;
                };
                // The request is sent with no busy indicator and no request manager.
                request.Request((BusyIndicator)null, (RequestManager)null);
            }
        }

        /// <summary>
        /// Leaves only the print and exit buttons on the bar, then focuses the report-name box.
        /// </summary>
        void PopupImpresionMoneda_Loaded(object sender, RoutedEventArgs e)
        {
            barra.MostrarBoton(enumTipoBoton.nuevo, false);
            barra.MostrarBoton(enumTipoBoton.imprimir, true);
            barra.MostrarBoton(enumTipoBoton.salir, true);
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Content Ids run from 1 to 3 and sort-order Ids from 1 to 2, and both combos start at 1.
        /// Content Id 3 is the value that the selection and print handlers check for.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica contenido = new ListaConsultaGenerica();
            contenido.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            contenido.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            contenido.Add(new ConsultaGenerica { Id = 3, Clave = "Personal/Maquinaria y Habilidades", Nombre = "Personal/Maquinaria y Habilidades", ClaveNombre = "Personal/Maquinaria y Habilidades" });
            
            cboContenido.ItemsSource = contenido;
            cboContenido.SelectedId = 1;
            
            ListaConsultaGenerica orden = new ListaConsultaGenerica();
            orden.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            orden.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = orden;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
