/*
 * Looks up an invoice's balance by series and folio for a given company, branch and client, and
 * lets the user choose an amount and a currency to apply. The form stays busy until the request
 * manager reports the form complete; then the first currency is selected and focus goes to the
 * series. Moving forward from the series goes to the folio, and moving forward from the folio asks
 * the server for the client, amount and balance, with the full balance proposed as the amount. On
 * close, CerroVentana carries the chosen values only if Aceptar passed its checks, otherwise a
 * null sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupSaldoFacturaNotaCredito : Popup
    {
        /// <summary>
        /// Raised on every close. After a valid accept the sender is an object array of amount
        /// text, client key, upper-cased series, folio as Int64 and currency id; otherwise it is
        /// null.
        /// </summary>
        public event EventHandler CerroVentana;

        #region Locales
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Client key taken from the server reply, separate from _idCliente, which is only sent as
        /// a lookup parameter.
        /// </summary>
        private int _claveCliente;
        private int _idCliente;
        /// <summary>
        /// Set only when Aceptar passes every check; the Closed handler reads it to choose between
        /// the values and null.
        /// </summary>
        private Boolean _esAceptar;
        #endregion 

        public PopupSaldoFacturaNotaCredito(int idEmpresa, int idSucursal, int idCliente)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCliente = idCliente;
            this.Loaded += new RoutedEventHandler(PopupSaldoFacturaNotaCredito_Loaded);
            txtFolio.OnControlAdelante += (s, a) =>
            {
                ObtenerDatosFactura();
            };
            this.Closed += new EventHandler(PopupSaldoFacturaNotaCredito_Closed);
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            btnAceptar.Boton_Click += (s, a) =>
            {
                // A blank client means no lookup has succeeded; a balance of exactly "0.00", as
                // formatted by ObtenerDatosFactura, means nothing is owed.
                if (string.IsNullOrEmpty(txtCliente.Text) || txtSaldo.Text == "0.00")
                {
                    CajaAlerta.Mostrar("No hay nada que aplicar, verifique.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        txtFolio.Foco();
                    });
                }
                else if (cboMoneda.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de seleccionar una Moneda.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        cboMoneda.Foco();
                    });
                }
                else
                {
                    // txtSaldo holds grouped text such as "1,500.50", while txtAplicar starts as
                    // the plain value "1500.5" and may be edited.
                    decimal saldo = Decimal.Parse(txtSaldo.Text);
                    decimal importeAplicar = Decimal.Parse(txtAplicar.Text);
                    if (importeAplicar > saldo)
                    {
                        CajaAlerta.Mostrar("El importe a aplicar es mayor que el saldo de la Factura, verifique.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            txtAplicar.Foco();
                        });
                    }
                    else
                    {
                        _esAceptar = true;
                        this.Close();
                    }
                }
                
            };
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            busy.IsBusy = true;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            // Runs when the form's requests finish, ending the busy state set in the constructor
            // and making the first currency the default.
            cboMoneda.SelectedId = (int)cboMoneda.ObtenerPrimerId();
            txtSerie.Foco(500);
        }

        void PopupSaldoFacturaNotaCredito_Closed(object sender, EventArgs e)
        {
            // The folio is parsed again here, so it must still be numeric when the popup closes
            // after an accept.
            CerroVentana(_esAceptar ? new object[] { txtAplicar.Text, _claveCliente, txtSerie.Text.ToUpper(), Int64.Parse(txtFolio.Text), cboMoneda.SelectedId } : null, new EventArgs());
        }

        private void PopupSaldoFacturaNotaCredito_Loaded(object sender, RoutedEventArgs e)
        {
            txtSerie.Foco(500);
            txtSerie.OnControlAdelante += (s, a) => 
            {
                txtFolio.Foco();
            };
        }

        private void ObtenerDatosFactura()
        {
            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }
            else if (Int64.Parse(txtFolio.Text) == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolio.Foco(2);
                });
                return;
            }
            busy.IsBusy = true;
            AjaxRequest requestSaldoFactura = new AjaxRequest();
            requestSaldoFactura.Uri = "CuentasPorCobrar/ObtenerSaldoFactura";
            requestSaldoFactura.Params = new Dictionary<string, object>
                {
                    { "empresa", _idEmpresa },
                    { "sucursal", _idSucursal },
                    { "serie", txtSerie.Text },
                    { "folio", txtFolio.Text },
                    { "idCliente", _idCliente}
                };
            requestSaldoFactura.AjaxResponse += (s, a) =>
                {
                    busy.IsBusy = false;
                    ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (serverResult.success)
                    {
                        // The reply message is split on pipes as balance|amount|client key|client
                        // name. For "1500.5|2000|17|X" the balance shows "1,500.50", the amount
                        // shows "2,000.00" and the amount to apply defaults to "1500.5".
                        decimal saldo = Decimal.Parse(serverResult.message.Split('|')[0]);
                        decimal importe = Decimal.Parse(serverResult.message.Split('|')[1]);
                        _claveCliente = Int32.Parse(serverResult.message.Split('|')[2]);
                        txtCliente.Text = serverResult.message.Split('|')[3];
                        txtImporte.Text = importe.ToString("#,##0.00");
                        txtSaldo.Text = saldo.ToString("#,##0.00");
                        txtAplicar.Text = saldo.ToString();
                        txtAplicar.Foco();
                    }
                    else
                    {
                        // On failure the fields are cleared, so Aceptar refuses to close until a
                        // lookup succeeds.
                        txtImporte.Text = "";
                        txtSaldo.Text = "";
                        txtAplicar.Text = "";
                        txtCliente.Text = "";
                        CajaAlerta.Mostrar(serverResult.message, enumTipoAlerta.Informacion);
                    }
                };
            requestSaldoFactura.Request();
        }
    }
}
