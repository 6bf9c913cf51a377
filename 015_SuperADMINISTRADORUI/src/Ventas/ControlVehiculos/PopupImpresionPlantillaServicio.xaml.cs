/*
 * Shows a popup for printing a vehicle-service template and sends the chosen report options to the
 * server. The constructor wires the toolbar buttons and fills both combos, so each combo has a
 * selection before the user can print. A print click builds the filter text with
 * ServiciosImpresionGenerica and packs the report name, the content and order Ids, and that filter
 * into an array. It posts the array, and once the server answers it opens the report viewer. The
 * imprimiendo flag blocks repeated clicks until that answer arrives, and closing the popup returns
 * focus to the page it was given, if any.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupImpresionPlantillaServicio : Popup
    {
        /// <summary>
        /// Page that gets focus back when the popup closes; it may be null, and then nothing is
        /// focused.
        /// </summary>
        private readonly PaginaBase _paginaBase;
        /// <summary>
        /// Set by a print click and cleared only in the request's response handler, so clicks made
        /// while a request is pending are ignored.
        /// </summary>
        private bool imprimiendo = false;
        #region Constructor

        public PopupImpresionPlantillaServicio(Home.Principal p = null, PaginaBase paginaBase = null)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();
            _paginaBase = paginaBase;
            Loaded += PopupImpresionMoneda_Loaded;
            barra.btnImprimir_onClick += barra_btnImprimir_onClick;
            barra.btnSalir_onClick += barra_btnSalir_onClick;
            Closed += PopupImpresionMoneda_Closed;
            // Both combos must be filled here, because the print handler casts their SelectedItem
            // to ConsultaGenerica and reads its Id.
            cargarCombos();
        }
        void PopupImpresionMoneda_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }
        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!imprimiendo)
            {
                imprimiendo = true;
                string ordenarPor;
                string filtro;
                IList<object> listaControles = new List<object>();
                listaControles.Add(txtFiltro);
                ServiciosImpresionGenerica sigen = new ServiciosImpresionGenerica();
                // The filter is built from txtFiltro and the visible texts of the two combos; of
                // the two outputs, only filtro is sent to the server.
                sigen.ObtenerFiltros(out filtro, out ordenarPor, "ServicioVehiculo", cboContenido.Text, cboOrdenPor.Text, listaControles, false, "ent", "", false, 0);

                string nombreReporte = this.txtNombreReporte.Text.ToUpper();
                // The server receives Ids, not texts: choosing "Clave y Nombre" sends "2", and
                // choosing "Alfabético" for the order sends "2" as well.
                string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                string ordenado = ((ConsultaGenerica)cboOrdenPor.SelectedItem).Id.ToString();
                // The position of each element in this array is what the endpoint receives, in
                // this order: name, content, order, filter.
                string[] parametrosSL = { nombreReporte, contenido, ordenado, filtro };
                busy_impresion_plantillas.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Ventas/GuardarParametrosPlantillaServiciosVehiculos",
                    Params = new Dictionary<string, object>
                    {
                        { "parametrosSL", parametrosSL }
                    },
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        // The busy indicator and the flag are reset only here, so the popup stays
                        // blocked until the request completes.
                        busy_impresion_plantillas.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);

                        imprimiendo = false;                        
                    }),
                }.Request();

            }
        }
        private void PopupImpresionMoneda_Loaded(object sender, RoutedEventArgs e)
        {
            // The Expandir button is hidden, while Imprimir and Cerrar are shown.
            barra.MostrarBoton(enumTipoBoton.Expandir, false);
            barra.MostrarBoton(enumTipoBoton.Imprimir);
            barra.MostrarBoton(enumTipoBoton.Cerrar);
            txtNombreReporte.Foco(1000);
        }
        #endregion

        private void cargarCombos()
        {
            ListaConsultaGenerica empresa = new ListaConsultaGenerica();
            empresa.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            empresa.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = empresa;
            // Id 1 is preselected in both lists, so a print without any user choice sends "1" for
            // content and order.
            cboContenido.SelectedId = 1;


            empresa = new ListaConsultaGenerica();
            empresa.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            empresa.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = empresa;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
