/*
 * Lays out a report of payable balances grouped by supplier, adjusting the supplier group footer
 * and the detail-band controls at run time. The footer handler reads the footer's document count
 * to pick a compact, blanked footer or a labelled one. It then hides the overdue and due-soon
 * totals when they are empty or zero. A separate helper shows or hides a numbered family of detail
 * controls chosen by type.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptSaldosCXP.
    /// </summary>
    public partial class rptSaldosCXP : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTotalDocumentos.Text))
            {
                // Thousands separators are stripped before conversion, so "1,234" becomes 1234;
                // non-numeric text makes Convert.ToInt32 throw. A count of one with _totales set
                // blanks every footer total and shrinks the footer to 0.2. Counts above one label
                // the footer instead. Any other count leaves the footer unchanged.
                if (System.Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) == 1 && this._totales)
                {
                    this.groupFooterCliente.Visible = true;
                    this.groupFooterCliente.Height = 0.2f;
                    this.txtTotalClienteCliente.Text = "";
                    this.txtDoctosCliente.Text = "";
                    this.txtTotalDocumentos.Text = "";
                    this.txtVencidoCliente.Text = "";
                    this.textBox4.Text = "";
                    this.txtVencerCliente.Text = "";
                }
                else if (System.Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) > 1)
                {
                    this.txtDoctosCliente.Text = "Comprobantes:";
                    this.txtTotalClienteCliente.Text = "Proveedor";
                    this.groupFooterCliente.Visible = true;
                    this.groupFooterCliente.Height = 0.35f;
                }
            }

            if (!string.IsNullOrEmpty(this.txtVencidoCliente.Text))
            {
                // A blanked total from the count-of-one case arrives here empty and is hidden by
                // the else branch. Otherwise the text is parsed with the current culture, and a
                // zero amount is hidden.
                if (decimal.Parse(this.txtVencidoCliente.Text) == 0)
                {
                    this.txtVencidoCliente.Visible = false;
                }
                else
                {
                    this.txtVencidoCliente.Visible = true;
                }
            }
            else
            {
                this.txtVencidoCliente.Visible = false;
            }

            // This applies the same empty-or-zero rule to the due-soon total.
            if (!string.IsNullOrEmpty(this.txtVencerCliente.Text))
            {
                if (decimal.Parse(this.txtVencerCliente.Text) == 0)
                {
                    this.txtVencerCliente.Visible = false;
                }
                else
                {
                    this.txtVencerCliente.Visible = true;
                }
            }
            else
            {
                this.txtVencerCliente.Visible = false;
            }
        }

        /// <summary>
        /// Función que se encarga de mostrar u ocultar los controles que se necesiten de acuerdo al tipo estimación.
        /// </summary>
        /// <param name="tipo">Identificador numérico del tipo de estimación.</param>
        /// <param name="mostrar">true: visible; false: no visible.</param>
        private void OcultarMostrarControles(int tipo, bool mostrar)
        {
            string nombreControl = string.Empty;

            // Type 1 selects the overdue controls and type 2 the due-soon ones. Any other type
            // leaves the prefix empty and changes nothing.
            if (tipo.Equals(1))
            {
                nombreControl = "ctrl_vencido_";
            }
            else if (tipo.Equals(2))
            {
                nombreControl = "ctrl_vencer_";
            }

            if (!string.IsNullOrEmpty(nombreControl))
            {
                // The loop covers suffixes 0 through 13, for example "ctrl_vencido_0" to
                // "ctrl_vencido_13". Names with no matching control in the detail band are
                // skipped.
                for (int i = 0; i <= 13; i++)
                {
                    if (this.detail.Controls[nombreControl + i.ToString()] != null)
                    {
                        this.detail.Controls[nombreControl + i.ToString()].Visible = mostrar;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // The base report's dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }   
    }
}
