/*
 * Shows a popup that asks for text in txtMotivo and reports the result through the CerroVentana
 * event when it closes. When the popup loads, the button and Closed handlers are attached and the
 * text box gets focus. Aceptar closes the popup only if text was entered, and sets _esAceptar
 * first. Cancelar clears that flag. The Closed handler reads the flag and passes the text to
 * subscribers, or null if the popup was not accepted.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Automation.Peers;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupMarcarSurtido : VelleLio.Silverlight.Controls.Popup
    {
        private bool _esAceptar;
        private Compra compraActual;

        /// <summary>
        /// The purchase is stored before InitializeComponent, and all handlers are attached later
        /// in Loaded.
        /// </summary>
        public PopupMarcarSurtido(Compra comprobanteActual)
        {
            compraActual = comprobanteActual;
            InitializeComponent();
            this.Loaded += PopupObservacionesEnvioImportacion_Loaded;
        }

        /// <summary>
        /// Backing delegate for CerroVentana; it is invoked only from the Closed handler.
        /// </summary>
        private event EventHandler lvm;
        /// <summary>
        /// Manejador de eventos para cuando se cierra la ventana
        /// </summary>
        public event EventHandler CerroVentana
        {
            add
            {
                lvm += value;
            }
            remove
            {
                lvm -= value;
            }
        }

        private void PopupObservacionesEnvioImportacion_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnCancelar.Boton_Click += new System.EventHandler(this.btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new System.EventHandler(this.btnAceptar_Boton_Click);
            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
            this.txtMotivo.Foco(100);
        }

        private void btnAceptar_Boton_Click(object sender, System.EventArgs e)
        {
            // Null or empty text keeps the popup open, and the alert's callback puts focus back on
            // the text box.
            if (!string.IsNullOrEmpty(this.txtMotivo.Text))
            {
                _esAceptar = true;
                this.Close();
            }
            else
                CajaAlerta.Mostrar("Debe Capturar la factura Proveedor con la que remplazara la anterior.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Normal, (s, ee) => 
                {                       
                    this.txtMotivo.Foco(1);
                });
        }

        private void btnCancelar_Boton_Click(object sender, System.EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            // The entered text arrives as the sender argument; any close without a prior
            // successful Aceptar sends null.
            if (lvm != null)
            {
                if (_esAceptar == true)
                {
                    lvm(this.txtMotivo.Text, new EventArgs());
                }
                else
                {
                    lvm(null, new EventArgs());
                }
            }
        }


    }
}
