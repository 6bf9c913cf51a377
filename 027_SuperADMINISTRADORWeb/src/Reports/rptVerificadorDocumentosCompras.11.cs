/*
 * Fills the per-article footer of the purchase-document verification report when the article group
 * header is formatted, reading the totals, existence flags and percentages held in slot 9 of the
 * shared arrays. For each tax kind, the label and amount are shown only when the matching
 * existence flag is set, and negative amounts are painted red. Each hidden row is counted so that
 * the rows under it can move up 0.155 apiece and the footer can shrink. When the first parameter
 * is "2", the article footer is hidden if its text exactly matches the folio footer. While the
 * footer stays visible, slot 9 of every total, flag and percentage array is cleared so the next
 * article starts from zero.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosCompras.
    /// </summary>
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// The two kilogram boxes are set on every call. All other work happens only when both the
        /// article header and the article footer are visible.
        /// </summary>
        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {
            // Each counter counts the rows hidden above one footer row, and that row's label and
            // amount move up 0.155 per count. For example, with no global discount and no IEPS,
            // contExtrasIVA ends at 2, so the IVA pair rises 0.31.
            int contExtrasIEPS = 0;
            int contExtrasIVA = 0;
            int contExtrasISRRet = 0;
            int contExtrasIVARet = 0;
            int contExtrasGral = 0;
            int contExtrasGralIEPS = 0;
            int contExtrasGralISRRet = 0;
            int contExtrasGralIVARet = 0;
            // Set to true when the exempt, zero-rate, IEPS or a distinct taxed-base row is shown.
            // It selects the taller base height of the footer further down.
            bool bExisteAux = false;
            textBox61.Visible = _mostrarTotalesKilos;
            textBox70.Visible = _mostrarTotalesKilos;
            if (groupHeaderArticulo.Visible && groupFooterArticulo.Visible)
            {
                // Index 9 is the slot these arrays keep for the article grouping. Every read,
                // write and reset in this method touches only that slot.
                if (TotalExistDescuentoGlobal[9])
                {
                    this.lblArtDescGlobal.Visible = true;
                    // The rate uses two decimals, so a stored 5 reads "Descuento Global 5.00%:".
                    // The amount box is not written in this branch.
                    this.lblArtDescGlobal.Text = "Descuento Global "+ PorcentageDescuentoGlobal[9].ToString("#,##0.00")+"%:";
                }
                else
                {
                    // A missing global discount frees the top row, so every counter goes up by one
                    // and every row that follows moves up.
                    contExtrasIEPS++;
                    contExtrasIVA++;
                    contExtrasISRRet++;
                    contExtrasIVARet++;
                    contExtrasGral++;
                    contExtrasGralIEPS++;
                    contExtrasGralISRRet++;
                    contExtrasGralIVARet++;
                    this.lblArtDescGlobal.Visible = false;
                    this.txtArtDescGlobal.Visible = false;
                }
                if (TotalExistExentoIva[9])
                {
                    bExisteAux = true;
                    this.lblArtExento.Visible = true;
                    this.txtArtExento.Visible = true;
                    this.txtArtExento.Text = TotalesExentoIva[9].ToString("#,##0.00");
                    // The sign is checked by parsing the formatted text back, not by reading the
                    // decimal directly. decimal.Parse accepts the group separators that "#,##0.00"
                    // inserts in the current culture.
                    if (decimal.Parse(txtArtExento.Text) < 0)
                        this.txtArtExento.ForeColor = Color.Red;
                    else
                        this.txtArtExento.ForeColor = Color.Black;
                }
                else
                {
                    // Writing "0" keeps the text parseable and gives it a fixed value in the
                    // concatenation used by the duplicate check below.
                    this.txtArtExento.Text = "0";
                    this.txtArtExento.Visible = false;
                    this.lblArtExento.Visible = false;
                }
                if (TotalExistTasa0[9])
                {
                    bExisteAux = true;
                    this.lblArtTasa0.Visible = true;
                    this.txtArtTasa0.Visible = true;
                    this.txtArtTasa0.Text = TotalesTasa0[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtTasa0.Text) < 0)
                        this.txtArtTasa0.ForeColor = Color.Red;
                    else
                        this.txtArtTasa0.ForeColor = Color.Black;
                }
                else
                {
                    this.lblArtTasa0.Visible = false;
                    this.txtArtTasa0.Text = "0";
                    this.txtArtTasa0.Visible = false;
                }
                if (TotalExistGravadoIva[9])
                {
                    this.lblArtGravadoIVA.Visible = true;
                    this.lblArtIVA.Visible = true;
                    this.txtArtGravado.Visible = true;
                    // The label carries the IVA rate formatted "0.00", for example 16 becomes
                    // "I.V.A. 16.00%:".
                    this.lblArtIVA.Text = "I.V.A. " + PorcentageGravadoIva[9].ToString("0.00") + "%:";
                    this.txtArtGravado.Text = TotalesGravadoIva[9].ToString("#,##0.00");
                    // When the taxed base text equals the subtotal text, the base row repeats the
                    // subtotal, so it is hidden and bExisteAux is left as it was.
                    if (txtSubTotalGlobalArt.Text == txtArtGravado.Text)
                    {
                        this.txtArtGravado.Visible = false;
                        this.lblArtGravadoIVA.Visible = false;
                    }
                    else
                        bExisteAux = true;
                    // txtArtIVA is not written in this branch, so its colour follows whatever text
                    // the control already holds.
                    if (decimal.Parse(txtArtIVA.Text) < 0)
                        this.txtArtIVA.ForeColor = Color.Red;
                    else
                        this.txtArtIVA.ForeColor = Color.Black;
                }
                else
                {
                    // Resetting both the IVA amount and the taxed base to "0" keeps them parseable
                    // and gives the duplicate check a fixed value.
                    this.txtArtIVA.Text = "0";
                    this.txtArtGravado.Text = "0";
                    this.lblArtIVA.Visible = false;
                    this.txtArtIVA.Visible = false;
                    this.lblArtGravadoIVA.Visible = false;
                }
                // Inside this branch, the special IEPS amount is written only when non-zero, and
                // its row is hidden otherwise. The percentage-based IEPS amount is likewise
                // written only when non-zero.
                if (TotalExistEIEPS[9])
                {
                    bExisteAux = true;
                    this.lblArtIEPS.Visible = true;
                    if (TotalIepsGasDisel[9] != 0)
                    {
                        this.txtArtIEPSesp.Text = TotalIepsGasDisel[9].ToString("#,##0.00");
                    }
                    else
                    {
                        this.lblArtIEPSesp.Visible = false;
                        this.txtArtIEPSesp.Visible = false;
                    }
                    if (TotalesPorcIEPS[9] != 0)
                    {
                        this.txtArtIEPS.Text = TotalesPorcIEPS[9].ToString("#,##0.00");
                        if (decimal.Parse(txtArtIEPS.Text) < 0)
                            this.txtArtIEPS.ForeColor = Color.Red;
                        else
                            this.txtArtIEPS.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A missing IEPS raises the counters for every row below it but not
                    // contExtrasIEPS, because the IEPS row itself is the one removed.
                    contExtrasIVA++;
                    contExtrasISRRet++;
                    contExtrasIVARet++;
                    contExtrasGral++;
                    contExtrasGralIEPS++;
                    contExtrasGralISRRet++;
                    contExtrasGralIVARet++;
                    this.txtArtIEPS.Text = "0";
                    this.lblArtIEPS.Visible = false;
                    this.txtArtIEPS.Visible = false;
                }
                if (TotalExistISRRetenido[9])
                {
                    lblArtISRRet.Visible = true;
                    // The rate uses ToString() with no format string, so it shows the stored
                    // digits as they are, unlike the two-decimal IVA rate.
                    lblArtISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[9].ToString() + "%:";
                    txtArtISRRet.Text = TotalesPorcISRRetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtISRRet.Text) < 0)
                        this.txtArtISRRet.ForeColor = Color.Red;
                    else
                        this.txtArtISRRet.ForeColor = Color.Black;
                }
                else
                {
                    // A missing ISR retained row frees space only for the rows beneath it: IVA
                    // retained and the general group.
                    contExtrasIVARet++;
                    contExtrasGral++;
                    txtArtISRRet.Text = "0";
                    lblArtISRRet.Visible = false;
                    txtArtISRRet.Visible = false;
                }
                if (TotalExistIVARetenido[9])
                {
                    // This branch writes the label and amount but sets no Visible flag, so the
                    // pair keeps the visibility it already had.
                    lblArtIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[9].ToString() + "%:";
                    txtArtIVARet.Text = TotalesPorcIVARetenido[9].ToString("#,##0.00");
                    if (decimal.Parse(txtArtIVARet.Text) < 0)
                        this.txtArtIVARet.ForeColor = Color.Red;
                    else
                        this.txtArtIVARet.ForeColor = Color.Black;
                }
                else
                {
                    // A missing IVA retained row is the last optional tax row, so only the general
                    // group is raised.
                    contExtrasGral++;
                    txtArtIVARet.Text = "0";
                    lblArtIVARet.Visible = false;
                    txtArtIVARet.Visible = false;
                }
                // The record count is copied to the footer before the counter is zeroed, so the
                // next article counts from zero. This reset happens even if the footer is hidden
                // later.
                txtRegistrosArt.Text = contArticulo[9].ToString();
                contArticulo[9] = 0;
                // Each pair is moved relative to its current Location, one step of 0.155 per
                // counted hidden row.
                for (int i = 0; i < contExtrasIEPS; i++)
                {
                    lblArtIEPS.Location = new System.Drawing.PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - 0.155f);
                    txtArtIEPS.Location = new System.Drawing.PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - 0.155f);
                }
                for (int i = 0; i < contExtrasIVA; i++)
                {
                    lblArtIVA.Location = new System.Drawing.PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - 0.155f);
                    txtArtIVA.Location = new System.Drawing.PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - 0.155f);
                }
                for (int i = 0; i < contExtrasISRRet; i++)
                {
                    lblArtISRRet.Location = new System.Drawing.PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - 0.155f);
                    txtArtISRRet.Location = new System.Drawing.PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - 0.155f);
                }
                for (int i = 0; i < contExtrasIVARet; i++)
                {
                    lblArtIVARet.Location = new System.Drawing.PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - 0.155f);
                    txtArtIVARet.Location = new System.Drawing.PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - 0.155f);
                }
                // The base height is 1.16 when an extra row shows and 1.06 otherwise. Each general
                // count then removes 0.12. For example, with no extras and contExtrasGral at 4,
                // the height is 1.06 − 4×0.12 = 0.58.
                if (bExisteAux)
                    groupFooterArticulo.Height = 1.16f;
                else
                    groupFooterArticulo.Height = 1.06f;
                // The exempt, zero-rate, taxed-base, special IEPS and total rows move only by the
                // general count, together with the footer height.
                for (int i = 0; i < contExtrasGral; i++)
                {
                    groupFooterArticulo.Height = groupFooterArticulo.Height - 0.12f;
                    lblArtExento.Location = new System.Drawing.PointF(lblArtExento.Location.X, lblArtExento.Location.Y - 0.155f);
                    txtArtExento.Location = new System.Drawing.PointF(txtArtExento.Location.X, txtArtExento.Location.Y - 0.155f);
                    lblArtTasa0.Location = new System.Drawing.PointF(lblArtTasa0.Location.X, lblArtTasa0.Location.Y - 0.155f);
                    txtArtTasa0.Location = new System.Drawing.PointF(txtArtTasa0.Location.X, txtArtTasa0.Location.Y - 0.155f);
                    lblArtGravadoIVA.Location = new System.Drawing.PointF(lblArtGravadoIVA.Location.X, lblArtGravadoIVA.Location.Y - 0.155f);
                    txtArtGravado.Location = new System.Drawing.PointF(txtArtGravado.Location.X, txtArtGravado.Location.Y - 0.155f);
                    lblArtIEPSesp.Location = new System.Drawing.PointF(lblArtIEPSesp.Location.X, lblArtIEPSesp.Location.Y - 0.155f);
                    txtArtIEPSesp.Location = new System.Drawing.PointF(txtArtIEPSesp.Location.X, txtArtIEPSesp.Location.Y - 0.155f);
                    lblArtTotalGlobal.Location = new System.Drawing.PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - 0.155f);
                    txtArtTotalGlobal.Location = new System.Drawing.PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - 0.155f);
                }
                // With the first parameter at "2", the article and folio footers' amounts, counts
                // and labels are joined in the same order. Hidden controls still hold their "0" or
                // values, so they take part in the comparison.
                if(_parametros[0] == "2")
                {
                     string s, s2;
                     s = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text +
                        txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text +
                        txtCantidadArt.Text + lblArtDescGlobal.Text + lblArtISRRet.Text + lblArtIVARet.Text;
                    s2 = txtFolExento.Text + txtFolTasa0.Text + txtFolGravado.Text + txtFolIEPSesp.Text + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text +
                        txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text +
                        txtCantidadFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                    // Identical strings while the folio footer is showing mean the article footer
                    // would repeat it line for line, so the article footer is hidden.
                    if (groupFooterFolio.Visible && s == s2)
                        groupFooterArticulo.Visible = false;
                }
                // Slot 9 is cleared only when the footer stays visible. When the duplicate check
                // hides it, the accumulated totals, flags and percentages are left in place.
                if (groupFooterArticulo.Visible)
                {
                    #region Declaraciones de Totales por Artículo
                    TotalesExentoIva[9] = 0;
                    TotalesTasa0[9] = 0;
                    TotalesGravadoIva[9] = 0;
                    TotalesIEPS[9] = 0;
                    TotalesImpuestoLocal[9] = 0;
                    TotalesISRRetenido[9] = 0;
                    TotalesIVARetenido[9] = 0;

                    TotalExistExentoIva[9] = false;
                    TotalExistTasa0[9] = false;
                    TotalExistGravadoIva[9] = false;
                    TotalExistEIEPS[9] = false;
                    TotalExistImpuestoLocal[9] = false;
                    TotalExistISRRetenido[9] = false;
                    TotalExistIVARetenido[9] = false;

                    TotalesPorcGravadoIva[9] = 0;
                    TotalesPorcIEPS[9] = 0;
                    TotalesPorcImpuestoLocal[9] = 0;
                    TotalesPorcISRRetenido[9] = 0;
                    TotalesPorcIVARetenido[9] = 0;

                    PorcentageGravadoIva[9] = 0;
                    PorcentageIEPS[9] = 0;
                    PorcentageImpuestoLocal[9] = 0;
                    PorcentageISRRetenido[9] = 0;
                    PorcentageIVARetenido[9] = 0;
                    #endregion
                }
                // The grand total and subtotal get the same red-for-negative rule as the tax
                // amounts, again by parsing their displayed text.
                if (txtArtTotalGlobal.Text != null)
                    if (decimal.Parse(txtArtTotalGlobal.Text) < 0)
                        this.txtArtTotalGlobal.ForeColor = Color.Red;
                    else
                        this.txtArtTotalGlobal.ForeColor = Color.Black;
                if (txtSubTotalGlobalArt.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalArt.Text) < 0)
                        this.txtSubTotalGlobalArt.ForeColor = Color.Red;
                    else
                        this.txtSubTotalGlobalArt.ForeColor = Color.Black;
                // With a single record, the count and subtotal lines add nothing. They are hidden,
                // every tax and total pair moves up one step of 0.155, and the footer loses 0.14.
                if (txtRegistrosArt.Text == "1")
                {
                    textBox97.Visible = false;
                    textBox67.Visible = false;
                    txtComprobantesArt.Visible = false;
                    textBox146.Visible = false;
                    txtRegistrosArt.Visible = false;
                    lblTotalGlobalArt.Visible = false;
                    txtCantidadArt.Visible = false;
                    txtSubTotalGlobalArt.Visible = false;
                    lblArtDescGlobal.Location = new System.Drawing.PointF(lblArtDescGlobal.Location.X, lblArtDescGlobal.Location.Y - 0.155f);
                    txtArtDescGlobal.Location = new System.Drawing.PointF(txtArtDescGlobal.Location.X, txtArtDescGlobal.Location.Y - 0.155f);
                    lblArtIEPS.Location = new System.Drawing.PointF(lblArtIEPS.Location.X, lblArtIEPS.Location.Y - 0.155f);
                    txtArtIEPS.Location = new System.Drawing.PointF(txtArtIEPS.Location.X, txtArtIEPS.Location.Y - 0.155f);
                    lblArtIVA.Location = new System.Drawing.PointF(lblArtIVA.Location.X, lblArtIVA.Location.Y - 0.155f);
                    txtArtIVA.Location = new System.Drawing.PointF(txtArtIVA.Location.X, txtArtIVA.Location.Y - 0.155f);
                    lblArtISRRet.Location = new System.Drawing.PointF(lblArtISRRet.Location.X, lblArtISRRet.Location.Y - 0.155f);
                    txtArtISRRet.Location = new System.Drawing.PointF(txtArtISRRet.Location.X, txtArtISRRet.Location.Y - 0.155f);
                    lblArtIVARet.Location = new System.Drawing.PointF(lblArtIVARet.Location.X, lblArtIVARet.Location.Y - 0.155f);
                    txtArtIVARet.Location = new System.Drawing.PointF(txtArtIVARet.Location.X, txtArtIVARet.Location.Y - 0.155f);
                    groupFooterArticulo.Height = groupFooterArticulo.Height - 0.14f;
                    lblArtTotalGlobal.Location = new System.Drawing.PointF(lblArtTotalGlobal.Location.X, lblArtTotalGlobal.Location.Y - 0.155f);
                    txtArtTotalGlobal.Location = new System.Drawing.PointF(txtArtTotalGlobal.Location.X, txtArtTotalGlobal.Location.Y - 0.155f);
                    lblArtExento.Location = new System.Drawing.PointF(lblArtExento.Location.X, lblArtExento.Location.Y - 0.155f);
                    txtArtExento.Location = new System.Drawing.PointF(txtArtExento.Location.X, txtArtExento.Location.Y - 0.155f);
                    lblArtTasa0.Location = new System.Drawing.PointF(lblArtTasa0.Location.X, lblArtTasa0.Location.Y - 0.155f);
                    txtArtTasa0.Location = new System.Drawing.PointF(txtArtTasa0.Location.X, txtArtTasa0.Location.Y - 0.155f);
                    lblArtGravadoIVA.Location = new System.Drawing.PointF(lblArtGravadoIVA.Location.X, lblArtGravadoIVA.Location.Y - 0.155f);
                    txtArtGravado.Location = new System.Drawing.PointF(txtArtGravado.Location.X, txtArtGravado.Location.Y - 0.155f);
                    lblArtIEPSesp.Location = new System.Drawing.PointF(lblArtIEPSesp.Location.X, lblArtIEPSesp.Location.Y - 0.155f);
                    txtArtIEPSesp.Location = new System.Drawing.PointF(txtArtIEPSesp.Location.X, txtArtIEPSesp.Location.Y - 0.155f);
                }
                else
                {
                    // For any other count, the same eight controls are hidden, but no row moves
                    // and the footer height stays as computed above.
                    textBox97.Visible = false;
                    textBox67.Visible = false;
                    txtComprobantesArt.Visible = false;
                    textBox146.Visible = false;
                    txtRegistrosArt.Visible = false;
                    lblTotalGlobalArt.Visible = false;
                    txtCantidadArt.Visible = false;
                    txtSubTotalGlobalArt.Visible = false;
                }
            }
        }
    }
}
