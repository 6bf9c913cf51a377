/*
 * Lays out a report of purchase order lines still awaiting delivery, built from a list of
 * OrdenCompraPendienteSurtir records. The constructor splits a pipe-separated parameter string
 * once. The initialize handler reads those parameters to choose which group bands are shown
 * (company, branch, document, folio, date, supplier, article, purchase account), whether detail
 * rows appear, and to build a group caption expression. The fetch handler walks the data source
 * with an index cursor and writes delivered and pending quantities into detail text boxes. The
 * footer handlers colour negative subtotals red, and several hide their band when its totals match
 * those of another level.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Report of purchase orders pending delivery.
	/// </summary>
	public partial class rptOrdenesCompraPendientesdeSurtir : DataDynamics.ActiveReports.ActiveReport
	{
		#region Declaración de variables

            /// <summary>
            /// Pipe-split report options: index 0 "True" shows detail rows, index 1 "1" turns on
            /// the company and branch groups, index 2 picks the extra grouping, and index 3 is
            /// checked by footerEmpresa_Format.
            /// </summary>
            private string[] _parametros;
            private PageHeader pageHeader;
            private PageFooter pageFooter;
            private GroupHeader groupEncabezados;
            private TextBox lblEmpresa;
            private GroupFooter footerEncabezados;
            private TextBox lblSucursal;
            private TextBox lblDocumento;
            private TextBox textBox5;
            private TextBox lblClienteClave;
            private TextBox lblClienteNombre;
            private GroupHeader groupFactura;
            private GroupFooter groupFooterFactura;
            private TextBox lblTitArticulo;
            private TextBox lblTitArtDescrip;
            private TextBox lblCantidad;
            private TextBox lblPrecioBase;
            private TextBox lblTotImporte;
            private TextBox txtArtClave;
            private TextBox txtArtNombre;
            private TextBox txtArtCantidad1;
            private ReportHeader reportHeader1;
            private ReportFooter reportFooter1;
            private TextBox txtEmpresa;
            private TextBox txtNumeroDocumento;
            private TextBox txtFecha;
            private TextBox txtClienteClave;
            private TextBox txtClienteNombre;
            private TextBox txtHora;
            private GroupHeader groupSucursal;
            private GroupFooter footerSucursal;
            private GroupHeader groupEmpresa;
            private GroupFooter footerEmpresa;
            private TextBox txtSerieFolioEst;
            private Detail detail;
            private TextBox textBox2;
            private TextBox textBox46;
            private GroupHeader groupHeaderFecha;
            private GroupFooter groupFooterFecha;
            private GroupHeader groupHeaderProveedor;
            private GroupFooter groupFooterProveedor;
            private GroupHeader groupHeaderArticulo;
            private GroupFooter groupFooterArticulo;
            private GroupHeader groupHeaderDocumento;
            private GroupFooter groupFooterDocumento;
            private TextBox txtSucursal;
            private TextBox txtArtPrecioBase;
            private TextBox txtImporte;
            private TextBox lblEtiquetaTotales;
            private TextBox textBox3;
            private TextBox textBox4;
            private TextBox txtIdDetalle;
            private TextBox txtTotalOcu;
            private TextBox txtTotalOcuAnt;
            private TextBox txtContadorReg;
            private GroupHeader groupHeaderEmpresa;
            private GroupFooter groupFooterEmpresa;
            private TextBox txtHeaderEmpresa;
            private TextBox textBox40;
            private TextBox textBox54;
            private TextBox txtHeaderSucursal;
            private TextBox textBox41;
            private TextBox textBox56;
            private TextBox textBox55;
            private TextBox txtSerie;
            private TextBox textBox52;
            private GroupHeader groupHeaderFolio;
            private GroupFooter groupFooterFolio;
            private GroupHeader groupHeaderSerie;
            private GroupFooter groupFooterSerie;
            private TextBox textBox130;
            private TextBox txtRegistrosFol;
            private TextBox txtSubTotalGlobalFol;
            private TextBox textBox139;
            private TextBox textBox148;
            private TextBox txtCantidadFol;
            private TextBox textBox353;
            private TextBox textBox379;
            private TextBox txtRegistrosDoc;
            private TextBox textBox34;
            private TextBox textBox35;
            private TextBox textBox36;
            private TextBox txtSubTotalGlobalDoc;
            private TextBox textBox121;
            private TextBox textBox89;
            private TextBox txtComprobantesDoc;
            private TextBox txtCantidadDoc;
            private TextBox textBox97;
            private TextBox textBox146;
            private TextBox lblTotalGlobalArt;
            private TextBox txtRegistrosArt;
            private TextBox txtSubTotalGlobalArt;
            private TextBox txtCantidadArt;
            private TextBox textBox67;
            private TextBox txtComprobantesArt;
            private TextBox textBox109;
            private TextBox textBox189;
            private TextBox txtRegistrosProv;
            private TextBox txtSubTotalGlobalProv;
            private TextBox textBox87;
            private TextBox textBox83;
            private TextBox txtComprobantesCli;
            private TextBox txtCantidadProv;
            private TextBox textBox74;
            private TextBox textBox108;
            private TextBox txtRegistrosFec;
            private TextBox txtSubTotalGlobalFec;
            private TextBox textBox107;
            private TextBox textBox65;
            private TextBox txtComprobantesFec;
            private TextBox txtCantidadFec;
            private TextBox textBox391;
            private TextBox textBox417;
            private TextBox txtRegistrosSuc;
            private TextBox txtSubTotalGlobalSuc;
            private TextBox textBox133;
            private TextBox textBox49;
            private TextBox textBox50;
            private TextBox textBox93;
            private TextBox txtComprobantesSuc;
            private TextBox txtCantidadSuc;
            private TextBox textBox429;
            private TextBox textBox455;
            private TextBox txtRegistrosEmp;
            private TextBox txtSubTotalGlobalEmp;
            private TextBox textBox145;
            private TextBox textBox71;
            private TextBox textBox95;
            private TextBox txtComprobantesEmp;
            private TextBox txtCantidadEmp;
            private TextBox textBox8;
            private TextBox textBox37;
            private TextBox txtRegistrosGen;
            private TextBox txtSubTotalGlobalGen;
            private TextBox textBox158;
            private TextBox textBox98;
            private TextBox txtComprobantesGen;
            private TextBox txtCantidadGen;
            private TextBox textBox22;
            private TextBox textBox1;
            private TextBox textBox23;
            private TextBox textBox26;
            private TextBox textBox6;
            private TextBox textBox7;
            private TextBox textBox9;
            private TextBox textBox16;
            private TextBox textBox14;
            private TextBox textBox15;
            private TextBox textBox13;
            private TextBox textBox12;
            private TextBox textBox11;
            private TextBox textBox10;
            private TextBox textBox19;
            private TextBox textBox20;
            private TextBox textBox17;
            private TextBox textBox21;
            private TextBox textBox18;
            private GroupHeader groupHeaderCuentaCompras;
            private GroupFooter groupFooterCuentaCompras;
            private TextBox textBox24;
            private TextBox textBox25;
            private TextBox textBox27;
            private TextBox textBox28;
            private TextBox textBox29;
            private TextBox textBox30;
            private TextBox textBox31;
            private TextBox textBox32;
            private TextBox textBox33;
            private TextBox textBox38;
            private TextBox textBox39;
            private TextBox textBox42;
            private TextBox textBox43;
            private TextBox textBox44;
            /// <summary>
            /// Holds an expression string, starting with "=", that the initialize handler assembles
            /// from field names to caption the active groups.
            /// </summary>
            private string dateFieldgrupos = string.Empty;
            /// <summary>
            /// Starts false. When set true, footerEmpresa_Format enters its branch even if the
            /// company bands are hidden.
            /// </summary>
            private bool EmpresaVisible = false;
            /// <summary>
            /// Twelve counters. The footer handlers zero slots 2, 6, 7 and 9 when their group
            /// formats.
            /// </summary>
            private int[] contArticulo = new int[12];
            /// <summary>
            /// Cursor into the data source list, advanced once per fetched row.
            /// </summary>
            private int _i = 0;
            /// <summary>
            /// Running row count shown in txtContadorReg. It rises in step with _i, so both equal
            /// the number of rows fetched.
            /// </summary>
            private int contador = 0;        

        #endregion

        #region constructor
		/// <summary>
		/// Expects at least three pipe-separated values for the initialize handler and four for
		/// footerEmpresa_Format, e.g. "True|1|p.Clave|ninguno".
		/// </summary>
		public rptOrdenesCompraPendientesdeSurtir(string extraParametros)
		{
			InitializeComponent();
            _parametros = extraParametros.Split('|');

		}
		/// <summary>
		/// Leaves _parametros null, so every handler that indexes it needs the other constructor.
		/// </summary>
		public rptOrdenesCompraPendientesdeSurtir()
		{
			InitializeComponent();
		}

		#endregion

        #region prubas
        
        /// <summary>
        /// Runs once before data is read. It sets band visibility and grouping fields from
        /// _parametros and builds dateFieldgrupos.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
		{
			// Records whether the company/branch prefix was written, so the document part knows
			// whether to continue the expression or start it with "=".
			bool booxd = false;
			if(_parametros[1]=="1"){
				groupEmpresa.Visible = true;
				footerEmpresa.Visible = true;
				groupSucursal.Visible = true;
				footerSucursal.Visible = true;
				// Ends with a trailing "+" so that the document text appended below joins the same
				// expression.
				dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
				booxd = true;
			}
			if(booxd)
			{
				// Continues the prefix. With parameter 1 equal to "1", the result reads ="Empresa:
				// " + ... + " Sucursal: " + ... + " Documento: " + ... + " Folio: " + CompraFolio.
				dateFieldgrupos+= "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
			}else{
				// Without the company prefix, the expression must begin with its own "=".
				dateFieldgrupos+= "=\"Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
			}
            // Trimmed, so " p.Clave" still matches. Any unlisted value leaves only the base
            // caption and no extra group.
            switch (_parametros[2].Trim())
            {
                // Hides the company and branch groups and clears their fields, overriding what
                // parameter 1 turned on.
                case "ninguno":
                        groupEmpresa.Visible = false;
						groupEmpresa.DataField = "";
						groupSucursal.Visible = false;
						groupSucursal.DataField = "";
                        break;
				// Groups by voucher type and then by folio, and appends Estado, where the text
				// "False" reads as Cancelado and anything else as Activo.
				case "1":
						groupHeaderDocumento.Visible = true;
						groupHeaderDocumento.DataField = "TipoComprobanteClave";
						groupFooterDocumento.Visible = true;
						groupHeaderFolio.Visible = true;		
						groupHeaderFolio.DataField = "Folio";
						groupFooterFolio.Visible = true;
						dateFieldgrupos+="+ \" Estado: \" + (Estado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
						break;
                    // Each remaining case turns on one group band with its data field and appends
                    // a matching caption piece. Date, for example, adds " Fecha: " with dd/MM/yyyy
                    // formatting.
                    case "c.FechaEmision":
						groupHeaderFecha.Visible = true;
						groupHeaderFecha.DataField = "FechaEmision";
						groupFooterFecha.Visible = true;
						dateFieldgrupos+="+ \" Fecha: \" + FechaEmision.ToString(\"dd/MM/yyyy\")";
                        break;
                    case "p.Clave":
						groupHeaderProveedor.Visible = true;
						groupHeaderProveedor.DataField = "ProveedorClave";
						groupFooterProveedor.Visible = true;
						dateFieldgrupos+="+ \" Proveedor: \" + ProveedorClave.ToString(\"0000000\") +\" \" +ProveedorNombre";
                        break;
                    case "a.Clave":
						groupHeaderArticulo.Visible = true;
						groupHeaderArticulo.DataField = "ArticuloClave";
						groupFooterArticulo.Visible = true;
						dateFieldgrupos+="+ \" Artículo: \" + ArticuloClave.ToString(\"0000000\") +\" \" +ArticuloNombre";
                        break;
                    case "5":
						groupHeaderCuentaCompras.Visible = true;
						groupHeaderCuentaCompras.DataField = "CtaComClave";
						groupFooterCuentaCompras.Visible = true;
						dateFieldgrupos+="+ \" Cuenta Compras: \" + CtaComClave.ToString(\"0000\") +\" \" +CtaComNombre";
                        break;
                    default:
                        break;
            }
            // Only the exact text "True" shows detail rows. Any other value goes to the
            // summary-only layout.
            if (_parametros[0] == "True")
            {
				detail.Visible = true;
				
            }
            else
            {
                // The summary layout also hides the column titles, shrinks the header bands to
                // 0.15 and 0.24 report units, and hides the folio footer.
                detail.Visible = false;

                lblTitArticulo.Visible= false;
                lblTitArtDescrip.Visible= false;
                lblCantidad.Visible= false;
                lblPrecioBase.Visible= false;
                lblTotImporte.Visible= false;
				groupEncabezados.Height= 0.15F;
				groupFooterFolio.Visible = false;
				groupFactura.Height = 0.24F;

            }
        }


		#endregion
        
		#region eventos

        private void detail_Format(object sender, System.EventArgs e)
		{
			
		}

        /// <summary>
        /// Maps the current record onto calculated text boxes each time a row is fetched. Once _i
        /// reaches the list count, it changes nothing.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            // Requires the DataSource to be an IList<OrdenCompraPendienteSurtir>. Any other type
            // makes the cast throw.
            int _count = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.OrdenCompraPendienteSurtir>)((ActiveReport)sender).DataSource).Count;
            if (_i < _count)
            {
                SuperADMINISTRADOR.Core.OrdenCompraPendienteSurtir ordenCompraPendienteSurtir= ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.OrdenCompraPendienteSurtir>)((ActiveReport)sender).DataSource)[_i];
                contador++;
                // "#,##0.00" groups thousands and keeps two decimals, so 1234.5 becomes "1,234.50"
                // under a culture using those separators.
                textBox22.Text = ordenCompraPendienteSurtir.CantidadPendiente.ToString("#,##0.00") + " " + ordenCompraPendienteSurtir.UnidadMedida;
                // Only the exact status text "Sin Surtir." counts as nothing delivered yet.
                if (ordenCompraPendienteSurtir.EstatusNombre != "Sin Surtir.")
                {
                    // Delivered quantity is ordered minus pending. For example, Cantidad 10 and
                    // CantidadPendiente 4 with unit PZA give "6.00 PZA", and textBox22 shows "4.00
                    // PZA".
                    textBox6.Text = (ordenCompraPendienteSurtir.Cantidad - ordenCompraPendienteSurtir.CantidadPendiente).ToString("#,##0.00") + " " + ordenCompraPendienteSurtir.UnidadMedida;
                }
                else
                {
                    // For undelivered lines, delivered is shown as "0.00" with no unit, and
                    // pending is overwritten with the full ordered quantity.
                    textBox6.Text = "0.00";
                    textBox22.Text = ordenCompraPendienteSurtir.Cantidad.ToString("#,##0.00") + " " + ordenCompraPendienteSurtir.UnidadMedida;
                }
                txtContadorReg.Text= contador.ToString();
                // Advances the cursor only after a row is filled, so the next fetch reads the
                // following record.
                _i++;
            }        

        }


        #region Group Headers-footers

        
        private void groupFactura_Format(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Colours the folio subtotal only when both folio bands are visible, which parameter 2
        /// equal to "1" with detail shown sets up.
        /// </summary>
        private void groupFooterFolio_Format(object sender, System.EventArgs e)

        {
           
            if ((groupFooterFolio.Visible) && (groupHeaderFolio.Visible))
            {
                // decimal.Parse needs the summary text to be a number in the current culture, so
                // an empty or formatted non-numeric value throws.
                if (decimal.Parse(txtSubTotalGlobalFol.Text) < 0)
                {
                    this.txtSubTotalGlobalFol.ForeColor = Color.Red;
                }
                else
                {
                    this.txtSubTotalGlobalFol.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Runs for every document group, with no visibility guard like the other footers.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            contArticulo[2] = 0;
            if (decimal.Parse(txtSubTotalGlobalDoc.Text) < 0)
            {
                this.txtSubTotalGlobalDoc.ForeColor = Color.Red;
            }
            else
            {
                this.txtSubTotalGlobalDoc.ForeColor = Color.Black;
            }
            // Joins count, quantity and subtotal text. When the folio level shows the same string,
            // the document footer would repeat it. For example, "3"+"15.00"+"120.00" on both
            // levels hides this band.
            string comparador1 = txtRegistrosFol.Text + txtCantidadFol.Text + txtSubTotalGlobalFol.Text;
            string comparador2 = txtRegistrosDoc.Text + txtCantidadDoc.Text + txtSubTotalGlobalDoc.Text;
            if (comparador1 == comparador2)
            {
                // Visibility is set explicitly both ways, because a band hidden for one group
                // would otherwise stay hidden for the next.
                this.groupFooterDocumento.Visible = false;
            }
            else
            {
                this.groupFooterDocumento.Visible = true;
            }
        }

        /// <summary>
        /// Works on the article footer's summary fields even though it runs as the header's format
        /// event.
        /// </summary>
        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {
            if ((groupHeaderArticulo.Visible) && (groupFooterArticulo.Visible))
            {
                // Resets slot 9 of contArticulo at each article group.
                contArticulo[9] = 0;
                if (txtSubTotalGlobalArt.Text != null)
                    if (decimal.Parse(txtSubTotalGlobalArt.Text) < 0)
                    {
                        this.txtSubTotalGlobalArt.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtSubTotalGlobalArt.ForeColor = Color.Black;
                    }
                // Hides the article footer when its totals text equals the document level's. It
                // never sets it back to visible here.
                string comparador2 = txtRegistrosDoc.Text + txtCantidadDoc.Text + txtSubTotalGlobalDoc.Text;
                string comparador1 = txtRegistrosArt.Text + txtCantidadArt.Text + txtSubTotalGlobalArt.Text;
                if (comparador1 == comparador2)
                {
                    this.groupFooterArticulo.Visible = false;
                }
            }

        }

        /// <summary>
        /// Handles the supplier-level footer and compares its totals with the article level's.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if ((groupFooterProveedor.Visible) && (groupHeaderProveedor.Visible))
            {

                contArticulo[7] = 0;
                if (decimal.Parse(txtSubTotalGlobalProv.Text) < 0)
                {
                    this.txtSubTotalGlobalProv.ForeColor = Color.Red;
                }
                else
                {
                    this.txtSubTotalGlobalProv.ForeColor = Color.Black;
                }
                // Matching text means the supplier block holds the same rows and sums as the
                // article block, so the supplier footer is hidden.
                string comparador1 = txtRegistrosArt.Text + txtCantidadArt.Text + txtSubTotalGlobalArt.Text;
                string comparador2 = txtRegistrosProv.Text + txtCantidadProv.Text + txtSubTotalGlobalProv.Text;
                if (comparador2 == comparador1)
                {
                    this.groupFooterProveedor.Visible = false;
                }
            }
        }

        /// <summary>
        /// Only recolours the date subtotal. The date footer is never hidden here.
        /// </summary>
        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            if ((groupHeaderFecha.Visible) && (groupFooterFecha.Visible))
            {
                contArticulo[6] = 0;
                if (txtSubTotalGlobalFec.Text != null)

                    if (decimal.Parse(txtSubTotalGlobalFec.Text) < 0)
                    {
                        this.txtSubTotalGlobalFec.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txtSubTotalGlobalFec.ForeColor = Color.Black;
                    }

            }
        }

        /// <summary>
        /// Branch footer: starts a new page after it and compares its totals with the document
        /// level's.
        /// </summary>
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            if ((footerSucursal.Visible) && (groupSucursal.Visible))
            {
                // Compares against lowercase "true", so parameter 1 must be exactly that text to
                // force the page break.
                if (_parametros[1] == "true")
                {
                    footerSucursal.NewPage = NewPage.After;
                }
                if (decimal.Parse(txtSubTotalGlobalSuc.Text) < 0)
                {
                    this.txtSubTotalGlobalSuc.ForeColor = Color.Red;
                }
                else
                {
                    this.txtSubTotalGlobalSuc.ForeColor = Color.Black;
                }
                // If branch totals equal document totals, the branch footer would only repeat
                // them, so it is hidden. Otherwise it is shown again.
                string comparador2 = txtRegistrosDoc.Text + txtCantidadDoc.Text + txtSubTotalGlobalDoc.Text;
                string comparador1 = txtRegistrosSuc.Text + txtCantidadSuc.Text + txtSubTotalGlobalSuc.Text;
                if (comparador1 == comparador2)
                {
                    this.footerSucursal.Visible = false;
                }
                else
                {
                    this.footerSucursal.Visible = true;
                }
            }
        }

        /// <summary>
        /// Company footer: it runs when its bands are visible or when EmpresaVisible forces it.
        /// </summary>
        private void footerEmpresa_Format(object sender, EventArgs e)
        {
            if (((groupEmpresa.Visible) && (footerEmpresa.Visible)) || (EmpresaVisible == true))

            {
                if (EmpresaVisible == true)
                {
                    // Compared against "ninguno " with a trailing space, so only other values
                    // re-show the footer.
                    if (_parametros[3] != "ninguno ")
                    {
                        footerEmpresa.Visible = true;
                    }
                }
                // Same exact lowercase "true" test as the branch footer for a page break after
                // each company.
                if (_parametros[1] == "true")
                {
                    footerEmpresa.NewPage = NewPage.After;
                }
                // Hides the company footer when its totals text equals the branch level's.
                string comparador1 = txtRegistrosSuc.Text + txtCantidadSuc.Text + txtSubTotalGlobalSuc.Text;
                string comparador2 = txtRegistrosEmp.Text + txtCantidadEmp.Text + txtSubTotalGlobalEmp.Text;
                if (comparador1 == comparador2)
                {
                    this.footerEmpresa.Visible = false;
                }
            }
        }

        /// <summary>
        /// Grand-total footer: it colours the general subtotal and may hide itself.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // The empty-string guard skips parsing when no total has been written. A null Text
            // would still reach decimal.Parse.
            if (txtSubTotalGlobalGen.Text != "")
                if (decimal.Parse(txtSubTotalGlobalGen.Text) < 0)
                {
                    this.txtSubTotalGlobalGen.ForeColor = Color.Red;
                }
                else
                {
                    this.txtSubTotalGlobalGen.ForeColor = Color.Black;
                }
            // When company totals equal the general totals, the grand total would repeat them, so
            // this band is hidden.
            string comparador1 = txtRegistrosEmp.Text + txtCantidadEmp.Text + txtSubTotalGlobalEmp.Text;
            string comparador2 = txtRegistrosGen.Text + txtCantidadGen.Text + txtSubTotalGlobalGen.Text;
            if (comparador1 == comparador2)
            {
                this.footerEncabezados.Visible = false;
            }
        }


        #endregion

        #endregion

        #region Dispose
        /// <summary>
        /// Releases nothing of its own and passes disposal on to the ActiveReport base.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}
		#endregion Dispose
	}
}
