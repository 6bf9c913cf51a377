/*
 * A popup that lets the user review and edit the amounts of a bank interest record: subtotals,
 * IVA, retentions and totals. It fills its text boxes from an InteresBancario when loaded. It
 * recomputes the totals whenever the user moves forward out of a field or leaves the subtotal or
 * IVA box. The Proceder button sets SelAceptar before closing, and the Closed handler reads that
 * flag to decide what CerroPopup carries: the field values joined with '|', or an empty string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupDatosDiotInteres : Popup
    {
        /// <summary>
        /// Only Proceder sets this, and only after a factura is entered; PopupCostos_Closed reads
        /// it to choose between sending the captured values or "".
        /// </summary>
        Boolean SelAceptar = false;
        /// <summary>
        /// The constructor replaces this default with its argument, and the popup only reads it, in
        /// Loaded, to fill the fields.
        /// </summary>
        InteresBancario Interes = new InteresBancario();
        /// <summary>
        /// The sender passed to subscribers is a string, not the popup: either the pipe-joined
        /// field values or "" when the popup closed without accepting.
        /// </summary>
        public event EventHandler CerroPopup;

        /// <summary>
        /// Only the buttons and the forward-navigation handlers are wired here; the Closed and
        /// LostFocus handlers are attached later, in Loaded.
        /// </summary>
        public PopupDatosDiotInteres(InteresBancario _interes)
        {
            InitializeComponent();
            Interes = _interes;
            
            
            Loaded += new RoutedEventHandler(PopupDatosDiot_Loaded);
            btnProceder.Boton_Click += new System.EventHandler(btnProceder_Boton_Click);
            btnCancelar.Boton_Click += new System.EventHandler(btnCancelar_Boton_Click);
            txtSubtotal.OnControlAdelante += new System.EventHandler(txtSubtotal_OnControlAdelante);
            txtIva.OnControlAdelante += new System.EventHandler(txtIva_OnControlAdelante);
            txtIvaRet.OnControlAdelante += new System.EventHandler(txtIvaRet_OnControlAdelante);
            txtIvaIsrRet.OnControlAdelante += new System.EventHandler(txtIvaIsrRet_OnControlAdelante);
            txtSubtotalExento.OnControlAdelante += new System.EventHandler(txtSubtotalExento_OnControlAdelante);
            txtSubtotalTasa0.OnControlAdelante += new System.EventHandler(txtSubtotalTasa0_OnControlAdelante);
        }

        void txtIvaRet_OnControlAdelante(object sender, EventArgs e)
        {
            // Total = subtotal + IVA − ISR retained − IVA retained, with blank fields counted as
            // zero; e.g. 1000 + 160 − 100 − 106.67 = 953.33, formatted with two decimals and
            // grouping in the current culture.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(String.IsNullOrEmpty(this.txtIvaIsrRet.Text) ? "0" : this.txtIvaIsrRet.Text) - decimal.Parse(String.IsNullOrEmpty(this.txtIvaRet.Text) ? "0" : this.txtIvaRet.Text)).ToString("#,##0.00");

            // Mirrors the retained IVA into its general summary box before the general sums are
            // refreshed.
            txtIvaRetGen.Text = txtIvaRet.Text;
            this.SumaSubtotales();
            this.SumaTotales();
        }
        void txtIvaIsrRet_OnControlAdelante(object sender, EventArgs e)
        {
            // Same total formula as the retained-IVA handler; here the ISR retention is mirrored
            // into its general box.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(String.IsNullOrEmpty(this.txtIvaIsrRet.Text) ? "0" : this.txtIvaIsrRet.Text) - decimal.Parse(String.IsNullOrEmpty(this.txtIvaRet.Text) ? "0" : this.txtIvaRet.Text)).ToString("#,##0.00");

            txtIvaIsrRetGen.Text = txtIvaIsrRet.Text;
            this.SumaSubtotales();
            this.SumaTotales();
        }

        public void SumaSubtotales()
        {
            // Adds the taxed, rate-zero and exempt subtotals, with blanks as zero; e.g. 1000 + 200
            // + 50 = 1250, written without formatting.
            txtSubtotalGeneral.Text = (decimal.Parse(String.IsNullOrEmpty(this.txtSubtotal.Text) ? "0" : this.txtSubtotal.Text) + decimal.Parse(String.IsNullOrEmpty(this.txtSubtotalTasa0.Text) ? "0" : this.txtSubtotalTasa0.Text) + decimal.Parse(String.IsNullOrEmpty(this.txtSubtotalExento.Text) ? "0" : this.txtSubtotalExento.Text)).ToString();
        }
        public void SumaIvas()
        {
            // Only the single IVA field feeds the general IVA box, so this echoes its parsed
            // value.
            txtlvaGeneral.Text = decimal.Parse(String.IsNullOrEmpty(this.txtIva.Text) ? "0" : this.txtIva.Text).ToString();
        }
        public void SumaTotales()
        {
            // Rate-zero and exempt totals are copies of their subtotals, so e.g. 953.33 + 200 + 50
            // = 1203.33.
            txtTotalGeneral.Text = (decimal.Parse(String.IsNullOrEmpty(this.txtTotal.Text) ? "0" : this.txtTotal.Text) + decimal.Parse(String.IsNullOrEmpty(this.txtTotalTasa0.Text) ? "0" : this.txtTotalTasa0.Text) + decimal.Parse(String.IsNullOrEmpty(this.txtTotalExento.Text) ? "0" : this.txtTotalExento.Text)).ToString();
        }
        void txtSubtotalTasa0_OnControlAdelante(object sender, EventArgs e)
        {
            // Rate-zero and exempt amounts carry no IVA or retention, so their totals simply equal
            // their subtotals.
            txtTotalTasa0.Text = this.txtSubtotalTasa0.Text;
            this.SumaSubtotales();
            this.SumaTotales();
        }

        void txtSubtotalExento_OnControlAdelante(object sender, EventArgs e)
        {
            txtTotalExento.Text = this.txtSubtotalExento.Text;
            this.SumaSubtotales();
            this.SumaTotales();
        }

        void txtSubtotal_OnControlAdelante(object sender, EventArgs e)
        {
            // When a subtotal is entered and IVA is blank or one of these zero strings, IVA is
            // filled as 16% of it; e.g. 1000 × 0.16 = 160.00. Unlike the other handlers, this one
            // leaves the general sums to the LostFocus handler.
            if (!String.IsNullOrEmpty(txtSubtotal.Text))
            {
                if (String.IsNullOrEmpty(txtIva.Text) || this.txtIva.Text == "0" || this.txtIva.Text == "0.00" || this.txtIva.Text == "0.0000")
                {
                    txtIva.Text = (decimal.Parse(txtSubtotal.Text) * decimal.Parse("0.16")).ToString();
                }
            }
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");


        }

        private void btnParametros_Boton_Click(object sender, EventArgs e)
        {
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // Closing as accepted requires a factura; otherwise an alert is shown and its callback
            // puts focus back on the factura field.
            if (!String.IsNullOrEmpty(txtFactura.Text))
            {
                SelAceptar = true;
                Close();
            }
            else
            {            
                CajaAlerta.Mostrar("debe de capturar la Factura.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.EjecutarPrimero,
                    (ss, aa) => { txtFactura.Foco(); });
            }
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        void PopupDatosDiot_Loaded(object sender, RoutedEventArgs e)
        {
            // These handlers are attached every time Loaded fires.
            Closed += new System.EventHandler(PopupCostos_Closed);
            txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
            txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);

            txtFactura.Text = Interes.Factura;

            txtSubtotal.Text = Interes.SubtotalGrabado.ToString();
            txtIva.Text = Interes.IvaGrabado.ToString();
            // The initial total uses the record's raw values and is left unformatted, unlike the
            // totals the handlers compute later.
            this.txtTotal.Text = (Interes.SubtotalGrabado + Interes.IvaGrabado - Interes.IsrRetenido - Interes.IvaRetenido).ToString();
            this.txtIvaRet.Text = Interes.IvaRetenido.ToString();
            this.txtIvaIsrRet.Text = Interes.IsrRetenido.ToString();
            this.txtTotalExento.Text = Interes.SubtotalExento.ToString();
            // One chained assignment sets both the rate-zero subtotal and its total.
            this.txtTotalTasa0.Text = this.txtSubtotalTasa0.Text = Interes.SubtotalTasa0.ToString();
            
            // The exempt total box was already set above; the exempt subtotal box is filled only
            // when the amount is positive.
            if (Interes.SubtotalExento > 0)
            {
                this.txtSubtotalExento.Text = Interes.SubtotalExento.ToString();
                this.txtTotalExento.Text = this.txtSubtotalExento.Text;
            }

            this.SumaSubtotales();
            this.SumaIvas();
            this.SumaTotales();

            txtFactura.Foco();
        }

        /// <summary>
        /// This is the reverse of the subtotal handler: when IVA is entered and the subtotal is
        /// blank, the subtotal is derived as IVA / 0.16; e.g. 160 gives 1,000.00.
        /// </summary>
        void txtIva_OnControlAdelante(object sender, EventArgs e)
        {
            //aqui se calcula el cobro y el impuesto
            if (!String.IsNullOrEmpty(txtIva.Text) && String.IsNullOrEmpty(txtSubtotal.Text))
            {
                txtSubtotal.Text = (decimal.Parse(txtIva.Text) / decimal.Parse("0.16")).ToString("#,##0.00");
            }

            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            
            this.SumaSubtotales();
            this.SumaIvas();
            this.SumaTotales();
        }

        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            // Applies the same total formula on focus loss, so leaving IVA by mouse or tab also
            // refreshes the totals.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            
            this.SumaSubtotales();
            this.SumaIvas();
            this.SumaTotales();
        }

        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e)
        {
            // Applies the same recompute on focus loss, which also covers the general sums that
            // the subtotal's forward handler skips.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            
            this.SumaSubtotales();
            this.SumaIvas();
            this.SumaTotales();
        }

        void PopupCostos_Closed(object sender, EventArgs e)
        {
            if (SelAceptar == true)
            {
                if (CerroPopup != null)
                {
                    // Fields go in the order factura|subtotal|IVA|ISR retained|IVA
                    // retained|rate-zero|exempt|total, as displayed text, so the total may contain
                    // group separators.
                    CerroPopup(txtFactura.Text + "|" + txtSubtotal.Text + "|" + txtIva.Text +"|"+ this.txtIvaIsrRet.Text + "|" + this.txtIvaRet.Text + "|" + this.txtSubtotalTasa0.Text + "|" + this.txtSubtotalExento.Text + "|" + this.txtTotal.Text, new EventArgs());
                }
            }else{
                if (CerroPopup != null)
                {
                    CerroPopup("", new EventArgs());
                }
            }
        }

        private void cajaTexto2_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void txtTotal_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void txtTotalGeneral_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
