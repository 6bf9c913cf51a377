/*
 * Popup that asks for an amount, prefilled with the given value, and reports it through
 * CerroVentana as the sender: the parsed decimal on Accept, or null on Cancel. Both buttons close
 * the popup before raising the event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCorteCajaImporteUsado : VelleLio.Silverlight.Controls.Popup
    {
        public PopupCorteCajaImporteUsado(decimal importe = 0)
        {
            InitializeComponent();
            txtImporte.Text = importe.ToString();
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            txtImporte.Foco(50);
        }

        /// <summary>
        /// An empty box shows an alert and keeps the popup open; otherwise the text is parsed as
        /// decimal and sent.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtImporte.Text))
            {
                Close();
                CerroVentana(decimal.Parse(txtImporte.Text), new EventArgs());
            }
            else               
                CajaAlerta.Mostrar("Debe de indicar el importe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtImporte.Foco(50); });
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            CerroVentana(null, new EventArgs());
        }       

        public event System.EventHandler CerroVentana;
    }
}
