/*
 * Prints fixed assets grouped by company and then by branch, with a subtotal footer per branch and
 * per company and a grand total at the end. Each footer's Format handler re-reads the whole
 * DataSource list. It keeps only the rows whose EmpresaId and SucursalId match the hidden key
 * boxes in the group headers, which are bound to the current group's row. Values are summed only
 * over rows with NumeroNivel 1. Each element is cast to both ActivoFijo and Nivel, so every item
 * in the list must be both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptActivosFijos : ActiveReport
    {
        /// <summary>
        /// Only the value 2 lets a detail row show its second line with the
        /// InformacionAdicionalRender text.
        /// </summary>
        private int _tipoReporte;

        /// <summary>
        /// When true, hides the acquisition-date column title and the count box in every footer.
        /// </summary>
        private bool _nivelMayor;

        public rptActivosFijos(int tipoReporte, bool nivelMayor)
        {
            InitializeComponent();
            _tipoReporte = tipoReporte;
            txtFechaAdquisicionTitulo.Visible = !nivelMayor;
            _nivelMayor = nivelMayor;
        }

        /// <summary>
        /// The detail band is built 0.343 tall, with the extra-info box on a second line at Top
        /// 0.16. Setting the height to 0.15 cuts that line off, so rows with no extra info, or
        /// reports whose type is not 2, print on a single line.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            var con = (List<object>)DataSource;
            if (con != null)
            {
                if (txtInformacionAdicionalValue.Value != null && _tipoReporte == 2)
                {
                    txtInformacionAdicionalValue.Visible = !string.IsNullOrEmpty((txtInformacionAdicionalValue.Value.ToString()));
                    if (string.IsNullOrEmpty((txtInformacionAdicionalValue.Value.ToString())))
                    {
                        detail.Height = 0.15f;
                    }
                }
                else
                {
                    txtInformacionAdicionalValue.Visible = false;
                    detail.Height = 0.15f;
                }
            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
            var dataSource = (List<object>)DataSource;
            if (dataSource != null)
            {
                // For example, a branch holding level-1 items worth 100 and 250, plus level-2
                // items, gives 350 here, because the level-2 rows are excluded from the sum.
                txtTotalSucursal.Value = dataSource
                    .Where(f => ((ActivoFijo)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                            && ((ActivoFijo)f).SucursalId == Convert.ToInt32(txtSucursalId.Value)
                            && ((Nivel)f).NumeroNivel == 1)
                    .Select(f => ((ActivoFijo)f).ValorTotal)
                    .Sum();

                // The branch subtotal prints only when the branch has more than one distinct
                // level-1 Id; a branch with a single top-level item shows no footer.
                gfSucursal.Visible = dataSource
                    .Where(f => ((ActivoFijo)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                            && ((ActivoFijo)f).SucursalId == Convert.ToInt32(txtSucursalId.Value)
                            && ((Nivel)f).NumeroNivel == 1)
                    .Select(f => ((Nivel)f).Id)
                    .Distinct()
                    .Count() > 1;

                txtSucursalCount.Visible = !_nivelMayor;
                // Counts distinct Ids of rows with NivelActivoFijo 2, which is a different field
                // from the NumeroNivel filter used for the sum above.
                txtSucursalCount.Value = dataSource
                    .Where(f => ((ActivoFijo)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                            && ((ActivoFijo)f).SucursalId == Convert.ToInt32(txtSucursalId.Value)
                            && ((ActivoFijo)f).NivelActivoFijo == 2)
                    .Select(f => ((Nivel)f).Id)
                    .Distinct()
                    .Count();
            }
        }

        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            var dataSource = (List<object>)DataSource;
            if (dataSource != null)
            {
                txtTotalEmpresa.Value = dataSource
                    .Where(f => ((ActivoFijo)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                            && ((Nivel)f).NumeroNivel == 1)
                    .Select(f => ((ActivoFijo)f).ValorTotal)
                    .Sum();

                // The company footer appears only when the company's rows span more than one
                // distinct SucursalId.
                gfEmpresa.Visible = dataSource
                    .Where(f => ((ActivoFijo)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value))
                    .Select(f => ((ActivoFijo)f).SucursalId)
                    .Distinct()
                    .Count() > 1;

                txtEmpresaCount.Visible = !_nivelMayor;
                txtEmpresaCount.Value = dataSource.Where(f => ((ActivoFijo)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                                                            && ((ActivoFijo)f).NivelActivoFijo == 2)
                    .Select(f => ((Nivel)f).Id)
                    .Distinct()
                    .Count();
            }
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
            var dataSource = (List<object>)DataSource;
            if (dataSource != null)
            {
                // Grand total over every level-1 row in the list, with no company or branch
                // filter.
                txtTotal.Value = dataSource
                    .Where(f => ((Nivel)f).NumeroNivel == 1)
                    .Select(f => ((ActivoFijo)f).ValorTotal)
                    .Sum();

                txtTotalCount.Visible = !_nivelMayor;
                txtTotalCount.Value = dataSource
                    .Where(f => ((ActivoFijo)f).NivelActivoFijo == 2)
                    .Select(f => ((Nivel)f).Id)
                    .Distinct()
                    .Count();
            }
        }
    }
}
