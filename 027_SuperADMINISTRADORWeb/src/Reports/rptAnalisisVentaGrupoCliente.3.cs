/*
 * Fills the title month labels from _parametros.FechaFin and, at each group-type header, totals
 * the data rows of that group.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptAnalisisVentaGrupoCliente : ActiveReport
    {
        private void ghTitulos_Format(object sender, EventArgs e)
        {
            txtMesActual.Value = Tools.ObtenerMesNombre(_parametros.FechaFin.Month, true);
            // A January end date shows only "ENERO"; a March end date shows "ENERO - " plus the
            // month name set just above.
            txtRangoMes.Value = (_parametros.FechaFin.Month == 1 ? "ENERO" : string.Format("ENERO - {0}", txtMesActual.Value.ToString()));
        }

        private void ghGrupoTipo_Format(object sender, EventArgs e)
        {
            var lista = (IList<dynamic>)DataSource;
            // With no data source, both totals keep whatever values they held before.
            if (lista == null) return;

            // Only rows whose GrupoTipoId equals the header's txtGrupoTipoId value are summed; no
            // matching rows gives 0.
            _totalSucursalVN =
                lista.Where(v => v.GrupoTipoId == Convert.ToInt32(txtGrupoTipoId.Value))
                    .Select(v => new { VentaNeta = Convert.ToDecimal(v.VentaNeta) })
                    .Sum(v => (decimal)v.VentaNeta);

            _totalSucursalSF =
                lista.Where(v => v.GrupoTipoId == Convert.ToInt32(txtGrupoTipoId.Value))
                    .Select(v => new { SaldoFinal = Convert.ToDecimal(v.SaldoFinal) })
                    .Sum(v => (decimal)v.SaldoFinal);
        }
    }
}
