/*
 * Shows the branch group footer only when the current branch and company have rows for more than
 * one distinct inner group key, chosen by the report parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data.OleDb;
using System.Data;
using System.Collections;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioTiques : DataDynamics.ActiveReports.ActiveReport
    {
        private void gfSucursal_Format(object sender, EventArgs e)
        {
            IList<dynamic> listado = (List<dynamic>)this.DataSource;

            if (listado != null)
            {
                txtEtiquetaTotalSucursal.Value = "Total " + txtSucursalNombre.Text + ":";
                // cuantos stays 0 when OrdenadoPor is not 1, 2 or 3, which hides the footer.
                int cuantos = 0;

                // Only Orden 1 changes visibility; for other values the footer keeps whatever
                // Visible state it already had.
                switch (_parametros.Orden)
                {
                    case 1:
                        switch (_parametros.OrdenadoPor)
                        {
                            case 1:
                                // Branch and company ids come from the text boxes of the group
                                // being formatted, so only that group's rows are counted.
                                cuantos = listado.Where(c => c.SucursalId == Convert.ToInt32(txtSucursalId.Text) && c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text)).Select(c => c.UsuarioElaboraId).Distinct().Count();
                                break;
                            case 2:
                                cuantos = listado.Where(c => c.SucursalId == Convert.ToInt32(txtSucursalId.Text) && c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text)).Select(c => c.VendedorId).Distinct().Count();
                                break;
                            case 3:
                                cuantos = listado.Where(c => c.SucursalId == Convert.ToInt32(txtSucursalId.Text) && c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text)).Select(c => c.TrabajadorId).Distinct().Count();
                                break;
                        }
                        // For example, rows from two distinct users give cuantos 2 and the footer
                        // shows; rows from a single user give 1 and hide it.
                        if (cuantos > 1)
                        {
                            gfSucursal.Visible = true;
                        }
                        else
                        {
                            gfSucursal.Visible = false;
                        }
                        break;
                }
            }
        }


    }

}
