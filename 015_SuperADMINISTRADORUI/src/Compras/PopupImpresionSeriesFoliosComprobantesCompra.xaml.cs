/*
 * Collects filters for a report on purchase receipt series and folios, turns them into one filter
 * string, posts that string with the display choices to the server, and then opens the report
 * viewer. The constructor sets the title, wires the button bar, fills the three combos and
 * attaches lookup searches to the filter boxes. The Loaded handler adjusts the visible buttons and
 * hooks the date pickers, so each "from" picker enables or clears its paired "to" picker. The
 * Imprimiendo flag is shared between the print handler and the server response callback, so only
 * one request is sent at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupImpresionSeriesFoliosComprobantesCompra : Popup
    {

        /// <summary>
        /// Set just before a request is sent and reset inside its response handler. While it is
        /// true, a print click still builds the parameters but sends nothing.
        /// </summary>
        bool Imprimiendo = false;

        /// <summary>
        /// The popup is hosted in the application's root visual, which is cast to
        /// UserControlContainer for the base constructor.
        /// </summary>
        public PopupImpresionSeriesFoliosComprobantesCompra(UI.Home.Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            txtNombreReporte.Text = "COMPRAS - SERIES Y FOLIOS DE COMPROBANTES DE COMPRAS";
            txtFiltroTipoComprobante.Etiqueta = "Tipo de Comprobantes de Compra";

            this.Loaded += PopupImpresionSeriesFoliosComprobantes_Loaded;

            bbSeriesFoliosComprobantes.btnImprimir_onClick += bbSeriesFoliosComprobantes_btnImprimir_onClick;
            bbSeriesFoliosComprobantes.btnSalir_onClick += bbSeriesFoliosComprobantes_btnSalir_onClick;

            // Runs before Loaded, so cboTipoReporte already holds its default (id 2, "Serie y
            // Nombre") when the popup first shows.
            cargarCombos();

            // One search service instance is captured by all five key-down lookups below.
            var sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteCompra), txtFiltroTipoComprobante, true); };
            // Unlike the other lookups, the series lookup passes false, an empty callback and the
            // extra argument "Serie".
            txtFiltroSerie.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioComprobanteCompra), txtFiltroSerie, false, new EventHandler((aa, ss) =>
            {
            }), "Serie"); });
            txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true); };

        }

        void bbSeriesFoliosComprobantes_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbSeriesFoliosComprobantes_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtros = "";
            string propiedad;
            var lstObjetos = new List<object>();

            // ObtenerFiltros receives the controls in this order, with each date range passed as a
            // start picker followed by its end picker.
            lstObjetos.Add(txtFiltroEmpresa);
            lstObjetos.Add(txtFiltroSucursal);
            lstObjetos.Add(txtFiltroTipoComprobante);
            lstObjetos.Add(txtFiltroSerie);
            lstObjetos.Add(dfFechaAlta);
            lstObjetos.Add(dfFechaAlta2);
            lstObjetos.Add(dfFechaCambio);
            lstObjetos.Add(dfFechaCambio2);
            lstObjetos.Add(dfFechaBaja);
            lstObjetos.Add(dfFechaBaja2);
            lstObjetos.Add(txtFiltroUsuario2);

            var i = new ServiciosImpresionGenerica();
            // The endpoint is chosen by the combo's displayed text. The default id 2 shows "Serie
            // y Nombre" and uses GuardarParametrosSeriesFoliosComprasSL. Choosing "Completo" (id
            // 1) falls to the else branch and uses the ...CompletoSL endpoint. Both branches build
            // the same filters and parameters.
            if (cboTipoReporte.Text == "Serie y Nombre")
            {

                // The "ser" prefix makes the generated filter refer to properties as "ser.<path>".
                // The Replace calls below then rewrite the known paths into short aliases.
                i.ObtenerFiltros(out filtros, out propiedad, "rptDiarioCompras", "", "", lstObjetos, true, "ser");

                // For example, "ser.Empresa.Clave" becomes "e.clave". The match is exact and
                // case-sensitive, so a path that is not listed here keeps its "ser." form.
                filtros = filtros.Replace("ser.Empresa.Clave", "e.clave");
                filtros = filtros.Replace("ser.Sucursal.Clave", "s.clave");
                filtros = filtros.Replace("ser.TipoComprobante.Clave", "tc.clave");
                filtros = filtros.Replace("ser.InformacionGenerica.CodigoPersona.Clave", "u.clave");

                // Five strings in a fixed order: report title, report type id, first order id,
                // second order id, and the filter text.
                var parametrosSL = new string[] { txtNombreReporte.Text,
                                cboTipoReporte.SelectedId.ToString(), 
                                cboOrdenPor.SelectedId.ToString(),
                                cboOrdenadoDespuesPor.SelectedId.ToString(),
                                filtros
                            };

                if (Imprimiendo == false)
                {
                    Imprimiendo = true;
                    var ajax = new AjaxRequest();
                    ajax.Uri = "Compras/GuardarParametrosSeriesFoliosComprasSL";
                    ajax.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
                    // The callback does not inspect the response. It clears the busy flag and
                    // opens the viewer whenever the response event fires.
                    ajax.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        Tools.AbrirVisualizadorReporte(true);
                    };
                    ajax.Request();
                }
            }
            else
            {
                // Same filter building and alias rewriting as the "Serie y Nombre" branch; only
                // the endpoint differs.
                i.ObtenerFiltros(out filtros, out propiedad, "rptDiarioCompras", "", "", lstObjetos, true, "ser");

                filtros = filtros.Replace("ser.Empresa.Clave", "e.clave");
                filtros = filtros.Replace("ser.Sucursal.Clave", "s.clave");
                filtros = filtros.Replace("ser.TipoComprobante.Clave", "tc.clave");
                filtros = filtros.Replace("ser.InformacionGenerica.CodigoPersona.Clave", "u.clave");

                var parametrosSL = new string[] { txtNombreReporte.Text,
                                cboTipoReporte.SelectedId.ToString(), 
                                cboOrdenPor.SelectedId.ToString(),
                                cboOrdenadoDespuesPor.SelectedId.ToString(),
                                filtros
                            };

                if (Imprimiendo == false)
                {
                    Imprimiendo = true;
                    var ajax = new AjaxRequest();
                    // Endpoint used for every report type other than "Serie y Nombre".
                    ajax.Uri = "Compras/GuardarParametrosSeriesFoliosComprasCompletoSL";
                    ajax.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
                    ajax.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        Tools.AbrirVisualizadorReporte(true);
                    };
                    ajax.Request();
                }
            }


        }

        /// <summary>
        /// Hides the delete button and shows the close, configure and add buttons on the shared
        /// button bar.
        /// </summary>
        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.BtnEliminar, false);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.BtnCerrar, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.BtnConfigurar, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.BtnAgregar, true);

            // The date handlers are attached here rather than in the constructor, so they only
            // react once the popup has been loaded.
            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;
            dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;
            dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;

            // The net result is that dfFechaAlta2 starts disabled; dfFechaCambio2 and dfFechaBaja2
            // are not touched here.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            txtNombreReporte.Foco(1000);

        }

        /// <summary>
        /// Fills the three combos with fixed items whose Clave, Nombre and ClaveNombre are
        /// identical. The print handler compares cboTipoReporte.Text against "Serie y Nombre", so
        /// renaming that caption changes which endpoint is used.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica datosCMB = new ListaConsultaGenerica();

            datosCMB.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Completo",
                Nombre = "Completo",
                ClaveNombre = "Completo"
            });

            datosCMB.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Serie y Nombre",
                Nombre = "Serie y Nombre",
                ClaveNombre = "Serie y Nombre"
            });

            cboTipoReporte.ItemsSource = datosCMB;
            cboTipoReporte.SelectedId = 2;

            // A new list is created for each combo, so the combos never share item collections.
            datosCMB = new ListaConsultaGenerica();

            datosCMB.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Alfabético",
                Nombre = "Alfabético",
                ClaveNombre = "Alfabético"
            });

            cboOrdenPor.ItemsSource = datosCMB;
            cboOrdenPor.SelectedId = 1;

            datosCMB = new ListaConsultaGenerica();

            datosCMB.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Empresa - Sucursal",
                Nombre = "Empresa - Sucursal",
                ClaveNombre = "Empresa - Sucursal"
            });

            datosCMB.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Ninguno",
                Nombre = "Ninguno",
                ClaveNombre = "Ninguno"
            });

            cboOrdenadoDespuesPor.ItemsSource = datosCMB;
            cboOrdenadoDespuesPor.SelectedId = 1;

        }

        /// <summary>
        /// When a start date is picked, navigation on the start picker is cancelled and focus moves
        /// to the now-enabled end picker. When the start date is cleared, the end picker is
        /// disabled and emptied, so no end date remains without a start date.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            var fecha = dfFechaAlta.Fecha;
            if (fecha != null)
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
        /// Same start/end pairing as the creation dates, applied to the change date range.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            var fecha = dfFechaCambio.Fecha;
            if (fecha != null)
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
        /// Same start/end pairing, applied to the deletion date range.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            var fecha = dfFechaBaja.Fecha;
            if (fecha != null)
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

        private void Popup_Closed(object sender, EventArgs e)
        {

        }
    }
}
