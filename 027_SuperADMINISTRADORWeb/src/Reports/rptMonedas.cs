/*
 * Prints a list of currency records (Core.Moneda) with ActiveReports. On each FetchData, the
 * current row is read by index from the data source and its fields are joined into textBox11. When
 * a detail row is formatted, its DetalleReporteCompleto text is copied into the rich text box as
 * HTML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMonedas.
	/// </summary>
	public partial class rptMonedas : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Index of the next row to read. It is never reset, so one instance serves one run.
        /// </summary>
        int i = 0;
        int totalRegistros = 0;
		public rptMonedas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		
		private void rptMonedas_FetchData(object sender, FetchEventArgs eArgs)
		{
            // The count is taken on the first fetch. An empty source stays at 0 and is counted
            // again on every fetch.
            if (totalRegistros == 0)
            {
                totalRegistros = ((IList<object>)((ActiveReport)sender).DataSource).Count;                
            }
            if (i < totalRegistros)
            {
                object row = ((IList<object>)((ActiveReport)sender).DataSource)[i];
                // If Idioma's text is "1", the row shows Español; any other value shows Inglés.
                textBox11.Text = ((Core.Moneda)(row)).NombreSingular + "  " + ((Core.Moneda)(row)).NombrePlural + "  " + ((Core.Moneda)(row)).LeyendaCentavos + "  " + ((((Core.Moneda)(row)).Idioma.ToString() == "1") ? "Español" : "Inglés") + "  " + ((Core.Moneda)(row)).NumeroDecimalesRedondear;
            }
            i++;             
           
		}
        private void details_Format(object sender, System.EventArgs e)
		{
            // Clearing the box first keeps a previous row's content from showing when this row's
            // detail is null or only whitespace.
            rtDetalleReporteCompleto.Text = "";
			if (txtDetalleReporteCompleto.Text != null){
				if ((txtDetalleReporteCompleto.Text.Trim()) != ""){
					rtDetalleReporteCompleto.Html = txtDetalleReporteCompleto.Text;
				}
			}
		}
	}
}
