/*
 * Formats the group footers of an ActiveReports report for the Poliza, Fecha, Cliente,
 * DoctoAfecta, Concepto, Documento and FPago groupings, with one Format event handler per footer.
 * Each handler reads its level's cargo and abono counters and its mos flag, writes the counts into
 * the footer, and hides the row of whichever side counted zero; when only abonos exist, it moves
 * the abono row up to the top. Four handlers then compare the joined text of their own total boxes
 * with that of other footers. They hide themselves when a visible footer already shows identical
 * totals, so they depend on those boxes still holding their last formatted values. Every handler
 * ends by zeroing its two counters, so whatever increments them starts each group from zero.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;




namespace SuperADMINISTRADOR.Web.Reports
{   
    public partial class rptMovimientosCxcoPagos : DataDynamics.ActiveReports.ActiveReport
    {
      
        /// <summary>
        /// Runs when the Poliza group footer is formatted and decides whether it shows full totals,
        /// a shrunken footer or nothing, based on countCargoPoli, countAbonoPoli, mosPoli and
        /// IsDetalle.
        /// </summary>
        private void groupFooterPoliza_Format(object sender, System.EventArgs e)
        {
            // Unlike the other footers, which need more than one movement, the Poliza footer shows
            // totals as soon as a single cargo or abono was counted, provided mosPoli is true.
            if (countCargoPoli + countAbonoPoli > 0 && mosPoli == true)
            {
                this.lblTotalPoliza.Text = String.Format("Total Póliza:");
                this.txtTotalPolizaNumAbonos.Text = this.countAbonoPoli.ToString();
                this.txtTotalPolizaNumCargos.Text = this.countCargoPoli.ToString();

                // Each side is switched on or off explicitly in both branches because the same
                // controls are reused for every group, so a row hidden for one group must be
                // re-shown for the next.
                if (this.countCargoPoli == 0)
                {
                    lblTotalPolizaCargos.Visible = false;
                    txtTotalPolizaNumCargos.Visible = false;
                    txtTotalPolizaCargos.Visible = false;
                }
                else
                {
                    lblTotalPolizaCargos.Visible = true;
                    txtTotalPolizaNumCargos.Visible = true;
                    txtTotalPolizaCargos.Visible = true;
                }
                if (this.countAbonoPoli == 0)
                {
                    lblTotalPolizaAbonos.Visible = false;
                    txtTotalPolizaNumAbonos.Visible = false;
                    txtTotalPolizaAbonos.Visible = false;
                }
                else
                {
                    lblTotalPolizaAbonos.Visible = true;
                    txtTotalPolizaNumAbonos.Visible = true;
                    txtTotalPolizaAbonos.Visible = true;

                    // With no cargos the cargo row is empty, so the abono label and boxes are
                    // moved to Y = 0 (keeping their X) and the section is shrunk to 0.15 to hold a
                    // single row. For example, 0 cargos and 3 abonos prints one "abono" line at
                    // the top.
                    if (countCargoPoli == 0) {
                        lblTotalPolizaAbonos.Location = new PointF(lblTotalPolizaAbonos.Location.X, 0);
                        txtTotalPolizaNumAbonos.Location = new PointF(txtTotalPolizaNumAbonos.Location.X, 0);
                        txtTotalPolizaAbonos.Location = new PointF(txtTotalPolizaAbonos.Location.X, 0);
                        this.groupFooterPoliza.Height = 0.15f;
                    }
                }
              
                // Set explicitly because the else branch below may have hidden this section for an
                // earlier group.
                this.groupFooterPoliza.Visible = true;
            }
            else
            {  
                // Hidden first; the nested checks below may turn it back on as a 0.15-high footer
                // with every total control hidden, or re-enable all total controls while leaving
                // the section hidden.
                this.groupFooterPoliza.Visible = false;
                if (mosPoli == true)
                {
                    if (countCargoPoli + countAbonoPoli > 2)
                    {
                        if (IsDetalle)
                        {
                            this.groupFooterPoliza.Visible = true;
                            this.groupFooterPoliza.Height = 0.15f;

                                lblTotalPolizaCargos.Visible = false;
                                txtTotalPolizaNumCargos.Visible = false;
                                txtTotalPolizaCargos.Visible = false;

                                lblTotalPolizaAbonos.Visible = false;
                                txtTotalPolizaNumAbonos.Visible = false;
                                txtTotalPolizaAbonos.Visible = false;
                        }
                        else
                        {
                            lblTotalPolizaCargos.Visible = true;
                            txtTotalPolizaNumCargos.Visible = true;
                            txtTotalPolizaCargos.Visible = true;

                            lblTotalPolizaAbonos.Visible = true;
                            txtTotalPolizaNumAbonos.Visible = true;
                            txtTotalPolizaAbonos.Visible = true;
                        }
                    }
                }                
            }

            // Resetting here makes the next Poliza group count from zero; the counts already
            // written to the text boxes stay for the comparisons made by the Fecha and Cliente
            // footers.
            countAbonoPoli = 0; countCargoPoli = 0;
        }
        /// <summary>
        /// Formats the Fecha footer and hides it when it would repeat the totals already shown by a
        /// visible Poliza footer.
        /// </summary>
        private void groupFooterFecha_Format(object sender, System.EventArgs e)
        {
            // Needs at least two movements in total (for example 1 cargo and 1 abono gives 2 and
            // shows totals; a single movement falls to the else branch).
            if (this.countAbonoFecha + countCargoFecha > 1 && mosFecha == true)
            {
                this.lblTotalFecha.Text = String.Format("Total Fecha:");
                this.txtTotalFechaNumAbonos.Text = this.countAbonoFecha.ToString();
                this.txtTotalFechaNumCargos.Text = this.countCargoFecha.ToString();

                if (this.countCargoFecha == 0)
                {
                    lblTotalFechaCargos.Visible = false;
                    txtTotalFechaNumCargos.Visible = false;
                    txtTotalFechaCargos.Visible = false;
                }
                else
                {
                    // lblTotalFecha is re-shown from each non-empty side because the spacer branch
                    // below hides it. Since the sum exceeds 1, at least one count is non-zero, so
                    // the title is always restored here.
                    lblTotalFecha.Visible = true;
                    lblTotalFechaCargos.Visible = true;
                    txtTotalFechaNumCargos.Visible = true;
                    txtTotalFechaCargos.Visible = true;
                }
                if (this.countAbonoFecha == 0)
                {
                    lblTotalFechaAbonos.Visible = false;
                    txtTotalFechaNumAbonos.Visible = false;
                    txtTotalFechaAbonos.Visible = false;
                }
                else {
                    lblTotalFecha.Visible = true;
                    lblTotalFechaAbonos.Visible = true;
                    txtTotalFechaNumAbonos.Visible = true;
                    txtTotalFechaAbonos.Visible = true;

                    // Only abonos: lift the abono row to Y = 0 so it takes the cargo row's place;
                    // unlike the Poliza footer, the section height is not changed here.
                    if (countCargoFecha == 0) {
                        lblTotalFechaAbonos.Location = new PointF(lblTotalFechaAbonos.Location.X, 0);
                        txtTotalFechaNumAbonos.Location = new PointF(txtTotalFechaNumAbonos.Location.X, 0);
                        txtTotalFechaAbonos.Location = new PointF(txtTotalFechaAbonos.Location.X, 0);
                    }
                }

                // The four boxes of each footer are joined into one string so both footers can be
                // compared in a single equality test; the Poliza text is whatever that footer last
                // held.
                string poli = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                string fecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;

                // When the Poliza footer is visible and shows the same amounts and counts,
                // printing the Fecha totals would only duplicate it, so the Fecha footer is
                // suppressed.
                if (this.groupFooterPoliza.Visible == true && poli == fecha) {
                    this.groupFooterFecha.Visible = false;
                }
                else {
                    this.groupFooterFecha.Visible = true;
                }
            }
            else
            {
                // A group with fewer than two movements gets no totals. When mosFecha is set, it
                // still keeps a 0.1-high footer with every control hidden, which leaves a small
                // gap after the group.
                this.groupFooterFecha.Visible = false;
                if (mosFecha == true)
                {
                    this.groupFooterFecha.Visible = true;
                    this.groupFooterFecha.Height = 0.1f;
                    lblTotalFecha.Visible = false;
                    lblTotalFechaCargos.Visible = false;
                    txtTotalFechaNumCargos.Visible = false;
                    txtTotalFechaCargos.Visible = false;

                    lblTotalFechaAbonos.Visible = false;
                    txtTotalFechaNumAbonos.Visible = false;
                    txtTotalFechaAbonos.Visible = false;
                }
            }
       
            // Zeroed after formatting so the next Fecha group accumulates its own counts.
            countAbonoFecha = 0; countCargoFecha = 0;
        }

        /// <summary>
        /// Formats the Cliente footer and suppresses it when any of six other visible footers
        /// already shows identical totals, unless agrupador is one of the two values checked below.
        /// </summary>
        void groupFooterCliente_Format(object sender, System.EventArgs e)
        {

            // Same two-movement threshold as the Fecha footer, gated by mosClien; there is no
            // spacer branch, so failing it simply hides the footer.
            if (this.countCargoClien + countAbonoClien > 1 && mosClien == true)
            {
                this.lblTotalCliente.Text = String.Format("Total Cliente:");
                this.txtTotalClienteNumAbonos.Text = this.countAbonoClien.ToString();
                this.txtTotalClienteNumCargos.Text = this.countCargoClien.ToString();

                if (this.countCargoClien == 0)
                {
                    lblTotalClienteCargos.Visible = false;
                    txtTotalClienteNumCargos.Visible = false;
                    txtTotalClienteCargos.Visible = false;
                }
                else
                {
                    lblTotalClienteCargos.Visible = true;
                    txtTotalClienteNumCargos.Visible = true;
                    txtTotalClienteCargos.Visible = true;
                }
                if (this.countAbonoClien == 0)
                {
                    lblTotalClienteAbonos.Visible = false;
                    txtTotalClienteNumAbonos.Visible = false;
                    txtTotalClienteAbonos.Visible = false;
                }
                else {
                    lblTotalClienteAbonos.Visible = true;
                    txtTotalClienteNumAbonos.Visible = true;
                    txtTotalClienteAbonos.Visible = true;
                    if (countCargoClien == 0) {
                        lblTotalClienteAbonos.Location = new PointF(lblTotalClienteAbonos.Location.X, 0);
                        txtTotalClienteNumAbonos.Location = new PointF(txtTotalClienteNumAbonos.Location.X, 0);
                        txtTotalClienteAbonos.Location = new PointF(txtTotalClienteAbonos.Location.X, 0);
                    }
                }
                
                // Each string joins a footer's abono amount, cargo amount, abono count and cargo
                // count in the same order, so equal strings mean the footers display the same
                // figures.
                string fecha = txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                string cliente = txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text;
                string doctoafec = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
                string doc = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string conc = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string poliza = txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                string formap = txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text;

                // Since && binds tighter than ||, each line pairs one footer's visibility with its
                // own text comparison; one matching visible footer is enough. For example, a
                // cliente with only one Documento group produces the same totals as that Documento
                // footer.
                if (this.groupFooterFecha.Visible && cliente == fecha || 
                    this.groupFooterDoctoAfecta.Visible && cliente == doctoafec ||
                    this.groupFooterDocumento.Visible && cliente == doc ||
                    this.groupFooterConcepto.Visible && cliente == conc ||
                    this.groupFooterPoliza.Visible && cliente == poliza ||
                    this.groupFooterFPago.Visible && cliente == formap)
                {
                    // For these two agrupador values the duplicate check does not hide the footer,
                    // and Visible is not assigned at all, so it keeps whatever value it had after
                    // the previous Cliente group.
                    if (agrupador != "c.Clave,mc.Fecha" && agrupador != "mcd.Cliente.Nombre")
                        this.groupFooterCliente.Visible = false;
                }
                else {
                    this.groupFooterCliente.Visible = true;
                }

            }
            else
            {
                this.groupFooterCliente.Visible = false;
            }

            // Reset so the next cliente's footer reflects only its own movements.
            countAbonoClien = 0; countCargoClien = 0;
        }

        /// <summary>
        /// Formats the DoctoAfecta footer and hides it when a visible Concepto or Documento footer
        /// already shows the same totals.
        /// </summary>
        void groupFooterDoctoAfecta_Format(object sender, System.EventArgs e)
        {

            // Shows totals only for two or more movements and only when mosDocAfecta is true.
            if (this.countAbonoDocAfec + countCargoDocAfec > 1 && mosDocAfecta == true)
            {
                this.lblTotalDoctoAfecta.Text = String.Format("Total Documento Afecta:");
                this.txtTotalDoctoAfectaNumAbonos.Text = this.countAbonoDocAfec.ToString();
                this.txtTotalDoctoAfectaNumCargos.Text = this.countCargoDocAfec.ToString();

                if (this.countCargoDocAfec == 0)
                {
                    lblTotalDoctoAfectaCargos.Visible = false;
                    txtTotalDoctoAfectaNumCargos.Visible = false;
                    txtTotalDoctoAfectaCargos.Visible = false;
                }
                else
                {
                    lblTotalDoctoAfectaCargos.Visible = true;
                    txtTotalDoctoAfectaNumCargos.Visible = true;
                    txtTotalDoctoAfectaCargos.Visible = true;
                }
                if (this.countAbonoDocAfec == 0)
                {
                    lblTotalDoctoAfectaAbonos.Visible = false;
                    txtTotalDoctoAfectaNumAbonos.Visible = false;
                    txtTotalDoctoAfectaAbonos.Visible = false;
                }
                else {
                    lblTotalDoctoAfectaAbonos.Visible = true;
                    txtTotalDoctoAfectaNumAbonos.Visible = true;
                    txtTotalDoctoAfectaAbonos.Visible = true;
                    if (countCargoDocAfec == 0) {
                        lblTotalDoctoAfectaAbonos.Location = new PointF(lblTotalDoctoAfectaAbonos.Location.X, 0);
                        txtTotalDoctoAfectaNumAbonos.Location = new PointF(txtTotalDoctoAfectaNumAbonos.Location.X, 0);
                        txtTotalDoctoAfectaAbonos.Location = new PointF(txtTotalDoctoAfectaAbonos.Location.X, 0);
                    }
                }

                string documento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string concepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string doctoafec = txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;

                // Either match suppresses this footer. The Concepto and Documento text compared
                // here is whatever those footers last held.
                if ((this.groupFooterConcepto.Visible == true && doctoafec == concepto) || (this.groupFooterDocumento.Visible == true && doctoafec == documento))
                {
                    this.groupFooterDoctoAfecta.Visible = false;
                }
                else {
                    this.groupFooterDoctoAfecta.Visible = true;
                }
            }
            else
            {
                this.groupFooterDoctoAfecta.Visible = false;
                // With fewer than two movements but mosDocAfecta set, the section stays visible at
                // height 0.1 with its title and every total control hidden.
                if (mosDocAfecta == true)
                {
                    this.groupFooterDoctoAfecta.Visible = true;
                    this.groupFooterDoctoAfecta.Height = 0.1f;
                    lblTotalDoctoAfecta.Visible = false;
                    lblTotalDoctoAfectaCargos.Visible = false;
                    txtTotalDoctoAfectaNumCargos.Visible = false;
                    txtTotalDoctoAfectaCargos.Visible = false;

                    lblTotalDoctoAfectaAbonos.Visible = false;
                    txtTotalDoctoAfectaNumAbonos.Visible = false;
                    txtTotalDoctoAfectaAbonos.Visible = false;
                }
            }
            // Zeroed so the next DoctoAfecta group counts from scratch.
            countAbonoDocAfec = 0; countCargoDocAfec = 0;
        }

        /// <summary>
        /// Formats the Concepto footer and hides it when a visible Documento footer shows identical
        /// totals.
        /// </summary>
        void groupFooterConcepto_Format(object sender, System.EventArgs e)
        {
            // Two or more movements and mosCon are required; otherwise the footer is hidden with
            // no spacer.
            if (countAbonoCon + countCargoCon > 1 && mosCon == true)
            {
                this.txtTotalConceptoNumAbonos.Text = this.countAbonoCon.ToString();
                this.txtTotalConceptoNumCargos.Text = this.countCargoCon.ToString();
                this.lblTotalConcepto.Text = String.Format("Total Concepto:");

                if (this.countCargoCon == 0)
                {
                    lblTotalConceptoCargos.Visible = false;
                    txtTotalConceptoNumCargos.Visible = false;
                    txtTotalConceptoCargos.Visible = false;
                }
                else
                {
                    lblTotalConceptoCargos.Visible = true;
                    txtTotalConceptoNumCargos.Visible = true;
                    txtTotalConceptoCargos.Visible = true;
                }
                if (this.countAbonoCon == 0)
                {
                    lblTotalConceptoAbonos.Visible = false;
                    txtTotalConceptoNumAbonos.Visible = false;
                    txtTotalConceptoAbonos.Visible = false;
                }
                else {
                    lblTotalConceptoAbonos.Visible = true;
                    txtTotalConceptoNumAbonos.Visible = true;
                    txtTotalConceptoAbonos.Visible = true;
                    if (countCargoCon == 0) {
                        lblTotalConceptoAbonos.Location = new PointF(lblTotalConceptoAbonos.Location.X, 0);
                        txtTotalConceptoNumAbonos.Location = new PointF(txtTotalConceptoNumAbonos.Location.X, 0);
                        txtTotalConceptoAbonos.Location = new PointF(txtTotalConceptoAbonos.Location.X, 0);
                    }
                }

                string documento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string concepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                // Equal joined strings mean the concepto holds exactly the movements of the
                // document just totalled, so a second, identical total line is avoided.
                if (this.groupFooterDocumento.Visible == true && concepto == documento)
                {
                    this.groupFooterConcepto.Visible = false;
                }
                else {
                    this.groupFooterConcepto.Visible = true;
                }
            }
            else
            {
                // lblTotalConcepto is never hidden in this handler, so no controls need restoring
                // when the footer is shown again.
                this.groupFooterConcepto.Visible = false;
            }
            countAbonoCon = 0; countCargoCon = 0;
        }

        /// <summary>
        /// Formats the Documento footer; it compares itself with no other footer, and the Concepto,
        /// DoctoAfecta and Cliente handlers compare against its text.
        /// </summary>
        void groupFooterDocumento_Format(object sender, System.EventArgs e)
        {
            // Two or more movements with mosDoc set show the full totals.
            if (countCargoDoc + countAbonoDoc > 1 && mosDoc == true)
            {
                this.lblTotalDocumento.Text = String.Format("Total Documento:");
                this.txtTotalDocumentoNumAbonos.Text = this.countAbonoDoc.ToString();
                this.txtTotalDocumentoNumCargos.Text = this.countCargoDoc.ToString();

                if (this.countCargoDoc == 0)
                {
                    lblTotalDocumentoCargos.Visible = false;
                    txtTotalDocumentoNumCargos.Visible = false;
                    txtTotalDocumentoCargos.Visible = false;
                }
                else
                {
                    lblTotalDocumentoCargos.Visible = true;
                    txtTotalDocumentoNumCargos.Visible = true;
                    txtTotalDocumentoCargos.Visible = true;
                }
                if (this.countAbonoDoc == 0)
                {
                    lblTotalDocumentoAbonos.Visible = false;
                    txtTotalDocumentoNumAbonos.Visible = false;
                    txtTotalDocumentoAbonos.Visible = false;
                }
                else {

                    lblTotalDocumentoAbonos.Visible = true;
                    txtTotalDocumentoNumAbonos.Visible = true;
                    txtTotalDocumentoAbonos.Visible = true;

                    if (countCargoDoc == 0)
                    {
                        lblTotalDocumentoAbonos.Location = new PointF(lblTotalDocumentoAbonos.Location.X, 0);
                        txtTotalDocumentoNumAbonos.Location = new PointF(txtTotalDocumentoNumAbonos.Location.X, 0);
                        txtTotalDocumentoAbonos.Location = new PointF(txtTotalDocumentoAbonos.Location.X, 0);
                    }
                    
                }

                // Set explicitly because the spacer branch below leaves the section in a reduced
                // state.
                this.groupFooterDocumento.Visible = true;
            }
            else
            {
                this.groupFooterDocumento.Visible = false;
                // solo mostraremos el encabezado en caso de no tener dos o mas
                
                if (mosDoc == true)
                {
                    // The footer is kept as a 0.1-high blank section, with its title and total
                    // controls hidden, so the group still ends with a small gap.
                    this.groupFooterDocumento.Visible = true;
                    this.groupFooterDocumento.Height = 0.1f;
                    lblTotalDocumento.Visible = false;
                    lblTotalDocumentoCargos.Visible = false;
                    txtTotalDocumentoNumCargos.Visible = false;
                    txtTotalDocumentoCargos.Visible = false;

                    lblTotalDocumentoAbonos.Visible = false;
                    txtTotalDocumentoNumAbonos.Visible = false;
                    txtTotalDocumentoAbonos.Visible = false;
                }
                
            }
            countAbonoDoc = 0; countCargoDoc = 0;
        }

        /// <summary>
        /// Formats the FPago footer: counts are written only for two or more movements when
        /// mosFormaPago is true; otherwise the footer is hidden.
        /// </summary>
        void groupFooterFPago_Format(object sender, System.EventArgs e)
        {
            // The Cliente handler compares against this footer's text boxes and visibility, so
            // what this handler leaves in them matters there.
            if (countAbonoForma + countCargoForma > 1 && mosFormaPago == true)
            {
                this.lblTotalFPago.Text = String.Format("Total Forma de Pago:");
                this.txtTotalFPagoNumAbonos.Text = this.countAbonoForma.ToString();
                this.txtTotalFPagoNumCargos.Text = this.countCargoForma.ToString();

                if (this.countCargoForma == 0)
                {
                    lblTotalFPagoCargos.Visible = false;
                    txtTotalFPagoNumCargos.Visible = false;
                    txtTotalFPagoCargos.Visible = false;
                }
                else
                {
                    lblTotalFPagoCargos.Visible = true;
                    txtTotalFPagoNumCargos.Visible = true;
                    txtTotalFPagoCargos.Visible = true;
                }
                if (this.countAbonoForma == 0)
                {
                    lblTotalFPagoAbonos.Visible = false;
                    txtTotalFPagoNumAbonos.Visible = false;
                    txtTotalFPagoAbonos.Visible = false;
                }
                else {
                    lblTotalFPagoAbonos.Visible = true;
                    txtTotalFPagoNumAbonos.Visible = true;
                    txtTotalFPagoAbonos.Visible = true;
                    if (countCargoForma == 0) {
                        lblTotalFPagoAbonos.Location = new PointF(lblTotalFPagoAbonos.Location.X, 0);
                        txtTotalFPagoNumAbonos.Location = new PointF(txtTotalFPagoNumAbonos.Location.X, 0);
                        txtTotalFPagoAbonos.Location = new PointF(txtTotalFPagoAbonos.Location.X, 0);
                    }
                }

                this.groupFooterFPago.Visible = true;
            }
            else
            {
                // Unlike the other spacer branches, this one does not check mosFormaPago and the
                // section stays hidden. The height and control changes below only prepare the
                // section's reduced state.
                this.groupFooterFPago.Visible = false;
                
                    // Shrinks the section and hides the title and both rows, so they stay hidden
                    // until a later group with two or more movements turns them back on.
                    this.groupFooterFPago.Height = 0.1f;
                    lblTotalFPago.Visible = false;
                    lblTotalFPagoCargos.Visible = false;
                    txtTotalFPagoNumCargos.Visible = false;
                    txtTotalFPagoCargos.Visible = false;

                    lblTotalFPagoAbonos.Visible = false;
                    txtTotalFPagoNumAbonos.Visible = false;
                    txtTotalFPagoAbonos.Visible = false;
                
            }
            // Reset so the next forma de pago group counts only its own movements.
            countAbonoForma = 0; countCargoForma = 0;
        }   
      
    }
}
