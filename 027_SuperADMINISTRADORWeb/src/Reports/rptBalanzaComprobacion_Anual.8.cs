/*
 * Computes the per-company footer of the annual trial balance report for the company currently
 * being printed. When ActiveReports formats the gfEmpresa section, the handler reads the report's
 * data source as a list of BalanzaComprobacionReporte rows and keeps only the rows whose EmpresaId
 * matches the value in txtEmpresaId. It shows the footer only in company-and-branch mode, and only
 * when that company has more than one branch. It then fills the footer's period totals and
 * balances from the top-level account rows. Finally it passes every text box in the footer to
 * ColorearNegativo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using System.Web;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptBalanzaComprobacion_Anual : ActiveReport
    {
        /// <summary>
        /// ActiveReports raises Format once for each company group, before the footer is rendered.
        /// The footer's visibility and all of its values are therefore set per company, from the
        /// value txtEmpresaId holds at that moment.
        /// </summary>
        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            // The explicit cast throws InvalidCastException if DataSource holds some other type. A
            // null DataSource casts to null, and the next check skips all the work in that case.
            var datos = (List<BalanzaComprobacionReporte>) this.DataSource;
            // When _esEmpresaSucursal is false or there is no data, nothing here changes
            // gfEmpresa. Its visibility and text boxes keep whatever the designer or an earlier
            // format left in them.
            if (_esEmpresaSucursal && datos != null)
            {
                // Projecting to an anonymous type lets Distinct compare rows by SucursalId value
                // alone. Example: if company 5 has rows for branches 1, 1 and 2, there are two
                // distinct branches, so the footer is shown. If all its rows are for branch 1, the
                // count is 1 and the footer is hidden. This stops a company with one branch from
                // repeating the branch footer's figures.
                gfEmpresa.Visible = datos.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Select(f => new { f.SucursalId }).Distinct().Count() > 1;
                // The sums run only for a visible footer. A hidden footer is not recalculated and
                // may still hold the previous company's values, which are not printed.
                if (gfEmpresa.Visible)
                {
                    #region Totales
                    // Each assignment re-filters the whole list and re-converts txtEmpresaId.Value
                    // for every row, so the cost grows with rows times text boxes. Only rows with
                    // CuentaContableNivel equal to 1 count, which excludes lower-level account
                    // rows from every total. For each period 01 to 12, the matching D column of
                    // those rows is summed. If the company has no level-1 rows, Sum returns zero.
                    txtEmpresaD01.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D01);
                    txtEmpresaH01.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D01);
                    txtEmpresaD02.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D02);
                    txtEmpresaH02.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D02);
                    txtEmpresaD03.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D03);
                    txtEmpresaH03.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D03);
                    txtEmpresaD04.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D04);
                    txtEmpresaH04.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D04);
                    txtEmpresaD05.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D05);
                    txtEmpresaH05.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D05);
                    txtEmpresaD06.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D06);
                    txtEmpresaH06.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D06);
                    txtEmpresaD07.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D07);
                    txtEmpresaH07.Value = datos.Where(f => f.CuentaContableNivel == 1  && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D07);
                    txtEmpresaD08.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D08);
                    txtEmpresaH08.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D08);
                    txtEmpresaD09.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D09);
                    txtEmpresaH09.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D09);
                    txtEmpresaD10.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D10);
                    txtEmpresaH10.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D10);
                    txtEmpresaD11.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D11);
                    txtEmpresaH11.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D11);
                    txtEmpresaD12.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D12);
                    txtEmpresaH12.Value = datos.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D12);
                    #endregion

                    #region Saldos
                    // Balances use the same company and level-1 filter, split by
                    // CuentaContableNaturaleza. "D" rows feed the SD boxes and "A" rows feed the
                    // SA boxes. This covers S00 plus the twelve period columns S01 to S12,
                    // thirteen pairs in all. The string comparison is exact and case-sensitive, so
                    // a row with any other nature value, including lowercase or null, is counted
                    // in neither box.
                    txtEmpresaSD00.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S00);
                    // Example: if the company's level-1 rows are a "D" row with S00 of 100 and an
                    // "A" row with S00 of 40, then SD00 becomes 100 and SA00 becomes 40. No
                    // netting between the two natures happens here.
                    txtEmpresaSA00.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S00);
                    txtEmpresaSD01.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S01);
                    txtEmpresaSA01.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S01);
                    txtEmpresaSD02.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S02);
                    txtEmpresaSA02.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S02);
                    txtEmpresaSD03.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S03);
                    txtEmpresaSA03.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S03);
                    txtEmpresaSD04.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S04);
                    txtEmpresaSA04.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S04);
                    txtEmpresaSD05.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S05);
                    txtEmpresaSA05.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S05);
                    txtEmpresaSD06.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S06);
                    txtEmpresaSA06.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S06);
                    txtEmpresaSD07.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S07);
                    txtEmpresaSA07.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S07);
                    txtEmpresaSD08.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S08);
                    txtEmpresaSA08.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S08);
                    txtEmpresaSD09.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S09);
                    txtEmpresaSA09.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S09);
                    txtEmpresaSD10.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S10);
                    txtEmpresaSA10.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S10);
                    txtEmpresaSD11.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S11);
                    txtEmpresaSA11.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S11);
                    txtEmpresaSD12.Value = datos.Where(f => f.CuentaContableNaturaleza == "D" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S12);
                    txtEmpresaSA12.Value = datos.Where(f => f.CuentaContableNaturaleza == "A" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S12);
                    #endregion

                    // This pass runs only after every value above has been assigned.
                    // ColorearNegativo therefore sees the final figures for this company rather
                    // than those left from an earlier group.
                    foreach (ARControl c in this.gfEmpresa.Controls)
                    {
                        // The exact type comparison matches only controls whose runtime type is
                        // TextBox itself, so subclasses of TextBox are skipped. The name test is
                        // case-sensitive, so a control must contain the lowercase "txt" in its
                        // name to be passed on.
                        if (c.GetType() == typeof(TextBox) && c.Name.Contains("txt"))
                        {
                            // Every matching box in the footer is passed, including txtEmpresaId
                            // and any box not assigned above, not just the totals and balances.
                            ColorearNegativo((TextBox) c);
                        }
                    }
                }
            }
        }
    }
}
