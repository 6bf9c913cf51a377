/*
 * Lets the user edit the tax breakdown of one payables detail line and hands the edited figures to
 * subscribers when the popup closes. On load, the fields are filled from the MovimientoCXPDetalle
 * given to the constructor, and the general subtotal, IVA and total fields are recomputed. Moving
 * forward from an input field, or leaving the subtotal or IVA field, runs a handler. That handler
 * recomputes the row total (subtotal plus IVA minus both retentions), copies values into the
 * summary fields and runs the summing helpers again. The proceed button sets a flag before
 * closing, and the Closed handler reads it to choose what string it sends through CerroPopup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base.Messages;




namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupDatosIva : Popup
    {
        /// <summary>
        /// Set only by the proceed button. The Closed handler reads it to choose between sending
        /// the field values and sending an empty string.
        /// </summary>
        private bool SelAceptar;
        /// <summary>
        /// Backing delegate for CerroPopup. It is invoked directly in the Closed handler, with a
        /// string passed as the sender instead of the popup.
        /// </summary>
        private EventHandler ltx;
        /// <summary>
        /// Holds the detail given to the constructor. The Loaded handler casts it back to
        /// MovimientoCXPDetalle for each field it fills.
        /// </summary>
        private object g = new object();
        public event EventHandler CerroPopup
        {
            add { ltx += value; }
            remove { ltx -= value; }
        }
     
        /// <summary>
        /// Only wires events here; the detail's values reach the fields later, in the Loaded
        /// handler.
        /// </summary>
        public PopupDatosIva(MovimientoCXPDetalle _g)
        {
            InitializeComponent();
            g = _g;
            Loaded += PopupDatosDiot_Loaded;

            btnProceder.Boton_Click += btnProceder_Boton_Click;
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;

            txtSubtotal.OnControlAdelante += txtSubtotal_OnControlAdelante;
            txtIva.OnControlAdelante += txtIva_OnControlAdelante;
            txtIvaIsrRet.OnControlAdelante += txtIvaIsrRet_OnControlAdelante;
            txtIvaRet.OnControlAdelante += txtIvaRet_OnControlAdelante;
            txtSubtotalExento.OnControlAdelante += txtSubtotalExento_OnControlAdelante; 
            txtSubtotalTasa0.OnControlAdelante += txtSubtotalTasa0_OnControlAdelante;


        }

        void txtIvaRet_OnControlAdelante(object sender, EventArgs e)
        {
            // Empty fields count as zero. Example: subtotal 1000, IVA 160, ISR retention 100 and
            // IVA retention 106.67 give 953.33.
            txtTotal.Text = (
                     ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0))
                        - (decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text))
                        - (decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text))
                        ).ToString("#,##0.00");

            // Copies the retention into its summary-row field.
            txtIvaRetGen.Text = txtIvaRet.Text; 

            SumaSubtotales();
            SumaTotales();
        }

        void txtIvaIsrRet_OnControlAdelante(object sender, EventArgs e)
        {
            txtTotal.Text = (
                    ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0)) 
                        - (decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text))
                        - (decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text))
                        ).ToString("#,##0.00");
            txtIvaIsrRetGen.Text = txtIvaIsrRet.Text; 
             
           
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// Adds the taxed, tasa 0 and exempt subtotals, with empty fields counted as zero. The
        /// result uses the default decimal format with no thousands separator, so 1000 + 200 + 50
        /// shows as "1250".
        /// </summary>
        public void SumaSubtotales()
        {
            txtSubtotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtSubtotal.Text) ? "0" : txtSubtotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalTasa0.Text) ? "0" : txtSubtotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalExento.Text) ? "0" : txtSubtotalExento.Text)).ToString();
            
        }

        /// <summary>
        /// The general IVA is just the single IVA field, with empty treated as zero.
        /// </summary>
        public void SumaIvas()
        {
            txtlvaGeneral.Text = decimal.Parse(string.IsNullOrEmpty(txtIva.Text) ? "0" : txtIva.Text).ToString();
        }

        /// <summary>
        /// Reads the three total fields, so callers run it only after updating txtTotal,
        /// txtTotalTasa0 or txtTotalExento.
        /// </summary>
        public void SumaTotales()
        {
            

            txtTotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtTotal.Text) ? "0" : txtTotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalTasa0.Text) ? "0" : txtTotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalExento.Text) ? "0" : txtTotalExento.Text)).ToString();
        }

        void txtSubtotalTasa0_OnControlAdelante(object sender, EventArgs e)
        {
            // The code treats the tasa 0 total as equal to its subtotal, with nothing added or
            // withheld.
            txtTotalTasa0.Text = txtSubtotalTasa0.Text;
            SumaSubtotales();
            SumaTotales();
        }

        void txtSubtotalExento_OnControlAdelante(object sender, EventArgs e)
        {
            txtTotalExento.Text = txtSubtotalExento.Text; 
            SumaSubtotales();
            SumaTotales();
        }

        void txtSubtotal_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSubtotal.Text))
            {
                // Fills IVA at 16% only when the IVA field is empty or one of these zero
                // spellings, so an IVA the user typed is kept. Example: subtotal 1000 gives
                // 160.00.
                if (string.IsNullOrEmpty(txtIva.Text) || txtIva.Text == "0" || txtIva.Text == "0.00" || txtIva.Text == "0.0000")
                {
                    txtIva.Text = (decimal.Parse(txtSubtotal.Text) * decimal.Parse("0.16")).ToString();
                }
            }
            txtTotal.Text = (
                             ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0))
                                - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)
                            ).ToString("#,##0.00");
        }

        private void btnParametros_Boton_Click(object sender, EventArgs e)
        {

        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // Must be set before Close, because the Closed handler decides what to report from
            // this flag.
            SelAceptar = true;
            Close();
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }


        void PopupDatosDiot_Loaded(object sender, RoutedEventArgs e)
        {
            Closed += PopupCostos_Closed;

            txtSubtotal.LostFocus += txtSubtotal_LostFocus;
            txtIva.LostFocus += txtIva_LostFocus;

            // Fields are filled from the detail here, not in the constructor.
            txtSubtotal.Text = ((MovimientoCXPDetalle)g).SubtotalGrabado.ToString();
            txtIva.Text = ((MovimientoCXPDetalle)g).IvaGrabado.ToString();
            // Same formula as the edit handlers: taxed subtotal plus IVA minus IVA retention minus
            // ISR retention.
            txtTotal.Text = (((MovimientoCXPDetalle)g).SubtotalGrabado + ((MovimientoCXPDetalle)g).IvaGrabado - ((MovimientoCXPDetalle)g).IvaRetenido - ((MovimientoCXPDetalle)g).IsrRetenido).ToString();
            txtIvaIsrRet.Text = ((MovimientoCXPDetalle)g).IsrRetenido.ToString();
            txtIvaRet.Text = ((MovimientoCXPDetalle)g).IvaRetenido.ToString();
            txtTotalExento.Text = ((MovimientoCXPDetalle)g).SubtotalExento.ToString();
            txtSubtotalTasa0.Text = ((MovimientoCXPDetalle)g).SubtotalTasa0.ToString();
            txtTotalTasa0.Text = txtSubtotalTasa0.Text;
            // The exempt subtotal input is filled only for a positive amount, while the exempt
            // total above is always set from the detail.
            if (((MovimientoCXPDetalle)g).SubtotalExento > 0)
            {
                txtSubtotalExento.Text = ((MovimientoCXPDetalle)g).SubtotalExento.ToString();
                txtTotalExento.Text = txtSubtotalExento.Text;
            }
            // Run after every field is filled, because each helper reads the fields set above.
            SumaSubtotales();
            SumaIvas();
            SumaTotales();  


            txtSubtotal.Foco(1);
        }

        void txtIva_OnControlAdelante(object sender, EventArgs e)
        {
            // Works the other way round: when only IVA is given, it derives the subtotal at 16%,
            // so IVA 160 gives "1,000.00".
            if (!string.IsNullOrEmpty(txtIva.Text) && string.IsNullOrEmpty(txtSubtotal.Text))
            {
                txtSubtotal.Text = (decimal.Parse(txtIva.Text) / decimal.Parse("0.16")).ToString("#,##0.00");
            }
            txtTotal.Text = (
                             ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0)) 
                                - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)
                            ).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        /// <summary>
        /// Repeats the total calculation whenever focus leaves the IVA field, separately from the
        /// forward event.
        /// </summary>
        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = (
                            ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0))
                                - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)
                        ).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        /// <summary>
        /// Same recalculation as the IVA LostFocus handler, here for the subtotal field.
        /// </summary>
        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = (
                         ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0))
                            - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)
                    ).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        void PopupCostos_Closed(object sender, EventArgs e)
        {


            if (SelAceptar)
            {

                // Sends seven field values joined by "|" in this fixed order: subtotal, IVA, ISR
                // retention, IVA retention, tasa 0 subtotal, exempt subtotal, total. Subscribers
                // must split the string in that order.
                if (ltx != null)
                    ltx(txtSubtotal.Text + "|" + txtIva.Text + "|" + txtIvaIsrRet.Text + "|" + txtIvaRet.Text + "|" + txtSubtotalTasa0.Text + "|" + txtSubtotalExento.Text + "|" + txtTotal.Text, new EventArgs());
            }
            else
            {
                // Any close without proceeding sends an empty string, which lets subscribers tell
                // that nothing was accepted.
                if (ltx != null)
                    ltx("", new EventArgs());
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
