/*
 * Prepares the consolidated inventory listing report just before it binds data. It hides the
 * company and branch groups and clears their bound fields, then builds the final-cost number
 * format. It hides groups according to the chosen ordering, and optionally hides the detail rows.
 * It copies up to seven column captions from the first data item and calls ColumnasdeSucursales
 * last.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioListadoInventarioConsolidado : DataDynamics.ActiveReports.ActiveReport
    {

        private void rptMovimientosInventarioListadoInventarioConsolidado_DataInitialize(object sender, EventArgs e)
        {
            // The company and branch groupings are switched off, and their fields are unbound, so
            // rows are not split by company or branch.
            groupEmpresa.Visible = false;
            groupEmpresa.Height = 0;
            txtClaveEmpresa.DataField = "";
            txtNombreEmpresa.DataField = "";
            
            groupSucursal.Visible = false;
            groupSucursal.DataField = "";
            txtClaveSucursal.DataField = "";

            groupLinea.Visible = false;
            groupFooterLinea.Visible = false;
            groupLinea.Height = 0;
            groupEmpresa.Visible = false;
            groupLinea.Visible = true;
            groupFooterLinea.Visible = true;

            if (_incluirMedidasConver == "False")
            {
            }

            //Formato costo final
            string formatDecimal = "###,##0.";
            // Appends one optional digit per configured decimal place, e.g. 2 turns "###,##0."
            // into "###,##0.##", and 0 leaves it unchanged.
            formatDecimal = formatDecimal.PadRight(formatDecimal.Length + _numeroDecimalesFormato, '#');
            txtCostoFinal.OutputFormat = formatDecimal;

            // Orderings 1 and 2 drop the category grouping and 3 drops line and sub-line grouping;
            // any other value keeps every group visible.
            switch (_ordenamiento)
            {
                case 1:
                    groupCategoria.Visible = false;
                    groupFooterCategoria.Visible = false;
                    break;
                case 2:
                    groupCategoria.Visible = false;
                    groupFooterCategoria.Visible = false;
                    break;

                case 3:
                    groupLinea.Visible = false;
                    groupSubLinea.Visible = false;
                    groupFooterLinea.Visible = false;
                    groupFooterSubLinea.Visible = false;
                    break;

            }

            // With content mode 2 the detail rows are hidden, leaving only group sections to
            // print.
            if (_contenidoTD == 2)
            {
                detail.Visible = false;
            }
            // The data source must be a list of ArticuloExistenciaPorColumna with at least one
            // item; only the first item supplies the header names.
            entidadCuenta = (((System.Collections.Generic.IList<ArticuloExistenciaPorColumna>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource))[0];

            // Each caption is filled only if that many names exist, e.g. three names fill txtCol1
            // to txtCol3, and names beyond the seventh are ignored.
            if (entidadCuenta.NombreEncabezado.Count > 0)
            {
                txtCol1.Text = entidadCuenta.NombreEncabezado[0];
            }

            if (entidadCuenta.NombreEncabezado.Count > 1)
            {
                txtCol2.Text = entidadCuenta.NombreEncabezado[1];
            }

            if (entidadCuenta.NombreEncabezado.Count > 2)
            {
                txtCol3.Text = entidadCuenta.NombreEncabezado[2];
            }

            if (entidadCuenta.NombreEncabezado.Count > 3)
            {
                txtCol4.Text = entidadCuenta.NombreEncabezado[3];
            }

            if (entidadCuenta.NombreEncabezado.Count > 4)
            {
                txtCol5.Text = entidadCuenta.NombreEncabezado[4];
            }

            if (entidadCuenta.NombreEncabezado.Count > 5)
            {
                txtCol6.Text = entidadCuenta.NombreEncabezado[5];
            }

            if (entidadCuenta.NombreEncabezado.Count > 6)
            {
                txtCol7.Text = entidadCuenta.NombreEncabezado[6];
            }
            ColumnasdeSucursales();
        }
    }
}
