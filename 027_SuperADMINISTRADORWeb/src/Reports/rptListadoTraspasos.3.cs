/*
 * Builds the caption for a group footer's total line, naming either the destination or the origin
 * branch from the current text box values, depending on the report's ordering parameter.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptListadoTraspasos.
    /// </summary>
    public partial class rptListadoTraspasos : DataDynamics.ActiveReports.ActiveReport {
        private void groupFooter1_Format(object sender, System.EventArgs e) {
            // Only the value 1 selects the destination caption; any other value, including 0,
            // produces the origin caption.
            if (_parametros.OrdenadoPor == 1) { // ordenado por
                txtTotalSucursalDestino.Value = "Total Sucursal Destino (" + txtSucursalNombreTraspasoNombre.Value + "): ";
            } else {
                txtTotalSucursalDestino.Value = "Total Sucursal Origen (" + txtSucursalNombreComprobante.Value + "): ";
            }            
        }        
    }
}
