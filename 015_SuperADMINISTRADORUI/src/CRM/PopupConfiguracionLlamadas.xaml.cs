/*
 * Shows a popup where the user picks a call print format and saves it. On load it fetches the
 * format list, and only inside that response does it fetch the saved configuration, which selects
 * the stored format in the combo. Accept posts the combo's text and closes the popup when the
 * server answers, and Cancel closes it at once. The busy indicator is switched on before the first
 * request and switched off only when the configuration response arrives.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupConfiguracionLlamadas : Popup
    {
        public PopupConfiguracionLlamadas()
        {
            InitializeComponent();
            Loaded+=PopupConfiguracionLlamadas_Loaded;
        }

        void PopupConfiguracionLlamadas_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the format list is requested here; the configuration request is chained from
            // its response.
            ObtenerFormatosdeImpresion();
            btnCancelar.Boton_Click+=delegate
            {
                Close();
            };

            btnAceptar.Boton_Click+=delegate
            {
                GuardarConfiguracion();
            };
        }

        #region Metodos Privados
        void GuardarConfiguracion()
        {
            busy.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Crm/GuardarConfiguracionLlamada";
            // Sends the combo's displayed text, not an item object, so the server receives the
            // format name as typed or selected.
            peticion.Params = new Dictionary<string, object> {
                {"formato",cboFormato.Text }
            };
            // Closes on any response; the result is not inspected.
            peticion.AjaxResponse+= delegate
            {
                Close();
            };
            peticion.Request(null, null);
        }

        void ObtenerFormatosdeImpresion()
        {
            busy.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Crm/ObtenerFormatosLlamadas";
            peticion.AjaxResponse+= delegate(object s, UploadStringCompletedEventArgs a)
            {
                // Cargamos Lista los formatos que se encuentran en el combo
                cboFormato.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                // Chained here so the combo already has its items when the saved name is applied
                // to its Text.
                ObtenerConfiguracion();
            };
            peticion.Request(null, null);
        }

        void ObtenerConfiguracion()
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Crm/ObtenerConfiguracionLlamadas";
            peticion.AjaxResponse+= delegate(object s, UploadStringCompletedEventArgs a)
            {
                // Ends the busy period started in ObtenerFormatosdeImpresion.
                busy.IsBusy = false;
                // An empty result means no saved configuration, and the combo keeps whatever it
                // shows.
                if (!string.IsNullOrEmpty(a.Result))
                {
                    ConfiguracionLlamadas config = (ConfiguracionLlamadas)JsonManager.ConvertJsonToObject(typeof(ConfiguracionLlamadas), a.Result);

                    // Cargamos los datos al combo
                    cboFormato.Text = config.NombreFormato;
                }
                // Runs whether or not a configuration was found, moving focus to Accept.
                btnAceptar.Foco(50);
            };
            peticion.Request(null, null);
        }
        #endregion
    }
}
