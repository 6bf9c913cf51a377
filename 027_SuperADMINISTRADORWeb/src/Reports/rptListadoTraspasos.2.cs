/*
 * Decides, each time a comprobante group footer is formatted, whether to show it. With Contenido
 * 2, it counts the distinct detail rows in the whole report data source that match the current
 * sale, entry flag, company and branch. The footer shows only when more than one row matches.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptListadoTraspasos.
	/// </summary>
	public partial class rptListadoTraspasos : ActiveReport
	{
        private void groupFooterComprobante_Format(object sender, EventArgs e)
        {
            //Checa si hay parametros antes, para ver si es necesaria aplicar cualquiera de las lineas de abajo
            if (_parametros.Contenido == 2)
            {
                // The cast throws InvalidCastException unless DataSource is a List<dynamic>. Every
                // footer rescans the full list.
                System.Collections.Generic.IList<dynamic> _ventasDetalleDataSource = (System.Collections.Generic.List<dynamic>)DataSource;
                int _registrosSinEntrada = 0;
                if (_parametros.OrdenadoPor == 2)
                {
                    // OrdenadoPor 2 matches on the traspaso company and branch instead of the
                    // origin ones. The values are read from the current group's text boxes.
                    _registrosSinEntrada = _ventasDetalleDataSource
                        .Where(c => Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso) == Convert.ToBoolean(txtSeHizoEntradaMercanciaTraspasoValue.Value))
                        .Where(c => c.EmpresaIdTraspaso == Convert.ToInt32(txtEmpresaIdTraspaso.Value))
                        .Where(c => c.SucursalIdTraspaso == Convert.ToInt32(txtSucursalIdTraspaso.Value))
                        .Where(c => c.IdVenta == Convert.ToInt64(txtIdVenta.Value))
                        .Select(c => c.VentaDetalleId)
                        .Distinct().Count();
                }
                else
                {
                    _registrosSinEntrada = _ventasDetalleDataSource
                        .Where(c => Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso) == Convert.ToBoolean(txtSeHizoEntradaMercanciaTraspasoValue.Value))
                        .Where(c => c.EmpresaId == Convert.ToInt32(txtEmpresaId.Value))
                        .Where(c => c.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                        .Where(c => c.IdVenta == Convert.ToInt64(txtIdVenta.Value))
                        .Select(c => c.VentaDetalleId)
                        .Distinct().Count();
                }
                // Repeated VentaDetalleId values count once, so a sale with details 7, 7 and 9
                // counts 2 and shows the footer, while a single detail hides it.
                if (_registrosSinEntrada > 1)
                {
                    groupFooterComprobante.Visible = true;
                }
                else
                {
                    groupFooterComprobante.Visible = false;
                }
            }
            else
            {
                // Any other Contenido value always shows the footer.
                groupFooterComprobante.Visible = true;
            }

        }
    }
}
