/*
 * Shows a popup that collects an email's subject, body and recipients, prefilled from the
 * constructor arguments, and reports the outcome through CerroVentana after closing. Send checks
 * that all three fields are filled before closing; Cancel closes without any check; subscribers
 * tell the two apart by the event's sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupEditarCorreoTablero : Popup
    {
        /// <summary>
        /// Raised after the popup closes. The sender carries the result instead of the popup: null
        /// on cancel, or an object array on send.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupEditarCorreoTablero(string asunto, string correo, string correos)
        {
            InitializeComponent();
            this.txtAsunto.Text = asunto;
            this.txtCorreo.Text = correo;
            this.txtCorreos.Text = correos;
            this.txtAsunto.Foco(50);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnEnviar.Boton_Click += new EventHandler(btnEnviar_Boton_Click);
        }

        private void btnEnviar_Boton_Click(object sender, EventArgs e)
        {
            // Fields are checked in order subject, body, recipients. Only the first empty one is
            // reported, and dismissing its alert puts focus back on that field.
            if (string.IsNullOrEmpty(this.txtAsunto.Text))
                CajaAlerta.Mostrar("Debe de indicar el Asunto.", enumTipoAlerta.Alert, enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) => { this.txtAsunto.Foco(150);}));
            else if (string.IsNullOrEmpty(this.txtCorreo.Text))
                CajaAlerta.Mostrar("Debe de indicar el Cuerpo del correo.", enumTipoAlerta.Alert, enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) => { this.txtCorreo.Foco(150); }));
            else if (string.IsNullOrEmpty(this.txtCorreos.Text))
                CajaAlerta.Mostrar("Debe de indicar el o los destinatarios del correo.", enumTipoAlerta.Alert, enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) => { this.txtCorreos.Foco(150); }));
            else
            {
                base.Close();
                // The sender array always holds subject at index 0, body at 1 and recipients at 2,
                // so a subscriber can cast and index it in that order.
                CerroVentana(new object[] { this.txtAsunto.Text, this.txtCorreo.Text, this.txtCorreos.Text }, new EventArgs());
            }
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            base.Close();
            // A null sender is how subscribers recognise a cancellation.
            this.CerroVentana(null, new EventArgs());
        }
    }
}
