/*
 * Sets up a Silverlight popup that gathers filters for a treasury report and saves them as print
 * parameters. The constructor's tipo picks cheque books when it is 1 and folios otherwise; it sets
 * the report title and the label of the chequera filter, and Imprimir later uses it to restrict
 * results by Tipo. The Loaded handler sets which toolbar buttons are shown and wires the three
 * date pairs. In each pair, the second field only becomes usable once the first holds a date.
 * Imprimir turns the filter controls and the two combos into a criterio and an ordering, then
 * stores them for the report.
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
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class PopupImpresionChequeras : Popup
    {
        /// <summary>
        /// Report variant fixed at construction; 1 means cheque books, and any other value means
        /// folios. It is appended as Tipo=value to the report criterio.
        /// </summary>
        private int _tipo;

        public PopupImpresionChequeras(Principal p = null,int tipo = 1)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            InitializeComponent();
            _tipo = tipo;
            this.Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            
            // The toolbar's print button builds and saves the report parameters, and its exit
            // button closes the popup.
            this.bbSeriesFoliosComprobantes.btnImprimir_onClick += (s, a) => this.Imprimir();
            this.bbSeriesFoliosComprobantes.btnSalir_onClick += (s, a) => this.Close();
            cargarCombos();
            // One search service instance is captured by all five key handlers below.
            var servicio = new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                servicio.FiltrarBusqueda(a.Key, typeof(Empresa),
                                               this.txtFiltroEmpresa, true,null, "Clave", 0, "", false);
            };

            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                servicio.FiltrarBusqueda(a.Key, typeof(Sucursal),
                                               this.txtFiltroSucursal, true,null, "Clave", 0, "", false);
            };
            this.txtFiltroTipoPago.CajaTexto_KeyDown += (s, a) =>
            {
                servicio.FiltrarBusqueda(a.Key, typeof(TipoPago),
                                               this.txtFiltroTipoPago, true,null, "Clave", 0, "", false);
            };
            this.txtFiltroChequera.CajaTexto_KeyDown += (s, a) =>
            {
                // Unlike the other filters, this call passes false and an empty callback instead
                // of true and null.
                servicio.FiltrarBusqueda(a.Key, typeof(ChequeraTesoreria),
                                               this.txtFiltroChequera, false,(aa,ss)=>{}, "Clave", 0, "", false);
            };
            this.txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) =>
            {
                servicio.FiltrarBusqueda(a.Key, typeof(Usuario),
                                               this.txtFiltroUsuario2, true, null, "Clave", 0, "", false);
            };
            
            // With tipo 1 the title reads "TESORERÍA - CHEQUERAS"; with any other value, such as
            // 2, it reads "TESORERÍA - FOLIOS".
            txtNombreReporte.Text = "TESORERÍA - " + (_tipo == 1 ? "CHEQUERAS" : "FOLIOS");
            txtFiltroChequera.Etiqueta = _tipo == 1 ? "Chequera" : "Folio";
        }

        /// <summary>
        /// Realizamos las acciones al cargar la vista
        /// </summary>
        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides Agregar and shows the double print, query and exit buttons.
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.Agregar, false);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.ImpresionDoble, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.Consultar, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.Salir, true);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            
            // The second alta date ends up disabled, so it stays locked until
            // dfFechaAlta_FechaSeleccionada sees a first date.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Evento que se encarga de abilitar o des abilitar el control para la fecha 2
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            // When a first date is chosen, CancelarNavegacion is set on it and the second field is
            // enabled and focused. When the first date is cleared, the second is emptied and
            // disabled, so no leftover end date stays in the filter.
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
        /// Evento que se encarga de abilitar o des abilitar el control para la fecha 2
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            // Same rule as the alta pair, applied to the change dates.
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

        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            // Same rule as the alta pair, applied to the low dates.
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

        private void cargarCombos()
        {
            // Report type options have Ids 1 and 3. The selected Id is passed to
            // GrabarParametrosCatalago, and the Text is passed to ObtenerFiltros.
            ListaConsultaGenerica tipo = new ListaConsultaGenerica()
            {
                new ConsultaGenerica{Id=1, Clave="Completo", Nombre="Completo", ClaveNombre="Completo"},
                new ConsultaGenerica{Id=3, Clave="Serie y Nombre", Nombre="Serie y Nombre", ClaveNombre="Serie y Nombre"},
            };
            this.cboTipoReporte.ItemsSource = tipo;
            cboTipoReporte.SelectedId = 1;

            // Ordering options are Numérico (1, the default) and Alfabético (2). Only the combo's
            // Text reaches ObtenerFiltros.
            tipo = new ListaConsultaGenerica()
            {
                new ConsultaGenerica{Id=1, Clave="Numérico", Nombre="Numérico", ClaveNombre="Numérico"},
                new ConsultaGenerica{Id=2, Clave="Alfabético", Nombre="Alfabético", ClaveNombre="Alfabético"},
            };
            this.cboOrdenPor.ItemsSource = tipo;
            cboOrdenPor.SelectedId = 1;
        }

        private void Imprimir()
        {
            string criterio;
            string cadenaOrden;
            // Builds the filter controls in a fixed order and hands them to ObtenerFiltros, which
            // fills criterio and cadenaOrden for the ChequeraTesoreria entity.
            IList<object> lista = new List<object>();
            lista.Add(txtFiltroEmpresa);
            lista.Add(txtFiltroSucursal);
            lista.Add(txtFiltroTipoPago);
            lista.Add(txtFiltroChequera);
            lista.Add(dfFechaAlta);
            lista.Add(dfFechaAlta2);
            lista.Add(dfFechaCambio);
            lista.Add(dfFechaCambio2);
            lista.Add(dfFechaBaja);
            lista.Add(dfFechaBaja2);
            lista.Add(txtFiltroUsuario2);
            ServiciosImpresionGenerica _servicios = new ServiciosImpresionGenerica();
            _servicios.ObtenerFiltros(out criterio, out cadenaOrden, "ChequeraTesoreria", cboTipoReporte.Text, cboOrdenPor.Text, lista);
            // Adds the tipo restriction, checking for an existing where clause without regard to
            // case. For example, an empty criterio becomes " where Tipo=1", and "... WHERE
            // Clave=5" becomes "... WHERE Clave=5 and Tipo=1".
            criterio = criterio + (criterio.ToLower().Contains("where") ? " and " : " where ") + @"Tipo="+_tipo;
            // Saves the final criterio, the ordering, the report title and the selected report
            // type Id for the Chequera report.
            _servicios.GrabarParametrosCatalago(criterio, cadenaOrden, this.txtNombreReporte.Text, this.cboTipoReporte.Text, "ChequeraTesoreria", "Chequera"
                , "Chequera", this.cboTipoReporte.SelectedId, 3, "", 0, 0, 0);
        }
    }
}
