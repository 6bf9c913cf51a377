/*
 * Format and print event handlers for an ActiveReports purchase-document report that decide,
 * section by section, which group headers, footers and summary text boxes appear. The shared
 * contArticulo array holds per-group counters: a handler copies its slot into a txtRegistros* box
 * and then resets that slot to zero. The _parametros strings pick the mode, and
 * _mostrarTotalesKilos switches the kilo total boxes in every footer. Outer footers (branch,
 * company, general) read the count text left in inner footers' boxes and hide themselves when a
 * visible inner footer already shows the same count, so they depend on the inner sections being
 * formatted first.
 */
using System;

using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosComprasSinCosto : ActiveReport
	{
		/// <summary>
		/// Shows textBox1 only when its text still has characters after trimming whitespace, so a
		/// text of "  " hides it just as an empty one does.
		/// </summary>
		private void groupFactura_Format(object sender, EventArgs e)
		{
			if (textBox1.Text.Trim() != "")
			{
				this.textBox1.Visible = true;
			}
			else
			{
				this.textBox1.Visible = false;
			}
		}

		private void groupFooterFolio_Format(object sender, EventArgs e)
		{
            // The kilo total boxes follow _mostrarTotalesKilos; every footer handler below repeats
            // this pair pattern with its own boxes.
            this.textBox48.Visible = this._mostrarTotalesKilos;
            this.textBox51.Visible = this._mostrarTotalesKilos;


            // Together with the check below, the folio count and its label end up visible only
            // when _parametros[0] is "1" and the count text is not "1"; any other mode hides them
            // regardless of the count.
            if (this.txtRegistrosFol.Text == "1" && _parametros[0] == "1")
			{
				this.textBox130.Visible = false;
				this.txtRegistrosFol.Visible = false;
			}
			else
			{
				this.textBox130.Visible = true;
				this.txtRegistrosFol.Visible = true;
			}
			if (_parametros[0]!="1")
			{
				this.txtRegistrosFol.Visible = false;
				this.textBox130.Visible = false;
			}
		}

		private void groupFooterDocumento_Format(object sender, EventArgs e)
		{
            this.textBox53.Visible = this._mostrarTotalesKilos;
            this.textBox59.Visible = this._mostrarTotalesKilos;

            // The counter in slot 2 is read before it is reset, so the next document group starts
            // counting from zero; swapping these two lines would always print 0.
            txtRegistrosDoc.Text = contArticulo[2].ToString();
			contArticulo[2] = 0;

			string regs="";
			string regFol="";

			// In modes "1" and "2" the document footer is dropped when the folio footer is visible
			// and shows the same count text, e.g. both "3", so the same subtotal is not printed
			// twice; the comparison is on strings.
			if(_parametros[0]=="2" || _parametros[0] == "1")
			{
				regs = this.txtRegistrosDoc.Text;
				regFol = this.txtRegistrosFol.Text;

				if (this.groupFooterFolio.Visible==true && regs==regFol)
				{
					this.groupFooterDocumento.Visible=false;
				}
			}

			// A document with one voucher hides its summary boxes and the whole footer.
			if (txtComprobantesDoc.Text == "1")
			{
				this.textBox36.Visible = false;
				this.textBox35.Visible = false;
				this.textBox34.Visible = false;
				this.textBox353.Visible = false;
				this.textBox89.Visible = false;
				this.txtComprobantesDoc.Visible = false;
				this.textBox379.Visible = false;
				this.txtRegistrosDoc.Visible = false;
				this.groupFooterDocumento.Visible = false;
			}
			else
			{
                this.textBox36.Visible = true;
                this.textBox35.Visible = true;
                this.textBox34.Visible = true;
                this.textBox353.Visible = true;
                this.textBox89.Visible = true;
                this.txtComprobantesDoc.Visible = true;
                this.textBox379.Visible = true;
                this.txtRegistrosDoc.Visible = true;
				// The footer is re-shown only when _parametros[2] trims to "1"; otherwise it keeps
				// whatever visibility the folio comparison above left it with.
				if (_parametros[2].ToString().Trim()=="1")
					this.groupFooterDocumento.Visible = true;
			}
		}

        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {
            this.textBox61.Visible = this._mostrarTotalesKilos;
            this.textBox70.Visible = this._mostrarTotalesKilos;

            // The counter in slot 9 is taken and reset only while both the article header and
            // footer are visible; when either is hidden the slot keeps accumulating.
            if (this.groupHeaderArticulo.Visible && this.groupFooterArticulo.Visible)
			{
				txtRegistrosArt.Text = contArticulo[9].ToString();
				contArticulo[9] = 0;

				if (_parametros[0] == "2")
				{
					string regs = this.txtRegistrosArt.Text;
					string regFol = this.txtRegistrosFol.Text;

					if (this.groupFooterFolio.Visible==true && regs==regFol)
					{
						this.groupFooterArticulo.Visible=false;
					}
				}
				// Both branches hide the same five boxes, so the article count summary stays
				// hidden whatever the count is.
				if (txtRegistrosArt.Text== "1")
				{
					this.textBox97.Visible = false;
                    this.textBox67.Visible = false;
					this.txtComprobantesArt.Visible = false;
					this.textBox146.Visible = false;
					this.txtRegistrosArt.Visible = false;
				}
				else
				{
                    this.textBox97.Visible = false;
                    this.textBox67.Visible = false;
					this.txtComprobantesArt.Visible = false;
					this.textBox146.Visible = false;
					this.txtRegistrosArt.Visible = false;
				}
			}
		}

        private void groupFooterTrabajador_Format(object sender, EventArgs e)
        {
            this.textBox119.Visible = this._mostrarTotalesKilos;
            this.textBox81.Visible = this._mostrarTotalesKilos;

            // Works on the Comprador header and footer and on counter slot 11, and can hide that
            // footer when it repeats the folio count in mode "2".
            if (this.groupFooterComprador.Visible && this.groupHeaderComprador.Visible)
            {
                txtRegistrosCom.Text = contArticulo[11].ToString();
                contArticulo[11] = 0;

                if (_parametros[0] == "2")
                {
                    string regs = this.txtRegistrosCom.Text;
                    string regFol = this.txtRegistrosFol.Text;

                    if (this.groupFooterFolio.Visible && regs == regFol)
                    {
                        this.groupFooterComprador.Visible = false;
                    }
                }
                txtRegistrosCom.Text = contArticulo[11].ToString();
                contArticulo[11] = 0;
                if (txtRegistrosCom.Text == "1")
                {
                    this.textBox42.Visible = false;
                    this.textBox72.Visible = false;
                    this.txtComprobantesCom.Visible = false;
                    this.textBox85.Visible = false;
                    this.txtRegistrosCom.Visible = false;
                    // When the count is "1" the Comprador footer also loses 0.14 of height after
                    // its boxes are hidden.
                    this.groupFooterComprador.Height = this.groupFooterComprador.Height - 0.14f;
                }
                else
                {
                    this.textBox42.Visible = false;
                    this.textBox72.Visible = false;
                    this.txtComprobantesCom.Visible = false;
                    this.textBox85.Visible = false;
                    this.txtRegistrosCom.Visible = false;
                }
            }
        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            this.textBox122.Visible = this._mostrarTotalesKilos;
            this.textBox120.Visible = this._mostrarTotalesKilos;

            if (this.groupFooterCliente.Visible && this.groupHeaderCliente.Visible)
            {
                // This comparison uses the text txtRegistrosCli already holds, since the box is
                // refreshed from slot 7 only afterwards.
                if (_parametros[0]== "2")
                {
                    string regs = this.txtRegistrosCli.Text;
                    string regFol = this.txtRegistrosFol.Text;

                    if (this.groupFooterFolio.Visible && regs == regFol)
                    {
                        this.groupFooterCliente.Visible = false;
                    }
                }
                txtRegistrosCli.Text = contArticulo[7].ToString();
                contArticulo[7] = 0;
                // The count test runs only when _parametros[2] is not the supplier key column
                // name; when it runs, both branches hide the same five boxes.
                if (_parametros[2].ToString().Trim()!="cd.Compra.Proveedor.Clave") 
                    if (txtRegistrosCli.Text == "1")
                {
                    this.textBox109.Visible = false;
                    this.textBox83.Visible = false;
                    this.txtComprobantesCli.Visible = false;
                    this.textBox189.Visible = false;
                    this.txtRegistrosCli.Visible = false;
                }
                else
                {
                    this.textBox109.Visible = false;
                    this.textBox83.Visible = false;
                    this.txtComprobantesCli.Visible = false;
                    this.textBox189.Visible = false;
                    this.txtRegistrosCli.Visible = false;
                }
            }
        }

        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            this.textBox123.Visible = this._mostrarTotalesKilos;
            this.textBox124.Visible = this._mostrarTotalesKilos;

            if (this.groupHeaderFecha.Visible && this.groupFooterFecha.Visible)
            {
                // Same pattern as the client footer: the comparison uses the current
                // txtRegistrosFec text, which is then refreshed from slot 6 and the slot reset.
                if (_parametros[0] == "2")
                {
                    string regs = this.txtRegistrosFec.Text;
                    string regFol = this.txtRegistrosFol.Text;

                    if (this.groupFooterFolio.Visible && regs == regFol)
                    {
                        this.groupFooterFecha.Visible = false;
                    }
                }
                txtRegistrosFec.Text = contArticulo[6].ToString();
                contArticulo[6] = 0;
                // The five boxes are hidden only when _parametros[2] is not the issue-date column
                // name; both branches of the count test do the same.
                if (_parametros[2].ToString().Trim() != "cd.Compra.FechaEmision")
                    if (txtRegistrosFec.Text == "1")
                {
                    this.textBox74.Visible = false;
                    this.textBox65.Visible = false;
                    this.txtComprobantesFec.Visible = false;
                    this.textBox108.Visible = false;
                    this.txtRegistrosFec.Visible = false;
                }
                else
                {
                    this.textBox74.Visible = false;
                    this.textBox65.Visible = false;
                    this.txtComprobantesFec.Visible = false;
                    this.textBox108.Visible = false;
                    this.txtRegistrosFec.Visible = false;
                }
            }
        }


        #region FOOTERS
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            this.textBox125.Visible = this._mostrarTotalesKilos;
            this.textBox126.Visible = this._mostrarTotalesKilos;
            string regDoc ="";
			string regs="";
			// Unless _parametros[3] is "Ninguno", the branch footer hides itself when any visible
			// inner footer shows the same count; && binds tighter than ||, so each footer and its
			// count are tested as a pair. Example: branch "4" and a visible document footer with
			// "4" hides it.
			if(_parametros[3]!="Ninguno")
			{
			    string regArt = this.txtRegistrosArt.Text;
			    string regCom = this.txtRegistrosCom.Text;
			    string regCli = this.txtRegistrosCli.Text;
			    string regFec = this.txtRegistrosFec.Text;
			    regDoc = this.txtRegistrosDoc.Text;
			    regs = this.txtRegistrosSuc.Text;

				if(groupFooterArticulo.Visible==true && regs == regArt ||
				groupFooterCliente.Visible==true && regs == regCli ||
				groupFooterFecha.Visible==true && regs == regFec ||
				groupFooterDocumento.Visible==true && regs == regDoc ||
				groupFooterComprador.Visible==true && regs == regCom)
				{
					this.footerSucursal.Visible=false;
				}
			}

			// Only the exact lowercase string "true" in _parametros[7] forces a page break after
			// each branch footer.
			if(_parametros[7]=="true")
			{
				footerSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
			}
			if(txtRegistrosSuc.Text=="1")
			{
                this.textBox50.Visible = false;
                this.textBox49.Visible = false;
                this.textBox391.Visible = false;
                this.textBox93.Visible = false;
                this.txtComprobantesSuc.Visible = false;
                this.textBox417.Visible = false;
                this.txtRegistrosSuc.Visible = false;
				// With _parametros[3] equal to "Ninguno", regDoc and regs both stay empty, so this
				// equality holds and a branch with a count of "1" also hides groupSucursal.
				if(regDoc==regs)
				{
					this.groupSucursal.Visible=false;
				}
			}
			else
			{
                this.textBox50.Visible = true;
                this.textBox49.Visible = true;
                this.textBox391.Visible = true;
                this.textBox93.Visible = true;
                this.txtComprobantesSuc.Visible = true;
                this.textBox417.Visible = true;
                this.txtRegistrosSuc.Visible = true;
			}

			// Re-shows the branch group only when the two counts differ; in "Ninguno" mode both
			// strings are empty, so this never runs there.
			if(regDoc!=regs)
			groupSucursal.Visible = true;
		}

		private void footerEmpresa_Format(object sender, EventArgs e)
		{
            this.textBox127.Visible = this._mostrarTotalesKilos;
            this.textBox128.Visible = this._mostrarTotalesKilos;
            // Slot 0 is the company counter; it is copied and reset before the comparisons so
            // regEmp below holds this company's count.
            txtRegistrosEmp.Text = contArticulo[0].ToString();
			contArticulo[0] = 0;
			string regEmp="";
			string regSuc="";

			if(_parametros[3]!="Ninguno")
			{
				string regArt = this.txtRegistrosArt.Text;
				string regCom = this.txtRegistrosCom.Text;
				string regCli = this.txtRegistrosCli.Text;
				string regFec = this.txtRegistrosFec.Text;
				string regDoc = this.txtRegistrosDoc.Text;
				regSuc = this.txtRegistrosSuc.Text;
				regEmp = this.txtRegistrosEmp.Text;
				// The inner test is case- and space-sensitive against "ninguno ", so a value of
				// "Ninguno" would already have skipped this block, and any other value passes it.
				if(EmpresaVisible)
				{
					if(_parametros[3]!="ninguno ")
					{
						this.footerEmpresa.Visible=true;
					}
				}
				// Runs after the EmpresaVisible step, so a matching visible inner footer, now
				// including the branch footer, still hides the company footer.
				if(groupFooterArticulo.Visible==true && regEmp == regArt ||
					groupFooterCliente.Visible==true && regEmp == regCli ||
					groupFooterFecha.Visible==true && regEmp == regFec ||
					groupFooterDocumento.Visible==true && regEmp == regDoc ||
					footerSucursal.Visible==true && regEmp == regSuc ||
					groupFooterComprador.Visible==true && regEmp == regCom)
				{
					this.footerEmpresa.Visible=false;
				}
			}

			// _parametros[1] equal to "true" puts a page break after each company footer.
			if(_parametros[1]=="true")
			{
				footerEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
			}

			if (txtRegistrosEmp.Text == "1")
			{
                this.textBox71.Visible = false;
                this.textBox429.Visible = false;
                this.textBox95.Visible = false;
                this.txtComprobantesEmp.Visible = false;
                this.textBox455.Visible = false;
                this.txtRegistrosEmp.Visible = false;
			}
			else
			{
				// With more than one record, the company summary is still hidden when the visible
				// branch footer shows the same count, since the branch already printed it.
				if(footerSucursal.Visible==true && regEmp == regSuc)
				{
                    this.textBox71.Visible = false;
                    this.textBox429.Visible = false;
                    this.textBox95.Visible = false;
                    this.txtComprobantesEmp.Visible = false;
                    this.textBox455.Visible = false;
                    this.txtRegistrosEmp.Visible = false;
				}
			}
		}

		private void footerEncabezados_Format(object sender, EventArgs e)
		{
            this.textBox129.Visible = this._mostrarTotalesKilos;
            this.textBox131.Visible = this._mostrarTotalesKilos;

            // Both operands test groupEncabezados.Visible, so the block depends on that one flag;
            // slot 10 is then copied and reset.
            if (this.groupEncabezados.Visible && this.groupEncabezados.Visible)
			{
				txtRegistrosGen.Text = contArticulo[10].ToString();
				contArticulo[10] = 0;

				if(_parametros[3]!="Ninguno")
				{
					string regArt = this.txtRegistrosArt.Text;
					string regCom = this.txtRegistrosCom.Text;
					string regCli = this.txtRegistrosCli.Text;
					string regFec = this.txtRegistrosFec.Text;
					string regDoc = this.txtRegistrosDoc.Text;
					string regSuc = this.txtRegistrosSuc.Text;
					string regEmp = this.txtRegistrosEmp.Text;
					string regGen = this.txtRegistrosGen.Text;

					// Compares the general count with all seven inner footers; any visible one
					// with equal text hides the general footer.
					if(this.groupFooterArticulo.Visible==true && regGen == regArt || 
						groupFooterComprador.Visible==true && regGen == regCom ||
						this.groupFooterCliente.Visible==true  && regGen == regCli ||
						this.groupFooterFecha.Visible==true && regGen == regFec ||
						groupFooterDocumento.Visible==true && regGen == regDoc ||
						footerSucursal.Visible==true && regGen == regSuc ||
						footerEmpresa.Visible==true && regGen == regEmp)
					{
						this.footerEncabezados.Visible=false;
					}
				}

				// Both branches hide the same summary boxes, so the general count never shows
				// here.
				if (txtRegistrosGen.Text=="1")
				{
                    this.textBox8.Visible = false;
                    this.textBox98.Visible = false;
                    this.txtComprobantesGen.Visible = false;
                    this.textBox37.Visible = false;
                    this.txtRegistrosGen.Visible = false;
				}
				else
				{
                    this.textBox8.Visible = false;
                    this.textBox98.Visible = false;
                    this.txtComprobantesGen.Visible = false;
                    this.textBox37.Visible = false;
                    this.txtRegistrosGen.Visible = false;
				}
			}
		}
		#endregion FOOTERS

        #region GROUPHEADERS
        private void groupSucursal_Format(object sender, EventArgs e)
        {
        }

        private void detail_BeforePrint(object sender, EventArgs e)
        {
        }

        private void detail_AfterPrint(object sender, EventArgs e)
        {
            // The height and textBox22 visibility set after a detail row prints carry over to the
            // detail rows formatted after it: 0.28 with the box when detalleCrece is set, 0.135
            // without it.
            if (!this.detalleCrece)
            {
                this.detail.Height = 0.135f;
                this.textBox22.Visible = false;
            }
            else
            {
                this.detail.Height = 0.28f;
                this.textBox22.Visible = true;
            }
        }

        private void groupSucursal_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupSucursal_AfterPrint(object sender, EventArgs e)
        {
        }

        private void groupEncabezados_Format(object sender, EventArgs e)
        {
            // The general header shows its kilo box only when _mostrarTotalesKilos is set.
            this.textBox39.Visible = this._mostrarTotalesKilos;
        }
        #endregion

        /// <summary>
        /// No resources of this class are released in the disposing branch; disposal is passed
        /// straight to the ActiveReport base.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
    }
}
