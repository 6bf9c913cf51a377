/*
 * Shows a customer's credit summary in a read-only popup. The constructor stores the company,
 * customer and suspension values and defers all loading to the Loaded event. On load, the
 * suspension flag is written to a label, and ObtenerDatos asks the server for the customer's
 * balance as of today. The JSON reply is read into an InformacionCrediticia, and its amounts fill
 * the text boxes. The Aceptar button only closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteCreditoCliente : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// InitializeComponent has to run before anything else here, because it assigns the named
        /// controls such as btnAceptar that the handler below attaches to.
        /// </summary>
        public PopupComprobanteCreditoCliente(int idEmpresa, int idSucursal, int claveCliente, bool tipo, decimal limiteCredito = 0, bool creditoSuspendido = false, bool creditoPorClienteCabecera = false, int idCliente = 0)
        {
            InitializeComponent();
            Tipo = tipo;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _claveCliente = claveCliente;
            _creditoSuspendido = creditoSuspendido;
            _idCliente = idCliente;
            this.Loaded += PopupComprobanteCreditoCliente_Loaded;
            btnAceptar.Boton_Click += (s, a) => { this.Close(); };
        }
        int _idEmpresa;
        int _idSucursal;
        int _idCliente;
        int _claveCliente;
        bool Tipo;
        bool _creditoSuspendido;

        void PopupComprobanteCreditoCliente_Loaded(object sender, RoutedEventArgs e)
        {

            ObtenerDatos();
            // The label is built only from the constructor argument, not from the server reply,
            // and shows "Si" or "No".
            lblEstadoCredito.Text = String.Format("Crédito Suspendido: {0}", _creditoSuspendido ? "Si" : "No");
        }

        /// <summary>
        /// Turns the busy indicator on before the request is sent, and turns it off only in the
        /// response callback, so the indicator spans the whole round trip; the date goes out as
        /// today in dd-MM-yyyy form.
        /// </summary>
        private void ObtenerDatos()
        {
            busy_resumen.IsBusy = true;
            new VelleLio.Silverlight.Base.AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoClienteCXC",
                Params = new Dictionary<string, object>()
                {
                    {"fechaAl", DateTime.Today.ToString("dd-MM-yyyy")},
                    {"claveEmpresa",  _idEmpresa },
                    {"claveCliente", _claveCliente},
                    {"idCliente", _idCliente},
                },
                AjaxResponse = (s, a) =>
                {
                    busy_resumen.IsBusy = false;
                    var info = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.InformacionCrediticia), a.Result) as SuperADMINISTRADOR.UI.Core.InformacionCrediticia;
                    decimal limite = new decimal(0);
                    decimal utilizado = new decimal(0);
                    decimal vencido = new decimal(0);
                    decimal vencer = new decimal(0);
                    decimal disponible = new decimal(0);
                    string tipoCredito = "";

                    limite = info.LimiteCredito;
                    utilizado = info.Utilizado;
                    vencido = info.Vencido;
                    vencer = info.Vencer;
                    disponible = info.Disponible;
                    tipoCredito = info.DiasCredito;

                    // Every amount uses the pattern "#,##0.00" with the current culture's
                    // separators; for example, 12345.6 shows as 12,345.60, and 0 shows as 0.00.
                    txtLimite.Text = limite.ToString("#,##0.00");
                    txtUtilizado.Text = utilizado.ToString("#,##0.00");
                    txtVencido.Text = vencido.ToString("#,##0.00");
                    txtVencer.Text = vencer.ToString("#,##0.00");
                    txtdisponible.Text = disponible.ToString("#,##0.00");
                    lblTipoCredito.Text = tipoCredito;
                }
            }.Request();

        }





    }
}
