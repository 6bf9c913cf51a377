/*
 * Handles the formatting events of an ActiveReports income report. Footers whose totals repeat the
 * level below are hidden, and headers are shown or collapsed depending on whether a pending list
 * was supplied. FetchData walks the bound InformeIngreso list with the counter _i and sets
 * _textoDiferencia, the two difference counters and _mostrar, which detail_Format then reads for
 * the same row. The branch footer also adds its values into running sums in textBox1 to textBox3
 * before recomputing txtSubtotal3, txtIva3 and txtTotal3.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptInformeIngresos.
	/// </summary>
	public partial class rptInformeIngresos : ActiveReport
    {
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            var vista = txtNumReg2.Text + txtSubtotal2.Text + txtIva2.Text + txtTotal2.Text;
            var total = txtNumReg3.Text + txtSubtotal3.Text + txtIva3.Text + txtTotal3.Text;

            // The count, subtotal, IVA and total texts of each row are joined and compared as one
            // string, so the footer is hidden only when every displayed value matches.
            if (vista == total)
                groupFooterSucursal.Visible = false;

            // The test is on formatted text, so both values must display exactly as "0.00"; the
            // comparison controls are then hidden and the footer shrinks.
            if (textBox70.Text == "0.00" && textBox77.Text == "0.00")
            {
                label7.Visible = label10.Visible = textBox17.Visible = textBox69.Visible =
                    textBox70.Visible = txtSubtotal3.Visible = txtIva3.Visible = txtTotal3.Visible = false;
                label11.Visible = textBox74.Visible = textBox75.Visible = textBox77.Visible = false;

                groupFooterSucursal.Height = 0.325F;
            }
            else
            {
                // These values carry over between footer renders, so textBox1 to textBox3 hold
                // running sums; the casts need each Value to be a double.
                textBox1.Value = (double)textBox1.Value + (double)textBox74.Value;
                textBox2.Value = (double)textBox2.Value + (double)textBox75.Value;
                textBox3.Value = (double)textBox3.Value + (double)textBox77.Value;

                // textBox3 already includes textBox77, so subtracting it again leaves the earlier
                // sum plus textBox70, e.g. 100 before, 20 added, textBox70 = 50 gives 120 + 50 -
                // 20 = 150.
                txtTotal3.Value = (double)textBox3.Value + (double)textBox70.Value - (double)textBox77.Value;
                txtIva3.Value = (double)textBox2.Value + (double)textBox69.Value - (double)textBox75.Value;
                txtSubtotal3.Value = (double)textBox1.Value + (double)textBox17.Value - (double)textBox74.Value;
            }
        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            var total = txtNumReg3.Text + txtSubtotal3.Text + txtIva3.Text + txtTotal3.Text;
            var empresa = txtNumReg4.Text + txtSubtotal4.Text + txtIva4.Text + txtTotal4.Text;

            // As with the branch footer, the company footer is hidden when its text matches the
            // branch totals exactly.
            if (empresa == total)
                groupFooterEmpresa.Visible = false;
        }

        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            // Compares the displayed id as text against _idEmpresa and hides the header for that
            // company only.
            if (txtIdEmpresa.Text == _idEmpresa.ToString())
                groupEmpresa.Visible = false;
            else
                groupEmpresa.Visible = true;
        }

        private void groupFooterGeneral_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupGeneral_Format(object sender, EventArgs e)
        {
            // The title band appears only when _pendientes is null, and groupEtiquetas does the
            // reverse.
            if (this._pendientes == null)
            {
                groupGeneral.Height = 0.385F;
                this.txtTitulo.Text = "FACTURAS CANCELADAS Y/O PENDIENTES DE PAGO PARA CUADRAR CONTRA EL DIARIO DE VENTAS DEL DÍA";
            }
            else
            {
                this.txtTitulo.Text = "";
                groupGeneral.Height = 0F;
            }
        }

        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
            if (this._pendientes == null)
            {
                this.groupEtiquetas.Height = 0F;
            }
            else
            {
                this.groupEtiquetas.Height = 0.136F;
            }
        }

        private void rptInformeIngresos_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The cast requires DataSource to be an IList<InformeIngreso>.
            int cantidad = ((IList<InformeIngreso>)(sender as ActiveReport).DataSource).Count;
            // Once _i reaches the count no row is read, though _i still advances.
            if (this._i < cantidad)
            {

                var obj = ((IList<InformeIngreso>)(sender as ActiveReport).DataSource)[this._i];
                if (obj.EsDiferencia)
                {
                    // A payment smaller than the invoice counts as "Dif E"; an equal or larger one
                    // counts as "Dif I".
                    if (obj.ImporteAbono < obj.ImporteFactura)
                    {
                        this._textoDiferencia = "Dif E";
                        this._contDiferenciaEgreso++;
                    }
                    else
                    {
                        this._textoDiferencia = "Dif I";
                        this._contDiferenciaIngreso++;
                    }
                }
                else
                {
                    this._textoDiferencia = "";
                }
                // Difference rows hide the detail text boxes and set _mostrar to false for
                // detail_Format.
                this.OcultarControles(!obj.EsDiferencia);

            }
            this._i++;
        }

        private void OcultarControles(bool mostrar)
        {
            this._mostrar = mostrar;
            // Expects ten detail controls named txtD1 through txtD10.
            for (int i = 1; i <= 10; i++)
            {
                (this.detail.Controls["txtD" + i] as TextBox).Visible = mostrar;
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            decimal total = 0;
            // Commas are removed as thousands separators; if the text still fails to parse, all
            // formatting below is skipped, including the difference labels.
            var result = decimal.TryParse(txtTotal.Text.Replace(",", ""), out total);
            if (result)
            {
                var numero = decimal.Parse(txtTotal.Text.Replace(",", "") == "" ? "0" : txtTotal.Text.Replace(",", ""));
                // Zero or negative totals turn red and get "C" appended to txtD4.
                if (numero <= 0)
                {
                    txtTotal.ForeColor = Color.Red;
                    txtD9.ForeColor = Color.Red;
                    txtD10.ForeColor = Color.Red;
                    txtD4.Text = txtD4.Text + "C";
                }
                else
                {
                    txtTotal.ForeColor = Color.Black;
                    txtD9.ForeColor = Color.Black;
                    txtD10.ForeColor = Color.Black;
                }
                // On difference rows, txtMetodo shows that kind's running count, e.g. the third
                // "Dif E" row shows 3.
                if (!this._mostrar)
                {
                    this.txtChequera.Text = this._textoDiferencia;
                    if (this._textoDiferencia == "Dif E")
                        this.txtMetodo.Text = this._contDiferenciaEgreso.ToString();
                    else
                        this.txtMetodo.Text = this._contDiferenciaIngreso.ToString();
                }
            }     
        }

        private void rptInformeIngresos_ReportStart(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
	}
}
