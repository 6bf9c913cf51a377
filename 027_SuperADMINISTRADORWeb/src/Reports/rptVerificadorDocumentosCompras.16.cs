/*
 * Formats the per-company footer of an ActiveReports purchase-document report. It shows each tax
 * row that has a total for the company and hides the rest, moving the rows below up 0.155 for each
 * hidden row above and shrinking the section. It then builds one text key per group footer and
 * hides this footer when its key matches any other visible footer. Last, it clears the index-0
 * totals and flags so the next company starts from zero. Those arrays, contArticulo and
 * _parametros are shared state that this handler reads and then partly resets.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	#region Using Directives

	using System;
	using System.Drawing;
	using DataDynamics.ActiveReports;
	#endregion

	public partial class rptVerificadorDocumentosCompras : ActiveReport
	{
		#region Metodos para la f√≥rmula que llena de Totales - Agrupados por Empresa

		/// <summary>
		/// Runs as the footer's Format event. Every total is read before the reset near the end, so
		/// any new read of an index-0 array must stay above that block.
		/// </summary>
		private void footerEmpresa_Format(object sender, EventArgs e)
		{
			// Inicializamos los contadores
			int linesIEPS = 0;
			// Each counter counts the hidden rows that sit above a given row, and a later loop
			// moves that row up 0.155 per count. For example, with no global discount and no IEPS,
			// linesIVA becomes 2 and the IVA row moves up 0.31.
			int linesIVA = 0;
			int linesISRRet = 0;

			// linesISRRet_ drives the IVA Retenido row. linesIVARet_ drives the lower block
			// (Exento, Tasa 0, Gravado, IEPS especial, Total) and the height reduction.
			int linesISRRet_ = 0;
			int linesIVARet_ = 0;

			// Set when Exento, Tasa 0, IEPS or a Gravado that differs from the subtotal is shown.
			// It picks the base footer height: 1.16 when set, 1.06 when not.
			bool mostrarTotales = false;

			//mostramos totales de kilos
			this.textBox127.Visible = this._mostrarTotalesKilos;
			// The kilos boxes are set before the early return, so they follow _mostrarTotalesKilos
			// even when the rest of the footer is skipped.
			this.textBox128.Visible = this._mostrarTotalesKilos;

			bool comp1;
			// comp1 is true only when the group or the footer is hidden and EmpresaVisible is
			// false. The method then returns without resetting any totals or contArticulo[0].
			if (!this.groupEmpresa.Visible || !this.footerEmpresa.Visible)
				comp1 = !this.EmpresaVisible;
			else
				comp1 = false;

			if (comp1)
				return;

			// Si existe descuento global mostramos la leyenda 'Descuento Global x.xx%'
			if (this.TotalExistDescuentoGlobal[0])
			{
				this.lblEmpDescGlobal.Visible = true;
				// Example: a percentage of 5 gives "Descuento Global 5.00%:". Only the label's
				// visibility is set here; txtEmpDescGlobal keeps its current visibility.
				this.lblEmpDescGlobal.Text = "Descuento Global " + this.PorcentageDescuentoGlobal[0].ToString("0.00") + "%:";
			}
			else 
			{
				//'Si ya no existe descuento global entonces se resta una linea'
				linesIEPS = linesIEPS + 1;
				// The discount row sits above every tax row, so hiding it raises all five
				// counters.
				linesIVA = linesIVA + 1;
				linesISRRet = linesISRRet + 1;

				linesISRRet_ = linesISRRet_ + 1;
				linesIVARet_ = linesIVARet_ + 1;

				this.lblEmpDescGlobal.Visible = false;
				this.txtEmpDescGlobal.Visible = false;
			}
			// Si existe Exento mostramos la leyenda 'Exento:'
			if (this.TotalExistExentoIva[0])
			{
				mostrarTotales = true;
				this.lblEmpExento.Visible = true;
				this.txtEmpExento.Visible = true;

				//Mostramos el total Exento
				this.txtEmpExento.Text = this.TotalesExentoIva[0].ToString("#,##0.00");
				bool comp3;
				// The text is formatted with group separators and then parsed back to test its
				// sign. decimal.Parse's default style accepts the separator, so "-1,234.50" parses
				// as negative and the box turns red.
				comp3 = (decimal.Parse(this.txtEmpExento.Text) < 0);
				if (comp3)
				{
					this.txtEmpExento.ForeColor = Color.Red;
				}
				else
				{
					this.txtEmpExento.ForeColor = Color.Black;
				}
			}
			else
			{
				//sacamos el total
				this.txtEmpExento.Text = "0";
				// Hidden amounts are set to "0" so that the footer keys built later still hold a
				// value for this row.
				this.txtEmpExento.Visible = false;
				this.lblEmpExento.Visible = false; //Ocultamos la leyenda de exento

			}

			// Si existe Tasa0 mostramos la leyenda 'Tasa 0%:'
			if (this.TotalExistTasa0[0])
			{
				mostrarTotales = true;
				this.lblEmpTasa0.Visible = true;
				this.txtEmpTasa0.Visible = true;

				//Mostramos el total Tasa0
				this.txtEmpTasa0.Text = this.TotalesTasa0[0].ToString("#,##0.00");
				bool comp5;
				comp5 = (decimal.Parse(this.txtEmpTasa0.Text) < 0);
				if (comp5)
				{
					this.txtEmpTasa0.ForeColor = Color.Red;
				}
				else
				{
					this.txtEmpTasa0.ForeColor = Color.Black;
				}
			}
			else
			{
				//sacamos el total
				this.lblEmpTasa0.Visible = false;
				this.txtEmpTasa0.Text = "0";
				this.txtEmpTasa0.Visible = false;
			}

			// Si existe gravado mostramos la leyenda 'I.V.A x.xx%:'
			if (this.TotalExistGravadoIva[0])
			{
				this.lblEmpGravadoIVA.Visible = true;
				this.lblEmpIVA.Visible = true;
				this.txtEmpGravado.Visible = true;
				// The rate always shows two decimals, for example 16 gives "I.V.A. 16.00%:".
				this.lblEmpIVA.Text = "I.V.A. " + this.PorcentageGravadoIva[0].ToString("0.00") + "%:";

				//'Mostramos el total Gravado'
				this.txtEmpGravado.Text = this.TotalesGravadoIva[0].ToString("#,##0.00");

				//'Si el Gravado es igual al SubTotal Global entonces no se muesta ya que es redundante'
				bool comp7;
				// The check compares the formatted strings, not numbers. When they are equal the
				// Gravado row is hidden and mostrarTotales is left as it was.
				comp7 = (this.txtSubTotalGlobalEmp.Text == this.txtEmpGravado.Text);
				if (comp7)
				{
					this.txtEmpGravado.Visible = false;
					this.lblEmpGravadoIVA.Visible = false;
				}
				else
				{
					mostrarTotales = true;
				}

				bool comp10;
				// txtEmpIVA's text is not assigned in this branch, so its colour comes from the
				// value it already holds.
				comp10 = (decimal.Parse(this.txtEmpIVA.Text) < 0);
				if (comp10)
				{
					this.txtEmpIVA.ForeColor = Color.Red;
				}
				else
				{
					this.txtEmpIVA.ForeColor = Color.Black;
				}

			}
			else
			{
				// No counter is raised when Gravado is absent, so the rows below keep their
				// positions.
				this.txtEmpIVA.Text = "0";
				this.txtEmpGravado.Text = "0";
				this.lblEmpIVA.Visible = false;
				this.txtEmpIVA.Visible = false;
				this.lblEmpGravadoIVA.Visible = false;

			}

			if (this.TotalExistEIEPS[0])
			{
				mostrarTotales = true;
				this.lblEmpIEPS.Visible = true;

				// The IEPS especial row shows only when TotalIepsGasDisel[0] is non-zero.
				if (this.TotalIepsGasDisel[0] != 0)
				{
					this.txtEmpIEPSesp.Text = this.TotalIepsGasDisel[0].ToString("#,##0.00");
				}
				else
				{
					this.lblEmpIEPSesp.Visible = false;
					this.txtEmpIEPSesp.Visible = false;
				}

				//'Mostramos el total IEPS'
				if (this.TotalesPorcIEPS[0] != 0)
				{
					// txtEmpIEPS is updated only when TotalesPorcIEPS[0] is non-zero; otherwise it
					// keeps its previous text.
					this.txtEmpIEPS.Text = this.TotalesPorcIEPS[0].ToString("#,##0.00");

					bool comp12;
					comp12 = (decimal.Parse(this.txtEmpIEPS.Text) < 0);
					if (comp12)
					{
						this.txtEmpIEPS.ForeColor = Color.Red;
					}
					else
					{
						this.txtEmpIEPS.ForeColor = Color.Black;
					}
				}
			}
			else
			{
				//'Si ya no existe IEPS entonces se resta una linea'
				linesIVA = linesIVA + 1;
				// Only the rows below IEPS are raised here. linesIEPS itself counts just the
				// discount row.
				linesISRRet = linesISRRet + 1;
				linesISRRet_ = linesISRRet_ + 1;
				linesIVARet_ = linesIVARet_ + 1;

				this.txtEmpIEPS.Text = "0";
				this.lblEmpIEPS.Visible = false;
				this.txtEmpIEPS.Visible = false;
			}

			if (this.TotalExistISRRetenido[0])
			{
				this.lblEmpISRRet.Visible = true;
				// The rate uses the default ToString with no fixed format, unlike the IVA label.
				this.lblEmpISRRet.Text = "ISR Retenido " + this.PorcentageISRRetenido[0].ToString() + "%:";
				this.txtEmpISRRet.Text = this.TotalesPorcISRRetenido[0].ToString("#,##0.00");
				bool comp14;
				comp14 = (decimal.Parse(this.txtEmpISRRet.Text) < 0);
				if (comp14)
				{
					this.txtEmpISRRet.ForeColor = Color.Red;
				}
				else
				{
					this.txtEmpISRRet.ForeColor = Color.Black;
				}

			}
			else
			{
				//'Si ya no existe ISRRetenido entonces se resta 1 linea'
				linesISRRet_ = linesISRRet_ + 1;
				// Hiding ISR Retenido raises only the IVA Retenido row and the lower block.
				linesIVARet_ = linesIVARet_ + 1;
				
				this.txtEmpISRRet.Text = "0";
				this.lblEmpISRRet.Visible = false;
				this.txtEmpISRRet.Visible = false;
			}
			if (this.TotalExistIVARetenido[0])
			{
				// Only the label text is set here; lblEmpIVARet's visibility is not turned on in
				// this branch.
				this.lblEmpIVARet.Text = "IVA Retenido " + this.PorcentageIVARetenido[0].ToString() + "%:";
				this.txtEmpIVARet.Text = this.TotalesPorcIVARetenido[0].ToString("#,##0.00");

				bool comp16;
				comp16 = (decimal.Parse(this.txtEmpIVARet.Text) < 0);
				if (comp16)
				{
					this.txtEmpIVARet.ForeColor = Color.Red;
				}
				else
				{
					this.txtEmpIVARet.ForeColor = Color.Black;
				}
			}
			else
			{
				//'Si ya no existe IVRetenido entonces se resta 1 linea'
				linesIVARet_ = linesIVARet_ + 1;
				this.txtEmpIVARet.Text = "0";
				this.lblEmpIVARet.Visible = false;
				this.txtEmpIVARet.Visible = false;
			}

			//Mueve hacia arriba 'Ieps' , 'IVA' , 'ISR Ret' , 'IVA Ret'
			for (var i = 0; i < linesIEPS; i++)
			{
				// Each pass moves the row up one line height of 0.155.
				this.lblEmpIEPS.Location = new PointF(this.lblEmpIEPS.Location.X, this.lblEmpIEPS.Location.Y - 0.155f);
				this.txtEmpIEPS.Location = new PointF(this.txtEmpIEPS.Location.X, this.txtEmpIEPS.Location.Y - 0.155f);
			}
			this.txtRegistrosEmp.Text = this.contArticulo[0].ToString();
			// contArticulo[0] is cleared right after its count is copied, so the next company
			// counts from zero. The check for "1" further down reads this copied text.
			this.contArticulo[0] = 0;
			for (var i = 0; i < linesIVA; i++)
			{
				this.lblEmpIVA.Location = new PointF(this.lblEmpIVA.Location.X, this.lblEmpIVA.Location.Y - 0.155f);
				this.txtEmpIVA.Location = new PointF(this.txtEmpIVA.Location.X, this.txtEmpIVA.Location.Y - 0.155f);
			}

			for (var i = 0; i < linesISRRet; i++)
			{
				this.lblEmpISRRet.Location = new PointF(this.lblEmpISRRet.Location.X, this.lblEmpISRRet.Location.Y - 0.155f);
				this.txtEmpISRRet.Location = new PointF(this.txtEmpISRRet.Location.X, this.txtEmpISRRet.Location.Y - 0.155f);
			}

			for (var i = 0; i < linesISRRet_; i++)
			{
				this.lblEmpIVARet.Location = new PointF(this.lblEmpIVARet.Location.X, this.lblEmpIVARet.Location.Y - 0.155f);
				this.txtEmpIVARet.Location = new PointF(this.txtEmpIVARet.Location.X, this.txtEmpIVARet.Location.Y - 0.155f);
			}

			//Mueve hacia arriba 'Exento' , 'Tasa 0' , 'Gravado IVA', ' Ieps Espec' , 'Total Global'
			//' si existe exento, tasa0 o gravadoiva se debe mostrar el subtotal para hacerlo mas claro' +
			//'si no existen sigue como estaba'
			if (mostrarTotales == true)
			{
				// The height is assigned as an absolute value on each call and then reduced by
				// 0.12 per linesIVARet_. Example: mostrarTotales true with linesIVARet_ = 4 gives
				// 1.16 − 0.48 = 0.68.
				this.footerEmpresa.Height = 1.16f;
			}
			else
			{
				this.footerEmpresa.Height = 1.06f;
			}

			for (var i = 0; i < linesIVARet_; i++)
			{
				this.footerEmpresa.Height = this.footerEmpresa.Height - 0.12f;

				this.lblEmpExento.Location = new PointF(this.lblEmpExento.Location.X, this.lblEmpExento.Location.Y - 0.155f);
				this.txtEmpExento.Location = new PointF(this.txtEmpExento.Location.X, this.txtEmpExento.Location.Y - 0.155f);

				this.lblEmpTasa0.Location = new PointF(this.lblEmpTasa0.Location.X, this.lblEmpTasa0.Location.Y - 0.155f);
				this.txtEmpTasa0.Location = new PointF(this.txtEmpTasa0.Location.X, this.txtEmpTasa0.Location.Y - 0.155f);

				this.lblEmpGravadoIVA.Location = new PointF(this.lblEmpGravadoIVA.Location.X, this.lblEmpGravadoIVA.Location.Y - 0.155f);
				this.txtEmpGravado.Location = new PointF(this.txtEmpGravado.Location.X, this.txtEmpGravado.Location.Y - 0.155f);

				this.lblEmpIEPSesp.Location = new PointF(this.lblEmpIEPSesp.Location.X, this.lblEmpIEPSesp.Location.Y - 0.155f);
				this.txtEmpIEPSesp.Location = new PointF(this.txtEmpIEPSesp.Location.X, this.txtEmpIEPSesp.Location.Y - 0.155f);

				//'Mueve hacia arriba 'Total global'
				this.lblEmpTotalGlobal.Location = new PointF(this.lblEmpTotalGlobal.Location.X, this.lblEmpTotalGlobal.Location.Y - 0.155f);
				this.txtEmpTotalGlobal.Location = new PointF(this.txtEmpTotalGlobal.Location.X, this.txtEmpTotalGlobal.Location.Y - 0.155f);
			}

			// These are declared outside the block because the final else branch compares them.
			// When _parametros[3] is "Ninguno" both stay "", so with footerSucursal visible the
			// keys count as equal and the count lines get hidden.
			var newOne4 = "";
			var newOne3 = "";
			// This is an exact, case-sensitive comparison with "Ninguno".
			if (_parametros[3] != "Ninguno")
			{
				//'Agregamos a union para concatenar los totales de cada grupo ya que existen limitaciones para pasar un objeto de un grupo a otro'
				var combinedArray = this.txtArtExento.Text 
					+ this.txtArtTasa0.Text 
					+ this.txtArtGravado.Text 
					+ this.txtArtIEPSesp.Text 
					+ this.txtSubTotalGlobalArt.Text 
					+ this.txtArtDescGlobal.Text 
					+ this.txtArtIEPS.Text 
					+ this.txtArtIVA.Text 
					+ this.txtArtISRRet.Text 
					+ this.txtArtIVARet.Text 
					+ this.txtArtTotalGlobal.Text
					+ this.txtRegistrosArt.Text;

				// Every key joins its footer's texts in the same field order with no separator, so
				// two footers that display identical values produce equal strings.
				var combinedArray_ = this.txtComExento.Text 
					+ this.txtComTasa0.Text 
					+ this.txtComGravado.Text 
					+ this.txtComIEPSesp.Text 
					+ this.txtSubTotalGlobalCom.Text 
					+ this.txtComDescGlobal.Text 
					+ this.txtComIEPS.Text 
					+ this.txtComIVA.Text
					+ this.txtComISRRet.Text
					+ this.txtComIVARet.Text
					+ this.txtComTotalGlobal.Text
					+ this.txtRegistrosCom.Text;

				var newOne = this.txtCliExento.Text 
					+ this.txtCliTasa0.Text
					+ this.txtCliGravado.Text
					+ this.txtCliIEPSesp.Text
					+ this.txtSubTotalGlobalCli.Text
					+ this.txtCliDescGlobal.Text
					+ this.txtCliIEPS.Text
					+ this.txtCliIVA.Text
					+ this.txtCliISRRet.Text
					+ this.txtCliIVARet.Text
					+ this.txtCliTotalGlobal.Text
					+ this.txtRegistrosCli.Text;

				var newOne1 = this.txtFecExento.Text
					+ this.txtFecTasa0.Text
					+ this.txtFecGravado.Text
					+ this.txtFecIEPSesp.Text
					+ this.txtSubTotalGlobalFec.Text
					+ this.txtFecDescGlobal.Text
					+ this.txtFecIEPS.Text
					+ this.txtFecIVA.Text
					+ this.txtFecISRRet.Text
					+ this.txtFecIVARet.Text
					+ this.txtFecTotalGlobal.Text
					+ this.txtRegistrosFec.Text;

				var newOne2 = this.txtDocExento.Text
					+ this.txtDocTasa0.Text
					+ this.txtDocGravado.Text
					+ this.txtDocIEPSesp.Text
					+ this.txtSubTotalGlobalDoc.Text
					+ this.txtDocDescGlobal.Text
					+ this.txtDocIEPS.Text
					+ this.txtDocIVA.Text
					+ this.txtDocISRRet.Text 
					+ this.txtDocIVARet.Text
					+ this.txtDocTotalGlobal.Text
					+ this.txtRegistrosDoc.Text;

				newOne3 = this.txtSucExento.Text
					+ this.txtSucTasa0.Text
					+ this.txtSucGravado.Text
					+ this.txtSucIEPSesp.Text
					+ this.txtSubTotalGlobalSuc.Text
					+ this.txtSucDescGlobal.Text
					+ this.txtSucIEPS.Text
					+ this.txtSucIVA.Text
					+ this.txtSucISRRet.Text
					+ this.txtSucIVARet.Text
					+ this.txtSucTotalGlobal.Text
					+ this.txtRegistrosSuc.Text;

				newOne4 = this.txtEmpExento.Text
					+ this.txtEmpTasa0.Text
					+ this.txtEmpGravado.Text
					+ this.txtEmpIEPSesp.Text
					+ this.txtSubTotalGlobalEmp.Text
					+ this.txtEmpDescGlobal.Text
					+ this.txtEmpIEPS.Text
					+ this.txtEmpIVA.Text
					+ this.txtEmpISRRet.Text
					+ this.txtEmpIVARet.Text
					+ this.txtEmpTotalGlobal.Text
					+ this.txtRegistrosEmp.Text;
				
				if (this.EmpresaVisible)
				{
					bool comp18;
					// This compares against lowercase "ninguno " with a trailing space, which is a
					// different string from the "Ninguno" tested above.
					comp18 = (_parametros[3] != "ninguno ");
					if (comp18)
					{
						this.footerEmpresa.Visible = true;
					}
				}

				//'Se oculta el footer_Empresa si sus totales son iguales a los de algun footer individual visible'
				bool comp19;
				// comp19 stays true only when every other visible footer has a key different from
				// newOne4. Any match hides footerEmpresa, and that overrides the forced visibility
				// just above.
				if ((!this.groupFooterArticulo.Visible || newOne4 != combinedArray)				// footerArticulo
					&& (!this.groupFooterCliente.Visible || newOne4 != newOne)					// footerCliente
					&& (!this.groupFooterFecha.Visible || newOne4 != newOne1)					// footerFecha
					&& (!this.groupFooterDocumento.Visible || newOne4 != newOne2)				// footerDocumento
					&& (!this.footerSucursal.Visible || newOne4 != newOne3))					// footerSucursal
				{
					if (this.groupFooterComprador.Visible)
					{
						comp19 = (newOne4 != combinedArray_);
					}
					else
					{
						comp19 = true;
					}
				}
				else
				{
					comp19 = false;
				}

				if (!comp19)
				{
					this.footerEmpresa.Visible = false;
				}
			}

			bool comp20;
			// Only the exact text "true" adds a page break after the footer. Nothing here sets
			// NewPage back.
			comp20 = (_parametros[1] == "true");
			if (comp20)
			{
				this.footerEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
			}

			//'Si existe Empresa y el footerEmpresa esta Visible, inicializamos los totales','
			if ((this.footerEmpresa.Visible || this.EmpresaVisible))
			{
				this.TotalesExentoIva[0] = 0;
				this.TotalesTasa0[0] = 0;
				this.TotalesGravadoIva[0] = 0;
				this.TotalesIEPS[0] = 0;
				this.TotalesImpuestoLocal[0] = 0;
				this.TotalesISRRetenido[0] = 0;
				this.TotalesIVARetenido[0] = 0;

				this.TotalExistExentoIva[0] = false;
				this.TotalExistTasa0[0] = false;
				this.TotalExistGravadoIva[0] = false;
				this.TotalExistEIEPS[0] = false;
				this.TotalExistImpuestoLocal[0] = false;
				this.TotalExistISRRetenido[0] = false;
				this.TotalExistIVARetenido[0] = false;

				this.TotalesPorcGravadoIva[0] = 0;
				this.TotalesPorcIEPS[0] = 0;
				this.TotalesPorcImpuestoLocal[0] = 0;
				this.TotalesPorcISRRetenido[0] = 0;
				this.TotalesPorcIVARetenido[0] = 0;

				this.PorcentageGravadoIva[0] = 0;
				this.PorcentageIEPS[0] = 0;
				this.PorcentageImpuestoLocal[0] = 0;
				this.PorcentageISRRetenido[0] = 0;
				this.PorcentageIVARetenido[0] = 0;
			}

			bool comp21;
			// The general totals are coloured only when their text is non-empty, since empty text
			// is never parsed.
			comp21 = !(string.IsNullOrEmpty(this.txtGenTotalGlobal.Text));
			if (comp21)
			{
				bool comp22;
				comp22 = (decimal.Parse(this.txtGenTotalGlobal.Text) < 0);
				if (comp22)
				{
					this.txtGenTotalGlobal.ForeColor = Color.Red;
				}
				else
				{
					this.txtGenTotalGlobal.ForeColor = Color.Black;
				}
			}

			bool comp23;
			comp23 = !(string.IsNullOrEmpty(this.txtSubTotalGlobalGen.Text));
			if (comp23)
			{
				bool comp24;
				comp24 = (decimal.Parse(this.txtSubTotalGlobalGen.Text) < 0);
				if (comp24)
				{
					this.txtSubTotalGlobalGen.ForeColor = Color.Red;
				}
				else
				{
					this.txtSubTotalGlobalGen.ForeColor = Color.Black;
				}
			}

			bool comp25;
			// When the company has exactly one record, the count and subtotal lines are hidden.
			// Every row then moves up 0.155 and the section shrinks by 0.14.
			comp25 = (this.txtRegistrosEmp.Text == "1");
			if (comp25)
			{
				this.textBox71.Visible = false;
				this.textBox429.Visible = false;
				this.textBox95.Visible = false;
				this.txtComprobantesEmp.Visible = false;
				this.textBox455.Visible = false;
				this.txtRegistrosEmp.Visible = false;
				this.textBox145.Visible = false;
				this.txtCantidadEmp.Visible = false;
				this.txtSubTotalGlobalEmp.Visible = false;

				//'Acomodamos lineas de acuerdo al total de Registros'
				this.lblEmpDescGlobal.Location = new PointF(this.lblEmpDescGlobal.Location.X, this.lblEmpDescGlobal.Location.Y - 0.155f);
				this.txtEmpDescGlobal.Location = new PointF(this.txtEmpDescGlobal.Location.X, this.txtEmpDescGlobal.Location.Y - 0.155f);
				this.lblEmpIEPS.Location = new PointF(this.lblEmpIEPS.Location.X, this.lblEmpIEPS.Location.Y - 0.155f);
				this.txtEmpIEPS.Location = new PointF(this.txtEmpIEPS.Location.X, this.txtEmpIEPS.Location.Y - 0.155f);
				this.lblEmpIVA.Location = new PointF(this.lblEmpIVA.Location.X, this.lblEmpIVA.Location.Y - 0.155f);
				this.txtEmpIVA.Location = new PointF(this.txtEmpIVA.Location.X, this.txtEmpIVA.Location.Y - 0.155f);
				this.lblEmpISRRet.Location = new PointF(this.lblEmpISRRet.Location.X, this.lblEmpISRRet.Location.Y - 0.155f);
				this.txtEmpISRRet.Location = new PointF(this.txtEmpISRRet.Location.X, this.txtEmpISRRet.Location.Y - 0.155f);
				this.lblEmpIVARet.Location = new PointF(this.lblEmpIVARet.Location.X, this.lblEmpIVARet.Location.Y - 0.155f);
				this.txtEmpIVARet.Location = new PointF(this.txtEmpIVARet.Location.X, this.txtEmpIVARet.Location.Y - 0.155f);

				this.footerEmpresa.Height = this.footerEmpresa.Height - 0.14f;
				this.lblEmpTotalGlobal.Location = new PointF(this.lblEmpTotalGlobal.Location.X, this.lblEmpTotalGlobal.Location.Y - 0.155f);
				this.txtEmpTotalGlobal.Location = new PointF(this.txtEmpTotalGlobal.Location.X, this.txtEmpTotalGlobal.Location.Y - 0.155f);

				this.lblEmpExento.Location = new PointF(this.lblEmpExento.Location.X, this.lblEmpExento.Location.Y - 0.155f);
				this.txtEmpExento.Location = new PointF(this.txtEmpExento.Location.X, this.txtEmpExento.Location.Y - 0.155f);
				this.lblEmpTasa0.Location = new PointF(this.lblEmpTasa0.Location.X, this.lblEmpTasa0.Location.Y - 0.155f);
				this.txtEmpTasa0.Location = new PointF(this.txtEmpTasa0.Location.X, this.txtEmpTasa0.Location.Y - 0.155f);
				this.lblEmpGravadoIVA.Location = new PointF(this.lblEmpGravadoIVA.Location.X, this.lblEmpGravadoIVA.Location.Y - 0.155f);
				this.txtEmpGravado.Location = new PointF(this.txtEmpGravado.Location.X, this.txtEmpGravado.Location.Y - 0.155f);
				this.lblEmpIEPSesp.Location = new PointF(this.lblEmpIEPSesp.Location.X, this.lblEmpIEPSesp.Location.Y - 0.155f);
				this.txtEmpIEPSesp.Location = new PointF(this.txtEmpIEPSesp.Location.X, this.txtEmpIEPSesp.Location.Y - 0.155f);
			}
			else
			{
				bool comp26;
				if (this.footerSucursal.Visible)
				{
					// When footerSucursal is visible and shows the same key, the same count lines
					// are hidden, but no rows are moved and the height is not changed.
					comp26 = (newOne4 != newOne3);
				}
				else
				{
					comp26 = true;
				}

				if (!comp26)
				{
					this.textBox71.Visible = false;
					this.textBox429.Visible = false;
					this.textBox95.Visible = false;
					this.txtComprobantesEmp.Visible = false;
					this.textBox455.Visible = false;
					this.txtRegistrosEmp.Visible = false;
					this.textBox145.Visible = false;
					this.txtCantidadEmp.Visible = false;
					this.txtSubTotalGlobalEmp.Visible = false;
				}
			}
		}

		#endregion
	}
}
