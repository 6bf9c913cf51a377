/*
 * Collects report options for printing price lists and hands them to ServiciosImpresionGenerica.
 * The constructor fills the content and order combos before the popup is shown. Print first builds
 * the filter strings and their description with ObtenerFiltros, then passes those out values to
 * GrabarParametrosCatalago, so the two calls must stay in that order. Closing returns focus to the
 * calling page when one was given.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core.Resources;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupImpresionListaDePrecio : Popup
    {
        // Variables
        private PaginaBase _paginaBase;

        /// <summary>
        /// The base constructor casts Application.Current.RootVisual to UserControlContainer, so
        /// this throws InvalidCastException if the root visual is of another type.
        /// </summary>
        public PopupImpresionListaDePrecio(Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            _paginaBase = paginaBase;

            // Eventos
            this.Loaded += new RoutedEventHandler(PopupImpresionMoneda_Loaded);
            this.bbListaDePrecio.btnImprimir_onClick += new EventHandler(bbMoneda_btnImprimir_onClick);
            this.bbListaDePrecio.btnSalir_onClick += new EventHandler(bbMoneda_btnSalir_onClick);
            this.Closed += new EventHandler(PopupImpresionMoneda_Closed);

            // Filled in the constructor, so both combos already have their default selection when
            // the popup loads.
            cargarCombos();
        }

        void PopupImpresionMoneda_Closed(object sender, EventArgs e)
        {
            // The page is focused only if one was passed in; otherwise closing moves no focus.
            if (_paginaBase != null)
                ((Control)_paginaBase).Focus();
        }

        void bbMoneda_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbMoneda_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtros, descripFiltros;

            // txtFiltro is the only control passed as a filter source.
            IList<object> listaControles = new List<object>();
            listaControles.Add(txtFiltro);

            ServiciosImpresionGenerica serv = new ServiciosImpresionGenerica();
            // Fills filtros and descripFiltros from the combos' Text values and the control list;
            // GrabarParametrosCatalago below depends on these out values.
            serv.ObtenerFiltros(
                out filtros,
                out descripFiltros,
                "ListaDePrecio",
                cboContenido.Text,
                cboOrdenPor.Text,
                listaControles,
                false,
                "ent",
                "",
                false,
                0,
                "",
                false,
                false,
                false
            );

            // Sends the built filters, together with the report name typed by the user and the
            // selected content text.
            serv.GrabarParametrosCatalago(
                filtros,
                descripFiltros,
                txtNombreReporte.Text,
                cboContenido.Text,
                "ListaDePrecio",
                "Lista De Precio",
                "Listas De Precio",
                1,
                3,
                "",
                0,
                0,
                0, 
                null
            );
        }

        void PopupImpresionMoneda_Loaded(object sender, RoutedEventArgs e)
        {
            this.bbListaDePrecio.MostrarBoton(enumTipoBoton.Nuevo, false);
            this.bbListaDePrecio.MostrarBoton(enumTipoBoton.Imprimir, true);
            this.bbListaDePrecio.MostrarBoton(enumTipoBoton.Salir, true);            
            
            txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            //Contenido
            ListaConsultaGenerica lcontenido = new ListaConsultaGenerica();
            // Ids 1 and 2 are used only to pick the default; the print handler passes each combo's
            // Text to the service, not its Id.
            lcontenido.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lcontenido.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });    

            cboContenido.ItemsSource = lcontenido;
            // Id 1 makes "Completo" the default content and, below, "Numérico" the default order.
            cboContenido.SelectedId = 1;

            //Orden
            ListaConsultaGenerica torden = new ListaConsultaGenerica();
            torden.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            torden.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });    

            cboOrdenPor.ItemsSource = torden;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
