/*
 * Lets the user edit a BusquedaComprobantesConfiguracion in a popup. Once loaded, it binds the
 * configuration to LayoutRoot_Fuente, fetches the list of print formats from the server, fills
 * both format combos with it and preselects the saved values. Accept copies the combo texts into
 * the bound configuration and posts it for saving. It then replaces the configuration with the
 * server's answer, raises Cerrar and closes. The edit-format link opens a Reporteador window and
 * reloads the formats when that window closes, so the combos show any format edited there.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class popupBusquedaComprobantesConfiguracion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised only after a successful save, with the configuration returned by the server as
        /// sender.
        /// </summary>
        public event EventHandler Cerrar;

        /// <summary>
        /// Starts as the object passed in and is replaced by the deserialized server response once
        /// the save succeeds.
        /// </summary>
        BusquedaComprobantesConfiguracion _configuracion;

        public popupBusquedaComprobantesConfiguracion(BusquedaComprobantesConfiguracion configuracion)
        {
            // Required to initialize variables
            InitializeComponent();
            _configuracion = configuracion;
            // Binding and the server request wait for Loaded instead of running in the
            // constructor.
            this.Loaded += new RoutedEventHandler(popupBusquedaComprobantesConfiguracion_Loaded);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += delegate
            {
                this.Close();
            };
            LabelEditarFormato.Hipervinculo_onClick += delegate
            {
                Reporteador ventana = new Reporteador(1);
                ventana.CerroVentana += delegate
                {
                    // Refreshing here lets formats created or changed in the report editor appear
                    // in the combos without reopening the popup.
                    ObtenerFormatosdeImpresion();
                };
                ventana.Show();
            };
        }

        #region Eventos

        void popupBusquedaComprobantesConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            //Si está cargado el sistema a través de la aplicación SuperADMINISTRADOR, entonces, interactuar con Silverlight, sino solo diseñar.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(System.Windows.Application.Current.RootVisual))
            {
                // The binding must come before the request, because the response handler casts
                // LayoutRoot_Fuente.DataContext to read the saved formats.
                LayoutRoot_Fuente.DataContext = _configuracion;
                ObtenerFormatosdeImpresion();
            }
        }

        private void ObtenerFormatosdeImpresion()
        {
            AjaxRequest AjaxRequest = new AjaxRequest();
            AjaxRequest.Uri = "Ventas/ObtenerFormatoImpresionSL";
            AjaxRequest.Params = new Dictionary<string, object>() { { "tipo", 1 } };//Formatos Facturas
            AjaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                // If the response does not deserialize to a list, the combos keep whatever items
                // and text they already had.
                var paramsJson = JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), a.Result) as VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica;
                if (paramsJson != null)
                {
                    cboFormatoImpresionCFD.ItemsSource = paramsJson;
                    cboFormatoImpresionCFDI.ItemsSource = paramsJson;
                    // The text is assigned only when a format was saved, so a null value leaves
                    // the combo's current text untouched.
                    if (((BusquedaComprobantesConfiguracion)LayoutRoot_Fuente.DataContext).FormatoCFD != null)
                        cboFormatoImpresionCFD.Text = ((BusquedaComprobantesConfiguracion)LayoutRoot_Fuente.DataContext).FormatoCFD;

                    if (((BusquedaComprobantesConfiguracion)LayoutRoot_Fuente.DataContext).FormatoCFDI != null)
                        cboFormatoImpresionCFDI.Text = ((BusquedaComprobantesConfiguracion)LayoutRoot_Fuente.DataContext).FormatoCFDI;
                }
            };
            AjaxRequest.Request();
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Reads the bound object, which the load handler set from _configuracion, so any edits
            // made through bindings are included.
            _configuracion = ((BusquedaComprobantesConfiguracion)LayoutRoot_Fuente.DataContext);
            _configuracion.FormatoCFD = cboFormatoImpresionCFD.Text;
            _configuracion.FormatoCFDI = cboFormatoImpresionCFDI.Text;

            AjaxRequest AjaxRequest = new AjaxRequest();
            AjaxRequest.Uri = "Fiscal/GuardarActualizarBusquedaComprobantesConfiguracion";
            // The configuration goes out as JSON, Base64-encoded, in the single parameter
            // "entidad".
            AjaxRequest.Params = new Dictionary<string, object>() { { "entidad", VelleLio.Silverlight.Base.Security.Base64Encode(JsonManager.ConvertObjectToJSON(_configuracion)) } };
            AjaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                // When the request fails nothing happens: the popup stays open and Accept can be
                // pressed again.
                if (a.Error == null)
                {
                    _configuracion = (BusquedaComprobantesConfiguracion)JsonManager.ConvertJsonToObject(typeof(BusquedaComprobantesConfiguracion), a.Result);
                    if (Cerrar != null)
                        Cerrar.Invoke(_configuracion, new EventArgs());
                    this.Close();
                }
            };            
            AjaxRequest.Request();
        }

        #endregion
    }
}
