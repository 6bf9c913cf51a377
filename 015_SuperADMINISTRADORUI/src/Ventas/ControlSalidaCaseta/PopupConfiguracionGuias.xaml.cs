/*
 * A popup that reads and saves one global setting, DiversosEnviarNumeroGuia, for the company and
 * branch ids given to its constructor. When it loads, it hooks up the accept button and asks the
 * server for the current settings, which set the checkbox. Accepting sends the checkbox state back
 * as a one-item JSON list and closes the popup once the server replies.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class PopupConfiguracionGuias : VelleLio.Silverlight.Controls.Popup
    {
        #region Privadas
        private Int32 _idEmp;
        private Int32 _idSuc;
        #endregion

        #region Evento

        public PopupConfiguracionGuias(Int32 idEmp, Int32 idSuc)
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupConfiguracionGuias_Loaded);

            _idEmp = idEmp;
            _idSuc = idSuc;
        }

        void PopupConfiguracionGuias_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is attached before the fetch starts, so a click before the response
            // arrives saves whatever the checkbox shows at that moment.
            btnAceptar.Boton_Click += (s, a) => GrabarConfiguracion();
            ObtenerConfiguracionPorEmpresaSucursal();
        }

        #endregion

        #region Metodos

        #region Guardar

        private void GrabarConfiguracion()
        {
            // Each entry is a Campo/Valor pair; for a checked or unchecked box the value is "True"
            // or "False", the form Boolean.Parse reads back on load.
            ListaConfiguracionGlobal diversos = new ListaConfiguracionGlobal();

            // Config 1 - DiversosEnviarNumeroGuia
            diversos.Add(new ConfiguracionGlobal() { Campo = "DiversosEnviarNumeroGuia", Valor = chk.IsChecked.ToString() });

            AjaxRequest _objRequest = new AjaxRequest();

            _objRequest.Uri = "Configuracion/GuardarDiversosSL";
            _objRequest.Params = new Dictionary<string, object>();
            _objRequest.Params.Add("diversos", JsonManager.ConvertObjectToJSON(diversos));
            _objRequest.Params.Add("bGuardarEmpresaSucursal", true);
            _objRequest.Params.Add("idEmp", _idEmp);
            _objRequest.Params.Add("idSuc", _idSuc);

            // The reply body is not examined; the popup closes on any response, so it stays open
            // until the server answers.
            _objRequest.AjaxResponse += (s, a) =>
                {
                    this.Close();
                };

            _objRequest.Request(null, null);
        }

        #endregion

        #region Obtener Configuracion

        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            AjaxRequest _objRequest = new AjaxRequest();

            _objRequest.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            _objRequest.Params = new Dictionary<string, object>();
            _objRequest.Params.Add("idEmp", _idEmp);
            _objRequest.Params.Add("idSuc", _idSuc);
            _objRequest.AjaxResponse = (s, a) =>
            {
                // Entries other than DiversosEnviarNumeroGuia are ignored; if none match, the
                // checkbox keeps its initial state.
                var cdiversosse = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                if (cdiversosse.Count > 0)
                {
                    // Se recorre la lista de todas las configuraciones
                    foreach (var item in cdiversosse)
                    {
                        // DiversosEnviarNumeroGuia
                        if (item.Campo == "DiversosEnviarNumeroGuia")
                            chk.IsChecked = Boolean.Parse(item.Valor);
                    }
                }

                // Focus moves to the accept button after the settings are applied, whether or not
                // any entry was found.
                btnAceptar.Foco(250);
            };
            _objRequest.Request(null, null);
        }

        #endregion

        #endregion

    }
}
