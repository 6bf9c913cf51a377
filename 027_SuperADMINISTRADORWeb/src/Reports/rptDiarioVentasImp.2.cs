/*
 * Formats a per-client group footer of an ActiveReports sales report, adding advance-payment and
 * net-sales rows only for clients with advances. When the client's advance subtotal is nonzero,
 * net sales for subtotal, tax and total are each the invoiced-advance value plus the advance
 * value, and the related labels and boxes are shown; otherwise they are hidden.
 */
using System;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentasImp.
    /// </summary>
    public partial class rptDiarioVentasImp : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            Boolean muestraAnticipoFacturado = false;
            // A null advance subtotal and a zero one both leave the flag false, so the advance
            // rows stay hidden.
            if (txtClienteSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(txtClienteSubTotalAnticipo.Value) != 0)
                {
                    // Convert.ToDecimal turns a null value into 0. For example, an invoiced
                    // advance of 100 and an advance of 50 give a net subtotal of 150.
                    txtClienteVentasNetasSubtotal.Value = Convert.ToDecimal((txtClienteSubTotalAnticipoFacturado.Value)) + Convert.ToDecimal((txtClienteSubTotalAnticipo.Value));
                    txtClienteVentasNetasIVA.Value = Convert.ToDecimal((txtClienteIvaAnticipoFacturado.Value)) + Convert.ToDecimal((txtClienteIvaAnticipo.Value));
                    txtClienteVentasNetasTotal.Value = Convert.ToDecimal((txtClienteTotalAnticipoFacturado.Value)) + Convert.ToDecimal((txtClienteTotalAnticipo.Value));
                    muestraAnticipoFacturado = true;
                }
            }
            // The flag starts false on each call, so each client's footer sets all twelve controls
            // again and a previous client's visibility does not carry over.
            lblClienteAnticiposFacurado.Visible = muestraAnticipoFacturado;
            lblClienteAnticiposAplicado.Visible = muestraAnticipoFacturado;
            lblClienteVentasNetas.Visible = muestraAnticipoFacturado;
            txtClienteSubTotalAnticipoFacturado.Visible = muestraAnticipoFacturado;
            txtClienteSubTotalAnticipo.Visible = muestraAnticipoFacturado;
            txtClienteVentasNetasSubtotal.Visible = muestraAnticipoFacturado;
            txtClienteIvaAnticipoFacturado.Visible = muestraAnticipoFacturado;
            txtClienteIvaAnticipo.Visible = muestraAnticipoFacturado;
            txtClienteVentasNetasIVA.Visible = muestraAnticipoFacturado;
            txtClienteTotalAnticipoFacturado.Visible = muestraAnticipoFacturado;
            txtClienteTotalAnticipo.Visible = muestraAnticipoFacturado;
            txtClienteVentasNetasTotal.Visible = muestraAnticipoFacturado;
        }

        private void rptDiarioVentasImp_ReportStart(object sender, EventArgs e)
        {
            
        }


	/// <summary>
	/// No resources of its own are released here; disposal is left to the base report.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
	    if( disposing )
	    {
	    }
	    base.Dispose(disposing);
        }
        
       
    }
}
