/*
 * Collects report options and filters for inventory lines and saves them through the generic print
 * service. The constructor wires the toolbar's print and exit events and fills the combos, and the
 * Loaded handler hooks the three start-date pickers the same way as the account report. Printing
 * is asynchronous: the three level boxes go to a server endpoint first, and only its reply, merged
 * with the remaining controls, is turned into the query and saved. No key-driven lookups are
 * attached here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionLineasdeInventario : Popup
    {
        /// <summary>
        /// The root visual must be a UserControlContainer, or the cast for the base popup throws.
        /// </summary>
        public PopupImpresionLineasdeInventario(SuperADMINISTRADOR.UI.Home.Principal p = null)
            : base((UserControlContainer) Application.Current.RootVisual)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupImpresionLineasdeInventario_Loaded);

            // Routes this popup's print event to the request-based print handler and its exit
            // event to Close.
            bbLineaInventarios.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbLineaInventarios.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            cargarCombos();
        }

        void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        //Muestra el Popup a Imprimir 
        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            // hql and whereOr are locals captured by the response lambda and get their values only
            // when the reply arrives.
            string hql;
            string whereOr;
            ServiciosImpresionGenerica SImpGen = new ServiciosImpresionGenerica();

            // Starts empty and is replaced by the server's result before ObtenerFiltros uses it.
            string filtros = string.Empty;
            // The three level boxes are left out of this list; their text travels separately in
            // niveles.
            IList<object> controles = new List<object> { txtFiltroNombre, dfFechaAlta, dfFechaAlta2, dfFechaCambio, dfFechaCambio2, dfFechaBaja, dfFechaBaja2, txtFiltroUsuario2};
            // Order is line, sub-line, sub-sub-line, read when the button is clicked, so later
            // edits do not change a request already sent.
            string[] niveles = { txtFiltroLineaInventario.Text, txtFiltroSLineaInventario.Text, txtFiltroSSLineaInventario.Text};
            // Sends tipo 1 and the level texts to GeneraFiltrosNiveles; report parameters are
            // saved only inside AjaxResponse, and each click starts a new request.
            new AjaxRequest
            {
                Uri = "Control/GeneraFiltrosNiveles",
                Params = new Dictionary<string, object> { { "tipo", 1 }, 
                        { "valor", niveles }
                        
                    },
                AjaxResponse = (s, a) =>
                {
                    // The server's reply becomes the extra filter text passed to ObtenerFiltros.
                    filtros = a.Result;

                    // Uses the entity name "Linea" and the alias "entidad", and adds the server
                    // filters to those built from the controls.
                    SImpGen.ObtenerFiltros(out hql , out whereOr, "Linea", cboTipoReporte.Text,cboOrdenPor.Text , controles, false, "entidad", filtros);
                    SImpGen.GrabarParametrosCatalago(hql , whereOr, txtNombreReporte.Text, cboTipoReporte.Text, "Linea", "Linea de Inventario", "Lineas de Inventarios", 1, 3);
                }
            }.Request();
        }


        #region FuncionesDefault
            /// <summary>
            /// Sets toolbar button visibility and hooks the date pickers once the popup has loaded.
            /// </summary>
            void PopupImpresionLineasdeInventario_Loaded(object sender, RoutedEventArgs e)
        {
            //Quitar el Botón 
            bbLineaInventarios.MostrarBoton(enumTipoBoton.Actualizar, false);
            bbLineaInventarios.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbLineaInventarios.MostrarBoton(enumTipoBoton.Mostrar_Todo, true);
            bbLineaInventarios.MostrarBoton(enumTipoBoton.Salir, true);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // Leaves the Alta end date disabled until its start date is chosen.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            txtNombreReporte.Foco();
        }

        private void cargarCombos() 
        {

            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            // Only "Completo" is offered, so cboTipoReporte.Text is always that value when
            // printing.
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });

            cboTipoReporte.ItemsSource = lista;
            cboTipoReporte.SelectedId = 1;
            
            //Ordenar Por
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
        }

        #region Filtros por fechas
        /// <summary>
        /// A chosen start date enables its end date and focuses it with Foco(70); clearing it
        /// disables the end date and sets its text and date to empty.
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
        /// Same pairing as the Alta handler, for the Cambio dates.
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
        /// Same pairing as the Alta handler, for the Baja dates.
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
        #endregion
        #endregion
      
        #region AYUDAS
        #endregion             
        #region DEPENDENCIAS
        #endregion
    }
}
