/*
 * Lays out the general tax-totals footer of an ActiveReports report each time its Format event
 * fires, reading slot 10 of shared arrays that are filled while the detail rows are processed. For
 * each tax kind (global discount, exempt, zero rate, VAT, IEPS, retained ISR, retained VAT) it
 * either shows the amount, in red when negative, or hides the row and counts it. It then moves the
 * remaining rows up and shrinks the section by a fixed step for each hidden row. When a grouping
 * parameter is active, it hides the footer if its totals match a visible lower-level footer. If
 * the footer is still visible, it clears the slot-10 accumulators so the next group starts from
 * zero, and it hides the record-count controls.
 */
using System;
using System.Drawing;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptVerificadorDocumentosCompras : ActiveReport {
        /// <summary>
        /// Reads and writes only index 10 of the shared total, flag and percentage arrays. When
        /// groupEncabezados is hidden, everything after the kilos boxes is skipped and the footer
        /// keeps its previous layout.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e) {
            // Each counter below records how many rows above a given control were hidden. A later
            // loop moves that control up by 0.135 for each count, so rows that remain visible
            // close the gaps left by hidden ones.
            int fildIgual = 0;
            int fildCero = 0;
            int fildCont = 0;
            int fildGO = 0;
            int fildI2 = 0;
            int fildMayor = 0;
            int fildMenor = 0;
            int fildMtotal = 0;
            bool mayorCiert = false;
            // The two kilos total boxes follow the _mostrarTotalesKilos flag whether or not the
            // group header is shown.
            textBox129.Visible = _mostrarTotalesKilos;
            textBox131.Visible = _mostrarTotalesKilos;
            if (groupEncabezados.Visible == true) {
                // With no global discount, the discount row is hidden and every shift counter is
                // raised by one, so every row moved below rises one step.
                if (TotalExistDescuentoGlobal[10] == true) {
                    lblGenDescGlobal.Visible = true;
                    // Percentage is formatted with two decimals, so 16 becomes "Descuento Global
                    // 16.00%:".
                    lblGenDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[10].ToString("0.00") + "%:";
                } else {
                    fildIgual += 1;
                    fildCero += 1;
                    fildCont += 1;
                    fildGO += 1;
                    fildI2 += 1;
                    fildMenor += 1;
                    fildMtotal += 1;
                    fildMayor += 1;
                    lblGenDescGlobal.Visible = false;
                    txtGenDescGlobal.Visible = false;
                }
                if (TotalExistExentoIva[10] == true) {
                    mayorCiert = true;
                    lblGenExento.Visible = true;
                    txtGenExento.Visible = true;
                    txtGenExento.Text = TotalesExentoIva[10].ToString("#,##0.00");
                    // The amount is formatted and then parsed back in the same culture to pick the
                    // colour, for example -1234.5 becomes "-1,234.50" and parses to a negative
                    // value, which shows in red.
                    if (decimal.Parse(txtGenExento.Text) < 0) {
                        txtGenExento.ForeColor = Color.Red;
                    } else {
                        txtGenExento.ForeColor = Color.Black;
                    }
                } else {
                    // An absent row still gets the text "0", so the concatenated totals string
                    // built further down always contains a fixed value for it.
                    txtGenExento.Text = "0";
                    txtGenExento.Visible = false;
                    lblGenExento.Visible = false;
                }
                if (TotalExistTasa0[10] == true) {
                    mayorCiert = true;
                    lblGenTasa0.Visible = true;
                    txtGenTasa0.Visible = true;
                    txtGenTasa0.Text = TotalesTasa0[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenTasa0.Text) < 0) {
                        txtGenTasa0.ForeColor = Color.Red;
                    } else {
                        txtGenTasa0.ForeColor = Color.Black;
                    }
                } else {
                    lblGenTasa0.Visible = false;
                    txtGenTasa0.Text = "0";
                    txtGenTasa0.Visible = false;
                }
                if (TotalExistGravadoIva[10] == true) {
                    lblGenGravadoIVA.Visible = true;
                    lblGenIVA.Visible = true;
                    txtGenGravado.Visible = true;
                    lblGenIVA.Text = "I.V.A. " + PorcentageGravadoIva[10].ToString("0.00") + "%:";
                    txtGenGravado.Text = TotalesGravadoIva[10].ToString("#,##0.00");
                    // When the folio subtotal text equals the folio taxed amount, the folio-level
                    // taxed row adds nothing and is hidden.
                    if (txtSubTotalGlobalFol.Text == txtFolGravado.Text) {
                        txtFolGravado.Visible = false;
                        lblFolGravadoIVA.Visible = false;
                    } else {
                        mayorCiert = true;
                    }
                    // txtGenIVA.Text is not set in this method, so it must already hold a number;
                    // decimal.Parse throws FormatException on empty or non-numeric text.
                    if (decimal.Parse(txtGenIVA.Text) < 0) {
                        txtGenIVA.ForeColor = Color.Red;
                    } else {
                        txtGenIVA.ForeColor = Color.Black;
                    }
                } else {
                    txtGenIVA.Text = "0";
                    txtGenGravado.Text = "0";
                    lblGenIVA.Visible = false;
                    txtGenIVA.Visible = false;
                }
                if (TotalExistEIEPS[10] == true) {
                    mayorCiert = true;
                    lblGenIEPS.Visible = true;
                    // The special IEPS row is filled only for a non-zero amount and is otherwise
                    // hidden.
                    if (TotalIepsGasDisel[10] != 0) {
                        txtGenIEPSesp.Text = TotalIepsGasDisel[10].ToString("#,##0.00");
                    } else {
                        lblGenIEPSesp.Visible = false;
                        txtGenIEPSesp.Visible = false;
                    }
                    if (TotalesPorcIEPS[10] != 0) {
                        txtGenIEPS.Text = TotalesPorcIEPS[10].ToString("#,##0.00");
                        if (decimal.Parse(txtGenIEPS.Text) < 0) {
                            txtGenIEPS.ForeColor = Color.Red;
                        } else {
                            txtGenIEPS.ForeColor = Color.Black;
                        }
                    }
                } else {
                    // A missing IEPS row raises every counter except fildIgual, because fildIgual
                    // moves the IEPS row itself; the VAT, retention and lower-block rows each rise
                    // one step.
                    fildCero += 1;
                    fildCont += 1;
                    fildGO += 1;
                    fildI2 += 1;
                    fildMenor += 1;
                    fildMtotal += 1;
                    fildMayor += 1;
                    txtGenIEPS.Text = "0";
                    lblGenIEPS.Visible = false;
                    txtGenIEPS.Visible = false;
                }
                if (TotalExistISRRetenido[10] == true) {
                    lblGenISRRet.Visible = true;
                    lblGenISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[10].ToString() + "%:";
                    txtGenISRRet.Text = TotalesPorcISRRetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenISRRet.Text) < 0) {
                        txtGenISRRet.ForeColor = Color.Red;
                    } else {
                        txtGenISRRet.ForeColor = Color.Black;
                    }
                } else {
                    // A missing retained-ISR row moves the retained-VAT row and the lower block
                    // up, but not the rows placed above it.
                    fildMayor += 1;
                    fildMtotal += 1;
                    txtGenISRRet.Text = "0";
                    lblGenISRRet.Visible = false;
                    txtGenISRRet.Visible = false;
                }
                if (TotalExistIVARetenido[10] == true) {
                    lblGenIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[10].ToString() + "%:";
                    txtGenIVARet.Text = TotalesPorcIVARetenido[10].ToString("#,##0.00");
                    if (decimal.Parse(txtGenIVARet.Text) < 0) {
                        txtGenIVARet.ForeColor = Color.Red;
                    } else {
                        txtGenIVARet.ForeColor = Color.Black;
                    }
                } else {
                    // A missing retained-VAT row affects only the lower block and the section
                    // height.
                    fildMayor += 1;
                    txtGenIVARet.Text = "0";
                    lblGenIVARet.Visible = false;
                    txtGenIVARet.Visible = false;
                }
                // Each shift is relative to the control's current Location, so the offsets add to
                // wherever the control already sits. Example: with no discount and no IEPS,
                // fildIgual is 1 and fildCero is 2, so IEPS rises 0.135 and VAT rises 0.27.
                for (int i = 0; i < fildIgual; i++) {
                    lblGenIEPS.Location = new PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - 0.135f);
                    txtGenIEPS.Location = new PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - 0.135f);
                }
                for (int i = 0; i < fildCero; i++) {
                    lblGenIVA.Location = new PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - 0.135f);
                    txtGenIVA.Location = new PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - 0.135f);
                }
                for (int i = 0; i < fildMenor; i++) {
                    lblGenISRRet.Location = new PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - 0.135f);
                    txtGenISRRet.Location = new PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - 0.135f);
                }
                for (int i = 0; i < fildMtotal; i++) {
                    lblGenIVARet.Location = new PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - 0.135f);
                    txtGenIVARet.Location = new PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - 0.135f);
                }
                if (mayorCiert == true) {
                    // The height starts from 1.14 on each firing, before the reductions for hidden
                    // rows below.
                    footerEncabezados.Height = 1.14f;
                } else {
                    footerEncabezados.Height = 1.14f;
                }
                // Every hidden row among discount, IEPS, ISR and IVA retained shrinks the section
                // by 0.135 and lifts the exempt, zero-rate, taxed, special-IEPS and grand-total
                // rows. Example: two hidden rows leave a height of 1.14 - 0.27 = 0.87.
                for (int i = 0; i < fildMayor; i++) {
                    footerEncabezados.Height -= 0.135f;
                    lblGenExento.Location = new PointF(lblGenExento.Location.X, lblGenExento.Location.Y - 0.135f);
                    txtGenExento.Location = new PointF(txtGenExento.Location.X, txtGenExento.Location.Y - 0.135f);
                    lblGenTasa0.Location = new PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - 0.135f);
                    txtGenTasa0.Location = new PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - 0.135f);
                    lblGenGravadoIVA.Location = new PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - 0.135f);
                    txtGenGravado.Location = new PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - 0.135f);
                    lblGenIEPSesp.Location = new PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - 0.135f);
                    txtGenIEPSesp.Location = new PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - 0.135f);
                    lblGenTotalGlobal.Location = new PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - 0.135f);
                    txtGenTotalGlobal.Location = new PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - 0.135f);
                }
                // The count is shown and then reset to 0, so the next group counts its records
                // from zero.
                txtRegistrosGen.Text = contArticulo[10].ToString();
                contArticulo[10] = 0;
                // When a grouping parameter is set, each level's totals are joined into one
                // string, and the general footer is compared with each level below it.
                if (_parametros[3] != "Ninguno") {
                    var tlTotalArt = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
                    var tlTotalCom = txtComExento.Text + txtComTasa0.Text + txtComGravado.Text + txtComIEPSesp.Text + txtSubTotalGlobalCom.Text + txtComDescGlobal.Text + txtComIEPS.Text + txtComIVA.Text + txtComISRRet.Text + txtComIVARet.Text + txtComTotalGlobal.Text + txtRegistrosCom.Text;
                    var tlTotalCli = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
                    var tlTotalFec = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
                    var tlTotalDoc = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                    var tlTotalSuc = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                    var tlTotalEmp = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text;
                    var tlTotalGen = txtGenExento.Text + txtGenTasa0.Text + txtGenGravado.Text + txtGenIEPSesp.Text + txtSubTotalGlobalGen.Text + txtGenDescGlobal.Text + txtGenIEPS.Text + txtGenIVA.Text + txtGenISRRet.Text + txtGenIVARet.Text + txtGenTotalGlobal.Text + txtRegistrosGen.Text;
                    // && binds tighter than ||, so each check is "that footer is visible and its
                    // string matches". A single match hides this footer as a repeat of totals
                    // already printed; for example, a report with a single company whose company
                    // footer shows the same figures.
                    if (groupFooterArticulo.Visible && tlTotalGen == tlTotalArt || groupFooterComprador.Visible && tlTotalGen == tlTotalCom || groupFooterCliente.Visible && tlTotalGen == tlTotalCli || groupFooterFecha.Visible && tlTotalGen == tlTotalFec || groupFooterDocumento.Visible && tlTotalGen == tlTotalDoc || footerSucursal.Visible && tlTotalGen == tlTotalSuc || footerEmpresa.Visible && tlTotalGen == tlTotalEmp) {
                        footerEncabezados.Visible = false;
                    }
                }
                // The slot-10 accumulators are cleared only while the footer stays visible; when
                // it was hidden as a repeat above, they keep their values.
                if (footerEncabezados.Visible == true) {
                    TotalesExentoIva[10] = 0;
                    TotalesTasa0[10] = 0;
                    TotalesGravadoIva[10] = 0;
                    TotalesIEPS[10] = 0;
                    TotalesImpuestoLocal[10] = 0;
                    TotalesISRRetenido[10] = 0;
                    TotalesIVARetenido[10] = 0;
                    TotalExistExentoIva[10] = false;
                    TotalExistTasa0[10] = false;
                    TotalExistGravadoIva[10] = false;
                    TotalExistEIEPS[10] = false;
                    TotalExistImpuestoLocal[10] = false;
                    TotalExistISRRetenido[10] = false;
                    TotalExistIVARetenido[10] = false;
                    TotalesPorcGravadoIva[10] = 0;
                    TotalesPorcIEPS[10] = 0;
                    TotalesPorcImpuestoLocal[10] = 0;
                    TotalesPorcISRRetenido[10] = 0;
                    TotalesPorcIVARetenido[10] = 0;
                    PorcentageGravadoIva[10] = 0;
                    PorcentageIEPS[10] = 0;
                    PorcentageImpuestoLocal[10] = 0;
                    PorcentageISRRetenido[10] = 0;
                    PorcentageIVARetenido[10] = 0;
                }
                // The empty check avoids decimal.Parse on empty text; a negative total shows in
                // red.
                if (txtGenTotalGlobal.Text != "") {
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0) {
                        txtGenTotalGlobal.ForeColor = Color.Red;
                    } else {
                        txtGenTotalGlobal.ForeColor = Color.Black;
                    }
                }
                // Same colour rule for the general subtotal, also guarded against empty text.
                if (txtSubTotalGlobalGen.Text != "") {
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0) {
                        txtSubTotalGlobalGen.ForeColor = Color.Red;
                    } else {
                        txtSubTotalGlobalGen.ForeColor = Color.Black;
                    }
                }
                // With exactly one record, the count and subtotal controls are hidden and every
                // amount row moves up 0.155 to take the freed line.
                if (txtRegistrosGen.Text == "1") {
                    textBox8.Visible = false;
                    textBox98.Visible = false;
                    txtComprobantesGen.Visible = false;
                    textBox37.Visible = false;
                    txtRegistrosGen.Visible = false;
                    textBox158.Visible = false;
                    txtCantidadGen.Visible = false;
                    txtSubTotalGlobalGen.Visible = false;
                    lblGenDescGlobal.Location = new PointF(lblGenDescGlobal.Location.X, lblGenDescGlobal.Location.Y - 0.155f);
                    txtGenDescGlobal.Location = new PointF(txtGenDescGlobal.Location.X, txtGenDescGlobal.Location.Y - 0.155f);
                    lblGenIEPS.Location = new PointF(lblGenIEPS.Location.X, lblGenIEPS.Location.Y - 0.155f);
                    txtGenIEPS.Location = new PointF(txtGenIEPS.Location.X, txtGenIEPS.Location.Y - 0.155f);
                    lblGenIVA.Location = new PointF(lblGenIVA.Location.X, lblGenIVA.Location.Y - 0.155f);
                    txtGenIVA.Location = new PointF(txtGenIVA.Location.X, txtGenIVA.Location.Y - 0.155f);
                    lblGenISRRet.Location = new PointF(lblGenISRRet.Location.X, lblGenISRRet.Location.Y - 0.155f);
                    txtGenISRRet.Location = new PointF(txtGenISRRet.Location.X, txtGenISRRet.Location.Y - 0.155f);
                    lblGenIVARet.Location = new PointF(lblGenIVARet.Location.X, lblGenIVARet.Location.Y - 0.155f);
                    txtGenIVARet.Location = new PointF(txtGenIVARet.Location.X, txtGenIVARet.Location.Y - 0.155f);
                    // The section shrinks by 0.14 while the controls move by 0.155, so the rows
                    // end slightly closer to the top than the height reduction alone would allow.
                    footerEncabezados.Height -= 0.14f;
                    lblGenTotalGlobal.Location = new PointF(lblGenTotalGlobal.Location.X, lblGenTotalGlobal.Location.Y - 0.155f);
                    txtGenTotalGlobal.Location = new PointF(txtGenTotalGlobal.Location.X, txtGenTotalGlobal.Location.Y - 0.155f);
                    lblGenExento.Location = new PointF(lblGenExento.Location.X, lblGenExento.Location.Y - 0.155f);
                    txtGenExento.Location = new PointF(txtGenExento.Location.X, txtGenExento.Location.Y - 0.155f);
                    lblGenTasa0.Location = new PointF(lblGenTasa0.Location.X, lblGenTasa0.Location.Y - 0.155f);
                    txtGenTasa0.Location = new PointF(txtGenTasa0.Location.X, txtGenTasa0.Location.Y - 0.155f);
                    lblGenGravadoIVA.Location = new PointF(lblGenGravadoIVA.Location.X, lblGenGravadoIVA.Location.Y - 0.155f);
                    txtGenGravado.Location = new PointF(txtGenGravado.Location.X, txtGenGravado.Location.Y - 0.155f);
                    lblGenIEPSesp.Location = new PointF(lblGenIEPSesp.Location.X, lblGenIEPSesp.Location.Y - 0.155f);
                    txtGenIEPSesp.Location = new PointF(txtGenIEPSesp.Location.X, txtGenIEPSesp.Location.Y - 0.155f);
                } else {
                    // With any other count, the same eight controls are hidden, but no row moves
                    // and the height stays as set above.
                    textBox8.Visible = false;
                    textBox98.Visible = false;
                    txtComprobantesGen.Visible = false;
                    textBox37.Visible = false;
                    txtRegistrosGen.Visible = false;
                    textBox158.Visible = false;
                    txtCantidadGen.Visible = false;
                    txtSubTotalGlobalGen.Visible = false;
                }
            }
        }
    }
}
