/*
 * Decides from the report's data-source rows whether the group footer and the report footer print,
 * so totals show only when they span more than one distinct value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptListadoTraspasos : ActiveReport
    {
        private void gfEntregadoTransito_Format(object sender, System.EventArgs e)
        {
            // The data source must be a List<dynamic>, or this cast throws.
            IList<dynamic> report = (List<dynamic>)this.DataSource;
            int cantEnts = 0;

            // Ordering mode 2 counts distinct transfer companies, any other mode distinct
            // companies, among rows whose entry flag matches the current group's.
            switch (_parametros.OrdenadoPor)
            {
                case 2:

                    cantEnts = (from c in report
                                where Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso) == Convert.ToBoolean(this.txtSeHizoEntradaMercanciaTraspasoValue.Value)
                                select c.EmpresaIdTraspaso).Distinct().Count();
                    break;
                default:
                    cantEnts = (from c in report
                                where Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso) == Convert.ToBoolean(this.txtSeHizoEntradaMercanciaTraspasoValue.Value)
                                select c.EmpresaId).Distinct().Count();
                    break;
            }
            // For example, companies 3, 3 and 5 give a count of 2, so the footer prints; a single
            // company hides it.
            if (cantEnts > 1)
            {
                this.gfEntregadoTransito.Visible = true;
            }
            else
            {
                this.gfEntregadoTransito.Visible = false;
            }
        }

        private void reportFooter1_Format(object sender, System.EventArgs e)
        {
            IList<dynamic> report = (List<dynamic>)this.DataSource;
            // Counts distinct raw flag values over all rows; true and false together give 2 and
            // show the footer.
            int cantEnts = (from b in report
                        select b.SeHizoEntradaMercanciaTraspaso).Distinct().Count();
            if (cantEnts > 1)
            {
                this.reportFooter1.Visible = true;
            }
            else
            {
                this.reportFooter1.Visible = false;
            }
        }

        private void ghTitulo_Format(object sender, System.EventArgs e)
        {
        }
    }
}
