/*
 * Per-row and group-footer event handlers for an ActiveReports report of receivable movements.
 * FetchData takes the next entity from the IList data source at cursor _i. It fills the document
 * text boxes, stores the row's cargoAbono flag and shows or hides the company header.
 * detail_Format then reads that stored flag and counts the row as a charge ("C") or a credit ("A")
 * in counters kept for each grouping level. The collector footer shows its own totals from its
 * counters, decides whether the client footer repeats totals already shown, and resets the client
 * counters.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptMovimientosCxcoPagos : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Adds one to every per-level counter of the kind named by cargoAbono. Any value other
        /// than "A" or "C" leaves all counters unchanged.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            if (cargoAbono == "A")
            {
                countAbonoForma++;
                countAbonoEmp++;
                countAbonoSuc++;
                countAbonoCuen++;
                countAbonoClien++;
                countAbonoPoli++;
                countAbonoFecha++;
                countAbonoDocAfec++;
                countAbonoCon++;
            }
            if (cargoAbono == "C")
            {
                countCargoForma++;
                countCargoEmp++;
                countCargoSuc++;
                countCargoCuen++;
                countCargoClien++;
                countCargoPoli++;
                countCargoFecha++;
                countCargoDocAfec++;
                countCargoCon++;
            }

            // Cuts long names to their first 21 characters, so a 25-character name keeps only
            // characters 0 to 20. Null and shorter text are left as they are.
            if (txtNombre.Text != null)
                if (txtNombre.Text.Length > 21)
                {
                    txtNombre.Text = txtNombre.Text.Substring(0, 21);
                }

            // When the flag is set, rows without a cancellation reason get height 0.14 and rows
            // with one get 0.291. When the flag is off, the designed height is kept.
            if (_mostrarMotivoCancelacion)
            {
                if (string.IsNullOrEmpty(txtMotivoCancelacion.Text))
                {
                    this.detail.Height = 0.14f;
                }
                else
                {
                    this.detail.Height = 0.291f;
                }
            }

        }

        /// <summary>
        /// Fills the current row by hand from the _i cursor. Once _i reaches the list count, no
        /// fields are set and the cursor no longer moves.
        /// </summary>
        private void rptMovimientosCxco_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            int count = ((IList<rptVerificadorMovimientosCXCEnt>)((ActiveReport)sender).DataSource).Count;

            if (this._i < count)
            {
                rptVerificadorMovimientosCXCEnt current = ((IList<rptVerificadorMovimientosCXCEnt>)((ActiveReport)sender).DataSource)[this._i];

                // A null series becomes empty text, so series "A" with number 15 gives "A15", and
                // a null series with number 15 gives "15".
                this.txtDocumento.Text = string.Format("{0}{1}", current.DocuSerie == null ? "" : current.DocuSerie, current.DocuNumero);
                this.txtAfecta.Text = string.Format("{0}{1}", current.DocuAfectaSerie == null ? "" : current.DocuAfectaSerie, current.DocuAfectaNumero);

                this.cargoAbono = current.CargoAbono;

                // Hides the company header while the row's company equals the IdEmpresa field.
                // This handler never changes that field.
                if (this.IdEmpresa == current.IdEmpresa)
                {
                    this.groupHeaderEmpresa.Visible = false;
                }
                else
                {
                    this.groupHeaderEmpresa.Visible = true;
                }
                // The cursor moves forward only after the row has been read, so each list item is
                // fetched exactly once.
                this._i++;
            }

        }

        private void groupFooterCobrador_Format(object sender, EventArgs e)
        {
            // Totals appear only for more than one movement and only when mosCobr is set. For
            // example, 1 charge plus 0 credits gives 1, so the totals are skipped and the client
            // footer is hidden.
            if (this.countCargoCobr + this.countAbonoCobr > 1 && this.mosCobr)
            {
                this.lblTotalCobrador.Text = "Total Cobrador:";

                this.txtTotalCobradorNumAbonos.Text = this.countAbonoCobr.ToString();
                this.txtTotalCobradorNumCargos.Text = this.countCargoCobr.ToString();

                if (this.countCargoCobr == 0)
                {
                    this.lblTotalCobradorCargos.Visible = false;
                    this.txtTotalCobradorNumCargos.Visible = false;
                    this.txtTotalCobradorCargos.Visible = false;
                }
                else
                {
                    this.lblTotalCobradorCargos.Visible = true;
                    this.txtTotalCobradorNumCargos.Visible = true;
                    this.txtTotalCobradorCargos.Visible = true;
                }

                if (this.countAbonoCobr == 0)
                {
                    this.lblTotalCobradorAbonos.Visible = false;
                    this.txtTotalCobradorNumAbonos.Visible = false;
                    this.txtTotalCobradorAbonos.Visible = false;
                }
                else
                {
                    this.lblTotalCobradorAbonos.Visible = true;
                    this.txtTotalCobradorNumAbonos.Visible = true;
                    this.txtTotalCobradorAbonos.Visible = true;

                    // With the charges row hidden, the credit controls move to Y = 0 so the footer
                    // leaves no empty gap above them.
                    if (this.countCargoCobr == 0)
                    {
                        this.lblTotalCobradorAbonos.Location = new PointF(this.lblTotalCobradorAbonos.Location.X, 0f);
                        this.txtTotalCobradorNumAbonos.Location = new PointF(this.txtTotalCobradorNumAbonos.Location.X, 0f);
                        this.txtTotalCobradorAbonos.Location = new PointF(this.txtTotalCobradorAbonos.Location.X, 0f);
                    }
                }

                // Each string joins a footer's four total boxes into one signature, so two footers
                // can be compared in a single equality test.
                string FechaABC = this.txtTotalFechaAbonos.Text + this.txtTotalFechaCargos.Text + this.txtTotalFechaNumAbonos.Text + this.txtTotalFechaNumCargos.Text;
                string ClienteABC = this.txtTotalClienteAbonos.Text + this.txtTotalClienteCargos.Text + this.txtTotalClienteNumAbonos.Text + this.txtTotalClienteNumCargos.Text;
                string DoctoAfectaABC = this.txtTotalDoctoAfectaAbonos.Text + this.txtTotalDoctoAfectaCargos.Text + this.txtTotalDoctoAfectaNumAbonos.Text + this.txtTotalDoctoAfectaNumCargos.Text;
                string DocumentoABC = this.txtTotalDocumentoAbonos.Text + this.txtTotalDocumentoCargos.Text + this.txtTotalDocumentoNumAbonos.Text + this.txtTotalDocumentoNumCargos.Text;
                string ConceptoABC = this.txtTotalConceptoAbonos.Text + this.txtTotalConceptoCargos.Text + this.txtTotalConceptoNumAbonos.Text + this.txtTotalConceptoNumCargos.Text;
                string PolizaABC = this.txtTotalPolizaAbonos.Text + this.txtTotalPolizaCargos.Text + this.txtTotalPolizaNumAbonos.Text + this.txtTotalPolizaNumCargos.Text;
                string FPagoABC = this.txtTotalFPagoAbonos.Text + this.txtTotalFPagoCargos.Text + this.txtTotalFPagoNumAbonos.Text + this.txtTotalFPagoNumCargos.Text;
                string TotalCobradorABC = this.txtTotalCobradorAbonos.Text + this.txtTotalCobradorCargos.Text + this.txtTotalCobradorNumAbonos.Text + this.txtTotalCobradorNumCargos.Text;

                // If any visible footer shows exactly the collector's totals, the client footer is
                // hidden unless agrupador is one of the two listed groupings.
                if ((this.groupFooterFecha.Visible && TotalCobradorABC == FechaABC) || (this.groupFooterDoctoAfecta.Visible && TotalCobradorABC == DoctoAfectaABC) || (this.groupFooterDocumento.Visible && TotalCobradorABC == DocumentoABC) || (this.groupFooterConcepto.Visible && TotalCobradorABC == ConceptoABC) || (this.groupFooterPoliza.Visible && TotalCobradorABC == PolizaABC) || (this.groupFooterFPago.Visible && TotalCobradorABC == FPagoABC))
                {
                    if (this.agrupador != "c.Clave,mc.Fecha" && this.agrupador != "mcd.Cliente.Nombre")
                        this.groupFooterCliente.Visible = false;
                }
                else
                {
                    this.groupFooterCliente.Visible = true;
                }
            }
            else
            {
                this.groupFooterCliente.Visible = false;
            }

            // The client counters are cleared in both branches, so the next group starts counting
            // from zero.
            this.countAbonoClien = 0;
            this.countCargoClien = 0;
        }
    }
}
