/*
 * Collects filter, content and sort choices for a company catalog report and passes them to
 * ServiciosImpresionGenerica. The constructor fills both combo boxes with defaults, then wires the
 * toolbar and date-field handlers. Each of the three date pairs works as a range: picking the
 * first date enables the second, and clearing it disables and empties the second. Print first
 * calls ObtenerFiltros to build the sort and content strings, then passes those to
 * GrabarParametrosCatalago. Closing moves focus back to the page given at construction, if there
 * is one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Clases;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.SuperCALCULADORA.Core;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionEmpresa : Popup
    {
        /// <summary>
        /// Page that gets focus back when the popup closes; when it is null, focus is left alone.
        /// </summary>
        private PaginaBase _paginaBase;

        #region Constructor
        public PopupImpresionEmpresa(Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)System.Windows.Application.Current.RootVisual)
        {
            InitializeComponent();

            _paginaBase = paginaBase;

            // Runs before the handlers are attached, so the default title and combo selections are
            // in place when the popup loads.
            cargarCombos();

            this.Loaded += new RoutedEventHandler(PopupImpresionEmpresa_Loaded);
            this.bbEmpresa.btnImprimir_onClick += new EventHandler(bbEmpresa_btnImprimir_onClick);
            this.bbEmpresa.btnSalir_onClick += new EventHandler(bbEmpresa_btnSalir_onClick);
            this.dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            this.dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            this.dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            this.Closed += new EventHandler(PopupImpresionEmpresa_Closed);
        }
        #endregion

        #region Eventos
        private void PopupImpresionEmpresa_Loaded(object sender, RoutedEventArgs e)
        {
            // Only print and exit are shown on the toolbar; the query button is hidden.
            this.bbEmpresa.MostrarBoton(enumTipoBoton.btnMostrarConsulta, false);
            this.bbEmpresa.MostrarBoton(enumTipoBoton.btnImprimir, true);
            this.bbEmpresa.MostrarBoton(enumTipoBoton.btnSalir, true);
            // The layout is updated first so the title box is arranged before Foco is asked to
            // focus it.
            this.txtNombreReporte.UpdateLayout();
            this.txtNombreReporte.Foco(1000);

        }

        private void bbEmpresa_btnImprimir_onClick(object sender, EventArgs e)
        {
            string _ordenarPor, _contenido;

            // Filter controls are listed as company text, then each date range as start and end,
            // then user text; ObtenerFiltros gets them in this order, so reordering changes which
            // control sits at each position.
            IList<object> _lstFiltros = new List<object>();
            _lstFiltros.Add(this.txtFiltroEmpresa);
            _lstFiltros.Add(this.dfFechaAlta);
            _lstFiltros.Add(this.dfFechaAlta2);
            _lstFiltros.Add(this.dfFechaCambio);
            _lstFiltros.Add(this.dfFechaCambio2);
            _lstFiltros.Add(this.dfFechaBaja);
            _lstFiltros.Add(this.dfFechaBaja2);
            _lstFiltros.Add(this.txtFiltroUsuario);

            ServiciosImpresionGenerica _si = new ServiciosImpresionGenerica();
            // The two out strings are produced here from the combo texts and the filters, and are
            // only valid for the call on the next line.
            _si.ObtenerFiltros(out _ordenarPor, out _contenido, "Empresa", this.cboContenido.Text, this.cboOrdenPor.Text, _lstFiltros, false, "ent", "", false, 0, "", false, false, false);
            _si.GrabarParametrosCatalago(_ordenarPor, _contenido, this.txtNombreReporte.Text, this.cboContenido.Text, "Empresa", "Empresa", "Empresas", 1, 3, "", 0, 0, 0, null);
        }

        private void bbEmpresa_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Start date gates end date: choosing a start sets CancelarNavegacion, enables the end
        /// field and moves focus to it; clearing the start clears the end's text and date, so no
        /// half range is left for printing.
        /// </summary>
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaAlta.Fecha != null)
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

        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaCambio.Fecha != null)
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

        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaBaja.Fecha != null)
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

        /// <summary>
        /// Hands focus back to the calling page, if one was given, once the popup is gone.
        /// </summary>
        private void PopupImpresionEmpresa_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }
        #endregion

        #region Metodos
        private void cargarCombos()
        {
            // Default report title; the user can edit it, and its text is passed as the report
            // name when printing.
            this.txtNombreReporte.Text = "CONFIGURACIÓN - EMPRESAS";
            
            ListaConsultaGenerica _lcp = new ListaConsultaGenerica();
            _lcp.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            _lcp.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            this.cboContenido.ItemsSource = _lcp;
            // Both combos start on Id 1, so a print with no changes uses "Completo" content and
            // "Numérico" order.
            this.cboContenido.SelectedId = 1;

            _lcp = new ListaConsultaGenerica();
            _lcp.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            _lcp.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            this.cboOrdenPor.ItemsSource = _lcp;
            this.cboOrdenPor.SelectedId = 1;

        }
        #endregion
    }
}
