/*
 * Controls the layout of a consolidated inventory listing built with ActiveReports. It decides
 * where each grouping level breaks the page and whether that level's subtotal footer is printed.
 * The constructor reads text flags and optional numeric settings from the extra-parameter array.
 * Each footer's BeforePrint handler hides that level's totals when its existence-total text
 * matches the total of the level below it, or the overall total. Visible footers set
 * ImprimioFooter to "true", and the Format handlers read that value to request a page break and
 * then clear it. FetchData walks the data source with a shared row counter to show or hide the
 * company group header.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioListadoInventarioConsolidado : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Page-break flags are kept as text and read with bool.Parse, so each must hold "true" or
        /// "false" (any case) by the time a Format handler runs; the empty default would throw
        /// FormatException.
        /// </summary>
        string saltoHojaEmpresa = string.Empty;
        string saltoHojaSucursal = string.Empty;
        string saltoHojaCuentaInventario = string.Empty;
        string saltoHojaArticuloServicio = string.Empty;
        /// <summary>
        /// Starts from index 5 of the extra parameters but is rewritten by the footer BeforePrint
        /// handlers, so it holds the decision of whichever footer ran last.
        /// </summary>
        string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        /// <summary>
        /// Becomes "true" only when a footer shows its totals, and every Format handler sets it
        /// back to "false", so a page break is requested only after totals were printed.
        /// </summary>
        string ImprimioFooter = "true";
        int IdEmpresa = 0;
        /// <summary>
        /// Row cursor shared across FetchData calls; it grows by one per fetch and nothing in this
        /// file resets it.
        /// </summary>
        int y = 0;
        string _incluirMedidasConver = "false";
        int _numeroMaxdeconversiones = 0;
        /// <summary>
        /// These three settings keep their defaults when the parameter array is too short to reach
        /// their index or the entry there is empty.
        /// </summary>
        int _numeroDecimalesFormato = 2;
        int _ordenamiento = 1;
        int _contenidoTD = 1;
        int _numerodeSucursales = 0;
        ArticuloExistenciaPorColumna entidadCuenta = new ArticuloExistenciaPorColumna();

        /// <summary>
        /// Expects at least six extra parameters. Indexes 0 to 3 are the page-break flags, from
        /// article/service up to company, and index 5 is the hide-totals flag; indexes 4 and 6 to 9
        /// are not read here.
        /// </summary>
        public rptMovimientosInventarioListadoInventarioConsolidado(string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa)
        {
            this.db = db;
            InitializeComponent();
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            this.IdEmpresa = IdEmpresa;
            // Indexes 10, 11 and 12 are optional and go through int.Parse, so a present but
            // non-numeric entry throws FormatException. For example, a 12-element array sets the
            // decimals and ordering but leaves _contenidoTD at 1.
            if (ParametrosExtras.Length > 10)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[10]))
                {
                    _numeroDecimalesFormato = int.Parse(ParametrosExtras[10]);
                }
            }
            if (ParametrosExtras.Length > 11)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[11]))
                {
                    _ordenamiento = int.Parse(ParametrosExtras[11]);
                }
            }
            if (ParametrosExtras.Length > 12)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[12]))
                {
                    _contenidoTD = int.Parse(ParametrosExtras[12]);
                }
            }
        }

        /// <summary>
        /// At company level the break goes before the group header, not after the footer.
        /// ImprimioFooter is cleared whether or not a break was set, so the next level needs
        /// freshly printed totals to break.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaEmpresa) && bool.Parse(ImprimioFooter))
                groupEmpresa.NewPage = NewPage.Before;
            ImprimioFooter = "false";
        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaSucursal) && bool.Parse(ImprimioFooter))
                groupFooterSucursal.NewPage = NewPage.After;
            ImprimioFooter = "false";
        }

        private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaCuentaInventario) && bool.Parse(ImprimioFooter))
                groupCuentaInventario.NewPage = NewPage.Before;
            ImprimioFooter = "false";
        }

        /// <summary>
        /// Casts the report's DataSource to IList&lt;ArticuloExistenciaPorColumna&gt;; any other
        /// source type throws InvalidCastException. For the row at the cursor it hides the company
        /// header when the row's IdEmpresa.Id equals the constructor's IdEmpresa. For example, with
        /// IdEmpresa 3 a row with Id 3 hides the header and a row with Id 5 shows it.
        /// </summary>
        private void rptMovimientosInventarioListadoInventarioCosteado_FetchData(object sender, FetchEventArgs eArgs)
        {
            int count = ((IList<ArticuloExistenciaPorColumna>)((ActiveReport)sender).DataSource).Count;
            // Once the cursor passes the last row, a fetch only advances the counter and leaves
            // the header's visibility as it was.
            if (y < count)
            {
                dynamic obj = ((IList<ArticuloExistenciaPorColumna>)((ActiveReport)sender).DataSource)[y];
                if (IdEmpresa == obj.IdEmpresa.Id)
                {
                    groupEmpresa.Visible = false;
                }
                else
                {
                    groupEmpresa.Visible = true;
                }
            }
            y++;
        }

        /// <summary>
        /// Hides the sub-line totals and the account footer when txtExistenciaSubLineaTotal shows
        /// the same text as txtExistenciaTotal. The test compares formatted strings, so "120.00"
        /// and "120.0" count as different. When the totals stay visible, ImprimioFooter is marked
        /// for the next Format handler.
        /// </summary>
        private void groupFooterSubLinea_BeforePrint(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (txtExistenciaSubLineaTotal.Text == txtExistenciaTotal.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterCuentaInventario.Visible = false;
                txtExistenciaSubLinea.Visible = false;
                txtExistenciaSubLinea2.Visible = false;
                txtExistenciaSubLinea3.Visible = false;
                txtExistenciaSubLinea4.Visible = false;
                txtExistenciaSubLinea5.Visible = false;
                txtExistenciaSubLinea6.Visible = false;
                txtExistenciaSubLinea7.Visible = false;
                txtExistenciaSubLineaTotal.Visible = false;
                txtImporteSubLinea.Visible = false;
                txtTotalSubLinea.Visible = false;
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtExistenciaSubLinea.Visible = true;
                txtExistenciaSubLinea2.Visible = true;
                txtExistenciaSubLinea3.Visible = true;
                txtExistenciaSubLinea4.Visible = true;
                txtExistenciaSubLinea5.Visible = true;
                txtExistenciaSubLinea6.Visible = true;
                txtExistenciaSubLinea7.Visible = true;
                txtExistenciaSubLineaTotal.Visible = true;
                txtImporteSubLinea.Visible = true;
                txtTotalSubLinea.Visible = true;
                ImprimioFooter = "true";
            }
            // Runs after visibility is settled, in every footer handler except the branch one.
            ColumnasdeSucursales();
        }

        /// <summary>
        /// Compares against the sub-line total when that footer is visible, otherwise against
        /// txtExistenciaTotal. The line footer is therefore suppressed only when it would repeat
        /// the nearest figure below it. Hiding here also hides the account footer.
        /// </summary>
        private void groupFooterLinea_BeforePrint(object sender, EventArgs e)
        {
            int x = 0;
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterSubLinea.Visible)
            {
                if (txtExistenciaLineaTotal.Text == txtExistenciaSubLineaTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtExistenciaLineaTotal.Text == txtExistenciaTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            // Whichever branch runs decides the account footer's visibility for now, but its own
            // BeforePrint handler decides again afterward.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterCuentaInventario.Visible = false;
                txtExistenciaLinea.Visible = false;
                txtExistenciaLinea2.Visible = false;
                txtExistenciaLinea3.Visible = false;
                txtExistenciaLinea4.Visible = false;
                txtExistenciaLinea5.Visible = false;
                txtExistenciaLinea6.Visible = false;
                txtExistenciaLinea7.Visible = false;
                txtExistenciaLineaTotal.Visible = false;
                txtImporteLinea.Visible = false;
                txtTotalLinea.Visible = false;
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtExistenciaLinea.Visible = true;
                txtExistenciaLinea2.Visible = true;
                txtExistenciaLinea3.Visible = true;
                txtExistenciaLinea4.Visible = true;
                txtExistenciaLinea5.Visible = true;
                txtExistenciaLinea6.Visible = true;
                txtExistenciaLinea7.Visible = true;
                txtExistenciaLineaTotal.Visible = true;
                txtImporteLinea.Visible = true;
                txtTotalLinea.Visible = true;
                ImprimioFooter = "true";
                x++;
            }
            ColumnasdeSucursales();
        }

        /// <summary>
        /// Compares against the line total when the line footer is visible, otherwise against the
        /// sub-line total. For example, if the line footer is hidden and both account and sub-line
        /// totals read "80.00", the account totals are hidden.
        /// </summary>
        private void groupFooterCuentaInventario_BeforePrint(object sender, EventArgs e)
        {
            int x = 0;
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterLinea.Visible)
            {
                if (txtExistenciaCuentaInventarioTotal.Text == txtExistenciaLineaTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtExistenciaCuentaInventarioTotal.Text == txtExistenciaSubLineaTotal.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterCuentaInventario.Visible = false;
                txtExistenciaCuentaInventario.Visible = false;
                txtExistenciaCuentaInventario2.Visible = false;
                txtExistenciaCuentaInventario3.Visible = false;
                txtExistenciaCuentaInventario4.Visible = false;
                txtExistenciaCuentaInventario5.Visible = false;
                txtExistenciaCuentaInventario6.Visible = false;
                txtExistenciaCuentaInventario7.Visible = false;
                txtExistenciaCuentaInventarioTotal.Visible = false;
                txtImporteCuentaInventario.Visible = false;
                txtTotalCuenta.Visible = false;
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtExistenciaCuentaInventario.Visible = true;
                txtExistenciaCuentaInventario2.Visible = true;
                txtExistenciaCuentaInventario3.Visible = true;
                txtExistenciaCuentaInventario4.Visible = true;
                txtExistenciaCuentaInventario5.Visible = true;
                txtExistenciaCuentaInventario6.Visible = true;
                txtExistenciaCuentaInventario7.Visible = true;
                txtExistenciaCuentaInventarioTotal.Visible = true;
                txtImporteCuentaInventario.Visible = true;
                txtTotalCuenta.Visible = true;
                ImprimioFooter = "true";
                x++;
            }
            ColumnasdeSucursales();
        }

        /// <summary>
        /// Left empty, so the branch footer's visibility is never changed in this file.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler does not reset OcultarTotalesCuentaSucursalEmpresa first. When the texts
        /// differ, it reuses whatever value the last footer handler left, so totals can stay hidden
        /// even without a match here.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            int x = 0;
            // Compares the company total with the account-level total, not with a branch total.
            if (txtExistenciaCuentaInventarioTotal.Text == txtExistenciaEmpresaTotal.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterEmpresa.Visible = false;
                txtExistenciaEmpresa.Visible = false;
                txtExistenciaEmpresa2.Visible = false;
                txtExistenciaEmpresa3.Visible = false;
                txtExistenciaEmpresa4.Visible = false;
                txtExistenciaEmpresa5.Visible = false;
                txtExistenciaEmpresa6.Visible = false;
                txtExistenciaEmpresa7.Visible = false;
                txtExistenciaEmpresaTotal.Visible = false;
                txtImporteEmpresa.Visible = false;
                txtTotalEmpresa.Visible = false;
            }
            else
            {
                groupFooterEmpresa.Visible = true;
                txtExistenciaEmpresa.Visible = true;
                txtExistenciaEmpresa2.Visible = true;
                txtExistenciaEmpresa3.Visible = true;
                txtExistenciaEmpresa4.Visible = true;
                txtExistenciaEmpresa5.Visible = true;
                txtExistenciaEmpresa6.Visible = true;
                txtExistenciaEmpresa7.Visible = true;
                txtExistenciaEmpresaTotal.Visible = true;
                txtImporteEmpresa.Visible = true;
                txtTotalEmpresa.Visible = true;
                ImprimioFooter = "true";
                x++;
            }
            ColumnasdeSucursales();
        }
    }
}
