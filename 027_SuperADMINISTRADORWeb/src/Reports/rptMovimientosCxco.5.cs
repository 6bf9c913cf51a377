/*
 * Event handlers that fill a report of movement rows and decide which of its sections and totals
 * appear. FetchData reads the next row from the IList data source at index _i, fills the document
 * text boxes, stores the row's cargoAbono flag and toggles the company header. detail_Format runs
 * after it and uses that flag to bump one counter pair per grouping level. The Cobrador group
 * footer turns its counters into totals and decides whether the Cliente footer is shown. The
 * report footer then adds up abono amounts per chequera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosCxco.
	/// </summary>
	public partial class rptMovimientosCxco : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Detail_s the format.
        /// </summary>
        /// <param name="sender">The sender object who invoked the event.</param>
        /// <param name="e">Event variable.</param>
		private void detail_Format(object sender, EventArgs e)
		{
            // cargoAbono was set by FetchData for the row being formatted. "A" bumps every abono
            // counter, one for each grouping level, so each footer can read the count for its own
            // level.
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
            
            // A flag other than "A" or "C" leaves every counter unchanged.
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

            if (txtNombre.Text != null)
            {
                // Only names longer than 21 characters are trimmed. A 30-character name keeps its
                // first 21 characters; a null Text is skipped by the check above.
                if (txtNombre.Text.Length > 21)
                {
                    txtNombre.Text = txtNombre.Text.Substring(0, 21);
                }
            }

            // When the option is on, the detail band grows from .14 to .291 only if a cancellation
            // reason exists, which leaves room for it under the row.
            if (_mostrarMotivoCancelacion)
            {
                if (String.IsNullOrEmpty(txtMotivoCancelacion.Text))
                {
                    detail.Height = .14f;
                }
                else
                    detail.Height = .291f;
            }
			
		}

        /// <summary>
        /// Groups the footer cobrador_ format.
        /// </summary>
        /// <param name="sender">The sender object who invoked the event.</param>
        /// <param name="e">Event variable.</param>
        private void groupFooterCobrador_Format(object sender, EventArgs e)
        {
            // Totals are filled only when the cobrador group has more than one movement and
            // mosCobr is set. Otherwise the else branch hides the Cliente footer.
            if ((countCargoCobr  + countAbonoCobr)>1 && mosCobr)
            {
                lblTotalCobrador.Text = "Total Cobrador:";
                txtTotalCobradorNumAbonos.Text = countAbonoCobr.ToString();
                txtTotalCobradorNumCargos.Text = countCargoCobr.ToString();

                // A column with a zero count is hidden entirely rather than showing a zero total.
                if (countCargoCobr == 0)
                {
                    lblTotalCobradorCargos.Visible = false;
                    txtTotalCobradorNumCargos.Visible = false;
                    txtTotalCobradorCargos.Visible = false;
                }
                else
                {
                    lblTotalCobradorCargos.Visible = true;
                    txtTotalCobradorNumCargos.Visible = true;
                    txtTotalCobradorCargos.Visible = true;
                }

                if (countAbonoCobr == 0)
                {
                    lblTotalCobradorAbonos.Visible = false;
                    txtTotalCobradorNumAbonos.Visible = false;
                    txtTotalCobradorAbonos.Visible = false;
                }
                else
                {
                    lblTotalCobradorAbonos.Visible = true;
                    txtTotalCobradorNumAbonos.Visible = true;
                    txtTotalCobradorAbonos.Visible = true;
                    // With no cargos, the abono controls are moved up to Y = 0 so the footer does
                    // not open with a blank row.
                    if (countCargoCobr == 0)
                    {
                        lblTotalCobradorAbonos.Location = new PointF(lblTotalCobradorAbonos.Location.X, 0);
                        txtTotalCobradorNumAbonos.Location = new PointF(txtTotalCobradorNumAbonos.Location.X, 0);
                        txtTotalCobradorAbonos.Location = new PointF(txtTotalCobradorAbonos.Location.X, 0);
                    }
                }

                // Each footer's four total boxes are joined into one string, so two footers with
                // identical totals give identical strings.
                string fechaF =  txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text;
                string clienF =  txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text;
                string doctoAfectaF =  txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text;
                string docF =  txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                string conceptoF =  txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;
                string polizaF =  txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text;
                string fPagoF =  txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text;
                string cobrF =  txtTotalCobradorAbonos.Text + txtTotalCobradorCargos.Text + txtTotalCobradorNumAbonos.Text + txtTotalCobradorNumCargos.Text;
                    
                // If the cobrador totals match the totals of any visible inner footer, the Cliente
                // footer would repeat the same numbers. It is then hidden, unless agrupador is one
                // of the two orderings listed below. For example, a cobrador whose only date group
                // holds all its movements produces the same strings for both footers.
                if ((this.groupFooterFecha.Visible && cobrF == fechaF) || (this.groupFooterDoctoAfecta.Visible && cobrF == doctoAfectaF) || (this.groupFooterDocumento.Visible && cobrF == docF) || (this.groupFooterConcepto.Visible && cobrF == conceptoF) || (this.groupFooterPoliza.Visible && cobrF == polizaF) || (this.groupFooterFPago.Visible && cobrF == fPagoF))
                {
                    if (agrupador != "c.Clave,mc.Fecha" && agrupador != "mcd.Cliente.Nombre")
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
            // The Cliente counters restart after every cobrador footer, so the next group counts
            // from zero.
            countAbonoClien = 0;
            countCargoClien = 0;
        }

        /// <summary>
        /// Rpts the verificador movimientos CXC_ fetch data.
        /// </summary>
        /// <param name="sender">The sender object who invoked the event.</param>
        /// <param name="eArgs">Event variable.</param>
        private void rptMovimientosCxco_FetchData(object sender, FetchEventArgs eArgs)
        {
            // FetchData is called once per row. _i is the shared cursor into the list, and once it
            // reaches the list count this handler sets nothing.
            int  i = ((IList<rptVerificadorMovimientosCXCEnt>)((ActiveReport)sender).DataSource).Count;
            
            if (_i < i)
            {
                
                // The current row. Its values must be copied into the controls here, before
                // detail_Format runs for it.
                rptVerificadorMovimientosCXCEnt rpt = ((IList<rptVerificadorMovimientosCXCEnt>)((ActiveReport)sender).DataSource)[_i];
                // A null serie becomes empty, so serie "A" with number 15 prints "A15", and a null
                // serie with number 15 prints "15".
                txtDocumento.Text = string.Format("{0}{1}", rpt.DocuSerie == null ? "" : rpt.DocuSerie, rpt.DocuNumero);
                txtDocumentoOrigina.Text = string.Format("{0}", rpt.SerieFolioOrigina == null ? "" : rpt.SerieFolioOrigina);
                
                txtAfecta.Text = string.Format("{0}{1}", rpt.DocuAfectaSerie == null ? "" : rpt.DocuAfectaSerie, rpt.DocuAfectaNumero);

                cargoAbono = rpt.CargoAbono;
                // The company header is hidden when the row's IdEmpresa equals the IdEmpresa
                // field, and shown otherwise.
                if (IdEmpresa == rpt.IdEmpresa)
                {
                    groupHeaderEmpresa.Visible = false;
                }
                else
                {
                    groupHeaderEmpresa.Visible = true;
                }                
                // The cursor advances only after the row is used, so the next call reads the
                // following row.
                _i++;
            }
        }

        /// <summary>
        /// Reports the footer resumen_ format.
        /// </summary>
        /// <param name="sender">The sender object who invoked the event.</param>
        /// <param name="e">Event variable.</param>
        private void reportFooterResumen_Format(object sender, EventArgs e)
        {
            // The cast requires DataSource to be a List of rptVerificadorMovimientosCXCEnt; any
            // other type throws here.
            IList<rptVerificadorMovimientosCXCEnt> lista = (List<rptVerificadorMovimientosCXCEnt>)this.DataSource;

            //Agrupar abonos por chequera, omitiendo movimientos sin chequera.
            lista = lista.Where(P => !string.IsNullOrEmpty(P.ChequeraNombre)).
                GroupBy(P => P.ChequeraNombre).
                Select(P => new rptVerificadorMovimientosCXCEnt { ChequeraNombre = P.First().ChequeraNombre, ImporteAbono = P.Sum(cl => cl.ImporteAbono) }).ToList().Cast<rptVerificadorMovimientosCXCEnt>().ToList();

            // Each chequera appends one line to both boxes, so names and amounts stay aligned line
            // by line. For example, two rows for chequera X with 100 and 1234.5 give "X:" and
            // "1,334.50".
            foreach (rptVerificadorMovimientosCXCEnt cv in lista)
            {
                txtChequera.Text = txtChequera.Text + cv.ChequeraNombre + ":\n";
                txtImporteChequera.Text = txtImporteChequera.Text + cv.ImporteAbono.ToString("#,##0.00") + "\n";
            }
        }
    }
}
