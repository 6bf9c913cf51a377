/*
 * Event code for a grouped ActiveReports listing nested by company and branch, with record counts
 * and Importe and TotalKilos subtotals. The constructor builds the sections, and the two footer
 * handlers hide a count footer whose shown count matches the next inner level's.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
	
	/// <summary>
	/// Summary description for rptVerificadorComprobanteSurtidoTraspaso.
	/// </summary>
	public partial class rptVerificadorComprobanteSurtidoTraspaso : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// InitializeComponent creates every section and wires the Format handlers below.
		/// </summary>
		public rptVerificadorComprobanteSurtidoTraspaso()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		

		private void groupHeader2_Format(object sender, EventArgs e)
		{
			
		}

		private void groupFooter1_Format(object sender, EventArgs e)
		{
			// This compares formatted text. A single company with 40 records shows 40 in both
			// boxes, so the grand-total footer is hidden.
			if (this.txtgf1Registros.Text == this.txtgf2Registros.Text)
			{
				this.groupFooter1.Visible = false;
			}
			else
			{
				this.groupFooter1.Visible = true;
			}
		}

		private void groupFooter2_Format(object sender, EventArgs e)
		{
			// This hides the company footer when its count text equals the last branch count, as
			// with a company that has one branch.
			if (this.txtgf2Registros.Text == this.txtgf3Registros.Text)
			{
				this.groupFooterEmpresa.Visible = false;
			}
			else
			{
				this.groupFooterEmpresa.Visible = true;
			}
		}

		private void groupHeader1_Format(object sender, EventArgs e)
		{
			
		}

		private void detail_Format(object sender, EventArgs e)
		{
		}

		private void rptVerificadorComprobanteSurtidoTraspaso_ReportStart(object sender, EventArgs e)
		{
			
		}
	}
}
