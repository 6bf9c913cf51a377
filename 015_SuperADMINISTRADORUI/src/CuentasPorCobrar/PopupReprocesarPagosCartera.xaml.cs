/*
 * Collects a company and two dates, checks that each one is filled in, and posts them to a
 * reprocessing endpoint. A busy indicator covers the request. On success an alert is shown whose
 * Aceptar button closes the popup. On failure the server's message is shown and the popup stays
 * open.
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

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupReprocesarPagosCartera : VelleLio.Silverlight.Controls.Popup
    {
        #region Constructores

        public PopupReprocesarPagosCartera()
        {
            InitializeComponent();
            // Puts focus on the company combo as the popup opens.
            cboEmpresas.Foco(100);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }
        #endregion Constructores

        #region Metodos Generales
        /// <summary>
        /// Checks the fields in order (company, payments date, portfolio date). The first missing
        /// one shows an alert, refocuses that field when Aceptar is pressed, and stops before any
        /// request is made.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // A SelectedId of 0 counts as no company chosen.
            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la empresa.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboEmpresas.Foco(50); });
                return;
            }

            // Only the date boxes' Text is checked here, while the request below reads their Fecha
            // values.
            if (String.IsNullOrEmpty(txtFechaPagos.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de los pagos.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaPagos.Foco(50); });
                return;
            }

            if (String.IsNullOrEmpty(txtFechaCartera.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de cartera de clientes.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaCartera.Foco(50); });
                return;
            }

            busy.IsBusy = true;
            new AjaxRequest
            {
                // Both dates are sent as "dd-MM-yyyy" strings, i.e. two-digit day, two-digit month
                // and four-digit year separated by hyphens.
                Uri = "CuentasPorCobrar/ReprocesarPagosEnCartera",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"fechaPagos", txtFechaPagos.Fecha.Value.ToString("dd-MM-yyyy") },
                    {"fechaCartera", txtFechaCartera.Fecha.Value.ToString("dd-MM-yyyy") },                                                                   
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    ServerResult respuestaServer = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // Only the success path closes the popup, and only after the user accepts the
                    // alert.
                    if (respuestaServer.success)
                    {
                        CajaAlerta.Mostrar("Se reprocesaron los pagos correctamente, verifique.", enumTipoAlerta.Correcto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { this.Close(); });
                    }
                    else
                    {
                        CajaAlerta.Mostrar(respuestaServer.message, enumTipoAlerta.Correcto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { });
                    }
                }
            }.Request();
        }
        #endregion
    }
}
