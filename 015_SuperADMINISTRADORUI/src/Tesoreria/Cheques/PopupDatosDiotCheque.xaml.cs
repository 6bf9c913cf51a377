/*
 * Lets the user enter or edit a cheque's tax breakdown: invoice, taxed subtotal, IVA, withheld ISR
 * and IVA, zero-rate subtotal and exempt subtotal. The figures are recomputed into a net total and
 * "general" columns as fields are completed. The constructor keeps the Cheque and wires the
 * buttons and field-advance events. The Loaded handler fills the fields from that Cheque and wires
 * Closed and LostFocus. Each field handler rewrites txtTotal and then calls the Suma* helpers,
 * which read txtTotal, so it must be updated first. On close, CerroPopup receives either a
 * pipe-delimited string as its sender or an empty string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class PopupDatosDiotCheque : Popup
    {
        /// <summary>
        /// Only btnProceder sets this; the Closed handler reads it to choose between the data
        /// string and an empty string.
        /// </summary>
        bool SelAceptar;
        public event EventHandler CerroPopup;
        /// <summary>
        /// The constructor replaces this initial instance with its argument, and only the Loaded
        /// handler reads it.
        /// </summary>
        Cheque c = new Cheque();
        public PopupDatosDiotCheque(Cheque _c)
        {
            InitializeComponent();
            c = _c;
            this.Loaded += new RoutedEventHandler(PopupDatosDiot_Loaded);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            txtSubtotal.OnControlAdelante += new EventHandler(txtSubtotal_OnControlAdelante);
            txtIva.OnControlAdelante += new EventHandler(txtIva_OnControlAdelante);
            txtIvaIsrRet.OnControlAdelante += new EventHandler(txtIvaIsrRet_OnControlAdelante);
            txtIvaRet.OnControlAdelante += new EventHandler(txtIvaRet_OnControlAdelante);
            txtSubtotalExento.OnControlAdelante += new EventHandler(txtSubtotalExento_OnControlAdelante);
            txtSubtotalTasa0.OnControlAdelante += new EventHandler(txtSubtotalTasa0_OnControlAdelante);
        }

        private void txtIvaRet_OnControlAdelante(Object sender, EventArgs e)
        {
            // Net total is subtotal plus IVA minus both withholdings, so 1000 + 160 - 100 - 106.67
            // gives "953.33". The "#,##0.00" format adds group separators, such as "1,160.00",
            // which decimal.Parse's default number style still accepts later in SumaTotales.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(String.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) - decimal.Parse(String.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            // Mirrors the withheld value into the general column before the totals are refreshed.
            txtIvaRetGen.Text = txtIvaRet.Text;
            SumaSubtotales();
            SumaTotales();
        }
        private void txtIvaIsrRet_OnControlAdelante(Object sender, EventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(String.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) - decimal.Parse(String.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            txtIvaIsrRetGen.Text = txtIvaIsrRet.Text;
            SumaSubtotales();
            SumaTotales();
        }
        public void SumaSubtotales()
        {
            // Adds the taxed, zero-rate and exempt subtotals. Empty fields count as 0, and the
            // result is left unformatted.
            txtSubtotalGeneral.Text  = (decimal.Parse(String.IsNullOrEmpty(txtSubtotal.Text) ? "0" : txtSubtotal.Text) + decimal.Parse(String.IsNullOrEmpty(txtSubtotalTasa0.Text) ? "0" : txtSubtotalTasa0.Text) + decimal.Parse(String.IsNullOrEmpty(txtSubtotalExento.Text) ? "0" : txtSubtotalExento.Text)).ToString();
        }
        public void SumaIvas()
        {
            // Only one IVA field exists, so the general IVA is just that value, normalized through
            // decimal.
            txtlvaGeneral.Text = decimal.Parse(String.IsNullOrEmpty(txtIva.Text) ? "0" : txtIva.Text).ToString();
        }
        public void SumaTotales()
        {
            // Grand total is net total plus the zero-rate and exempt totals, so 953.33 + 200 + 50
            // gives 1203.33.
            txtTotalGeneral.Text = (decimal.Parse(String.IsNullOrEmpty(txtTotal.Text) ? "0" : txtTotal.Text) + decimal.Parse(String.IsNullOrEmpty(txtTotalTasa0.Text) ? "0" : txtTotalTasa0.Text) + decimal.Parse(String.IsNullOrEmpty(txtTotalExento.Text) ? "0" : txtTotalExento.Text)).ToString();
        }
        private void txtSubtotalTasa0_OnControlAdelante(Object sender, EventArgs e)
        {
                // This total column simply mirrors the subtotal, with nothing added or withheld
                // for it.
                txtTotalTasa0.Text = txtSubtotalTasa0.Text;
                SumaSubtotales();
            SumaTotales();
        }

        private void txtSubtotalExento_OnControlAdelante(Object sender, EventArgs e)
        {
                txtTotalExento.Text = txtSubtotalExento.Text;
                SumaSubtotales();
            SumaTotales();
        }

        void txtSubtotal_OnControlAdelante(object sender, EventArgs e) 
        {
            if (!String.IsNullOrEmpty(txtSubtotal.Text))
            {
                // IVA is suggested only when it is empty or spelled as one of these exact zeros.
                // Any other value typed by the user, including another spelling of zero, is kept.
                if (String.IsNullOrEmpty(txtIva.Text) || txtIva.Text == "0" || txtIva.Text == "0.00" || txtIva.Text == "0.0000")
                {
                    // 1000 * 0.16 gives 160.00. Totals are not refreshed here; the IVA and
                    // subtotal LostFocus handlers do that.
                    txtIva.Text = (decimal.Parse(txtSubtotal.Text) * decimal.Parse("0.16")).ToString();
                }
            }
        }

        private void btnParametros_Boton_Click(object sender, EventArgs e)
        {
        }
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // Must be set before Close() so that PopupCostos_Closed, running on close, sees the
            // accept choice.
            SelAceptar = true;
            Close();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        void PopupDatosDiot_Loaded(object sender, RoutedEventArgs e)
        {
            // These subscriptions are made on Loaded rather than in the constructor, alongside the
            // field filling.
            this.Closed +=new EventHandler(PopupCostos_Closed);
            txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
            txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
            
            txtFactura.Text = c.Factura;
            // Amounts of zero or less leave their field empty instead of showing 0.
            if (c.SubtotalGrabado > 0) txtSubtotal.Text = c.SubtotalGrabado.ToString();
            if (c.IvaGrabado > 0) txtIva.Text = c.IvaGrabado.ToString();
            // The total is derived from the stored amounts, so 1000 + 160 - 100 - 106.67 gives
            // 953.33, unformatted.
            if ((c.SubtotalGrabado + c.IvaGrabado) > 0) txtTotal.Text = (c.SubtotalGrabado + c.IvaGrabado - c.IsrRetenido - c.IvaRetenido).ToString();
            if (c.IsrRetenido > 0) txtIvaIsrRet.Text = c.IsrRetenido.ToString();
            if (c.IvaRetenido > 0) txtIvaRet.Text = c.IvaRetenido.ToString();
            if (c.SubtotalExento > 0) txtTotalExento.Text = c.SubtotalExento.ToString();
            if (c.SubtotalTasa0 > 0) txtSubtotalTasa0.Text = c.SubtotalTasa0.ToString();
            if (c.SubtotalTasa0 > 0) txtTotalTasa0.Text = c.SubtotalTasa0.ToString();
            if (c.SubtotalExento > 0) txtSubtotalExento.Text = c.SubtotalExento.ToString();
            if (c.SubtotalExento > 0) txtTotalExento.Text = c.SubtotalExento.ToString();

            // Recomputes the general columns from the values just loaded, because no field event
            // fires during filling.
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
            txtFactura.Foco(1);
        }

        void txtIva_OnControlAdelante(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtIva.Text) && String.IsNullOrEmpty(txtSubtotal.Text))
            {
                    // Back-computes the subtotal from the IVA only when the subtotal is empty, so
                    // 160 / 0.16 gives "1,000.00".
                    txtSubtotal.Text = (decimal.Parse(txtIva.Text) / decimal.Parse("0.16")).ToString("#,##0.00");
            }
            // Subtracts the withholdings in the reverse order of the other handlers, with the same
            // result.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            // Repeats the net-total calculation when focus leaves, so the totals also refresh when
            // the user clicks away instead of advancing.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        void PopupCostos_Closed(object sender, EventArgs e)
        {
            // The string order is invoice, subtotal, IVA, withheld IVA, withheld ISR, zero-rate
            // subtotal, exempt subtotal and total, so listeners must split on '|' in that order.
            // The sender is this string, not the popup.
            if (SelAceptar)
            {
                if (CerroPopup != null)
                    CerroPopup(txtFactura.Text + "|" + txtSubtotal.Text + "|" + txtIva.Text + "|" + txtIvaRet.Text + "|" + txtIvaIsrRet.Text + "|" + txtSubtotalTasa0.Text + "|" + txtSubtotalExento.Text + "|" + txtTotal.Text, new EventArgs());
            }
            else if (CerroPopup != null)
                CerroPopup("", new EventArgs());
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
        }
        private void fieldset1_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
