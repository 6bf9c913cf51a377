/*
 * Supplies an ActiveReports report with one data row per FetchData call, reading the row at index
 * _i from the data source list and then advancing _i and contador. For each row it sets the
 * company group header's visibility and the detail band's height from that row's fields.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Drawing.Printing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasSinCosto
    {
        private void rptVerificadorDocumentosVentas_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            int total = ((IList<object>)((ActiveReport)sender).DataSource).Count;

            // Rows are read only while _i is below the list count; once it reaches the count,
            // nothing more is read.
            if (_i < total)
            {
                var parameters = new System.Collections.ArrayList();
                dynamic data = ((IList<object>)((ActiveReport)sender).DataSource)[_i];

                    // A row whose IdEmpresa equals idEmpresa hides the group header; otherwise the
                    // header is shown unless the fourth parameter is the ninguno value.
                    if (idEmpresa == data.IdEmpresa)
                    {
                        groupEmpresa.Visible = false;
                        EmpresaVisible = true;

                    }
                    else
                    {
                        if (_parametros[3] != "ninguno ")
                        {
                            groupEmpresa.Visible = true;
                        }
                    }

                // If either field has non-blank text, the band grows to 0.28 and textBox22 is
                // shown; otherwise the band shrinks to 0.135.
                if ((data.CompraDetalleDescripcion != null && data.CompraDetalleDescripcion.ToString().Trim() != "")
                    || (data.CuentaContable != null && data.CuentaContable.ToString().Trim() != ""))
                {
                    detail.Height = 0.28f;
                    textBox22.Visible = true;
                    detalleCrece = true;
                }
                else
                {
                    detail.Height = 0.135f;
                    textBox22.Visible = false;
                    detalleCrece = false;
                }
                contador++;
                _i++;
            }
            
        }
    }
}
