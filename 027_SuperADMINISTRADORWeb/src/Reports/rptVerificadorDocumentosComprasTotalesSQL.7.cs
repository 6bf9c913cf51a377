/*
 * Lays out the per-folio totals footer of a purchase-documents report each time the footer is
 * formatted. When both the folio header and footer are visible, it reads slot 4 of the class-level
 * total, percentage and "exists" arrays. From these it shows or hides the global discount, IEPS,
 * ISR withheld and IVA withheld rows. It counts how many rows above each row were hidden and moves
 * that row up, sets the section height, and then zeroes slot 4 so the next folio accumulates from
 * scratch. It also colors negative amounts red, and it compacts the footer further for a
 * one-record folio when the first parameter is "1".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Common;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport {

#region Eventos

/// <summary>
/// Handler for the folio footer's Format event. Row positions are changed by subtracting from each
/// control's current Location, so every shift is relative to wherever the control already sits.
/// </summary>
private
void groupFooterFolio_Format(object sender, System.EventArgs e) {
	//---------------------------PORCENTAJES DE CADA IMPUESTOS EN CADA FOLIO ------------------------------------
	int ContadorIEPS = 0;
	// Each counter is the number of hidden rows above that row, which is the number of 0.155 steps
	// it must move up. ContadorDescuento counts every hidden row and drives the total row and the
	// section height.
	int ContadorIva = 0;
	int ContadorISRRetenido = 0;
	int ContadorIVARetenido = 0;
	int ContadorDescuento = 0;
	Boolean bIEPS = false;
	// The kilos boxes follow _mostrarTotalesKilos even when the group is hidden.
	textBox48.Visible = _mostrarTotalesKilos;
	textBox51.Visible = _mostrarTotalesKilos;
	//Si el grupo es visible calculamos los totales en porcentajes
	if (groupFooterFolio.Visible == true && groupHeaderFolio.Visible == true)
	{
		// Slot 4 holds the folio-level figures. With no global discount, every row below it (IEPS,
		// IVA, ISR, IVA withheld, total) gains one upward step.
		if (TotalExistDescuentoGlobal[4])
		{
			lblFolDescGlobal.Visible = true;
			lblFolDescGlobal.Text = "Descuento Global " + PorcentageDescuentoGlobal[4].ToString("0.00") + "%:";
		}
		else
		{// FILAS A MOVER
			ContadorIEPS++;
			ContadorIva++;
			ContadorIVARetenido++;
			ContadorISRRetenido++;
			ContadorDescuento++;
			lblFolDescGlobal.Visible = false;
			txtFolDescGlobal.Visible = false;
			
		}

	// Besides showing the row, bIEPS later selects the taller base height for the section.
	if (TotalExistEIEPS[4])
	{
		bIEPS = true;
		lblFolIEPS.Visible = true;
		// When IEPS exists but totals zero, the text and color are left as they already are.
		if (TotalesPorcIEPS[4] != 0)
		{
			txtFolIEPS.Text = TotalesPorcIEPS[4].ToString("#,##0.00");
			// The amount is parsed back from its formatted text to pick the color, so a negative
			// IEPS shows in red.
			if ((decimal.Parse(txtFolIEPS.Text)) < 0)
			{
				txtFolIEPS.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				txtFolIEPS.ForeColor = System.Drawing.Color.Black;
			}
		}
	}
	else
	{
		// No IEPS: every row below it moves up, but the discount row above it does not.
		ContadorIva++;
		ContadorIVARetenido++;
		ContadorISRRetenido++;
		ContadorDescuento++;
		//Si no viene nada o si es 0, mostramos 0
		txtFolIEPS.Text = "0";
		lblFolIEPS.Visible = false;
		txtFolIEPS.Visible = false;		
	}
	
	// The ISR row sits below IVA. Hiding it only lifts the IVA withheld and total rows.
	if (TotalExistISRRetenido[4])
	{
		lblFolISRRet.Visible = true;
		lblFolISRRet.Text = "ISR Retenido " + PorcentageISRRetenido[4].ToString() + "%:";
		txtFolISRRet.Text = TotalesPorcISRRetenido[4].ToString("#,##0.00");
		if ((decimal.Parse(txtFolISRRet.Text)) < 0)
		{
			txtFolISRRet.ForeColor = System.Drawing.Color.Red;
		}
		else
		{
			txtFolISRRet.ForeColor = System.Drawing.Color.Black;
		}
	}
	else
	{
		ContadorIVARetenido++;
		ContadorDescuento++;
		//Si no viene nada o si es 0, mostramos 0
		txtFolISRRet.Text = "0";
		lblFolISRRet.Visible = false;
		txtFolISRRet.Visible = false;
	}

	// This branch is the last of the hideable rows, so hiding it only affects the total row.
	if (TotalExistIVARetenido[4])
	{
		lblFolIVARet.Text = "IVA Retenido " + PorcentageIVARetenido[4].ToString() + "%:";
		txtFolIVARet.Text = TotalesPorcIVARetenido[4].ToString("#,##0.00");
		if ((decimal.Parse(txtFolIVARet.Text)) < 0)
		{
			txtFolIVARet.ForeColor = System.Drawing.Color.Red;
		}
		else
		{
			txtFolIVARet.ForeColor = System.Drawing.Color.Black;
		}
	}
	else
	{
		ContadorDescuento++;
		//Si no viene nada o si es 0, mostramos 0
		txtFolIVARet.Text = "0";
		lblFolIVARet.Visible = false;
		txtFolIVARet.Visible = false;
	}	


	// REHACER LOS OBJETOS EN CASO DE QUE NO HAYA VALORES
	for(int i = 0;i < ContadorIEPS;i++)
	{	
		lblFolIEPS.Location = new System.Drawing.PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - 0.155f);
		txtFolIEPS.Location = new System.Drawing.PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - 0.155f);
		textBox6.Location = new System.Drawing.PointF(textBox6.Location.X, textBox6.Location.Y - 0.155f);
	}

	// The IVA row is never hidden here; it only moves for a hidden discount or IEPS row. For
	// example, with neither present it rises 2 × 0.155 = 0.31.
	for(int i = 0;i < ContadorIva;i++)
	{	
		lblFolIVA.Location = new System.Drawing.PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - 0.155f);
		txtFolIVA.Location = new System.Drawing.PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - 0.155f);
		textBox7.Location = new System.Drawing.PointF(textBox7.Location.X, textBox7.Location.Y - 0.155f);
	}
	
	for(int i = 0;i < ContadorISRRetenido;i++)
	{	
		lblFolISRRet.Location = new System.Drawing.PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - 0.155f);
		txtFolISRRet.Location = new System.Drawing.PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - 0.155f);
		textBox9.Location = new System.Drawing.PointF(textBox9.Location.X, textBox9.Location.Y - 0.155f);
	}
	
	for(int i = 0;i < ContadorIVARetenido;i++)
	{	
		lblFolIVARet.Location = new System.Drawing.PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - 0.155f);
		txtFolIVARet.Location = new System.Drawing.PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - 0.155f);
		textBox10.Location = new System.Drawing.PointF(textBox10.Location.X, textBox10.Location.Y - 0.155f);
	}
	
	// Base height is 1.16 with IEPS and 1.06 without, before the per-hidden-row reductions below.
	if(bIEPS) // CAMBIA EL TAMA&#209;A DE LA SECCION DEPENDIENDO SI HAY IEPS O NO
	{
		groupFooterFolio.Height = 1.16f;
	}
	else
	{
		groupFooterFolio.Height = 1.06f;
	}
	
	// Each hidden row shrinks the section by 0.14 and lifts the total row by 0.155. For example,
	// with no discount and no IEPS but both withholdings, the count is 2, the height is 1.06 −
	// 0.28 = 0.78, and the total rises 0.31.
	for(int i = 0;i < ContadorDescuento;i++)
	{
		groupFooterFolio.Height = groupFooterFolio.Height - 0.14f;
		lblFolTotalGlobal.Location = new System.Drawing.PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - 0.155f);
		txtFolTotalGlobal.Location = new System.Drawing.PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - 0.155f);
		textBox11.Location = new System.Drawing.PointF(textBox11.Location.X, textBox11.Location.Y - 0.155f);
	}
	//Reinicializamos los totales del grupo
	if (groupFooterFolio.Visible == true)
	{
		// Reiniciamos los montos de los totales
		TotalesExentoIva[4] = decimal.Zero;
		// Reset only happens after the rows above have read slot 4. Moving it earlier would
		// display zeros.
		TotalesTasa0[4] = decimal.Zero;
		TotalesGravadoIva[4] = decimal.Zero;
		TotalesIEPS[4] = decimal.Zero;
		TotalesImpuestoLocal[4] = decimal.Zero;
		TotalesISRRetenido[4] = decimal.Zero;
		TotalesIVARetenido[4] = decimal.Zero;
		// Clearing the flags means the next folio's rows stay hidden unless its data sets them
		// again.
		TotalExistExentoIva[4] = false;
		TotalExistTasa0[4] = false;
		TotalExistGravadoIva[4] = false;
		TotalExistEIEPS[4] = false;
		TotalExistImpuestoLocal[4] = false;
		TotalExistISRRetenido[4] = false;
		TotalExistIVARetenido[4] = false;

		// Percentage totals and rates are zeroed too, so the labels built from
		// PorcentageISRRetenido and PorcentageIVARetenido start again at 0.
		TotalesPorcGravadoIva[4] = decimal.Zero;
		TotalesPorcIEPS[4] = decimal.Zero;
		TotalesPorcImpuestoLocal[4] = decimal.Zero;
		TotalesPorcISRRetenido[4] = decimal.Zero;
		TotalesPorcIVARetenido[4] = decimal.Zero;

		//Reiniciamos los porcentajes de los impuestos
		PorcentageGravadoIva[4] = decimal.Zero;
		PorcentageIEPS[4] = decimal.Zero;
		PorcentageImpuestoLocal[4] = decimal.Zero;
		PorcentageISRRetenido[4] = decimal.Zero;
		PorcentageIVARetenido[4] = decimal.Zero;
	}
	//ASIGNAR COLOR PARA NEGATIVOS
		if ((decimal.Parse(txtFolTotalGlobal.Text)) < 0)
		{
			// The total and subtotal are parsed from their display text, so both must hold numeric
			// text at this point.
			txtFolTotalGlobal.ForeColor = System.Drawing.Color.Red;
		}
		else
		{
			txtFolTotalGlobal.ForeColor = System.Drawing.Color.Black;
		}
		
		if ((decimal.Parse(txtSubTotalGlobalFol.Text)) < 0)
		{
			txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Red;
		}
		else
		{
			txtSubTotalGlobalFol.ForeColor = System.Drawing.Color.Black;
		}

}
	// SI EL FOLIO CABE EN 1 HOJA SE DEBE POSICIONAR EL TOTAL DEL FOLIO DESDE EL PRINCIPIO 

	if (txtRegistrosFol.Text == "1" && _parametros[0] == "1")
	{
	  // This runs whether or not the group is visible. With one record and first parameter "1",
	  // the count and subtotal are hidden, every tax row moves up 0.15, and the total row moves up
	  // 0.14 while the section shrinks 0.14.
	  textBox130.Visible = false;
	  txtRegistrosFol.Visible = false;
	  textBox139.Visible = false;
	  txtSubTotalGlobalFol.Visible = false;	
	  lblFolDescGlobal.Location = new System.Drawing.PointF(lblFolDescGlobal.Location.X, lblFolDescGlobal.Location.Y - 0.15f);
	  txtFolDescGlobal.Location = new System.Drawing.PointF(txtFolDescGlobal.Location.X, txtFolDescGlobal.Location.Y - 0.15f);
	  textBox4.Location = new System.Drawing.PointF(textBox4.Location.X, textBox4.Location.Y - 0.15f);
	  lblFolIEPS.Location = new System.Drawing.PointF(lblFolIEPS.Location.X, lblFolIEPS.Location.Y - 0.15f);
	  txtFolIEPS.Location = new System.Drawing.PointF(txtFolIEPS.Location.X, txtFolIEPS.Location.Y - 0.15f);
	  textBox6.Location = new System.Drawing.PointF(textBox6.Location.X, textBox6.Location.Y - 0.15f);
	  lblFolIVA.Location = new System.Drawing.PointF(lblFolIVA.Location.X, lblFolIVA.Location.Y - 0.15f);
	  txtFolIVA.Location = new System.Drawing.PointF(txtFolIVA.Location.X, txtFolIVA.Location.Y - 0.15f);
	  textBox7.Location = new System.Drawing.PointF(textBox7.Location.X, textBox7.Location.Y - 0.15f);
	  lblFolISRRet.Location = new System.Drawing.PointF(lblFolISRRet.Location.X, lblFolISRRet.Location.Y - 0.15f);
	  txtFolISRRet.Location = new System.Drawing.PointF(txtFolISRRet.Location.X, txtFolISRRet.Location.Y - 0.15f);
	  textBox9.Location = new System.Drawing.PointF(textBox9.Location.X, textBox9.Location.Y - 0.15f);
	  lblFolIVARet.Location = new System.Drawing.PointF(lblFolIVARet.Location.X, lblFolIVARet.Location.Y - 0.15f);
	  txtFolIVARet.Location = new System.Drawing.PointF(txtFolIVARet.Location.X, txtFolIVARet.Location.Y - 0.15f);
	  textBox10.Location = new System.Drawing.PointF(textBox10.Location.X, textBox10.Location.Y - 0.15f);
	  groupFooterFolio.Height = groupFooterFolio.Height - 0.14f;
	  lblFolTotalGlobal.Location = new System.Drawing.PointF(lblFolTotalGlobal.Location.X, lblFolTotalGlobal.Location.Y - 0.14f);
	  txtFolTotalGlobal.Location = new System.Drawing.PointF(txtFolTotalGlobal.Location.X, txtFolTotalGlobal.Location.Y - 0.14f);
	  textBox11.Location = new System.Drawing.PointF(textBox11.Location.X, textBox11.Location.Y - 0.14f);
	}
	else
	{
	  // Visibility is restored for the other folios, because the same controls are reused for each
	  // one.
	  textBox130.Visible = true;
	  txtRegistrosFol.Visible = true;
	  textBox139.Visible = true;
	  txtSubTotalGlobalFol.Visible = true;
	}	
	
	// When the first parameter is anything other than "1", the record count and its label stay
	// hidden, overriding the visibility set just above.
	if (_parametros[0] != "1")
	{
		txtRegistrosFol.Visible = false;
		textBox130.Visible = false;
	}
	
}	
	#endregion

}

}
