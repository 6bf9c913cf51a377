/*
 * Popup that loads, edits and saves the accounts-payable configuration for applying advances. The
 * constructor shows the busy indicator straight away. On Loaded it wires Cancel and Accept and,
 * once the popup's request manager reports the form complete, fetches the current configuration
 * and binds it, or an empty record, to the form. Guardar requires a selection in five combos in
 * turn, then posts the bound record as JSON and closes the popup when the server answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.SuperCALCULADORA;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupConfiguracionAplicacionAnticipos : Popup
    {
        public PopupConfiguracionAplicacionAnticipos()
        {
            InitializeComponent();
            this.Loaded += (sender, e) =>
            {
                btnCancelar.Boton_Click += (S, a) =>
                    {
                        this.Close();
                    };
                btnAceptar.Boton_Click += (s, a) =>
                    {
                        Guardar();
                    };
                // Fetching waits for the request manager's FormComplete event instead of running
                // directly in Loaded.
                PopupBase.RequestManager.FormComplete += (s, a) =>
                    {
                        ObtenerConfiguracionAnticipos();
                    };
            };
            // Set before the first fetch and cleared in its response, so the form stays blocked
            // until the configuration arrives.
            busy.IsBusy = true;
        }

        private void Guardar()
        {
            // A SelectedId of 0 counts as missing. The checks run in a fixed order and stop at the
            // first empty combo, which gets focus once the alert is accepted.
            if (cboCuentaFacturas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Cuenta donde se registran las Facturas.", enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        cboCuentaFacturas.Foco(20);
                    });
                return;
            }
            if (cboCuentaAnticipos.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Cuenta donde se registran los Anticipos.", enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        cboCuentaAnticipos.Foco(20);
                    });
                return;
            }
            if (cboConceptoCargo.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el concepto de abono para disminuir el saldo del Anticipo.", enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        cboConceptoCargo.Foco(20);
                    });
                return;
            }
            if (cboConceptoAbono.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el concepto para disminuir el saldo de Facturas.", enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        cboConceptoAbono.Foco(20);
                    });
                return;
            }
            if (cboTipoPoliza.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Póliza para generar los Movimientos automáticos.", enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboTipoPoliza.Foco(20);
                });
                return;
            }
            busy.IsBusy = true;
            // Serializes the whole record that ObtenerConfiguracionAnticipos bound as DataContext.
            ConfiguracionAplicacionAnticipoCXP registro = (ConfiguracionAplicacionAnticipoCXP)LayoutRoot_Fuente.DataContext;
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "CuentasPorPagar/GuardarConfiguracionAnticipos";
            ar.Params = new Dictionary<string, object>();
            ar.Params["json"] = JsonManager.ConvertObjectToJSON(registro);
            // The response content is ignored; the popup closes as soon as the server answers.
            ar.AjaxResponse = (s, a) =>
            {
                busy.IsBusy = false;
                this.Close();
            };
            ar.Request();
        }
        private void ObtenerConfiguracionAnticipos()
        {
            busy.IsBusy = true;
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "CuentasPorPagar/ObtenerConfiguracionAnticipos";
            ar.AjaxResponse = (s, a) =>
            {
                busy.IsBusy = false;
                // An empty result means no stored configuration, so a new, empty
                // ConfiguracionAplicacionAnticipoCXP is bound instead of deserializing.
                if (string.IsNullOrEmpty(a.Result))
                {
                    LayoutRoot_Fuente.DataContext = new ConfiguracionAplicacionAnticipoCXP();
                }
                else
                {
                    var registro = (ConfiguracionAplicacionAnticipoCXP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionAplicacionAnticipoCXP), a.Result);
                    LayoutRoot_Fuente.DataContext = registro;
                }
                // Focus moves to Accept after either branch, once the data is bound.
                btnAceptar.Foco(0);
            };
            ar.Request();
        }
    }
}
