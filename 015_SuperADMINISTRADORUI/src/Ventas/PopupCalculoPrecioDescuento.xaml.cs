/*
 * Works out the discount percentage that brings a sale's subtotal down to a value the user wants.
 * The constructor stores and shows the normal subtotal. Moving forward from the desired-subtotal
 * box computes the percentage. Accept closes and raises CerroVentana with the parsed discount as
 * sender; cancel raises it with null.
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
    public partial class PopupCalculoPrecioDescuento : Popup
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PopupCalculoPrecioDescuento(decimal subtotalNormal)
        {
            InitializeComponent();
            _subtotalNormal = subtotalNormal;
            txtSubtotalNormal.Text = subtotalNormal.ToString("#,##0.00");

            txtSubtotalDeseado.OnControlAdelante += txtSubtotalDeseado_OnControlAdelante;

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();

                if (CerroVentana != null)
                    CerroVentana(null, new EventArgs());
            };

            // The popup closes before notifying, and the discount is parsed from its displayed
            // text.
            btnAceptar.Boton_Click += (s, a) =>
            {
                this.Close();

                if (CerroVentana != null)
                    CerroVentana(decimal.Parse(txtDescuento.Text), new EventArgs());
            };
            
            txtSubtotalDeseado.Foco();
        }

        #region # Eventos

        public event EventHandler CerroVentana;

        #endregion

        #region # Eventos del control

        private void txtSubtotalDeseado_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSubtotalDeseado.Text))
            {
                decimal subtotalDeseado = decimal.Parse(txtSubtotalDeseado.Text);
                // With a normal subtotal of 200 and a desired one of 150: 150*100/200 = 75, so the
                // discount is 25, shown as "25.0000".
                decimal descuento = 100 - (subtotalDeseado * 100 / _subtotalNormal);

                // A desired value above normal would give a negative discount (250 against 200
                // gives -25), so the discount is set to 0.00 instead.
                if (subtotalDeseado > _subtotalNormal)
                {
                    txtSubtotalDeseado.Text = subtotalDeseado.ToString();
                    txtDescuento.Text = "0.00";
                    return;
                }

                txtDescuento.Text = descuento.ToString("0.0000");
            }
        }

        #endregion

        #region # Variables Globales

        /// <summary>
        /// The normal subtotal, set once in the constructor and used as the divisor for every
        /// calculation.
        /// </summary>
        decimal _subtotalNormal;

        #endregion
    }
}
