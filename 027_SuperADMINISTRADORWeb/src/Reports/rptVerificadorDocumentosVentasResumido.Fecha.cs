// The date group's footer: its designer part (rptVerificadorDocumentosVentasResumido.16.cs) wires this Format
// handler, written here as the report's own groupFooterCrediContado_Format (rptVerificadorDocumentosVentasResumido.11.cs)
// does it, on the date footer's controls and slot 6 of the total arrays (the date slot of the sibling
// reports rptVerificadorDocumentosVentas and rptVerificadorDocumentosVentasComision).
using System;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasResumido
	{
		/// <summary>
		/// Fills the date group footer from slot 6 of the report's shared total, flag and
		/// percentage arrays, and does nothing unless both the date header and the date footer are
		/// visible. Each tax line is either shown, with its amount formatted as #,##0.00 and
		/// coloured red when negative, or hidden with its text set to "0". Counters record hidden
		/// rows so that later loops can slide the rows below them up by 0.155 for each hidden row
		/// and shrink the footer. The footer is then hidden when its text matches the folio
		/// footer's; otherwise slot 6 is cleared so the next date group starts from zero.
		/// </summary>
		private void groupFooterFecha_Format(object sender, System.EventArgs e)
		{
            // Each counter drives one shift loop below. iReCol moves IEPS, iRevExentoSum moves the
            // IVA row, iRevIEPSSum moves ISR withheld, iRevImpuestoSum moves IVA withheld, and
            // iRevISRRetSum moves the top rows and reduces the footer height.
            int iReCol = 0, iRevExentoSum = 0, iRevTasa0Sum = 0, iRevGravadoSum = 0, iRevDescSum = 0, iRevImpuestoSum = 0, iRevIEPSSum = 0, iRevISRRetSum = 0;
            // Set when exempt, zero-rate, IEPS, or a gravado amount that differs from the subtotal
            // is shown; it chooses the taller base height for the footer.
            bool bExistDato = false;
            // If either part of the date grouping is hidden, every control, counter and slot-6
            // value is left untouched.
            if (groupHeaderFecha.Visible && groupFooterFecha.Visible)
            {
                if (TotalExistDescuentoGlobal[6])
                {
                    lblFecDescGlobal.Visible = true;
                    // The percentage uses two decimals, so a value of 5 prints "Descuento Global
                    // 5.00%:".
                    lblFecDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[6].ToString("#,##0.00") + "%:";
                }
                else
                {
                    // A missing discount row frees one row above every lower line, so every
                    // counter grows, including iReCol, which lifts IEPS.
                    iReCol++;
                    iRevExentoSum++;
                    iRevTasa0Sum++;
                    iRevGravadoSum++;
                    iRevIEPSSum++;
                    iRevImpuestoSum++;
                    iRevISRRetSum++;
                    iRevDescSum++;
                    lblFecDescGlobal.Visible = false;
                    txtFecDescGlobal.Visible = false;
                    textBox86.Visible = false;
                }

                if (TotalExistExentoIva[6])
                {
                    bExistDato = true;
                    lblFecExento.Visible = true;
                    txtFecExento.Visible = true;
                    txtFecExento.Text = TotalesExentoIva[6].ToString("#,##0.00");
                    // The sign is tested by parsing the formatted text back, so the comparison
                    // uses the amount already rounded to two decimals.
                    if (decimal.Parse(txtFecExento.Text) < 0)
                    {
                        txtFecExento.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtFecExento.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    // Hidden lines still get "0" as text because every one of these texts is
                    // joined into the comparison with the folio footer further down.
                    txtFecExento.Text = "0";
                    txtFecExento.Visible = false;
                    lblFecExento.Visible = false;
                }

                if (TotalExistTasa0[6])
                {
                    bExistDato = true;
                    lblFecTasa0.Visible = true;
                    txtFecTasa0.Visible = true;
                    txtFecTasa0.Text = TotalesTasa0[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecTasa0.Text) < 0)
                    {
                        txtFecTasa0.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtFecTasa0.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    lblFecTasa0.Visible = false;
                    txtFecTasa0.Text = "0";
                    txtFecTasa0.Visible = false;
                }

                if (TotalExistGravadoIva[6])
                {
                    lblFecGravadoIVA.Visible = true;
                    lblFecIVA.Visible = true;
                    txtFecGravado.Visible = true;
                    // The IVA rate uses the format "0.00", so 16 prints "I.V.A. 16.00%:".
                    lblFecIVA.Text = "I.V.A. " + PorcentageGravadoIva[6].ToString("0.00") + "%:";
                    txtFecGravado.Text = TotalesGravadoIva[6].ToString("#,##0.00");
                    // When the gravado text equals the subtotal text exactly, the row would repeat
                    // the subtotal, so it is hidden and does not count as data; the IVA amount row
                    // stays.
                    if(txtSubTotalGlobalFec.Text == txtFecGravado.Text)
                    {
                        txtFecGravado.Visible = false;
                        lblFecGravadoIVA.Visible = false;
                    }
                    else
                    {
                        bExistDato = true;
                    }
                    txtFecIVA.Text = TotalesPorcGravadoIva[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecIVA.Text) < 0)
                    {
                        txtFecIVA.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtFecIVA.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    // No counter changes here, so a missing IVA row moves nothing else up.
                    txtFecIVA.Text = "0";
                    txtFecGravado.Text = "0";                    
                    lblFecIVA.Visible = false;
                    txtFecIVA.Visible = false;
                    lblFecGravadoIVA.Visible = false;
                }

                if (TotalExistEIEPS[6])
                {
                    bExistDato = true;
                    lblFecIEPS.Visible = true;
                    // The specific IEPS row appears only when its total is nonzero; otherwise it
                    // is hidden even though IEPS itself exists.
                    if (TotalIepsGasDisel[6] != 0)
                    {
                        txtFecIEPSesp.Text = TotalIepsGasDisel[6].ToString("#,##0.00");
                    }
                    else
                    {
                        lblFecIEPSesp.Visible = false;
                        txtFecIEPSesp.Visible = false;
                    }
                    // When the IEPS total is zero, the amount keeps its previous text and colour.
                    if (TotalesPorcIEPS[6] != 0)
                    {
                        txtFecIEPS.Text = TotalesPorcIEPS[6].ToString("#,##0.00");
                        if (decimal.Parse(txtFecIEPS.Text) < 0)
                        {
                            txtFecIEPS.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                        }
                        else
                        {
                            txtFecIEPS.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                        }
                    }
                }
                else
                {
                    // A missing IEPS row lifts every line below it but not IEPS itself, so iReCol
                    // is left alone.
                    iRevExentoSum++;
                    iRevTasa0Sum++;
                    iRevGravadoSum++;
                    iRevIEPSSum++;
                    iRevImpuestoSum++;
                    iRevISRRetSum++;
                    iRevDescSum++;
                    txtFecIEPS.Text = "0";
                    lblFecIEPS.Visible = false;
                    txtFecIEPS.Visible = false;
                    textBox88.Visible = false;
                }

                if (TotalExistISRRetenido[6])
                {
                    lblFecISRRet.Visible = true;
                    // ToString() with no format prints the percentage in its default form, unlike
                    // the two-decimal IVA label.
                    lblFecISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[6].ToString() + "%:";
                    txtFecISRRet.Text = TotalesPorcISRRetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecISRRet.Text) < 0)
                    {
                        txtFecISRRet.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtFecISRRet.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    // ISR withheld sits above IVA withheld, so both of their counters rise.
                    iRevImpuestoSum++;
                    iRevISRRetSum++;
                    txtFecISRRet.Text = "0";
                    lblFecISRRet.Visible = false;
                    txtFecISRRet.Visible = false;
                    textBox90.Visible = false;
                }

                // The shown branch only sets text and colour; the label and amount keep whatever
                // visibility they already had.
                if (TotalExistIVARetenido[6])
                {
                    lblFecIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[6].ToString() + "%:";
                    txtFecIVARet.Text = TotalesPorcIVARetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecIVARet.Text) < 0)
                    {
                        txtFecIVARet.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtFecIVARet.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                }
                else
                {
                    // IVA withheld is the last tax line, so its absence only shrinks the footer
                    // through iRevISRRetSum.
                    iRevISRRetSum++;
                    txtFecIVARet.Text = "0";
                    lblFecIVARet.Visible = false;
                    txtFecIVARet.Visible = false;
                    textBox91.Visible = false;
                }
                
                // The record count is printed and reset here, before the visibility decision, so
                // it restarts even when the footer ends up hidden.
                txtRegistrosFec.Text = contArticulo[6].ToString();
                contArticulo[6] = 0;

                // Each loop moves its controls up 0.155 per hidden row above them. Example: with
                // no discount, no IEPS and no ISR withheld, iReCol is 1, iRevExentoSum and
                // iRevIEPSSum are 2, and iRevImpuestoSum is 3. IEPS then rises 0.155, the IVA and
                // ISR withheld rows rise 0.31, and IVA withheld rises 0.465.
                for (int i = 0; i < iReCol; i++)
                {
                    lblFecIEPS.Location = new PointF(lblFecIEPS.Location.X, lblFecIEPS.Location.Y - 0.155f);
                    txtFecIEPS.Location = new PointF(txtFecIEPS.Location.X, txtFecIEPS.Location.Y - 0.155f);
                }

                for (int i = 0; i < iRevExentoSum; i++)
                {
                    lblFecIVA.Location = new PointF(lblFecIVA.Location.X, lblFecIVA.Location.Y - 0.155f);
                    txtFecIVA.Location = new PointF(txtFecIVA.Location.X, txtFecIVA.Location.Y - 0.155f);
                    textBox21.Location = new PointF(textBox21.Location.X, textBox21.Location.Y - 0.155f);
                }

                for (int i = 0; i < iRevIEPSSum; i++)
                {
                    lblFecISRRet.Location = new PointF(lblFecISRRet.Location.X, lblFecISRRet.Location.Y - 0.155f);
                    txtFecISRRet.Location = new PointF(txtFecISRRet.Location.X, txtFecISRRet.Location.Y - 0.155f);
                }

                for (int i = 0; i < iRevImpuestoSum; i++)
                {
                    lblFecIVARet.Location = new PointF(lblFecIVARet.Location.X, lblFecIVARet.Location.Y - 0.155f);
                    txtFecIVARet.Location = new PointF(txtFecIVARet.Location.X, txtFecIVARet.Location.Y - 0.155f);
                }

                // The base height is assigned fresh here, before the shrink loop subtracts from
                // it.
                if(bExistDato)
                {
                    groupFooterFecha.Height = 1.1f;
                }
                else
                {
                    groupFooterFecha.Height = 1f;
                }


                // Each hidden discount, IEPS, ISR withheld or IVA withheld row takes 0.12 off the
                // footer and lifts the exempt, zero-rate, gravado, specific IEPS and total rows by
                // 0.155. With all four hidden and no data shown, a footer of 1 ends at 0.52.
                for (int i = 0; i < iRevISRRetSum; i++)
                {
                    groupFooterFecha.Height = groupFooterFecha.Height - 0.12f;
                    lblFecExento.Location = new PointF(lblFecExento.Location.X, lblFecExento.Location.Y - 0.155f);
                    txtFecExento.Location = new PointF(txtFecExento.Location.X, txtFecExento.Location.Y - 0.155f);
                    lblFecTasa0.Location = new PointF(lblFecTasa0.Location.X, lblFecTasa0.Location.Y - 0.155f);
                    txtFecTasa0.Location = new PointF(txtFecTasa0.Location.X, txtFecTasa0.Location.Y - 0.155f);
                    lblFecGravadoIVA.Location = new PointF(lblFecGravadoIVA.Location.X, lblFecGravadoIVA.Location.Y - 0.155f);
                    txtFecGravado.Location = new PointF(txtFecGravado.Location.X, txtFecGravado.Location.Y - 0.155f);
                    lblFecIEPSesp.Location = new PointF(lblFecIEPSesp.Location.X, lblFecIEPSesp.Location.Y - 0.155f);
                    txtFecIEPSesp.Location = new PointF(txtFecIEPSesp.Location.X, txtFecIEPSesp.Location.Y - 0.155f);
                    lblFecTotalGlobal.Location = new PointF(lblFecTotalGlobal.Location.X, lblFecTotalGlobal.Location.Y - 0.155f);
                    txtFecTotalGlobal.Location = new PointF(txtFecTotalGlobal.Location.X, txtFecTotalGlobal.Location.Y - 0.155f);
                    textBox23.Location = new PointF(textBox23.Location.X, textBox23.Location.Y - 0.155f);
                }

                // Both strings join the same fifteen amounts, counts and labels in the same order:
                // this one from the date footer, the next from the folio footer.
                string cadenaPagos = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text +
                txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text + lblFecDescGlobal.Text + lblFecISRRet.Text + lblFecIVARet.Text;
                string cadenaFolios = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text +
                txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

                // When the folio footer is showing and prints exactly the same text, the date
                // footer would only repeat it, so it is hidden.
                if (groupFooterFolio.Visible && cadenaPagos == cadenaFolios)
                {
                    groupFooterFecha.Visible = false;
                }

                // Clearing happens only while the footer stays visible; when it is hidden as a
                // repeat, these slot-6 values are left as they are.
                if (groupFooterFecha.Visible)
                {
                    TotalesExentoIva[6] = 0;
                    TotalesTasa0[6] = 0;
                    TotalesGravadoIva[6] = 0;
                    TotalesIEPS[6] = 0;
                    TotalesImpuestoLocal[6] = 0;
                    TotalesISRRetenido[6] = 0;
                    TotalesIVARetenido[6] = 0;

                    TotalExistExentoIva[6] = false;
                    TotalExistTasa0[6] = false;
                    TotalExistGravadoIva[6] = false;
                    TotalExistEIEPS[6] = false;
                    TotalExistImpuestoLocal[6] = false;
                    TotalExistISRRetenido[6] = false;
                    TotalExistIVARetenido[6] = false;
                    
                    TotalesPorcGravadoIva[6] = 0;
                    TotalesPorcIEPS[6] = 0;
                    TotalesPorcImpuestoLocal[6] = 0;
                    TotalesPorcISRRetenido[6] = 0;
                    TotalesPorcIVARetenido[6] = 0;

                    PorcentageGravadoIva[6] = 0;
                    PorcentageIEPS[6] = 0;
                    PorcentageImpuestoLocal[6] = 0;
                    PorcentageISRRetenido[6] = 0;
                    PorcentageIVARetenido[6] = 0;
                }
                // Only null is skipped here; an empty or non-numeric text would make decimal.Parse
                // throw.
                if (txtFecTotalGlobal.Text != null)
                    if (decimal.Parse(txtFecTotalGlobal.Text) < 0)
                    {
                        txtFecTotalGlobal.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtFecTotalGlobal.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
                // The subtotal is coloured by the same sign rule, reading whatever text it already
                // holds when this handler runs.
                if (txtSubTotalGlobalFec.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalFec.Text) < 0)
                    {
                        txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Red; //defino el color de fuente
                    }
                    else
                    {
                        txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Black; //defino el color de fuente
                    }
            }
		}
	}
}
