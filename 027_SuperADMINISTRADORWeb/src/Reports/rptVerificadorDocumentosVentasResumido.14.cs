/*
 * Lays out the totals footer of a report group as it is formatted, using slot 14 of arrays shared
 * across the report class that hold running totals, their existence flags and their percentages.
 * Each tax line is shown or hidden depending on whether its flag is set. Every hidden line raises
 * counters, and the controls below are then moved up and the footer shrunk to close the gap. The
 * footer's figures are compared with the folio footer's, which decides whether the credit/cash
 * footer shows. Slot 14 is cleared only when that footer stays visible, so the arrays must be
 * filled before this event fires.
 */
using System;
using System.Drawing;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentasResumido.
    /// </summary>
    public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs from the footer's Format event. Reads the slot-14 totals and flags, sets the text,
        /// visibility and colour of the text boxes, then moves the boxes and sets the footer
        /// height.
        /// </summary>
        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {
            // Each counter records how many rows are missing above one block of controls. A loop
            // below moves that block up 0.155 per count.
            int contjumpTotalEIESP = 0;
            int contjumpTotal = 0;
            int contjumpTotalSubDes = 0;
            int contjumpTotalImpLoc = 0;
            int contjumpTotalOtrosCargos = 0;
            int contjumpTotalIsrret = 0;
            int contjumpTotalIvaRet = 0;
            int contjumpTotalPorcentag = 0;
            // Becomes true when the exempt, zero-rate or IEPS line is shown, or when the taxed-IVA
            // line differs from textBox260. It selects a footer height of 1.1 rather than 1.
            bool masregistrosfolio = false;

            // When either group section is hidden, nothing below runs, so slot 14, including the
            // item count, stays untouched.
            if (groupHeaderGrupo.Visible && groupFooterGrupo.Visible)
            {
                // Shows the global-discount line with its percentage, for example 5 formatted as
                // "Descuento Global 5.00%:".
                if (TotalExistDescuentoGlobal[14])
                {
                    this.textBox262.Visible = true;
                    this.textBox262.Text = "Descuento Global " + PorcentageDescuentoGlobal[14].ToString("#,##0.00") + "%:";                    
                }
                else
                {
                    // With no discount row, every block below moves up one row.
                    contjumpTotalEIESP++;
                    contjumpTotal++;
                    contjumpTotalSubDes++;
                    contjumpTotalOtrosCargos++;
                    contjumpTotalImpLoc++;
                    contjumpTotalPorcentag++;
                    contjumpTotalIvaRet++;
                    contjumpTotalIsrret++;
                    this.textBox262.Visible = false;
                    this.textBox263.Visible = false;
                    this.textBox275.Visible = false;
                }

                // Fills the exempt-IVA amount. The number is formatted and then parsed back from
                // the box text, so the colour test uses the rounded shown value, for example
                // -1,234.5 becomes "-1,234.50" and is shown in red.
                if (TotalExistExentoIva[14])
                {
                    masregistrosfolio = true;
                    this.textBox246.Visible = true;
                    this.textBox255.Visible = true;
                    this.textBox255.Text = TotalesExentoIva[14].ToString("#,##0.00");
                    if (decimal.Parse(this.textBox255.Text) < 0)
                    { this.textBox255.ForeColor = System.Drawing.Color.Red; }
                    else
                    { this.textBox255.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    // Setting "0" keeps the concatenated footer text comparable with the folio
                    // footer even when the line is hidden.
                    this.textBox255.Text = "0";
                    this.textBox255.Visible = false;
                    this.textBox246.Visible = false;
                }

                if (TotalExistTasa0[14])
                {
                    masregistrosfolio = true;
                    this.textBox270.Visible = true;
                    this.textBox256.Visible = true;
                    this.textBox256.Text = TotalesTasa0[14].ToString("#,##0.00");
                    if (decimal.Parse(this.textBox256.Text) < 0)
                    { this.textBox256.ForeColor = System.Drawing.Color.Red; }
                    else
                    { this.textBox256.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    this.textBox270.Visible = false;
                    this.textBox256.Text = "0";
                    this.textBox256.Visible = false;
                }

                // The IVA label carries its rate, and textBox264 carries the taxed amount.
                if (TotalExistGravadoIva[14])
                {
                    this.textBox271.Visible = true;
                    this.textBox247.Visible = true;
                    this.textBox264.Visible = true;
                    this.textBox247.Text = "I.V.A. " + PorcentageGravadoIva[14].ToString("0.00") + "%:";
                    this.textBox264.Text = (TotalesGravadoIva[14]).ToString("#,##0.00");
                    // When the taxed amount reads the same as textBox260, the duplicate line is
                    // hidden and does not count toward the taller footer.
                    if(this.textBox260.Text==this.textBox264.Text)
                    {
                        this.textBox264.Visible = false;
                        this.textBox271.Visible = false;
                    }
                    else
                    { masregistrosfolio = true; }
                    
                    // The IVA total in textBox245 is filled and coloured even when textBox264 is
                    // hidden.
                    this.textBox245.Text = TotalesPorcGravadoIva[14].ToString("#,##0.00");
                    if (decimal.Parse(this.textBox245.Text) < 0)
                    { this.textBox245.ForeColor = System.Drawing.Color.Red; }
                    else
                    { this.textBox245.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    this.textBox245.Text = "0";
                    this.textBox264.Text = "0";
                    this.textBox247.Visible = false;
                    this.textBox245.Visible = false;
                    this.textBox271.Visible = false;
                }

                // When IEPS exists, the gas/diesel amount appears only if it is non-zero.
                // textBox248 is refreshed only when the IEPS percent total is non-zero, otherwise
                // it keeps its earlier text.
                if (TotalExistEIEPS[14])
                {
                    masregistrosfolio = true;
                    this.textBox250.Visible = true;

                    if (TotalIepsGasDisel[14] != 0)
                    {
                        this.textBox266.Text = TotalIepsGasDisel[14].ToString("#,##0.00");
                    }
                    else
                    {
                        this.textBox265.Visible = false;
                        this.textBox266.Visible = false;
                    }
                    if (TotalesPorcIEPS[14] != 0)
                    {
                        this.textBox248.Text = TotalesPorcIEPS[14].ToString("#,##0.00");
                        if (decimal.Parse(this.textBox248.Text) < 0)
                        { this.textBox248.ForeColor = System.Drawing.Color.Red; }
                        else
                        { this.textBox248.ForeColor = System.Drawing.Color.Black; }
                    }
                }
                else
                {
                    // The missing IEPS row moves every block except the IEPS block itself up, so
                    // missing discount and IEPS together add 2 to those counters.
                    contjumpTotal++;
                    contjumpTotalSubDes++;
                    contjumpTotalOtrosCargos++;
                    contjumpTotalImpLoc++;
                    contjumpTotalPorcentag++;
                    contjumpTotalIvaRet++;
                    contjumpTotalIsrret++;
                    this.textBox248.Text = "0";
                    this.textBox250.Visible = false;
                    this.textBox248.Visible = false;
                    this.textBox165.Visible = false;
                }

                
                // The rate is printed with the default ToString, not the two-decimal format used
                // for the IVA rate.
                if (TotalExistISRRetenido[14])
                {
                    this.textBox251.Visible = true;
                    this.textBox251.Text = "ISR Retenido " + PorcentageISRRetenido[14].ToString() + "%:";

                    this.textBox249.Text = TotalesPorcISRRetenido[14].ToString("#,##0.00");
                    if (decimal.Parse(this.textBox249.Text) < 0)
                    { this.textBox249.ForeColor = System.Drawing.Color.Red; }
                    else
                    { this.textBox249.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    // A missing ISR row affects only the IVA-retained block and the bottom block.
                    contjumpTotalIsrret++;
                    contjumpTotalIvaRet++;
                    this.textBox249.Text = "0";
                    this.textBox251.Visible = false;
                    this.textBox249.Visible = false;
                    this.textBox277.Visible = false;
                }

                if (TotalExistIVARetenido[14])
                {
                    this.textBox253.Text = "IVA Retenido " + PorcentageIVARetenido[14].ToString() + "%:";

                    this.textBox252.Text = TotalesPorcIVARetenido[14].ToString("#,##0.00");
                    if (decimal.Parse(this.textBox252.Text) < 0)
                    { this.textBox252.ForeColor = System.Drawing.Color.Red; }
                    else
                    { this.textBox252.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    // The IVA-retained row is the last optional row, so its absence moves only the
                    // bottom block.
                    contjumpTotalIvaRet++;
                    this.textBox252.Text = "0";
                    this.textBox253.Visible = false;
                    this.textBox252.Visible = false;
                    this.textBox167.Visible = false;
                }

                // The item count is shown and reset on every pass through this branch, independent
                // of the clearing further down.
                this.textBox259.Text = contArticulo[14].ToString();
                contArticulo[14] = 0;

                // Worked case: with no discount, IEPS, ISR or IVA-retained rows, the counters come
                // to EIESP 1, Total 2, SubDes 2, Isrret 3 and IvaRet 4. This block moves up 0.155
                // and the IVA block moves up 0.31.
                for (int i = 0; i < contjumpTotalEIESP; i++)
                {
                    this.textBox250.Location = new PointF(this.textBox250.Location.X, this.textBox250.Location.Y - 0.155f);
                    this.textBox248.Location = new PointF(this.textBox248.Location.X, this.textBox248.Location.Y - 0.155f);
                }

                for (int i = 0; i < contjumpTotal; i++)
                {
                    this.textBox247.Location = new PointF(this.textBox247.Location.X, this.textBox247.Location.Y - 0.155f);
                    this.textBox249.Location = new PointF(this.textBox249.Location.X, this.textBox249.Location.Y - 0.155f);
                    this.textBox273.Location = new PointF(this.textBox273.Location.X, this.textBox273.Location.Y - 0.155f);
                }

                // The SubDes count moves textBox251 and textBox249, so textBox249 also takes the
                // shift from the previous loop.
                for (int i = 0; i < contjumpTotalSubDes; i++)
                {
                    this.textBox251.Location = new PointF(this.textBox251.Location.X, this.textBox251.Location.Y - 0.155f);
                    this.textBox249.Location = new PointF(this.textBox249.Location.X, this.textBox249.Location.Y - 0.155f);
                }

                // In the worked case the IVA-retained controls move up 3 × 0.155 = 0.465.
                for (int i = 0; i < contjumpTotalIsrret; i++)
                {
                    this.textBox253.Location = new PointF(this.textBox253.Location.X, this.textBox253.Location.Y - 0.155f);
                    this.textBox252.Location = new PointF(this.textBox252.Location.X, this.textBox252.Location.Y - 0.155f);
                }

                // The height is reset on every pass before shrinking, so earlier groups'
                // adjustments do not accumulate.
                if (masregistrosfolio)
                { this.groupFooterGrupo.Height = 1.1f; }
                else
                { this.groupFooterGrupo.Height = 1; }

                // Each missing row takes 0.12 off the height and moves the bottom block up 0.155.
                // In the worked case, a base height of 1 ends at 1 − 4 × 0.12 = 0.52, and the
                // bottom block moves 0.62.
                for (int i = 0; i < contjumpTotalIvaRet; i++)
                {
                    this.groupFooterGrupo.Height -= 0.12f;
                    this.textBox246.Location = new PointF(this.textBox246.Location.X, this.textBox246.Location.Y - 0.155f);
                    this.textBox255.Location = new PointF(this.textBox255.Location.X, this.textBox255.Location.Y - 0.155f);
                    this.textBox270.Location = new PointF(this.textBox270.Location.X, this.textBox270.Location.Y - 0.155f);
                    this.textBox256.Location = new PointF(this.textBox256.Location.X, this.textBox256.Location.Y - 0.155f);
                    this.textBox271.Location = new PointF(this.textBox271.Location.X, this.textBox271.Location.Y - 0.155f);
                    this.textBox264.Location = new PointF(this.textBox264.Location.X, this.textBox264.Location.Y - 0.155f);
                    this.textBox265.Location = new PointF(this.textBox265.Location.X, this.textBox265.Location.Y - 0.155f);
                    this.textBox266.Location = new PointF(this.textBox266.Location.X, this.textBox266.Location.Y - 0.155f);
                    this.textBox261.Location = new PointF(this.textBox261.Location.X, this.textBox261.Location.Y - 0.155f);
                    this.textBox258.Location = new PointF(this.textBox258.Location.X, this.textBox258.Location.Y - 0.155f);
                    this.textBox274.Location = new PointF(this.textBox274.Location.X, this.textBox274.Location.Y - 0.155f);
                }

                // Joins the group footer's visible texts in the same order as the folio footer's
                // matching boxes, so equal strings mean both footers would print the same figures.
                string textgrupo = this.textBox255.Text + this.textBox256.Text + this.textBox229.Text + this.textBox266.Text + this.textBox260.Text + this.textBox263.Text + this.textBox248.Text + this.textBox245.Text + this.textBox249.Text + this.textBox252.Text + this.textBox258.Text + this.textBox259.Text + this.textBox262.Text + this.textBox251.Text + this.textBox253.Text;
                string textfolio = this.txtFolExento.Text + this.txtFolTasa0.Text + this.txtFolGravado.Text + this.txtFolIEPSesp.Text + this.txtSubTotalGlobalFol.Text + this.txtFolDescGlobal.Text + this.txtFolIEPS.Text + this.txtFolIVA.Text  + this.txtFolISRRet.Text + this.txtFolIVARet.Text + this.txtFolTotalGlobal.Text + this.txtRegistrosFol.Text + this.lblFolDescGlobal.Text + this.lblFolISRRet.Text + this.lblFolIVARet.Text;

                // The credit/cash footer is hidden only when the folio footer is visible and
                // repeats the same figures.
                if (groupFooterFolio.Visible && textgrupo == textfolio)
                { this.groupFooterCrediContado.Visible = false; }

                // If the credit/cash footer was hidden, slot 14 keeps its totals and flags.
                // Otherwise all listed amounts, flags and rates are zeroed so the next group
                // starts from empty.
                if (this.groupFooterCrediContado.Visible)
                {
                    //Limpiado totales por grupo
                    TotalesExentoIva[14] = 0;
                    TotalesTasa0[14] = 0;
                    TotalesGravadoIva[14] = 0;
                    TotalesIEPS[14] = 0;
                    TotalesImpuestoLocal[14] = 0;
                    TotalesISRRetenido[14] = 0;
                    TotalesIVARetenido[14] = 0;
                    TotalExistExentoIva[14] = false;
                    TotalExistTasa0[14] = false;
                    TotalExistGravadoIva[14] = false;
                    TotalExistEIEPS[14] = false;
                    TotalExistImpuestoLocal[14] = false;
                    TotalExistISRRetenido[14] = false;
                    TotalExistIVARetenido[14] = false;
                    TotalesPorcGravadoIva[14] = 0;
                    TotalesPorcIEPS[14] = 0;
                    TotalesPorcImpuestoLocal[14] = 0;
                    TotalesPorcISRRetenido[14] = 0;
                    TotalesPorcIVARetenido[14] = 0;
                    PorcentageGravadoIva[14] = 0;
                    PorcentageIEPS[14] = 0;
                    PorcentageImpuestoLocal[14] = 0;
                    PorcentageISRRetenido[14] = 0;
                    PorcentageIVARetenido[14] = 0;
                }

            }
        }


        /// <summary>
        /// Adds no release of its own in the disposing branch. Disposal always passes through to
        /// the ActiveReport base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

    }
}
