/*
 * Formats the date-group footer of a commission sales-document report built on ActiveReports. When
 * the footer is about to render, it reads the per-group accumulators at index 6, writes them into
 * the footer's text boxes and hides rows that have no data. Those accumulators are shared arrays
 * of totals, existence flags and percentages that the rest of the partial class fills. It counts
 * the hidden rows, moves the remaining tax rows and the other column of totals up, and shrinks the
 * footer to match. It can also hide the footer when it would repeat the folio footer, then clears
 * the index-6 accumulators and paints negative amounts red.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Header and footer of the date group; the footer is only filled in while both are
		/// visible.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFecha;
		/// <summary>
		/// Label/value pairs, one per footer row; each label is hidden or shown together with its
		/// value.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtFecIVA;
		private DataDynamics.ActiveReports.TextBox lblFecIVA;
		private DataDynamics.ActiveReports.TextBox txtFecIEPS;
		private DataDynamics.ActiveReports.TextBox txtFecISRRet;
		private DataDynamics.ActiveReports.TextBox lblFecIEPS;
		private DataDynamics.ActiveReports.TextBox lblFecISRRet;
		private DataDynamics.ActiveReports.TextBox txtFecIVARet;
		private DataDynamics.ActiveReports.TextBox lblFecIVARet;
		private DataDynamics.ActiveReports.TextBox lblFecTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosFec;
		private DataDynamics.ActiveReports.TextBox txtFecTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalFec;
		private DataDynamics.ActiveReports.TextBox lblFecDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtFecDescGlobal;
		private DataDynamics.ActiveReports.TextBox lblFecExento;
		private DataDynamics.ActiveReports.TextBox txtFecExento;
		private DataDynamics.ActiveReports.TextBox txtFecTasa0;
		private DataDynamics.ActiveReports.TextBox txtFecGravado;
		private DataDynamics.ActiveReports.TextBox lblFecIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtFecIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtCantidadFec;
		private DataDynamics.ActiveReports.TextBox lblFolIVA;
        private DataDynamics.ActiveReports.TextBox lblFecTasa0;
		private DataDynamics.ActiveReports.TextBox lblFecGravadoIVA;
        /// <summary>
        /// Commission totals and percentages for the seller and the worker at the date level,
        /// blanked when they are zero.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotVendedorFec;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorFec;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorFec;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorFec;

        /// <summary>
        /// Handles the footer's Format event, reading and then clearing the index-6 slot of the
        /// shared accumulator arrays.
        /// </summary>
        private void groupFooterFecha_Format(object sender, System.EventArgs e)
        {
            // Each _esp counter is the number of hidden rows above that tax row, and the row moves
            // up one step of 0.123 for each.
            int lblFecIEPS_esp = 0, lblFecIVA_esp = 0, lblFecISRRet_esp = 0, lblFecIVARet_esp = 0;
            // lblFecIVARet_punteo ends as the number of absent rows among discount, IEPS, ISR
            // retained and IVA retained (0 to 4). It drives both the footer shrink and the shift
            // of the other column.
            int lblFecIEPS_punteo = 0, lblFecIVA_punteo = 0, lblFecISRRet_punteo = 0, lblFecIVARet_punteo = 0;
            // Set when any of the exento, tasa 0, distinct taxed-base or IEPS rows is shown; it
            // selects the taller base height.
            bool salto = false;

            // When either date-group section is hidden, nothing is formatted and the index-6
            // accumulators are left as they are.
            if (groupHeaderFecha.Visible && groupFooterFecha.Visible)
            {
                // The discount row sits above all four tax rows, so when it is absent each of them
                // moves up one step.
                if (TotalExistDescuentoGlobal[6])
                {
                    lblFecDescGlobal.Visible = true;
                    // The percentage uses default ToString formatting, unlike the fixed "0.0" used
                    // for IVA.
                    lblFecDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[6].ToString() + "%:";
                }
                else
                {
                    lblFecIEPS_esp++;
                    lblFecIVA_esp++;
                    lblFecISRRet_esp++;
                    lblFecIVARet_esp++;
                    lblFecIEPS_punteo++;
                    lblFecIVA_punteo++;
                    lblFecISRRet_punteo++;
                    lblFecIVARet_punteo++;
                    lblFecDescGlobal.Visible = false;
                    txtFecDescGlobal.Visible = false;
                }
                if (TotalExistExentoIva[6])
                {
                    salto = true;
                    lblFecExento.Visible = true;
                    txtFecExento.Visible = true;
                    txtFecExento.Text = TotalesExentoIva[6].ToString("#,##0.00");
                    // The sign test parses the formatted text back, so a total shown as -1,234.50
                    // turns red.
                    if (decimal.Parse(txtFecExento.Text) < 0)
                        txtFecExento.ForeColor = Color.Red;
                    else
                        txtFecExento.ForeColor = Color.Black;
                }
                else
                {
                    // Set to "0" so the decimal.Parse checks and the footer comparison below still
                    // see a number.
                    txtFecExento.Text = "0";
                    txtFecExento.Visible = false;
                    lblFecExento.Visible = false;
                }
                if (TotalExistTasa0[6])
                {
                    salto = true;
                    lblFecTasa0.Visible = true;
                    txtFecTasa0.Visible = true;
                    txtFecTasa0.Text = TotalesTasa0[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecTasa0.Text) < 0)
                        txtFecTasa0.ForeColor = Color.Red;
                    else
                        txtFecTasa0.ForeColor = Color.Black;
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
                    lblFolIVA.Visible = true;
                    txtFolGravado.Visible = true;
                    // The IVA label carries the rate with one decimal, for example "I.V.A.
                    // 16.0%:".
                    lblFecIVA.Text = "I.V.A. " + PorcentageGravadoIva[6].ToString("0.0") + "%:";
                    txtFecGravado.Text = TotalesGravadoIva[6].ToString("#,##0.00");
                    // When the whole subtotal is taxed, both texts read the same (for example
                    // 1,500.00), so the taxed-base row would repeat the subtotal and is hidden.
                    // Only a distinct base counts toward the taller footer.
                    if (txtSubTotalGlobalFec.Text == txtFecGravado.Text)
                    {
                        txtFecGravado.Visible = false;
                        lblFecGravadoIVA.Visible = false;
                    }
                    else
                        salto = true;
                    txtFecIVA.Text = TotalesPorcGravadoIva[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecIVA.Text) < 0)
                        txtFecIVA.ForeColor = Color.Red;
                    else
                        txtFecIVA.ForeColor = Color.Black;
                }
                else
                {
                    // A missing IVA row moves no counter, so its space is not reclaimed.
                    txtFecIVA.Text = "0";
                    txtFecGravado.Text = "0";
                    lblFecIVA.Visible = false;
                    txtFecIVA.Visible = false;
                }

                // The eight-space prefix is part of the text that the zero tests below compare
                // against, so the prefix and those literals must change together.
                txtTotVendedorFec.Text = "        " + TotalSumaVendedor[6].ToString("#,##0.00");
                txtTotTrabajadorFec.Text = "        " + TotalSumaTrabajador[6].ToString("#,##0.00");
                txtPorcVendedorFec.Text = PorcentageSumaVendedor[6].ToString("0.0");
                txtPorcTrabajadorFec.Text = PorcentageSumaTrabajador[6].ToString("0.0");

                // Zero percentages and totals are blanked by matching their formatted text rather
                // than the numeric value.
                if (txtPorcVendedorFec.Text == "0.0")
                    txtPorcVendedorFec.Text = "";
                if (txtPorcTrabajadorFec.Text == "0.0")
                    txtPorcTrabajadorFec.Text = "";
                if (txtTotVendedorFec.Text == "        0.00")
                    txtTotVendedorFec.Text = "";
                if (txtTotTrabajadorFec.Text == "        0.00")
                    txtTotTrabajadorFec.Text = "";

                // IEPS present: the row is shown and the footer uses the taller height.
                if (TotalExistEIEPS[6])
                {
                    salto = true;
                    lblFecIEPS.Visible = true;
                    // A zero TotalIepsGasDisel hides its row; otherwise only its text is set.
                    if (TotalIepsGasDisel[6] != 0)
                        txtFecIEPSesp.Text = TotalIepsGasDisel[6].ToString("#,##0.00");
                    else
                    {
                        lblFecIEPSesp.Visible = false;
                        txtFecIEPSesp.Visible = false;
                    }
                    // When the IEPS amount is zero, its text box keeps whatever text it already
                    // held.
                    if (TotalesPorcIEPS[6] != 0)
                    {
                        txtFecIEPS.Text = TotalesPorcIEPS[6].ToString("#,##0.00");
                        if (decimal.Parse(txtFecIEPS.Text) < 0)
                            txtFecIEPS.ForeColor = Color.Red;
                        else
                            txtFecIEPS.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // IEPS absent: the IVA, ISR retained and IVA retained rows below it each move
                    // up one step. The IEPS row itself does not move because it is hidden.
                    lblFecIVA_esp++;
                    lblFecISRRet_esp++;
                    lblFecIVARet_esp++;
                    lblFecIEPS_punteo++;
                    lblFecIVA_punteo++;
                    lblFecISRRet_punteo++;
                    lblFecIVARet_punteo++;
                    txtFecIEPS.Text = "0";
                    lblFecIEPS.Visible = false;
                    txtFecIEPS.Visible = false;
                }
                if (TotalExistISRRetenido[6])
                {
                    lblFecISRRet.Visible = true;
                    // The ISR retained label shows its rate with default formatting, for example
                    // "ISR Retenido 10%:".
                    lblFecISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[6].ToString() + "%:";
                    txtFecISRRet.Text = TotalesPorcISRRetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecISRRet.Text) < 0)
                        txtFecISRRet.ForeColor = Color.Red;
                    else
                        txtFecISRRet.ForeColor = Color.Black;
                }
                else
                {
                    // Only the IVA retained row lies below ISR retained, so only its counters
                    // grow.
                    lblFecIVARet_esp++;
                    lblFecIVARet_punteo++;
                    txtFecISRRet.Text = "0";
                    lblFecISRRet.Visible = false;
                    txtFecISRRet.Visible = false;
                }
                if (TotalExistIVARetenido[6])
                {
                    lblFecIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[6].ToString() + "%:";
                    txtFecIVARet.Text = TotalesPorcIVARetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecIVARet.Text) < 0)
                        txtFecIVARet.ForeColor = Color.Red;
                    else
                        txtFecIVARet.ForeColor = Color.Black;
                }
                else
                {
                    // IVA retained is the last tax row, so nothing moves up, but the footer still
                    // shrinks one step.
                    lblFecIVARet_punteo++;
                    txtFecIVARet.Text = "0";
                    lblFecIVARet.Visible = false;
                    txtFecIVARet.Visible = false;
                }

                // Each pass lifts a label/value pair by 0.123. For example, with no discount and
                // no ISR retained, the IVA retained count is 2 and the row rises 0.246.
                for (int i = 0; i < lblFecIEPS_esp; i++)
                {
                    lblFecIEPS.Location = new PointF(lblFecIEPS.Location.X, lblFecIEPS.Location.Y - 0.123f);
                    txtFecIEPS.Location = new PointF(txtFecIEPS.Location.X, txtFecIEPS.Location.Y - 0.123f);
                }
                for (int i = 0; i < lblFecIVA_esp; i++)
                {
                    lblFecIVA.Location = new PointF(lblFecIVA.Location.X, lblFecIVA.Location.Y - 0.123f);
                    txtFecIVA.Location = new PointF(txtFecIVA.Location.X, txtFecIVA.Location.Y - 0.123f);
                }
                for (int i = 0; i < lblFecISRRet_esp; i++)
                {
                    lblFecISRRet.Location = new PointF(lblFecISRRet.Location.X, lblFecISRRet.Location.Y - 0.123f);
                    txtFecISRRet.Location = new PointF(txtFecISRRet.Location.X, txtFecISRRet.Location.Y - 0.123f);
                }
                for (int i = 0; i < lblFecIVARet_esp; i++)
                {
                    lblFecIVARet.Location = new PointF(lblFecIVARet.Location.X, lblFecIVARet.Location.Y - 0.123f);
                    txtFecIVARet.Location = new PointF(txtFecIVARet.Location.X, txtFecIVARet.Location.Y - 0.123f);
                }

                // The base height is chosen before subtracting 0.12 per absent row below.
                if (salto)
                    groupFooterFecha.Height = 0.9f;
                else
                    groupFooterFecha.Height = 0.8f;

                // Example: with salto true and both discount and IEPS absent, the count is 2. The
                // height becomes 0.9 − 0.24 = 0.66, and the exento, tasa 0, taxed base, special
                // IEPS and total rows each rise 0.246.
                for (int i = 0; i < lblFecIVARet_punteo; i++)
                {
                    groupFooterFecha.Height -= 0.12f;
                    lblFecExento.Location = new PointF(lblFecExento.Location.X, lblFecExento.Location.Y - 0.123f);
                    txtFecExento.Location = new PointF(txtFecExento.Location.X, txtFecExento.Location.Y - 0.123f);
                    lblFecTasa0.Location = new PointF(lblFecTasa0.Location.X, lblFecTasa0.Location.Y - 0.123f);
                    txtFecTasa0.Location = new PointF(txtFecTasa0.Location.X, txtFecTasa0.Location.Y - 0.123f);
                    lblFecGravadoIVA.Location = new PointF(lblFecGravadoIVA.Location.X, lblFecGravadoIVA.Location.Y - 0.123f);
                    txtFecGravado.Location = new PointF(txtFecGravado.Location.X, txtFecGravado.Location.Y - 0.123f);
                    lblFecIEPSesp.Location = new PointF(lblFecIEPSesp.Location.X, lblFecIEPSesp.Location.Y - 0.123f);
                    txtFecIEPSesp.Location = new PointF(txtFecIEPSesp.Location.X, txtFecIEPSesp.Location.Y - 0.123f);
                    lblFecTotalGlobal.Location = new PointF(lblFecTotalGlobal.Location.X, lblFecTotalGlobal.Location.Y - 0.123f);
                    txtFecTotalGlobal.Location = new PointF(txtFecTotalGlobal.Location.X, txtFecTotalGlobal.Location.Y - 0.123f);
                }

                // With the first report parameter equal to "2", a date footer identical to the
                // folio footer is suppressed.
                if (_parametros[0] == "2")
                {
                    // Both strings join the same sixteen fields in the same order, so they match
                    // only when every amount, count and label text agrees.
                    string folFecTotal = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text + txtCantidadFec.Text + lblFecDescGlobal.Text + lblFecISRRet.Text + lblFecIVARet.Text;
                    string folFolTotal = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                    if (groupFooterFolio.Visible && folFecTotal == folFolTotal)
                    {
                        groupFooterFecha.Visible = false;
                    }
                }
                // The date-group record count is shown and reset even when the footer has just
                // been hidden.
                txtRegistrosFec.Text = contArticulo[6].ToString();
                contArticulo[6] = 0;
                // Accumulators are cleared only for a visible footer. When the folio comparison
                // hides it, the index-6 totals, flags and percentages carry into the next date
                // group.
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
                    TotalSumaVendedor[6] = 0;
                    TotalSumaTrabajador[6] = 0;
                    PorcentageSumaVendedor[6] = 0;
                    PorcentageSumaTrabajador[6] = 0;
                }
                // The recolor checks run once the texts are final. decimal.Parse throws on empty
                // or non-numeric text, which is why absent rows were given "0" above.
                if (txtFecTotalGlobal.Text != null)
                    if (decimal.Parse(txtFecTotalGlobal.Text) < 0)
                        txtFecTotalGlobal.ForeColor = Color.Red;
                    else
                        txtFecTotalGlobal.ForeColor = Color.Black;
                if (txtSubTotalGlobalFec.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalFec.Text) < 0)
                        txtSubTotalGlobalFec.ForeColor = Color.Red;
                    else
                        txtSubTotalGlobalFec.ForeColor = Color.Black;
                if (txtFecIVA.Text != null)
                    if (decimal.Parse(txtFecIVA.Text) < 0)
                        txtFecIVA.ForeColor = Color.Red;
                    else
                        txtFecIVA.ForeColor = Color.Black;
                if (txtFecIEPS.Text != null)
                    if (decimal.Parse(txtFecIEPS.Text) < 0)
                        txtFecIEPS.ForeColor = Color.Red;
                    else
                        txtFecIEPS.ForeColor = Color.Black;
                if (txtFecISRRet.Text != null)
                    if (decimal.Parse(txtFecISRRet.Text) < 0)
                        txtFecISRRet.ForeColor = Color.Red;
                    else
                        txtFecISRRet.ForeColor = Color.Black;
                if (txtFecIVARet.Text != null)
                    if (decimal.Parse(txtFecIVARet.Text) < 0)
                        txtFecIVARet.ForeColor = Color.Red;
                    else
                        txtFecIVARet.ForeColor = Color.Black;
            }
        }
	}
}
