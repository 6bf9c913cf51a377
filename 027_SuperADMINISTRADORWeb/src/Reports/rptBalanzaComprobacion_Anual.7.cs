/*
 * Fills the branch group footer of the annual trial balance report each time that footer is
 * formatted. The handler reads the report's data source as a list of BalanzaComprobacionReporte
 * rows. From the rows of the current branch it decides whether the footer shows at all, and if it
 * does, it writes summed monthly columns into the footer's text boxes. The branch and company
 * being totalled are read from txtSucursalId and txtEmpresaId at format time, so the report must
 * be bound to that list type and those boxes must already hold the current group's ids. Once the
 * totals are written, the footer's matching text boxes are passed to ColorearNegativo.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Linq;
using SuperADMINISTRADOR.Core;
#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBalanzaComprobacion_Anual.
    /// </summary>
    public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
    {
        #region Eventos
        /// <summary>
        /// Runs as the Format handler of gfSucursal, before the footer is rendered, so anything set
        /// here, visibility included, applies to the footer about to be printed. When
        /// _esEmpresaSucursal is false or there is no data, the method returns without touching the
        /// footer. Visibility and values are then left as they were from any earlier format of this
        /// section.
        /// </summary>
        private void gfSucursal_Format(object sender, System.EventArgs e)
        {
            // A direct cast, not "as". A data source of any other type throws InvalidCastException
            // here, before the null check below. A null data source casts to null and is caught by
            // that check.
            List<BalanzaComprobacionReporte> lstBalanza = (List<BalanzaComprobacionReporte>)this.DataSource;

            // Both conditions must hold before any total is computed. The null test also keeps the
            // Where calls below from running on a null list.
            if ((_esEmpresaSucursal) && (lstBalanza != null))
            {
                // The footer is shown only when the current branch has more than one distinct Id
                // among its rows. For example, rows with Ids 5, 5 and 7 give two distinct Ids, so
                // the footer shows; rows with Ids 5 and 5 give one, so it is hidden. This count
                // filters by SucursalId alone and does not check EmpresaId, unlike the sums below.
                // Convert.ToInt32 turns a null Value into 0 and throws on a non-numeric one, and
                // it is evaluated again for every row.
                this.gfSucursal.Visible = lstBalanza.Where(f => f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value)).Select(f => new { f.Id }).Distinct().Count() > 1;

                // Hidden footers skip all the summing below, so their boxes keep whatever values
                // they held before.
                if (this.gfSucursal.Visible)
                {
                    //Columnas
                    this.txtSucursalD01.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D01);
                    this.txtSucursalH01.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D01);
                    this.txtSucursalD02.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D02);
                    this.txtSucursalH02.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D02);
                    this.txtSucursalD03.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D03);
                    this.txtSucursalH03.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D03);
                    this.txtSucursalD04.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D04);
                    this.txtSucursalH04.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D04);
                    this.txtSucursalD05.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D05);
                    this.txtSucursalH05.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D05);
                    this.txtSucursalD06.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D06);
                    this.txtSucursalH06.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D06);
                    this.txtSucursalD07.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D07);
                    this.txtSucursalH07.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D07);
                    this.txtSucursalD08.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D08);
                    this.txtSucursalH08.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D08);
                    this.txtSucursalD09.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D09);
                    this.txtSucursalH09.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D09);
                    this.txtSucursalD10.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D10);
                    this.txtSucursalH10.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D10);
                    this.txtSucursalD11.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D11);
                    this.txtSucursalH11.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D11);
                    this.txtSucursalD12.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D12);
                    this.txtSucursalH12.Value = lstBalanza.Where(f => f.CuentaContableNivel == 1 && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.D12);

                    // The S columns run from S00 to S12, so there are thirteen of them. Each one
                    // is split by CuentaContableNaturaleza: rows equal to "D" feed the SD box and
                    // rows equal to "A" feed the SA box. The comparison is ordinal and
                    // case-sensitive, so a row whose value is lowercase, null or anything else is
                    // counted in neither box. As above, only level-1 rows of the current company
                    // and branch are summed.
                    this.txtSucursalSD00.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S00);
                    this.txtSucursalSA00.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S00);

                    this.txtSucursalSD01.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S01);
                    this.txtSucursalSA01.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S01);

                    this.txtSucursalSD02.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S02);
                    this.txtSucursalSA02.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S02);

                    this.txtSucursalSD03.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S03);
                    this.txtSucursalSA03.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S03);

                    this.txtSucursalSD04.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S04);
                    this.txtSucursalSA04.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S04);

                    this.txtSucursalSD05.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S05);
                    this.txtSucursalSA05.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S05);

                    this.txtSucursalSD06.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S06);
                    this.txtSucursalSA06.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S06);

                    this.txtSucursalSD07.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S07);
                    this.txtSucursalSA07.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S07);

                    this.txtSucursalSD08.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S08);
                    this.txtSucursalSA08.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S08);

                    this.txtSucursalSD09.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S09);
                    this.txtSucursalSA09.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S09);

                    this.txtSucursalSD10.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S10);
                    this.txtSucursalSA10.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S10);

                    this.txtSucursalSD11.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S11);
                    this.txtSucursalSA11.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S11);

                    this.txtSucursalSD12.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "D" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S12);
                    this.txtSucursalSA12.Value = lstBalanza.Where(f => f.CuentaContableNaturaleza == "A" && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.CuentaContableNivel == 1).Sum(f => f.S12);
                    
                    // This runs after every value has been assigned, so ColorearNegativo sees the
                    // new totals and not those of the previous group.
                    foreach (ARControl control in this.gfSucursal.Controls)
                    {
                        // GetType() == typeof(TextBox) is an exact type match, so a subclass of
                        // TextBox is skipped. With these using directives, TextBox resolves to
                        // DataDynamics.ActiveReports.TextBox. The name test is case-sensitive: a
                        // control named "TxtTotal" does not match, while "txtSucursalD01" does.
                        if (control.GetType() == typeof(TextBox) && (control.Name.Contains("txt")))
                        {
                            // Safe to cast here because the exact-type test above has already
                            // confirmed the type.
                            ColorearNegativo((DataDynamics.ActiveReports.TextBox)control);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
