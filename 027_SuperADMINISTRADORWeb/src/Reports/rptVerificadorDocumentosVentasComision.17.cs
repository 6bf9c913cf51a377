/*
 * Fills in the per-company footer band of an ActiveReports sales-commission report each time the
 * band's Format event fires. It reads the current company's running totals, kept at index 0 of
 * shared arrays, into the footer's text boxes, and it shows or hides each tax row depending on
 * whether that total exists. Hiding rows leaves gaps, so the method counts the hidden rows, moves
 * the remaining rows up and shrinks the band. It then hides the footer when its figures repeat a
 * visible lower-level group footer, clears the index-0 accumulators for the next company, colors
 * the general totals by sign and can force a page break.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    
    
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport {
        
        /// <summary>
        /// Cálculo de los totales de cada empresa
        /// </summary>
        private void footerEmpresa_Format(object sender, System.EventArgs e) {
            
                // Counters of hidden rows. NumUpIepsGasDisel, NumDownIepsGasDisel, NumUpIEPS and
                // NumDownIEPS each drive a loop below that moves one label/text pair up.
                // NumDownIepsCuotaFija drives the loop that moves the upper rows up and shrinks
                // the band.
                int NumUpIepsGasDisel = 0;
                int NumDownIepsGasDisel = 0;
                int NumUpIVA = 0;
                int NumDownIVA = 0;
                int NumUpIepsCuotaFija = 0;
                int NumDownIepsCuotaFija = 0;
                int NumUpIEPS = 0;
                int NumDownIEPS = 0;
                // Set when the exempt row, the zero-rate row, the IEPS row or a taxed row that
                // differs from the subtotal is shown. It selects a base footer height of 0.9
                // instead of 0.8.
                bool TotalesImportantes = false;           

            // Evalúa el primero o ultimo grupo que se le encuentre al grupo footerEmpresa
            if ((groupEmpresa.Visible && footerEmpresa.Visible || EmpresaVisible) == true) {
                if (TotalExistDescuentoGlobal[0] == true) {
                    this.lblEmpDescGlobal.Visible = true;
                    // The percentage uses default number formatting here, not the "0.0" pattern
                    // used for the IVA label.
                    lblEmpDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[0] + "%:";
                }
                else {
                    // Without a global discount row, every counter gains one, because every row
                    // placed after it now sits one slot too low.
                    NumUpIepsGasDisel = NumUpIepsGasDisel + 1;
                    NumUpIEPS = NumUpIEPS + 1;
                    NumUpIVA = NumUpIVA + 1;
                    NumUpIepsCuotaFija = NumUpIepsCuotaFija + 1;
                    NumDownIepsGasDisel = NumDownIepsGasDisel + 1;
                    NumDownIVA = NumDownIVA + 1;
                    NumDownIepsCuotaFija = NumDownIepsCuotaFija + 1;
                    NumDownIEPS = NumDownIEPS + 1;
                    this.lblEmpDescGlobal.Visible = false;
                    this.txtEmpDescGlobal.Visible = false;
                }
                if (TotalExistExentoIva[0] == true) {
                    TotalesImportantes = true;
                    lblEmpExento.Visible = true;
                    this.txtEmpExento.Visible = true;
                    // The "#,##0.00" format gives thousands separators and two decimals, e.g.
                    // 1234.5 becomes "1,234.50".
                    txtEmpExento.Text = TotalesExentoIva[0].ToString("#,##0.00");

                    // The sign is read back from the formatted text, and negative totals are shown
                    // in red.
                    if (decimal.Parse(txtEmpExento.Text) < 0) {
                        txtEmpExento.ForeColor = System.Drawing.Color.Red;
                    }
                    else {
                        txtEmpExento.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else {
                    // The "0" text still goes into the TotalEmpresa string built below, even
                    // though the box is hidden.
                    txtEmpExento.Text = "0";
                    this.txtEmpExento.Visible = false;
                    this.lblEmpExento.Visible = false;
                }
                if (TotalExistTasa0[0] == true) {
                    TotalesImportantes = true;
                    lblEmpTasa0.Visible = true;
                    this.txtEmpTasa0.Visible = true;
                    // Uses the same show, format and sign-color pattern as the exempt row.
                    txtEmpTasa0.Text = TotalesTasa0[0].ToString("#,##0.00");

                    if (decimal.Parse(txtEmpTasa0.Text) < 0) {
                        txtEmpTasa0.ForeColor = System.Drawing.Color.Red;
                    }
                    else {
                        txtEmpTasa0.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else {
                    this.lblEmpTasa0.Visible = false;
                    txtEmpTasa0.Text = "0";
                    this.txtEmpTasa0.Visible = false;
                }
                if (TotalExistGravadoIva[0] == true) {
                    this.lblEmpGravadoIVA.Visible = true;
                    lblEmpIVA.Visible = true;
                    this.txtEmpGravado.Visible = true;
                    // The IVA rate is shown with one decimal, e.g. 16 becomes "I.V.A. 16.0%:".
                    lblEmpIVA.Text = "I.V.A. " + PorcentageGravadoIva[0].ToString("0.0") + "%:";
                    txtEmpGravado.Text = TotalesGravadoIva[0].ToString("#,##0.00");
                    // When the taxed base text equals the subtotal text exactly, the base row only
                    // repeats the subtotal. It is hidden and does not make the band taller. The
                    // IVA amount row stays visible.
                    if (txtSubTotalGlobalEmp.Text == txtEmpGravado.Text) {
                        this.txtEmpGravado.Visible = false;
                        this.lblEmpGravadoIVA.Visible = false;
                    }
                    else {
                        TotalesImportantes = true;
                    }
                    // The tax amount comes from TotalesPorcGravadoIva, which is a separate array
                    // from the base in TotalesGravadoIva.
                    txtEmpIVA.Text = TotalesPorcGravadoIva[0].ToString("#,##0.00");

                    if (decimal.Parse(txtEmpIVA.Text) < 0) {
                        txtEmpIVA.ForeColor = System.Drawing.Color.Red;
                    }
                    else {
                        txtEmpIVA.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else {
                    // Unlike the discount and IEPS branches, this branch increments no counter, so
                    // hiding the IVA rows moves nothing up.
                    txtEmpIVA.Text = "0";
                    txtEmpGravado.Text = "0";
                    this.lblEmpIVA.Visible = false;
                    this.txtEmpIVA.Visible = false;
                    this.lblEmpGravadoIVA.Visible = false;
                }

                /// Calculo de los transacciones totales por empresa
                txtTotVendedorEmp.Text = "        " + TotalSumaVendedor[0].ToString("#,##0.00");
                // The commission totals are padded with eight spaces. The blanking checks below
                // compare against the padded text, so the padding and those literals must change
                // together.
                txtTotTrabajadorEmp.Text = "        " + TotalSumaTrabajador[0].ToString("#,##0.00");
                txtPorcVendedorEmp.Text = PorcentageSumaVendedor[0].ToString("0.0");
                txtPorcTrabajadorEmp.Text = PorcentageSumaTrabajador[0].ToString("0.0");
                /// En caso de que no existan datos en los totales no se mostraran
                if (txtPorcVendedorEmp.Text == "0.0") {
                    txtPorcVendedorEmp.Text = "";
                }
                if (txtPorcTrabajadorEmp.Text == "0.0") {
                    txtPorcTrabajadorEmp.Text = "";
                }
                if (txtTotVendedorEmp.Text == "        0.00") {
                    txtTotVendedorEmp.Text = "";
                }
                if (txtTotTrabajadorEmp.Text == "        0.00") {
                    txtTotTrabajadorEmp.Text = "";
                }

                // The special IEPS row (TotalIepsGasDisel) gets text only when it is non-zero;
                // otherwise its label and box are hidden. Hiding it here adds to no counter.
                if (TotalExistEIEPS[0] == true) {
                    TotalesImportantes = true;
                    lblEmpIEPS.Visible = true;
                    if (TotalIepsGasDisel[0] != 0) {
                        txtEmpIEPSesp.Text = TotalIepsGasDisel[0].ToString("#,##0.00");
                    }
                    else {
                        this.lblEmpIEPSesp.Visible = false;
                        this.txtEmpIEPSesp.Visible = false;
                    }
                    // The IEPS amount text and color are updated only when the amount is non-zero.
                    // Otherwise the box keeps the text it already had.
                    if (TotalesPorcIEPS[0] != 0) {
                        txtEmpIEPS.Text = TotalesPorcIEPS[0].ToString("#,##0.00");

                        if (decimal.Parse(txtEmpIEPS.Text) < 0) {
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Red;
                        }
                        else {
                            txtEmpIEPS.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
                else {
                    // Without IEPS, every counter except NumUpIepsGasDisel gains one, since the
                    // rows after the IEPS line each lose a slot.
                    NumUpIVA = NumUpIVA + 1;
                    NumUpIepsCuotaFija = NumUpIepsCuotaFija + 1;
                    NumUpIEPS = NumUpIEPS + 1;
                    NumDownIepsGasDisel = NumDownIepsGasDisel + 1;
                    NumDownIVA = NumDownIVA + 1;
                    NumDownIepsCuotaFija = NumDownIepsCuotaFija + 1;
                    NumDownIEPS = NumDownIEPS + 1;
                    txtEmpIEPS.Text = "0";
                    this.lblEmpIEPS.Visible = false;
                    this.txtEmpIEPS.Visible = false;
                }
                if (TotalExistISRRetenido[0] == true) {
                    this.lblEmpISRRet.Visible = true;
                    // As with the discount label, the percentage is concatenated with default
                    // formatting.
                    lblEmpISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[0] + "%:";
                    txtEmpISRRet.Text = TotalesPorcISRRetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpISRRet.Text) < 0) {
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Red;
                    }
                    else {
                        txtEmpISRRet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else {
                    // A hidden ISR-retained row adds one step to the IVA-retained row's shift
                    // (NumDownIEPS) and one step to the band shrink.
                    NumDownIepsCuotaFija = NumDownIepsCuotaFija + 1;
                    NumDownIEPS = NumDownIEPS + 1;
                    txtEmpISRRet.Text = "0";
                    this.lblEmpISRRet.Visible = false;
                    this.txtEmpISRRet.Visible = false;
                }

                if (TotalExistIVARetenido[0] == true) {
                    lblEmpIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[0] + "%:";
                    txtEmpIVARet.Text = TotalesPorcIVARetenido[0].ToString("#,##0.00");
                    if (decimal.Parse(txtEmpIVARet.Text) < 0) {
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Red;
                    }
                    else {
                        txtEmpIVARet.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else {
                    // A hidden IVA-retained row adds only one step to the band shrink.
                    NumDownIepsCuotaFija = NumDownIepsCuotaFija + 1;
                    txtEmpIVARet.Text = "0";
                    this.lblEmpIVARet.Visible = false;
                    this.txtEmpIVARet.Visible = false;
                }

                /// Recorrer todos los textbox para poder reacomodar los espacios vacios
                for (int i = 0; i < NumUpIepsGasDisel; i++) {
                    this.lblEmpIEPS.Location = new System.Drawing.PointF(this.lblEmpIEPS.Location.X, this.lblEmpIEPS.Location.Y - 0.123F);
                    this.txtEmpIEPS.Location = new System.Drawing.PointF(this.txtEmpIEPS.Location.X, this.txtEmpIEPS.Location.Y - 0.123F);
                }
                for (int i = 0; i < NumDownIepsGasDisel; i++) {
                    this.lblEmpIVA.Location = new System.Drawing.PointF(this.lblEmpIVA.Location.X, this.lblEmpIVA.Location.Y - 0.123F);
                    this.txtEmpIVA.Location = new System.Drawing.PointF(this.txtEmpIVA.Location.X, this.txtEmpIVA.Location.Y - 0.123F);
                }
                for (int i = 0; i < NumUpIEPS; i++) {
                    this.lblEmpISRRet.Location = new System.Drawing.PointF(this.lblEmpISRRet.Location.X, this.lblEmpISRRet.Location.Y - 0.123F);
                    this.txtEmpISRRet.Location = new System.Drawing.PointF(this.txtEmpISRRet.Location.X, this.txtEmpISRRet.Location.Y - 0.123F);
                }
                for (int i = 0; i < NumDownIEPS; i++) {
                    this.lblEmpIVARet.Location = new System.Drawing.PointF(this.lblEmpIVARet.Location.X, this.lblEmpIVARet.Location.Y - 0.123F);
                    this.txtEmpIVARet.Location = new System.Drawing.PointF(this.txtEmpIVARet.Location.X, this.txtEmpIVARet.Location.Y - 0.123F);
                }

                // The base height is assigned outright before the shrink loop, so the height,
                // unlike the control positions, does not build up across Format calls.
                if (TotalesImportantes == true) {
                    this.footerEmpresa.Height = (float)0.9;
                }
                else {
                    footerEmpresa.Height = (float)0.8;
                }
                // Each count removes 0.12 from the height and moves the exempt, zero-rate, taxed,
                // special IEPS and total rows up by 0.123. In the example above,
                // NumDownIepsCuotaFija is 4, so the height becomes 0.9 − 0.48 = 0.42, or 0.32 when
                // the base is 0.8.
                for (int i = 0; i < NumDownIepsCuotaFija; i++) {
                    footerEmpresa.Height = footerEmpresa.Height - (float)0.12;
                    this.lblEmpExento.Location = new System.Drawing.PointF(this.lblEmpExento.Location.X, this.lblEmpExento.Location.Y - 0.123F);
                    this.txtEmpExento.Location = new System.Drawing.PointF(this.txtEmpExento.Location.X, this.txtEmpExento.Location.Y - 0.123F);
                    this.lblEmpTasa0.Location = new System.Drawing.PointF(this.lblEmpTasa0.Location.X, this.lblEmpTasa0.Location.Y - 0.123F);
                    this.txtEmpTasa0.Location = new System.Drawing.PointF(this.txtEmpTasa0.Location.X, this.txtEmpTasa0.Location.Y - 0.123F);
                    this.lblEmpGravadoIVA.Location = new System.Drawing.PointF(this.lblEmpGravadoIVA.Location.X, this.lblEmpGravadoIVA.Location.Y - 0.123F);
                    this.txtEmpGravado.Location = new System.Drawing.PointF(this.txtEmpGravado.Location.X, this.txtEmpGravado.Location.Y - 0.123F);
                    this.lblEmpIEPSesp.Location = new System.Drawing.PointF(this.lblEmpIEPSesp.Location.X, this.lblEmpIEPSesp.Location.Y - 0.123F);
                    this.txtEmpIEPSesp.Location = new System.Drawing.PointF(this.txtEmpIEPSesp.Location.X, this.txtEmpIEPSesp.Location.Y - 0.123F);
                    this.lblEmpTotalGlobal.Location = new System.Drawing.PointF(this.lblEmpTotalGlobal.Location.X, this.lblEmpTotalGlobal.Location.Y - 0.123F);
                    this.txtEmpTotalGlobal.Location = new System.Drawing.PointF(this.txtEmpTotalGlobal.Location.X, this.txtEmpTotalGlobal.Location.Y - 0.123F);


                }

                // ****************************************** Impresión del grupo footer ****************************************** 
                if (_parametros[3] != "Ninguno") {
                    // Each group footer's boxes, from exempt through record count, are joined into
                    // one string with no separator. TotalEmpresa is built the same way from this
                    // footer, so the groups can be compared by string equality.
                    string TotalArticulo = txtArtExento.Text + txtArtTasa0.Text + txtArtGravado.Text + txtArtIEPSesp.Text + txtSubTotalGlobalArt.Text
                        + txtArtDescGlobal.Text + txtArtIEPS.Text + txtArtIVA.Text + txtArtISRRet.Text + txtArtIVARet.Text + txtArtTotalGlobal.Text
                        + txtRegistrosArt.Text;

                    string TotalTrabajador = txtTraExento.Text + txtTraTasa0.Text + txtTraGravado.Text + txtTraIEPSesp.Text + txtSubTotalGlobalTra.Text
                        + txtTraDescGlobal.Text + txtTraIEPS.Text + txtTraIVA.Text + txtTraISRRet.Text + txtTraIVARet.Text + txtTraTotalGlobal.Text
                        + txtRegistrosTra.Text;

                    string TotalVendedor = txtVenExento.Text + txtVenTasa0.Text + txtVenGravado.Text + txtVenIEPSesp.Text + txtSubTotalGlobalVen.Text
                        + txtVenDescGlobal.Text + txtVenIEPS.Text + txtVenIVA.Text + txtVenISRRet.Text + txtVenIVARet.Text + txtVenTotalGlobal.Text
                        + txtRegistrosVen.Text;

                    string TotalCliente = txtCliExento.Text + txtCliTasa0.Text + txtCliGravado.Text + txtCliIEPSesp.Text + txtSubTotalGlobalCli.Text
                        + txtCliDescGlobal.Text + txtCliIEPS.Text + txtCliIVA.Text + txtCliISRRet.Text + txtCliIVARet.Text + txtCliTotalGlobal.Text
                        + txtRegistrosCli.Text;

                    string TotalFecha = txtFecExento.Text + txtFecTasa0.Text + txtFecGravado.Text + txtFecIEPSesp.Text + txtSubTotalGlobalFec.Text
                        + txtFecDescGlobal.Text + txtFecIEPS.Text + txtFecIVA.Text + txtFecISRRet.Text + txtFecIVARet.Text + txtFecTotalGlobal.Text
                        + txtRegistrosFec.Text;

                    string TotalDocumento = txtDocExento.Text + txtDocTasa0.Text + txtDocGravado.Text + txtDocIEPSesp.Text + txtSubTotalGlobalDoc.Text
                        + txtDocDescGlobal.Text + txtDocIEPS.Text + txtDocIVA.Text + txtDocISRRet.Text + txtDocIVARet.Text + txtDocTotalGlobal.Text
                        + txtRegistrosDoc.Text;

                    string TotalSucursal = txtSucExento.Text + txtSucTasa0.Text + txtSucGravado.Text + txtSucIEPSesp.Text + txtSubTotalGlobalSuc.Text
                        + txtSucDescGlobal.Text + txtSucIEPS.Text + txtSucIVA.Text + txtSucISRRet.Text + txtSucIVARet.Text + txtSucTotalGlobal.Text
                        + txtRegistrosSuc.Text;

                    string TotalEmpresa = txtEmpExento.Text + txtEmpTasa0.Text + txtEmpGravado.Text + txtEmpIEPSesp.Text + txtSubTotalGlobalEmp.Text
                        + txtEmpDescGlobal.Text + txtEmpIEPS.Text + txtEmpIVA.Text + txtEmpISRRet.Text + txtEmpIVARet.Text + txtEmpTotalGlobal.Text
                        + txtRegistrosEmp.Text;

                    /// Muestra el footer EmpresaS 
                    if (EmpresaVisible == true) {
                        if (_parametros[3] != "ninguno ") {
                            // The footer is made visible first, so the duplicate check that
                            // follows can still hide it again.
                            this.footerEmpresa.Visible = true;
                        }
                    }// End muestra footerEmpresa

                    /// Se evalua ei los totales son iguales, si es igual se oculta el footerEmpresa
                    if ((this.groupFooterArticulo.Visible && TotalEmpresa == TotalArticulo) || (this.groupFooterVendedor.Visible && TotalEmpresa == TotalVendedor)
                        || (this.groupFooterCliente.Visible && TotalEmpresa == TotalCliente) || (this.groupFooterFecha.Visible && TotalEmpresa == TotalFecha)
                        || (this.groupFooterDocumento.Visible && TotalEmpresa == TotalDocumento) || (this.footerSucursal.Visible && TotalEmpresa == TotalSucursal)
                        || (this.groupFooterTrabajador.Visible && TotalEmpresa == TotalTrabajador)) {
                        // The company totals match a visible lower footer (article, seller,
                        // customer, date, document, branch or worker). The company footer would
                        // only repeat those figures, so it is hidden.
                        footerEmpresa.Visible = false;
                    } // Fin de evaluación de totales


                }



                if ((this.footerEmpresa.Visible || EmpresaVisible) == true) {
                    // The accumulators are cleared only when the footer stayed visible or
                    // EmpresaVisible is set. The visibility decided just above therefore controls
                    // whether the next company starts from zero or keeps adding to these figures.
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
                    TotalSumaVendedor[0] = 0;
                    TotalSumaTrabajador[0] = 0;
                    PorcentageSumaVendedor[0] = 0;
                    PorcentageSumaTrabajador[0] = 0;                    
                }


                // The grand total and general subtotal are colored by sign only when they hold
                // text, because decimal.Parse throws on an empty string.
                if (txtGenTotalGlobal.Text != "") {
                    if (decimal.Parse(txtGenTotalGlobal.Text) < 0) {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Red;
                    }
                    else {
                        txtGenTotalGlobal.ForeColor = System.Drawing.Color.Black;
                    }
                }
                if (txtSubTotalGlobalGen.Text != "") {
                    if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0) {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Red;
                    }
                    else {
                        txtSubTotalGlobalGen.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }

            // This check runs even when the block above was skipped. _parametros[5] must hold a
            // boolean string such as "True" or "False", or bool.Parse throws. When it is true, a
            // new page starts after the company footer.
            if (bool.Parse(_parametros[5]) == true) {
                footerEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }


        }
    }
}
