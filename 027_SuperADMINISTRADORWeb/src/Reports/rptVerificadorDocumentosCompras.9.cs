/*
 * Fills, colors and lays out the tax-total lines in the footer of the folio group. Figures come
 * from per-category arrays on the report, and each is read at the TotalesPorFecha slot. A category
 * that does not exist is hidden, and counters record how many rows vanished above each remaining
 * row. Those counters then decide how far each row moves up and how much the footer shrinks, and
 * the slot is zeroed once its values are on the controls. A last block uses the record text and
 * the first entry of _parametros to show or hide the record count, quantity and subtotal.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.CFD;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Reports {
    ///<summary>
    ///Summary description for rptVerificadorDocumentosCompras.
    ///</summary>
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// Handles the ActiveReports Format event, which fires before each footer instance is laid
        /// out, so text, visibility, positions and height set here shape the footer about to print.
        /// Row positions are moved relative to their current Y, while the height is first set to a
        /// fixed base and then reduced.
        /// </summary>
        private void groupFooterFolio_Format(object sender, System.EventArgs e) {
            // metodo encargado de mostrar u ocultar los totales de fondo del pie de folio o pie de matriz
            // corrige la posicion de las etiquetas y controles de texto de los totales
            int totalFiguraElimDescGlobFol = 0; // total de figuras de impuestos a eliminar de la de Flas etiquetas
            int totalFiguraElimExentoFol = 0; // total de figuras de impuestos a eliminar de las etiquetas
            int totalFiguraElimTasa0Fol = 0; // total de figuras de impuestos a eliminar de las etiquetas
            int totalFiguraElimGravadoIvaFol = 0; // total de figuras de impuestos a eliminar de las etiquetas
            int totalFiguraElimPorceIepsFol = 0; // total de figuras de impuestos a eliminar de las de Flas etiquetas
            int totalFiguraElimPorceIvaFol = 0; // total de figuras de impuestos a eliminar de las de Flas etiquetas
            int totalFiguraElimPorceIsrFol = 0; // total de figuras de impuestos a eliminar de las de Flas etiquetas
            int totalFiguraElimPorceIvaRetFol = 0; // total de figuras de impuestos a eliminar de las de Flas etiquetas
            // Set by exento, tasa 0 or IEPS, or by gravado IVA differing from the subtotal, and
            // chooses the taller base height of 1.16 over 1.06.
            bool isTotalEspeciales = false; // bool para bajar el pie en caso de que existan valores mayores a cero en los campos
            // muestra u oculta los controles de los totales a kilos
            textBox48.Visible = _mostrarTotalesKilos;
            textBox51.Visible = _mostrarTotalesKilos;
            // verificar si el grupo contiene registros
            if (groupFooterFolio.Visible && groupHeaderFolio.Visible) {
                // Descuento Global
                if (TotalExistDescuentoGlobal[(int)TipoTotalesSAT.TotalesPorFecha]) {
                    // rellana descuento global
                    lblFolDescGlobal.Visible = true;
                    // The percentage uses the "0.00" format, so a stored 5 prints as "Descuento
                    // Global 5.00%:". Only the label is filled here, and txtFolDescGlobal keeps
                    // whatever text it already has.
                    lblFolDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[(int)TipoTotalesSAT.TotalesPorFecha].ToString("0.00") + "%:";
                } else {
                    // The discount row is the top row, so losing it moves every row below it up
                    // one step, which is why every counter is bumped.
                    totalFiguraElimDescGlobFol++;
                    totalFiguraElimExentoFol++;
                    totalFiguraElimTasa0Fol++;
                    totalFiguraElimGravadoIvaFol++;
                    totalFiguraElimPorceIvaFol++;
                    totalFiguraElimPorceIepsFol++;
                    totalFiguraElimPorceIsrFol++;
                    totalFiguraElimPorceIvaRetFol++;
                    // ocultar descuento global
                    lblFolDescGlobal.Visible = false;
                    txtFolDescGlobal.Visible = false;
                }
                // Exento
                if (TotalExistExentoIva[(int)TipoTotalesSAT.TotalesPorFecha]) {
                    isTotalEspeciales = true;
                    lblFolExento.Visible = true;
                    txtFolExento.Visible = true;
                    // Formats with "#,##0.00" and parses the text back to choose the color. For
                    // example, -1234.5 becomes "-1,234.50", which decimal.Parse reads under the
                    // same current culture as -1234.50, so it is below zero and shown in red.
                    txtFolExento.Text = TotalesExentoIva[(int)TipoTotalesSAT.TotalesPorFecha].ToString("#,##0.00");
                    if (decimal.Parse(txtFolExento.Text) < 0) {
                        txtFolExento.ForeColor = System.Drawing.Color.Red;
                    } else {
                        txtFolExento.ForeColor = System.Drawing.Color.Black;
                    }
                } else {
                    // The hidden value gets a neutral "0". Exento does not bump any counter here
                    // because the shifting loops only pull rows upward from below.
                    txtFolExento.Text = "0";
                    txtFolExento.Visible = false;
                    lblFolExento.Visible = false;
                }
                // Tasa 0
                if (TotalExistTasa0[(int)TipoTotalesSAT.TotalesPorFecha]) {
                    isTotalEspeciales = true;
                    lblFolTasa0.Visible = true;
                    txtFolTasa0.Visible = true;
                    txtFolTasa0.Text = TotalesTasa0[(int)TipoTotalesSAT.TotalesPorFecha].ToString("#,##0.00");
                    if (decimal.Parse(txtFolTasa0.Text) < 0) {
                        txtFolTasa0.ForeColor = System.Drawing.Color.Red;
                    } else {
                        txtFolTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                } else {
                    lblFolTasa0.Visible = false;
                    txtFolTasa0.Text = "0";
                    txtFolTasa0.Visible = false;
                }
                // Gravado IVA
                if (TotalExistGravadoIva[(int)TipoTotalesSAT.TotalesPorFecha]) {
                    lblFolGravadoIVA.Visible = true;
                    lblFolIVA.Visible = true;
                    txtFolGravado.Visible = true;
                    // This label shows the IVA rate with two decimals, for example "I.V.A.
                    // 16.00%:".
                    lblFolIVA.Text = "I.V.A. " + PorcentageGravadoIva[(int)TipoTotalesSAT.TotalesPorFecha].ToString("0.00") + "%:";
                    txtFolGravado.Text = TotalesGravadoIva[(int)TipoTotalesSAT.TotalesPorFecha].ToString("#,##0.00");
                    // This is a plain string comparison of the formatted gravado amount against
                    // whatever txtFolIVA already holds. This method never writes txtFolIVA when
                    // gravado exists.
                    if (txtFolGravado.Text == txtFolIVA.Text) {
                        txtFolGravado.Visible = false;
                        if (txtFolIVA.Text != "0.00")
                            lblFolIVA.Visible = false;
                    }
                    // When the gravado text matches the subtotal text exactly, the gravado row
                    // would repeat the subtotal, so it is hidden. Any difference makes it an extra
                    // row and selects the taller footer.
                    if (txtSubTotalGlobalFol.Text == txtFolGravado.Text) {
                        txtFolGravado.Visible = false;
                        lblFolGravadoIVA.Visible = false;
                    } else {
                        isTotalEspeciales = true;
                    }
                    // txtFolIVA's current text must parse as a decimal under the current culture,
                    // or decimal.Parse throws a FormatException and formatting of the footer
                    // stops.
                    if (decimal.Parse(txtFolIVA.Text) < 0) {
                        txtFolIVA.ForeColor = System.Drawing.Color.Red;
                    } else {
                        txtFolIVA.ForeColor = System.Drawing.Color.Black;
                    }
                    // Whatever the comparisons above decided, the IVA label and value end up
                    // visible whenever gravado IVA exists.
                    lblFolIVA.Visible = true;
                    txtFolIVA.Visible = true;
                } else {
                    // A missing gravado IVA bumps no counter, so the space of the IVA row is kept
                    // and the rows below do not move up for it.
                    txtFolIVA.Text = "0";
                    txtFolGravado.Text = "0";
                    lblFolIVA.Visible = false;
                    txtFolIVA.Visible = false;
                    lblFolGravadoIVA.Visible = false;
                }
                // IEPS
                if (TotalExistEIEPS[(int)TipoTotalesSAT.TotalesPorFecha]) {
                    isTotalEspeciales = true;
                    lblFolIEPS.Visible = true;
                    // IEPS by amount and IEPS by percentage are independent. The amount row takes
                    // TotalIepsGasDisel when it is nonzero and is hidden otherwise, and in the
                    // nonzero case its visibility is left as it was.
                    if (TotalIepsGasDisel[(int)TipoTotalesSAT.TotalesPorFecha] != 0) { // IEPS por Importe
                        txtFolIEPSesp.Text = TotalIepsGasDisel[(int)TipoTotalesSAT.TotalesPorFecha].ToString("#,##0.00");
                    } else {
                        lblFolIEPSesp.Visible = false;
                        txtFolIEPSesp.Visible = false;
                    }
                    // When the percentage-based IEPS total is zero, txtFolIEPS keeps its previous
                    // text and color.
                    if (TotalesPorcIEPS[(int)TipoTotalesSAT.TotalesPorFecha] != 0) { // IEPS por porcentaje
                        txtFolIEPS.Text = TotalesPorcIEPS[(int)TipoTotalesSAT.TotalesPorFecha].ToString("#,##0.00");
                        if (decimal.Parse(txtFolIEPS.Text) < 0) {
                            txtFolIEPS.ForeColor = System.Drawing.Color.Red;
                        } else {
                            txtFolIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                } else {
                    // Every counter except the IEPS row's own one rises, because the hidden IEPS
                    // row needs no move while all rows below it shift up one step.
                    totalFiguraElimDescGlobFol++;
                    totalFiguraElimExentoFol++;
                    totalFiguraElimTasa0Fol++;
                    totalFiguraElimGravadoIvaFol++;
                    totalFiguraElimPorceIvaFol++;
                    totalFiguraElimPorceIsrFol++;
                    totalFiguraElimPorceIvaRetFol++;
                    txtFolIEPS.Text = "0";
                    lblFolIEPS.Visible = false;
                    txtFolIEPS.Visible = false;
                }
                // ISR Retenido
                if (TotalExistISRRetenido[(int)TipoTotalesSAT.TotalesPorFecha]) {
                    // The rate uses the default ToString instead of "0.00", so its digits follow
                    // the stored value's own representation.
                    lblFolISRRet.Visible = true;
                    lblFolISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[(int)TipoTotalesSAT.TotalesPorFecha].ToString() + "%:";
                    txtFolISRRet.Text = TotalesPorcISRRetenido[(int)TipoTotalesSAT.TotalesPorFecha].ToString("#,##0.00");
                    if (decimal.Parse(txtFolISRRet.Text) < 0) {
                        txtFolISRRet.ForeColor = System.Drawing.Color.Red;
                    } else {
                        txtFolISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                } else {
                    // Only the IVA retenido row and the exento block sit below ISR retenido, so
                    // only their counters rise.
                    totalFiguraElimExentoFol++;
                    totalFiguraElimPorceIvaRetFol++;
                    txtFolISRRet.Text = "0";
                    lblFolISRRet.Visible = false;
                    txtFolISRRet.Visible = false;
                }
                // IVA Retenido
                if (TotalExistIVARetenido[(int)TipoTotalesSAT.TotalesPorFecha]) {
                    lblFolIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[(int)TipoTotalesSAT.TotalesPorFecha].ToString() + "%:";
                    txtFolIVARet.Text = TotalesPorcIVARetenido[(int)TipoTotalesSAT.TotalesPorFecha].ToString("#,##0.00");
                    if (decimal.Parse(txtFolIVARet.Text) < 0) {
                        txtFolIVARet.ForeColor = System.Drawing.Color.Red;
                    } else {
                        txtFolIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                } else {
                    // IVA retenido sits just above the exento block, so only that block's counter
                    // rises.
                    totalFiguraElimExentoFol++;
                    txtFolIVARet.Text = "0";
                    lblFolIVARet.Visible = false;
                    txtFolIVARet.Visible = false;
                }
                // corrige la posicion de los controles
                // corrige la posicion de los controles del porcentaje IEPS
                for (int i = 0; i < totalFiguraElimPorceIepsFol; i++) {
                    lblFolIEPS.Location = new PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - 0.155f);
                    txtFolIEPS.Location = new PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - 0.155f);
                    textBox6.Location = new PointF(textBox6.Location.X, textBox6.Location.Y - 0.155f);
                }
                // corrige la posicion de los controles del porcentaje IVA
                for (int i = 0; i < totalFiguraElimPorceIvaFol; i++) {
                    lblFolIVA.Location = new PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - 0.155f);
                    txtFolIVA.Location = new PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - 0.155f);
                    textBox7.Location = new PointF(textBox7.Location.X, textBox7.Location.Y - 0.155f);
                }
                // corrige la posicion de los controles del porcentaje ISR
                for (int i = 0; i < totalFiguraElimPorceIsrFol; i++) {
                    lblFolISRRet.Location = new PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - 0.155f);
                    txtFolISRRet.Location = new PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - 0.155f);
                    textBox9.Location = new PointF(textBox9.Location.X, textBox9.Location.Y - 0.155f);
                }
                // corrige la posicion de los controles del porcentaje IVA retenido
                for (int i = 0; i < totalFiguraElimPorceIvaRetFol; i++) {
                    lblFolIVARet.Location = new PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - 0.155f);
                    txtFolIVARet.Location = new PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - 0.155f);
                    textBox10.Location = new PointF(textBox10.Location.X, textBox10.Location.Y - 0.155f);
                }
                // The base height is set anew on every format, so the reductions below start from
                // a fixed value instead of the previous footer's height.
                if (isTotalEspeciales) {
                    groupFooterFolio.Height = 1.16f;
                } else { groupFooterFolio.Height = 1.06f; }
                // corrige la altura del pie de pagina principal
                for (int i = 0; i < totalFiguraElimExentoFol; i++) {
                    groupFooterFolio.Height = groupFooterFolio.Height - 0.14f;
                    // corrige la posicion de los controles del exento
                    lblFolExento.Location = new PointF(lblFolExento.Location.X, lblFolExento.Location.Y - 0.155f);
                    txtFolExento.Location = new PointF(txtFolExento.Location.X, txtFolExento.Location.Y - 0.155f);
                    // corrige la posicion de los controles de la tasa 0
                    lblFolTasa0.Location = new PointF(lblFolTasa0.Location.X, lblFolTasa0.Location.Y - 0.155f);
                    txtFolTasa0.Location = new PointF(txtFolTasa0.Location.X, txtFolTasa0.Location.Y - 0.155f);
                    // corrige la posicion de los controles del gravado IVA
                    lblFolGravadoIVA.Location = new PointF(lblFolGravadoIVA.Location.X, lblFolGravadoIVA.Location.Y - 0.155f);
                    txtFolGravado.Location = new PointF(txtFolGravado.Location.X, txtFolGravado.Location.Y - 0.155f);
                    // corrige la posicion de los controles del IEPS de importe
                    lblFolIEPSesp.Location = new PointF(lblFolIEPSesp.Location.X, lblFolIEPSesp.Location.Y - 0.155f);
                    txtFolIEPSesp.Location = new PointF(txtFolIEPSesp.Location.X, txtFolIEPSesp.Location.Y - 0.155f);
                    // corrige la posicion de los controles del total global
                    lblFolTotalGlobal.Location = new PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - 0.155f);
                    txtFolTotalGlobal.Location = new PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - 0.155f);
                    textBox11.Location = new PointF(textBox11.Location.X, textBox11.Location.Y - 0.155f);
                }
                // Clears the TotalesPorFecha slot of every accumulator, flag and percentage right
                // after it was written to the controls, so this group's figures do not show up in
                // the next one. Moving this block above the display code would print zeros.
                if (groupFooterFolio.Visible) {
                    TotalesExentoIva[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesTasa0[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesGravadoIva[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesIEPS[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesImpuestoLocal[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesISRRetenido[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesIVARetenido[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalExistExentoIva[(int)TipoTotalesSAT.TotalesPorFecha] = false;
                    TotalExistTasa0[(int)TipoTotalesSAT.TotalesPorFecha] = false;
                    TotalExistGravadoIva[(int)TipoTotalesSAT.TotalesPorFecha] = false;
                    TotalExistEIEPS[(int)TipoTotalesSAT.TotalesPorFecha] = false;
                    TotalExistImpuestoLocal[(int)TipoTotalesSAT.TotalesPorFecha] = false;
                    TotalExistISRRetenido[(int)TipoTotalesSAT.TotalesPorFecha] = false;
                    TotalExistIVARetenido[(int)TipoTotalesSAT.TotalesPorFecha] = false;
                    TotalesPorcGravadoIva[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesPorcIEPS[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesPorcImpuestoLocal[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesPorcISRRetenido[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    TotalesPorcIVARetenido[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    PorcentageGravadoIva[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    PorcentageIEPS[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    PorcentageImpuestoLocal[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    PorcentageISRRetenido[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                    PorcentageIVARetenido[(int)TipoTotalesSAT.TotalesPorFecha] = 0;
                }
                // corroborar el total sea menor que 0 cambiarlo a rojo
                if (decimal.Parse(txtFolTotalGlobal.Text) < 0) {
                    txtFolTotalGlobal.ForeColor = System.Drawing.Color.Red;
                } else {
                    txtFolTotalGlobal.ForeColor = System.Drawing.Color.Black;
                }
                if (decimal.Parse(txtSubTotalGlobalFol.Text) < 0) {
                    txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Red;
                } else {
                    txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Black;
                }
            } // verificar si el grup contiene registros
            // Runs whether or not the tax section ran. A group whose record text is exactly "1",
            // with the first parameter "1", drops the count, quantity and subtotal row.
            if (txtRegistrosFol.Text == "1" && _parametros[0] == "1") {
                textBox130.Visible = false;
                txtRegistrosFol.Visible = false;
                textBox139.Visible = false;
                txtCantidadFol.Visible = false;
                txtSubTotalGlobalFol.Visible = false;
                // Every tax row rises 0.15 to close the gap left by the removed row.
                lblFolDescGlobal.Location = new PointF(lblFolDescGlobal.Location.X, lblFolDescGlobal.Location.Y - 0.15f);
                txtFolDescGlobal.Location = new PointF(txtFolDescGlobal.Location.X, txtFolDescGlobal.Location.Y - 0.15f);
                textBox4.Location = new PointF(textBox4.Location.X, textBox4.Location.Y - 0.15f);
                lblFolIEPS.Location = new PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - 0.15f);
                txtFolIEPS.Location = new PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - 0.15f);
                textBox6.Location = new PointF(textBox6.Location.X, textBox6.Location.Y - 0.15f);
                lblFolIVA.Location = new PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - 0.15f);
                txtFolIVA.Location = new PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - 0.15f);
                textBox7.Location = new PointF(textBox7.Location.X, textBox7.Location.Y - 0.15f);
                lblFolISRRet.Location = new PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - 0.15f);
                txtFolISRRet.Location = new PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - 0.15f);
                textBox9.Location = new PointF(textBox9.Location.X, textBox9.Location.Y - 0.15f);
                lblFolIVARet.Location = new PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - 0.15f);
                txtFolIVARet.Location = new PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - 0.15f);
                textBox10.Location = new PointF(textBox10.Location.X, textBox10.Location.Y - 0.15f);
                // This reduction stacks on the earlier ones. For example, a 1.06 base with no
                // removed tax rows ends at 0.92.
                groupFooterFolio.Height = groupFooterFolio.Height - 0.14f;
                // corrige la posicion de los controles del exento
                lblFolExento.Location = new PointF(lblFolExento.Location.X, lblFolExento.Location.Y - 0.15f);
                txtFolExento.Location = new PointF(txtFolExento.Location.X, txtFolExento.Location.Y - 0.15f);
                // corrige la posicion de los controles de la tasa 0
                lblFolTasa0.Location = new PointF(lblFolTasa0.Location.X, lblFolTasa0.Location.Y - 0.15f);
                txtFolTasa0.Location = new PointF(txtFolTasa0.Location.X, txtFolTasa0.Location.Y - 0.15f);
                // corrige la posicion de los controles del gravado IVA
                lblFolGravadoIVA.Location = new PointF(lblFolGravadoIVA.Location.X, lblFolGravadoIVA.Location.Y - 0.15f);
                txtFolGravado.Location = new PointF(txtFolGravado.Location.X, txtFolGravado.Location.Y - 0.15f);
                // corrige la posicion de los controles del IEPS de importe
                lblFolIEPSesp.Location = new PointF(lblFolIEPSesp.Location.X, lblFolIEPSesp.Location.Y - 0.15f);
                txtFolIEPSesp.Location = new PointF(txtFolIEPSesp.Location.X, txtFolIEPSesp.Location.Y - 0.15f);
                // corrige la posicion de los controles del total global
                lblFolTotalGlobal.Location = new PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - 0.14f);
                txtFolTotalGlobal.Location = new PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - 0.14f);
                textBox11.Location = new PointF(textBox11.Location.X, textBox11.Location.Y - 0.14f);
            } else { // ocultar y mostrar los campos
                // Any other combination restores the count, quantity and subtotal controls, which
                // earlier footers may have hidden.
                textBox130.Visible = true;
                txtRegistrosFol.Visible = true;
                textBox139.Visible = true;
                txtCantidadFol.Visible = true;
                txtSubTotalGlobalFol.Visible = true;
            }
            // mostrar u ocultar cantidades y registros
            if (_parametros[0] != "1") {
                txtCantidadFol.Visible = false;
                txtRegistrosFol.Visible = false;
                textBox130.Visible = false;
            }
        }

    }
}
