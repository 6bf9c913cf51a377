/*
 * Collects filters for a treasury account report, turns them into a query string, sends the report
 * parameters to the server and then opens the report viewer. The constructor wires the button bar,
 * fills the two report combos and hooks type-ahead search on five filter boxes, while Loaded sets
 * which buttons show and hooks the date handlers. Printing passes a fixed list of filter controls
 * to ServiciosImpresionGenerica to build the query, rewrites status literals, and posts name,
 * type, order and query in one request. A flag ignores further clicks until that request's
 * response handler runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes {
    public partial class PopupImpresionCuentaTesoreria : Popup {
        /// <summary>
        /// Set before the request is sent and cleared only in the response handler; if that handler
        /// never runs, the print button stays inert.
        /// </summary>
        private bool imprimiendo = false;

        /// <summary>
        /// The p argument is not used in this constructor; the "as" cast gives null when the root
        /// visual is not a UserControlContainer.
        /// </summary>
        public PopupImpresionCuentaTesoreria(Principal p = null) : base(Application.Current.RootVisual as UserControlContainer) {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(this.PopupImpresionCuentaTesoreria_Loaded);
            bbCuentaTesoreria.btnImprimir_onClick += new EventHandler(bbCuentaTesoreria_btnImprimir_onClick);
            bbCuentaTesoreria.btnSalir_onClick += new EventHandler(bbCuentaTesoreria_btnSalir_onClick);
            // Filled here, before Loaded, so both combos already have a selection when the print
            // handler casts SelectedItem.
            cargarCombos();

            // One search service instance is shared by the five key handlers below; each passes
            // its own entity type and the box being searched.
            ServiciosBusquedaGenerica servicios = new ServiciosBusquedaGenerica();

            this.txtFiltroCuentaTesoreria.CajaTexto_KeyDown += (s, a) => {
                servicios.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuentaTesoreria, true);
            };

            this.txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => {
                servicios.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda, true);
            };

            this.txtFiltroBanco.CajaTexto_KeyDown += (s, a) => {
                servicios.FiltrarBusqueda(a.Key, typeof(Banco), txtFiltroBanco, true);
            };

            this.txtFiltroTipo.CajaTexto_KeyDown += (s, a) => {
                servicios.FiltrarBusqueda(a.Key, typeof(TipoCuentaTesoreria), txtFiltroTipo, true);
            };
            this.txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) => {
                servicios.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true);
            };
        }

        private void bbCuentaTesoreria_btnSalir_onClick(object sender, EventArgs e) {
            this.Close();
        }

        private void bbCuentaTesoreria_btnImprimir_onClick(object sender, EventArgs e) {
            if (!imprimiendo)
            {
                imprimiendo = true;
                string querySL, querySLtemp;
                IList<object> Elementos = new List<object>();

                // The controls go to ObtenerFiltros in this order, with each date range as a
                // start/end pair; empresa, sucursal and nombre are included even though they get
                // no type-ahead handler.
                Elementos.Add(txtFiltroEmpresa);
                Elementos.Add(txtFiltroSucursal);
                Elementos.Add(txtFiltroCuentaTesoreria);
                Elementos.Add(txtFiltroNombre);
                Elementos.Add(txtFiltroTipo);
                Elementos.Add(txtFiltroMoneda);
                Elementos.Add(txtFiltroBanco); 
                Elementos.Add(dfFechaAlta);
                Elementos.Add(dfFechaAlta2);
                Elementos.Add(dfFechaCambio);
                Elementos.Add(dfFechaCambio2);
                Elementos.Add(dfFechaBaja);
                Elementos.Add(dfFechaBaja2);
                Elementos.Add(txtFiltroUsuario2);
                
                ServiciosImpresionGenerica c = new ServiciosImpresionGenerica();
                c.ObtenerFiltros(out querySL, out querySLtemp, "rptCuentaTesoreriaNivel", "", "", Elementos, true, "");
       
                querySL = querySL.Replace("'Cancelados'", @"0");
                querySL = querySL.Replace("'Vigentes'", @"1");
                querySL = querySL.Replace(@"and  ( c.Estado = 'Todos')", @"");


                // caracterisicas del reporte
                string NomReporte = txtNombreReporte.Text.ToUpper();
                // The Ids come from cargarCombos, so both values are "1" or "2", e.g. "2" for
                // Clave y Nombre or Alfabético.
                string tipoReporte = ((ConsultaGenerica)(this.cboTipoReporte.SelectedItem)).Id.ToString();
                string tipoOrden = ((ConsultaGenerica)(this.cboOrdenPor.SelectedItem)).Id.ToString();
                // Sent in this order: upper-cased report name, report type, sort order, filter
                // query.
                string[] Parametros = new string[] { NomReporte, tipoReporte, tipoOrden, querySL };

                // empiezo con la impresión
                this.busy_impresion_cuentas_tesoreria.IsBusy = true;
                // The viewer is opened only from the response handler, after the server has
                // answered the request carrying these parameters.
                AjaxRequest cargaDatos = new AjaxRequest();
                cargaDatos.Uri = "Tesoreria/GuardarParametrosCuentaTesoreriaNivel";
                cargaDatos.Params = new Dictionary<string, object>() { { "parametrosSL", Parametros } };
                cargaDatos.AjaxResponse += (s, a) =>
                {
                    // The response content is not checked; the busy indicator, the viewer and the
                    // flag are handled the same way for every response.
                    this.busy_impresion_cuentas_tesoreria.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    imprimiendo = false;
                };
                cargaDatos.Request();
            }
        }

        private void PopupImpresionCuentaTesoreria_Loaded(object sender, RoutedEventArgs e) {
            // New is hidden, and Imprimir, Calendario and Buscar are shown.
            bbCuentaTesoreria.MostrarBoton(enumTipoBoton.Nuevo, false);
            bbCuentaTesoreria.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbCuentaTesoreria.MostrarBoton(enumTipoBoton.Calendario, true);
            bbCuentaTesoreria.MostrarBoton(enumTipoBoton.Buscar, true);

            dfFechaAlta.FechaSeleccionada += new EventHandler(this.dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(this.dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(this.dfFechaBaja_FechaSeleccionada);
            // Enabling and then disabling leaves dfFechaAlta2 disabled until a start date is
            // chosen; dfFechaCambio2 and dfFechaBaja2 are not changed here.
            this.dfFechaAlta2.IsEnabled = true;
            this.dfFechaAlta2.IsEnabled = false;
            txtNombreReporte.Foco(1000);
        }

        /* MANEJO DE LAS FECHAS */
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e) {
            // Choosing a start date enables its end date and moves focus there; clearing it
            // disables the end date and empties both Text and Fecha, so an old end date is not
            // left in the filters.
            if (dfFechaAlta.Fecha != null) {
                dfFechaAlta.CancelarNavegacion = true;
                this.dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            } else {
                this.dfFechaAlta2.IsEnabled = false;
                this.dfFechaAlta2.Text = "";
                this.dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pairing as the alta dates, for the change dates.
        /// </summary>
        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e) {
            if (dfFechaCambio.Fecha != null) {
                dfFechaCambio.CancelarNavegacion = true;
                this.dfFechaCambio2.IsEnabled = true;
                this.dfFechaCambio2.Foco(70);
            } else {
                this.dfFechaCambio2.IsEnabled = false;
                this.dfFechaCambio2.Text = "";
                this.dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pairing as the alta dates, for the removal dates.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e) {
            if (dfFechaBaja.Fecha != null) {
                dfFechaBaja.CancelarNavegacion = true;
                this.dfFechaBaja2.IsEnabled = true;
                this.dfFechaBaja2.Foco(70);
            } else {
                this.dfFechaBaja2.IsEnabled = false;
                this.dfFechaBaja2.Text = "";
                this.dfFechaBaja2.Fecha = null;
            }
        }

        /// <summary>
        /// Each combo gets two fixed options and starts on Id 1; a new list is created for the
        /// second so the two combos do not share one source.
        /// </summary>
        private void cargarCombos() {
            ListaConsultaGenerica tipoConsulta = new ListaConsultaGenerica();
            tipoConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            tipoConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboTipoReporte.ItemsSource = tipoConsulta;
            cboTipoReporte.SelectedId = 1;

            tipoConsulta = new ListaConsultaGenerica();
            tipoConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            tipoConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = tipoConsulta;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
