/*
 * Lays out the per-document totals footer of an ActiveReports report each time that footer is
 * formatted. Four optional rows (global discount, IEPS, ISR retained, IVA retained) are shown or
 * hidden according to flags at index 2 of the class's total arrays. Counters of hidden rows then
 * decide how far the rows beneath slide up, how tall the footer is and where the grand total sits.
 * The footer is hidden when it repeats the folio footer word for word, or when only one
 * comprobante was counted. The index-2 accumulators are cleared for the next document only when
 * the footer stays visible.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosComprasTotalesSQL.
    /// </summary>
    public partial class rptVerificadorDocumentosComprasTotalesSQL : ActiveReport
    {
        /// <summary>
        /// Handles the Format event of groupFooterDocumento. Index 2 in every total array is the
        /// document-level slot, and each flag and amount must be read before the reset further down
        /// clears it.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            // Counts the hidden optional rows. Each one takes 0.13 off the footer height and lifts
            // the grand total by 0.155.
            var BooleanIVARet = 0; //Para restar a las posiciones de los textBox de encabezado de los lbl y txt de IVARet

            // Each counter holds how many hidden rows sit above one row: primeraVez for IEPS
            // (discount only), segundaVez for IVA and terceraVez for ISR retained (discount and
            // IEPS), cuartaVez for IVA retained (discount, IEPS and ISR retained). Example: no
            // discount and no IEPS gives 1, 2, 2 and 2.
            var primeraVez = 0;
            var segundaVez = 0;
            var terceraVez = 0;
            var cuartaVez = 0;
            bool ExisteIEPS = false;

            // The kilo total boxes follow the _mostrarTotalesKilos field on every run.
            textBox53.Visible = _mostrarTotalesKilos;
            textBox59.Visible = _mostrarTotalesKilos;
            /*Desplegar Total Descuento Global*/
            if (TotalExistDescuentoGlobal[2])
            {
                lblDocDescGlobal.Visible = true;
                lblDocDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[2].ToString("0.00") + "%:";
            }
            else
            {
                this.lblDocDescGlobal.Visible = false;
                txtDocDescGlobal.Visible = false;
                BooleanIVARet++;
                primeraVez++;
                segundaVez++;
                cuartaVez++;
                terceraVez++;
            }
            /*Desplegar IEPS*/
            if (TotalExistEIEPS[2])
            {
                ExisteIEPS = true;
                lblDocIEPS.Visible = true;
                // When the IEPS amount is zero, the text box keeps whatever text and colour it
                // already had.
                if (TotalesPorcIEPS[2] != 0)
                {
                    txtDocIEPS.Text = TotalesPorcIEPS[2].ToString("#,##0.00");
                    // The sign is read back by parsing the formatted text, and negative amounts
                    // show in red.
                    if (decimal.Parse(txtDocIEPS.Text) < 0)
                    {
                        txtDocIEPS.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDocIEPS.ForeColor = Color.Black;
                    }
                }
            }
            else
            {
                BooleanIVARet++;
                terceraVez++;
                segundaVez++;
                cuartaVez++;
                txtDocIEPS.Text = "0";
                lblDocIEPS.Visible = false;
                txtDocIEPS.Visible = false;
            }
            /*Desplegar Total ISR Retenido*/
            if (TotalExistISRRetenido[2])
            {
                lblDocISRRet.Visible = true;
                // The percentage is printed with the default ToString, unlike the discount
                // percentage, which is fixed to two decimals.
                lblDocISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[2].ToString() + "%:";
                txtDocISRRet.Text = TotalesPorcISRRetenido[2].ToString("#,##0.00");
                if (decimal.Parse(txtDocISRRet.Text) < 0)
                {
                    txtDocISRRet.ForeColor = Color.Red;
                }
                else
                {
                    txtDocISRRet.ForeColor = Color.Black;
                }
            }
            else
            {
                BooleanIVARet++;
                cuartaVez++;
                txtDocISRRet.Text = "0";
                lblDocISRRet.Visible = false;
                txtDocISRRet.Visible = false;
            }
            /*Desplegar IVA Retenido*/
            if (TotalExistIVARetenido[2])
            {
                // Only the label's text is set in this branch; its visibility is left as it was.
                lblDocIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[2].ToString() + "%:";
                txtDocIVARet.Text = TotalesPorcIVARetenido[2].ToString("#,##0.00");
                if (decimal.Parse(txtDocIVARet.Text) < 0)
                {
                    txtDocIVARet.ForeColor = Color.Red;
                }
                else
                {
                    txtDocIVARet.ForeColor = Color.Black;
                }
            }
            else
            {
                // A hidden IVA retained row raises no row counter because no optional row lies
                // below it; it only affects the height and the total's position.
                BooleanIVARet++;
                txtDocIVARet.Text = "0";
                lblDocIVARet.Visible = false;
                txtDocIVARet.Visible = false;
            }

            // The document's article count is shown and then zeroed, so the next document counts
            // from zero.
            txtRegistrosDoc.Text = contArticulo[2].ToString();
            contArticulo[2] = 0;
            // Each loop lifts its row by 0.155 per hidden row above it. Locations are computed
            // from their current value, so each offset adds to wherever the control already is.
            for (var i = 0; i < primeraVez; i++)
            {
                lblDocIEPS.Location =
                    new PointF(lblDocIEPS.Location.X, lblDocIEPS.Location.Y - (float)0.155); //Subir lbl Descuento Quitado
                txtDocIEPS.Location =
                    new PointF(txtDocIEPS.Location.X, txtDocIEPS.Location.Y - (float)0.155);
            }
            for (var i = 0; i < segundaVez; i++)
            {
                lblDocIVA.Location = new PointF(lblDocIVA.Location.X, lblDocIVA.Location.Y - (float)0.155);
                txtDocIVA.Location =
                    new PointF(txtDocIVA.Location.X, txtDocIVA.Location.Y - (float)0.155);
            }
            for (var i = 0; i < terceraVez; i++)
            {
                lblDocISRRet.Location =
                    new PointF(lblDocISRRet.Location.X, lblDocISRRet.Location.Y - (float)0.155); //Subir lbl Descuento Quitado
                txtDocISRRet.Location =
                    new PointF(txtDocISRRet.Location.X, txtDocISRRet.Location.Y - (float)0.155);
            }
            for (var i = 0; i < cuartaVez; i++)
            {
                lblDocIVARet.Location = new PointF(lblDocIVARet.Location.X, lblDocIVARet.Location.Y - (float)0.155);
                txtDocIVARet.Location =
                    new PointF(txtDocIVARet.Location.X, txtDocIVARet.Location.Y - (float)0.155);
            }
            // The base height is 1.16 with IEPS and 1.06 without. Example: no discount and no IEPS
            // gives 1.06 - 2*0.13 = 0.80, and the total is raised by 0.31.
            if (ExisteIEPS)
            {
                this.groupFooterDocumento.Height = (float)1.16;
            }
            else
            {
                this.groupFooterDocumento.Height = (float)1.06;
            }
            for (var i = 0; i < BooleanIVARet; i++)
            {
                this.groupFooterDocumento.Height -= (float)0.13;
                this.lblDocTotalGlobal.Location = new PointF(this.lblDocTotalGlobal.Location.X, this.lblDocTotalGlobal.Location.Y - (float)0.155);
                this.txtDocTotalGlobal.Location = new PointF(this.txtDocTotalGlobal.Location.X, this.txtDocTotalGlobal.Location.Y - (float)0.155);
            }
            string encabezado = "", pie = "";

            // Only parameter values "1" and "2" run the duplicate check; any other value leaves
            // the footer's visibility untouched here.
            switch (_parametros[0])
            {
                case "1":
                case "2":
                    // Values and labels are joined with no separators and compared as one string
                    // against the folio footer's matching controls. Equal strings with a visible
                    // folio footer mean the document footer would repeat it, so it is hidden.
                    encabezado = "" + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text + lblDocDescGlobal.Text + lblDocISRRet.Text + lblDocIVARet.Text;
                    pie = "" + txtSubTotalGlobalFol.Text + txtFolDescGlobal.Text + txtFolIEPS.Text + txtFolIVA.Text + txtFolISRRet.Text + txtFolIVARet.Text + txtFolTotalGlobal.Text + txtRegistrosFol.Text + lblFolDescGlobal.Text + lblFolISRRet.Text + lblFolIVARet.Text;
                    if (groupFooterFolio.Visible == true && encabezado == pie)
                        groupFooterDocumento.Visible = false;
                    break;
            }
            // Accumulators are cleared only while the footer is still shown. A footer hidden as a
            // duplicate leaves index 2 as it was.
            if (groupFooterDocumento.Visible)
            {
                TotalesExentoIva[2] = 0;
                TotalesTasa0[2] = 0;
                TotalesGravadoIva[2] = 0;
                TotalesIEPS[2] = 0;
                TotalesImpuestoLocal[2] = 0;
                TotalesISRRetenido[2] = 0;
                TotalesIVARetenido[2] = 0;
                TotalExistExentoIva[2] = false;
                TotalExistTasa0[2] = false;
                TotalExistGravadoIva[2] = false;
                TotalExistEIEPS[2] = false;
                TotalExistImpuestoLocal[2] = false;
                TotalExistISRRetenido[2] = false;
                TotalExistIVARetenido[2] = false;
                TotalesPorcGravadoIva[2] = 0;
                TotalesPorcIEPS[2] = 0;
                TotalesPorcImpuestoLocal[2] = 0;
                TotalesPorcISRRetenido[2] = 0;
                TotalesPorcIVARetenido[2] = 0;
                PorcentageGravadoIva[2] = 0;
                PorcentageIEPS[2] = 0;
                PorcentageImpuestoLocal[2] = 0;
                PorcentageISRRetenido[2] = 0;
                PorcentageIVARetenido[2] = 0;
            }
            // Both parses expect the text boxes to hold numbers; decimal.Parse throws a
            // FormatException on any other text.
            if (decimal.Parse(txtDocTotalGlobal.Text) < 0)
            {
                txtDocTotalGlobal.ForeColor = Color.Red;
            }
            else
            {
                txtDocTotalGlobal.ForeColor = Color.Black;
            }
            if (decimal.Parse(txtSubTotalGlobalDoc.Text) < 0)
            {
                txtSubTotalGlobalDoc.ForeColor = Color.Red;
            }
            else
            {
                txtSubTotalGlobalDoc.ForeColor = Color.Black;
            }
            // A single comprobante hides the count, records and subtotal boxes along with the
            // footer itself. Every row is then lifted one step of 0.155 to fill the subtotal gap.
            if (txtComprobantesDoc.Text == "1")
            {
                textBox36.Visible = false;
                textBox35.Visible = false;
                textBox34.Visible = false;
                textBox353.Visible = false;
                textBox89.Visible = false;
                txtComprobantesDoc.Visible = false;
                textBox379.Visible = false;
                txtRegistrosDoc.Visible = false;
                textBox121.Visible = false;
                txtSubTotalGlobalDoc.Visible = false;
                groupFooterDocumento.Visible = false;
                lblDocDescGlobal.Location = new PointF(lblDocDescGlobal.Location.X, lblDocDescGlobal.Location.Y - (float)0.155); //Subir txt Subtotal Quitado
                txtDocDescGlobal.Location = new PointF(txtDocDescGlobal.Location.X, txtDocDescGlobal.Location.Y - (float)0.155); //Subir txt Subtotal Quitado

                lblDocIEPS.Location = new PointF(lblDocIEPS.Location.X, lblDocIEPS.Location.Y - (float)0.155); //Subir lbl IEPS Quitado
                txtDocIEPS.Location = new PointF(txtDocIEPS.Location.X, txtDocIEPS.Location.Y - (float)0.155); //Subir txt Subtotal Quitado

                lblDocIVA.Location = new PointF(lblDocIVA.Location.X, lblDocIVA.Location.Y - (float)0.155); //Subir lbl Impuestro Quitado
                txtDocIVA.Location = new PointF(txtDocIVA.Location.X, txtDocIVA.Location.Y - (float)0.155); //Subir txt Subtotal Quitado

                lblDocISRRet.Location = new PointF(lblDocISRRet.Location.X, lblDocISRRet.Location.Y - (float)0.155); //Subir lbl Impuestro Quitado
                txtDocISRRet.Location = new PointF(txtDocISRRet.Location.X, txtDocISRRet.Location.Y - (float)0.155); //Subir txt Subtotal Quitado

                lblDocIVARet.Location = new PointF(lblDocIVARet.Location.X, lblDocIVARet.Location.Y - (float)0.155); //Subir lbl Impuestro Quitado
                txtDocIVARet.Location = new PointF(txtDocIVARet.Location.X, txtDocIVARet.Location.Y - (float)0.155); //Subir txt Subtotal Quitado

                // The footer shrinks by 0.14 here while the total moves by 0.155, the same one-row
                // step applied to the rows above.
                this.groupFooterDocumento.Height -= (float)0.14; /*Esto baja la linea Diviosiria y Subir el ultimo elemento*/
                this.lblDocTotalGlobal.Location = new PointF(this.lblDocTotalGlobal.Location.X, this.lblDocTotalGlobal.Location.Y - (float)0.155);
                this.txtDocTotalGlobal.Location = new PointF(this.txtDocTotalGlobal.Location.X, this.txtDocTotalGlobal.Location.Y - (float)0.155);
            }
            else
            {
                // Otherwise the boxes are shown again, since an earlier run of this handler for a
                // one-comprobante document may have hidden them.
                textBox36.Visible = true;
                textBox35.Visible = true;
                textBox34.Visible = true;
                textBox353.Visible = true;
                textBox89.Visible = true;
                txtComprobantesDoc.Visible = true;
                textBox379.Visible = true;
                txtRegistrosDoc.Visible = true;
                textBox121.Visible = true;
                // The footer is shown again only when the third parameter, trimmed, is "1".
                // Because this runs after the duplicate check, it can undo the hide made there,
                // even though the accumulators were then left uncleared.
                if (_parametros[2].ToString().Trim() == "1") groupFooterDocumento.Visible = true;
                txtSubTotalGlobalDoc.Visible = true;
            }
        }
    }
}
