/*
 * Lays out the per-folio group footer of an ActiveReports purchase-document report each time it is
 * formatted. The handler reads slot 4 of class-level total arrays and existence flags, then shows
 * or hides each tax line: global discount, exempt, zero rate, taxed/IVA, IEPS, ISR withheld and
 * IVA withheld. It colors negative amounts red, moves the controls below each hidden line upward
 * and shrinks the footer to close the gaps. Once the footer is laid out, slot 4 is cleared so the
 * next folio starts from zero. A last step hides the records/quantity/subtotal row depending on
 * the record count and the first entry of _parametros.
 */
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using System;
using System.Drawing;
using System.Web;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
	{
	    /// <summary>
	    /// Runs when groupFooterFolio is formatted, once per folio group, before it is printed. It
	    /// mutates control text, visibility, location and the footer height in place, so each step
	    /// works from the state left by the steps before it.
	    /// </summary>
	    private void groupFooterFolio_Format(object sender, EventArgs e)
	    {
	        // Each counter holds how many lines above a given row were hidden, and each unit moves
	        // that row up by .155. iRow1 drives the IEPS row, iRow2 the IVA row, iRow7 ISR
	        // withheld, iRow8 IVA withheld, and iRow6 the
	        // exempt/zero-rate/taxed/special-IEPS/total block and the footer height. For example,
	        // with no discount and no IEPS, iRow2 ends at 2 and the IVA row rises .31.
	        int iRow1 = 0;
	        int iRow2 = 0;
	        int iRow3 = 0;
	        int iRow4 = 0;
	        int iRow5 = 0;
	        int iRow6 = 0;
	        int iRow7 = 0;
	        int iRow8 = 0;
	        // Set when an exempt, zero-rate or IEPS line shows, or when the taxed line differs
	        // from the subtotal; it picks the taller base footer height of 1.16 instead of 1.06.
	        bool TotX1Habilitado = false;

	        // The kilos totals follow _mostrarTotalesKilos even when the group header or footer is
	        // hidden.
	        this.textBox48.Visible = _mostrarTotalesKilos;
	        this.textBox51.Visible = _mostrarTotalesKilos;

	        // All tax-line layout runs only when both the folio header and footer are visible;
	        // otherwise only the record-count logic at the end applies.
	        if (this.groupFooterFolio.Visible==true && this.groupHeaderFolio.Visible==true)
	        {
	            // Slot 4 of every total array holds the folio-level values. The percentage is
	            // shown with two decimals, so 16 becomes "Descuento Global 16.00%:".
	            if (TotalExistDescuentoGlobal[4])
	            {
	                lblFolDescGlobal.Visible = true;
	                lblFolDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[4].ToString("0.00") + "%:";
	            }
	            else
	            {
	                // A missing discount line frees one line for every row below it, so every
	                // counter is raised by one.
	                iRow1++;
	                iRow2++;
	                iRow3++;
	                iRow4++;
	                iRow5++;
	                iRow7++;
	                iRow8++;
	                iRow6++;
	                this.lblFolDescGlobal.Visible = false;
	                this.txtFolDescGlobal.Visible = false;
	            }

	            // An exempt line moves no rows when hidden; it sits in the block that iRow6 shifts
	            // as a whole.
	            if (TotalExistExentoIva[4])
	            {
	                TotX1Habilitado = true;
	                this.lblFolExento.Visible = true;
	                this.txtFolExento.Visible = true;
	                this.txtFolExento.Text = TotalesExentoIva[4].ToString("#,##0.00");

	                // The sign is tested by parsing back the formatted text. Because decimal.Parse
	                // accepts group separators, "-1,234.50" reads back as -1234.50 and the amount
	                // turns red.
	                if (decimal.Parse(this.txtFolExento.Text) < 0)
	                {
	                    this.txtFolExento.ForeColor = Color.Red;
	                }
	                else
	                {
	                    this.txtFolExento.ForeColor = Color.Black;
	                }
	            }
	            else
	            {
	                // Hidden amounts are set to "0" so later parses of the text still succeed.
	                this.txtFolExento.Text = "0";
	                this.txtFolExento.Visible = false;
	                this.lblFolExento.Visible = false;
	            }

	            if (TotalExistTasa0[4])
	            {
	                TotX1Habilitado = true;
	                this.lblFolTasa0.Visible = true;
	                this.txtFolTasa0.Visible = true;
	                this.txtFolTasa0.Text = TotalesTasa0[4].ToString("#,##0.00");

	                if (decimal.Parse(this.txtFolTasa0.Text) < 0)
	                {
	                    this.txtFolTasa0.ForeColor = Color.Red;
	                }
	                else
	                {
	                    this.txtFolTasa0.ForeColor = Color.Black;
	                }
	            }
	            else
	            {
	                this.lblFolTasa0.Visible = false;
	                this.txtFolTasa0.Text = "0";
	                this.txtFolTasa0.Visible = false;
	            }

	            // The IVA percentage label is built with two decimals, and the taxed base uses the
	            // same "#,##0.00" format as the other amounts, so the text comparisons below work
	            // on like-formatted strings.
	            if (TotalExistGravadoIva[4])
	            {
	                this.lblFolGravadoIVA.Visible = true;
	                this.lblFolIVA.Visible = true;
	                this.txtFolGravado.Visible = true;
	                this.lblFolIVA.Text = "I.V.A. " + PorcentageGravadoIva[4].ToString("0.00") + "%:";
	                this.txtFolGravado.Text = TotalesGravadoIva[4].ToString("#,##0.00");
	                // txtFolIVA keeps the text it already holds. When that matches the taxed base,
	                // the base line is hidden as a duplicate. The IVA label is made visible again
	                // further down regardless.
	                if (txtFolGravado.Text == txtFolIVA.Text)
	                {
	                    this.txtFolGravado.Visible = false;
	                    if (txtFolIVA.Text != "0.00") this.lblFolIVA.Visible = false;
	                }
	                // When the subtotal equals the taxed base, the base adds nothing and is
	                // hidden. Only a differing base counts toward the taller footer.
	                if (this.txtSubTotalGlobalFol.Text == this.txtFolGravado.Text)
	                {
	                    this.txtFolGravado.Visible = false;
	                    this.lblFolGravadoIVA.Visible = false;
	                }
	                else
	                {
	                    TotX1Habilitado = true;
	                }

	                if (decimal.Parse(this.txtFolIVA.Text) < 0)
	                {
	                    this.txtFolIVA.ForeColor = Color.Red;
	                }
	                else
	                {
	                    this.txtFolIVA.ForeColor = Color.Black;
	                }
	                this.lblFolIVA.Visible = true;
	                this.txtFolIVA.Visible = true;
	            }
	            else
	            {
	                // With no taxed-IVA data, both IVA and base are cleared and hidden. No row
	                // counters change, so the rows below keep their places.
	                this.txtFolIVA.Text = "0";
	                this.txtFolGravado.Text = "0";
	                this.lblFolIVA.Visible = false;
	                this.txtFolIVA.Visible = false;
	                this.lblFolGravadoIVA.Visible = false;
	            }

	            if (TotalExistEIEPS[4])
	            {
	                TotX1Habilitado = true;
	                this.lblFolIEPS.Visible = true;
	                // The special IEPS line (TotalIepsGasDisel) is written only when nonzero; a
	                // zero hides both its label and its text.
	                if (TotalIepsGasDisel[4] != 0)
	                {
	                    this.txtFolIEPSesp.Text = TotalIepsGasDisel[4].ToString("#,##0.00");
	                }
	                else
	                {
	                    this.lblFolIEPSesp.Visible = false;
	                    this.txtFolIEPSesp.Visible = false;
	                }

	                // When the percentage IEPS total is zero, txtFolIEPS keeps whatever text it
	                // already has and its color is not changed.
	                if (TotalesPorcIEPS[4] != 0)
	                {
	                    this.txtFolIEPS.Text = TotalesPorcIEPS[4].ToString("#,##0.00");

	                    if (decimal.Parse(this.txtFolIEPS.Text) < 0)
	                    {
	                        this.txtFolIEPS.ForeColor = Color.Red;
	                    }
	                    else
	                    {
	                        this.txtFolIEPS.ForeColor = Color.Black;
	                    }
	                }
	            }
	            else
	            {
	                // A missing IEPS line lifts every row below it. iRow1 is left alone because it
	                // drives the IEPS row itself.
	                iRow2++;
	                iRow3++;
	                iRow4++;
	                iRow5++;
	                iRow7++;
	                iRow8++;
	                iRow6++;
	                this.txtFolIEPS.Text = "0";
	                this.lblFolIEPS.Visible = false;
	                this.txtFolIEPS.Visible = false;
	            }

	            if (TotalExistISRRetenido[4])
	            {
	                this.lblFolISRRet.Visible = true;
	                // The ISR percentage uses default ToString with no fixed decimals, unlike the
	                // discount and IVA labels.
	                this.lblFolISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[4].ToString() + "%:";
	                this.txtFolISRRet.Text = TotalesPorcISRRetenido[4].ToString("#,##0.00");
	                if (decimal.Parse(this.txtFolISRRet.Text) < 0)
	                {
	                    this.txtFolISRRet.ForeColor = Color.Red;
	                }
	                else
	                {
	                    this.txtFolISRRet.ForeColor = Color.Black;
	                }
	            }
	            else
	            {
	                // Only the IVA-withheld row and the lower block sit below the ISR line, so
	                // only iRow8 and iRow6 grow.
	                iRow8++;
	                iRow6++;
	                this.txtFolISRRet.Text = "0";
	                this.lblFolISRRet.Visible = false;
	                this.txtFolISRRet.Visible = false;
	            }

	            if (TotalExistIVARetenido[4])
	            {
	                this.lblFolIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[4].ToString() + "%:";
	                this.txtFolIVARet.Text = TotalesPorcIVARetenido[4].ToString("#,##0.00");

	                if (decimal.Parse(this.txtFolIVARet.Text) < 0)
	                {
	                    this.txtFolIVARet.ForeColor = Color.Red;
	                }
	                else
	                {
	                    this.txtFolIVARet.ForeColor = Color.Black;
	                }
	            }
	            else
	            {
	                // iRow6 ends as the count of hidden discount, IEPS, ISR and IVA-withheld
	                // lines, from 0 to 4.
	                iRow6++;
	                this.txtFolIVARet.Text = "0";
	                this.lblFolIVARet.Visible = false;
	                this.txtFolIVARet.Visible = false;
	            }

	            // The IEPS row moves up once per hidden line above it, so at most once, when the
	            // discount is missing.
	            for (int i = 0; i < iRow1; i++)
	            {
	                lblFolIEPS.Location = new PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - .155F);
	                txtFolIEPS.Location = new PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - .155F);
	                textBox6.Location = new PointF(textBox6.Location.X, textBox6.Location.Y - .155F);
	            }
	            for (int i = 0; i < iRow2; i++)
	            {
	                lblFolIVA.Location = new PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - .155F);
	                txtFolIVA.Location = new PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - .155F);
	                textBox7.Location = new PointF(textBox7.Location.X, textBox7.Location.Y - .155F);
	            }
	            for (int i = 0; i < iRow7; i++)
	            {
	                lblFolISRRet.Location = new PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - .155F);
	                txtFolISRRet.Location = new PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - .155F);
	                textBox9.Location = new PointF(textBox9.Location.X, textBox9.Location.Y - .155F);
	            }
	            for (int i = 0; i < iRow8; i++)
	            {
	                lblFolIVARet.Location = new PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - .155F);
	                txtFolIVARet.Location = new PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - .155F);
	                textBox10.Location = new PointF(textBox10.Location.X, textBox10.Location.Y - .155F);
	            }
	            // The base height is chosen before the shrink loop; the loop then subtracts from
	            // it.
	            if (TotX1Habilitado == true)
	            {
	                this.groupFooterFolio.Height = 1.16F;
	            }
	            else
	            {
	                this.groupFooterFolio.Height = 1.06F;
	            }

	            // Each hidden line shrinks the footer by .140 but moves the block by .155. With
	            // all four hidden, the height goes from 1.06 to 0.50 and the block rises .62.
	            for (int i = 0; i < iRow6; i++)
	            {
	                this.groupFooterFolio.Height -= .140F;
	                lblFolExento.Location = new PointF(lblFolExento.Location.X, lblFolExento.Location.Y - .155F);
	                txtFolExento.Location = new PointF(txtFolExento.Location.X, txtFolExento.Location.Y - .155F);
	                lblFolTasa0.Location = new PointF(lblFolTasa0.Location.X, lblFolTasa0.Location.Y - .155F);
	                txtFolTasa0.Location = new PointF(txtFolTasa0.Location.X, txtFolTasa0.Location.Y - .155F);
	                lblFolGravadoIVA.Location = new PointF(lblFolGravadoIVA.Location.X, lblFolGravadoIVA.Location.Y - .155F);
	                txtFolGravado.Location = new PointF(txtFolGravado.Location.X, txtFolGravado.Location.Y - .155F);
	                lblFolIEPSesp.Location = new PointF(lblFolIEPSesp.Location.X, lblFolIEPSesp.Location.Y - .155F);
	                txtFolIEPSesp.Location = new PointF(txtFolIEPSesp.Location.X, txtFolIEPSesp.Location.Y - .155F);
	                lblFolTotalGlobal.Location = new PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - .155F);
	                txtFolTotalGlobal.Location = new PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - .155F);
	                textBox11.Location = new PointF(textBox11.Location.X, textBox11.Location.Y - .155F);
	            }
	            // Clears the folio slot of the accumulated totals, percentages and existence flags
	            // after the footer has read them, so the next folio group starts empty.
	            if (this.groupFooterFolio.Visible ==true)
	            {
	                TotalesExentoIva[4] = 0;
	                TotalesTasa0[4] = 0;
	                TotalesGravadoIva[4] = 0;
	                TotalesIEPS[4] = 0;
	                TotalesImpuestoLocal[4] = 0;
	                TotalesISRRetenido[4] = 0;
	                TotalesIVARetenido[4] = 0;
	
	                TotalExistExentoIva[4] = false;
	                TotalExistTasa0[4] = false;
	                TotalExistGravadoIva[4] = false;
	                TotalExistEIEPS[4] = false;
	                TotalExistImpuestoLocal[4] = false;
	                TotalExistISRRetenido[4] = false;
	                TotalExistIVARetenido[4] = false;
	
	                TotalesPorcGravadoIva[4] = 0;
	                TotalesPorcIEPS[4] = 0;
	                TotalesPorcImpuestoLocal[4] = 0;
	                TotalesPorcISRRetenido[4] = 0;
	                TotalesPorcIVARetenido[4] = 0;
	                PorcentageGravadoIva[4] = 0;
	                PorcentageIEPS[4] = 0;
	                PorcentageImpuestoLocal[4] = 0;
	                PorcentageISRRetenido[4] = 0;
	                PorcentageIVARetenido[4] = 0;
	            }

	            // The total and subtotal texts are parsed to pick their color; non-numeric text
	            // there would make decimal.Parse throw.
	            if (decimal.Parse(this.txtFolTotalGlobal.Text) < 0)
	            {
	                this.txtFolTotalGlobal.ForeColor = Color.Red;
	            }
	            else
	            {
	                this.txtFolTotalGlobal.ForeColor = Color.Black;
	            }

	            if (decimal.Parse(this.txtSubTotalGlobalFol.Text) < 0)
	            {
	                this.txtSubTotalGlobalFol.ForeColor = Color.Red;
	            }
	            else
	            {
	                this.txtSubTotalGlobalFol.ForeColor = Color.Black;
	            }
	        }
	        // A folio with a single record and first parameter "1" hides the records, quantity and
	        // subtotal row. Every line below is then pulled up one step (.15, or .14 for the total
	        // row) and the footer shrinks by .140. This shift adds to any made by the loops above.
	        if (this.txtRegistrosFol.Text == "1" && _parametros[0] == "1")
	        {
	            textBox130.Visible = false;
	            txtRegistrosFol.Visible = false;
	            textBox139.Visible = false;
	            txtCantidadFol.Visible = false;
	            txtSubTotalGlobalFol.Visible = false;
	            lblFolDescGlobal.Location = new PointF(lblFolDescGlobal.Location.X, lblFolDescGlobal.Location.Y - .15F);
	            txtFolDescGlobal.Location = new PointF(txtFolDescGlobal.Location.X, txtFolDescGlobal.Location.Y - .15F);
	            textBox4.Location = new PointF(textBox4.Location.X, textBox4.Location.Y - .15F);
	            lblFolIEPS.Location = new PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - .15F);
	            txtFolIEPS.Location = new PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - .15F);
	            textBox6.Location = new PointF(textBox6.Location.X, textBox6.Location.Y - .15F);
	            lblFolIVA.Location = new PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - .15F);
	            txtFolIVA.Location = new PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - .15F);
	            textBox7.Location = new PointF(textBox7.Location.X, textBox7.Location.Y - .15F);
	            lblFolISRRet.Location = new PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - .15F); ;
	            txtFolISRRet.Location = new PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - .15F);
	            textBox9.Location = new PointF(textBox9.Location.X, textBox9.Location.Y - .15F);
	            lblFolIVARet.Location = new PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - .15F);
	            txtFolIVARet.Location = new PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - .15F);
	            textBox10.Location = new PointF(textBox10.Location.X, textBox10.Location.Y - .15F);
	            groupFooterFolio.Height -= .140F;
	            lblFolExento.Location = new PointF(lblFolExento.Location.X, lblFolExento.Location.Y - .15F);
	            txtFolExento.Location = new PointF(txtFolExento.Location.X, txtFolExento.Location.Y - .15F);
	            lblFolTasa0.Location = new PointF(lblFolTasa0.Location.X, lblFolTasa0.Location.Y - .15F);
	            txtFolTasa0.Location = new PointF(txtFolTasa0.Location.X, txtFolTasa0.Location.Y - .15F);
	            lblFolGravadoIVA.Location = new PointF(lblFolGravadoIVA.Location.X, lblFolGravadoIVA.Location.Y - .15F);
	            txtFolGravado.Location = new PointF(txtFolGravado.Location.X, txtFolGravado.Location.Y - .15F);
	            lblFolIEPSesp.Location = new PointF(lblFolIEPSesp.Location.X, lblFolIEPSesp.Location.Y - .15F);
	            txtFolIEPSesp.Location = new PointF(txtFolIEPSesp.Location.X, txtFolIEPSesp.Location.Y - .15F);
	            lblFolTotalGlobal.Location = new PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - .14F);
	            txtFolTotalGlobal.Location = new PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - .14F);
	            textBox11.Location = new PointF(textBox11.Location.X, textBox11.Location.Y - .14F);
	        }
	        else
	        {
	            // Controls keep their state between footer instances, so the row hidden for
	            // single-record folios must be made visible again here.
	            textBox130.Visible = true;
	            txtRegistrosFol.Visible = true;
	            textBox139.Visible = true;
	            txtCantidadFol.Visible = true;
	            txtSubTotalGlobalFol.Visible = true;
	        }
	        // When the first parameter is not "1", the count and quantity are hidden even if the
	        // branch above just showed them; the subtotal stays visible.
	        if (_parametros[0] != "1")
	        {
	            txtCantidadFol.Visible = false;
	            txtRegistrosFol.Visible = false;
	            textBox130.Visible = false;
	        }
	    }
	}
}
