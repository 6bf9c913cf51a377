/*
 * Shows or hides the totals footer for each user, seller or worker group in the daily ticket
 * report. It counts the distinct sales in the report's data rows that belong to the group's user,
 * seller or worker, branch and company.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioTiques : DataDynamics.ActiveReports.ActiveReport
    {  
        #region Reunir Usuarios/Vendedores/Trabajadores

        private void gfUsuarioVendedorTabajador_Format(object sender, EventArgs e)
        {
            // A null DataSource skips the handler, but a non-null source that is not a
            // List<dynamic> throws on this cast.
            IList<dynamic> list = (List<dynamic>)DataSource;
            if (list != null)
            {                
                // The label takes the group's name from the header text box, giving "Total "
                // followed by the name and a colon.
                txtEtiquetaTotalUVT.Value = "Total " + txtUVTNombre.Text + ":";
                // When Contenido is any other value, the footer keeps the visibility it already
                // had.
                if(_parametros.Contenido == 1) // Sólo si tiene contenido
                {
                    var child = 0;
                    // The three cases differ only in the id column compared with txtUVTId. Any
                    // other OrdenadoPor value leaves child at 0, so the footer is hidden.
                    switch (_parametros.OrdenadoPor)
                    {
                        case 1://Usuarios

                            child = list
                                .Where(c => c.UsuarioElaboraId == Convert.ToInt32(txtUVTId.Text)
                                               && c.SucursalId == Convert.ToInt32(txtSucursalId.Text)
                                               && c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text))
                                .Select(c => c.VentaId).Distinct().Count();                               

                            break;
                        case 2://Vendedores

                            child = list
                                .Where(c => c.VendedorId == Convert.ToInt32(txtUVTId.Text)
                                               && c.SucursalId == Convert.ToInt32(txtSucursalId.Text)
                                               && c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text))
                                .Select(c => c.VentaId).Distinct().Count();                            

                            break;
                        case 3://Trabajadores

                            child = list
                                .Where(c => c.TrabajadorId == Convert.ToInt32(txtUVTId.Text)
                                               && c.SucursalId == Convert.ToInt32(txtSucursalId.Text)
                                               && c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text))
                                .Select(c => c.VentaId).Distinct().Count();                          

                            break;                           
                    }

                    // A single-sale total would only repeat that sale, so the footer shows only
                    // for two or more. Rows with VentaId 5, 5 and 7 count as 2 and show it.
                    gfUsuarioVendedorTabajador.Visible = (child > 1) ? true : false;
                }                                                      
            }
        }
         
        #endregion 
    }
}
