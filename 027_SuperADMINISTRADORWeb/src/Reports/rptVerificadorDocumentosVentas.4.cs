/*
 * Fills in and lays out a per-document totals footer during ActiveReports formatting, reading the
 * index-2 slots of shared arrays of totals, flags and percentages held on the report. Each tax row
 * gets its amount text, label and red-or-black color, or is hidden when its flag is false. Hidden
 * rows are then closed up by moving the rows below them upward in fixed steps and shrinking the
 * section height. When the first report parameter is "2", the footer is dropped if its figures
 * repeat the visible folio footer exactly. Otherwise the index-2 accumulators are cleared for the
 * next document.
 */
using System;
using System.Drawing;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs each time the document group footer is formatted. All tax rows, row shifts and
        /// resets are skipped unless both the document header and footer are visible; the kilos
        /// boxes are set either way.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
			// Each counter is the number of hidden rows above one block of controls, and each
			// count moves that block up by 0.155. cantFart moves the IEPS row, cantImpu the IVA
			// row, cantISRR the ISR row, cantIVARr the IVA-retained row, and cantLblAdi the
			// exempt, zero-rate, taxed, special-IEPS and total rows plus the section height.
			int cantImpu = 0, cantFart = 0, cantISRR = 0, cantIVARr = 0, cantLblAdi = 0;
			// Set when an exempt, zero-rate or IEPS amount appears, or when the taxed amount
			// differs from the subtotal; it picks a base footer height of 1.1 instead of 1.0.
			bool ExisteIESPGasDisel = false;

            textBox283.Visible = mostrarTotalesKilos;
            textBox284.Visible = mostrarTotalesKilos;

            if (this.groupFooterDocumento.Visible && this.groupHeaderDocumento.Visible)
            {
                // A missing global discount is the topmost gap, so it raises all five counters,
                // including cantFart, which nothing else changes.
                if (TotalExistDescuentoGlobal[2])
                {
                    lblDocDescGlobal.Visible = true;
                    lblDocDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[2] + "%:";
                }
                else
                {
                    cantImpu++;
                    cantFart++;
                    cantISRR++;
                    cantIVARr++;
                    cantLblAdi++;

                    lblDocDescGlobal.Visible = false;
                    txtDocDescGlobal.Visible = false;
                    textBox43.Visible = false;
                }

                // Negative amounts are shown in red. The check parses the text just formatted with
                // "#,##0.00", so it tests the rounded, displayed value.
                if (TotalExistExentoIva[2])
                {
                    ExisteIESPGasDisel = true;
                    lblDocExento.Visible = true; txtDocExento.Visible = true;
                    txtDocExento.Text = TotalesExentoIva[2].ToString("#,##0.00");
                    if (decimal.Parse(txtDocExento.Text) < 0) txtDocExento.ForeColor = Color.Red; else txtDocExento.ForeColor = Color.Black;
                }
                else { txtDocExento.Text = "0"; txtDocExento.Visible = false; lblDocExento.Visible = false; }

                if (TotalExistTasa0[2])
                {
                    ExisteIESPGasDisel = true;
                    lblDocTasa0.Visible = true; txtDocTasa0.Visible = true;
                    txtDocTasa0.Text = TotalesTasa0[2].ToString("#,##0.00");
                    if (decimal.Parse(txtDocTasa0.Text) < 0) txtDocTasa0.ForeColor = Color.Red; else txtDocTasa0.ForeColor = Color.Black;
                }
                else { lblDocTasa0.Visible = false; txtDocTasa0.Text = "0"; txtDocTasa0.Visible = false; }

                // The IVA label shows the percentage with two decimals, for example 16 gives
                // "I.V.A. 16.00%:".
                if (TotalExistGravadoIva[2])
                {
                    lblDocGravadoIVA.Visible = true; lblDocIVA.Visible = true; txtDocGravado.Visible = true;
                    lblDocIVA.Text = "I.V.A. " + PorcentageGravadoIva[2].ToString("0.00") + "%:";
                    txtDocGravado.Text = TotalesGravadoIva[2].ToString("#,##0.00");

                    // When the formatted taxed amount equals the subtotal text, the taxed row is
                    // hidden. Its space is not reclaimed, since no counter is raised here.
                    if (txtSubTotalGlobalDoc.Text == txtDocGravado.Text) { txtDocGravado.Visible = false; lblDocGravadoIVA.Visible = false; }
                    else { ExisteIESPGasDisel = true; }
                    txtDocIVA.Text = TotalesPorcGravadoIva[2].ToString("#,##0.00");
                    if (decimal.Parse(txtDocIVA.Text) < 0) txtDocIVA.ForeColor = Color.Red; else txtDocIVA.ForeColor = Color.Black;
                }
                else { txtDocIVA.Text = "0"; txtDocGravado.Text = "0"; lblDocIVA.Visible = false; txtDocIVA.Visible = false; lblDocGravadoIVA.Visible = false; }

                // The IEPS label is shown whenever the flag is set. The special-IEPS amount is
                // filled only when nonzero and hidden otherwise, and the IEPS amount text and
                // color are set only when nonzero.
                if (TotalExistEIEPS[2])
                {
                    ExisteIESPGasDisel = true;
                    lblDocIEPS.Visible = true;
                    if (TotalIepsGasDisel[2] != 0) { txtDocIEPSesp.Text = TotalIepsGasDisel[2].ToString("#,##0.00"); }
                    else { lblDocIEPSesp.Visible = false; txtDocIEPSesp.Visible = false; }
                    if (TotalesPorcIEPS[2] != 0)
                    {
                        txtDocIEPS.Text = (TotalesPorcIEPS[2]).ToString("#,##0.00");
                        if (decimal.Parse(txtDocIEPS.Text) < 0) txtDocIEPS.ForeColor = Color.Red; else txtDocIEPS.ForeColor = Color.Black;
                    }
                }
                else
                { cantImpu++; cantISRR++; cantIVARr++; cantLblAdi++; txtDocIEPS.Text = "0"; lblDocIEPS.Visible = false; txtDocIEPS.Visible = false; textBox44.Visible = false; }

                // A missing IEPS raises every counter except cantFart, a missing ISR raises
                // cantIVARr and cantLblAdi, and a missing retained IVA raises only cantLblAdi.
                if (TotalExistISRRetenido[2])
                {
                    lblDocISRRet.Visible = true; 
                    lblDocISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[2].ToString() + "%:";

                    txtDocISRRet.Text = TotalesPorcISRRetenido[2].ToString("#,##0.00");
                    if (decimal.Parse(txtDocISRRet.Text) < 0) txtDocISRRet.ForeColor = Color.Red; else txtDocISRRet.ForeColor = Color.Black;
                }
                else { cantIVARr++; cantLblAdi++; txtDocISRRet.Text = "0"; lblDocISRRet.Visible = false; txtDocISRRet.Visible = false; textBox47.Visible = false; }

                if (TotalExistIVARetenido[2])
                {
                    lblDocIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[2].ToString() + "%:";

                    txtDocIVARet.Text = TotalesPorcIVARetenido[2].ToString("#,##0.00");
                    if (decimal.Parse(txtDocIVARet.Text) < 0) txtDocIVARet.ForeColor = Color.Red; else txtDocIVARet.ForeColor = Color.Black;
                }
                else { cantLblAdi++; txtDocIVARet.Text = "0"; lblDocIVARet.Visible = false; txtDocIVARet.Visible = false; textBox48.Visible = false; }

                // The article count is read before it is set back to zero. This reset happens even
                // if the footer is later hidden as a duplicate.
                this.txtRegistrosDoc.Text = contArticulo[2].ToString();
                this.contArticulo[2] = 0;

				// Each pass moves a row up from wherever it currently sits. For example, with no
				// discount and no IEPS, cantFart is 1 and the IEPS row rises 0.155, while cantImpu
				// is 2 and the IVA row rises 0.31.
				for (int i = 0; i < cantFart; i++)
				{
					lblDocIEPS.Location = new System.Drawing.PointF(lblDocIEPS.Location.X, lblDocIEPS.Location.Y - 0.155F);
                    txtDocIEPS.Location = new System.Drawing.PointF(txtDocIEPS.Location.X, txtDocIEPS.Location.Y - 0.155F);
                    textBox44.Location = new System.Drawing.PointF(textBox44.Location.X, textBox44.Location.Y - 0.155F);
				}

                for (int i = 0; i < cantImpu; i++)
                {
                    lblDocIVA.Location = new System.Drawing.PointF(lblDocIVA.Location.X, lblDocIVA.Location.Y - 0.155F);
                    txtDocIVA.Location = new System.Drawing.PointF(txtDocIVA.Location.X, txtDocIVA.Location.Y - 0.155F);
                    textBox7.Location = new System.Drawing.PointF(textBox7.Location.X, textBox7.Location.Y - 0.155F);
                }

                for (int i = 0; i < cantISRR; i++)
                {
					lblDocISRRet.Location = new System.Drawing.PointF(lblDocISRRet.Location.X, lblDocISRRet.Location.Y - 0.155F);
                    txtDocISRRet.Location = new System.Drawing.PointF(txtDocISRRet.Location.X, txtDocISRRet.Location.Y - 0.155F);
                    textBox47.Location = new System.Drawing.PointF(textBox47.Location.X, textBox47.Location.Y - 0.155F);
                }

                for (int i = 0; i < cantIVARr; i++)
                {
					lblDocIVARet.Location = new System.Drawing.PointF(lblDocIVARet.Location.X, lblDocIVARet.Location.Y - 0.155F);
                    txtDocIVARet.Location = new System.Drawing.PointF(txtDocIVARet.Location.X, txtDocIVARet.Location.Y - 0.155F);
                    textBox48.Location = new System.Drawing.PointF(textBox48.Location.X, textBox48.Location.Y - 0.155F);
                }

                // The height drops by 0.12 per hidden row, less than the 0.155 row step. For
                // example, no discount, no IEPS, ISR present and no retained IVA give cantLblAdi
                // 3, so a base height of 1.0 becomes about 0.64.
                if (ExisteIESPGasDisel) { this.groupFooterDocumento.Height = (float)1.1; }
                else { this.groupFooterDocumento.Height = (float)1.0; }
                for (int i = 0; i < cantLblAdi; i++) { this.groupFooterDocumento.Height -= (float)0.12; }
                // These rows sit above the hidden ones or are the total line, and all move by the
                // full cantLblAdi count. This loop keeps them in step with the shrinking height.
                for (int i = 0; i < cantLblAdi; i++)
				{
					this.lblDocExento.Location= new System.Drawing.PointF(this.lblDocExento.Location.X, this.lblDocExento.Location.Y - 0.155F);
                    this.txtDocExento.Location = new System.Drawing.PointF(this.txtDocExento.Location.X, this.txtDocExento.Location.Y - 0.155F);
                    this.lblDocTasa0.Location = new System.Drawing.PointF(this.lblDocTasa0.Location.X, this.lblDocTasa0.Location.Y - 0.155F);
                    this.txtDocTasa0.Location = new System.Drawing.PointF(this.txtDocTasa0.Location.X, this.txtDocTasa0.Location.Y - 0.155F);
                    this.lblDocGravadoIVA.Location = new System.Drawing.PointF(this.lblDocGravadoIVA.Location.X, this.lblDocGravadoIVA.Location.Y - 0.155F);
                    this.txtDocGravado.Location = new System.Drawing.PointF(this.txtDocGravado.Location.X, this.txtDocGravado.Location.Y - 0.155F);
                    this.lblDocIEPSesp.Location = new System.Drawing.PointF(this.lblDocIEPSesp.Location.X, this.lblDocIEPSesp.Location.Y - 0.155F);
                    this.txtDocIEPSesp.Location = new System.Drawing.PointF(this.txtDocIEPSesp.Location.X, this.txtDocIEPSesp.Location.Y - 0.155F);
                    this.lblDocTotalGlobal.Location = new System.Drawing.PointF(this.lblDocTotalGlobal.Location.X, this.lblDocTotalGlobal.Location.Y - 0.155F);
                    this.txtDocTotalGlobal.Location = new System.Drawing.PointF(this.txtDocTotalGlobal.Location.X, this.txtDocTotalGlobal.Location.Y - 0.155F);                   
                    this.textBox9.Location = new System.Drawing.PointF(this.textBox9.Location.X, this.textBox9.Location.Y - 0.155F);
				}

                if (_parametros[0] == "2")
                {
                    // Both strings join the displayed texts and labels of the document footer and
                    // the folio footer. Equal strings mean the two footers would print the same
                    // figures.
                    String cargobono = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text +
                                  txtDocTotalGlobal.Text + txtRegistrosDoc.Text + txtComprobantesDoc.Text + txtCantidadDoc.Text + lblDocDescGlobal.Text + lblDocISRRet.Text + lblDocIVARet.Text;

                    String subnotacredf = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text +
                                          txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;

                    // The document footer is hidden only when the folio footer is visible and the
                    // joined texts match exactly. Text comparison means formatting differences
                    // count as a mismatch.
                    if (this.groupFooterFolio.Visible && cargobono == subnotacredf) { this.groupFooterDocumento.Visible = false; }
                }

                // The index-2 totals, flags and percentages are cleared only while this footer
                // stays visible. A footer hidden as a duplicate leaves them unchanged.
                if (this.groupFooterDocumento.Visible)
                {
                    this.TotalesExentoIva[2] = 0;
                    this.TotalesTasa0[2] = 0;
                    this.TotalesGravadoIva[2] = 0;
                    this.TotalesIEPS[2] = 0;
                    this.TotalesImpuestoLocal[2] = 0;
                    this.TotalesISRRetenido[2] = 0;
                    this.TotalesIVARetenido[2] = 0;

                    this.TotalExistExentoIva[2] = false;
                    this.TotalExistTasa0[2] = false;
                    this.TotalExistGravadoIva[2] = false;
                    this.TotalExistEIEPS[2] = false;
                    this.TotalExistImpuestoLocal[2] = false;
                    this.TotalExistISRRetenido[2] = false;
                    this.TotalExistIVARetenido[2] = false;

                    this.TotalesPorcGravadoIva[2] = 0;
                    this.TotalesPorcIEPS[2] = 0;
                    this.TotalesPorcImpuestoLocal[2] = 0;
                    this.TotalesPorcISRRetenido[2] = 0;
                    this.TotalesPorcIVARetenido[2] = 0;

                    this.PorcentageGravadoIva[2] = 0;
                    this.PorcentageIEPS[2] = 0;
                    this.PorcentageImpuestoLocal[2] = 0;
                    this.PorcentageISRRetenido[2] = 0;
                    this.PorcentageIVARetenido[2] = 0;
                }
				// The total and subtotal colors are set last, for hidden and shown footers alike.
				// decimal.Parse throws if either text is not a number.
				if (decimal.Parse(txtDocTotalGlobal.Text) < 0) txtDocTotalGlobal.ForeColor = Color.Red; else txtDocTotalGlobal.ForeColor = Color.Black;
                if (decimal.Parse(txtSubTotalGlobalDoc.Text) < 0) txtSubTotalGlobalDoc.ForeColor = Color.Red; else txtSubTotalGlobalDoc.ForeColor = Color.Black;
            }
        }
    }
}
