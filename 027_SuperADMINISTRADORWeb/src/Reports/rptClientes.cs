/*
 * Three-level grouped listing with runtime rules: the constructor stores a company name and an
 * entity caption, and section Format handlers adjust output. The top header writes the caption
 * into its column title, the company header hides when its name matches the stored one, footers
 * hide when their count equals the inner level's, and detail rows render their text as HTML.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptClientes : DataDynamics.ActiveReports.ActiveReport
    {
        private string _nombreEmpresa;
        private string _nombreEntidad;
        public rptClientes(string nombreEmpresa, string nombreEntidad)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _nombreEntidad = nombreEntidad;
        }

        private void groupHeader2_Format(object sender, System.EventArgs e)
        {
            if (txtNombreEmpresa.Text == _nombreEmpresa)
                groupHeader2.Visible = false;
            else
                groupHeader2.Visible = true;
        }

        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            // Suppresses a repeated count, e.g. one company with 12 rows prints "12" only once.
            if (txtgf1Registros.Text == txtgf2Registros.Text)
                groupFooter1.Visible = false;
            else
                groupFooter1.Visible = true;
        }

        private void groupFooter2_Format(object sender, System.EventArgs e)
        {
            if (txtgf2Registros.Text == txtgf3Registros.Text)
                groupFooter2.Visible = false;
            else
                groupFooter2.Visible = true;
        }

        private void groupHeader1_Format(object sender, System.EventArgs e)
        {
            txtEntidad.Text = _nombreEntidad;
        }

        private void detail_Format(object sender, System.EventArgs e)
        {
            // Cleared first so a blank row doesn't keep the previous row's content.
            rtDetalleReporteCompleto.Text = "";
            if (txtDetalleReporteCompleto.Text != null)
            {
                if (txtDetalleReporteCompleto.Text.Trim() != "")
                {
                    rtDetalleReporteCompleto.Html = txtDetalleReporteCompleto.Text;
                }
            }
        }
    }
}
