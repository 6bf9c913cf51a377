/*
 * Event handlers for an ActiveReports daily sales report, run as each group header or footer is
 * formatted. Most footers follow one pattern: if the group's applied-advance subtotal is non-null
 * and non-zero, they write net sales (invoiced advance plus applied advance) for subtotal, IVA and
 * total, then show or hide the twelve advance controls together. Several handlers put a ratio of
 * two totals into a text box as a rounded percentage, falling back to "0.0%" when the divisor is
 * zero. Some footers hide themselves when their totals text matches the grand-group totals;
 * whether that check runs depends on the agrupadosDespues or _contenido fields. Document footers
 * also update the claveTC and totalComprobante fields.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System;
    using System.Drawing;

    public partial class rptDiarioVentasTotalDia : ActiveReport
    {
        /// <summary>
        /// Runs once per document group. It updates the shared fields, computes the document
        /// percentage, then handles the advance rows.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            // claveTC takes the value of claveTCAct each time a document footer formats.
            this.claveTC = this.claveTCAct;
            // Adds the footer's record count to a running total over all document footers.
            // int.Parse throws on empty or non-integer text, so txtRegistrosDoc must hold a plain
            // whole number.
            this.totalComprobante += int.Parse(this.txtRegistrosDoc.Text);
            // The zero test keeps the division below from throwing DivideByZeroException.
            // decimal.Parse uses the current culture and throws on text that is not a number.
            if (decimal.Parse(this.textBox10.Text) != 0M)
            {
                // Example: textBox45 = 1 and textBox10 = 3 gives 33.333…, which becomes "33.33%".
                // decimal.Round defaults to banker's rounding, so 12.345 becomes 12.34, not 12.35.
                decimal d = (decimal.Parse(this.textBox45.Text) / decimal.Parse(this.textBox10.Text)) * 100M;
                this.textBox58.Text = decimal.Round(d, 2).ToString() + "%";
            }
            else
            {
                this.textBox57.Text = "0.0%";
                this.textBox58.Text = "0.0%";
                this.textBox59.Text = "0.0%";
            }
            // The flag stays false unless the applied-advance subtotal exists and is non-zero.
            // Every advance label and value in this footer follows it.
            bool flag = false;
            if (this.txtDocumentoSubTotalAnticipo.Value != null)
            {
                // Convert.ToDecimal(null) returns 0, so a null invoiced or IVA value below adds
                // nothing to the sum instead of throwing.
                if (Convert.ToDecimal(this.txtDocumentoSubTotalAnticipo.Value) != 0M)
                {
                    // Net sales is the invoiced advance plus the applied advance, column by
                    // column. Example: 1,000 invoiced and 250 applied gives 1,250; the IVA and
                    // total columns repeat the same sum.
                    this.txtDocumentoVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtDocumentoSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtDocumentoSubTotalAnticipo.Value);
                    this.txtDocumentoVentasNetasIVA.Value = Convert.ToDecimal(this.txtDocumentoIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtDocumentoIvaAnticipo.Value);
                    this.txtDocumentoVentasNetasTotal.Value = Convert.ToDecimal(this.txtDocumentoTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtDocumentoTotalAnticipo.Value);
                    flag = true;
                }
            }
            // All twelve controls (three labels and nine values) switch together, so a row is
            // never shown half empty. A footer with no applied advance shows none of them.
            this.lblDocumentoAnticiposFacturado.Visible = flag;
            this.lblDocumentoAnticiposAplicado.Visible = flag;
            this.lblDocumentoVentasNetas.Visible = flag;
            this.txtDocumentoSubTotalAnticipoFacturado.Visible = flag;
            this.txtDocumentoSubTotalAnticipo.Visible = flag;
            this.txtDocumentoVentasNetasSubtotal.Visible = flag;
            this.txtDocumentoIvaAnticipoFacturado.Visible = flag;
            this.txtDocumentoIvaAnticipo.Visible = flag;
            this.txtDocumentoVentasNetasIVA.Visible = flag;
            this.txtDocumentoTotalAnticipoFacturado.Visible = flag;
            this.txtDocumentoTotalAnticipo.Visible = flag;
            this.txtDocumentoVentasNetasTotal.Visible = flag;
        }

        private void groupFooterCrediContado_Format(object sender, EventArgs e)
        {
            // Same advance logic as the document footer, for the credit/cash group's controls.
            bool flag = false;
            if (this.txtCreditoContadoSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(this.txtCreditoContadoSubTotalAnticipo.Value) != 0M)
                {
                    this.txtCreditoContadoSubtotal.Value = Convert.ToDecimal(this.txtCreditoContadoSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtCreditoContadoSubTotalAnticipo.Value);
                    this.txtCreditoContadoIVA.Value = Convert.ToDecimal(this.txtCreditoContadoIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtCreditoContadoIvaAnticipo.Value);
                    this.txtCreditoContadoTotal.Value = Convert.ToDecimal(this.txtCreditoContadoTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtCreditoContadoTotalAnticipo.Value);
                    flag = true;
                }
            }
            this.lblCreditoContadoAnticiposFacturado.Visible = flag;
            this.lblCreditoContadoAnticiposAplicado.Visible = flag;
            this.lblCreditoContadoVentasNetas.Visible = flag;
            this.txtCreditoContadoSubTotalAnticipoFacturado.Visible = flag;
            this.txtCreditoContadoSubTotalAnticipo.Visible = flag;
            this.txtCreditoContadoSubtotal.Visible = flag;
            this.txtCreditoContadoIvaAnticipoFacturado.Visible = flag;
            this.txtCreditoContadoIvaAnticipo.Visible = flag;
            this.txtCreditoContadoIVA.Visible = flag;
            this.txtCreditoContadoTotalAnticipoFacturado.Visible = flag;
            this.txtCreditoContadoTotalAnticipo.Visible = flag;
            this.txtCreditoContadoTotal.Visible = flag;
        }

        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
            // Only when agrupadosDespues is "4": the footer is hidden when its three totals,
            // joined as text, equal the joined totals in textBox134, textBox135 and textBox140.
            // This keeps a footer that would repeat those figures off the page.
            if (this.agrupadosDespues == "4")
            {
                string str = (this.textBox166.Text + this.textBox167.Text) + this.textBox172.Text;
                string str2 = ((this.textBox134.Text + this.textBox135.Text) + this.textBox140.Text).ToString();
                // The comparison is on formatted text. Figures that are equal in value but
                // formatted differently still count as different and keep the footer visible.
                if (str2 == str)
                {
                    this.groupFooterTrabajador.Visible = false;
                }
                else
                {
                    this.groupFooterTrabajador.Visible = true;
                }
            }
            bool flag = false;
            // Same advance rows and net-sales sums, for the worker group's controls.
            if (this.txtTrabajadorSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(this.txtTrabajadorSubTotalAnticipo.Value) != 0M)
                {
                    this.txtTrabajadorVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtTrabajadorSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtTrabajadorSubTotalAnticipo.Value);
                    this.txtTrabajadorVentasNetasIVA.Value = Convert.ToDecimal(this.txtTrabajadorIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtTrabajadorIvaAnticipo.Value);
                    this.txtTrabajadorVentasNetasTotal.Value = Convert.ToDecimal(this.txtTrabajadorTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtTrabajadorTotalAnticipo.Value);
                    flag = true;
                }
            }
            this.lblTrabajadorAnticiposFacturado.Visible = flag;
            this.lblTrabajadorAnticiposAplicado.Visible = flag;
            this.lblTrabajadorVentasNetas.Visible = flag;
            this.txtTrabajadorSubTotalAnticipoFacturado.Visible = flag;
            this.txtTrabajadorSubTotalAnticipo.Visible = flag;
            this.txtTrabajadorVentasNetasSubtotal.Visible = flag;
            this.txtTrabajadorIvaAnticipoFacturado.Visible = flag;
            this.txtTrabajadorIvaAnticipo.Visible = flag;
            this.txtTrabajadorVentasNetasIVA.Visible = flag;
            this.txtTrabajadorTotalAnticipoFacturado.Visible = flag;
            this.txtTrabajadorTotalAnticipo.Visible = flag;
            this.txtTrabajadorVentasNetasTotal.Visible = flag;
        }

        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            // Same duplicate-totals check as the worker footer, but it applies when
            // agrupadosDespues is "3". It compares textBox182, textBox183 and textBox188 against
            // the same three reference boxes.
            if (this.agrupadosDespues == "3")
            {
                string str = (this.textBox182.Text + this.textBox183.Text) + this.textBox188.Text;
                string str2 = ((this.textBox134.Text + this.textBox135.Text) + this.textBox140.Text).ToString();
                if (str2 == str)
                {
                    this.groupFooterVendedor.Visible = false;
                }
                else
                {
                    this.groupFooterVendedor.Visible = true;
                }
            }
            bool flag = false;
            // Advance rows and net-sales sums for the seller group follow the document-footer
            // pattern.
            if (this.txtVendedorSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(this.txtVendedorSubTotalAnticipo.Value) != 0M)
                {
                    this.txtVendedorVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtVendedorSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtVendedorSubTotalAnticipo.Value);
                    this.txtVendedorVentasNetasIVA.Value = Convert.ToDecimal(this.txtVendedorIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtVendedorIvaAnticipo.Value);
                    this.txtVendedorVentasNetasTotal.Value = Convert.ToDecimal(this.txtVendedorTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtVendedorTotalAnticipo.Value);
                    flag = true;
                }
            }
            this.lblVendedorAnticiposFacturado.Visible = flag;
            this.lblVendedorAnticiposAplicado.Visible = flag;
            this.lblVendedorVentasNetas.Visible = flag;
            this.txtVendedorSubTotalAnticipoFacturado.Visible = flag;
            this.txtVendedorSubTotalAnticipo.Visible = flag;
            this.txtVendedorVentasNetasSubtotal.Visible = flag;
            this.txtVendedorIvaAnticipoFacturado.Visible = flag;
            this.txtVendedorIvaAnticipo.Visible = flag;
            this.txtVendedorVentasNetasIVA.Visible = flag;
            this.txtVendedorTotalAnticipoFacturado.Visible = flag;
            this.txtVendedorTotalAnticipo.Visible = flag;
            this.txtVendedorVentasNetasTotal.Visible = flag;
        }

        private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
        {
            // The duplicate-totals check for this footer runs when agrupadosDespues is "5". It
            // compares textBox150, textBox151 and textBox156.
            if (this.agrupadosDespues == "5")
            {
                string str = (this.textBox150.Text + this.textBox151.Text) + this.textBox156.Text;
                string str2 = ((this.textBox134.Text + this.textBox135.Text) + this.textBox140.Text).ToString();
                if (str2 == str)
                {
                    this.groupFooterUsuarioElabora.Visible = false;
                }
                else
                {
                    this.groupFooterUsuarioElabora.Visible = true;
                }
            }
            bool flag = false;
            // Advance rows for the user group. The Convert.ToDecimal null handling is the same as
            // above.
            if (this.txtUsuarioSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(this.txtUsuarioSubTotalAnticipo.Value) != 0M)
                {
                    this.txtUsuarioVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtUsuarioSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtUsuarioSubTotalAnticipo.Value);
                    this.txtUsuarioVentasNetasIVA.Value = Convert.ToDecimal(this.txtUsuarioIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtUsuarioIvaAnticipo.Value);
                    this.txtUsuarioVentasNetasTotal.Value = Convert.ToDecimal(this.txtUsuarioTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtUsuarioTotalAnticipo.Value);
                    flag = true;
                }
            }
            this.lblUsuarioAnticiposFacturado.Visible = flag;
            this.lblUsuarioAnticiposAplicado.Visible = flag;
            this.lblUsuarioVentasNetas.Visible = flag;
            this.txtUsuarioSubTotalAnticipoFacturado.Visible = flag;
            this.txtUsuarioSubTotalAnticipo.Visible = flag;
            this.txtUsuarioVentasNetasSubtotal.Visible = flag;
            this.txtUsuarioIvaAnticipoFacturado.Visible = flag;
            this.txtUsuarioIvaAnticipo.Visible = flag;
            this.txtUsuarioVentasNetasIVA.Visible = flag;
            this.txtUsuarioTotalAnticipoFacturado.Visible = flag;
            this.txtUsuarioTotalAnticipo.Visible = flag;
            this.txtUsuarioVentasNetasTotal.Visible = flag;
        }

        private void groupFooterPorDia_Format(object sender, EventArgs e)
        {
            // Advance logic for the per-day footer, using the PorDia controls.
            bool flag = false;
            if (this.txtPorDiaSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(this.txtPorDiaSubTotalAnticipo.Value) != 0M)
                {
                    this.txtPorDiaVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtPorDiaSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtPorDiaSubTotalAnticipo.Value);
                    this.txtPorDiaVentasNetasIVA.Value = Convert.ToDecimal(this.txtPorDiaIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtPorDiaIvaAnticipo.Value);
                    this.txtPorDiaVentasNetasTotal.Value = Convert.ToDecimal(this.txtPorDiaTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtPorDiaTotalAnticipo.Value);
                    flag = true;
                }
            }
            this.lblPorDiaAnticipoFacturado.Visible = flag;
            this.lblPorDiaAnticipoAplicado.Visible = flag;
            this.lblPorDiaVentasNetas.Visible = flag;
            this.txtPorDiaSubTotalAnticipoFacturado.Visible = flag;
            this.txtPorDiaSubTotalAnticipo.Visible = flag;
            this.txtPorDiaVentasNetasSubtotal.Visible = flag;
            this.txtPorDiaIvaAnticipoFacturado.Visible = flag;
            this.txtPorDiaIvaAnticipo.Visible = flag;
            this.txtPorDiaVentasNetasIVA.Visible = flag;
            this.txtPorDiaTotalAnticipoFacturado.Visible = flag;
            this.txtPorDiaTotalAnticipo.Visible = flag;
            this.txtPorDiaVentasNetasTotal.Visible = flag;
            // Runs after the visibility block. The whole footer is hidden when each of the three
            // subtotal texts is exactly "0.00" or null. A zero written in any other format, such
            // as "0" or "0.000", keeps the footer visible. The footer is never made visible here
            // again, only hidden.
            if (!(((this.txtPorDiaSubTotalAnticipoFacturado.Text != "0.00") && (this.txtPorDiaSubTotalAnticipoFacturado.Text != null)) || ((this.txtPorDiaSubTotalAnticipo.Text != "0.00") && (this.txtPorDiaSubTotalAnticipo.Text != null)) || ((this.txtPorDiaVentasNetasSubtotal.Text != "0.00") && (this.txtPorDiaVentasNetasSubtotal.Text != null))))
            {
                this.groupFooterPorDia.Visible = false;
            }
        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            // Advance logic for the client footer. The labels use the lblCliente… controls named
            // as they are in the class.
            bool flag = false;
            if (this.txtClienteSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(this.txtClienteSubTotalAnticipo.Value) != 0M)
                {
                    this.txtClienteVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtClienteSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtClienteSubTotalAnticipo.Value);
                    this.txtClienteVentasNetasIVA.Value = Convert.ToDecimal(this.txtClienteIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtClienteIvaAnticipo.Value);
                    this.txtClienteVentasNetasTotal.Value = Convert.ToDecimal(this.txtClienteTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtClienteTotalAnticipo.Value);
                    flag = true;
                }
            }
            this.lblClienteAnticiposFacurado.Visible = flag;
            this.lblClienteAnticiposAplicado.Visible = flag;
            this.lblClienteVentasNetas.Visible = flag;
            this.txtClienteSubTotalAnticipoFacturado.Visible = flag;
            this.txtClienteSubTotalAnticipo.Visible = flag;
            this.txtClienteVentasNetasSubtotal.Visible = flag;
            this.txtClienteIvaAnticipoFacturado.Visible = flag;
            this.txtClienteIvaAnticipo.Visible = flag;
            this.txtClienteVentasNetasIVA.Visible = flag;
            this.txtClienteTotalAnticipoFacturado.Visible = flag;
            this.txtClienteTotalAnticipo.Visible = flag;
            this.txtClienteVentasNetasTotal.Visible = flag;
        }

        /// <summary>
        /// Per-day header percentage: textBox47 over textBox26, times 100 and rounded to two
        /// places. Example: 50 over 400 gives "12.50%". A zero divisor gives "0.0%".
        /// </summary>
        private void groupPorDia_Format(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox26.Text) != 0M)
            {
                decimal d = (decimal.Parse(this.textBox47.Text) / decimal.Parse(this.textBox26.Text)) * 100M;
                this.textBox50.Text = decimal.Round(d, 2).ToString() + "%";
            }
            else
            {
                this.textBox50.Text = "0.0%";
            }
        }

        private void groupDocumento_Format(object sender, EventArgs e)
        {
            // When _contenido is "9", five controls in the document header switch to 8-point
            // Arial. Each format pass creates a new Font object for each control.
            if (this._contenido == "9")
            {
                this.txtDocumento.Font = new Font("Arial", 8f);
                this.textBox52.Font = new Font("Arial", 8f);
                this.textBox4.Font = new Font("Arial", 8f);
                this.textBox5.Font = new Font("Arial", 8f);
                this.textBox6.Font = new Font("Arial", 8f);
            }
        }

        private void groupFooterGrupo_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {
            // Joins five group totals into one string, and the matching five totals of the
            // grand-group footer into another. The grand-group totals are textBox146, textBox174,
            // textBox142, textBox144 and textBox145.
            string str = ((this.textBox95.Text + this.textBox136.Text) + this.textBox89.Text) + this.textBox90.Text + this.textBox93.Text;
            string str2 = ((this.textBox146.Text + this.textBox174.Text) + this.textBox142.Text) + this.textBox144.Text + this.textBox145.Text;
            // When _contenido is "11", the visibility set in the designer or by an earlier pass is
            // left unchanged. Otherwise the footer is hidden only when both joined strings match
            // exactly.
            if (this._contenido != "11")
            {
                if (str == str2)
                {
                    this.groupFooterGrupo.Visible = false;
                }
                else
                {
                    this.groupFooterGrupo.Visible = true;
                }
            }
            // Group percentage: textBox90 over textBox89. Both values are also part of the joined
            // string above. Example: 30 over 120 gives "25.00%". A zero divisor gives "0.0%".
            if (decimal.Parse(this.textBox89.Text) != 0M)
            {
                decimal d = (decimal.Parse(this.textBox90.Text) / decimal.Parse(this.textBox89.Text)) * 100M;
                this.textBox96.Text = decimal.Round(d, 2).ToString() + "%";
            }
            else
            {
                this.textBox96.Text = "0.0%";
            }
        }

        private void groupFooterGrupoTipo_Format(object sender, EventArgs e)
        {
            // Grand-group percentage: textBox144 over textBox142, with the same "0.0%" fallback
            // for a zero divisor.
            if (decimal.Parse(this.textBox142.Text) != 0M)
            {
                decimal d = (decimal.Parse(this.textBox144.Text) / decimal.Parse(this.textBox142.Text)) * 100M;
                this.textBox152.Text = decimal.Round(d, 2).ToString() + "%";
            }
            else
            {
                this.textBox152.Text = "0.0%";
            }
            // Only exact "0.00" text in both textBox169 and textBox155 collapses the band to 0.3.
            // Any other text, including an empty string, keeps the full 0.874 height.
            if ((this.textBox169.Text == "0.00") && (this.textBox155.Text == "0.00"))
            {
                this.groupFooterGrupoTipo.Height = 0.3f;
            }
            else
            {
                this.groupFooterGrupoTipo.Height = 0.874f;
            }
        }

        private void groupFooter2_Format(object sender, EventArgs e)
        {
        }
    }
}
