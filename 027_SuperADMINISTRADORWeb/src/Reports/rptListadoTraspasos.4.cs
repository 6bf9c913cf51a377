/*
 * Formats the branch group footer of a transfer listing report. It labels the footer as an
 * origin-branch total when OrdenadoPor is 1 and as a destination-branch total otherwise. It then
 * counts the distinct sales in the bound rows that belong to the current group, and shows the
 * footer only when there is more than one.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    using VelleLio.CFD;
    using SuperADMINISTRADOR.Core;
    using NHibernate;
    using NHibernate.Criterion;

    using System.Collections.Generic;
    using System.Linq;
    using VelleLio.Infraestructure;

    public partial class rptListadoTraspasos : DataDynamics.ActiveReports.ActiveReport
    {
        private void gfSucursal_Format(object sender, EventArgs e)
        {
            if (_parametros.OrdenadoPor == 1)
            {
                this.txtTotalSucursalOrigen.Value = "Total Sucursal Origen (" + txtSucursalNombreComprobante.Value + "): ";
            }
            else
            {
                this.txtTotalSucursalOrigen.Value = "Total Sucursal Destino (" + txtSucursalNombreTraspasoNombre.Value + "): ";
            }

            // The cast throws if the report was bound to anything other than a List<dynamic>.
            var dataSource = (List<dynamic>)this.DataSource;
            int Cantidad = 0;            
            if (_parametros.OrdenadoPor == 2)
            {
                // The group key comes from the group's hidden text boxes: the entry flag, company
                // and branch. Distinct IdVenta counts multi-line transfers once, so IdVenta values
                // 5, 5, 7 give 2.
                Cantidad = dataSource.Where(c => Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso) == Convert.ToBoolean(txtSeHizoEntradaMercanciaTraspasoValue.Value) &&
                c.EmpresaIdTraspaso == Convert.ToInt32(txtEmpresaIdTraspaso.Value) &&
                c.SucursalIdTraspaso == Convert.ToInt32(txtSucursalIdTraspaso.Value))
                    .Select(c => c.IdVenta)
                    .Distinct()
                    .Count();

            }
            else
            {
                // Any OrdenadoPor other than 2 matches on the origin company and branch.
                Cantidad = dataSource.Where(c => Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso) == Convert.ToBoolean(txtSeHizoEntradaMercanciaTraspasoValue.Value) &&
                c.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                c.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                    .Select(c => c.IdVenta)
                    .Distinct()
                    .Count();

            }

            // A group holding a single transfer hides its subtotal footer.
            if (Cantidad > 1)
            {
                this.gfSucursal.Visible = true;
            }
            else
            {
                this.gfSucursal.Visible = false;
            }
        }
    }
}
