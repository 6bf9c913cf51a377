/*
 * Loads the accounts-payable payment-capture settings from the server into the popup's checkboxes,
 * combos and text boxes, and posts them back when Aceptar is clicked. Loading starts only once the
 * popup is loaded and the shared request manager raises FormComplete, which then calls
 * ObtenerConfiguracionPagos. A busy indicator covers the form from Loaded until that response
 * arrives. GurdarConfiguracionPagos reads the same controls back into request parameters and
 * closes the popup on any reply, so saving and cancelling both end the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios.Ventana_SubVentana;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base.Properties;
using VelleLio.AgenteMap.Controls;

using C1.Silverlight.Cells;
using C1.Silverlight.Grid;
using VelleLio.Microsoft.Maps.MapControl.WPF;
using VelleLio.Silverlight.Controls.Servicios.Reportes;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CuentasPorPagar.Facturas;
using SuperADMINISTRADOR.UI.Borradores.Spider;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupConfiguracionCapturaPagos : VelleLio.Silverlight.Controls.Popup
    {

        #region //Metodos

        public PopupConfiguracionCapturaPagos()
        {
            InitializeComponent();
            // The constructor only subscribes to Loaded, so no server call or handler wiring
            // happens until the popup is actually in the visual tree.
            this.Loaded += new RoutedEventHandler(PopupConfiguracionCapturaPagos_Loaded);
        }

        void PopupConfiguracionCapturaPagos_Loaded(object sender, RoutedEventArgs e)
        {
            // The form stays covered from here until ObtenerConfiguracionPagos's response clears
            // the flag, so the user cannot edit controls that are about to be overwritten.
            busy_configuracion_emision.IsBusy = true;
            // The fetch is tied to the request manager's FormComplete rather than done directly,
            // and every time that event fires the stored configuration is requested again and
            // replaces whatever is in the controls.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            btnAceptar.Boton_Click += (s, a) =>
            {
                GurdarConfiguracionPagos();
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
        }

       
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ObtenerConfiguracionPagos();
        }
        #endregion


        #region //Comunicacion


        private void ObtenerConfiguracionPagos()
        {
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerConfiguracionPagos",
                AjaxResponse = (s, a) =>
                {
                    // An empty result leaves every control at its XAML default, but the busy flag
                    // below is still cleared so the form becomes usable.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ConfiguracionPagoCXP configuracionPagos = (ConfiguracionPagoCXP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPagoCXP), a.Result);
                        chkEditable.IsChecked = configuracionPagos.HabilitarImporte;
                        // A null account, or any null concept reference below, selects id 0; for
                        // example Cuenta == null gives cboCuentaxPagar.SelectedId = 0, which is
                        // also the value saved back if the user leaves it untouched.
                        cboCuentaxPagar.SelectedId = configuracionPagos.Cuenta == null ? 0 : configuracionPagos.Cuenta.Id;
                        cboConceptoCuentaxPagar.SelectedId = configuracionPagos.Concepto == null ? 0 : configuracionPagos.Concepto.Id;
                        chkAjustarFaltantes.IsChecked = configuracionPagos.AjustarFaltante;
                        txtFaltante.Text = configuracionPagos.ImporteFaltanteMaximo.ToString();
                        chkAfectaTesorería.IsChecked = configuracionPagos.AfectaTesoreria;
                        chkSoloAnticipoSinPagoFactura.IsChecked = configuracionPagos.SoloAnticipoSinPagoFactura;
                        chkNoMovCXP.IsChecked = configuracionPagos.NumMovCXPManual;
                        txtSerieAnticipo.Text = configuracionPagos.SerieAnticipo;
                        cboConcAbonoDismAnt.SelectedId = configuracionPagos.ConcAbonoDismAnt == null ? 0 : configuracionPagos.ConcAbonoDismAnt.Id;
                        cboConcCargoPagFact.SelectedId = configuracionPagos.ConcCargoPagFact == null ? 0 : configuracionPagos.ConcCargoPagFact.Id;
                        cboConceptoCxpAbono.SelectedId = configuracionPagos.ConceptoCxpAbonoAnt == null ? 0 : configuracionPagos.ConceptoCxpAbonoAnt.Id;
                    }
                    busy_configuracion_emision.IsBusy = false;
                }
            }.Request();
        }

        private void GurdarConfiguracionPagos()
        {
            busy_configuracion_emision.IsBusy = true;

            // The parameter values are read from the controls at click time, and the dictionary
            // keys are the names the endpoint receives; an empty txtFaltante is sent as "0" so the
            // maximum shortfall always has a number.
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/GurdarConfiguracionPagos",
                Params = new Dictionary<string, object>() {
                    {"habilitarImporte", chkEditable.IsChecked},
                    {"idCuenta", cboCuentaxPagar.SelectedId},
                    {"idConcepto", cboConceptoCuentaxPagar.SelectedId},
                    {"ajustarFaltante", chkAjustarFaltantes.IsChecked},
                    {"maximoFaltante", string.IsNullOrEmpty(txtFaltante.Text) ? "0" : txtFaltante.Text},
                    {"afectaTesoreria", chkAfectaTesorería.IsChecked},
                    {"soloAnticipoSinPagoFactura", chkSoloAnticipoSinPagoFactura.IsChecked},
                    {"numMovCXPManual", chkNoMovCXP.IsChecked},
                    {"conceptoCxpCargoAnt", cboConceptoCxpAbono .SelectedId},
                    {"serieAnticipo", txtSerieAnticipo.Text},
                    {"ConcAbonoDismAnt", cboConcAbonoDismAnt.SelectedId},
                    {"ConcCargoPagFact", cboConcCargoPagFact.SelectedId}
                },
                AjaxResponse = (s, a) =>
                    {
                        // The popup closes on any response without reading a.Result, which also
                        // takes away the busy indicator that was set above.
                        this.Close();
                    }
            }.Request();
        }

        #endregion
    }
}
