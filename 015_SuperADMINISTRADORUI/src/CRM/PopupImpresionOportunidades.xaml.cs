/*
 * Collects filters for printing opportunity records and turns them into query text for a generic
 * print service. The constructor wires the button bar, the two closing-date boxes, three mutually
 * exclusive probability check boxes and six lookup boxes, then fills the combos. On print,
 * ObtenerFiltros builds a base filter and sort from the listed controls. The probability condition
 * and the final ordering are then appended, and GrabarParametrosCatalago receives the combined
 * text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupImpresionOportunidades : Popup
    {

        public PopupImpresionOportunidades()
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupImpresionOportunidades_Loaded);
            bb.btnImprimir_onClick += new System.EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += (s, a) => { this.Close(); };
            txtFechaCierre.FechaSeleccionada += new System.EventHandler(txtFechaCierre_FechaSeleccionada);
            // The three check boxes act like radio buttons: a click clears the other two, and if
            // the click unchecked the clicked box it is checked again, so a click never leaves it
            // unchecked.
            chkMenor.Click += (s, a) => { chkIgual.IsChecked = chkMayor.IsChecked = false; if (!chkMenor.IsChecked) { chkMenor.IsChecked = true; } };
            chkIgual.Click += (s, a) => { chkMenor.IsChecked = chkMayor.IsChecked = false; if (!chkIgual.IsChecked) { chkIgual.IsChecked = true; } };
            chkMayor.Click += (s, a) => { chkMenor.IsChecked = chkIgual.IsChecked = false; if (!chkMayor.IsChecked) { chkMayor.IsChecked = true; } };

            // One search helper is shared by all six lookup boxes through these closures; each key
            // press is passed along with the entity type that box searches.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmpresa); });
            txtSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSucursal); });
            txtMoneda.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtMoneda); });
            txtEtapa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(EtapaVenta), txtEtapa); });
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente); });
            txtAsignadoA.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtAsignadoA); });
            CargarCombos();
        }


        /// <summary>
        /// The second closing date can be entered only once the first has a date; clearing the
        /// first disables and empties the second, so an old upper bound is not kept.
        /// </summary>
        void txtFechaCierre_FechaSeleccionada(object sender, EventArgs e)
        {
            if (txtFechaCierre.Fecha != null)
            {
                txtFechaCierre.CancelarNavegacion = true;
                txtFechaCierre2.IsEnabled = true;
                txtFechaCierre2.Foco(70);
            }
            else
            {
                txtFechaCierre2.IsEnabled = false;
                txtFechaCierre2.Text = "";
                txtFechaCierre2.Fecha = null;
            }
        }


        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            String filtro;
            String orden;
            // These are the controls ObtenerFiltros reads; the probability box and its check boxes
            // are not in this list and are handled separately below.
            IList<object> CC = new List<object>();
            CC.Add(txtEmpresa);
            CC.Add(txtSucursal);
            CC.Add(txtNombre);
            CC.Add(txtMoneda);
            CC.Add(txtEtapa);
            CC.Add(txtCliente);
            CC.Add(txtFechaCierre);
            CC.Add(txtFechaCierre2);
            CC.Add(txtAsignadoA);

            ServiciosImpresionGenerica _implementacion = new ServiciosImpresionGenerica();
            _implementacion.ObtenerFiltros(out filtro, out orden, "Oportunidad", cboContenido.Text, "", CC, false,
                                            "ent", "", false, 0, "", false, false, false);
            #region Llena_Filtro_por_probabilidad
            decimal probabilidad;
            // The condition is added only when the text is non-empty, not "0" and parses in the
            // current culture. For example, "12,5" in a comma-decimal culture parses to 12.5 and
            // is written as "12.5" using the invariant culture, so the query text always uses a
            // dot.
            if (!string.IsNullOrEmpty(txtProbabilidad.Text) && txtProbabilidad.Text != "0"
                && decimal.TryParse(txtProbabilidad.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out probabilidad))
            {
                string valorProbabilidad = probabilidad.ToString(CultureInfo.InvariantCulture);
                // The search for "where" is case-sensitive. When it is absent, "where 1=1" is
                // added so that the following " and" clause stays valid.
                if (filtro.IndexOf("where") == -1)
                    filtro += " where 1=1 ";
                // Menor gives <=, Igual gives = and Mayor gives >=; if none is checked, no
                // probability condition is added.
                if (chkMenor.IsChecked)
                    filtro += " and ent.Probabilidad <=" + valorProbabilidad;
                else if (chkIgual.IsChecked)
                    filtro += " and ent.Probabilidad =" + valorProbabilidad;
                else if (chkMayor.IsChecked)
                    filtro += " and ent.Probabilidad >=" + valorProbabilidad;

            }
            #endregion

            #region orden_para_reporte
            // Sorting is always by company key, then branch key, then a third key from
            // cboOrdenPor: Id 1 gives Clave, Id 2 gives FechaEstimadaCierre and any other Id gives
            // Probabilidad.
            orden = orden + " order by ent.Empresa.Clave, ent.Sucursal.Clave " +
                    ((cboOrdenPor.SelectedId == 1) ? ", ent.Clave "
                        : ((cboOrdenPor.SelectedId == 2) ? " ,ent.FechaEstimadaCierre " : " ,ent.Probabilidad"));
            // The sort is moved into the filter text and orden is cleared, so
            // GrabarParametrosCatalago receives the ordering inside filtro and an empty orden.
            filtro += orden;
            orden = "";
            #endregion

            _implementacion.GrabarParametrosCatalago(filtro, orden, txtNombreReporte.Text, cboContenido.Text,
                                          "Oportunidad", "Oportunidad", "Oportunidads", 1, 3, "", 0, 0, 0, null);

        }

        /// <summary>
        /// The button bar shows Imprimir and Salir and hides Invitacion, and focus moves to the
        /// report name.
        /// </summary>
        void PopupImpresionOportunidades_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Invitacion, false);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Salir, true);
            txtNombreReporte.Foco(1000);
        }
        /// <summary>
        /// Contenido offers a single, locked "Completo" option, whose text is passed to both
        /// service calls; the Ids in the order combo match the cases tested when the sort is built.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica _listaCon = new ListaConsultaGenerica();
            _listaCon.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboContenido.ItemsSource = _listaCon;
            cboContenido.SelectedId = 1;
            cboContenido.IsEnabled = false;

            _listaCon = new ListaConsultaGenerica();
            _listaCon.Add(new ConsultaGenerica { Id = 1, Clave = "Clave", Nombre = "Clave", ClaveNombre = "Clave" });
            _listaCon.Add(new ConsultaGenerica { Id = 2, Clave = "Fecha Cierre", Nombre = "Fecha Cierre", ClaveNombre = "Fecha Cierre" });
            _listaCon.Add(new ConsultaGenerica { Id = 3, Clave = "Probabilidad", Nombre = "Probabilidad", ClaveNombre = "Probabilidad" });
            cboOrdenPor.ItemsSource = _listaCon;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
