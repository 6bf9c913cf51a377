/*
 * Formats the per-supplier group footer of an ActiveReports balance report and shows or hides
 * numbered detail controls. The footer handler reads the document count: for exactly one document
 * with _totales set it shrinks the footer and blanks its totals, and for more than one it adds
 * labels and makes the footer taller. It then hides the overdue and to-be-due totals when they are
 * empty or zero.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for CXP.
	/// </summary>
	public partial class rptSaldosCXP_IVA : ActiveReport
	{
		private void groupFooterCliente_Format(object sender, System.EventArgs e)
		{
			if (!String.IsNullOrEmpty(this.txtTotalDocumentos.Text))
			{
				// Commas are removed before parsing, so a formatted count such as "1,234" becomes
				// 1234.
				if (Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) == 1  && _totales)
				{
					groupFooterCliente.Visible = true;
					groupFooterCliente.Height = 0.2f;
                    // Blanking these boxes also means the checks below hide txtVencidoCliente and
                    // txtVencerCliente, because empty text takes their hidden branch.
                    this.txtTotalClienteCliente.Text = string.Empty;
                    this.txtDoctosCliente.Text = string.Empty;
                    this.txtTotalDocumentos.Text = string.Empty;
                    this.txtVencidoCliente.Text = string.Empty;
                    this.textBox4.Text = string.Empty;
                    this.txtVencerCliente.Text = string.Empty;
				}
				else if (Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) > 1)
				{
					this.txtDoctosCliente.Text = "Comprobantes:";
					this.txtTotalClienteCliente.Text = "Proveedor";
					groupFooterCliente.Visible = true;
					groupFooterCliente.Height = 0.35f;
				}
				
			}
            if (!string.IsNullOrEmpty(this.txtVencidoCliente.Text))
            {
                // A zero amount such as "0.00" parses to 0 and hides the box.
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

		private void OcultarMostrarControles(int tipo, bool mostrar)
		{
			string subname = string.Empty;
			if (tipo.Equals(1))
			{
				subname = "ctrl_vencido_";
			}
			else if (tipo.Equals(2))
			{
				subname = "ctrl_vencer_";
			}
			if (!string.IsNullOrEmpty(subname))
			{
				// Checks names from prefix0 to prefix13 and skips any that are missing. A tipo
				// other than 1 or 2 leaves the prefix empty, so nothing changes.
				for (int x = 0; x <= 13; x++)
				{
					if (this.detail.Controls[subname + x.ToString()] != null)
					{
                        this.detail.Controls[subname + x.ToString()].Visible = mostrar;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
	}
}
