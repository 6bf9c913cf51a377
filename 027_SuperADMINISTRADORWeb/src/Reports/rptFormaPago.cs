/*
 * Formats each row of a payment-terms report. On every FetchData call the handler reads the record
 * at position i from the data source list, sets the type text, and shows the payments and days
 * fields only for type 3. The counter i is declared in the designer half and advances once per
 * fetch, so it tracks the record being bound.
 */
#region

using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptFormaPago : ActiveReport
    {
        /// <summary>
        /// Cached count of the source list. It stays 0 for an empty list, so the count is re-read
        /// on each fetch and no record is indexed.
        /// </summary>
        private int totalRegistros = 0;

        public rptFormaPago()
        {
            InitializeComponent();
        }

        private void detail_Format(object sender, EventArgs e)
        {
        }

        private void rptFormaPago_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            if (totalRegistros == 0)
            {
                totalRegistros = ((IList<object>) ((ActiveReport) sender).DataSource).Count;
            }
            if (i < totalRegistros)
            {
                object current = ((IList<object>) ((ActiveReport) sender).DataSource)[i];
                // Any other key matches no case, so the previous row's text and visibility carry
                // over.
                switch (((FormaPago) current).Tipo.Clave)
                {
                    case 1:
                        txtTipo.Text = "Anticipo";
                        lblNumPagos.Visible = false;
                        txtNumPagos.Visible = false;
                        lblNumDias.Visible = false;
                        txtNumDias.Visible = false;
                        break;
                    case 2:
                        txtTipo.Text = "Contado";
                        lblNumPagos.Visible = false;
                        txtNumPagos.Visible = false;
                        lblNumDias.Visible = false;
                        txtNumDias.Visible = false;
                        break;
                    case 3:
                        txtTipo.Text = "Crédito";
                        lblNumPagos.Visible = true;
                        txtNumPagos.Visible = true;
                        lblNumDias.Visible = true;
                        txtNumDias.Visible = true;
                        break;
                }
            }
            i++;
        }
    }
}
