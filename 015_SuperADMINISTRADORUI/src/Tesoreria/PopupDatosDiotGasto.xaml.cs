/*
 * Edits the tax breakdown of one record, which is a Gasto when tipo is 1 and a ComisionBancaria
 * otherwise, inside a popup. On load, the record's invoice, taxed, zero-rate, exempt and
 * non-creditable amounts and its withholdings are copied into text boxes. These are then rolled up
 * into general subtotal, IVA and total boxes, and the field handlers recompute the derived boxes
 * as the user edits. Leaving the invoice box asks the server whether the same supplier invoice
 * exists on another record, and warns if it does. Closing raises CerroPopup with the captured
 * values joined by '|' when Proceder was used, or with an empty string otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupDatosDiotGasto : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Set only by Proceder after the invoice check passes. PopupCostos_Closed reads it to
        /// choose between sending the captured values and sending an empty string.
        /// </summary>
        bool SelAceptar;
        /// <summary>
        /// Subscribers receive the result in the sender argument, not in the EventArgs: either a
        /// pipe-delimited string of ten fields or an empty string.
        /// </summary>
        public event EventHandler CerroPopup;
        /// <summary>
        /// Holds the record being edited. Every use casts it by tipo, so it must be a Gasto when
        /// tipo is 1 and a ComisionBancaria otherwise, or the casts throw InvalidCastException.
        /// </summary>
        object g = new object();
        int tipo = 1;
        /// <summary>
        /// Only stores the record and wires handlers. The boxes are filled later, in
        /// PopupDatosDiot_Loaded, so the record has to carry its values by the time the popup
        /// loads.
        /// </summary>
        public PopupDatosDiotGasto(object _g, int _tipo=1)
        {
            InitializeComponent();
            tipo = _tipo;
            g = _g;
            this.Loaded += new RoutedEventHandler(PopupDatosDiot_Loaded);
            this.btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            txtSubtotal.OnControlAdelante += new EventHandler(txtSubtotal_OnControlAdelante);
            txtFactura.LostFocus += new RoutedEventHandler(txtFactura_LostFocus);
            txtSubtotalNoAcred.OnControlAdelante += new EventHandler(txtSubtotalNoAcred_OnControlAdelante);
            txtIvaNoAcred.OnControlAdelante += new EventHandler(txtIvaNoAcred_OnControlAdelante);
            txtIva.OnControlAdelante += new EventHandler(txtIva_OnControlAdelante);
            txtIvaIsrRet.OnControlAdelante += new EventHandler(txtIvaIsrRet_OnControlAdelante);
            txtIvaRet.OnControlAdelante += new EventHandler(txtIvaRet_OnControlAdelante);
            txtSubtotalExento.OnControlAdelante += new EventHandler(txtSubtotalExento_OnControlAdelante);
            txtSubtotalTasa0.OnControlAdelante += new EventHandler(txtSubtotalTasa0_OnControlAdelante);
        }

        /// <summary>
        /// Runs the duplicate-invoice check when the invoice box loses focus. Nothing is sent when
        /// the box is empty or the record has no Proveedor. The supplier Id, the typed invoice and
        /// the current record's Id go with the request. The check only warns and does not stop
        /// Proceder.
        /// </summary>
        private void txtFactura_LostFocus(object sender, RoutedEventArgs e)
        {
            if (tipo == 1)
            {
                if (!string.IsNullOrEmpty(txtFactura.Text) && ((Gasto)g).Proveedor != null)
                {
                    AjaxRequest request = new AjaxRequest()
                    {
                        Uri = "Tesoreria/BuscarFacturaProveedorGasto",
                        Params = new Dictionary<string, object>()
                    {
                        { "idProveedor", ((Gasto)g).Proveedor.Id.ToString() },
                        { "facturaProveedor", txtFactura.Text },
                        { "idGasto", ((Gasto)g).Id }
                    },
                        AjaxResponse = (s, a) =>
                        {
                            // The answer is parsed as a Gasto. An empty Clave or "0" counts as no
                            // match, and any other value means another record already carries this
                            // invoice.
                            Gasto p = (Gasto)JsonManager.ConvertJsonToObject(typeof(Gasto), a.Result);
                            if (!string.IsNullOrEmpty(p.Clave.ToString()) && p.Clave.ToString() != "0")
                            {
                                // The message reads txtFactura.Text at the moment the response
                                // arrives. It names the matching record by its Empresa, Sucursal
                                // and Clave.
                                string vMensajeFactura = "La factura de proveedor **" + txtFactura.Text + "** ya exise en el gasto  Emp. = " + p.Empresa.Clave + ", Suc. = " + p.Sucursal.Clave + " Clave = " + p.Clave.ToString();
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(vMensajeFactura, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.BotonAceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                            }
                        }
                    };
                    request.Request();
                }
            }
            else
            {
                // Same check for a ComisionBancaria, sent to its own endpoint with idComision in
                // place of idGasto; the warning text is identical.
                if (!string.IsNullOrEmpty(txtFactura.Text) && ((ComisionBancaria)g).Proveedor != null)
                {
                    AjaxRequest request = new AjaxRequest()
                    {

                        Uri = "Tesoreria/BuscarFacturaProveedorComision",
                        Params = new Dictionary<string, object>()
                    {
                        { "idProveedor", ((ComisionBancaria)g).Proveedor.Id.ToString() },
                        { "facturaProveedor", txtFactura.Text },
                        { "idComision", ((ComisionBancaria)g).Id }
                    },
                        AjaxResponse = (s, a) =>
                        {
                            ComisionBancaria p = (ComisionBancaria)JsonManager.ConvertJsonToObject(typeof(ComisionBancaria), a.Result);
                            if (!string.IsNullOrEmpty(p.Clave.ToString()) && p.Clave.ToString() != "0")
                            {
                                string vMensajeFactura = "La factura de proveedor **" + txtFactura.Text + "** ya exise en el gasto  Emp. = " + p.Empresa.Clave + ", Suc. = " + p.Sucursal.Clave + " Clave = " + p.Clave.ToString();
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(vMensajeFactura, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.BotonAceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                            }
                        }
                    };
                    request.Request();
                }
            }
        }

        /// <summary>
        /// Non-creditable total = non-creditable subtotal + non-creditable IVA, with each empty box
        /// counting as 0; for example, 50 and 8 give "58.00".
        /// </summary>
        void txtIvaNoAcred_OnControlAdelante(object sender, EventArgs e)
        {
            txtTotalNoAcreditable.Text = ((txtSubtotalNoAcred.Text != "" ? decimal.Parse(txtSubtotalNoAcred.Text) : 0) + (txtIvaNoAcred.Text != "" ? decimal.Parse(txtIvaNoAcred.Text) : 0)).ToString("#,##0.00");
        }

        /// <summary>
        /// Derives the non-creditable IVA as 16% of the subtotal before totalling, overwriting any
        /// typed IVA. For example, 50 gives "8.00" and a total of "58.00". An empty subtotal leaves
        /// the IVA box unchanged.
        /// </summary>
        void txtSubtotalNoAcred_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSubtotalNoAcred.Text))
            {
                //Se calcula el iva
                txtIvaNoAcred.Text = (decimal.Parse(txtSubtotalNoAcred.Text) * decimal.Parse("0.16")).ToString();
            }
            txtTotalNoAcreditable.Text = ((txtSubtotalNoAcred.Text != "" ? decimal.Parse(txtSubtotalNoAcred.Text) : 0) + (txtIvaNoAcred.Text != "" ? decimal.Parse(txtIvaNoAcred.Text) : 0)).ToString("#,##0.00");
        }

        /// <summary>
        /// Recomputes the taxed total as subtotal + IVA − ISR retenido − IVA retenido. It then
        /// mirrors the retained IVA into its general box and refreshes the general subtotal and
        /// total rows.
        /// </summary>
        void txtIvaRet_OnControlAdelante(object sender, EventArgs e)
        {
            // For example, 100 + 16 − 10 − 10.67 gives "95.33". Results of 1,000 or more get a
            // thousands separator, which decimal.Parse(string) accepts when the summing methods
            // read the box back.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) - decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            txtIvaRetGen.Text = txtIvaRet.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// Computes the same total as the IVA retenido handler, but mirrors the ISR withholding
        /// into txtIvaIsrRetGen instead.
        /// </summary>
        void txtIvaIsrRet_OnControlAdelante(object sender, EventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) - decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            txtIvaIsrRetGen.Text = txtIvaIsrRet.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// General subtotal = taxed + zero-rate + exempt + non-creditable subtotals, with empty
        /// boxes counting as 0, written with plain ToString and no fixed format.
        /// </summary>
        public void SumaSubtotales()
        {
            txtSubtotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtSubtotal.Text) ? "0" : txtSubtotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalTasa0.Text) ? "0" : txtSubtotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalExento.Text) ? "0" : txtSubtotalExento.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalNoAcred.Text) ? "0" : txtSubtotalNoAcred.Text)).ToString();
        }

        /// <summary>
        /// General IVA = creditable IVA + non-creditable IVA. It is called on load, from the two
        /// IVA-box handlers and from the subtotal LostFocus handler.
        /// </summary>
        public void SumaIvas()
        {
            txtlvaGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtIva.Text) ? "0" : txtIva.Text) + decimal.Parse(string.IsNullOrEmpty(txtIvaNoAcred.Text) ? "0" : txtIvaNoAcred.Text)).ToString();
        }

        /// <summary>
        /// General total = the four column totals: taxed, zero-rate, exempt and non-creditable.
        /// txtTotal may hold a "#,##0.00"-formatted value with separators, and the parse accepts
        /// that.
        /// </summary>
        public void SumaTotales()
        {
            txtTotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtTotal.Text) ? "0" : txtTotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalTasa0.Text) ? "0" : txtTotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalExento.Text) ? "0" : txtTotalExento.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalNoAcreditable.Text) ? "0" : txtTotalNoAcreditable.Text)).ToString();
        }

        /// <summary>
        /// Copies the zero-rate subtotal into its total, then refreshes both general rows so they
        /// include the new amount.
        /// </summary>
        void txtSubtotalTasa0_OnControlAdelante(object sender, EventArgs e)
        {
            //Es lo mismo.
            txtTotalTasa0.Text = txtSubtotalTasa0.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// Copies the exempt subtotal into its total, then refreshes both general rows so they
        /// include the new amount.
        /// </summary>
        void txtSubtotalExento_OnControlAdelante(object sender, EventArgs e)
        {
            //Es lo mismo.
            txtTotalExento.Text = txtSubtotalExento.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// Derives IVA as 16% of the taxed subtotal, so 100 gives "16.00", then recomputes the
        /// taxed total with both withholdings subtracted. An empty subtotal keeps whatever IVA is
        /// already typed.
        /// </summary>
        void txtSubtotal_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSubtotal.Text))
            {
                //Se calcula el iva
                txtIva.Text = (decimal.Parse(txtSubtotal.Text) * decimal.Parse("0.16")).ToString();
            }
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
        }

        private void btnParametros_Boton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Proceder requires a non-empty invoice. Without one, it shows an alert and puts focus
        /// back in the invoice box once the alert is acknowledged.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFactura.Text))
            {
                // Set before Close because PopupCostos_Closed reads this flag to decide whether to
                // publish the captured values.
                SelAceptar = true;
                this.Close();
            }
            else
            {
                CajaAlerta.Mostrar("debe de capturar la Factura.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.BotonAceptar, delegate
                {
                    txtFactura.Foco(1);
                });
            }
        }

        /// <summary>
        /// Closes without setting SelAceptar, so CerroPopup subscribers get an empty string.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills every box from the record through the tipo-based casts, then computes the general
        /// rows. The Closed and LostFocus handlers are attached here, when the popup loads.
        /// </summary>
        private void PopupDatosDiot_Loaded(object sender, RoutedEventArgs e)
        {
            this.Closed += new EventHandler(PopupCostos_Closed);

            txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
            txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
            txtFactura.Text = tipo==1 ? ((Gasto)g).Factura : ((ComisionBancaria)g).Factura;
            txtSubtotal.Text = (tipo == 1 ? ((Gasto)g).SubtotalGrabado : ((ComisionBancaria)g).SubtotalGrabado).ToString();
            txtIva.Text = (tipo == 1 ? ((Gasto)g).IvaGrabado : ((ComisionBancaria)g).IvaGrabado).ToString();
            // The initial taxed total is computed from the record fields rather than from the
            // boxes. It uses plain ToString, so it has no thousands separator until a handler
            // reformats it.
            txtTotal.Text = ((tipo == 1 ? ((Gasto)g).SubtotalGrabado : ((ComisionBancaria)g).SubtotalGrabado)
                            + (tipo == 1 ? ((Gasto)g).IvaGrabado : ((ComisionBancaria)g).IvaGrabado)
                            - (tipo == 1 ? ((Gasto)g).IvaRetenido : ((ComisionBancaria)g).IvaRetenido)
                            - (tipo == 1 ? ((Gasto)g).IsrRetenido : ((ComisionBancaria)g).IsrRetenido)).ToString();
            txtIvaIsrRet.Text = (tipo == 1 ? ((Gasto)g).IsrRetenido : ((ComisionBancaria)g).IsrRetenido).ToString();
            txtIvaRet.Text = (tipo == 1 ? ((Gasto)g).IvaRetenido : ((ComisionBancaria)g).IvaRetenido).ToString();

            // The exempt total is always filled from the record. The exempt subtotal box is set
            // only in the branch below, when the amount is above zero.
            txtTotalExento.Text = (tipo == 1 ? ((Gasto)g).SubtotalExento : ((ComisionBancaria)g).SubtotalExento).ToString();


            txtSubtotalTasa0.Text = (tipo == 1 ? ((Gasto)g).SubtotalTasa0 : ((ComisionBancaria)g).SubtotalTasa0).ToString();
            txtSubtotalNoAcred.Text = (tipo == 1 ? ((Gasto)g).SubtotalNoAcreditable : ((ComisionBancaria)g).SubtotalNoAcreditable).ToString();
            txtIvaNoAcred.Text = (tipo == 1 ? ((Gasto)g).IvaNoAcreditable : ((ComisionBancaria)g).IvaNoAcreditable).ToString();
            // Copied from the box just filled, so the zero-rate total shows exactly the same text
            // as its subtotal.
            txtTotalTasa0.Text = txtSubtotalTasa0.Text;
            txtTotalNoAcreditable.Text = (tipo == 1 ? ((Gasto)g).SubtotalNoAcreditable + ((Gasto)g).IvaNoAcreditable : ((ComisionBancaria)g).SubtotalNoAcreditable + ((ComisionBancaria)g).IvaNoAcreditable).ToString();
            if ((tipo == 1 ? ((Gasto)g).SubtotalExento : ((ComisionBancaria)g).SubtotalExento) > 0)
            {
                txtSubtotalExento.Text = (tipo == 1 ? ((Gasto)g).SubtotalExento : ((ComisionBancaria)g).SubtotalExento).ToString();
                txtTotalExento.Text = txtSubtotalExento.Text;
            }

            // These run last because each one reads several of the boxes filled above.
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
            txtFactura.Foco(1);
        }

        /// <summary>
        /// When IVA is typed and the subtotal box is empty, the subtotal is back-computed as IVA /
        /// 0.16; for example, 16 gives "100.00". An existing subtotal is kept. The taxed total and
        /// all three general rows are then refreshed.
        /// </summary>
        void txtIva_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtIva.Text) && string.IsNullOrEmpty(txtSubtotal.Text))
            {
                //Se calcula el subtotal
                txtSubtotal.Text = (decimal.Parse(txtIva.Text) / decimal.Parse("0.16")).ToString("#,##0.00");
            }
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        /// <summary>
        /// Recomputes the taxed total and all general rows when the IVA box loses focus, so typed
        /// values reach the totals even if its OnControlAdelante handler does not run.
        /// </summary>
        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        /// <summary>
        /// Recomputes the taxed total and all general rows when the subtotal box loses focus.
        /// Unlike the subtotal's OnControlAdelante handler, it does not derive IVA.
        /// </summary>
        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        /// <summary>
        /// Publishes the result through CerroPopup. The field order is: factura, subtotal, IVA, ISR
        /// retenido, IVA retenido, zero-rate subtotal, exempt subtotal, total, non-creditable
        /// subtotal, non-creditable IVA. A subscriber that splits on '|' depends on this order.
        /// </summary>
        private void PopupCostos_Closed(object sender, EventArgs e)
        {
            if (SelAceptar)
            {

                // The values are the raw box texts, so the total may include thousands separators,
                // and empty boxes give empty fields between pipes.
                if (CerroPopup != null)
                    CerroPopup(txtFactura.Text + "|" + txtSubtotal.Text + "|" + txtIva.Text + "|" + txtIvaIsrRet.Text + "|" + txtIvaRet.Text + "|" + txtSubtotalTasa0.Text + "|" + txtSubtotalExento.Text + "|" + txtTotal.Text + "|" + txtSubtotalNoAcred.Text + "|" + txtIvaNoAcred.Text, new EventArgs());
            }
            else
            {
                if (CerroPopup != null)
                    CerroPopup("", new EventArgs());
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
