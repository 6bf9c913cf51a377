/*
 * Shows a popup that gathers filters for a vehicle catalogue printout and sends them down one of
 * two print paths, depending on the content combo. The alta, cambio and baja dates work as pairs.
 * Choosing the first date of a pair enables and focuses its second; clearing the first empties and
 * disables the second. Contents 1, 2 and 4 hand the filters to GrabarParametrosCatalago under
 * different report names. Any other content rebuilds the where clause and posts it to the server,
 * then opens the report viewer on the response. Closing the popup returns focus to the page passed
 * in, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI;
using Microsoft.Maps.MapControl;
using System.Net;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupImpresionVehiculo : Popup
    {
        /// <summary>
        /// Page that regains focus when the popup closes; it may be null, which the Closed handler
        /// checks.
        /// </summary>
        private PaginaBase _paginaBase;
        /// <summary>
        /// Blocks repeated print clicks; it is reset by a one-second timer, not by a request
        /// completing.
        /// </summary>
        private bool _imprimiendo = false;

        /// <summary>
        /// The base popup is hosted in the application's RootVisual, cast to UserControlContainer.
        /// Button and date handlers are wired here; the search-box handlers are wired in Loaded.
        /// </summary>
        public PopupImpresionVehiculo(SuperADMINISTRADOR.UI.Home.Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            _paginaBase = paginaBase;
            Loaded += new RoutedEventHandler(PopupImpresionVehiculo_Loaded);
            this.barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
            this.barra.btnSalir_onClick += new EventHandler(barra_btnSalir_onClick);
            
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            this.Closed += new EventHandler(PopupImpresionVehiculo_Closed);
            // The combos are filled in the constructor, so their items and default selections
            // exist before the popup loads.
            CargarCombos();

        }

        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                // With a lower date chosen, the matching upper date becomes available and gets
                // focus explicitly, and CancelarNavegacion is set on the lower field at the same
                // moment.
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                // Clearing the lower date also empties and disables the upper one, so after this
                // handler the upper bound is never left filled on its own.
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same enable-and-focus or clear-and-disable pattern as the alta pair, applied to the
        /// cambio dates.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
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
        /// Same pattern again for the baja date pair.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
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

        void PopupImpresionVehiculo_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }
       
        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Collects all thirteen filter inputs in a fixed order and passes them to ObtenerFiltros,
        /// then prints according to the selected content.
        /// </summary>
        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo == false)
            {
                _imprimiendo = true;
                string where = string.Empty;
                string etiquetaFiltro = string.Empty;
                IList<object> listaBusquedas = new List<object>();
                listaBusquedas.Add(txtFiltro);
                listaBusquedas.Add(txtMarca);
                listaBusquedas.Add(txtFiltroEmpresa);
                listaBusquedas.Add(txtFiltroSucursal);
                listaBusquedas.Add(dfFechaAlta);
                listaBusquedas.Add(dfFechaAlta2);
                listaBusquedas.Add(dfFechaCambio);
                listaBusquedas.Add(dfFechaCambio2);
                listaBusquedas.Add(dfFechaBaja);
                listaBusquedas.Add(dfFechaBaja2);
                listaBusquedas.Add(txtFiltroUsuario);
                listaBusquedas.Add(txtAnio);
                listaBusquedas.Add(txtTipo);

                ServiciosImpresionGenerica sc = new ServiciosImpresionGenerica();

                // This where clause and label feed only the catalogue branches, together with the
                // content and order combo texts.
                sc.ObtenerFiltros(out where, out etiquetaFiltro, "Vehiculo", cboContenido.Text, cboOrdenPor.Text, listaBusquedas, false, "ent");
                // Id 1 prints the full report, Id 2 the summary (VehiculoResumido) and Id 4 the
                // battery report (VehiculoBaterias). Id 3, the tyres option, falls to the else
                // branch.
                if (cboContenido.SelectedId == 1)
                {
                    sc.GrabarParametrosCatalago(where, etiquetaFiltro, txtNombreReporte.Text, cboContenido.Text, "Vehiculo", "Vehiculo", "Vehículos", 1, 3, "");
                }
                else if (cboContenido.SelectedId == 2)
                {
                    sc.GrabarParametrosCatalago(where, etiquetaFiltro, txtNombreReporte.Text, cboContenido.Text, "VehiculoResumido", "Vehiculo", "Vehículos", 1, 3, "");
                }
                else if (cboContenido.SelectedId == 4)
                {
                    sc.GrabarParametrosCatalago(where, etiquetaFiltro, txtNombreReporte.Text, cboContenido.Text, "VehiculoBaterias", "Vehiculo", "Vehículos", 1, 3, "");
                }
                else
                {
                    // The tyres path rebuilds where with different arguments, overwriting the
                    // result of the first ObtenerFiltros call, and sends only where to the server.
                    sc.ObtenerFiltros(out where, out etiquetaFiltro, "Vehiculo", "", "", listaBusquedas, true, "v");
                    AjaxRequest request;
                    
                    request = new AjaxRequest();
                    request.Uri = "Vehiculos/GuardarParametrosVehiculosLlantas";
                    request.Params = new Dictionary<string, object>
                    {
                        {"where",where}
                    };
                    // When the server answers, the busy indicator is cleared and the report viewer
                    // opens.
                    request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_impresion_monedas.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    });
                    request.Request();
                }
                // The flag is released 1000 ms after the click on every path, even if the tyres
                // request is still pending, so a second print can start before the first response
                // arrives.
                Tools.TimerUnaSolaVez(1000, delegate(object ss, EventArgs aa)
                {
                    _imprimiendo = false;
                });
            }
        }

        void PopupImpresionVehiculo_Loaded(object sender, RoutedEventArgs e)
        {
            // One search service instance serves all five filter boxes' key handlers.
            ServiciosBusquedaGenerica s = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            });
            txtTipo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(TipoVehiculo), txtTipo, true);
            });
            txtFiltroUsuario.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true);
            });
            txtFiltro.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtFiltro, true);
            });

            // The toolbar shows only Print and Exit; Save is hidden.
            barra.MostrarBoton(enumTipoBoton.Guardar, false);
            barra.MostrarBoton(enumTipoBoton.Imprimir,true);
            barra.MostrarBoton(enumTipoBoton.Salir, true);

            txtNombreReporte.Foco(1000);
        }

        private void CargarCombos()
        {
            ListaConsultaGenerica tablaAyuda = new ListaConsultaGenerica();

            tablaAyuda.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            tablaAyuda.Add(new ConsultaGenerica { Id = 2, Clave = "Resumido", Nombre = "Resumido", ClaveNombre = "Resumido" });
            tablaAyuda.Add(new ConsultaGenerica { Id = 3, Clave = "Vehículo - Llantas", Nombre = "Vehículo - Llantas", ClaveNombre = "Vehículo - Llantas" });
            tablaAyuda.Add(new ConsultaGenerica { Id = 4, Clave = "Vehículo - Serie bateria", Nombre = "Vehículo - Serie bateria", ClaveNombre = "Vehículo - Serie bateria" });
            
            this.cboContenido.ItemsSource = tablaAyuda;
            // These Ids drive the branch in barra_btnImprimir_onClick; Id 1 (Completo) is the
            // default.
            this.cboContenido.SelectedId=1;


            tablaAyuda = new ListaConsultaGenerica();
            // The order combo has a single option, whose text is passed to ObtenerFiltros.
            tablaAyuda.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            this.cboOrdenPor.ItemsSource = tablaAyuda;
            this.cboOrdenPor.SelectedId = 1;
        }
    }
}
