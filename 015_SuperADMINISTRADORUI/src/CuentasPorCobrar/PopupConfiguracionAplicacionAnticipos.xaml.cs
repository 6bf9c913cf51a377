/*
 * Loads, edits and saves the configuration for applying advance payments through a popup whose
 * form is bound to a single ConfiguracionAplicacionAnticipo object. The constructor shows the busy
 * indicator, and the Loaded handler wires the buttons and waits for the popup's request manager to
 * raise FormComplete before fetching the saved configuration. That object becomes the DataContext
 * of LayoutRoot_Fuente. Guardar later reads the same object back, serializes it and posts it,
 * closing the popup when the server answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionAplicacionAnticipos
    {

        public PopupConfiguracionAplicacionAnticipos()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupConfiguracionAplicacionAnticipos_Loaded);
            // The busy indicator stays on from construction until the configuration response
            // arrives in ObtenerConfiguracionAnticipos.
            this.busy.IsBusy = true;

        }

        void PopupConfiguracionAplicacionAnticipos_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnCancelar.Boton_Click += (S, a) => { this.Close(); };

            this.btnAceptar.Boton_Click += (s, a) => { this.Guardar(); };

            // The configuration is requested only after FormComplete fires, not directly in
            // Loaded.
            this.PopupBase.RequestManager.FormComplete += delegate { this.ObtenerConfiguracionAnticipos(); };
        }

        private void Guardar()
        {
            // The checks run in a fixed order and stop at the first combo whose SelectedId is 0.
            // After the user accepts the alert, focus moves to that combo.
            if (this.cboCuentaFacturas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Cuenta donde se registran las Facturas.", enumTipoAlerta.Minimo, enumTipoSecuenciaBotones._Aceptar, (s, a) => { this.cboCuentaFacturas.Foco(20); });
                return;
            }
            else if (this.cboCuentaAnticipos.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Cuenta donde se registran los Anticipos.", enumTipoAlerta.Minimo, enumTipoSecuenciaBotones._Aceptar, (s, a) => { this.cboCuentaAnticipos.Foco(20); });
                return;
            }
            else if (this.cboConceptoCargo.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el concepto de cargo para disminuir el saldo del Anticipo.", enumTipoAlerta.Minimo, enumTipoSecuenciaBotones._Aceptar, (s, a) => { this.cboConceptoCargo.Foco(20); });
                return;
            }
            else if (this.cboConceptoAbono.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el concepto para disminuir el saldo de Facturas.", enumTipoAlerta.Minimo, enumTipoSecuenciaBotones._Aceptar, (s, a) => { this.cboConceptoAbono.Foco(20); });
                return;
            }
            else if (this.cboTipoPoliza.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Póliza para generar los Movimientos automáticos.", enumTipoAlerta.Minimo, enumTipoSecuenciaBotones._Aceptar, (s, a) => { this.cboTipoPoliza.Foco(20); });
                return;
            }
            else
            {
                this.busy.IsBusy = true;

                // This is the object bound by ObtenerConfiguracionAnticipos, so edits made through
                // the form are what gets saved.
                ConfiguracionAplicacionAnticipo predefinido = (ConfiguracionAplicacionAnticipo)this.LayoutRoot_Fuente.DataContext;

                new AjaxRequest
                {
                    // The whole object travels as one JSON string under the "json" parameter.
                    Uri = "CuentasPorCobrar/GuardarConfiguracionAnticipos",
                    Params = new Dictionary<string, object> { { "json", JsonManager.ConvertObjectToJSON(predefinido) } },
                    AjaxResponse = (s, a) =>
                    {
                        // The popup closes on any response, because the handler does not inspect
                        // the result.
                        this.busy.IsBusy = false;
                        this.Close();
                    }
                }.Request();
            }
        }

        private void ObtenerConfiguracionAnticipos()
        {
            this.busy.IsBusy = true;

            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerConfiguracionAnticipos",
                AjaxResponse = (s, a) =>
                {
                    this.busy.IsBusy = false;

                    // An empty or null result means nothing is saved yet, so a new default object
                    // is bound and the form can be filled from scratch.
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        this.LayoutRoot_Fuente.DataContext = new ConfiguracionAplicacionAnticipo();
                    }
                    else
                    {
                        ConfiguracionAplicacionAnticipo predefinido = (ConfiguracionAplicacionAnticipo)JsonManager.ConvertJsonToObject(typeof(ConfiguracionAplicacionAnticipo), a.Result);

                        this.LayoutRoot_Fuente.DataContext = predefinido;
                    }

                    // Once data is bound, focus goes to the accept button so the user can confirm
                    // right away.
                    this.btnAceptar.Foco();
                }
            }.Request();
        }



    }
}
