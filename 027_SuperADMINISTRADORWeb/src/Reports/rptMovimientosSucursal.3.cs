/*
 * Fills a branch movements report's group header with totals per movement type. When the date
 * group header is formatted, the handler reads the header's date and branch id from its text
 * boxes. It filters the report's whole data source to rows with that date and branch, then sums
 * Total separately for Tipo codes 1 through 5 into five text boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptMovimientosSucursal.
    /// </summary>
    public partial class rptMovimientosSucursal : DataDynamics.ActiveReports.ActiveReport
    {
        #region Functions
        //=========================================================================================================================
        #endregion

        #region Events
        //=========================================================================================================================
        private void ghFecha_Format(object sender, EventArgs e)
        {
            // The direct cast throws if DataSource holds anything other than a List<dynamic>,
            // while a null DataSource stays null and leads to the else branch.
            var data = (List<dynamic>)this.DataSource;
            if (data != null && this.txtFecha.Value != null)
            {
                // Each line rescans the full list, so a header costs five passes. A type with no
                // matching rows sums to 0, and two Tipo 1 rows of 100 and 50 give 150.
                this.txtFacturacion.Value = data.Where(i => i.Fecha == Convert.ToDateTime(this.txtFecha.Value) && i.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 1).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
                this.txtTraspasos.Value = data.Where(i => i.Fecha == Convert.ToDateTime(this.txtFecha.Value) && i.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 2).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
                this.txtAbono.Value = data.Where(i => i.Fecha == Convert.ToDateTime(this.txtFecha.Value) && i.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 3).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
                this.txtDevolucion.Value = data.Where(i => i.Fecha == Convert.ToDateTime(this.txtFecha.Value) && i.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 4).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
                this.txtAbonoDiverso.Value = data.Where(i => i.Fecha == Convert.ToDateTime(this.txtFecha.Value) && i.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 5).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
            }
            else
            {
                // Without data or a header date, all five totals are left blank.
                this.txtFacturacion.Text = "";
                this.txtTraspasos.Text = "";
                this.txtAbono.Text = "";
                this.txtDevolucion.Text = "";
                this.txtAbonoDiverso.Text = "";
            }
        }
        #endregion
    }
}
