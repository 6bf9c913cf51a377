/*
 * Computes each customer group's percentage of net sales and of final balance as its group header
 * is formatted, using the report's data source, read as a list of dynamic rows, and the branch
 * totals in _totalSucursalVN and _totalSucursalSF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptAnalisisVentaGrupoCliente : DataDynamics.ActiveReports.ActiveReport {
        private void ghGrupo_Format(object sender, System.EventArgs e) {
			IList<dynamic> objGrupo = (IList<dynamic>)this.DataSource;
            if (objGrupo != null) {
                // Sums only rows whose GrupoId equals the header's txtGrupoId value, so rows with
                // 40 and 60 give 100.
                decimal Totalvn = objGrupo.Where(v => v.GrupoId == Convert.ToInt32(txtGrupoId.Value)).Select(v => new { VentaNeta = Convert.ToDecimal(v.VentaNeta) }).Sum(v => (decimal)v.VentaNeta);
                decimal Totalsf = objGrupo.Where(v => v.GrupoId == Convert.ToInt32(txtGrupoId.Value)).Select(v => new { SaldoFinal = Convert.ToDecimal(v.SaldoFinal) }).Sum(v => (decimal)v.SaldoFinal);

                if (_totalSucursalVN > 0) {
                    // A group total of 100 against a branch total of 400 shows 25.
                    txtPorcentajeVenta.Value = ((Totalvn * 100) / _totalSucursalVN);
                } else {
                    // A zero or negative branch total leaves the cell blank instead of dividing.
                    txtPorcentajeVenta.Value = "";
                }
                if (_totalSucursalSF > 0) {
                    txtPorcentajeGlobal.Value = ((Totalsf * 100) / _totalSucursalSF);
                } else {
                    txtPorcentajeGlobal.Value = "";
                }
            }
        }

        private void gfGrupoTipo_Format(object sender, EventArgs e) {
        }

        private void gfGrupo_Format(object sender, EventArgs e) {
        }
    }
}
