/*
 * Lays out the date group footer of an ActiveReports report as it is formatted. It fills the
 * tax-total rows from slot 6 of the class's accumulator arrays and hides each row whose total is
 * absent. It then moves the remaining rows up and shrinks the band so no blank gaps are left.
 * Under one parameter value it hides the footer when its text equals the folio footer's. Slot 6 is
 * read here and then cleared, so whatever fills those arrays has to do so before this Format event
 * fires for the group.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Web;
    using System.Drawing;
    using System.Xml.Serialization;

    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    /// <summary>
    /// Summary description for rptVerificadorDocumentosComprasSQL.
    /// </summary>
    public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// groupFooterFecha_Format
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            // Each counter holds how many optional rows above a given control were hidden; every
            // count later moves that control up one row (0.155). Only cont1, cont2, cont6, cont7
            // and cont8 are read by the move loops below.
            Int32 cont1 = 0;
            Int32 cont2 = 0;
            Int32 cont3 = 0;
            Int32 cont4 = 0;
            Int32 cont5 = 0;
            Int32 cont6 = 0;
            Int32 cont7 = 0;
            Int32 cont8 = 0;
            // Set when any of the exento, tasa 0, IEPS or gravado-different-from-subtotal rows is
            // shown; it picks the taller base height for the band.
            Boolean verFolio = false;

            // Runs on every call, outside the visibility check below, so these two boxes follow
            // the flag even for groups whose header or footer is hidden.
            this.textBox123.Visible = this._mostrarTotalesKilos;
            this.textBox124.Visible = this._mostrarTotalesKilos;

            // Everything else applies only when both the date header and footer print; otherwise
            // the footer's controls and slot 6 are left untouched.
            if (this.groupHeaderFecha.Visible && this.groupFooterFecha.Visible)
            {
                // The global discount row is the topmost optional row, so hiding it adds one to
                // every counter. Every row below it then moves up one step.
                if (this.TotalExistDescuentoGlobal[6])
                {
                    this.lblFecDescGlobal.Visible = true;
                    this.lblFecDescGlobal.Text = "Descuento Global " + this.PorcentageDescuentoGlobal[6].ToString("0.00") + "%:";
                }
                else
                {
                    cont1 = cont1 + 1;
                    cont2 = cont2 + 1;
                    cont3 = cont3 + 1;
                    cont4 = cont4 + 1;
                    cont5 = cont5 + 1;
                    cont7 = cont7 + 1;
                    cont8 = cont8 + 1;
                    cont6 = cont6 + 1;
                    this.lblFecDescGlobal.Visible = false;
                    this.txtFecDescGlobal.Visible = false;
                }

                // The exento and tasa 0 rows do not add to any counter when hidden; they are only
                // moved by cont6.
                if (this.TotalExistExentoIva[6])
                {
                    verFolio = true;
                    this.lblFecExento.Visible = true;

                    this.txtFecExento.Visible = true;
                    this.txtFecExento.Text = this.TotalesExentoIva[6].ToString("#,##0.00");
                    // The value is parsed back from its own formatted text to pick the colour.
                    // ToString and decimal.Parse both use the current culture, so a value such as
                    // -1,234.50 parses back as negative and is drawn in red.
                    if (decimal.Parse(this.txtFecExento.Text) < 0)
                    {
                        this.txtFecExento.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecExento.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // The text is set to "0" rather than left empty so that the decimal.Parse
                    // colour checks further down have a number to read.
                    this.txtFecExento.Text = "0";
                    this.txtFecExento.Visible = false;
                    this.lblFecExento.Visible = false;
                }

                if (this.TotalExistTasa0[6])
                {
                    verFolio = true;
                    this.lblFecTasa0.Visible = true;
                    this.txtFecTasa0.Visible = true;
                    this.txtFecTasa0.Text = this.TotalesTasa0[6].ToString("#,##0.00");
                    if (decimal.Parse(this.txtFecTasa0.Text) < 0)
                    {
                        this.txtFecTasa0.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecTasa0.ForeColor = Color.Black;
                    }
                }
                else
                {
                    this.lblFecTasa0.Visible = false;
                    this.txtFecTasa0.Text = "0";
                    this.txtFecTasa0.Visible = false;
                }

                // The gravado amount and the IVA percentage label come from slot 6. The IVA text
                // box itself is coloured from whatever text it already holds.
                if (this.TotalExistGravadoIva[6])
                {
                    this.lblFecGravadoIVA.Visible = true;
                    this.lblFolIVA.Visible = true;
                    this.txtFolGravado.Visible = true;
                    // The percentage uses the fixed format 0.00; for example, 16 becomes "I.V.A.
                    // 16.00%:".
                    this.lblFecIVA.Text = "I.V.A. " + this.PorcentageGravadoIva[6].ToString("0.00") + "%:";
                    this.txtFecGravado.Text = this.TotalesGravadoIva[6].ToString("#,##0.00");
                    // The check compares the two formatted strings, not numbers, so both boxes
                    // must use the same #,##0.00 format. When they match, the gravado row only
                    // repeats the subtotal and is hidden, and it does not count toward the taller
                    // height.
                    if (this.txtSubTotalGlobalFec.Text == this.txtFecGravado.Text)
                    {
                        this.txtFecGravado.Visible = false;
                        this.lblFecGravadoIVA.Visible = false;
                    }
                    else
                    {
                        verFolio = true;
                    }

                    if (decimal.Parse(this.txtFecIVA.Text) < 0)
                    {
                        this.txtFecIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecIVA.ForeColor = Color.Black;
                    }
                }
                else
                {
                    this.txtFecIVA.Text = "0";
                    this.txtFecGravado.Text = "0";
                    this.lblFecIVA.Visible = false;
                    this.txtFecIVA.Visible = false;
                }

                // If the IEPS row is hidden, cont2, cont7, cont8 and cont6 each get one more
                // count, so the IVA, ISR, IVA retenido and lower rows each move up a further row.
                if (this.TotalExistEIEPS[6])
                {
                    verFolio = true;
                    this.lblFecIEPS.Visible = true;
                    // The special IEPS row shows only for a nonzero total; a zero total hides both
                    // its label and value.
                    if (this.TotalIepsGasDisel[6] != 0)
                    {
                        this.txtFecIEPSesp.Text = this.TotalIepsGasDisel[6].ToString("#,##0.00");
                    }
                    else
                    {
                        this.lblFecIEPSesp.Visible = false;
                        this.txtFecIEPSesp.Visible = false;
                    }

                    // When the IEPS total is zero, txtFecIEPS keeps whatever text it already had.
                    if (this.TotalesPorcIEPS[6] != 0)
                    {
                        this.txtFecIEPS.Text = this.TotalesPorcIEPS[6].ToString("#,##0.00");
                        if (decimal.Parse(this.txtFecIEPS.Text) < 0)
                        {
                            this.txtFecIEPS.ForeColor = Color.Red;
                        }
                        else
                        {
                            this.txtFecIEPS.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // These increments stack with the discount block. With neither discount nor
                    // IEPS present, cont2 = 2, so the IVA row moves up 2 × 0.155 = 0.31.
                    cont2 = cont2 + 1;
                    cont3 = cont3 + 1;
                    cont4 = cont4 + 1;
                    cont5 = cont5 + 1;
                    cont7 = cont7 + 1;
                    cont8 = cont8 + 1;
                    cont6 = cont6 + 1;
                    this.txtFecIEPS.Text = "0";
                    this.lblFecIEPS.Visible = false;
                    this.txtFecIEPS.Visible = false;
                }

                // The ISR retenido row sits below IVA. Hiding it moves only the IVA retenido row
                // (cont8) and the lower block (cont6).
                if (this.TotalExistISRRetenido[6])
                {
                    this.lblFecISRRet.Visible = true;
                    // The percentage uses default ToString formatting, unlike the IVA label's
                    // fixed 0.00 format. For example, 10 prints as "10" and 10.5 prints as "10.5".
                    this.lblFecISRRet.Text = "ISR Retenido " + this.PorcentageISRRetenido[6].ToString() + "%:";
                    this.txtFecISRRet.Text = this.TotalesPorcISRRetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(this.txtFecISRRet.Text) < 0)
                    {
                        this.txtFecISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecISRRet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    cont8 = cont8 + 1;
                    cont6 = cont6 + 1;
                    this.txtFecISRRet.Text = "0";
                    this.lblFecISRRet.Visible = false;
                    this.txtFecISRRet.Visible = false;
                }

                // Unlike the rows above, this branch never sets the label or value Visible to
                // true; it only sets their text and colour.
                if (this.TotalExistIVARetenido[6])
                {
                    this.lblFecIVARet.Text = "IVA Retenido " + this.PorcentageIVARetenido[6].ToString() + "%:";
                    this.txtFecIVARet.Text = this.TotalesPorcIVARetenido[6].ToString("#,##0.00");
                    if (decimal.Parse(this.txtFecIVARet.Text) < 0)
                    {
                        this.txtFecIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecIVARet.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // The last optional row. Hiding it affects only cont6, which moves the lower
                    // fixed block and shrinks the band.
                    cont6 = cont6 + 1;
                    this.txtFecIVARet.Text = "0";
                    this.lblFecIVARet.Visible = false;
                    this.txtFecIVARet.Visible = false;
                }

                // Each loop steps the control up 0.155 once per count. The moves add to the
                // control's current Location instead of setting a fixed position.
                for (Int32 i = 0; i < cont1; i++)
                {
                    this.lblFecIEPS.Location = new PointF(this.lblFecIEPS.Location.X, this.lblFecIEPS.Location.Y - 0.155f);
                    this.txtFecIEPS.Location = new PointF(this.txtFecIEPS.Location.X, this.txtFecIEPS.Location.Y - 0.155f);
                }

                for (Int32 i2 = 0; i2 < cont2; i2++)
                {
                    this.lblFecIVA.Location = new PointF(this.lblFecIVA.Location.X, this.lblFecIVA.Location.Y - 0.155f);
                    this.txtFecIVA.Location = new PointF(this.txtFecIVA.Location.X, this.txtFecIVA.Location.Y - 0.155f);
                }

                // cont7 counts hidden discount and IEPS rows. cont8 below also includes a hidden
                // ISR row, so IVA retenido can move one step further than ISR.
                for (Int32 i3 = 0; i3 < cont7; i3++)
                {
                    this.lblFecISRRet.Location = new PointF(this.lblFecISRRet.Location.X, this.lblFecISRRet.Location.Y - 0.155f);
                    this.txtFecISRRet.Location = new PointF(this.txtFecISRRet.Location.X, this.txtFecISRRet.Location.Y - 0.155f);
                }

                for (Int32 i4 = 0; i4 < cont8; i4++)
                {
                    this.lblFecIVARet.Location = new PointF(this.lblFecIVARet.Location.X, this.lblFecIVARet.Location.Y - 0.155f);
                    this.txtFecIVARet.Location = new PointF(this.txtFecIVARet.Location.X, this.txtFecIVARet.Location.Y - 0.155f);
                }

                // The base height is set before the cont6 loop, which then subtracts from it.
                if (verFolio)
                {
                    this.groupFooterFecha.Height = 1.16f;
                }
                else
                {
                    this.groupFooterFecha.Height = 1.06f;
                }

                // Each hidden row takes 0.12 off the band and moves the lower block up 0.155.
                // Worked example: with every optional tax row absent, cont6 = 4 and verFolio stays
                // false, so the height is 1.06 − 4 × 0.12 = 0.58.
                for (Int32 i5 = 0; i5 < cont6; i5++)
                {
                    this.groupFooterFecha.Height = this.groupFooterFecha.Height - 0.12f;
                    this.lblFecExento.Location = new PointF(this.lblFecExento.Location.X, this.lblFecExento.Location.Y - 0.155f);
                    this.txtFecExento.Location = new PointF(this.txtFecExento.Location.X, this.txtFecExento.Location.Y - 0.155f);
                    this.lblFecTasa0.Location = new PointF(this.lblFecTasa0.Location.X, this.lblFecTasa0.Location.Y - 0.155f);
                    this.txtFecTasa0.Location = new PointF(this.txtFecTasa0.Location.X, this.txtFecTasa0.Location.Y - 0.155f);
                    this.lblFecGravadoIVA.Location = new PointF(this.lblFecGravadoIVA.Location.X, this.lblFecGravadoIVA.Location.Y - 0.155f);
                    this.txtFecGravado.Location = new PointF(this.txtFecGravado.Location.X, this.txtFecGravado.Location.Y - 0.155f);
                    this.lblFecIEPSesp.Location = new PointF(this.lblFecIEPSesp.Location.X, this.lblFecIEPSesp.Location.Y - 0.155f);
                    this.txtFecIEPSesp.Location = new PointF(this.txtFecIEPSesp.Location.X, this.txtFecIEPSesp.Location.Y - 0.155f);
                    this.lblFecTotalGlobal.Location = new PointF(this.lblFecTotalGlobal.Location.X, this.lblFecTotalGlobal.Location.Y - 0.155f);
                    this.txtFecTotalGlobal.Location = new PointF(this.txtFecTotalGlobal.Location.X, this.txtFecTotalGlobal.Location.Y - 0.155f);
                }

                // The duplicate check runs only when the first parameter is "2". It must come
                // after all the texts above are set, because it compares their final values.
                if (this._parametros[0] == "2")
                {
                    // Concatenates this footer's texts and labels in the same order used for the
                    // folio footer below. Equal strings mean both footers would print the same
                    // figures.
                    string ver1 = this.txtFecExento.Text
                        + this.txtFecTasa0.Text
                        + this.txtFecGravado.Text
                        + this.txtFecIEPSesp.Text
                        + this.txtSubTotalGlobalFec.Text
                        + this.txtFecDescGlobal.Text
                        + this.txtFecIEPS.Text
                        + this.txtFecIVA.Text
                        + this.txtFecISRRet.Text
                        + this.txtFecIVARet.Text
                        + this.txtFecTotalGlobal.Text
                        + this.txtRegistrosFec.Text
                        + this.txtCantidadFec.Text
                        + this.lblFecDescGlobal.Text
                        + this.lblFecISRRet.Text
                        + this.lblFecIVARet.Text;

                    string ver2 = this.txtFolExento.Text
                        + this.txtFolTasa0.Text
                        + this.txtFolGravado.Text
                        + this.txtFolIEPSesp.Text
                        + this.txtSubTotalGlobalFol.Text
                        + this.txtFolDescGlobal.Text
                        + this.txtFolIEPS.Text
                        + this.txtFolIVA.Text
                        + this.txtFolISRRet.Text
                        + this.txtFolIVARet.Text
                        + this.txtFolTotalGlobal.Text
                        + this.txtRegistrosFol.Text
                        + this.txtCantidadFol.Text
                        + this.lblFolDescGlobal.Text
                        + this.lblFolISRRet.Text
                        + this.lblFolIVARet.Text;

                    // The date footer is hidden only while the folio footer is visible, so the
                    // same totals are printed once.
                    if (this.groupFooterFolio.Visible && ver1 == ver2)
                    {
                        this.groupFooterFecha.Visible = false;
                    }
                }

                // The record count is copied before its slot is zeroed, so the next date group
                // starts counting from 0. This reset happens even when the footer was just hidden.
                this.txtRegistrosFec.Text = this.contArticulo[6].ToString();
                this.contArticulo[6] = 0;

                // The slot-6 totals, flags and percentages are cleared only while the footer is
                // still visible. When the duplicate check hid it, they are not cleared here.
                if (this.groupFooterFecha.Visible)
                {
                    this.TotalesExentoIva[6] = 0;
                    this.TotalesTasa0[6] = 0;
                    this.TotalesGravadoIva[6] = 0;
                    this.TotalesIEPS[6] = 0;
                    this.TotalesImpuestoLocal[6] = 0;
                    this.TotalesISRRetenido[6] = 0;
                    this.TotalesIVARetenido[6] = 0;
                    this.TotalExistExentoIva[6] = false;
                    this.TotalExistTasa0[6] = false;
                    this.TotalExistGravadoIva[6] = false;
                    this.TotalExistEIEPS[6] = false;
                    this.TotalExistImpuestoLocal[6] = false;
                    this.TotalExistISRRetenido[6] = false;
                    this.TotalExistIVARetenido[6] = false;

                    // The percentage-total and percentage arrays are cleared too, because the
                    // labels and IEPS, ISR and IVA retenido values above read from them.
                    this.TotalesPorcGravadoIva[6] = 0;
                    this.TotalesPorcIEPS[6] = 0;
                    this.TotalesPorcImpuestoLocal[6] = 0;
                    this.TotalesPorcISRRetenido[6] = 0;
                    this.TotalesPorcIVARetenido[6] = 0;

                    this.PorcentageGravadoIva[6] = 0;
                    this.PorcentageIEPS[6] = 0;
                    this.PorcentageImpuestoLocal[6] = 0;
                    this.PorcentageISRRetenido[6] = 0;
                    this.PorcentageIVARetenido[6] = 0;
                }

                // These colour checks rerun on the final texts, including the "0" values placed in
                // hidden rows. Only a null text is skipped; any text decimal.Parse cannot read
                // throws.
                if (this.txtFecTotalGlobal.Text != null)
                    if (decimal.Parse(this.txtFecTotalGlobal.Text) < 0)
                    {
                        this.txtFecTotalGlobal.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecTotalGlobal.ForeColor = Color.Black;
                    }
                if (this.txtSubTotalGlobalFec.Text != null)
                    if (decimal.Parse(this.txtSubTotalGlobalFec.Text) < 0)
                    {
                        this.txtSubTotalGlobalFec.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtSubTotalGlobalFec.ForeColor = Color.Black;
                    }
                if (this.txtFecIVA.Text != null)
                    if (decimal.Parse(this.txtFecIVA.Text) < 0)
                    {
                        this.txtFecIVA.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecIVA.ForeColor = Color.Black;
                    }
                if (this.txtFecIEPS.Text != null)
                    if (decimal.Parse(this.txtFecIEPS.Text) < 0)
                    {
                        this.txtFecIEPS.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecIEPS.ForeColor = Color.Black;
                    }
                if (this.txtFecISRRet.Text != null)
                    if (decimal.Parse(this.txtFecISRRet.Text) < 0)
                    {
                        this.txtFecISRRet.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecISRRet.ForeColor = Color.Black;
                    }
                if (this.txtFecIVARet.Text != null)
                    if (decimal.Parse(this.txtFecIVARet.Text) < 0)
                    {
                        this.txtFecIVARet.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtFecIVARet.ForeColor = Color.Black;
                    }

                // Unless the third parameter is exactly "cd.Compra.FechaEmision", the count,
                // quantity and subtotal boxes are hidden. The layout then depends on whether the
                // group has a single record.
                if (this._parametros[2].ToString().Trim() != "cd.Compra.FechaEmision")
                    if (this.txtRegistrosFec.Text == "1")
                    {
                        // With a one-record group, the hidden count boxes leave a gap. Every tax
                        // row and the total row move up one more 0.155 step on top of the counter
                        // moves above.
                        this.textBox74.Visible = false;
                        this.textBox65.Visible = false;
                        this.txtComprobantesFec.Visible = false;
                        this.textBox108.Visible = false;
                        this.txtRegistrosFec.Visible = false;
                        this.textBox107.Visible = false;
                        this.txtCantidadFec.Visible = false;
                        this.txtSubTotalGlobalFec.Visible = false;

                        this.lblFecDescGlobal.Location = new PointF(this.lblFecDescGlobal.Location.X, this.lblFecDescGlobal.Location.Y - 0.155f);
                        this.txtFecDescGlobal.Location = new PointF(this.txtFecDescGlobal.Location.X, this.txtFecDescGlobal.Location.Y - 0.155f);
                        this.lblFecIEPS.Location = new PointF(this.lblFecIEPS.Location.X, this.lblFecIEPS.Location.Y - 0.155f);
                        this.txtFecIEPS.Location = new PointF(this.txtFecIEPS.Location.X, this.txtFecIEPS.Location.Y - 0.155f);
                        this.lblFecIVA.Location = new PointF(this.lblFecIVA.Location.X, this.lblFecIVA.Location.Y - 0.155f);
                        this.txtFecIVA.Location = new PointF(this.txtFecIVA.Location.X, this.txtFecIVA.Location.Y - 0.155f);
                        this.lblFecISRRet.Location = new PointF(this.lblFecISRRet.Location.X, this.lblFecISRRet.Location.Y - 0.155f);
                        this.txtFecISRRet.Location = new PointF(this.txtFecISRRet.Location.X, this.txtFecISRRet.Location.Y - 0.155f);
                        this.lblFecIVARet.Location = new PointF(this.lblFecIVARet.Location.X, this.lblFecIVARet.Location.Y - 0.155f);
                        this.txtFecIVARet.Location = new PointF(this.txtFecIVARet.Location.X, this.txtFecIVARet.Location.Y - 0.155f);

                        // The band loses 0.14 for the removed line. That is slightly more than the
                        // 0.12 taken per hidden tax row.
                        this.groupFooterFecha.Height = this.groupFooterFecha.Height - 0.14f;
                        this.lblFecTotalGlobal.Location = new PointF(this.lblFecTotalGlobal.Location.X, this.lblFecTotalGlobal.Location.Y - 0.155f);
                        this.txtFecTotalGlobal.Location = new PointF(this.txtFecTotalGlobal.Location.X, this.txtFecTotalGlobal.Location.Y - 0.155f);
                        this.lblFecExento.Location = new PointF(this.lblFecExento.Location.X, this.lblFecExento.Location.Y - 0.155f);
                        this.txtFecExento.Location = new PointF(this.txtFecExento.Location.X, this.txtFecExento.Location.Y - 0.155f);
                        this.lblFecTasa0.Location = new PointF(this.lblFecTasa0.Location.X, this.lblFecTasa0.Location.Y - 0.155f);
                        this.txtFecTasa0.Location = new PointF(this.txtFecTasa0.Location.X, this.txtFecTasa0.Location.Y - 0.155f);
                        this.lblFecGravadoIVA.Location = new PointF(this.lblFecGravadoIVA.Location.X, this.lblFecGravadoIVA.Location.Y - 0.155f);
                        this.txtFecGravado.Location = new PointF(this.txtFecGravado.Location.X, this.txtFecGravado.Location.Y - 0.155f);
                        this.lblFecIEPSesp.Location = new PointF(this.lblFecIEPSesp.Location.X, this.lblFecIEPSesp.Location.Y - 0.155f);
                        this.txtFecIEPSesp.Location = new PointF(this.txtFecIEPSesp.Location.X, this.txtFecIEPSesp.Location.Y - 0.155f);
                    }
                    else
                    {
                        // With more than one record, the same eight boxes are hidden, but the rows
                        // stay where the earlier moves put them and the height is unchanged.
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
    }
}
