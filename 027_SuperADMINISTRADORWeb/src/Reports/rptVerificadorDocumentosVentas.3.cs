/*
 * Formats the folio group footer of an ActiveReport of sales documents. It reads per-group tax
 * accumulators at slot 4 and, for each one, shows or hides a total row (global discount, exempt,
 * zero rate, taxed/IVA, IEPS, ISR withheld, IVA withheld). It fills in the amounts and paints
 * negatives red. It then slides rows upward and shrinks the footer to close gaps left by hidden
 * rows. Finally it zeroes the slot-4 totals, percentages and flags, so the next folio starts from
 * empty.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Web;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentas : ActiveReport
	{
        /// <summary>
        /// Only index 0 is read here: when it is "1" and the folio has exactly one record, the
        /// count and subtotal rows are hidden.
        /// </summary>
        private string[] _parametros;

        /// <summary>
        /// Its visibility, together with the footer's, gates all formatting in
        /// groupFooterFolio_Format.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFolio;
        private DataDynamics.ActiveReports.TextBox lblFolIVA;
        private DataDynamics.ActiveReports.TextBox lblFolIEPS;
        /// <summary>
        /// textBox130, textBox139, textBox148 and textBox3 are shown and hidden together with the
        /// record-count and subtotal row.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox lblFolTotalGlobal;
        private DataDynamics.ActiveReports.TextBox textBox139;
        private DataDynamics.ActiveReports.TextBox lblFolIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox txtCantidadFol;
        private DataDynamics.ActiveReports.TextBox lblFolTasa0;
        private DataDynamics.ActiveReports.TextBox lblFolGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblFolExento;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox6;
        /// <summary>
        /// textBox31, textBox32, textBox33 and textBox38 are hidden with the discount, IEPS,
        /// ISR-withheld and IVA-withheld rows respectively.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox38;
        /// <summary>
        /// textBox281 and textBox282 follow mostrarTotalesKilos alone, independent of the tax rows.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox281;
        private DataDynamics.ActiveReports.TextBox textBox282;

        /// <summary>
        /// Every per-group array is read and reset at index itep (4), so each one needs at least
        /// five elements.
        /// </summary>
        /// <summary>
        /// The flags decide whether each footer row is shown; they are cleared after each folio
        /// footer so the next group starts empty.
        /// </summary>

        
        private void groupFooterFolio_Format(object sender, EventArgs e)
		{
            // Each counter is the number of 0.155 steps its row moves up, one per hidden row above
            // it; contRes also sets how many 0.120 steps the footer shrinks. Example: single
            // record with _parametros[0] "1", no discount, IEPS present, no ISR, IVA withheld
            // present gives contIEPS 2, contITotal 2, contISRRet 2, contIVARet 3, contRes 3.
            int contIEPS = 0, contITotal = 0, contImpLoc = 0, contImpRetLoc = 0, contISRRet = 0, contIVARet = 0, contRes = 0;
            const int itep = 4;
            // Set when the exempt, zero-rate, distinct taxed or IEPS row is shown; it picks the
            // taller base footer height.
            bool foundIepsTotal = false;

            // Applied before the visibility check below, so these two boxes are updated even when
            // the folio sections are hidden.
            textBox281.Visible = mostrarTotalesKilos;
            textBox282.Visible = mostrarTotalesKilos;

            // Nothing else is formatted or reset unless both the folio header and footer are
            // visible.
            if (groupFooterFolio.Visible && groupHeaderFolio.Visible)
            {
                // Both sides are compared as strings, so a record count rendered as "1.00" would
                // not match.
                if (txtRegistrosFol.Text == "1" && _parametros[0] == "1")
                {
                    textBox130.Visible = false;
                    txtRegistrosFol.Visible = false;
                    textBox139.Visible = false;
                    txtCantidadFol.Visible = false;
                    txtSubTotalGlobalFol.Visible = false;
                    textBox3.Visible = false;
                    textBox148.Visible = false;

                    // The hidden count/subtotal row counts as one gap for every row below it.
                    contIEPS = 1; contITotal = 1;
                    contImpLoc = 1; contImpRetLoc = 1;
                    contISRRet = 1; contIVARet = 1;
                    contRes = 1;
                }
                else
                {
                    textBox130.Visible = true;
                    txtRegistrosFol.Visible = true;
                    textBox139.Visible = true;
                    txtCantidadFol.Visible = true;
                    txtSubTotalGlobalFol.Visible = true;
                    textBox3.Visible = true;
                    textBox148.Visible = true;
                }

                if (TotalExistDescuentoGlobal[itep])
                {
                    lblFolDescGlobal.Visible = true;
                    // The percentage uses default ToString with no format, so it prints with
                    // whatever decimals the value carries.
                    lblFolDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[itep].ToString() + "%:";
                }
                else 
                {
                    // A missing discount row is one more gap for every row that follows.
                    contIEPS++; contITotal++;
                    contImpLoc++; contImpRetLoc++;
                    contISRRet++; contIVARet++;
                    contRes++;
                    lblFolDescGlobal.Visible = false;
                    txtFolDescGlobal.Visible = false;
                    textBox31.Visible = false;
                }

                // Hiding the exempt or zero-rate rows adds to no counter, so rows below them are
                // not moved on their account.
                if (TotalExistExentoIva[itep])
                {
                    foundIepsTotal = true;
                    lblFolExento.Visible = true;
                    txtFolExento.Visible = true;
                    txtFolExento.Text = TotalesExentoIva[itep].ToString("#,##0.00");
                    // The check re-parses the formatted text; decimal.Parse's default number style
                    // accepts the thousands separators written by "#,##0.00".
                    if (decimal.Parse(txtFolExento.Text) < 0) { this.txtFolExento.ForeColor = System.Drawing.Color.Red; }
                    else { this.txtFolExento.ForeColor = System.Drawing.Color.Black; }
                }
                else 
                {
                    txtFolExento.Text = "0";
                    txtFolExento.Visible = false;
                    lblFolExento.Visible = false;
                }

                if (TotalExistTasa0[itep])
                {
                    foundIepsTotal = true;
                    lblFolTasa0.Visible = true;
                    txtFolTasa0.Visible = true;
                    txtFolTasa0.Text = TotalesTasa0[itep].ToString("#,##0.00");
                    if (decimal.Parse(txtFolTasa0.Text) < 0) { this.txtFolTasa0.ForeColor = System.Drawing.Color.Red; }
                    else { this.txtFolTasa0.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    lblFolTasa0.Visible = false;
                    txtFolTasa0.Text = "0";
                    txtFolTasa0.Visible = false;
                }

                // When the taxed amount is absent, no counter changes and only the texts are
                // reset.
                if (TotalExistGravadoIva[itep])
                {
                    lblFolGravadoIVA.Visible = true;
                    lblFolIVA.Visible = true;
                    txtFolGravado.Visible = true;
                    lblFolIVA.Text = "I.V.A. " + PorcentageGravadoIva[itep].ToString("0.00") + "%:";
                    txtFolGravado.Text = TotalesGravadoIva[itep].ToString("#,##0.00");

                    // The strings are compared as formatted, so "1,250.00" against "1,250.00"
                    // hides the taxed row as a repeat of the subtotal and leaves foundIepsTotal
                    // unchanged.
                    if (this.txtSubTotalGlobalFol.Text == this.txtFolGravado.Text)
                    {
                        this.txtFolGravado.Visible = false;
                        this.lblFolGravadoIVA.Visible = false;
                    }
                    else
                    {
                        foundIepsTotal = true;
                    }

                    // The VAT amount row stays visible even when the taxed-base row above it was
                    // hidden as a duplicate.
                    txtFolIVA.Text = TotalesPorcGravadoIva[itep].ToString("#,##0.00");
                    if (decimal.Parse(txtFolIVA.Text) < 0) { this.txtFolIVA.ForeColor = System.Drawing.Color.Red; }
                    else { this.txtFolIVA.ForeColor = System.Drawing.Color.Black; }
                }
                else 
                {
                    txtFolIVA.Text = "0.00";
                    this.txtFolGravado.Text = "0.00";
                }

                if (TotalExistEIEPS[itep])
                {
                    foundIepsTotal = true;
                    lblFolIEPS.Visible = true;
                    // The special IEPS row is hidden when its total is exactly zero; otherwise it
                    // keeps its designer visibility.
                    if (TotalIepsGasDisel[itep] != 0)
                    {
                        txtFolIEPSesp.Text = TotalIepsGasDisel[itep].ToString("#,##0.00");
                    }
                    else
                    {
                        this.lblFolIEPSesp.Visible = false;
                        this.txtFolIEPSesp.Visible = false;
                    }
                    // When the IEPS percentage total is zero, txtFolIEPS keeps whatever text it
                    // already had.
                    if (TotalesPorcIEPS[itep] != 0)
                    {
                        txtFolIEPS.Text = TotalesPorcIEPS[itep].ToString("#,##0.00");
                        if (decimal.Parse(txtFolIEPS.Text) < 0) { this.txtFolIEPS.ForeColor = System.Drawing.Color.Red; }
                        else { this.txtFolIEPS.ForeColor = System.Drawing.Color.Black; }
                    }
                }
                else 
                {
                    // contIEPS is not incremented here because the IEPS row itself is the one
                    // removed; the rows below it move up one step.
                    contITotal++; contImpLoc++; contImpRetLoc++;
                    contISRRet++; contIVARet++;
                    contRes++;
                    txtFolIEPS.Text = "0";
                    lblFolIEPS.Visible = false;
                    txtFolIEPS.Visible = false;
                    textBox32.Visible = false;
                }

                if (TotalExistISRRetenido[itep])
                {
                    lblFolISRRet.Visible = true;
                    lblFolISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[itep].ToString() + "%:";
                    txtFolISRRet.Text = TotalesPorcISRRetenido[itep].ToString("#,##0.00");
                    if (decimal.Parse(txtFolISRRet.Text) < 0) { this.txtFolISRRet.ForeColor = System.Drawing.Color.Red; }
                    else { this.txtFolISRRet.ForeColor = System.Drawing.Color.Black; }
                }
                else 
                {
                    // Only the IVA-withheld row and the rows in the contRes group lie below this
                    // one, so only those counters grow.
                    contIVARet++; contRes++; 
                    txtFolISRRet.Text = "0";
                    lblFolISRRet.Visible = false;
                    txtFolISRRet.Visible = false;
                    textBox33.Visible = false;
                }

                if (TotalExistIVARetenido[itep])
                {
                    lblFolIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[itep].ToString() + "%:";
                    txtFolIVARet.Text = TotalesPorcIVARetenido[itep].ToString("#,##0.00");
                    if (decimal.Parse(txtFolIVARet.Text) < 0) { this.txtFolIVARet.ForeColor = System.Drawing.Color.Red; }
                    else { this.txtFolIVARet.ForeColor = System.Drawing.Color.Black; }
                }
                else 
                {
                    // The last optional row; hiding it moves only the contRes group.
                    contRes++; 
                    txtFolIVARet.Text = "0";
                    lblFolIVARet.Visible = false;
                    txtFolIVARet.Visible = false;
                    textBox38.Visible = false;
                }

                // Each pass moves the label, the amount and the companion box by the same step so
                // they stay aligned; Location is changed in place on every pass.
                for (int i = 0; i < contIEPS; i++ )
                {
                    lblFolIEPS.Location = new PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - 0.155f);
                    txtFolIEPS.Location = new PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - 0.155f);
                    textBox32.Location = new PointF(textBox32.Location.X, textBox32.Location.Y - 0.155f);
                }
                // The IVA row moves for gaps from the single-record case, the missing discount and
                // the missing IEPS.
                for (int i = 0; i < contITotal; i++)
                {
                    lblFolIVA.Location = new PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - 0.155f);
                    txtFolIVA.Location = new PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - 0.155f);
                    textBox4.Location = new PointF(textBox4.Location.X, textBox4.Location.Y - 0.155f);
                }
                for (int i = 0; i < contISRRet; i++)
                {
                    lblFolISRRet.Location = new PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - 0.155f);
                    txtFolISRRet.Location = new PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - 0.155f);
                    textBox33.Location = new PointF(textBox33.Location.X, textBox33.Location.Y - 0.155f);
                }
                for (int i = 0; i < contIVARet; i++)
                {
                    lblFolIVARet.Location = new PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - 0.155f);
                    txtFolIVARet.Location = new PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - 0.155f);
                    textBox38.Location = new PointF(textBox38.Location.X, textBox38.Location.Y - 0.155f);
                }
                // Base height is 1.1 when any row counted by foundIepsTotal is shown, else 1.0.
                // Example: base 1.1 with contRes 3 ends at 1.1 − 0.36 = 0.74.
                if (foundIepsTotal) { this.groupFooterFolio.Height = 1.1f; }
                else                { this.groupFooterFolio.Height = 1f; }

                // The exempt, zero-rate, taxed, special-IEPS and grand-total rows, plus textBox6,
                // all shift together by the full count of hidden rows.
                for (int i = 0; i < contRes; i++)
                {
                    this.groupFooterFolio.Height -= 0.120f;

                    //----textos Grupo de Footer Folio
                    lblFolExento.Location = new PointF(lblFolExento.Location.X, lblFolExento.Location.Y - 0.155f);
                    txtFolExento.Location = new PointF(txtFolExento.Location.X, txtFolExento.Location.Y - 0.155f);
                    lblFolTasa0.Location = new PointF(lblFolTasa0.Location.X, lblFolTasa0.Location.Y - 0.155f);
                    txtFolTasa0.Location = new PointF(txtFolTasa0.Location.X, txtFolTasa0.Location.Y - 0.155f);
                    lblFolGravadoIVA.Location = new PointF(lblFolGravadoIVA.Location.X, lblFolGravadoIVA.Location.Y - 0.155f);
                    txtFolGravado.Location = new PointF(txtFolGravado.Location.X, txtFolGravado.Location.Y - 0.155f);
                    lblFolIEPSesp.Location = new PointF(lblFolIEPSesp.Location.X, lblFolIEPSesp.Location.Y - 0.155f);
                    txtFolIEPSesp.Location = new PointF(txtFolIEPSesp.Location.X, txtFolIEPSesp.Location.Y - 0.155f);
                    lblFolTotalGlobal.Location = new PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - 0.155f);
                    txtFolTotalGlobal.Location = new PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - 0.155f);
                    textBox6.Location = new PointF(textBox6.Location.X, textBox6.Location.Y - 0.155f);
                }

                // Clearing slot itep after the amounts are written keeps the next folio from
                // adding onto this one's totals and percentages.
                if (this.groupFooterFolio.Visible)
                {
                    TotalesExentoIva[itep] = 0;
                    TotalesTasa0[itep] = 0;
                    TotalesGravadoIva[itep] = 0;
                    TotalesIEPS[itep] = 0;
                    TotalesImpuestoLocal[itep] = 0;
                    TotalesISRRetenido[itep] = 0;
                    TotalesIVARetenido[itep] = 0;

                    TotalExistExentoIva[itep] = false;
                    TotalExistTasa0[itep] = false;
                    TotalExistGravadoIva[itep] = false;
                    TotalExistEIEPS[itep] = false;
                    TotalExistImpuestoLocal[itep] = false;
                    TotalExistISRRetenido[itep] = false;
                    TotalExistIVARetenido[itep] = false;

                    TotalesPorcGravadoIva[itep] = 0;
                    TotalesPorcIEPS[itep] = 0;
                    TotalesPorcImpuestoLocal[itep] = 0;
                    TotalesPorcISRRetenido[itep] = 0;
                    TotalesPorcIVARetenido[itep] = 0;

                    PorcentageGravadoIva[itep] = 0;
                    PorcentageIEPS[itep] = 0;
                    PorcentageImpuestoLocal[itep] = 0;
                    PorcentageISRRetenido[itep] = 0;
                    PorcentageIVARetenido[itep] = 0;
                }
                
                
                // These two texts come from outside this handler; if one is blank or not numeric,
                // decimal.Parse throws here, after the slot has already been reset.
                if (decimal.Parse(txtFolTotalGlobal.Text) < 0) { this.txtFolTotalGlobal.ForeColor = System.Drawing.Color.Red; }
                else { this.txtFolTotalGlobal.ForeColor = System.Drawing.Color.Black; }
                if (decimal.Parse(txtSubTotalGlobalFol.Text) < 0) { this.txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Red; }
                else { this.txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Black; }

            }
        }
	}
}
