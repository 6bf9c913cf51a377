/*
 * Configures a daily sales report's layout just before its data is bound, from flags and option
 * codes held elsewhere in the partial class. It first hides the withheld-ISR and withheld-IVA
 * column controls when those taxes are absent. For each hidden column it slides the remaining tax
 * and total columns 0.9 units left so no gap is left. Then, based on the content code (_contenido)
 * and the grouping codes (agrupadosEmpSuc, agrupadosDespues), it shows or hides the detail band
 * and the group headers and footers. It also assigns or clears each group's DataField, which sets
 * the column the report breaks on. Order matters: the tax-column shifts and the content and
 * grouping settings all read the current positions and visibility, so later steps build on earlier
 * ones.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentas.
	/// </summary>
	partial class rptDiarioVentasImp
	{
        /// <summary>
        /// Handler for the report's data-initialize event, so every change here is in place before
        /// any row is printed. It takes no data from sender or e and depends only on the class
        /// fields ExisteIsrRetenido, ExisteIvaRetenido, _contenido, agrupadosEmpSuc and
        /// agrupadosDespues.
        /// </summary>
        void rptDiarioVentas_DataInitialize(object sender, System.EventArgs e)
        {
            // Counts how many of the two withheld-tax columns are dropped, from 0 to 2. The loop
            // further down uses it to shift the total columns left once per dropped column.
            int iContRepetidos=0;
            // With no withheld ISR, the ISR controls are hidden in every band. The withheld-IVA
            // controls are then moved into the space they leave.
            if (!ExisteIsrRetenido)
            {
                iContRepetidos++;
                textBox4.Visible = false;
                txtIVARet.Visible = false;
                textBox27.Visible = false;
                textBox61.Visible = false;
                line1.Visible = false;
                line3.Visible = false;
                textBox35.Visible = false;
                textBox34.Visible = false;
                textBox63.Visible = false;
                textBox62.Visible = false;
                textBox68.Visible = false;
                textBox67.Visible = false;
                textBox73.Visible = false;
                textBox72.Visible = false;
                textBox88.Visible = false;
                textBox87.Visible = false;
                textBox95.Visible = false;
                textBox93.Visible = false;
                textBox108.Visible = false;
                textBox99.Visible = false;
                textBox112.Visible = false;
                textBox111.Visible = false;
                textBox137.Visible = false;
                textBox136.Visible = false;



                // Moves each withheld-IVA control 0.9 units left into the ISR column's place,
                // keeping Y. If IVA is also absent, the next block hides these same controls, so
                // this shift then has no visible effect.
                textBox5.Location = new System.Drawing.PointF(textBox5.Location.X - 0.9f, textBox5.Location.Y);
                textBox6.Location = new System.Drawing.PointF(textBox6.Location.X - 0.9f, textBox6.Location.Y);
                textBox28.Location = new System.Drawing.PointF(textBox28.Location.X - 0.9f, textBox28.Location.Y);
                textBox29.Location = new System.Drawing.PointF(textBox29.Location.X - 0.9f, textBox29.Location.Y);
                line2.Location = new System.Drawing.PointF(line2.Location.X - 0.9f, line2.Location.Y);
                line4.Location = new System.Drawing.PointF(line4.Location.X - 0.9f, line4.Location.Y);
                textBox60.Location = new System.Drawing.PointF(textBox60.Location.X - 0.9f, textBox60.Location.Y);
                textBox36.Location = new System.Drawing.PointF(textBox36.Location.X - 0.9f, textBox36.Location.Y);
                textBox66.Location = new System.Drawing.PointF(textBox66.Location.X - 0.9f, textBox66.Location.Y);
                textBox64.Location = new System.Drawing.PointF(textBox64.Location.X - 0.9f, textBox64.Location.Y);
                textBox69.Location = new System.Drawing.PointF(textBox69.Location.X - 0.9f, textBox69.Location.Y);
                textBox71.Location = new System.Drawing.PointF(textBox71.Location.X - 0.9f, textBox71.Location.Y);
                textBox76.Location = new System.Drawing.PointF(textBox76.Location.X - 0.9f, textBox76.Location.Y);
                textBox74.Location = new System.Drawing.PointF(textBox74.Location.X - 0.9f, textBox74.Location.Y);
                textBox89.Location = new System.Drawing.PointF(textBox89.Location.X - 0.9f, textBox89.Location.Y);
                textBox90.Location = new System.Drawing.PointF(textBox90.Location.X - 0.9f, textBox90.Location.Y);
                textBox96.Location = new System.Drawing.PointF(textBox96.Location.X - 0.9f, textBox96.Location.Y);
                textBox97.Location = new System.Drawing.PointF(textBox97.Location.X - 0.9f, textBox97.Location.Y);
                textBox109.Location = new System.Drawing.PointF(textBox109.Location.X - 0.9f, textBox109.Location.Y);
                textBox110.Location = new System.Drawing.PointF(textBox110.Location.X - 0.9f, textBox110.Location.Y);
                textBox114.Location = new System.Drawing.PointF(textBox114.Location.X - 0.9f, textBox114.Location.Y);
                textBox113.Location = new System.Drawing.PointF(textBox113.Location.X - 0.9f, textBox113.Location.Y);
                textBox139.Location = new System.Drawing.PointF(textBox139.Location.X - 0.9f, textBox139.Location.Y);
                textBox138.Location = new System.Drawing.PointF(textBox138.Location.X - 0.9f, textBox138.Location.Y);
                
                
            }
            // With no withheld IVA, the controls at the IVA positions are hidden, whether or not
            // the ISR block already moved them. These are the same controls the ISR block shifted.
            if (!ExisteIvaRetenido)
            {
                iContRepetidos++;
                textBox5.Visible = false;
                textBox6.Visible = false;
                textBox28.Visible = false;
                textBox29.Visible = false;
                line2.Visible = false;
                line4.Visible = false;
                textBox60.Visible = false;
                textBox36.Visible = false;
                textBox66.Visible = false;
                textBox64.Visible = false;
                textBox69.Visible = false;
                textBox71.Visible = false;
                textBox76.Visible = false;
                textBox74.Visible = false;
                textBox89.Visible = false;
                textBox90.Visible = false;
                textBox96.Visible = false;
                textBox97.Visible = false;
                textBox109.Visible = false;
                textBox110.Visible = false;
                textBox114.Visible = false;
                textBox113.Visible = false;
                textBox139.Visible = false;
                textBox138.Visible = false;                
            }

            // Runs once per dropped tax column, so each total column moves 0.9 units left per
            // pass. With both taxes absent, iContRepetidos is 2 and a control starting at X = 5.0
            // ends at 3.2. With neither absent, the loop does not run.
            for (int j = 0; j < iContRepetidos; j++)
			{	
				// Total and advance-payment columns in the header, document, client, credit/cash
				// and other group footers. Every control listed here must get the same offset, or
				// the columns in different bands will no longer line up.
				lblTotal.Location = new System.Drawing.PointF(lblTotal.Location.X-0.9f, lblTotal.Location.Y);
				textBox106.Location = new System.Drawing.PointF(textBox106.Location.X-0.9f, textBox106.Location.Y);
				txtTotalEnc.Location = new System.Drawing.PointF(txtTotalEnc.Location.X-0.9f, txtTotalEnc.Location.Y);
				textBox98.Location = new System.Drawing.PointF(textBox98.Location.X-0.9f, textBox98.Location.Y);
				textBox51.Location = new System.Drawing.PointF(textBox51.Location.X-0.9f, textBox51.Location.Y);
				// linTotDoc is shifted here with the document-footer totals even though content
				// codes 3 and 4 hide it further down.
				linTotDoc.Location = new System.Drawing.PointF(linTotDoc.Location.X-0.9f, linTotDoc.Location.Y);
				textBox33.Location = new System.Drawing.PointF(textBox33.Location.X-0.9f, textBox33.Location.Y);
				textBox30.Location = new System.Drawing.PointF(textBox30.Location.X-0.9f, textBox30.Location.Y);
				txtDocumentoTotalAnticipoFacturado.Location = new System.Drawing.PointF(txtDocumentoTotalAnticipoFacturado.Location.X-0.9f, txtDocumentoTotalAnticipoFacturado.Location.Y);
				txtDocumentoTotalAnticipo.Location = new System.Drawing.PointF(txtDocumentoTotalAnticipo.Location.X-0.9f, txtDocumentoTotalAnticipo.Location.Y);
				txtDocumentoVentasNetasTotal.Location = new System.Drawing.PointF(txtDocumentoVentasNetasTotal.Location.X-0.9f, txtDocumentoVentasNetasTotal.Location.Y);
				linTotCli.Location = new System.Drawing.PointF(linTotCli.Location.X-0.9f, linTotCli.Location.Y);
				textBox91.Location = new System.Drawing.PointF(textBox91.Location.X-0.9f, textBox91.Location.Y);
				textBox100.Location = new System.Drawing.PointF(textBox100.Location.X-0.9f, textBox100.Location.Y);
				textBox115.Location = new System.Drawing.PointF(textBox115.Location.X-0.9f, textBox115.Location.Y);
				txtClienteTotalAnticipoFacturado.Location = new System.Drawing.PointF(txtClienteTotalAnticipoFacturado.Location.X-0.9f, txtClienteTotalAnticipoFacturado.Location.Y);
				txtClienteTotalAnticipo.Location = new System.Drawing.PointF(txtClienteTotalAnticipo.Location.X-0.9f, txtClienteTotalAnticipo.Location.Y);
				txtClienteVentasNetasTotal.Location = new System.Drawing.PointF(txtClienteVentasNetasTotal.Location.X-0.9f, txtClienteVentasNetasTotal.Location.Y);
				textBox140.Location = new System.Drawing.PointF(textBox140.Location.X-0.9f, textBox140.Location.Y);
				textBox195.Location = new System.Drawing.PointF(textBox195.Location.X-0.9f, textBox195.Location.Y);
				textBox196.Location = new System.Drawing.PointF(textBox196.Location.X-0.9f, textBox196.Location.Y);
				txtCreditoContadoTotalAnticipoFacturado.Location = new System.Drawing.PointF(txtCreditoContadoTotalAnticipoFacturado.Location.X-0.9f, txtCreditoContadoTotalAnticipoFacturado.Location.Y);
				txtCreditoContadoTotalAnticipo.Location = new System.Drawing.PointF(txtCreditoContadoTotalAnticipo.Location.X-0.9f, txtCreditoContadoTotalAnticipo.Location.Y);
				txtCreditoContadoTotal.Location = new System.Drawing.PointF(txtCreditoContadoTotal.Location.X-0.9f, txtCreditoContadoTotal.Location.Y);
				textBox156.Location = new System.Drawing.PointF(textBox156.Location.X-0.9f, textBox156.Location.Y);
				textBox198.Location = new System.Drawing.PointF(textBox198.Location.X-0.9f, textBox198.Location.Y);
				textBox197.Location = new System.Drawing.PointF(textBox197.Location.X-0.9f, textBox197.Location.Y);
				textBox172.Location = new System.Drawing.PointF(textBox172.Location.X-0.9f, textBox172.Location.Y);
				textBox200.Location = new System.Drawing.PointF(textBox200.Location.X-0.9f, textBox200.Location.Y);
				textBox199.Location = new System.Drawing.PointF(textBox199.Location.X-0.9f, textBox199.Location.Y);
				textBox188.Location = new System.Drawing.PointF(textBox188.Location.X-0.9f, textBox188.Location.Y);
				textBox202.Location = new System.Drawing.PointF(textBox202.Location.X-0.9f, textBox202.Location.Y);
				textBox201.Location = new System.Drawing.PointF(textBox201.Location.X-0.9f, textBox201.Location.Y);
				textBox48.Location = new System.Drawing.PointF(textBox48.Location.X-0.9f, textBox48.Location.Y);
				textBox59.Location = new System.Drawing.PointF(textBox59.Location.X-0.9f, textBox59.Location.Y);
				textBox57.Location = new System.Drawing.PointF(textBox57.Location.X-0.9f, textBox57.Location.Y);
				textBox37.Location = new System.Drawing.PointF(textBox37.Location.X-0.9f, textBox37.Location.Y);
				textBox116.Location = new System.Drawing.PointF(textBox116.Location.X-0.9f, textBox116.Location.Y);
				textBox103.Location = new System.Drawing.PointF(textBox103.Location.X-0.9f, textBox103.Location.Y);
				textBox31.Location = new System.Drawing.PointF(textBox31.Location.X-0.9f, textBox31.Location.Y);
				textBox104.Location = new System.Drawing.PointF(textBox104.Location.X-0.9f, textBox104.Location.Y);
				textBox117.Location = new System.Drawing.PointF(textBox117.Location.X-0.9f, textBox117.Location.Y);
				textBox40.Location = new System.Drawing.PointF(textBox40.Location.X-0.9f, textBox40.Location.Y);
				textBox105.Location = new System.Drawing.PointF(textBox105.Location.X-0.9f, textBox105.Location.Y);
				textBox118.Location = new System.Drawing.PointF(textBox118.Location.X-0.9f, textBox118.Location.Y);
                

			
			}
            // Content codes "3" and "4" drop the per-row detail band. They also drop the subtotal,
            // IVA and total rule lines of the document and client footers, so only the summary
            // values print.
            if (_contenido == "3" || _contenido == "4")
            {
                this.detail.Visible = false;
                linSubDoc.Visible = false;
                linIvaDoc.Visible = false;
                linTotDoc.Visible = false;
                linSubCli.Visible = false;
                linIvaCli.Visible = false;
                linTotCli.Visible = false;
            }

            // Code "2" means the report is consolidated: the company and branch groups are hidden
            // and their DataField cleared, so neither level breaks the data.
            if (agrupadosEmpSuc == "2") //POR CONSOLIDADO
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupFooterEmpresa.Visible = false;

                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                this.groupFooterSucursal.Visible = false;
            }
            else
            {
                // For any other value the company and branch groups are shown again. Their
                // DataField is not set here, so they group on whatever field they already hold.
                this.groupEmpresa.Visible = true;
                this.groupFooterEmpresa.Visible = true;

                this.groupSucursal.Visible = true;
                this.groupFooterSucursal.Visible = true;
            }
            // Content codes "7", "9" and "10" form the daily summary family. They differ only in
            // whether rows are grouped by day and whether the detail rows print.
            if (_contenido == "7" || _contenido == "9" || _contenido == "10" )  //RESUMEN DIARIO
            {
                // Codes "9" and "10" drop the per-day grouping altogether. Code "10" still prints
                // detail rows, while code "9" shows only group totals.
                if (_contenido == "9" || _contenido == "10")
                {
                    if (_contenido == "10")
                    {
                        this.detail.Visible = true;
                    }
                    else
                    {
                        this.detail.Visible = false;
                    }
                    this.groupPorDia.Visible = false;
                    this.groupPorDia.DataField = "";
                    this.groupFooterPorDia.Visible = false;
                }
                else
                {
                    // Code "7" groups by the Fecha field and shows the day group's header, footer
                    // and detail rows.
                    this.groupPorDia.DataField = "Fecha";
                    this.groupPorDia.Visible = true;
                    this.groupFooterPorDia.Visible = true;
                    this.detail.Visible = true;
                }
                // Chooses the second-level grouping. An agrupadosDespues value matching none of
                // these cases leaves the groups exactly as they were.
                switch (agrupadosDespues)
                {
                    // Codes "1" and "7" break by document (ComprobanteClave) with no client level.
                    // groupCrediContado is not touched in this case.
                    case "1":
                    case "7":
                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;
                        this.groupDocumento.DataField = "ComprobanteClave";
                        this.groupDocumento.Visible = true;
                        this.groupFooterDocumento.Visible = true;
                        break;
                    // Code "2" breaks only by PagoA through the credit/cash group. The client and
                    // document groups are turned off and their fields cleared so they add no extra
                    // breaks.
                    case "2": //PAGOA                    
                        this.groupCrediContado.Visible = true;                       
                        this.groupFooterCrediContado.Visible = true;
                        groupCrediContado.DataField = "PagoA";

                        this.groupCliente.DataField = "";
                        this.groupCliente.Visible = false;
                        this.groupFooterCliente.Visible = false;

                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break;
                    // Code "3" nests a salesperson group (ClaveVendedor) with the PagoA group and
                    // turns off the client and document levels.
                    case "3": //PAGOA
                        this.groupVendedor.Visible = true;
                        this.groupVendedor.DataField = "ClaveVendedor";
                        this.groupFooterVendedor.Visible = true;
                        this.groupCrediContado.Visible = true;
                        this.groupFooterCrediContado.Visible = true;
                        groupCrediContado.DataField = "PagoA";
                        
                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;

                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break;
                    // Code "4" is the same as "3" but groups by worker (ClaveTrabajador) instead
                    // of salesperson.
                    case "4": //PAGOA
                        this.groupTrabajador.DataField = "ClaveTrabajador";
                        this.groupTrabajador.Visible = true;
                        this.groupFooterTrabajador.Visible = true;
                        this.groupCrediContado.Visible = true;
                        this.groupFooterCrediContado.Visible = true;
                        groupCrediContado.DataField = "PagoA";

                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;

                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break; 
                    // Code "5" is the same as "3" but groups by the user who entered the sale
                    // (ClaveUsuarioElabora).
                    case "5"://PAGOA
                        this.groupUsuarioElabora.DataField = "ClaveUsuarioElabora";
                        this.groupUsuarioElabora.Visible = true;
                        this.groupFooterUsuarioElabora.Visible = true;
                        this.groupCrediContado.Visible = true;
                        this.groupFooterCrediContado.Visible = true;
                        groupCrediContado.DataField = "PagoA";

                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;

                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break; 
                }
                // Exact string match, including the leading and trailing spaces. No switch case
                // above equals this value, so only this block configures the client grouping. It
                // groups on ClienteClave and turns off the document level.
                if (agrupadosDespues == " vd.Venta.Cliente.Clave ")
                {
                    this.groupCliente.DataField = "ClienteClave";
                    this.groupCliente.Visible = true;
                    this.groupFooterCliente.Visible = true;
                    this.groupDocumento.Visible = false;
                    this.groupDocumento.DataField = "";
                    this.groupFooterDocumento.Visible = false;
                }
                
            }//FIN SI ES IGUAL A 7 - POR RESUMEN DIARIO
            else if (_contenido == "8")//ES POR MES
            {
                // Content code "8" groups on Fecha and hides the detail rows, so each group prints
                // only its totals. groupPorDia's and its footer's visibility stay as they were.
                // Codes outside 3, 4 and 7 to 10 leave the detail band and day grouping unchanged.
                this.detail.Visible = false;
                
                this.groupPorDia.DataField = "Fecha";                
            }//FIN SI ES IGUAL A 8 FIN POR MES
           
            
        }
	}
}
