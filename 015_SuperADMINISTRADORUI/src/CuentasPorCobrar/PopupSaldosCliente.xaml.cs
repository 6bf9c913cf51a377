/*
 * Shows one customer's credit summary in a popup and lets the user open an aging-of-balances
 * report for that customer. The customer id, credit limit and suspended flag come from the caller;
 * only the balance is fetched from the server once the popup loads, and the other two are shown as
 * passed. Clicking the balance hyperlink posts a fixed parameter set built around the customer id
 * to the server and then opens the report viewer. A flag keeps a second report request from
 * starting while one is still waiting for its answer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class PopupSaldosCliente : VelleLio.Silverlight.Controls.Popup
	{
		#region Constructores
        /// <summary>
        /// The arguments are stored in fields that both server requests and the display read later;
        /// nothing here checks or changes them.
        /// </summary>
        public PopupSaldosCliente(int idCliente, decimal limiteCredito, bool creditoSuspendido)
		{
			InitializeComponent();
            _idCliente = idCliente;
            _limiteCredito = limiteCredito;
            _creditoSuspendido = creditoSuspendido;
            this.Loaded += new RoutedEventHandler(PopupSaldosCliente_Loaded);
            // Aceptar only closes the popup; it has no other effect.
            btnAceptar.Boton_Click += new EventHandler((s,a) => { this.Close(); });
		}
		#endregion

		#region Propiedades

        int _idCliente;
        decimal _limiteCredito= 0;
        bool _creditoSuspendido = false;
        /// <summary>
        /// True while an aging-report request is pending; only its response callback resets it.
        /// </summary>
        bool _imprimiendoAntiguedad = false;

		#endregion

		#region Eventos
        /// <summary>
        /// Hooks the balance hyperlink and starts the balance request once the popup has loaded.
        /// </summary>
        void PopupSaldosCliente_Loaded(object sender, RoutedEventArgs e)
        {
            
            //eventos
            txtSaldo.Hipervinculo_onClick += new EventHandler(txtSaldo_Hipervinculo_onClick);

            //captura de datos iniciales
            ObtenerSaldoCliente();
        }

        void txtSaldo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The report date is today, written as two-digit day, two-digit month and four-digit
            // year separated by slashes.
            ImprimirAntigüedadSaldos(DateTime.Today.ToString("dd/MM/yyyy"));
        }
        private void ImprimirAntigüedadSaldos(string fecha)
        {
            // Clicks made while a previous report request has not answered are ignored.
            if (!_imprimiendoAntiguedad)
            {
                _imprimiendoAntiguedad = true;
                busy_captura_pagos.IsBusy = true;

                #region Envio de parametros
                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica servicioImpresionGenerica = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                // The id is an int, so the fragment reads, for example, " where ( det.Cliente.Id =
                // 42 ) ".
                string filtros = string.Format(" where ( det.Cliente.Id = {0} ) ", _idCliente);
                // The date range runs from today to today.
                string filtrosFechas = servicioImpresionGenerica.ObtenerRangoFechas(DateTime.Today, DateTime.Today);

                // Values are sent by position: the date is first, the customer filter twelfth, and
                // the range text with the "DEL " prefix thirteenth.
                string[] parametros = { fecha, "False", "False", "ANÁLISIS DE ANTIGÜEDAD DE SALDOS", "1", "det.Cliente.Clave", "det.CXC.Clave", "ninguno", "False", "False", "False", filtros,
                                          "DEL " + filtrosFechas, "false", "false", "", "", "false", "false", "0", "false", "", "", "1", "False", "False", "False", "0" };
                new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosSaldosCXCSL",
                    Params = new Dictionary<string, object>()
				{
					 {"parametrosSL", parametros}
				},
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        // The busy indicator and the guard are both reset before the viewer opens,
                        // whatever the response contains.
                        busy_captura_pagos.IsBusy = false;
                        _imprimiendoAntiguedad = false;
                        //creacion de reporte
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    })
                }.Request();


                #endregion
            }
        }

        private void ObtenerSaldoCliente()
        {
            busy_captura_pagos.IsBusy = true; 
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoGeneralCliente",
                Params = new Dictionary<string, object>()
				{
					 {"idEmp", 0},
                     {"idSuc", 0},
                     {"idCta", 0},
                     {"idCliente", _idCliente}
				},
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_captura_pagos.IsBusy = false;
                    // The response is parsed as a ServerResult; on success its message holds the
                    // balance as text.
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (resultado.success == true)
                    {
                        decimal saldo = decimal.Parse(resultado.message);
                        ColocarSaldoPantalla(saldo);                        
                    }

                    // Focus moves to Aceptar whether or not the balance was read, so a failed
                    // request leaves the fields as they were.
                    btnAceptar.Foco(50);
                })
            }.Request();
        }

        private void ColocarSaldoPantalla(decimal saldo)
        {
            // Available credit is the limit minus the balance and goes negative when the balance
            // exceeds the limit, for example 10000 − 12500 gives −2,500.00; "#,##0.00" uses the
            // culture's group and decimal separators.
            decimal disponible = _limiteCredito - saldo;
            txtLimite.Text = _limiteCredito.ToString("#,##0.00");
            txtSaldo.Text = saldo.ToString("#,##0.00");
            txtDisponible.Text = disponible.ToString("#,##0.00");
            txtSuspendido.Text = _creditoSuspendido ? "SI" : "NO";

        }
		#endregion
	}
}
