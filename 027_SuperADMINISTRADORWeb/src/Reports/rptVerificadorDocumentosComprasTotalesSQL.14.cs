/*
 * Lays out and fills the company-level totals footer of a purchases document verification report
 * each time ActiveReports formats that section. It uses slot 0 of the shared total arrays. From
 * that slot it shows or hides the global discount, IEPS, ISR withheld and IVA withheld rows, then
 * slides the rows below and the grand total up and shrinks the footer for each hidden line. It
 * then hides the whole footer when a visible lower-level footer shows identical text, and clears
 * slot 0 of the accumulators so the next company starts from zero. Negative amounts are coloured
 * red.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing.Imaging;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasTotalesSQL : ActiveReport
    {
        /// <summary>
        /// Reads slot 0 of the accumulators before clearing them at the end. Moving the reset
        /// earlier would make every tax row look absent. Positions are computed from each control's
        /// current Location, not from fixed coordinates.
        /// </summary>
        private void footerEmpresa_Format(object sender, EventArgs e)
        {            
            // Each counter is the number of hidden rows above a given footer line, and so the
            // number of 0.155 steps that line moves up. Emp counts the discount row only, above
            // IEPS. Com and Fec count the discount and IEPS rows, above IVA and ISR withheld. Suc
            // also counts ISR, above IVA withheld.
            Int32 contTotalesEmp = 0;
            Int32 contTotalesSuc = 0;
            Int32 contTotalesFec = 0;
            Int32 contTotalesCli = 0;
            Int32 contTotalesArt = 0;
            Int32 contTotalesCom = 0;
            // Counts every optional row that ends up hidden, out of four. It drives both the
            // footer shrink and the shift of the grand total.
            Int32 tamañoFooter = 0;
            Int32 cicloFor = 0;
            // Picks the base footer height later: 1.16 with an IEPS row, 1.06 without.
            Boolean existeTotalIEPS = false;

            // The kilo total boxes follow _mostrarTotalesKilos whether or not the company block
            // below runs.
            this.textBox127.Visible = _mostrarTotalesKilos;
            this.textBox128.Visible = _mostrarTotalesKilos;

            #region -Puntos de Venta-
            // && binds tighter than ||, so the block runs when both the company group header and
            // footer are visible, or when EmpresaVisible alone is true.
            if (this.groupEmpresa.Visible == true && this.footerEmpresa.Visible == true || EmpresaVisible == true)
            {
                /*Busca los Descuentos Globales*/
                if (TotalExistDescuentoGlobal[0] == true)
                {
                    lblEmpDescGlobal.Visible = true;
                    lblEmpDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[0].ToString("0.00") + "%:";
                }
                else
                {
                    // The discount row is the topmost optional line, so hiding it moves every row
                    // below it and the footer size up one step.
                    contTotalesEmp += 1;
                    contTotalesSuc += 1;
                    contTotalesFec += 1;
                    contTotalesCli += 1;
                    contTotalesArt += 1;
                    contTotalesCom += 1;
                    tamañoFooter += 1;

                    lblEmpDescGlobal.Visible = false;
                    txtEmpDescGlobal.Visible = false;
                }
                /*Busca los IEPS*/
                if (TotalExistEIEPS[0] == true)
                {
                    existeTotalIEPS = true;
                    lblEmpIEPS.Visible = true;
                    if (TotalesPorcIEPS[0] != 0)
                    {
                        // The amount is formatted with group separators and then parsed back from
                        // the text to choose the colour. Both steps use the current culture, so
                        // the sign survives the round trip. When the IEPS total is exactly zero,
                        // the text is left as it was.
                        txtEmpIEPS.Text = TotalesPorcIEPS[0].ToString("#,##0.00");
                        if (decimal.Parse(txtEmpIEPS.Text) < 0)
                        {
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Black;
                        }                        
                    }
                }
                else
                {                    
                    // Without IEPS, only the rows beneath it move: IVA, ISR withheld, IVA withheld
                    // and the grand total. The text is set to "0" so the duplicate-footer
                    // comparison below sees a fixed value.
                    contTotalesSuc += 1;
                    contTotalesFec += 1;
                    contTotalesCli += 1;
                    contTotalesArt += 1;
                    contTotalesCom += 1;
                    tamañoFooter += 1;

                    txtEmpIEPS.Text = "0";
                    lblEmpIEPS.Visible = false;
                    txtEmpIEPS.Visible = false;
                }
                /*Busca los ISR*/
                if (TotalExistISRRetenido[0] == true)
                {
                    lblEmpISRRet.Visible = true;
                    // The rate uses default ToString, while the amounts are shown with two
                    // decimals.
                    lblEmpISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[0].ToString() + "%:";
                    txtEmpISRRet.Text = TotalesPorcISRRetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpISRRet.Text) < 0)
                    {
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A missing ISR row shifts only the IVA withheld row and the grand total.
                    contTotalesSuc += 1;
                    tamañoFooter += 1;

                    txtEmpISRRet.Text = "0";
                    lblEmpISRRet.Visible = false;
                    txtEmpISRRet.Visible = false;
                }
                /*Busca los IVA Ret*/
                if (TotalExistIVARetenido[0] == true)
                {
                    lblEmpIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[0].ToString() + "%:";
                    txtEmpIVARet.Text = TotalesPorcIVARetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpIVARet.Text) < 0)
                    {
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // IVA withheld is the last optional row, so hiding it only moves the grand
                    // total and shrinks the footer.
                    tamañoFooter += 1;

                    txtEmpIVARet.Text = "0";
                    lblEmpIVARet.Visible = false;
                    txtEmpIVARet.Visible = false;
                }
                /*Limpíar los Labels*/

                for (cicloFor = 0; cicloFor < contTotalesEmp; cicloFor++)
                {
                    /*Puntos de Venta*/
                    lblEmpIEPS.Location = new PointF(lblEmpIEPS.Location.X, lblEmpIEPS.Location.Y - 0.155F);
                    txtEmpIEPS.Location = new PointF(txtEmpIEPS.Location.X, txtEmpIEPS.Location.Y - 0.155F);
                }
                // The company record count is taken from slot 0 of contArticulo and then zeroed,
                // so the next company counts from scratch.
                txtRegistrosEmp.Text = contArticulo[0].ToString();
                contArticulo[0] = 0;
                // The IVA rows move past a hidden discount row and a hidden IEPS row, so up to two
                // steps.
                for (cicloFor = 0; cicloFor < contTotalesCom; cicloFor++)
                {
                    /*Puntos de Venta*/
                    lblEmpIVA.Location = new PointF(lblEmpIVA.Location.X, lblEmpIVA.Location.Y - 0.155F);
                    txtEmpIVA.Location = new PointF(txtEmpIVA.Location.X, txtEmpIVA.Location.Y - 0.155F);

                }
                // ISR withheld uses the same count as IVA, since both have the discount and IEPS
                // rows above them.
                for (cicloFor = 0; cicloFor < contTotalesFec;cicloFor++ )
                {
                    /*Puntos de Venta*/
                    lblEmpISRRet.Location = new PointF(lblEmpISRRet.Location.X, lblEmpISRRet.Location.Y - 0.155F);
                    txtEmpISRRet.Location = new PointF(txtEmpISRRet.Location.X, txtEmpISRRet.Location.Y - 0.155F);
                }
                // IVA withheld also moves past a hidden ISR row, so up to three steps.
                for (cicloFor = 0; cicloFor < contTotalesSuc; cicloFor++)
                {
                    /*Puntos de Venta*/
                    lblEmpIVARet.Location = new PointF(lblEmpIVARet.Location.X, lblEmpIVARet.Location.Y - 0.155F);
                    txtEmpIVARet.Location = new PointF(txtEmpIVARet.Location.X, txtEmpIVARet.Location.Y - 0.155F);
                }

                // The height is set to a fixed base on every format before subtracting, so it does
                // not shrink cumulatively.
                if (existeTotalIEPS == true)
                {
                    this.footerEmpresa.Height = 1.16F;
                }
                else
                {
                    this.footerEmpresa.Height = 1.06F;
                }
                // Each hidden row takes 0.12 off the height and moves the grand total up 0.155.
                // Example: no discount, IEPS present, ISR missing and IVA withheld present gives
                // Emp=1, Com=1, Fec=1, Suc=2 and tamañoFooter=2. IEPS, IVA and ISR then move up
                // 0.155, IVA withheld and the grand total move up 0.31, and the height becomes
                // 1.16 − 0.24 = 0.92.
                for (cicloFor = 0; cicloFor < tamañoFooter; cicloFor++)
                {
                    this.footerEmpresa.Height -= 0.12F;
                    /*Punto de Venta*/
                    lblEmpTotalGlobal.Location = new PointF(lblEmpTotalGlobal.Location.X, lblEmpTotalGlobal.Location.Y - 0.155F);
                    txtEmpTotalGlobal.Location = new PointF(txtEmpTotalGlobal.Location.X, txtEmpTotalGlobal.Location.Y - 0.155F);
                }                
                /*Ocultar Footer si solo se ecncuentra un registro de cada totalá*/
                String datosEmp = "";
                // Each string joins the displayed text of one footer level. Two levels compare
                // equal only when all their figures and record counts match as text.
                String datosSuc = "";
                String datosFec = "";
                String datosCli = "";
                String datosArt = "";
                String datosCom = "";
                String datosDoc = "";

                // The whole duplicate check, including the concatenations, is skipped when
                // parameter 3 is "Ninguno".
                if (_parametros[3] != "Ninguno")
                {
                    datosArt = txtSubTotalGlobalArt.Text + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text + txtRegistrosArt.Text;
                    datosCom = txtSubTotalGlobalCom.Text + txtComDescGlobal.Text + txtComIEPS.Text + txtComIVA.Text + txtComISRRet.Text + txtComIVARet.Text + txtComTotalGlobal.Text + txtRegistrosCom.Text;
                    datosDoc = txtSubTotalGlobalDoc.Text + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text + txtRegistrosDoc.Text;
                    datosEmp = txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text + txtRegistrosEmp.Text;
                    datosSuc = txtSubTotalGlobalSuc.Text + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text + txtRegistrosSuc.Text;
                    datosFec = txtSubTotalGlobalFec.Text + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text + txtRegistrosFec.Text;
                    datosCli = txtSubTotalGlobalCli.Text + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text + txtRegistrosCli.Text;
                    // With EmpresaVisible set, the footer is switched back on first when parameter
                    // 3 differs from "ninguno ". The check below still has the last word on hiding
                    // it.
                    if (this.EmpresaVisible == true)
                    {
                        if (_parametros[3] != "ninguno ")
                        {
                            this.footerEmpresa.Visible = true;
                        }
                    }
                    // The company footer is hidden when any visible lower footer (article, client,
                    // date, document, branch or buyer) carries the same text. This avoids printing
                    // the same totals twice, as when one lower group spans the whole company.
                    if (this.groupFooterArticulo.Visible == true && datosEmp == datosArt ||
                        this.groupFooterCliente.Visible == true && datosEmp == datosCli ||
                        this.groupFooterFecha.Visible == true && datosEmp == datosFec ||
                        this.groupFooterDocumento.Visible == true && datosEmp == datosDoc ||
                        this.footerSucursal.Visible == true && datosEmp == datosSuc ||
                        this.groupFooterComprador.Visible == true && datosEmp == datosCom)
                    {
                        this.footerEmpresa.Visible = false;
                    }
                }

                // Parameter 1 equal to the string "true" puts a page break after each company
                // footer.
                if(_parametros[1] == "true")
                {
                    this.footerEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
                }
                // Clearing only slot 0, after it has been read above, lets the next company build
                // its own totals. The existence flags must be false again, or a tax row present in
                // one company would show for the next.
                if (this.footerEmpresa.Visible == true || this.EmpresaVisible == true)
                {
                    TotalesExentoIva[0] = 0;
                    TotalesTasa0[0] = 0;
                    TotalesGravadoIva[0] = 0;
                    TotalesIEPS[0] = 0;
                    TotalesImpuestoLocal[0] = 0;
                    TotalesISRRetenido[0] = 0;
                    TotalesIVARetenido[0] = 0;
                    TotalExistExentoIva[0] = false;
                    TotalExistTasa0[0] = false;
                    TotalExistGravadoIva[0] = false;
                    TotalExistEIEPS[0] = false;
                    TotalExistImpuestoLocal[0] = false;
                    TotalExistISRRetenido[0] = false;
                    TotalExistIVARetenido[0] = false;
                    TotalesPorcGravadoIva[0] = 0;
                    TotalesPorcIEPS[0] = 0;
                    TotalesPorcImpuestoLocal[0] = 0;
                    TotalesPorcISRRetenido[0] = 0;
                    TotalesPorcIVARetenido[0] = 0;
                    PorcentageGravadoIva[0] = 0;
                    PorcentageIEPS[0] = 0;
                    PorcentageImpuestoLocal[0] = 0;
                    PorcentageISRRetenido[0] = 0;
                    PorcentageIVARetenido[0] = 0;
                }
                // The emptiness check keeps decimal.Parse from throwing on an unfilled total.
                // Negative grand totals are shown in red.
                if(!string.IsNullOrEmpty(txtGenTotalGlobal.Text)){
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0)
                    {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Black;
                    }
                }
                if (!string.IsNullOrEmpty(txtSubTotalGlobalGen.Text))
                {
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
                    {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Black;
                    }
                }
                // For a single record, the count and subtotal boxes are hidden. Every tax row and
                // the grand total then move up one more 0.155 step, on top of the shifts above.
                if (txtRegistrosEmp.Text == "1")
                {
                    this.textBox71.Visible = false;
                    this.textBox429.Visible = false;
                    this.textBox95.Visible = false;
                    this.txtComprobantesEmp.Visible = false;
                    this.textBox455.Visible = false;
                    this.txtRegistrosEmp.Visible = false;
                    this.textBox145.Visible = false;
                    this.txtSubTotalGlobalEmp.Visible = false;

                    this.lblEmpDescGlobal.Location = new PointF(this.lblEmpDescGlobal.Location.X, this.lblEmpDescGlobal.Location.Y - 0.155F);
                    this.txtEmpDescGlobal.Location = new PointF(this.txtEmpDescGlobal.Location.X, this.txtEmpDescGlobal.Location.Y - 0.155F);
                    
                    this.lblEmpIEPS.Location = new PointF(this.lblEmpIEPS.Location.X, this.lblEmpIEPS.Location.Y - 0.155F);
                    this.txtEmpIEPS.Location = new PointF(this.txtEmpIEPS.Location.X, this.txtEmpIEPS.Location.Y - 0.155F);
                    this.lblEmpIVA.Location = new PointF(this.lblEmpIVA.Location.X, this.lblEmpIVA.Location.Y - 0.155F);
                    this.txtEmpIVA.Location = new PointF(this.txtEmpIVA.Location.X, this.txtEmpIVA.Location.Y - 0.155F);
                    this.lblEmpISRRet.Location = new PointF(this.lblEmpISRRet.Location.X, this.lblEmpISRRet.Location.Y - 0.155F);
                    this.txtEmpISRRet.Location = new PointF(this.txtEmpISRRet.Location.X, this.txtEmpISRRet.Location.Y - 0.155F);
                    this.lblEmpIVARet.Location = new PointF(this.lblEmpIVARet.Location.X, this.lblEmpIVARet.Location.Y - 0.155F);
                    this.txtEmpIVARet.Location = new PointF(this.txtEmpIVARet.Location.X, this.txtEmpIVARet.Location.Y - 0.155F);

                    // The footer shrinks by 0.14 here, a little more than the 0.12 per hidden tax
                    // row.
                    footerEmpresa.Height -= 0.14F;

                    this.lblEmpTotalGlobal.Location = new PointF(this.lblEmpTotalGlobal.Location.X, this.lblEmpTotalGlobal.Location.Y - 0.155F);
                    this.txtEmpTotalGlobal.Location = new PointF(this.txtEmpTotalGlobal.Location.X, this.txtEmpTotalGlobal.Location.Y - 0.155F);
                }
                else if (this.footerSucursal.Visible == true && datosEmp == datosSuc)
                {
                    // These boxes are hidden, but nothing is moved or resized, so the rows keep
                    // the positions set above.
                    this.textBox71.Visible = false;
                    this.textBox429.Visible = false;
                    this.textBox95.Visible = false;
                    this.txtComprobantesEmp.Visible = false;
                    this.textBox455.Visible = false;
                    this.txtRegistrosEmp.Visible = false;
                    this.textBox145.Visible = false;
                    this.txtSubTotalGlobalEmp.Visible = false;
                }
            }
            #endregion
        }

    }
}
