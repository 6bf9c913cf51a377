/*
 * Event handlers for a daily sales report built on ActiveReports, filling in and showing or hiding
 * its group footers and report footer as they are laid out. The Format handlers build text keys by
 * joining the text of several total boxes. When a footer's key equals another level's key, that
 * footer is hidden. Each Format handler also fills a net-sales row from advance figures and shows
 * that row only when an advance subtotal is nonzero. The BeforePrint handlers write one box's
 * value as a percentage of another. FetchData and the document footer update class fields (y,
 * totalRegistros, claveTC, totalComprobante) that persist across calls during a run.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentasImp : ActiveReport
	{
		private void groupFooterSucursal_Format(object sender, EventArgs e)
		{
			// The key joins box texts with no separator, so the texts "500", "80" and "580" give
			// "50080580". Only the displayed text is compared, not the numeric values.
			string superTotalSnc = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;

			string sucTotalSnc = textBox8.Text + textBox32.Text + textBox37.Text;

			// Only the hiding direction is set here. Nothing in these handlers sets
			// groupFooterSucursal.Visible back to true, and reportFooterReport_Format later reads
			// the value this line leaves.
			if (sucTotalSnc == superTotalSnc) {
				this.groupFooterSucursal.Visible = false;
			}

			// t stays false unless the advance subtotal is both non-null and nonzero. The other
			// advance boxes are not checked; Convert.ToDecimal turns a null into 0 and throws on
			// non-numeric text. For example, 1000 invoiced plus 250 applied gives a net subtotal
			// of 1250.
			bool t = false;
			if (txtSucursalSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtSucursalSubTotalAnticipo.Value) != 0) {
					this.txtSucursalVentasNetasSubtotal.Value = Convert.ToDecimal(txtSucursalSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtSucursalSubTotalAnticipo.Value);
					this.txtSucursalVentasNetasIVA.Value = Convert.ToDecimal(txtSucursalIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtSucursalIvaAnticipo.Value);
					this.txtSucursalVentasNetasTotal.Value = Convert.ToDecimal(txtSucursalTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtSucursalTotalAnticipo.Value);
					t = true;
				}
			}

			// All three labels and nine boxes follow the same flag. When there is no advance, the
			// whole net-sales block is hidden, including any values left over from an earlier
			// group.
			lblSucursalAnticiposFacturado.Visible = t;
			lblSucursalAnticiposAplicado.Visible = t;
			lblSucursalVentasNetas.Visible = t;

			txtSucursalSubTotalAnticipoFacturado.Visible = t;
			txtSucursalSubTotalAnticipo.Visible = t;
			txtSucursalVentasNetasSubtotal.Visible = t;

			txtSucursalIvaAnticipoFacturado.Visible = t;
			txtSucursalIvaAnticipo.Visible = t;
			txtSucursalVentasNetasIVA.Visible = t;

			txtSucursalTotalAnticipoFacturado.Visible = t;
			txtSucursalTotalAnticipo.Visible = t;
			txtSucursalVentasNetasTotal.Visible = t;
		}

		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{
			// The same three keys are rebuilt here because each handler reads the boxes at its own
			// moment in the layout, not values saved by another handler.
			string suTotalSnc = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
			string sTotalSnc = textBox8.Text + textBox32.Text + textBox37.Text;
			string emTotalSnc = textBox7.Text + textBox9.Text + textBox31.Text;

			// The company footer is hidden when its key matches either the branch key or the
			// seven-box key. Like the branch footer, it is never made visible again here.
			if ((emTotalSnc == sTotalSnc) || (emTotalSnc == suTotalSnc)) {
				this.groupFooterEmpresa.Visible = false;
			}

			bool t = false;
			// This is the same advance rule as the branch footer, applied to the company boxes.
			if (txtEmpresaSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtEmpresaSubTotalAnticipo.Value) != 0) {
					this.txtEmpresaVentasNetasSubtotal.Value = Convert.ToDecimal(txtEmpresaSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtEmpresaSubTotalAnticipo.Value);
					this.txtEmpresaVentasNetasIVA.Value = Convert.ToDecimal(txtEmpresaIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtEmpresaIvaAnticipo.Value);
					this.txtEmpresaVentasNetasTotal.Value = Convert.ToDecimal(txtEmpresaTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtEmpresaTotalAnticipo.Value);
					t = true;
				}
			}

			lblEmpresaAnticiposFacturado.Visible = t;
			lblEmpresaAnticiposAplicado.Visible = t;
			lblEmpresaVentasNetas.Visible = t;

			txtEmpresaSubTotalAnticipoFacturado.Visible = t;
			txtEmpresaSubTotalAnticipo.Visible = t;
			txtEmpresaVentasNetasSubtotal.Visible = t;

			txtEmpresaIvaAnticipoFacturado.Visible = t;
			txtEmpresaIvaAnticipo.Visible = t;
			txtEmpresaVentasNetasIVA.Visible = t;

			txtEmpresaTotalAnticipoFacturado.Visible = t;
			txtEmpresaTotalAnticipo.Visible = t;
			txtEmpresaVentasNetasTotal.Visible = t;
		}

		private void rptDiarioVentas_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
		{
			// The count is read again on each fetch, and the data source is cast to
			// IList<DiarioTotalPorDia>. Any other data source type throws InvalidCastException.
			totalRegistros = ((IList<DiarioTotalPorDia>)((ActiveReport)sender).DataSource).Count;
			// y is used as the row index. The guard skips the lookup once y reaches the row count,
			// so an empty list never indexes.
			if (y < totalRegistros) {
				DiarioTotalPorDia data = ((IList<DiarioTotalPorDia>)((ActiveReport)sender).DataSource)[y];
				// The company group is suppressed whenever the fetched row's IdEmpresa equals the
				// IdEmpresa field of this report.
				if (this.IdEmpresa == data.IdEmpresa) {
					this.groupEmpresa.Visible = false;
				} else {
					this.groupEmpresa.Visible = true;
				}
			}
			// y advances on every fetch, including calls past the end of the list. It counts
			// fetches, not only the rows that were read.
			y++;

		}

		private void reportFooterReport_Format(object sender, EventArgs e)
		{
			string suTotalSnc = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
			string sTotalSnc = textBox8.Text + textBox32.Text + textBox37.Text;
			string emTotalSnc = textBox7.Text + textBox9.Text + textBox31.Text;
			// The general key has three parts, like the company and branch keys. The comparisons
			// below decide whether the general footer would repeat a total already printed.
			string general = textBox1.Text + textBox2.Text + textBox40.Text;

			if (general == emTotalSnc) {
				// A match with the company or branch key hides the general footer only while that
				// footer is still visible. These checks depend on the Visible state left by
				// groupFooterEmpresa_Format and groupFooterSucursal_Format.
				if (this.groupFooterEmpresa.Visible == true) {
					this.groupFooterGeneral.Visible = false;
				}
			}
			if (general == sTotalSnc) {
				if (this.groupFooterSucursal.Visible == true) {
					this.groupFooterGeneral.Visible = false;
				}
			}
			// A match with the seven-box key hides the general footer whatever any other footer's
			// state is.
			if (general == suTotalSnc) {
				this.groupFooterGeneral.Visible = false;
			}

			bool t = false;
			// This is the same advance rule, applied to the general totals.
			if (txtGeneralSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtGeneralSubTotalAnticipo.Value) != 0) {
					this.txtGeneralVentasNetasSubtotal.Value = Convert.ToDecimal(txtGeneralSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtGeneralSubTotalAnticipo.Value);
					this.txtGeneralVentasNetasIVA.Value = Convert.ToDecimal(txtGeneralIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtGeneralIvaAnticipo.Value);
					this.txtGeneralVentasNetasTotal.Value = Convert.ToDecimal(txtGeneralTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtGeneralTotalAnticipo.Value);
					t = true;
				}
			} 

			lblGeneralAnticiposFacturado.Visible = t;
			lblGeneralAnticiposAplicado.Visible = t;
			lblGeneralVentasNetas.Visible = t;

			txtGeneralSubTotalAnticipoFacturado.Visible = t;
			txtGeneralSubTotalAnticipo.Visible = t;
			txtGeneralVentasNetasSubtotal.Visible = t;

			txtGeneralIvaAnticipoFacturado.Visible = t;
			txtGeneralIvaAnticipo.Visible = t;
			txtGeneralVentasNetasIVA.Visible = t;

			txtGeneralTotalAnticipoFacturado.Visible = t;
			txtGeneralTotalAnticipo.Visible = t;
			txtGeneralVentasNetasTotal.Visible = t;
		}

		private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
		{
		}

		private void detail_BeforePrint(object sender, EventArgs e)
		{
		}

		private void groupFooterCliente_BeforePrint(object sender, EventArgs e)
		{

			// decimal.Parse reads the displayed text, so empty text or text with currency symbols
			// throws FormatException. The parse also follows the current culture's number format.
			if (decimal.Parse(textBox85.Text) != 0)
			{
				// For example, 250 over 1000 gives 0.25, and times 100 gives 25.00, which prints
				// as "25.00%". A zero denominator takes the fixed "0.0%" instead, which has one
				// decimal place.
				decimal varCalc = ((decimal.Parse(textBox86.Text)) / (decimal.Parse(textBox85.Text))) * 100;
				textBox94.Text = decimal.Round(varCalc, 2).ToString()+"%";
			}
			else
			{
				textBox94.Text = "0.0%";
			}
		}

		private void groupFooterCrediContado_BeforePrint(object sender, EventArgs e)
		{
			// This is the same ratio, with textBox135 over textBox134, written to textBox143.
			if (decimal.Parse(textBox134.Text) != 0)
			{
				decimal varCalc = ((decimal.Parse(textBox135.Text)) / (decimal.Parse(textBox134.Text))) * 100;
				textBox143.Text = decimal.Round(varCalc, 2).ToString()+"%";
			}
			else
			{
				textBox143.Text = "0.0%";
			}
		}

		private void groupFooterUsuarioElabora_BeforePrint(object sender, EventArgs e)
		{
			// This is the same ratio, with textBox151 over textBox150, written to textBox159.
			if (decimal.Parse(textBox150.Text) != 0)
			{
				decimal varCalc = ((decimal.Parse(textBox151.Text)) / (decimal.Parse(textBox150.Text))) * 100;
				textBox159.Text = decimal.Round(varCalc, 2).ToString()+"%";
			}
			else
			{
				textBox159.Text = "0.0%";
			}
		}

		private void groupFooterTrabajador_BeforePrint(object sender, EventArgs e)
		{
			// This is the same ratio, with textBox167 over textBox166, written to textBox175.
			if (decimal.Parse(textBox166.Text) != 0)
			{
				decimal varCalc = ((decimal.Parse(textBox167.Text)) / (decimal.Parse(textBox166.Text))) * 100;
				textBox175.Text = decimal.Round(varCalc, 2).ToString()+"%";
			}
			else
			{
				textBox175.Text = "0.0%";
			}
		}

        private void groupFooterVendedor_BeforePrint(object sender, EventArgs e)
		{
			// This is the same ratio, with textBox183 over textBox182, written to textBox191.
			if (decimal.Parse(textBox182.Text) != 0)
			{
				decimal varCalc = ((decimal.Parse(textBox183.Text)) / (decimal.Parse(textBox182.Text))) * 100;
				textBox191.Text = decimal.Round(varCalc, 2).ToString() + "%";
			}
			else
			{
				textBox191.Text = "0.0%";
			}
		}

		private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
		{
			// This is the same ratio, with textBox32 over textBox8. textBox8 and textBox32 are
			// also the first two parts of the branch key.
			if (decimal.Parse(textBox8.Text) != 0)
			{
				decimal varCalc = ((decimal.Parse(textBox32.Text)) / (decimal.Parse(textBox8.Text))) * 100;
				textBox65.Text = decimal.Round(varCalc, 2).ToString()+"%";
			}
			else
			{
				textBox65.Text = "0.0%";
			}
		}

		private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
		{
			// This is the same ratio, with textBox9 over textBox7. These are also the first two
			// parts of the company key.
			if (decimal.Parse(textBox7.Text) != 0)
			{
				decimal varCalc = ((decimal.Parse(textBox9.Text)) / (decimal.Parse(textBox7.Text))) * 100;
				textBox75.Text = decimal.Round(varCalc, 2).ToString()+"%";
			}
			else
			{
				textBox75.Text = "0.0%";
			}
		}

		private void reportFooterGeneral_BeforePrint(object sender, EventArgs e)
		{
			// This is the same ratio, with textBox2 over textBox1, the first two parts of the
			// general key.
			if (decimal.Parse(textBox1.Text) != 0)
			{
				decimal varCalc = ((decimal.Parse(textBox2.Text)) / (decimal.Parse(textBox1.Text))) * 100;
				textBox70.Text = decimal.Round(varCalc, 2).ToString()+"%";
			}
			else
			{
				textBox70.Text = "0.0%";
			}
		}

		private void groupFooterDocumento_AfterPrint(object sender, EventArgs e)
		{
			// This runs after the footer has printed, so it changes visibility for the footers
			// that follow. The check is on the exact text "1", and nothing here restores Visible
			// to true.
			if (this.txtRegistrosDoc.Text == "1")
			{
				this.groupFooterDocumento.Visible = false;
			}
		}

		private void groupFooter1_Format(object sender, EventArgs e)
		{

		}

		private void groupFooterDocumento_Format(object sender, EventArgs e)
		{
			// The current key value is copied into claveTC each time a document footer is
			// formatted.
			claveTC = claveTCAct;

			// The footer's record count is added to the running total. int.Parse throws if the
			// text is empty or not a whole number.
			totalComprobante = totalComprobante + int.Parse(this.txtRegistrosDoc.Text);

			// When textBox10 is nonzero, three percentages share it as denominator. For example,
			// 45 over 90 gives "50.00%".
			if (decimal.Parse(textBox10.Text) != 0) {
				decimal varCalc = ((decimal.Parse(textBox45.Text)) / (decimal.Parse(textBox10.Text))) * 100;
				decimal varCalc2 = ((decimal.Parse(textBox27.Text)) / (decimal.Parse(textBox10.Text))) * 100;
				decimal varCalc3 = ((decimal.Parse(textBox29.Text)) / (decimal.Parse(textBox10.Text))) * 100;

				textBox58.Text = decimal.Round(varCalc, 2).ToString()+"%";
				textBox61.Text = decimal.Round(varCalc2, 2).ToString()+"%";
				textBox28.Text = decimal.Round(varCalc3, 2).ToString() + "%";
			}
			else {
				// In the zero branch the boxes set to "0.0%" are textBox57, textBox58 and
				// textBox59. textBox61 and textBox28 keep whatever text they already had.
				textBox57.Text = "0.0%";
				textBox58.Text = "0.0%";
				textBox59.Text = "0.0%";
			}

			bool t = false;
			// This is the same advance rule, applied to the document totals.
			if (txtDocumentoSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtDocumentoSubTotalAnticipo.Value) != 0) {
					this.txtDocumentoVentasNetasSubtotal.Value = Convert.ToDecimal(txtDocumentoSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtDocumentoSubTotalAnticipo.Value);
					this.txtDocumentoVentasNetasIVA.Value = Convert.ToDecimal(txtDocumentoIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtDocumentoIvaAnticipo.Value);
					this.txtDocumentoVentasNetasTotal.Value = Convert.ToDecimal(txtDocumentoTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtDocumentoTotalAnticipo.Value);
					t = true;
				}
			}

			lblDocumentoAnticiposFacturado.Visible = t;
			lblDocumentoAnticiposAplicado.Visible = t;
			lblDocumentoVentasNetas.Visible = t;

			txtDocumentoSubTotalAnticipoFacturado.Visible = t;
			txtDocumentoSubTotalAnticipo.Visible = t;
			txtDocumentoVentasNetasSubtotal.Visible = t;

			txtDocumentoIvaAnticipoFacturado.Visible = t;
			txtDocumentoIvaAnticipo.Visible = t;
			txtDocumentoVentasNetasIVA.Visible = t;

			txtDocumentoTotalAnticipoFacturado.Visible = t;
			txtDocumentoTotalAnticipo.Visible = t;
			txtDocumentoVentasNetasTotal.Visible = t;
		}

		private void groupFooterCrediContado_Format(object sender, EventArgs e)
		{
			// This footer has no key comparison and only applies the advance rule. Its boxes are
			// also the reference key read by the worker, seller and user footers below.
			bool t = false;
			if (txtCreditoContadoSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtCreditoContadoSubTotalAnticipo.Value) != 0) {
					this.txtCreditoContadoSubtotal.Value = Convert.ToDecimal(txtCreditoContadoSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtCreditoContadoSubTotalAnticipo.Value);
					this.txtCreditoContadoIVA.Value = Convert.ToDecimal(txtCreditoContadoIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtCreditoContadoIvaAnticipo.Value);
					this.txtCreditoContadoTotal.Value = Convert.ToDecimal(txtCreditoContadoTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtCreditoContadoTotalAnticipo.Value);
					t = true;
				}
			}

			lblCreditoContadoAnticiposFacturado.Visible = t;
			lblCreditoContadoAnticiposAplicado.Visible = t;
			lblCreditoContadoVentasNetas.Visible = t;

			txtCreditoContadoSubTotalAnticipoFacturado.Visible = t;
			txtCreditoContadoSubTotalAnticipo.Visible = t;
			txtCreditoContadoSubtotal.Visible = t;

			txtCreditoContadoIvaAnticipoFacturado.Visible = t;
			txtCreditoContadoIvaAnticipo.Visible = t;
			txtCreditoContadoIVA.Visible = t;

			txtCreditoContadoTotalAnticipoFacturado.Visible = t;
			txtCreditoContadoTotalAnticipo.Visible = t;
			txtCreditoContadoTotal.Visible = t;
		}

		private void groupFooterTrabajador_Format(object sender, EventArgs e)
		{
			// The hiding check runs only when agrupadosDespues is exactly "4". The worker key is
			// compared with the credit/cash key built from textBox134, textBox135 and textBox140.
			if (agrupadosDespues == "4") {
				string traTotalSnc = textBox166.Text + textBox167.Text + textBox172.Text;
				string cTotalSnc = textBox134.Text + textBox135.Text + textBox140.Text;

				// Both directions are set, so each worker group decides again instead of keeping
				// an earlier hidden state. For other values of agrupadosDespues, the current
				// visibility is left unchanged.
				if (cTotalSnc == traTotalSnc) {
					this.groupFooterTrabajador.Visible = false;
				} else {
					this.groupFooterTrabajador.Visible = true;
				}

			}
			bool t = false;
			// This is the same advance rule, applied to the worker totals.
			if (txtTrabajadorSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtTrabajadorSubTotalAnticipo.Value) != 0) {
					this.txtTrabajadorVentasNetasSubtotal.Value = Convert.ToDecimal(txtTrabajadorSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtTrabajadorSubTotalAnticipo.Value);
					this.txtTrabajadorVentasNetasIVA.Value = Convert.ToDecimal(txtTrabajadorIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtTrabajadorIvaAnticipo.Value);
					this.txtTrabajadorVentasNetasTotal.Value = Convert.ToDecimal(txtTrabajadorTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtTrabajadorTotalAnticipo.Value);
					t = true;
				}
			}

			lblTrabajadorAnticiposFacturado.Visible = t;
			lblTrabajadorAnticiposAplicado.Visible = t;
			lblTrabajadorVentasNetas.Visible = t;

			txtTrabajadorSubTotalAnticipoFacturado.Visible = t;
			txtTrabajadorSubTotalAnticipo.Visible = t;
			txtTrabajadorVentasNetasSubtotal.Visible = t;

			txtTrabajadorIvaAnticipoFacturado.Visible = t;
			txtTrabajadorIvaAnticipo.Visible = t;
			txtTrabajadorVentasNetasIVA.Visible = t;

			txtTrabajadorTotalAnticipoFacturado.Visible = t;
			txtTrabajadorTotalAnticipo.Visible = t;
			txtTrabajadorVentasNetasTotal.Visible = t;
		}

		private void groupFooterVendedor_Format(object sender, EventArgs e)
		{
			// The check runs only when agrupadosDespues is "3". The seller key is compared with
			// the same credit/cash key.
			if (agrupadosDespues == "3") {
				string vTotalSnc = textBox182.Text + textBox183.Text + textBox188.Text;
				string cTotalSnc = textBox134.Text + textBox135.Text + textBox140.Text;

				// As with the worker footer, a mismatch makes the seller footer visible again.
				if (cTotalSnc == vTotalSnc) {
					this.groupFooterVendedor.Visible = false;
				} else {
					this.groupFooterVendedor.Visible = true;
				}
			}

			bool t = false;
			// This is the same advance rule, applied to the seller totals.
			if (txtVendedorSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtVendedorSubTotalAnticipo.Value) != 0) {
					this.txtVendedorVentasNetasSubtotal.Value = Convert.ToDecimal(txtVendedorSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtVendedorSubTotalAnticipo.Value);
					this.txtVendedorVentasNetasIVA.Value = Convert.ToDecimal(txtVendedorIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtVendedorIvaAnticipo.Value);
					this.txtVendedorVentasNetasTotal.Value = Convert.ToDecimal(txtVendedorTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtVendedorTotalAnticipo.Value);
					t = true;
				}
			}

			lblVendedorAnticiposFacturado.Visible = t;
			lblVendedorAnticiposAplicado.Visible = t;
			lblVendedorVentasNetas.Visible = t;

			txtVendedorSubTotalAnticipoFacturado.Visible = t;
			txtVendedorSubTotalAnticipo.Visible = t;
			txtVendedorVentasNetasSubtotal.Visible = t;

			txtVendedorIvaAnticipoFacturado.Visible = t;
			txtVendedorIvaAnticipo.Visible = t;
			txtVendedorVentasNetasIVA.Visible = t;

			txtVendedorTotalAnticipoFacturado.Visible = t;
			txtVendedorTotalAnticipo.Visible = t;
			txtVendedorVentasNetasTotal.Visible = t;
		}

		private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
		{
			// The check runs only when agrupadosDespues is "5". The user key from textBox150,
			// textBox151 and textBox156 is compared with the credit/cash key.
			if (agrupadosDespues == "5") {
				string cTotalSnc = textBox150.Text + textBox151.Text + textBox156.Text;
				string cTotSnc = textBox134.Text + textBox135.Text + textBox140.Text;

				if (cTotSnc == cTotalSnc) {
					this.groupFooterUsuarioElabora.Visible = false;
				} else {
					this.groupFooterUsuarioElabora.Visible = true;
				}
			}

			bool t = false;
			// This is the same advance rule, applied to the user totals, whose boxes are named
			// with Usuario.
			if (txtUsuarioSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtUsuarioSubTotalAnticipo.Value) != 0) {
					this.txtUsuarioVentasNetasSubtotal.Value = Convert.ToDecimal(txtUsuarioSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtUsuarioSubTotalAnticipo.Value);
					this.txtUsuarioVentasNetasIVA.Value = Convert.ToDecimal(txtUsuarioIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtUsuarioIvaAnticipo.Value);
					this.txtUsuarioVentasNetasTotal.Value = Convert.ToDecimal(txtUsuarioTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtUsuarioTotalAnticipo.Value);
					t = true;
				}
			}

			lblUsuarioAnticiposFacturado.Visible = t;
			lblUsuarioAnticiposAplicado.Visible = t;
			lblUsuarioVentasNetas.Visible = t;

			txtUsuarioSubTotalAnticipoFacturado.Visible = t;
			txtUsuarioSubTotalAnticipo.Visible = t;
			txtUsuarioVentasNetasSubtotal.Visible = t;

			txtUsuarioIvaAnticipoFacturado.Visible = t;
			txtUsuarioIvaAnticipo.Visible = t;
			txtUsuarioVentasNetasIVA.Visible = t;

			txtUsuarioTotalAnticipoFacturado.Visible = t;
			txtUsuarioTotalAnticipo.Visible = t;
			txtUsuarioVentasNetasTotal.Visible = t;
		}

		private void groupFooterPorDia_Format(object sender, EventArgs e)
		{
			// The per-day footer has no key comparison and only applies the advance rule. Its
			// labels are named AnticipoFacturado and AnticipoAplicado, in the singular.
			bool t = false;
			if (txtPorDiaSubTotalAnticipo.Value != null) {
				if (Convert.ToDecimal(txtPorDiaSubTotalAnticipo.Value) != 0) {
					this.txtPorDiaVentasNetasSubtotal.Value = Convert.ToDecimal(txtPorDiaSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtPorDiaSubTotalAnticipo.Value);
					this.txtPorDiaVentasNetasIVA.Value = Convert.ToDecimal(txtPorDiaIvaAnticipoFacturado.Value) + Convert.ToDecimal(txtPorDiaIvaAnticipo.Value);
					this.txtPorDiaVentasNetasTotal.Value = Convert.ToDecimal(txtPorDiaTotalAnticipoFacturado.Value) + Convert.ToDecimal(txtPorDiaTotalAnticipo.Value);
					t = true;
				}
			}

			lblPorDiaAnticipoFacturado.Visible = t;
			lblPorDiaAnticipoAplicado.Visible = t;
			lblPorDiaVentasNetas.Visible = t;

			txtPorDiaSubTotalAnticipoFacturado.Visible = t;
			txtPorDiaSubTotalAnticipo.Visible = t;
			txtPorDiaVentasNetasSubtotal.Visible = t;

			txtPorDiaIvaAnticipoFacturado.Visible = t;
			txtPorDiaIvaAnticipo.Visible = t;
			txtPorDiaVentasNetasIVA.Visible = t;

			txtPorDiaTotalAnticipoFacturado.Visible = t;
			txtPorDiaTotalAnticipo.Visible = t;
			txtPorDiaVentasNetasTotal.Visible = t;
		}

	}
}
