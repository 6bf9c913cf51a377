/*
 * Fills a branch group's footer totals when ActiveReports formats it. The whole bound list is
 * rescanned, filtered to the branch id in txtSucursalId, and summed for each movement Tipo 1 to 5
 * into five fields; with no data bound, those fields are blanked instead.
 */
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosSucursal : DataDynamics.ActiveReports.ActiveReport
    {
        private void gfSucursal_Format(object sender, System.EventArgs e)
        {
           // The direct cast requires a non-null DataSource to be a List of dynamic rows; any
           // other type throws here.
           var DataSource = (System.Collections.Generic.List<dynamic>)this.DataSource;
           if (DataSource != null)
           {
               this.txtTotalSucursal.Value = "Total " + this.txtSucursalNombreValue.Text + ": ";
               // Rows with SucursalId 3 and Tipo 1 totalling 100 and 50 give 150; a Tipo with no
               // matching rows sums to 0, not blank.
               this.txtSucFacturacion.Value = DataSource.Where(i => i.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 1).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
               this.txtSucTraspasos.Value = DataSource.Where(i => i.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 2).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
               this.txtSucAbono.Value = DataSource.Where(i => i.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 3).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
               this.txtSucDevolucion.Value = DataSource.Where(i => i.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 4).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
               this.txtSucAbonoDiverso.Value = DataSource.Where(i => i.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value) && i.Tipo == 5).Select(i => new { Total = (decimal)i.Total }).Sum(i => i.Total);
           }
           else
           {
               // Without a data source these fields show empty text rather than zero.
               this.txtSucFacturacion.Text = "";
               this.txtSucTraspasos.Text = "";
               this.txtSucAbono.Text = "";
               this.txtSucDevolucion.Text = "";
               this.txtSucAbonoDiverso.Text = "";
           }
        }
    }
}
