/*
 * Edits the pair of charge and credit concepts used for payment transfers. Once the popup's
 * request manager raises FormComplete, the stored configuration is fetched and loaded into the two
 * combo boxes. Accept checks both and posts them back, closing the popup when the server answers.
 * Both buttons are disabled while either request is pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;
using System.ServiceModel;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionTraspasoPago : Popup
    {
        public PopupConfiguracionTraspasoPago()
        {            
            InitializeComponent();
            // The saved configuration is fetched only after the form reports it is complete, not
            // in the constructor.
            base.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            btnCancelar.Boton_Click += (s, a) => { Close(); };
            btnAceptar.Boton_Click += (s, a) => {
                GuardarConfiguracionTraspasosPagos();
            };
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ObtenerConfiguracionTraspasosPagos();
        }

        public void GuardarConfiguracionTraspasosPagos()
        {
            // An id of 0 means nothing is selected. Charge is checked before credit, so only one
            // alert shows at a time, and its callback focuses the empty combo.
            if (cboCargo.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el concepto de cargo.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboCargo.Foco(10); });
                return;
            }
            else if (cboAbono.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el concepto de abono.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboAbono.Foco(10); });
                return;
            }

            // The response handler only closes the popup without reading the reply, so the buttons
            // are not re-enabled on this path.
            btnAceptar.IsEnabled = btnCancelar.IsEnabled = false;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/GuardarConfiguracionTraspasosPagos",
                Params = new Dictionary<string, object>
                {
                    { "idConceptoCargo", cboCargo.SelectedId },
                    { "idConceptoAbono", cboAbono.SelectedId }
                },
                AjaxResponse = (s, a) =>
                {
                    Close();
                }
            }.Request();
        }

        public void ObtenerConfiguracionTraspasosPagos()
        {
            // Disabled so the user cannot save before the stored values arrive.
            btnAceptar.IsEnabled = btnCancelar.IsEnabled = false;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerConfiguracionTraspasosPagos",
                AjaxResponse = (s, a) =>
                {
                    btnAceptar.IsEnabled = btnCancelar.IsEnabled = true;
                    // An empty reply leaves both combos at their current selection; otherwise the
                    // JSON becomes a ConfiguracionTraspasoPago whose ids pick the matching
                    // entries.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ConfiguracionTraspasoPago _configuracionTraspasoPago = (ConfiguracionTraspasoPago)JsonManager.ConvertJsonToObject(typeof(ConfiguracionTraspasoPago), a.Result);

                        cboCargo.SelectedId = _configuracionTraspasoPago.IdConceptoCargo;
                        cboAbono.SelectedId = _configuracionTraspasoPago.IdConceptoAbono;
                    }
                    btnAceptar.Foco(10);
                }
            }.Request();
        }
    }
}
