/*
 * Accumulates sales quantities per article for an ActiveReports report and decides which group
 * headers and footers appear and where page breaks fall. The constructor takes string flags from
 * an argument array, the session and a company id. FetchData then walks the IList data source by a
 * call counter, hiding the company header for the constructor's company and summing ten quantity
 * columns plus a total into parallel lists keyed by unit of measure. Each footer's BeforePrint
 * hides its band when its total text equals the total of the level below, or when the subtotal
 * option says so, and records in an Imprimio flag whether it printed. Each footer's Format handler
 * reads that flag to decide on a page break and then clears it.
 */
using System;
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptAcumuladodeVentasPorCantidadaTotales : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Flags are kept as the strings "true" or "false" and read with bool.Parse, which throws
        /// FormatException for any other text, so every value assigned here or taken from the
        /// constructor's array must be one of those words (case and surrounding spaces are
        /// ignored). The Imprimio flags start at "true" so the first footer of each level can
        /// trigger a page break. OcultarTotalesCuentaSucursalEmpresa is scratch state rewritten at
        /// the start of each footer's BeforePrint.
        /// </summary>
        private string saltoHojaEmpresa = string.Empty,
                       saltoHojaSucursal = string.Empty,
                       saltoHojaCuentaInventario = string.Empty,
                       saltoHojaLinea = string.Empty,
                       saltoHojaSubLinea = string.Empty,
                       saltoHojaArticuloServicio = string.Empty,
                       OcultarTotalesCuentaSucursalEmpresa = string.Empty,
                       ImprimioFooterSubLinea = "true",
                       ImprimioFooterLinea = "true",
                       ImprimioFooterCuenta = "true",
                       ImprimioFooterEmpresa = "true",
                       noIncluirSubtotales = string.Empty,
                       acumuladoNoDetalle="false";
        /// <summary>
        /// Per-unit running sums, one list per quantity column. Position i in every list, including
        /// TotalesPorUnidadTTL, belongs to the unit at ListaUnidades[i], so all eleven lists must
        /// grow together with ListaUnidades. Quantities in different units are never added to each
        /// other.
        /// </summary>
        private List<decimal> TotalesPorUnidadC1 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC2 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC3 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC4 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC5 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC6 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC7 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC8 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC9 = new List<decimal>();
        private List<decimal> TotalesPorUnidadC10 = new List<decimal>();
        private List<decimal> TotalesPorUnidadTTL = new List<decimal>();
        /// <summary>
        /// Unit short names in order of first appearance; a unit's position here is its index in
        /// the totals lists.
        /// </summary>
        private List<string> ListaUnidades = new List<string>();
        /// <summary>
        /// Company passed to the constructor; rows of this company print without the company group
        /// header.
        /// </summary>
        private int IdEmpresa = 0;

        /// <summary>
        /// ParametrosExtras must hold at least eight entries, or IndexOutOfRangeException is
        /// thrown. Index 0 sets the article, line and sub-line page-break flags alike, and index 5
        /// feeds both OcultarTotalesCuentaSucursalEmpresa and noIncluirSubtotales.
        /// </summary>
        public rptAcumuladodeVentasPorCantidadaTotales(string[] ParametrosExtras, ISession db, int IdEmpresa)
        {
            this.db = db;
            InitializeComponent();
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            noIncluirSubtotales = ParametrosExtras[5];
            acumuladoNoDetalle = ParametrosExtras[7];
            saltoHojaSubLinea = ParametrosExtras[0];
            saltoHojaLinea = ParametrosExtras[0];
            this.IdEmpresa = IdEmpresa;
        }

        /// <summary>
        /// Requests a page break before the company header only when the company page-break option
        /// is on and ImprimioFooterEmpresa is still "true". The flag is then cleared, so a later
        /// break needs it set back to "true" first. Once set, NewPage stays Before, because nothing
        /// here resets it.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaEmpresa) && bool.Parse(ImprimioFooterEmpresa))
                groupHeaderEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;

            ImprimioFooterEmpresa = "false";
        }

        /// <summary>
        /// Same rule for inventory-account groups. groupFooterCuentaInventario_BeforePrint sets
        /// ImprimioFooterCuenta back to "true" when the account footer is shown, so the break
        /// depends on that footer having been visible when it last passed BeforePrint.
        /// </summary>
        private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaCuentaInventario) && bool.Parse(ImprimioFooterCuenta))
                groupHeaderCuentaInventarios.NewPage = DataDynamics.ActiveReports.NewPage.Before;

            ImprimioFooterCuenta = "false";
        }


        /// <summary>
        /// Unlike the company and account handlers, this one sets NewPage on the line footer itself
        /// rather than on a header. Its page-break flag comes from the constructor's index 0.
        /// </summary>
        private void groupFooterLinea_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaLinea) && bool.Parse(ImprimioFooterLinea))
                groupFooterLinea.NewPage = DataDynamics.ActiveReports.NewPage.Before;

            ImprimioFooterLinea = "false";
        }

        /// <summary>
        /// Same pattern for sub-lines, with the break placed on groupFooterSubLinea.
        /// ImprimioFooterSubLinea is set back to "true" by groupFooterSubLinea_BeforePrint when the
        /// sub-line footer stays visible.
        /// </summary>
        private void groupFooterSubLinea_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaSubLinea) && bool.Parse(ImprimioFooterSubLinea))
                groupFooterSubLinea.NewPage = DataDynamics.ActiveReports.NewPage.Before;

            ImprimioFooterSubLinea = "false";
        }

        /// <summary>
        /// Count of FetchData calls, used as the index of the row being read. It is incremented on
        /// every call, including when the source is empty, and is not reset here.
        /// </summary>
        private int y = 0;
        /// <summary>
        /// Reads row y of the data source and adds its quantities to the per-unit totals. The
        /// source must be an IList&lt;ArticuloVentaPorCantidadEnColumna&gt;, or the casts throw
        /// InvalidCastException. Calls beyond the end of the list only advance y.
        /// </summary>
        private void rptAcumuladodeVentasPorCantidadaTotales_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            dynamic DataSourceVenta = ((DataDynamics.ActiveReports.ActiveReport)sender).DataSource;
            if (DataSourceVenta.Count > 0)
            {
                // Casting to the typed list gives the row count; the comparison with y keeps the
                // indexer below in range.
                int total = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ArticuloVentaPorCantidadEnColumna>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count;
                if (y < total)
                {
                    dynamic dato = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ArticuloVentaPorCantidadEnColumna>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[y];

                    // The company header is hidden for rows of the constructor's company and shown
                    // for rows of any other company.
                    if (IdEmpresa == dato.IdEmpresa)
                    {
                        groupHeaderEmpresa.Visible = false;
                    }
                    else
                    {
                        groupHeaderEmpresa.Visible = true;
                    }

                    var articulo = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ArticuloVentaPorCantidadEnColumna>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[y];
                    // Looks up the row's unit. A unit not seen yet is appended, so its index
                    // equals the old list length. Example: units kg, pza, kg give indices 0, 1, 0.
                    int indexOfUnidad = ListaUnidades.IndexOf(articulo.UnidaddeMedidaNombreCorto);
                    if (indexOfUnidad == -1)
                    {
                        ListaUnidades.Add(articulo.UnidaddeMedidaNombreCorto);
                        indexOfUnidad = ListaUnidades.Count - 1;
                    }

                    // Because ListaUnidades and the totals lists grow in step, an index the totals
                    // already have is summed into. A new unit's index equals the totals' current
                    // count, so its quantities are appended instead. Example: rows kg 5, pza 3, kg
                    // 2 in the total column leave TotalesPorUnidadTTL as [7, 3].
                    if (TotalesPorUnidadC1.Count > 0)
                    {
                        if (TotalesPorUnidadC1.Count - 1 >= indexOfUnidad)
                        {
                            TotalesPorUnidadC1[indexOfUnidad] += articulo.C1_CantidadVendida;
                            TotalesPorUnidadC2[indexOfUnidad] += articulo.C2_CantidadVendida;
                            TotalesPorUnidadC3[indexOfUnidad] += articulo.C3_CantidadVendida;
                            TotalesPorUnidadC4[indexOfUnidad] += articulo.C4_CantidadVendida;
                            TotalesPorUnidadC5[indexOfUnidad] += articulo.C5_CantidadVendida;
                            TotalesPorUnidadC6[indexOfUnidad] += articulo.C6_CantidadVendida;
                            TotalesPorUnidadC7[indexOfUnidad] += articulo.C7_CantidadVendida;
                            TotalesPorUnidadC8[indexOfUnidad] += articulo.C8_CantidadVendida;
                            TotalesPorUnidadC9[indexOfUnidad] += articulo.C9_CantidadVendida;
                            TotalesPorUnidadC10[indexOfUnidad] += articulo.C10_CantidadVendida;
                            TotalesPorUnidadTTL[indexOfUnidad] += articulo.TotalCantidadVendida;
                        }
                        else
                        {
                            TotalesPorUnidadC1.Add(articulo.C1_CantidadVendida);
                            TotalesPorUnidadC2.Add(articulo.C2_CantidadVendida);
                            TotalesPorUnidadC3.Add(articulo.C3_CantidadVendida);
                            TotalesPorUnidadC4.Add(articulo.C4_CantidadVendida);
                            TotalesPorUnidadC5.Add(articulo.C5_CantidadVendida);
                            TotalesPorUnidadC6.Add(articulo.C6_CantidadVendida);
                            TotalesPorUnidadC7.Add(articulo.C7_CantidadVendida);
                            TotalesPorUnidadC8.Add(articulo.C8_CantidadVendida);
                            TotalesPorUnidadC9.Add(articulo.C9_CantidadVendida);
                            TotalesPorUnidadC10.Add(articulo.C10_CantidadVendida);
                            TotalesPorUnidadTTL.Add(articulo.TotalCantidadVendida);
                        }
                    }
                    else
                    {
                        // Empty totals: the first row starts every list at index 0.
                        TotalesPorUnidadC1.Add(articulo.C1_CantidadVendida);
                        TotalesPorUnidadC2.Add(articulo.C2_CantidadVendida);
                        TotalesPorUnidadC3.Add(articulo.C3_CantidadVendida);
                        TotalesPorUnidadC4.Add(articulo.C4_CantidadVendida);
                        TotalesPorUnidadC5.Add(articulo.C5_CantidadVendida);
                        TotalesPorUnidadC6.Add(articulo.C6_CantidadVendida);
                        TotalesPorUnidadC7.Add(articulo.C7_CantidadVendida);
                        TotalesPorUnidadC8.Add(articulo.C8_CantidadVendida);
                        TotalesPorUnidadC9.Add(articulo.C9_CantidadVendida);
                        TotalesPorUnidadC10.Add(articulo.C10_CantidadVendida);
                        TotalesPorUnidadTTL.Add(articulo.TotalCantidadVendida);
                    }
                }
            }
            // Advances the row index whether or not a row was read.
            y++;
        }

        /// <summary>
        /// Decides whether the sub-line footer prints. The check reads groupFooterSubLinea.Visible,
        /// which this handler itself sets, so each sub-line footer's branch depends on the outcome
        /// for the previous one, or on the designer value for the first. Totals are compared as
        /// displayed text, so equal numbers formatted differently count as different.
        /// </summary>
        private void groupFooterSubLinea_BeforePrint(object sender, EventArgs e)
        {
            int aux = 0;
            OcultarTotalesCuentaSucursalEmpresa = "false";

            if (groupFooterSubLinea.Visible)
            {
                // A line total equal to the sub-line total adds nothing, so the totals are marked
                // to hide. Example: both boxes show "1,250.00" and the footer is suppressed.
                if (txtCantidadVendidaLTotal.Text == txtCantidadVendidaSLTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                // With the sub-line footer hidden, the line total is compared with the detail
                // total instead.
                if (txtCantidadVendidaLTotal.Text == txtCantidadVendidaDTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }

            // Unlike the line and account footers, the sub-line footer is hidden when
            // noIncluirSubtotales parses false. It therefore prints only when that option is
            // "true" and the totals differ.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || !bool.Parse(noIncluirSubtotales))
            {
                groupFooterSubLinea.Visible = false;
                txtSubLineaClaveF.Visible = false;
                txtSubLineaDescripcionF.Visible = false;
                txtUnidadDescipcionCortaSL.Visible = false;
                txtCantidadVendidaSL1.Visible = false;
                txtCantidadVendidaSL2.Visible = false;
                txtCantidadVendidaSL3.Visible = false;
                txtCantidadVendidaSL4.Visible = false;
                txtCantidadVendidaSL5.Visible = false;
                txtCantidadVendidaSL6.Visible = false;
                txtCantidadVendidaSL7.Visible = false;
                txtCantidadVendidaSLTotal.Visible = false;
                // Records that the footer did not print, so groupFooterSubLinea_Format requests no
                // page break on its next call.
                ImprimioFooterSubLinea = "false";
            }
            else
            {
                groupFooterSubLinea.Visible = true;
                txtSubLineaClaveF.Visible = true;
                txtSubLineaDescripcionF.Visible = true;
                txtUnidadDescipcionCortaSL.Visible = true;
                txtCantidadVendidaSL1.Visible = true;
                txtCantidadVendidaSL2.Visible = true;
                txtCantidadVendidaSL3.Visible = true;
                txtCantidadVendidaSL4.Visible = true;
                txtCantidadVendidaSL5.Visible = true;
                txtCantidadVendidaSL6.Visible = true;
                txtCantidadVendidaSL7.Visible = true;
                txtCantidadVendidaSLTotal.Visible = true;
                // Lets the next groupFooterSubLinea_Format call request a page break.
                ImprimioFooterSubLinea = "true";
                aux++;
            }
        }

        /// <summary>
        /// Uses the same comparison as the sub-line footer: the line total is checked against the
        /// sub-line total or, when that footer is hidden, the detail total. The line footer is
        /// hidden when they match or when noIncluirSubtotales is "true".
        /// </summary>
        private void groupFooterLinea_BeforePrint(object sender, EventArgs e)
        {
            int aux = 0;
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterSubLinea.Visible)
            {
                if (txtCantidadVendidaLTotal.Text == txtCantidadVendidaSLTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtCantidadVendidaLTotal.Text == txtCantidadVendidaDTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || bool.Parse(noIncluirSubtotales))
            {
                groupFooterLinea.Visible = false;
                txtLineaClaveF.Visible = false;
                txtLineaDescripcionF.Visible = false;
                txtCantidadVendidaL1.Visible = false;
                txtCantidadVendidaL2.Visible = false;
                txtCantidadVendidaL3.Visible = false;
                txtCantidadVendidaL4.Visible = false;
                txtCantidadVendidaL5.Visible = false;
                txtCantidadVendidaL6.Visible = false;
                txtCantidadVendidaL7.Visible = false;
                txtCantidadVendidaLTotal.Visible = false;
                // Prevents groupFooterLinea_Format from setting a page break on its next call.
                ImprimioFooterLinea = "false";
            }
            else
            {
                groupFooterLinea.Visible = true;
                txtLineaClaveF.Visible = true;
                txtLineaDescripcionF.Visible = true;
                txtCantidadVendidaL1.Visible = true;
                txtCantidadVendidaL2.Visible = true;
                txtCantidadVendidaL3.Visible = true;
                txtCantidadVendidaL4.Visible = true;
                txtCantidadVendidaL5.Visible = true;
                txtCantidadVendidaL6.Visible = true;
                txtCantidadVendidaL7.Visible = true;
                txtCantidadVendidaLTotal.Visible = true;
                // Allows groupFooterLinea_Format to set a page break on its next call.
                ImprimioFooterLinea = "true";
                aux++;
            }
        }

        /// <summary>
        /// Compares the account total with the line total, or with the sub-line total when the line
        /// footer is hidden. groupFooterLinea.Visible holds whatever the line footer's BeforePrint
        /// last set. The account footer is hidden on a match or when noIncluirSubtotales is "true".
        /// </summary>
        private void groupFooterCuentaInventario_BeforePrint(object sender, EventArgs e)
        {
            int aux = 0;
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterLinea.Visible)
            {
                if (txtCantidadVendidaCITotal.Text == txtCantidadVendidaLTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtCantidadVendidaCITotal.Text == txtCantidadVendidaSLTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || bool.Parse(noIncluirSubtotales))
            {
                groupFooterCuentaInventario.Visible = false;
                txtCuentaClaveF.Visible = false;
                txtCuentaNombreF.Visible = false;
                txtCantidadVendidaCI1.Visible = false;
                txtCantidadVendidaCI2.Visible = false;
                txtCantidadVendidaCI3.Visible = false;
                txtCantidadVendidaCI4.Visible = false;
                txtCantidadVendidaCI5.Visible = false;
                txtCantidadVendidaCI6.Visible = false;
                txtCantidadVendidaCI7.Visible = false;
                txtCantidadVendidaCITotal.Visible = false;
                // With ImprimioFooterCuenta "false", the account Format handler requests no page
                // break before the next account header.
                ImprimioFooterCuenta = "false";
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtCuentaClaveF.Visible = true;
                txtCuentaNombreF.Visible = true;
                txtCantidadVendidaCI1.Visible = true;
                txtCantidadVendidaCI2.Visible = true;
                txtCantidadVendidaCI3.Visible = true;
                txtCantidadVendidaCI4.Visible = true;
                txtCantidadVendidaCI5.Visible = true;
                txtCantidadVendidaCI6.Visible = true;
                txtCantidadVendidaCI7.Visible = true;
                txtCantidadVendidaCITotal.Visible = true;
                // Allows the account Format handler to set a page break before the next account
                // header.
                ImprimioFooterCuenta = "true";
                aux++;
            }
        }
    }
}
