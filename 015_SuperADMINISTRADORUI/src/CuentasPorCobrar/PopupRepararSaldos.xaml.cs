/*
 * Collects a company, a branch and a date range, and asks the server to regenerate receivable
 * balances for them. Picking a company reloads the branch combo, filtered to that company. A link
 * opens the statement-of-account mail setup for the chosen company and branch. The accept button
 * runs validation and then posts the inputs to "CuentasPorCobrar/RepararSaldos". Success closes
 * the popup, and a failure shows the server's message. Control handlers are attached in Loaded,
 * after InitializeComponent has built the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;





namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupRepararSaldos : Popup
    {
        public PopupRepararSaldos()
        {
            InitializeComponent();

            // When the request manager raises FormComplete, focus goes to the company combo so the
            // user can start there.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            this.Loaded += new RoutedEventHandler(PopupRepararSaldos_Loaded);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.Foco();
        }

        private void PopupRepararSaldos_Loaded(object sender, RoutedEventArgs e)
        {
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            lnkConfiguracionCorreo.Hipervinculo_onClick += new EventHandler(lnkConfiguracionCorreo_Hipervinculo_onClick);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // PopupBase can be null here, so the help page is set only when it exists.
            if (PopupBase != null)
            {
                PopupBase.AyudaPagina = "Ayuda03-24CuentasPorCobrar-RegenerarSaldos.htm";
            }
        }

        private void lnkConfiguracionCorreo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // A SelectedId of 0 means nothing is chosen. The company is checked before the branch,
            // so the alert always names the first missing field.
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    PopupConfiguracionEstadoCuenta config = new PopupConfiguracionEstadoCuenta(cboEmpresas.SelectedId, cboSucursales.SelectedId, enumTipoPantalla.SaldoCXC);
                    config.Show();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Sucursal para poder configurar el correo.",
                        enumTipoAlerta.Informacion,
                        enumTipoSecuenciaBotones.A,
                        (ss, ee) => { cboSucursales.Foco(1); }
                        , "");
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar una Empresa para poder configurar el correo.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.A,
                        (ss, ee) => { cboEmpresas.Foco(1); }
                    , "");
            }
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            IniciarReparacion();
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Navigation from the company combo is held off while the branch list reloads. The
            // reload callback clears that flag and moves focus to the branch combo. For example,
            // company id 5 gives the filter "entidad.Empresa.Id = 5".
            cboEmpresas.CancelarNavegacion = true;
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                cboEmpresas.CancelarNavegacion = false;
                cboSucursales.Foco();
            });
        }

        #region Metodos privados

        /// <summary>
        /// Does nothing unless DatosValidos passes. Otherwise it sends one request, and the
        /// response callback decides whether the popup closes or stays open.
        /// </summary>
        private void IniciarReparacion()
        {
            if (DatosValidos())
            {
                // The busy indicator stays on from here until the response callback runs, whatever
                // the outcome.
                busy_regenerar_saldos.IsBusy = true;

                AjaxRequest request = new AjaxRequest();
                request.Uri = "CuentasPorCobrar/RepararSaldos";
                // DatosValidos has already confirmed that both dates have a value, so reading
                // .Value here does not meet a null date.
                request.Params = new Dictionary<string, object>()
                {
                    { "idEmpresa", cboEmpresas.SelectedId },
                    { "idSucursal", cboSucursales.SelectedId },
                    { "fechaInicio", txtFechaInicio.Fecha.Value },
                    { "fechaFin", txtFechaFin.Fecha.Value }
                };
                request.AjaxResponse = (s, a) =>
                {
                    busy_regenerar_saldos.IsBusy = false;

                    // The response JSON is read into a ServerResult, and its success flag picks
                    // the branch below.
                    ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (response.success)
                    {
                        // The popup closes only after the user accepts the success alert.
                        CajaAlerta.Mostrar("Se regenerarón los saldos satisfactoriamente",
                            enumTipoAlerta.Correcto,
                            enumTipoSecuenciaBotones.A,
                            (x, y) => this.Close()
                            , "");
                    }
                    else
                    {
                        // On failure the popup stays open with its inputs intact, and focus
                        // returns to the accept button so the user can retry.
                        CajaAlerta.Mostrar(response.message, enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.A,
                            (x, y) => btnAceptar.Foco()
                            , "");
                    }
                };               
                request.Request();
            }
        }

        /// <summary>
        /// Runs the checks in order and stops at the first one that fails. That failure shows an
        /// alert whose callback focuses the offending control. Returns true only when every check
        /// passes.
        /// </summary>
        private bool DatosValidos()
        {
            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.A,
                    (s, d) => cboEmpresas.Foco()
                    , "");
                return false;
            }

            if (cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.A,
                    (s, d) => cboSucursales.Foco()
                    , "");
                return false;
            }

            if (!txtFechaInicio.Fecha.HasValue)
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de inicio.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.A,
                    (s, d) => txtFechaInicio.Foco()
                    , "");
                return false;
            }

            if (!txtFechaFin.Fecha.HasValue)
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha fin.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.A,
                    (s, d) => txtFechaFin.Foco()
                    , "");
                return false;
            }

            // The earlier HasValue checks mean the ?? defaults are not used here, so the two real
            // dates are compared. For example, a start of 10 March and an end of 5 March fails
            // this check, and focus goes to the end date.
            if ((txtFechaFin.Fecha ?? new DateTime()) < (txtFechaInicio.Fecha ?? new DateTime()))
            {
                CajaAlerta.Mostrar("La fecha fin no puede ser menor a la fecha inicio.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.A,
                    (s, d) => txtFechaFin.Foco()
                    , "");
                return false;
            }

            if ((txtFechaInicio.Fecha ?? new DateTime()) > (txtFechaFin.Fecha ?? new DateTime()))
            {
                CajaAlerta.Mostrar("La fecha inicio no puede ser mayor a la fecha fin.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.A,
                    (s, d) => txtFechaFin.Foco()
                    , "");
                return false;
            }

            // All inputs are present and the range is ordered, so IniciarReparacion may send the
            // request.
            return true;
        }

        #endregion
    }
}
