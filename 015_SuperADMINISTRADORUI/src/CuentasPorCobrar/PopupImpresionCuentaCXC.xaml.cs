/*
 * Builds the print request for the report listing accounts of receivables or, when the screen type
 * is 2, of payables. The constructor wires the button bar, the three paired date ranges and the
 * key-driven searches on the account and user filters. On load it fills the Contenido and OrdenPor
 * combos and restores the last selection from isolated storage into the DataContext. Imprimir
 * gathers the filter controls into filter strings, hands them with the report options to the
 * generic print service, and then saves the current selection so the next opening starts from it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupImpresionCuentaCXC : Popup
    {
        /// <summary>
        /// Isolated-storage file holding the last selection as JSON; both screen types read and
        /// write this same file.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "CuentaPorPagar_rptCuentasPorPagar.txt";
        /// <summary>
        /// 2 selects payables; any other value is treated as receivables.
        /// </summary>
        private int Tipo = 0; //Cuentas por Cobrar
        private PaginaBase _paginaBase;
        
        public PopupImpresionCuentaCXC(int tipoPantalla, Home.Principal p = null, PaginaBase paginaBase = null)            
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            Tipo = tipoPantalla;
            InitializeComponent();
            _paginaBase = paginaBase;
            this.Loaded += new RoutedEventHandler(PopupImpresionCuentaCXC_Loaded);
            bbCuentaCXC.btnImprimir_onClick += new EventHandler(bbCuentaCXC_btnImprimir_onClick);
            bbCuentaCXC.btnSalir_onClick += new EventHandler(bbCuentaCXC_btnSalir_onClick);
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // One search service is shared by both filter boxes; each key press is forwarded and
            // matched on the "Clave" property, with the account type chosen by Tipo on every
            // press.
            ServiciosBusquedaGenerica servBusquedaGenerica = new ServiciosBusquedaGenerica();
            txtFiltroCuentas.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tipo == 2)// Cuentas por Pagar
                    servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuentas, true, null, NombrePropiedadBusquedaGenerica: "Clave");  
                else // Cuentas por Cobrar
                    servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuentas, true, null, NombrePropiedadBusquedaGenerica: "Clave"); 
            };
            txtFiltroUsuario.CajaTexto_KeyDown += (s, a) =>
            {   
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true, null, NombrePropiedadBusquedaGenerica: "Clave"); 
            };
            this.Closed += new EventHandler(PopupImpresionCuentaCXC_Closed);

            // Only the payables screen relabels the report name and account filter; the
            // receivables labels are left as they are.
            if (tipoPantalla == 2)
            {
                txtNombreReporte.Text = "CUENTAS DE CUENTAS POR PAGAR";
                txtNombreReporte.Valor = "CUENTAS DE CUENTAS POR PAGAR";
                txtFiltroCuentas.Etiqueta = "Cuenta por Pagar";
            }
        }

        /// <summary>
        /// Returns focus to the calling page when one was given.
        /// </summary>
        private void PopupImpresionCuentaCXC_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        #region DatePicker
        /// <summary>
        /// The three date handlers share one rule: choosing a start date enables its end date and
        /// focuses it after 70, while clearing the start disables the end and blanks its text and
        /// date, so an end date never remains without a start.
        /// </summary>
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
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

        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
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
        #endregion

        #region Barra de Botones

        private void bbCuentaCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bbCuentaCXC_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.Imprimir();
        }

        #endregion
        /// <summary>
        /// The filter controls are passed in a fixed order: account, the three start/end date
        /// pairs, then user.
        /// </summary>
        void Imprimir()
        {
            IList<object> listaControlesFiltros = new List<object>();
            listaControlesFiltros.Add(txtFiltroCuentas);
            listaControlesFiltros.Add(dfFechaAlta);
            listaControlesFiltros.Add(dfFechaAlta2);
            listaControlesFiltros.Add(dfFechaCambio);
            listaControlesFiltros.Add(dfFechaCambio2);
            listaControlesFiltros.Add(dfFechaBaja);
            listaControlesFiltros.Add(dfFechaBaja2);
            listaControlesFiltros.Add(txtFiltroUsuario);
            ServiciosImpresionGenerica impGen = new ServiciosImpresionGenerica();
            string filtros;
            string filtroDescripcion;
            // Both branches differ only in the entity name and the singular and plural report
            // titles passed to the print service.
            if (Tipo == 2)
            {
                impGen.ObtenerFiltros(out  filtros, out  filtroDescripcion, "CuentaDeCuentaPorPagar", this.cboContenido.Text, this.cboOrdenPor.Text, listaControlesFiltros, false);

                impGen.GrabarParametrosCatalago(filtros, filtroDescripcion, this.txtNombreReporte.Text, this.cboContenido.Text, "CuentaDeCuentaPorPagar", "Cuenta de Cuentas por Pagar", "Cuentas de Cuentas por Pagar", 1);
            }
            else
            {
                impGen.ObtenerFiltros(out  filtros, out  filtroDescripcion, "CuentaDeCuentaPorCobrar", this.cboContenido.Text, this.cboOrdenPor.Text, listaControlesFiltros, false);

                impGen.GrabarParametrosCatalago(filtros, filtroDescripcion, this.txtNombreReporte.Text, this.cboContenido.Text, "CuentaDeCuentaPorCobrar", "Cuenta de Cuentas por Cobrar", "Cuentas de Cuentas por Cobrar", 1);
            }

            // The selection is saved after printing, so changes are kept only when Imprimir runs.
            CatalagoSeleccion catalogoSeleccion = (CatalagoSeleccion)LayoutRoot_Fuente.DataContext;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(catalogoSeleccion), _nombreArchivoUltimosTecleados);
        }

        #region Carga de la pantalla
        private void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            // Passes false for Imprimir and true for Salir and ZoomOut_YReporte.
            bbCuentaCXC.MostrarBoton(enumTipoBoton.Imprimir, false);
            bbCuentaCXC.MostrarBoton(enumTipoBoton.Salir, true);
            bbCuentaCXC.MostrarBoton(enumTipoBoton.ZoomOut_YReporte, true);
            txtNombreReporte.Foco(1000);
            // The combos get their items and a default SelectedId of 1 before the saved selection
            // is assigned to the DataContext.
            cargarCombos();

            #region Llenar el DataContext
            CargarUltimoTeclado();
            #endregion
        }

        void cargarCombos()
        {
            // Contenido ids: 1 Completo, 2 Clave y Nombre; OrdenPor ids: 1 Numérico, 2 Alfabético.
            ListaConsultaGenerica cbo_contenido = new ListaConsultaGenerica();
            cbo_contenido.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cbo_contenido.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            this.cboContenido.ItemsSource = cbo_contenido;
            this.cboContenido.SelectedId = 1;

            cbo_contenido = new ListaConsultaGenerica();
            cbo_contenido.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            cbo_contenido.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            this.cboOrdenPor.ItemsSource = cbo_contenido;
            this.cboOrdenPor.SelectedId = 1;
        }

        private void CargarUltimoTeclado()
        {
            string catalogoguardado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            CatalagoSeleccion catalogoSeleccion = new CatalagoSeleccion();
            // An empty read means no saved selection, so defaults apply: Contenido 1, OrdenadoPor
            // 1, and a report name chosen by Tipo; for Tipo 2 that is "CUENTAS DE CUENTAS POR
            // PAGAR".
            if (catalogoguardado != "")
            {
                catalogoSeleccion = (CatalagoSeleccion)JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                catalogoSeleccion.Contenido = 1;
                catalogoSeleccion.OrdenadoPor = 1;

                if (Tipo == 2) // Cuentas por Pagar
                    catalogoSeleccion.NombreReporte = "CUENTAS DE CUENTAS POR PAGAR";                
                else // Cuentas por Cobrar
                    catalogoSeleccion.NombreReporte = "CUENTAS DE CUENTAS POR COBRAR";
            }

            // Every later change to the selection is made through this DataContext, and Imprimir
            // reads it back to save it.
            LayoutRoot_Fuente.DataContext = catalogoSeleccion;
        }
        #endregion
    }
}
