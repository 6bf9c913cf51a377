/*
 * Totals twelve numbered importe columns across a list of objects into matching text boxes of a
 * report section, with two section format handlers left empty.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Web;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptBalanceAnual : ActiveReport
    {
        private void gfSucursal_Format(object sender, EventArgs e)
        {
        }

        void gfEmpresa_Format(object sender, EventArgs e)
        {
        }        

        private void SumarAgrupado(string _prefijo, Section _group, List<object> _list)
        {
            // The "0#" format pads i to two digits, so i = 3 reads property Importe03 and fills
            // the control named prefix plus "03".
            for (int i = 1; i < 13; i++)
            {
                decimal tot = 0;
                foreach (var que in _list)
                    tot += Convert.ToDecimal(que.GetType().GetProperty("Importe" + i.ToString("0#")).GetValue(que, null));
                TextBox txt = ((TextBox)(_group.Controls[_prefijo + i.ToString("0#")]));
                // A zero total shows as blank text.
                txt.Value = tot == 0 ? "" : tot.ToString("#,##0");
                txt.ForeColor = tot < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            }
        }
    }
}
