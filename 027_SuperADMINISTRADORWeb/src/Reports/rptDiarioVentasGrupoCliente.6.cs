/*
 * Fills the report footer's grand totals from the bound row list when the footer is formatted. It
 * hides the footer when the active group count field already equals the grand sale count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentasGrupoCliente.
    /// </summary>
    public partial class rptDiarioVentasGrupoCliente : DataDynamics.ActiveReports.ActiveReport
    {
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            var data = (IList<dynamic>)this.DataSource;
            if (data != null)
            {
                // Counts distinct VentaId values, so a sale spread over several rows counts once.
                // For example, rows with ids 5, 5 and 7 give 2.
                this.txtTotalCount.Value = data.Select(f => f.VentaId).Distinct().Count();
                this.txtTotalSubtotal.Value = data.Sum(f => (decimal)f.Subtotal);
                this.txtTotalIVA.Value = data.Sum(f => (decimal)f.IVA);
                this.txtTotalTotal.Value = data.Sum(f => (decimal)f.Total);
                this.txtTotalDescuento.Value = (this._totalDescuento / (int)this.txtTotalCount.Value);

                // _mostrarEmpresaSucursal picks the group count to compare: txtEmpresaCount when
                // set, otherwise txtComprobanteCount.
                if (this._mostrarEmpresaSucursal)
                {
                    if ((int)this.txtEmpresaCount.Value == (int)this.txtTotalCount.Value)
                    {
                        this.reportFooter1.Visible = false;
                    }
                    else
                    {
                        this.reportFooter1.Visible = true;
                    }
                }
                else
                {
                    if ((int)this.txtComprobanteCount.Value == (int)this.txtTotalCount.Value)
                    {
                        this.reportFooter1.Visible = false;
                    }
                    else
                    {
                        this.reportFooter1.Visible = true;
                    }
                }
            }
        }
    }
}
