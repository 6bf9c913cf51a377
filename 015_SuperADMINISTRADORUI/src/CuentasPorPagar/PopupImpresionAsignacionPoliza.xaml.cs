/*
 * Print-options popup for the "AsignacionPoliza" report. When it loads, it sets up the button bar,
 * fills the content combo and restores the user's last selection from isolated storage as the data
 * context of LayoutRoot_Fuente. Printing builds the filter and order strings from the year and
 * month boxes and saves the report parameters through ServiciosImpresionGenerica. It then writes
 * the bound selection back as JSON, so the next opening starts from it. Closing gives focus back
 * to the calling page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.CuentasPorPagar;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.EditorHTML.Common;


namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupImpresionAsignacionPoliza : Popup
    {
        private PaginaBase _paginaBase;
        /// <summary>
        /// The same file name is read in CargarUltimoTeclado and written in Imprimir, so both sides
        /// must keep using this field.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "CuentaPorPagar_rptAsignacionPoliza.txt";

        /// <summary>
        /// The host is the application's root visual, cast to UserControlContainer; paginaBase is
        /// stored only to give focus back on close.
        /// </summary>
        public PopupImpresionAsignacionPoliza(SuperADMINISTRADOR.UI.Home.Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {

            InitializeComponent();
            _paginaBase = paginaBase;

            Loaded += new RoutedEventHandler(PopupImpresionCuentaCXC_Loaded);
            bbAsignacionPoliza.btnImprimir_onClick += new EventHandler(bbCuentaCXC_btnImprimir_onClick);
            bbAsignacionPoliza.btnSalir_onClick += new EventHandler(bbCuentaCXC_btnSalir_onClick);

            ServiciosBusquedaGenerica servicioCatalagoConsulta = new ServiciosBusquedaGenerica();
            


            Closed += new EventHandler(PopupImpresionCuentaCXC_Closed);

        }

     

        #region Eventos

        void PopupImpresionCuentaCXC_Closed(object sender, EventArgs e)
        {
            // Focus returns only when a page was passed to the constructor; with null nothing
            // happens.
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        void bbCuentaCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();

        }

        void bbCuentaCXC_btnImprimir_onClick(object sender, EventArgs e)
        {

            Imprimir();

        }

       



       


        void Imprimir()
        {
            string ordenarPor;
            string filtros;
            

            IList<object> arrControlesFiltros = new List<object>();

            arrControlesFiltros.Add(txtFiltroAnio);
            arrControlesFiltros.Add(txtFiltroMes);

            
            ServiciosImpresionGenerica servicioImpresion = new ServiciosImpresionGenerica();

            // ObtenerFiltros fills ordenarPor and filtros from the year and month boxes and the
            // chosen content text, and both are then handed unchanged to GrabarParametrosCatalago.
            servicioImpresion.ObtenerFiltros(out ordenarPor, out filtros, "AsignacionPoliza", cboContenido.Text, "Numérico", arrControlesFiltros, false, "ent", "", false, 0, "", false, false, false);
            
            servicioImpresion.GrabarParametrosCatalago(ordenarPor, filtros, txtNombreReporte.Text, cboContenido.Text, "AsignacionPoliza", "Asignación de Póliza", "Asignación de Póliza", 1, 3, "", 0, 0, 0, null);

            // The cast relies on CargarUltimoTeclado having set a CatalagoSeleccion as the data
            // context during Loaded; values edited through bindings are what get persisted.
            CatalagoSeleccion seleccion = (CatalagoSeleccion)LayoutRoot_Fuente.DataContext;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(seleccion), _nombreArchivoUltimosTecleados);


        }

      

       

        #endregion

        #region Metodos

        void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {


            // Cancel is hidden while Print and Erase are shown.
            bbAsignacionPoliza.MostrarBoton(enumTipoBoton.Cancelar, false);
            bbAsignacionPoliza.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbAsignacionPoliza.MostrarBoton(enumTipoBoton.Borrar, true);
            


            txtNombreReporte.Foco(1000);

            cargarCombos();
            
            CargarUltimoTeclado();
            
            


            // The content selection is reset to 1 after the stored selection is bound.
            cboContenido.SelectedId = 1;


        }


        void cargarCombos()
        {
            

            ListaConsultaGenerica controlesPropiedad = new ListaConsultaGenerica();
            
            // Id 1 here matches the SelectedId used on load and the default Contenido of 1.
            controlesPropiedad.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre= "Completo", ClaveNombre = "Completo" });
          

            cboContenido.ItemsSource = controlesPropiedad;
            cboContenido.SelectedId = 1;


        }

        void CargarUltimoTeclado()
        {

            
            string ultimaSeleccion = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            CatalagoSeleccion catalagoSeleccion = new CatalagoSeleccion();
            // An empty string from LeerArchivo means there is no earlier selection; otherwise the
            // file is read again and deserialized into CatalagoSeleccion.
            if (ultimaSeleccion != "")
                catalagoSeleccion = (CatalagoSeleccion)JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                // Defaults used on first use: content 1, order 1 and the report name in capitals.
                catalagoSeleccion.Contenido = 1;
                catalagoSeleccion.OrdenadoPor = 1;
                catalagoSeleccion.NombreReporte = "ASIGNACIÓN DE PÓLIZA";
            }
            
           
            
            

            // Imprimir later casts this same object back to save it.
            LayoutRoot_Fuente.DataContext = catalagoSeleccion;
        }

        #endregion


       
    }
}
