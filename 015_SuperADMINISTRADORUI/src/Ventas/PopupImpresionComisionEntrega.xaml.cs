/*
 * Collects filters for a delivery-commission report and passes them to the generic print service.
 * The constructor wires the button bar, three search boxes and three "from" date pickers, then
 * fills two fixed combos. Key presses in the company, branch and user boxes go to one shared
 * ServiciosBusquedaGenerica, along with the entity type to search. Picking a "from" date enables
 * its paired "to" picker, and clearing it disables and empties that pair. On print, the filter
 * controls go to ObtenerFiltros, whose output, after one order-by rewrite, is saved with
 * GrabarParametrosCatalago.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionComisionEntrega : Popup
    {
        /// <summary>
        /// The page that gets focus back when the popup closes. It may be null.
        /// </summary>
        PaginaBase _paginaBase;

        public PopupImpresionComisionEntrega(SuperADMINISTRADOR.UI.Home.Principal p = null, PaginaBase paginaBase = null)
        {
            InitializeComponent();
            Loaded += PopupImpresionComisionEntrega_Loaded;
            this._paginaBase = paginaBase;

            //Cuando se precione el boton Imprimir
            this.bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            this.bb.btnSalir_onClick += (s, a) =>
            {
                this.Close();
            };

            // Any close, including through Salir, runs this handler, so focus goes back to the
            // base page when there is one.
            this.Closed += (s, a) =>
            {
                if (this._paginaBase != null)
                    this._paginaBase.Focus();
            };

          

            // One service instance is captured by all three key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                //Filtrar por parámetros
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa),
                    this.txtFiltroEmpresa, true);
            };

            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                //Filtrar por parámetros
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal),
                    this.txtFiltroSucursal, true);
            };            

            this.txtFiltroUsuario.CajaTexto_KeyDown += (s, a) =>
            {
                //Filtrar por parámetros
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario),
                    this.txtFiltroUsuario, true);
            };

            // The button bar returned by ObtenerBarraBotones becomes txtFiltroUsuario's
            // ControlSiguiente.
            this.txtFiltroUsuario.ControlSiguiente = this.ObtenerBarraBotones();

            this.dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            this.dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            this.dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            // The combos are filled in the constructor, so they already hold values when Loaded
            // runs.
            cargarCombos();
        }

        void PopupImpresionComisionEntrega_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, the button bar hides Imprimir and shows Cancelar and Salir.
            bb.MostrarBoton(enumTipoBoton.Imprimir, false);
            bb.MostrarBoton(enumTipoBoton.Cancelar, true);
            bb.MostrarBoton(enumTipoBoton.Salir, true);
            txtNombreReporte.Foco(1000);
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Each date range is added as its "from" picker followed by its "to" picker. The list
            // is passed as is to ObtenerFiltros.
            List<object> filtros = new List<object>();
            filtros.Add(this.txtFiltroEmpresa);
            filtros.Add(this.txtFiltroSucursal);
            filtros.Add(this.dfFechaAlta);
            filtros.Add(this.dfFechaAlta2);
            filtros.Add(this.dfFechaCambio);
            filtros.Add(this.dfFechaCambio2);
            filtros.Add(this.dfFechaBaja);
            filtros.Add(this.dfFechaBaja2);
            filtros.Add(this.txtFiltroUsuario);

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            string filtro, filtroVista;
            // filtro and filtroVista are filled through out parameters from the catalog name
            // "ComisionEntrega", the two combo texts and the controls in the list.
            sig.ObtenerFiltros(out filtro,out filtroVista, "ComisionEntrega", this.cboContenido.Text, this.cboOrdenPor.Text, filtros,false,"ent","");
            // Only the exact text "order by Clave " (with its trailing space) is rewritten. For
            // example, "... order by Clave " becomes "... order by ent.Id ". Any other ordering
            // text passes through unchanged.
            sig.GrabarParametrosCatalago(filtro.Replace("order by Clave ", "order by ent.Id "),filtroVista , this.txtNombreReporte.Text, this.cboContenido.Text, "ComisionEntrega",
                                         "Comision", "Comisiones", 1, 3, "", 0, 0, 0, null);
        }

        /// <summary>
        /// Each combo gets two fixed options, is set to Id 1 and is disabled. The report therefore
        /// always uses "Completo" content and "Numérico" order.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Completo",
                Nombre = "Completo",
                ClaveNombre = "Completo"
            });
            lista.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Clave y Nombre",
                Nombre = "Clave y Nombre",
                ClaveNombre = "Clave y Nombre"
            });

            cboContenido.ItemsSource = lista;
            cboContenido.SelectedId = 1;
            cboContenido.IsEnabled = false;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Numérico",
                Nombre = "Numérico",
                ClaveNombre = "Numérico"
            });
            lista.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Alfabético",
                Nombre = "Alfabético",
                ClaveNombre = "Alfabético"
            });

            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
            cboOrdenPor.IsEnabled = false;
        }

        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = this.dfFechaAlta.Fecha;

            // A chosen date enables the paired "to" picker and sets CancelarNavegacion on the
            // first one. A cleared date disables the pair and empties its text and Fecha, so no
            // half range is left in the filters.
            if (fecha != null)
            {
                this.dfFechaAlta.CancelarNavegacion = true;
                this.dfFechaAlta2.IsEnabled = true;
                this.dfFechaAlta2.Foco(70);
            }
            else
            {
                this.dfFechaAlta2.IsEnabled = false;
                this.dfFechaAlta2.Text = "";
                this.dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// The same pairing as the alta pickers, applied to dfFechaCambio and dfFechaCambio2.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = this.dfFechaCambio.Fecha;

            if (fecha != null)
            {
                this.dfFechaCambio.CancelarNavegacion = true;
                this.dfFechaCambio2.IsEnabled = true;
                this.dfFechaCambio2.Foco(70);
            }
            else
            {
                this.dfFechaCambio2.IsEnabled = false;
                this.dfFechaCambio2.Text = "";
                this.dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// The same pairing again, for dfFechaBaja and dfFechaBaja2.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = this.dfFechaBaja.Fecha;

            if (fecha != null)
            {
                this.dfFechaBaja.CancelarNavegacion = true;
                this.dfFechaBaja2.IsEnabled = true;
                this.dfFechaBaja2.Foco(70);
            }
            else
            {
                this.dfFechaBaja2.IsEnabled = false;
                this.dfFechaBaja2.Text = "";
                this.dfFechaBaja2.Fecha = null;
            }
        }
    }
}
