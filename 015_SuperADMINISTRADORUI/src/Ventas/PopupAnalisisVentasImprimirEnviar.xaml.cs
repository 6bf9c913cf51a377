/*
 * Popup that asks whether the daily sales analysis report should be printed or emailed. Imprimir
 * and Enviar act as an exclusive pair, with Imprimir ticked by default. On accept, the date fields
 * are turned into eight-digit year-month-day strings, the parameters are saved on the server as
 * JSON and the report viewer opens. When Enviar is chosen, a second request mails the report. The
 * busy indicator stays on until the selected path finishes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupAnalisisVentasImprimirEnviar : Popup
    {
        /// <summary>
        /// Report parameters from the caller. The string date fields are rewritten before each
        /// request.
        /// </summary>
        private rptAnalisisVentaDiaUI _parametros;
        public PopupAnalisisVentasImprimirEnviar(rptAnalisisVentaDiaUI parametros)
        {
            InitializeComponent();
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            // Same exclusivity rule as Imprimir: ticking this box clears Imprimir, and a click
            // that would untick it re-ticks it instead.
            chkEnviar.Click += (s, a) =>
                {
                    if (chkEnviar.IsChecked)
                    {
                        chkImprimir.IsChecked = false;
                    }
                    else
                    {
                        chkEnviar.IsChecked = true;
                    }
                };
            chkImprimir.Click += (s, a) =>
                {
                    if (chkImprimir.IsChecked)
                    {
                        chkEnviar.IsChecked = false;
                    }
                    else
                    {
                        chkImprimir.IsChecked = true;
                    }
                };

            _parametros = parametros;
            chkImprimir.IsChecked = true;
            // Focus is applied after a 700 ms delay.
            chkImprimir.Foco(700);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The busy indicator is cleared in the print branch right after the save, or by
            // EnviarAnalisVentasPorCorreo once the mail reply arrives.
            busy_analisis.IsBusy = true;
            // The "yyyyMMdd" format yields year, month and day as eight digits with no separators.
            _parametros.FechaInicioString = _parametros.FechaInicio.ToString("yyyyMMdd");
            _parametros.FechaFinString = _parametros.FechaInicio.ToString("yyyyMMdd"); 
            var request = new AjaxRequest();
            request.Uri = "ventas/GuardarParametrosAnalisisVentaDia";
            // The parameter object is sent as a single JSON string under the key objParametros.
            request.Params = new Dictionary<string, object>() {{"objParametros",JsonManager.ConvertObjectToJSON(_parametros)}};
            request.AjaxResponse += (ss, aa) =>
                                        {
                                            // The viewer opens once the save reply arrives,
                                            // whichever option is chosen. The reply content is not
                                            // inspected.
                                            Tools.AbrirVisualizadorReporte(true);

                                            // Because the two boxes are exclusive, Imprimir being
                                            // unticked means Enviar was chosen, so the email
                                            // request is chained after the save.
                                            if (!chkImprimir.IsChecked)
                                            {
                                                EnviarAnalisVentasPorCorreo();
                                            }
                                            else
                                            {
                                                busy_analisis.IsBusy = false;
                                            }
                                        };
            request.Request();
        }

        /// <summary>
        /// Posts the same parameters to the email endpoint and reads the reply as a ServerResult.
        /// On success it shows a confirmation; otherwise it shows the server's message. The busy
        /// indicator is cleared in both cases.
        /// </summary>
        private void EnviarAnalisVentasPorCorreo()
        {
            _parametros.FechaInicioString = _parametros.FechaInicio.ToString("yyyyMMdd");
            _parametros.FechaFinString = _parametros.FechaInicio.ToString("yyyyMMdd"); 
            var request = new AjaxRequest();
            request.Uri = "ventas/EnviarAnalisisVentasPorCorreo";
            request.Params = new Dictionary<string, object>() { { "objParametros", JsonManager.ConvertObjectToJSON(_parametros)} };
            request.AjaxResponse += (ss, aa) =>
                                        {
                                            // The reply body is deserialized directly, and its
                                            // success flag selects which alert is shown.
                                            var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                            if (result.success)
                                                CajaAlerta.Mostrar("Se envío el Analísis de Ventas a las cuentas de correo configuradas.");
                                            else
                                            {
                                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Exclamation);
                                            }
                                            busy_analisis.IsBusy = false;
                                        };
            request.Request();
        }

    }
}
