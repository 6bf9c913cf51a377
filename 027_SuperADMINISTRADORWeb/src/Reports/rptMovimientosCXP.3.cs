/*
 * Formats the detail rows and two group footers of a movements report whose rows are marked "C"
 * (cargo) or "A" (abono). detail_Format runs for each row: it builds short display codes for the
 * poliza, the document and the affected document, trims the name, and adds one to a set of
 * per-level abono or cargo counters when the row's amount is not zero. Each footer's Format
 * handler then reads its own pair of counters. It decides whether to show that level's subtotal,
 * and it resets the pair so the next group starts from zero. Each footer relies on the detail rows
 * of its group having been formatted before it.
 */
using System;
using System.Reflection.Emit;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptMovimientosCxp : DataDynamics.ActiveReports.ActiveReport {

		/// <summary>
		/// Shows the document subtotal only when the group has more than one counted movement and
		/// the mosDoc flag is set. For example, one abono and no cargos gives a sum of 1, so the
		/// footer is hidden.
		/// </summary>
		private void groupFooterDocumento_Format(object sender, EventArgs e)
		{
            if (countCargoDoc + countAbonoDoc > 1 && mosDoc)
            {
                this.lblTotalDocumento.Text = "Total Documento:";
                this.txtTotalDocumentoNumAbonos.Text = countAbonoDoc.ToString();
                this.txtTotalDocumentoNumCargos.Text = countCargoDoc.ToString();
                // The cargo and abono rows are hidden independently, so a group with only one kind
                // shows just that row.
                if (countCargoDoc == 0)
                {
                    this.lblTotalDocumentoCargos.Visible = false;
                    this.txtTotalDocumentoNumCargos.Visible = false;
                    this.txtTotalDocumentoCargos.Visible = false;
                }
                else
                {
                    this.lblTotalDocumentoCargos.Visible = true;
                    this.txtTotalDocumentoNumCargos.Visible = true;
                    this.txtTotalDocumentoCargos.Visible = true;
                }
                if (countAbonoDoc == 0)
                {
                    this.lblTotalDocumentoAbonos.Visible = false;
                    this.txtTotalDocumentoNumAbonos.Visible = false;
                    this.txtTotalDocumentoAbonos.Visible = false;
                }
                else
                {
                    this.lblTotalDocumentoAbonos.Visible = true;
                    this.txtTotalDocumentoNumAbonos.Visible = true;
                    this.txtTotalDocumentoAbonos.Visible = true;
                    // With no cargo row shown, the abono controls are moved to Y = 0 so the footer
                    // has no blank gap above them. Nothing here moves them back for later groups.
                    if (countCargoDoc == 0)
                    {
                        this.lblTotalDocumentoAbonos.Location = new System.Drawing.PointF(this.lblTotalDocumentoAbonos.Location.X, 0);
                        this.txtTotalDocumentoNumAbonos.Location = new System.Drawing.PointF(this.txtTotalDocumentoNumAbonos.Location.X, 0);
                        this.txtTotalDocumentoAbonos.Location = new System.Drawing.PointF(this.txtTotalDocumentoAbonos.Location.X, 0);
                    }
                }
                this.groupFooterDocumento.Visible = true;
            }
            else
            {
                this.groupFooterDocumento.Visible = false;
            }
            // The counters are reset whether or not the footer was shown, so counts never carry
            // into the next document group.
            countAbonoDoc = 0;
            countCargoDoc = 0;
		}

		/// <summary>
		/// Same rules as the document footer, applied to the forma de pago level with its own
		/// counters and the mosFormaPago flag.
		/// </summary>
		private void groupFooterFPago_Format(object sender, EventArgs e)
		{
            if (countAbonoForma + countCargoForma > 1 && mosFormaPago)
            {
                this.lblTotalFPago.Text = "Total Forma de Pago:";
                this.txtTotalFPagoNumAbonos.Text = countAbonoForma.ToString();
                this.txtTotalFPagoNumCargos.Text = countCargoForma.ToString();
                if (countCargoForma == 0)
                {
                    this.lblTotalFPagoCargos.Visible = false;
                    this.txtTotalFPagoNumCargos.Visible = false;
                    this.txtTotalFPagoCargos.Visible = false;
                }
                else
                {
                    this.lblTotalFPagoCargos.Visible = true;
                    this.txtTotalFPagoNumCargos.Visible = true;
                    this.txtTotalFPagoCargos.Visible = true;
                }
                if (countAbonoForma == 0)
                {
                    this.lblTotalFPagoAbonos.Visible = false;
                    this.txtTotalFPagoNumAbonos.Visible = false;
                    this.txtTotalFPagoAbonos.Visible = false;
                }
                else
                {
                    this.lblTotalFPagoAbonos.Visible = true;
                    this.txtTotalFPagoNumAbonos.Visible = true;
                    this.txtTotalFPagoAbonos.Visible = true;
                    if (countCargoForma == 0)
                    {
                        this.lblTotalFPagoAbonos.Location = new System.Drawing.PointF(this.lblTotalFPagoAbonos.Location.X, 0);
                        this.txtTotalFPagoNumAbonos.Location = new System.Drawing.PointF(this.txtTotalFPagoNumAbonos.Location.X, 0);
                        this.txtTotalFPagoAbonos.Location = new System.Drawing.PointF(this.txtTotalFPagoAbonos.Location.X, 0);
                    }
                }
                this.groupFooterFPago.Visible = true;
            }
            else
            {
                this.groupFooterFPago.Visible = false;
            }
            // Resetting here keeps each forma de pago group's counts separate from the next
            // group's.
            countAbonoForma = 0;
            countCargoForma = 0;
		}

		private void detail_Format(object sender, EventArgs e)
		{
            // An empty clave leaves txtPoliza unchanged. A non-numeric clave makes Convert.ToInt32
            // throw.
            if (this.txtPolizaClave.Text != null)
            {
                if (this.txtPolizaClave.Text != "")
                {
                    int polClave = Convert.ToInt32(this.txtPolizaClave.Text);
                    // The pattern pads to at least five digits, so tipo "D" with clave 42 gives
                    // "D00042".
                    this.txtPoliza.Text = this.txtPolizaTipo.Text + string.Format("{0:0000#}", polClave);
                }
            }
            // Cleared first because the serie and numero parts below are appended to it.
            this.txtDocumento.Text = "";
            if (this.txtDocumentoSerie.Text != null)
            {
                // The serie is cut to its first three characters, so "ABCD" becomes "ABC".
                if (this.txtDocumentoSerie.Text.Length > 3)
                {
                    this.txtDocumento.Text = this.txtDocumentoSerie.Text.Substring(0, 3);
                }
                else
                {
                    this.txtDocumento.Text = this.txtDocumentoSerie.Text;
                }
            }
            if (this.txtDocumentoNumero.Text != null)
            {
                // The argument is a string, so the numeric pattern has no effect and the text is
                // used as it is. Only the cut to seven characters applies: "12345678" gives
                // "1234567", making "ABC1234567" with the serie above.
                if (this.txtDocumentoNumero.Text.ToString().Length > 7)
                {
                    this.txtDocumento.Text += string.Format("{0:000000#}", this.txtDocumentoNumero.Text).Substring(0, 7);
                }
                else
                {
                    this.txtDocumento.Text += string.Format("{0:000000#}", this.txtDocumentoNumero.Text);
                }
            }
            if (this.txtDoctoAfectaSerie.Text != null)
            {
                // Assigning the serie replaces any earlier text, and the numero below is appended
                // to it, the same way as for the document code.
                if (this.txtDoctoAfectaSerie.Text.Length > 3)
                {
                    this.txtDoctoAfecta.Text = this.txtDoctoAfectaSerie.Text.Substring(0, 3);
                }
                else
                {
                    this.txtDoctoAfecta.Text = this.txtDoctoAfectaSerie.Text;
                }
            }
            if (this.txtDoctoAfectaNumero.Text != null)
            {
                if (this.txtDoctoAfectaNumero.Text.ToString().Length > 7)
                {
                    this.txtDoctoAfecta.Text += string.Format("{0:000000#}", this.txtDoctoAfectaNumero.Text).Substring(0, 7);
                }
                else
                {
                    this.txtDoctoAfecta.Text += string.Format("{0:000000#}", this.txtDoctoAfectaNumero.Text);
                }
            }
            if (this.txtNombre.Text != null)
            {
                // Names longer than 28 characters are cut to 28, to fit the column.
                if (this.txtNombre.Text.Length > 28)
                {
                    this.txtNombre.Text = this.txtNombre.Text.Substring(0, 28);
                }
            }
            // Every grouping level has its own counter, incremented together here, so each footer
            // can count the movements within its own range.
            if (this.txtCargoAbono.Text == "A")
            {
                // The amount is compared as text, so only a value formatted exactly as "0.00"
                // counts as zero and skips the counters.
                if (this.txtImporteAbono.Text != "0.00")
                {
                    this.countAbonoForma++;
                    this.countAbonoEmp++;
                    this.countAbonoSuc++;
                    this.countAbonoCuen++;
                    this.countAbonoClien++;
                    this.countAbonoPoli++;
                    this.countAbonoFecha++;
                    this.countAbonoDocAfec++;
                    this.countAbonoCon++;
                }
            }
            if (this.txtCargoAbono.Text == "C")
            {
                // Cargo rows are counted the same way, using the cargo amount field.
                if (this.txtImporteCargo.Text != "0.00")
                {
                    this.countCargoForma++;
                    this.countCargoEmp++;
                    this.countCargoSuc++;
                    this.countCargoCuen++;
                    this.countCargoClien++;
                    this.countCargoPoli++;
                    this.countCargoFecha++;
                    this.countCargoDocAfec++;
                    this.countCargoCon++;
                }
            }
		}

        /// <summary>
        /// No extra resources are released here, so disposal is handled by the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

	}
}
