/*
 * Formats the date group footer of an ActiveReports report. For each tax kind it reads the slot 6
 * entries of the shared total, flag and percentage arrays kept elsewhere in this class, and shows
 * that kind's label and amount only when the flag is set. Each hidden line raises counters, and
 * those counters move the lines below it up by 0.155 per step and shrink the footer by 0.12, so
 * the printed lines close ranks. Negative amounts turn red. Once the footer stays visible, the
 * slot 6 accumulators are cleared for the next date group.
 */
using System;
using System.Drawing;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosCompras.
    /// </summary>
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
    {

        #region Variables Footers


        /// <summary>
        /// Runs each time the date group footer is formatted. It depends on slot 6 of the shared
        /// arrays already holding this group's sums, flags and percentages. It also depends on
        /// txtSubTotalGlobalFec, txtFecIVA and txtFecTotalGlobal already holding numeric text.
        /// </summary>
        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            // Each limit counter counts how many lines above a given control were hidden, and so
            // how many 0.155 steps that control must move up. For example, if both the discount
            // and IEPS lines are hidden, limitIVA ends at 2, so the IVA line moves up 0.31.
            // limitIP also sets how many 0.12 steps the footer height loses. lim records whether
            // any of the exento, tasa 0, gravado or IEPS lines is printed.
            Int32 limit = 0, limitIEPS = 0, limitIVA = 0, limitRetISR = 0, limitRetIVA = 0, limitIP = 0, limitDG = 0, i = 0;
            Boolean lim = false;

            // These two boxes follow the _mostrarTotalesKilos flag on every call, even when the
            // rest of the handler is skipped.
            textBox123.Visible = this._mostrarTotalesKilos;
            textBox124.Visible = this._mostrarTotalesKilos;
            // All layout, hiding and resetting below runs only when both the date header and the
            // date footer are visible. Otherwise the slot 6 totals and the article count are
            // carried forward unchanged.
            if (groupHeaderFecha.Visible && groupFooterFecha.Visible)
            {
                if (TotalExistDescuentoGlobal[6])
                {

                    lblFecDescGlobal.Visible = true;
                    // Builds the label from the slot 6 discount percentage. For example, 5 gives
                    // "Descuento Global 5.00%:".
                    lblFecDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[6].ToString("0.00") + "%:";
                }
                else
                {
                    // With no global discount, one line disappears at the top. Every counter goes
                    // up by one, so IEPS, IVA, both retentions and the bottom block all move up
                    // one step.
                    limit = limit + 1; //IEPS
                    limitIEPS = limitIEPS + 1;
                    limitRetISR = limitRetISR + 1;//retisr
                    limitRetIVA = limitRetIVA + 1;//retiva
                    limitDG = limitDG + 1;
                    limitIP = limitIP + 1;
                    limitIVA = limitIVA + 1;
                    this.lblFecDescGlobal.Visible = false;
                    this.txtFecDescGlobal.Visible = false;
                }
                if (TotalExistExentoIva[6])
                {
                    lim = true;
                    lblFecExento.Visible = true;
                    txtFecExento.Visible = true;
                    // Formats with thousands grouping and two decimals. For example, 1234.5 prints
                    // as "1,234.50" under a comma-grouping culture. The formatted text is then
                    // parsed back to choose the color.
                    txtFecExento.Text = TotalesExentoIva[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecExento.Text) < 0)
                        txtFecExento.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecExento.ForeColor = System.Drawing.Color.Black;
                }
                else
                {

                    // Setting the text to "0" keeps a parseable value and feeds the
                    // footer-versus-folio comparison further down.
                    txtFecExento.Text = "0";
                    this.txtFecExento.Visible = false;
                    this.lblFecExento.Visible = false;
                }

                if (TotalExistTasa0[6])
                {
                    lim = true;
                    lblFecTasa0.Visible = true;
                    txtFecTasa0.Visible = true;
                    txtFecTasa0.Text = TotalesTasa0[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecTasa0.Text) < 0)
                        txtFecTasa0.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecTasa0.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    this.lblFecTasa0.Visible = false;
                    txtFecTasa0.Text = "0";
                    this.txtFecTasa0.Visible = false;
                }

                if (TotalExistGravadoIva[6])
                {
                    lblFecGravadoIVA.Visible = true;
                    lblFolIVA.Visible = true;
                    txtFolGravado.Visible = true;
                    // The IVA label shows the percentage with two decimals, such as "I.V.A.
                    // 16.00%:" for a value of 16.
                    lblFecIVA.Text = "I.V.A. " + PorcentageGravadoIva[6].ToString("0.00") + "%:";
                    txtFecGravado.Text = TotalesGravadoIva[6].ToString("#,##0.00");
                    // When the gravado total prints exactly the same text as the date subtotal,
                    // the gravado line would repeat the subtotal, so it is hidden. In that case it
                    // does not count toward lim.
                    if (txtSubTotalGlobalFec.Text == txtFecGravado.Text)
                    {
                        txtFecGravado.Visible = false;
                        lblFecGravadoIVA.Visible = false;
                    }
                    else
                        lim = true;
                    // Colors the IVA amount already placed in txtFecIVA. The text must be numeric,
                    // or decimal.Parse throws.
                    if (decimal.Parse(txtFecIVA.Text) < 0)
                        txtFecIVA.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIVA.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Zero texts keep the later parse at the color step and the folio comparison
                    // working when no IVA-bearing line occurred.
                    txtFecIVA.Text = "0";
                    txtFecGravado.Text = "0";
                    this.lblFecIVA.Visible = false;
                    this.txtFecIVA.Visible = false;
                }

                if (TotalExistEIEPS[6])
                {
                    lim = true;
                    lblFecIEPS.Visible = true;
                    // The special IEPS amount prints only when it is nonzero. A zero hides its
                    // label and box but does not move any other line.
                    if (TotalIepsGasDisel[6] != 0)
                    {
                        txtFecIEPSesp.Text = TotalIepsGasDisel[6].ToString("#,##0.00");
                    }
                    else
                    {
                        lblFecIEPSesp.Visible = false;
                        txtFecIEPSesp.Visible = false;
                    }
                    // When the percentage-based IEPS total is zero, txtFecIEPS is not written here
                    // and keeps whatever text it already had.
                    if (TotalesPorcIEPS[6] != 0)
                    {
                        txtFecIEPS.Text = TotalesPorcIEPS[6].ToString("#,##0.00");

                        if (decimal.Parse(txtFecIEPS.Text) < 0)
                            txtFecIEPS.ForeColor = System.Drawing.Color.Red;
                        else
                            txtFecIEPS.ForeColor = System.Drawing.Color.Black;
                    }

                }
                else
                {
                    // With no IEPS, every line below IEPS moves up one step: IVA, both retentions
                    // and the bottom block. IEPS's own position counter (limit) is not raised.
                    limitDG = limitDG + 1;
                    limitIEPS = limitIEPS + 1;
                    limitIP = limitIP + 1;
                    limitIVA = limitIVA + 1;
                    limitRetISR = limitRetISR + 1;
                    limitRetIVA = limitRetIVA + 1;
                    txtFecIEPS.Text = "0";
                    this.lblFecIEPS.Visible = false;
                    this.txtFecIEPS.Visible = false;
                }

                if (TotalExistISRRetenido[6])
                {
                    lblFecISRRet.Visible = true;
                    // The retained ISR percentage is printed with default formatting, not the
                    // "0.00" pattern used for the discount and IVA labels.
                    lblFecISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[6].ToString() + "%:";
                    txtFecISRRet.Text = TotalesPorcISRRetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(txtFecISRRet.Text) < 0)
                        txtFecISRRet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecISRRet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Hiding the ISR line moves only the IVA retention line and the bottom block
                    // up one step.
                    limitRetIVA = limitRetIVA + 1;
                    limitIP = limitIP + 1;
                    txtFecISRRet.Text = "0";
                    this.lblFecISRRet.Visible = false;
                    this.txtFecISRRet.Visible = false;
                }

                if (TotalExistIVARetenido[6])
                {
                    lblFecIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[6].ToString() + "%:";
                    txtFecIVARet.Text = TotalesPorcIVARetenido[6].ToString("#,##0.00");

                    if (decimal.Parse(txtFecIVARet.Text) < 0)
                        txtFecIVARet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIVARet.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Hiding the IVA retention line affects only the bottom block, which moves up
                    // one more step.
                    limitIP = limitIP + 1;
                    txtFecIVARet.Text = "0";
                    this.lblFecIVARet.Visible = false;
                    this.txtFecIVARet.Visible = false;
                }

                // limit is raised only by a missing global discount, so IEPS moves up at most one
                // step.
                for (i = 0; i < limit; i++)
                {

                    lblFecIEPS.Location = new System.Drawing.PointF(lblFecIEPS.Location.X, lblFecIEPS.Location.Y - 0.155F);
                    txtFecIEPS.Location = new System.Drawing.PointF(txtFecIEPS.Location.X, txtFecIEPS.Location.Y - 0.155F);

                }
                // IVA moves once for each hidden line above it: the discount and IEPS lines, so up
                // to two steps or 0.31.
                for (i = 0; i < limitIVA; i++)
                {

                    lblFecIVA.Location = new System.Drawing.PointF(lblFecIVA.Location.X, lblFecIVA.Location.Y - 0.155F);
                    txtFecIVA.Location = new System.Drawing.PointF(txtFecIVA.Location.X, txtFecIVA.Location.Y - 0.155F);

                }

                for (i = 0; i < limitRetISR; i++)
                {

                    lblFecISRRet.Location = new System.Drawing.PointF(lblFecISRRet.Location.X, lblFecISRRet.Location.Y - 0.155F);
                    txtFecISRRet.Location = new System.Drawing.PointF(txtFecISRRet.Location.X, txtFecISRRet.Location.Y - 0.155F);

                }

                // The IVA retention line can move up to three steps, for the discount, IEPS and
                // ISR retention lines, which comes to 0.465.
                for (i = 0; i < limitRetIVA; i++)
                {

                    lblFecIVARet.Location = new System.Drawing.PointF(lblFecIVARet.Location.X, lblFecIVARet.Location.Y - 0.155F);
                    txtFecIVARet.Location = new System.Drawing.PointF(txtFecIVARet.Location.X, txtFecIVARet.Location.Y - 0.155F);

                }

                // The base height is 1.16 when any amount line is printed and 1.06 otherwise. Each
                // step of limitIP then takes off 0.12. For example, with lim set and only the
                // discount and IVA retention missing, limitIP is 2 and the height becomes 1.16 -
                // 0.24 = 0.92.
                if (lim)
                { this.groupFooterFecha.Height = 1.16F; }
                else
                    this.groupFooterFecha.Height = 1.06F;

                // The bottom block, meaning exento, tasa 0, gravado, special IEPS and the grand
                // total, moves up 0.155 per hidden line among the discount, IEPS and both
                // retentions. That is at most four steps.
                for (i = 0; i < limitIP; i++)
                {
                    this.groupFooterFecha.Height = this.groupFooterFecha.Height - 0.12F;
                    lblFecExento.Location = new System.Drawing.PointF(lblFecExento.Location.X, lblFecExento.Location.Y - 0.155F);
                    txtFecExento.Location = new System.Drawing.PointF(txtFecExento.Location.X, txtFecExento.Location.Y - 0.155F);
                    lblFecTasa0.Location = new System.Drawing.PointF(lblFecTasa0.Location.X, lblFecTasa0.Location.Y - 0.155F);
                    txtFecTasa0.Location = new System.Drawing.PointF(txtFecTasa0.Location.X, txtFecTasa0.Location.Y - 0.155F);
                    lblFecGravadoIVA.Location = new System.Drawing.PointF(lblFecGravadoIVA.Location.X, lblFecGravadoIVA.Location.Y - 0.155F);
                    txtFecGravado.Location = new System.Drawing.PointF(txtFecGravado.Location.X, txtFecGravado.Location.Y - 0.155F);
                    lblFecIEPSesp.Location = new System.Drawing.PointF(lblFecIEPSesp.Location.X, lblFecIEPSesp.Location.Y - 0.155F);
                    txtFecIEPSesp.Location = new System.Drawing.PointF(txtFecIEPSesp.Location.X, txtFecIEPSesp.Location.Y - 0.155F);
                    lblFecTotalGlobal.Location = new System.Drawing.PointF(lblFecTotalGlobal.Location.X, lblFecTotalGlobal.Location.Y - 0.155F);
                    txtFecTotalGlobal.Location = new System.Drawing.PointF(txtFecTotalGlobal.Location.X, txtFecTotalGlobal.Location.Y - 0.155F);
                }
                // The duplicate check applies only when the first report parameter equals "2".
                if (_parametros[0] == "2")
                {
                    // The footer's amounts, counts and labels are joined into one string and
                    // compared with the same joined fields of the folio footer. If they are
                    // identical and the folio footer is showing, the date footer is hidden so the
                    // same totals do not print twice.
                    if (groupFooterFolio.Visible && (txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text + txtCantidadFec.Text + lblFecDescGlobal.Text + lblFecISRRet.Text + lblFecIVARet.Text == txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text))
                    {
                        groupFooterFecha.Visible = false;
                    }
                }
                // The article count for slot 6 is shown and then zeroed, even if the footer was
                // just hidden.
                txtRegistrosFec.Text = contArticulo[6].ToString();
                contArticulo[6] = 0;

                // Slot 6 sums, flags and percentages are cleared only while the footer is still
                // visible. A footer hidden by the duplicate check leaves them in place, to add
                // into the next date group.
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
                // Colors the final amounts by sign. The null check does not protect against text
                // that is not a number, which makes decimal.Parse throw and stops the format
                // event.
                if (txtFecTotalGlobal.Text != null)
                    if (decimal.Parse(txtFecTotalGlobal.Text) < 0)
                        txtFecTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecTotalGlobal.ForeColor = System.Drawing.Color.Black;
                if (txtSubTotalGlobalFec.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalFec.Text) < 0)
                        txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Red;
                    else
                        txtSubTotalGlobalFec.ForeColor = System.Drawing.Color.Black;
                if (txtFecIVA.Text != null)
                    if (decimal.Parse(txtFecIVA.Text) < 0)
                        txtFecIVA.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIVA.ForeColor = System.Drawing.Color.Black;
                if (txtFecIEPS.Text != null)
                    if (decimal.Parse(txtFecIEPS.Text) < 0)
                        txtFecIEPS.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIEPS.ForeColor = System.Drawing.Color.Black;
                if (txtFecISRRet.Text != null)
                    if (decimal.Parse(txtFecISRRet.Text) < 0)
                        txtFecISRRet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecISRRet.ForeColor = System.Drawing.Color.Black;
                if (txtFecIVARet.Text != null)
                    if (decimal.Parse(txtFecIVARet.Text) < 0)
                        txtFecIVARet.ForeColor = System.Drawing.Color.Red;
                    else
                        txtFecIVARet.ForeColor = System.Drawing.Color.Black;

                // When the report is grouped by a field other than cd.Compra.FechaEmision, the
                // count, quantity and subtotal boxes are hidden.
                if (_parametros[2].ToString().Trim() != "cd.Compra.FechaEmision")
                    if (txtRegistrosFec.Text == "1")
                    {
                        this.textBox74.Visible = false;
                        this.textBox65.Visible = false;
                        this.txtComprobantesFec.Visible = false;
                        this.textBox108.Visible = false;
                        this.txtRegistrosFec.Visible = false;
                        this.textBox107.Visible = false;
                        this.txtCantidadFec.Visible = false;
                        this.txtSubTotalGlobalFec.Visible = false;
                        lblFecDescGlobal.Location = new System.Drawing.PointF(lblFecDescGlobal.Location.X, lblFecDescGlobal.Location.Y - 0.155F);
                        txtFecDescGlobal.Location = new System.Drawing.PointF(txtFecDescGlobal.Location.X, txtFecDescGlobal.Location.Y - 0.155F);
                        lblFecIEPS.Location = new System.Drawing.PointF(lblFecIEPS.Location.X, lblFecIEPS.Location.Y - 0.155F);
                        txtFecIEPS.Location = new System.Drawing.PointF(txtFecIEPS.Location.X, txtFecIEPS.Location.Y - 0.155F);
                        lblFecIVA.Location = new System.Drawing.PointF(lblFecIVA.Location.X, lblFecIVA.Location.Y - 0.155F);
                        txtFecIVA.Location = new System.Drawing.PointF(txtFecIVA.Location.X, txtFecIVA.Location.Y - 0.155F);
                        lblFecISRRet.Location = new System.Drawing.PointF(lblFecISRRet.Location.X, lblFecISRRet.Location.Y - 0.155F);
                        txtFecISRRet.Location = new System.Drawing.PointF(txtFecISRRet.Location.X, txtFecISRRet.Location.Y - 0.155F);
                        lblFecIVARet.Location = new System.Drawing.PointF(lblFecIVARet.Location.X, lblFecIVARet.Location.Y - 0.155F);
                        txtFecIVARet.Location = new System.Drawing.PointF(txtFecIVARet.Location.X, txtFecIVARet.Location.Y - 0.155F);
                        this.groupFooterFecha.Height = this.groupFooterFecha.Height - 0.14F;
                        lblFecTotalGlobal.Location = new System.Drawing.PointF(lblFecTotalGlobal.Location.X, lblFecTotalGlobal.Location.Y - 0.155F);
                        txtFecTotalGlobal.Location = new System.Drawing.PointF(txtFecTotalGlobal.Location.X, txtFecTotalGlobal.Location.Y - 0.155F);
                        lblFecExento.Location = new System.Drawing.PointF(lblFecExento.Location.X, lblFecExento.Location.Y - 0.155F);
                        txtFecExento.Location = new System.Drawing.PointF(txtFecExento.Location.X, txtFecExento.Location.Y - 0.155F);
                        lblFecTasa0.Location = new System.Drawing.PointF(lblFecTasa0.Location.X, lblFecTasa0.Location.Y - 0.155F);
                        txtFecTasa0.Location = new System.Drawing.PointF(txtFecTasa0.Location.X, txtFecTasa0.Location.Y - 0.155F);
                        lblFecGravadoIVA.Location = new System.Drawing.PointF(lblFecGravadoIVA.Location.X, lblFecGravadoIVA.Location.Y - 0.155F);
                        txtFecGravado.Location = new System.Drawing.PointF(txtFecGravado.Location.X, txtFecGravado.Location.Y - 0.155F);
                        lblFecIEPSesp.Location = new System.Drawing.PointF(lblFecIEPSesp.Location.X, lblFecIEPSesp.Location.Y - 0.155F);
                        txtFecIEPSesp.Location = new System.Drawing.PointF(txtFecIEPSesp.Location.X, txtFecIEPSesp.Location.Y - 0.155F);
                    }
                    else
                    {
                        // With more than one record, only the count, quantity and subtotal boxes
                        // are hidden, and nothing is moved.
                        this.textBox74.Visible = false;
                        this.textBox65.Visible = false;
                        this.txtComprobantesFec.Visible = false;
                        this.textBox108.Visible = false;
                        this.txtRegistrosFec.Visible = false;
                        this.textBox107.Visible = false;
                        this.txtCantidadFec.Visible = false;
                        this.txtSubTotalGlobalFec.Visible = false;
                    }

            }


        }
        #endregion
    }
}
