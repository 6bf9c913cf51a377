/*
 * Popup that records a prior balance for one sale: Aceptar checks the entered amount, disables
 * both buttons, posts the amount and sale id to the server and closes when the response arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.Parcialidades33
{
    public partial class PopupAsignaSaldoAnterior : Popup
    {
        private long _idVenta = 0;
        public PopupAsignaSaldoAnterior(
            long idVenta)
        {
            InitializeComponent();

            this._idVenta = idVenta;
            
            txtSaldo.Foco(50);

            btnCancelar.Boton_Click += delegate { this.Close(); };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // An empty box and a value of zero or less give the same warning; the text is parsed
            // as decimal only after the empty check.
            if (string.IsNullOrEmpty(txtSaldo.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un importe.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Normal);
                return;
            }
            else
                if (decimal.Parse(txtSaldo.Text) <= 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar un importe.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Normal);
                    return;
                }

            busy.IsBusy = true;

            // Both buttons stay disabled until the response closes the popup, so the request
            // cannot be sent twice or cancelled midway.
            btnAceptar.IsEnabled = this.btnCancelar.IsEnabled = false;

            new AjaxRequest
            {
                Uri = "Ventas/ActualizaSaldoAnteriorFactura",
                Params = new Dictionary<string, object>
                {
                    { "saldoanterior", txtSaldo.Text},
                    { "idVenta", this._idVenta},
                },
                AjaxResponse = delegate (object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    this.Close();
                },
            }.Request();
        }
    }
}
