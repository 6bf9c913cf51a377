/*
 * Formats the per-customer group footer of a summarized sales-document report each time
 * ActiveReports lays it out. Running totals, "exists" flags and percentages kept in shared arrays
 * decide which tax rows appear and what they show; slot 7 of those arrays belongs to the customer
 * group. Each absent row raises counters that then slide the rows beneath it upward and shrink the
 * footer, so the visible rows stay packed together. In mode "2" the footer is hidden when it would
 * print exactly what the folio footer prints. Afterwards the slot 7 accumulators are cleared so
 * the next customer starts from zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using Result = System.Collections.Generic.KeyValuePair<bool, System.String>;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Header and footer sections of the customer grouping; the footer's Format handler does
        /// its work only while both are visible, and it may hide the footer itself.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        /// <summary>
        /// Customer-footer value boxes (txt prefix) and captions (lbl prefix); each pair is shown,
        /// hidden or moved together with the tax row it belongs to.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCliIVA;
        private DataDynamics.ActiveReports.TextBox lblCliIVA;
        private DataDynamics.ActiveReports.TextBox txtCliIEPS;
        private DataDynamics.ActiveReports.TextBox txtCliISRRet;
        private DataDynamics.ActiveReports.TextBox lblCliIEPS;
        private DataDynamics.ActiveReports.TextBox lblCliISRRet;
        private DataDynamics.ActiveReports.TextBox txtCliIVARet;
        private DataDynamics.ActiveReports.TextBox lblCliIVARet;
        private DataDynamics.ActiveReports.TextBox lblCliTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtCliTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCli;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalCli;
        private DataDynamics.ActiveReports.TextBox lblCliDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtCliDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtCliExento;
        private DataDynamics.ActiveReports.TextBox txtCliTasa0;
        private DataDynamics.ActiveReports.TextBox txtCliGravado;
        private DataDynamics.ActiveReports.TextBox lblCliIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtCliIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtCantidadCli;
        private DataDynamics.ActiveReports.TextBox lblCliTasa0;
        private DataDynamics.ActiveReports.TextBox lblCliGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblCliExento;
        /// <summary>
        /// These unlabeled boxes follow specific rows: textBox17 moves with the IVA row, textBox18
        /// with the base rows and grand total, and textBox78, textBox79, textBox82 and textBox84
        /// are hidden with the global discount, IEPS, ISR withheld and IVA withheld rows
        /// respectively.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox84;

        /// <summary>
        /// Flags telling whether each total occurred in the group. They decide which footer rows
        /// are shown.
        /// </summary>
        /// <summary>
        /// Article count per slot. Slot 7 is copied into the customer footer and then reset.
        /// </summary>

        #region Footer cliente
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            // Shift counters, one per group of rows below a possibly missing row; each missing row
            // above a group adds one, and every unit later moves that group up by 0.155 report
            // units.
            int ExistImpuestosCli = 0;
            int ExistImpuestoIvaCli = 0;
            int ExistImpuestoEspCli = 0;
            int ExistImpuestoRetIvaCli = 0;
            int ExistImpuestoRetIsrCli = 0;
            int ExistImpuestoLocCli = 0;
            int ExistImpuestoRetCli = 0;
            int ExistImpuestoImporteCli = 0;
            // Set when an exempt, zero-rate or separate taxed-base row will show; it selects the
            // taller 1.1 footer height instead of 1.
            bool ExistImpuesto = false;
            int i;
            // When either section is hidden nothing below runs, not even the article-count copy or
            // the slot 7 reset, so those values keep accumulating.
            if (groupFooterCliente.Visible == true && groupHeaderCliente.Visible == true)
            {
                // The slot 7 flag means the customer had a global discount, but the caption's
                // percentage is read from slot 8 of its array.
                if (TotalExistDescuentoGlobal[7])
                {
                    lblCliDescGlobal.Visible = true;
                    lblCliDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[8] + "%:";
                }
                else
                {
                    // With no discount row every row group moves up one step; this is the only
                    // branch that raises ExistImpuestosCli, so it alone lifts the IEPS row.
                    ExistImpuestosCli++;
                    ExistImpuestoIvaCli++;
                    ExistImpuestoEspCli++;
                    ExistImpuestoRetIvaCli++;
                    ExistImpuestoRetIsrCli++;
                    ExistImpuestoImporteCli++;
                    ExistImpuestoRetCli++;
                    ExistImpuestoLocCli++;
                    lblCliDescGlobal.Visible = false;
                    txtCliDescGlobal.Visible = false;
                    textBox78.Visible = false;
                }
                if (TotalExistExentoIva[7])
                {
                    ExistImpuesto = true;
                    lblCliExento.Visible = true;
                    txtCliExento.Visible = true;
                    // Formatted with thousands separators; later decimal.Parse calls read such
                    // text back under the same current culture, so "1,234.50" parses to 1234.50.
                    txtCliExento.Text = TotalesExentoIva[7].ToString("#,##0.00");
                    if (decimal.Parse(txtDocExento.Text) < 0)
                    {
                        txtDocExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDocExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // The "0" keeps the text parseable and gives the hidden row a fixed value
                    // inside the mode "2" comparison string.
                    txtCliExento.Text = "0";
                    txtCliExento.Visible = false;
                    lblCliExento.Visible = false;
                }
                if (TotalExistTasa0[7])
                {
                    ExistImpuesto = true;
                    lblCliTasa0.Visible = true;
                    txtCliTasa0.Visible = true;
                    // Negative zero-rate totals are shown in red; the sign is read back from the
                    // formatted text rather than from the array.
                    txtCliTasa0.Text = TotalesTasa0[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliTasa0.Text) < 0)
                    {
                        txtCliTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    lblCliTasa0.Visible = false;
                    txtCliTasa0.Text = "0";
                    txtCliTasa0.Visible = false;
                }
                if (TotalExistGravadoIva[7])
                {
                    lblCliGravadoIVA.Visible = true;
                    lblCliIVA.Visible = true;
                    txtCliGravado.Visible = true;
                    // The IVA caption takes its rate from slot 10 of PorcentageGravadoIva, while
                    // all amounts in this block come from slot 7.
                    lblCliIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.00") + "%:";
                    txtCliGravado.Text = TotalesGravadoIva[7].ToString("#,##0.00");
                    // The taxed base is compared as formatted text with the subtotal; when they
                    // are equal the base row is dropped as a repeat and does not count toward the
                    // taller footer. For example, subtotal "1,250.00" and base "1,250.00" hides
                    // the base row.
                    if (txtSubTotalGlobalCli.Text == txtCliGravado.Text)
                    {
                        txtCliGravado.Visible = false;
                        lblCliGravadoIVA.Visible = false;
                    }
                    else
                    {
                        ExistImpuesto = true;
                    }
                    // The IVA amount is written even when the base row was just hidden as a repeat
                    // of the subtotal.
                    txtCliIVA.Text = TotalesPorcGravadoIva[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliIVA.Text) < 0)
                    {
                        txtCliIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliIVA.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Unlike the other absent rows, missing IVA changes no shift counters; it only
                    // zeroes and hides the IVA pair.
                    txtCliIVA.Text = "0";
                    txtCliGravado.Text = "0";
                    lblCliIVA.Visible = false;
                    txtCliIVA.Visible = false;
                }
                // The IEPS caption shows whenever IEPS occurred; the special-fuel IEPS row appears
                // only for a nonzero fuel total, and the rate-based amount is written only when
                // nonzero.
                if (TotalExistEIEPS[7] == true)
                {
                    lblCliIEPS.Visible = true;
                    if (TotalIepsGasDisel[7] != 0)
                    {                        
                        txtCliIEPSesp.Text = TotalIepsGasDisel[7].ToString("#,##0.00");
                    }
                    else
                    {
                        lblCliIEPSesp.Visible = false;
                        txtCliIEPSesp.Visible = false;
                    }
                    if (TotalesPorcIEPS[7] != 0)
                    {
                        txtCliIEPS.Text = TotalesPorcIEPS[7].ToString("#,##0.00");
                        if (decimal.Parse(txtCliIEPS.Text) < 0)
                        {
                            txtCliIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            txtCliIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // Missing IEPS lifts the IVA, ISR withheld, IVA withheld and base rows one
                    // step, but not the IEPS row itself, which is hidden.
                    ExistImpuestoIvaCli++;
                    ExistImpuestoEspCli++;
                    ExistImpuestoRetIvaCli++;
                    ExistImpuestoRetIsrCli++;
                    ExistImpuestoImporteCli++;
                    ExistImpuestoRetCli++;
                    ExistImpuestoLocCli++;
                    txtCliIEPS.Text = "0";
                    lblCliIEPS.Visible = false;
                    txtCliIEPS.Visible = false;
                    textBox79.Visible = false;
                    lblCliIEPSesp.Visible = false;
                    txtCliIEPSesp.Visible = false;
                }
                if (TotalExistISRRetenido[7] == true)
                {
                    lblCliISRRet.Visible = true;
                    // The ISR percentage is appended as it stands, with no format string, unlike
                    // the IVA withheld caption.
                    lblCliISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[7] + "%:";
                    txtCliISRRet.Text = TotalesPorcISRRetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliISRRet.Text) < 0)
                    {
                        txtCliISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCliISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Missing ISR withheld lifts only the IVA withheld row and the base rows.
                    ExistImpuestoRetCli++;
                    ExistImpuestoLocCli++;
                    txtCliISRRet.Text = "0";
                    lblCliISRRet.Visible = false;
                    txtCliISRRet.Visible = false;
                    textBox82.Visible = false;
                }
                if (TotalExistIVARetenido[7] == true)
                {
                    // The IVA withheld rate is shown with two decimals, so a rate of 10.6667
                    // appears as "10.67%:".
                    lblCliIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[7].ToString("#,##0.00") + "%:";
                    txtCliIVARet.Text = TotalesPorcIVARetenido[7].ToString("#,##0.00");
                    if (decimal.Parse(txtCliIVARet.Text) < 0)
                    {
                        txtFolIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtFolIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Missing IVA withheld lifts only the base-row group.
                    ExistImpuestoLocCli++;
                    txtCliIVARet.Text = "0";
                    lblCliIVARet.Visible = false;
                    txtCliIVARet.Visible = false;
                    textBox84.Visible = false;
                }
                // Each loop moves controls relative to their current Location, so steps add up.
                // Example: no discount, no IEPS, ISR present, IVA withheld missing gives IEPS 1,
                // IVA 2, ISR 2, IVA withheld 2 and base 3 steps.
                for (i = 0; i < ExistImpuestosCli; i++)
                {
                    lblCliIEPS.Location = new PointF(lblCliIEPS.Location.X, lblCliIEPS.Location.Y - .155f);
                    txtCliIEPS.Location = new PointF(txtCliIEPS.Location.X, txtCliIEPS.Location.Y - .155f);
                }
                for (i = 0; i < ExistImpuestoIvaCli; i++)
                {
                    lblCliIVA.Location = new PointF(lblCliIVA.Location.X, lblCliIVA.Location.Y - .155f);
                    txtCliIVA.Location = new PointF(txtCliIVA.Location.X, txtCliIVA.Location.Y - .155f);
                    textBox17.Location = new PointF(textBox17.Location.X, textBox17.Location.Y - .155f);
                }
                for (i = 0; i < ExistImpuestoImporteCli; i++)
                {
                    lblCliISRRet.Location = new PointF(lblCliISRRet.Location.X, lblCliISRRet.Location.Y - .155f);
                    txtCliISRRet.Location = new PointF(txtCliISRRet.Location.X, txtCliISRRet.Location.Y - .155f);
                }
                for (i = 0; i < ExistImpuestoRetCli; i++)
                {
                    lblCliIVARet.Location = new PointF(lblCliIVARet.Location.X, lblCliIVARet.Location.Y - .155f);
                    txtCliIVARet.Location = new PointF(txtCliIVARet.Location.X, txtCliIVARet.Location.Y - .155f);
                }
                // The base height is set first and then trimmed per missing row; in the example
                // above with ExistImpuesto true, 1.1 - 3 × 0.12 = 0.74.
                if (ExistImpuesto == true)
                {
                    groupFooterCliente.Height = 1.1f;
                }
                else
                {
                    groupFooterCliente.Height = 1;
                }
                // Besides shrinking the section, this moves the exempt, zero-rate, taxed-base,
                // special IEPS and grand-total rows up, 3 × 0.155 = 0.465 in that example.
                for (i = 0; i < ExistImpuestoLocCli; i++)
                {
                    groupFooterCliente.Height = groupFooterCliente.Height - .12f;
                    lblCliExento.Location = new PointF(lblCliExento.Location.X, lblCliExento.Location.Y - .155f);
                    txtCliExento.Location = new PointF(txtCliExento.Location.X, txtCliExento.Location.Y - .155f);
                    lblCliTasa0.Location = new PointF(lblCliTasa0.Location.X, lblCliTasa0.Location.Y - .155f);
                    txtCliTasa0.Location = new PointF(txtCliTasa0.Location.X, txtCliTasa0.Location.Y - .155f);
                    lblCliGravadoIVA.Location = new PointF(lblCliGravadoIVA.Location.X, lblCliGravadoIVA.Location.Y - .155f);
                    txtCliGravado.Location = new PointF(txtCliGravado.Location.X, txtCliGravado.Location.Y - .155f);
                    lblCliIEPSesp.Location = new PointF(lblCliIEPSesp.Location.X, lblCliIEPSesp.Location.Y - .155f);
                    txtCliIEPSesp.Location = new PointF(txtCliIEPSesp.Location.X, txtCliIEPSesp.Location.Y - .155f);
                    lblCliTotalGlobal.Location = new PointF(lblCliTotalGlobal.Location.X, lblCliTotalGlobal.Location.Y - .155f);
                    txtCliTotalGlobal.Location = new PointF(txtCliTotalGlobal.Location.X, txtCliTotalGlobal.Location.Y - .155f);
                    textBox18.Location = new PointF(textBox18.Location.X, textBox18.Location.Y - .155f);
                }
                // When _parametros[0] is "2", duplicate suppression is on: each footer is reduced
                // to one string by concatenating its value and caption texts in the same order.
                if (_parametros[0] == "2")
                {
                    string OpFooterCli = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text
                        + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text
                        + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text
                        + txtRegistrosCli.Text + txtCantidadCli.Text + lblCliDescGlobal.Text + lblCliISRRet.Text
                        + lblCliIVARet.Text;

                    string OpFooterFol = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text
                    + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text
                    + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text
                    + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text
                    + lblFolIVARet.Text;

                    // The customer footer is hidden only when the folio footer is visible and the
                    // two strings match exactly; any difference, even in a caption, keeps both.
                    if (groupFooterFolio.Visible == true)
                    {
                        if (OpFooterCli == OpFooterFol)
                        {
                            groupFooterCliente.Visible = false;
                        }
                    }
                }
                //Conteo de articulos
                txtRegistrosCli.Text = contArticulo[7].ToString();
                contArticulo[7] = 0;
                // The accumulators are cleared only if the footer is still visible; when it was
                // hidden as a duplicate, the slot 7 totals, flags and percentages carry into the
                // next customer group.
                if (groupFooterCliente.Visible == true)
                {
                    TotalesExentoIva[7] = 0;
                    TotalesTasa0[7] = 0;
                    TotalesGravadoIva[7] = 0;
                    TotalesIEPS[7] = 0;
                    TotalesImpuestoLocal[7] = 0;
                    TotalesISRRetenido[7] = 0;
                    TotalesIVARetenido[7] = 0;
                    TotalExistExentoIva[7] = false;
                    TotalExistTasa0[7] = false;
                    TotalExistGravadoIva[7] = false;
                    TotalExistEIEPS[7] = false;
                    TotalExistImpuestoLocal[7] = false;
                    TotalExistISRRetenido[7] = false;
                    TotalExistIVARetenido[7] = false;
                    TotalesPorcGravadoIva[7] = 0;
                    TotalesPorcIEPS[7] = 0;
                    TotalesPorcImpuestoLocal[7] = 0;
                    TotalesPorcISRRetenido[7] = 0;
                    TotalesPorcIVARetenido[7] = 0;
                    PorcentageGravadoIva[7] = 0;
                    PorcentageIEPS[7] = 0;
                    PorcentageImpuestoLocal[7] = 0;
                    PorcentageISRRetenido[7] = 0;
                    PorcentageIVARetenido[7] = 0;
                    TotalIepsGasDisel[7] = 0;
                }
                 // These sign checks run on the final texts, after any "0" placeholders were
                 // written; decimal.Parse throws on text that is not a number.
                 if (decimal.Parse(txtCliTotalGlobal.Text) < 0)
                {
                    txtCliTotalGlobal.ForeColor = Color.Red;
                }
                else
                {
                    txtCliTotalGlobal.ForeColor = Color.Black;
                }
                 if (decimal.Parse(txtSubTotalGlobalCli.Text) < 0)
                 {
                     txtSubTotalGlobalCli.ForeColor = Color.Red;
                 }
                 else
                 {
                     txtSubTotalGlobalCli.ForeColor = Color.Black;
                 }
                 // Only a null text skips the recolouring; an empty string still reaches
                 // decimal.Parse.
                 if (txtCliIVA.Text !=null)
                if (decimal.Parse(txtCliIVA.Text) < 0)
                {
                    txtCliIVA.ForeColor = Color.Red;
                }
                else
                {
                    txtCliIVA.ForeColor = Color.Black;
                }
                 if (txtCliIEPS.Text !=null)
                if (decimal.Parse(txtCliIEPS.Text) < 0)
                {
                    txtCliIEPS.ForeColor = Color.Red;
                }
                else
                {
                    txtCliIEPS.ForeColor = Color.Black;
                }
                 if (txtCliISRRet.Text !=null)
               if (decimal.Parse(txtCliISRRet.Text) < 0)
               {
                   txtCliISRRet.ForeColor = Color.Red;
               }
               else
               {
                   txtCliISRRet.ForeColor = Color.Black;
               }
                 if (txtCliIVARet.Text !=null)
                if (decimal.Parse(txtCliIVARet.Text) < 0)
                {
                    txtCliIVARet.ForeColor = Color.Red;
                }
                else
                {
                    txtCliIVARet.ForeColor = Color.Black;
                }
            }
        }
        #endregion
    }
}
