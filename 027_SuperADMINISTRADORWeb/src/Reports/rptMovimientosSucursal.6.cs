/*
 * Shows the per-type group footer, labelled with a total, only when the bound rows hold more than
 * one entry for the current type, branch and date and the Contenido parameter equals 2.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosSucursal : ActiveReport
    {
        private void gfTipo_Format(object sender, EventArgs e) {
            IList<dynamic> lst = (List<dynamic>)this.DataSource;
            // With no data source, the footer keeps its current visibility.
            if (lst != null) {
                this.txtTotalTipo.Value = "Total " + this.txtTipo.Text;
                // Matches rows against the current group's values held in txtTipoValue,
                // txtSucursalId and txtFecha.
                int count = lst.Where(i => i.Tipo == (int)this.txtTipoValue.Value && i.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value) && i.Fecha == (DateTime)this.txtFecha.Value).Count();
                if (count > 1 && _rptParametros.Contenido == 2) {
                    this.gfTipo.Visible = true;
                } else {
                    this.gfTipo.Visible = false;
                }
            }
        }
    }
}
