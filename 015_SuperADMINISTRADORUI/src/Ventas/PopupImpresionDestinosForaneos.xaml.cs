/*
 * Popup that collects filters for the foreign destinations catalog report and saves them as print
 * parameters through ServiciosImpresionGenerica. The company and branch filter boxes use
 * ServiciosBusquedaGenerica on each key press. Loaded fills the content combo with its one
 * "Completo" choice and locks it, sets the report title, and binds the print values. The print
 * button runs Imprimir, which turns the two filters into JSON and text and saves them with the
 * report names.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionDestinosForaneos : Popup
    {
        /// <summary>
        /// Closed gives focus to this page only when it is not null.
        /// </summary>
        private PaginaBase _paginaBase;
        /// <summary>
        /// Isolated storage file name read by CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Ventas_rptDestinosForaneos.txt";

        public PopupImpresionDestinosForaneos(Home.Principal p = null, PaginaBase paginaBase = null)
        {
                InitializeComponent();
                Loaded += PopupImpresionDestinosForaneos_Loaded;
            bbDestinosForaneos.btnImprimir_onClick += bbDestinosForaneos_btnImprimir_onClick;
            bbDestinosForaneos.btnSalir_onClick += bbDestinosForaneos_btnSalir_onClick;

            // One search service instance is shared by both filter boxes.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                // Each key press in a filter box is passed to the search service together with the
                // catalog type it filters.
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtFiltroSucursal, true);
            };

            Closed += PopupImpresionDestinosForaneos_Closed;
        }

        void PopupImpresionDestinosForaneos_Loaded(object sender, RoutedEventArgs e)
        {
            // The Imprimir button in the bar is hidden here, while its click handler stays
            // attached in the constructor.
            bbDestinosForaneos.MostrarBoton(enumTipoBoton.Imprimir, false);
            bbDestinosForaneos.MostrarBoton(enumTipoBoton.Salir, true);
            bbDestinosForaneos.MostrarBoton(enumTipoBoton.Ayuda, true);

            txtNombreReporte.Text =   "DESTINOS FORANEOS";
            txtNombreReporte.Foco(1000);
            cargarCombos();

            CargarUltimoTeclado();

            // The combo holds only the Id 1 entry, so it is selected and then disabled.
            cboContenido.SelectedId = 1;
            cboContenido.Habilitar = false;

        }

        /// <summary>
        /// Both filter controls go to ObtenerFiltros in this order, which returns the filter values
        /// as JSON and as text for the report; GrabarParametrosCatalago then saves them with the
        /// title and content shown on screen.
        /// </summary>
        private void Imprimir()
        { 
            
            string valoresJSON;
            string filtrosFormatoTextoAReporte;

            IList<object> filtros = new List<object>();
            filtros.Add(txtFiltroEmpresa);
            filtros.Add(txtFiltroSucursal);
             
            var serviciosImpresionGenerica = new ServiciosImpresionGenerica();
            serviciosImpresionGenerica.ObtenerFiltros(out valoresJSON, out filtrosFormatoTextoAReporte,
                                                        "DestinoForaneo", cboContenido.Text, "Numérico",
                                                        filtros, false, "ent");

            serviciosImpresionGenerica.GrabarParametrosCatalago(valoresJSON, filtrosFormatoTextoAReporte, 
                                                    txtNombreReporte.Text, cboContenido.Text, 
                                                    "DestinosForaneos", "Destino Foraneo ", "Destinos Foraneos",1,3);

        }

        private void PopupImpresionDestinosForaneos_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        void bbDestinosForaneos_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void bbDestinosForaneos_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void CargarUltimoTeclado()
        {
            IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

                     // The two numbers and the fixed report title become the DataContext of
                     // LayoutRoot_Fuente.
                     var valoresImpresion = new wv<int, int, string>(1, 1, "DESTINOS FORANEOS");
            LayoutRoot_Fuente.DataContext = valoresImpresion;
        }


        private void cargarCombos()
        {

            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboContenido.ItemsSource = lista;
            cboContenido.SelectedId = 1;
        }
    }
}
