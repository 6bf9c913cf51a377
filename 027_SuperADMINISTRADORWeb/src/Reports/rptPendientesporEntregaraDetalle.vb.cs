/*
 * Code-behind for an ActiveReports report that decides, before the data is bound, which grouping
 * levels and footer subreports appear, and fills in percentage fields while footers print.
 * DataInitialize turns off groups that the ordering mode in OrdenadoDespuesPor2 does not use, and
 * those visibility flags are then read by the branch footer handler. At print time, the branch and
 * company footers each compute profit as a percentage of sales from their own total text boxes.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Retenciones;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptPendientesporEntregaraDetalle : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
        	//Se valida para que solo imprima el footer de la sucursal con los datos correspondientes
        	OcultarTotalesCuentaSucursalEmpresa = "false";
        	
        	//si imprime footer total de la cuenta, validamos que igual no hayan registros en el footer de la subcuenta, y en caso de ser iguales, no imprimimos el footer de la subcuenta
        	if(groupFooterCuentaInventario.Visible == true)
        	{
        		// The branch footer is hidden when its ordered and delivered totals match those of
        		// the visible inner footer, because it would only repeat the same figures. Only
        		// the first visible inner footer in this chain is compared.
        		if(txtCantidadPedidaS.Text == txtCantidadPedidaC.Text)
        		{
        			if(txtCantidadEntregadaS.Text == txtCantidadEntregadaC.Text)
        			{
        				OcultarTotalesCuentaSucursalEmpresa = "true";
        			}
        		}
        	}
        	else if(groupFooterCategoria.Visible == true)
        	{
        		if(txtCantidadPedidaS.Text == txtCantidadPedidaCA.Text)
        		{
        			if(txtCantidadEntregadaS.Text == txtCantidadEntregadaCA.Text)
        			{
        				OcultarTotalesCuentaSucursalEmpresa = "true";
        			}
        		}
        	}
        	else if(groupFooterCliente.Visible == true)
	        {
        		if(txtCantidadPedidaS.Text == txtCantidadPedidaCA.Text)
        		{
        			if(txtCantidadEntregadaS.Text == txtCantidadEntregadaCA.Text)
        			{
        				OcultarTotalesCuentaSucursalEmpresa = "true";
        			}
        		}        		
	        }

        	// The decision is kept as the string "true" or "false" and converted here, so any
        	// other value stored in this field would make Convert.ToBoolean throw.
        	if(Convert.ToBoolean(OcultarTotalesCuentaSucursalEmpresa) == true)
        	{
        		groupFooterSucursal.Visible = false;
        		txtClaveSucursalF.Visible = false;
        		txtRegistrosSucursal.Visible = false;
        		txtCountSucursal.Visible = false;

        		txtCantidadPedidaS.Visible = false;
        		txtCantidadEntregadaS.Visible = false;
        		txtCantidadRestanteS.Visible = false;
        		txtImporteCostoS.Visible = false;
        		txtImporteVentaS.Visible = false;
        		txtImporteRestanteS.Visible = false;
        		txtutilidadoPerdidaS.Visible = false;
        		txtPorcentajeS.Visible = false;
        		ImprimioFooterSubLinea = "false";
        	}
        	else
        	{
        		groupFooterSucursal.Visible = true;
        		txtClaveSucursalF.Visible = true;
        		txtRegistrosSucursal.Visible = true;
        		txtCountSucursal.Visible = true;

        		txtCantidadPedidaS.Visible = true;
        		txtCantidadEntregadaS.Visible = true;
        		txtCantidadRestanteS.Visible = true;
        		txtImporteCostoS.Visible = true;
        		txtImporteVentaS.Visible = true;
        		txtImporteRestanteS.Visible = true;
        		txtutilidadoPerdidaS.Visible = true;
        		txtPorcentajeS.Visible = true;

	        	// Skipping empty or "0.00" sales avoids a division by zero. For example, profit 25
	        	// and sales 200 give 25/200*100 = 12.5, shown as "12.50".
	        	if(txtImporteVentaS.Text != "0.00" && txtImporteVentaS.Text != "")
	        	{
	        	     txtPorcentajeS.Text = Math.Round((Convert.ToDecimal(txtutilidadoPerdidaS.Text) / Convert.ToDecimal(txtImporteVentaS.Text) * 100),2).ToString("##0.00");
	        	}
	        	else	//si no existe alguna venta, entonces colocamos 0
	        	{
	        	     txtPorcentajeS.Text = "0.00";
	        	}
            
	        	ImprimioFooterSucursal = "true";
        	}
        }

        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
			// Same percentage rule as the branch footer. Value is also set so the control carries
			// the rounded figure and not only its displayed text.
			if(txtImporteVentaE.Text != "0.00" && txtImporteVentaE.Text != "")
        	{
        	     txtPorcentajeE.Text = Math.Round((Convert.ToDecimal(txtutilidadoPerdidaE.Text) / Convert.ToDecimal(txtImporteVentaE.Text) * 100),2).ToString("##0.00");
        	     txtPorcentajeE.Value = txtPorcentajeE.Text;
        	}
        	else	//si no existe alguna venta, entonces colocamos 0
        	{
        	     txtPorcentajeE.Text = "0.00";
        	     txtPorcentajeE.Value = txtPorcentajeE.Text;
        	}
        }

        /// <summary>
        /// Runs before data is read, so clearing a group's DataField stops it from breaking on that
        /// field, not just hiding it.
        /// </summary>
        private void rptPendientesporEntregaraDetalle_DataInitialize(object sender, EventArgs e)
        {
			groupHeaderEmpresa.Visible = false;
			
			// Line and sub-line grouping stay only for modes 1, 2 and 4, category only for 3 and
			// 5, and client only for 4, 5 and 6. Mode 5, for example, keeps category and client
			// and drops line and sub-line.
			if(OrdenadoDespuesPor2 != 1 && OrdenadoDespuesPor2 != 2 && OrdenadoDespuesPor2 != 4)
			{
				groupHeaderLinea.DataField = "";
			    groupHeaderLinea.Visible = false;
				groupFooterLinea.Visible = false;
				groupHeaderSubLinea.DataField = "";
    			groupHeaderSubLinea.Visible = false;
    			groupFooterSubLinea.Visible = false;
			}
			
			if(OrdenadoDespuesPor2 != 3 && OrdenadoDespuesPor2 != 5)
			{
				groupHeaderCategoria.DataField = "";
			    groupHeaderCategoria.Visible = false;
				groupFooterCategoria.Visible = false;
			}
			
			// The inventory account group is turned off in every mode.
			groupHeaderCuentaInventario.DataField = "";
			groupHeaderCuentaInventario.Visible = false;
    		groupFooterCuentaInventario.Visible = false;
    		
    		if(OrdenadoDespuesPor2 != 4 && OrdenadoDespuesPor2 != 5 && OrdenadoDespuesPor2 != 6)
			{
    			groupHeaderCliente.DataField = "";
    			groupFooterCliente.Visible = false;
    			groupHeaderCliente.Visible = false;
			}

			// The taller footers leave room for the per-product summary subreports. Without the
			// summary, both footers shrink to a single line of totals.
			if(incluirResumenPorProducto)
			{
				groupFooterSucursal.Height = 1.555f;
        		subReportAcumulado.Visible = true;
        		groupFooterEmpresa.Height = 1.555f;
        		subReportEmpresa.Visible = true;
			}
			else
			{
				groupFooterSucursal.Height = 0.222f;
        		subReportAcumulado.Visible = false;
        		groupFooterEmpresa.Height = 0.222f;
        		subReportEmpresa.Visible = false;
			}
		}

		/// <summary>
		/// These after-print handlers and the second company handler do nothing.
		/// </summary>
		private void groupHeaderSucursal_AfterPrint(object sender, EventArgs e)
		{
		}

		private void groupFooterSucursal_AfterPrint(object sender, EventArgs e)
		{
		}

		private void groupFooterEmpresa_BeforePrint1(object sender, EventArgs e)
		{
		}
    }
}
