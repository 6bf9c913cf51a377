/*
 * Builds a report of movements whose grouping levels and heading text are picked at run time from
 * a pipe-separated selection string. The constructor splits that string once. The data-initialize
 * handler then reads its parts to bind group headers to data fields, show the matching
 * header/footer pairs and set the mos* flags. It also composes one expression that textBox1
 * evaluates as a group heading. Footer Format handlers run afterwards: the company footer shows
 * its cargo and abono counts, hides itself when a lower visible footer already shows identical
 * totals, and resets the company counters.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using DataDynamics.ActiveReports;

	using DataDynamics.ActiveReports.Document;
	
	public partial class rptMovimientosCxp : ActiveReport
	{
		#region "Instance Variables"

		/// <summary>
		/// Set from the constructor; when true, DataInitialize hides the general total label and
		/// both general total boxes.
		/// </summary>
		private bool IsDetalle;
		/// <summary>
		/// Holds the parts of the selection string by position: 0 chooses the grouping case, 1 the
		/// account level, 2 the company/branch level and 4 the page-break flag read by the company
		/// footer.
		/// </summary>
		private System.Array stringSelecion;

		#region "Controls"

		/// <summary>
		/// Sections and controls of the layout; several group header/footer pairs below are bound
		/// to a data field and made visible in DataInitialize according to the selection.
		/// </summary>
		private Detail detail;
		private TextBox txtEmpresa;
		private TextBox txtSucursal;
		private TextBox txtCuenta;
		private TextBox txtProveedor;
		private TextBox txtNombre;
		private TextBox txtPoliza;
		private TextBox txtFecha;
		private TextBox txtConcepto;
		private TextBox txtDocumento;
		private TextBox txtDoctoAfecta;
		private TextBox txtImporte;
		private TextBox txtFPago;
		private GroupHeader groupHeaderCuenta;
		private GroupFooter groupFooterCuenta;
		private GroupHeader groupHeaderEmpresa;
		private GroupFooter groupFooterEmpresa;
		private Label lblTotalCta;
		private GroupHeader groupHeaderEncabezados;
		private GroupFooter groupFooterEncabezados;
		private Label lblEmp;
		private Label lblSuc;
		private Label lblCta;
		private Label lblCliente;
		private Label lblNombre;
		private Label lblPoliza;
		private Label lblFecha;
		private Label lblCon;
		private Label lblImporte;
		private Label lblFpago;
		private ReportHeader reportHeaderResumen;
		public ReportFooter reportFooterResumen;
		private Label lblTotalGeneral;
		private TextBox txtTotalGeneralCargo;
		private TextBox txtTotalGeneralAbono;
		public SubReport subRptResumenCuentas;
		private TextBox txtTotalRegistros;
		private Label label21;
		public SubReport subRptResumenConceptos;
		private GroupHeader groupHeaderPoliza;
		private GroupFooter groupFooterPoliza;
		private GroupHeader groupHeaderFecha;
		private GroupFooter groupFooterFecha;
		private GroupHeader groupHeaderSucursal;
		private GroupFooter groupFooterSucursal;
		private Label lblTotalSuc;
		private Label lblTotalEmp;
		private TextBox lblTotalCtaCargos;
		private TextBox lblTotalCtaAbonos;
		private TextBox txtTotalCtaAbonos;
		private TextBox txtTotalCtaCargos;
		private TextBox txtTotalCtaNumAbonos;
		private TextBox txtTotalCtaNumCargos;
		private TextBox lblTotalEmpCargos;
		private TextBox lblTotalEmpAbonos;
		private TextBox txtTotalEmpAbonos;
		private TextBox txtTotalEmpCargos;
		private TextBox txtTotalEmpNumAbonos;
		private TextBox txtTotalEmpNumCargos;
		private TextBox lblTotalSucCargos;
		private TextBox lblTotalSucAbonos;
		private TextBox txtTotalSucAbonos;
		private TextBox txtTotalSucCargos;
		private TextBox txtTotalSucNumAbonos;
		private TextBox txtTotalSucNumCargos;
		private Label lblTotalPoliza;
		private TextBox lblTotalPolizaCargos;
		private TextBox lblTotalPolizaAbonos;
		private TextBox txtTotalPolizaAbonos;
		private TextBox txtTotalPolizaCargos;
		private TextBox txtTotalPolizaNumAbonos;
		private TextBox txtTotalPolizaNumCargos;
		private Label lblTotalFecha;
		private TextBox lblTotalFechaCargos;
		private TextBox lblTotalFechaAbonos;
		private TextBox txtTotalFechaAbonos;
		private TextBox txtTotalFechaCargos;
		private TextBox txtTotalFechaNumAbonos;
		private TextBox txtTotalFechaNumCargos;
		private GroupHeader groupHeaderCliente;
		private GroupFooter groupFooterCliente;
		private Label lblTotalCliente;
		private TextBox lblTotalClienteCargos;
		private TextBox lblTotalClienteAbonos;
		private TextBox txtTotalClienteAbonos;
		private TextBox txtTotalClienteCargos;
		private TextBox txtTotalClienteNumAbonos;
		private TextBox txtTotalClienteNumCargos;
		private GroupHeader groupHeaderDoctoAfecta;
		private GroupFooter groupFooterDoctoAfecta;
		private Label lblTotalDoctoAfecta;
		private TextBox lblTotalDoctoAfectaCargos;
		private TextBox lblTotalDoctoAfectaAbonos;
		private TextBox txtTotalDoctoAfectaAbonos;
		private TextBox txtTotalDoctoAfectaCargos;
		private TextBox txtTotalDoctoAfectaNumAbonos;
		private TextBox txtTotalDoctoAfectaNumCargos;
		private GroupHeader groupHeaderConcepto;
		private GroupFooter groupFooterConcepto;
		private Label lblTotalConcepto;
		private TextBox lblTotalConceptoCargos;
		private TextBox lblTotalConceptoAbonos;
		private TextBox txtTotalConceptoAbonos;
		private TextBox txtTotalConceptoCargos;
		private TextBox txtTotalConceptoNumAbonos;
		private TextBox txtTotalConceptoNumCargos;
		private GroupHeader groupHeaderDocumento;
		private GroupFooter groupFooterDocumento;
		private Label lblTotalDocumento;
		private TextBox lblTotalDocumentoCargos;
		private TextBox lblTotalDocumentoAbonos;
		private TextBox txtTotalDocumentoAbonos;
		private TextBox txtTotalDocumentoCargos;
		private TextBox txtTotalDocumentoNumAbonos;
		private TextBox txtTotalDocumentoNumCargos;
		private GroupHeader groupHeaderFPago;
		private GroupFooter groupFooterFPago;
		private Label lblTotalFPago;
		private TextBox lblTotalFPagoCargos;
		private TextBox lblTotalFPagoAbonos;
		private TextBox txtTotalFPagoAbonos;
		private TextBox txtTotalFPagoCargos;
		private TextBox txtTotalFPagoNumAbonos;
		private TextBox txtTotalFPagoNumCargos;
		private TextBox txtPolizaTipo;
		private TextBox txtPolizaClave;
		private TextBox txtImporteCargo;
		private TextBox txtImporteAbono;
		private TextBox txtVencimientoImp;
		private TextBox txtDoctoAfectaSerie;
		private TextBox txtDoctoAfectaNumero;
		private TextBox txtDocumentoSerie;
		private TextBox txtDocumentoNumero;
		private TextBox txtCargoAbono;
		private GroupHeader groupHeaderEspacioEmpresa;
		private GroupFooter groupFooterEspacioEmpresa;
		private GroupHeader groupHeader1;
		/// <summary>
		/// Its DataField receives the expression composed in DataInitialize, so the text it shows
		/// comes from that expression rather than a single field.
		/// </summary>
		private TextBox textBox1;
		private GroupFooter groupFooter1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private Label label1;
		private TextBox textBox10;
		private TextBox textBox11;
		private TextBox textBox6;
		private TextBox textBox7;
		private TextBox textBox5;
		private TextBox textBox16;
		private TextBox textBox17;
		private TextBox textBox14;
		private TextBox textBox15;
		private TextBox textBox8;
		private TextBox textBox9;
		private TextBox textBox12;
		private TextBox textBox13;
		private TextBox textBox18;
		private TextBox textBox19;
		private TextBox textBox20;
		private TextBox textBox21;
		private TextBox textBox22;
		private TextBox textBox23;
		private TextBox textBox24;
		private TextBox textBox25;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;

		#endregion

		#region "Custom Declarations"

		/// <summary>
		/// Accumulates an ActiveReports expression; it must begin with "=" so the engine evaluates
		/// it instead of treating it as a field name.
		/// </summary>
		private string dataFieldString = string.Empty;
		/// <summary>
		/// Flags recording which grouping levels the selection turned on; the switch in
		/// DataInitialize sets some of them and the Format handlers test mosEmp and mosCuent.
		/// </summary>
		private bool mosEmp = false;
		private bool mosCuent = false;
		private bool mosClien = false;
		private bool mosPoli = false;
		private bool mosFecha = false;
		private bool mosCon = false;
		private bool mosDoc = false;
		private bool mosDocAfecta = false;
		private bool mosFormaPago = false;

		/// <summary>
		/// Per-level counts of cargo and abono rows; the company pair is read and then set back to
		/// zero at the end of groupFooterEmpresa_Format.
		/// </summary>
		private int countCargoForma = 0;
		private int countAbonoForma =0;

		private int countCargoEmp =0;
		private int countAbonoEmp =0;

		private int countCargoSuc=0;
		private int countAbonoSuc=0;

		private int countCargoCuen=0;
		private int countAbonoCuen=0;

		private int countCargoClien=0;
		private int countAbonoClien=0;

		private int countCargoPoli=0;
		private int countAbonoPoli=0;

		private int countCargoFecha=0;
		private int countAbonoFecha=0;

		private int countCargoDocAfec=0;
		private int countAbonoDocAfec=0;

		private int countCargoCon=0;
		private int countAbonoCon=0;

		private int countCargoDoc=0;
		private int countAbonoDoc=0;
		#endregion

		#endregion

		#region "Report Definition"

			/// <summary>
			/// The selection string must have at least five '|'-separated parts. Reading a missing
			/// position with GetValue throws IndexOutOfRangeException, and a null string fails at
			/// Split.
			/// </summary>
			public rptMovimientosCxp(bool _detalle, string controlSeleccion)
			{
				IsDetalle = _detalle;
				// Split keeps empty parts, so "a||b" gives three entries and positions stay
				// aligned with their meaning.
				stringSelecion = controlSeleccion.Split('|');
				InitializeComponent();
			}

		#endregion

		#region "DataInitialize"

			/// <summary>
			/// Configures grouping before data is read, in a fixed order: company/branch first,
			/// then account, then the case picked by position 0. This order is the order of the
			/// fragments in the heading expression. Example: "m.Fecha,m.Clave|NINGUNO|X" gives an
			/// expression that starts with "= \"Empresa: \" + ...", adds no account part, and ends
			/// with the date and póliza fragment.
			/// </summary>
			private void rptMovimientosCxco_DataInitialize(object sender, EventArgs e)
			{
				// Records whether the leading "=" has already been written, so that exactly one
				// prefix starts the expression.
				bool flgRetorno = false;
				
				if (IsDetalle)
				{
					this.lblTotalGeneral.Visible = false;
					this.txtTotalGeneralAbono.Visible = false;
					this.txtTotalGeneralCargo.Visible = false;
				}

				#region "Data Empresa/Sucursal"

				// The comparison upper-cases the part first, so "ninguno" also disables the level.
				// Any other value groups by EmpresaClave and then SucursalClave. When the level is
				// disabled, nothing here changes its visibility.
				if(stringSelecion.GetValue(2).ToString().ToUpper() != "NINGUNO")
				{
					this.groupHeaderEmpresa.DataField = "EmpresaClave" ;
					this.groupHeaderSucursal.DataField = "SucursalClave" ;
					this.groupHeaderEmpresa.Visible = true;
					this.groupFooterEmpresa.Visible = true;
					this.groupFooterSucursal.Visible = true;
					this.groupHeaderSucursal.Visible = true;
					// Ends with a trailing "+" so that the next fragment (account or switch case)
					// concatenates onto it.
					dataFieldString = "= \"Empresa: \" + EmpresaClave.ToString(\"000\") + \"  Sucursal:\" + SucursalClave.ToString(\"000\") + \"  \" + ";
					flgRetorno = true;
				}

				#endregion

				#region "Data Cuenta"

				// Position 1 controls the account level the same way, grouping on CuentaClave
				// unless the part is "NINGUNO".
				if(stringSelecion.GetValue(1).ToString().ToUpper() != "NINGUNO")
				{
					this.groupHeaderCuenta.DataField = "CuentaClave";
					this.groupHeaderCuenta.Visible = true;
					this.groupFooterCuenta.Visible = true;

					// Adds "=" only when no company/branch fragment started the expression.
					if(flgRetorno)
						dataFieldString += "\"Cuenta: \" + CuentaClave.ToString(\"0000\") + \"  \" + ";
					else
						dataFieldString += "=\"Cuenta: \" + CuentaClave.ToString(\"0000\") + \"  \" + ";
					
					flgRetorno = true;
				}
				else
				{
					// Clears the binding but leaves the header and footer visibility as designed.
					this.groupHeaderCuenta.DataField = "";
				}

				#endregion

				// With neither company nor account chosen, this seeds the "=" so the fragment
				// appended by the switch still forms an expression.
				if(!flgRetorno)
					dataFieldString = "=  " ;
					
				// Unlike the "NINGUNO" tests, this match is exact and case-sensitive. A value that
				// is not one of the listed keys falls to default, which binds no extra group and
				// appends nothing.
				switch (stringSelecion.GetValue(0).ToString())
				{
							
					#region "m.Clave"
					case "m.Clave":
						groupHeaderPoliza.DataField = "mpClave";
						this.groupFooterPoliza.Visible = true;
						this.groupHeaderPoliza.Visible = true;
						mosPoli = true;

						dataFieldString += "\"Póliza: \" + TipoPolizaClave + mpClave ";
						break;
					#endregion

					#region "m.Fecha,m.Clave"
					case "m.Fecha,m.Clave":
						groupHeaderPoliza.DataField = "mpClave";
						groupHeaderFecha.DataField = "Fecha";
						this.groupHeaderFecha.Visible = true;
						this.groupFooterFecha.Visible = true;
						this.groupFooterPoliza.Visible = true;
						this.groupHeaderPoliza.Visible = true;
						mosFecha = mosPoli = true; 
						dataFieldString += "\"Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\") + \"  Póliza: \" + TipoPolizaClave + mpClave";
						break;
					#endregion

					#region "p.Clave,m.Fecha"
					case "p.Clave,m.Fecha":
						this.groupHeaderCliente.DataField = "ProveedorClave";
						this.groupHeaderFecha.DataField = "Fecha";
						this.groupHeaderCliente.Visible = true;
						this.groupFooterCliente.Visible = true;
						this.groupHeaderFecha.Visible = true;
						this.groupFooterFecha.Visible = true;
						mosClien = mosFecha = true;
						dataFieldString+= "\"Proveedor: \" + ProveedorClave.ToString(\"0000000\") + \" \" + ProveedorNombre + \"  Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\")";
						break;
					#endregion

					#region "p.Clave,md.DocuAfectaSerie,md.DocuAfectaNumero,cca.Clave,md.DocuSerie,md.DocuNumero"
					// Binds proveedor, affected document, concept and document groups. In the
					// rows, the affected-document value and the document value are formatted with
					// four digits.
					case "p.Clave,md.DocuAfectaSerie,md.DocuAfectaNumero,cca.Clave,md.DocuSerie,md.DocuNumero":
						groupHeaderDocumento.DataField = "DocuNumero";
						groupHeaderConcepto.DataField = "ConcClave";
						groupHeaderDoctoAfecta.DataField= "DocuAfectaNumero";
						groupHeaderCliente.DataField="ProveedorClave";
						this.groupHeaderDocumento.Visible = true;
						this.groupFooterDocumento.Visible = true;
						this.groupHeaderConcepto.Visible = true;
						this.groupFooterConcepto.Visible = true;
						this.groupFooterDoctoAfecta.Visible = true;
						this.groupHeaderDoctoAfecta.Visible = true;
						this.groupHeaderCliente.Visible = true;
						this.groupFooterCliente.Visible = true;
						mosCon = mosDoc = mosClien = mosDocAfecta = true;
						dataFieldString += "\"Proveedor: \" + ProveedorClave.ToString(\"0000000\")+\" \" + ProveedorNombre + \"  DocuAfecta: \" + DocuAfectaNumero.ToString(\"0000\")  + \"  Documento: \" + DocuNumero.ToString(\"0000\") + \"  Concepto: \" + ConcClave.ToString(\"000\")  +";
						break;
					#endregion
						
					#region "cca.Clave,md.DocuSerie,md.DocuNumero"
					// Groups by concept and then document number; it also sets mosDocAfecta
					// without showing the affected-document group.
					case "cca.Clave,md.DocuSerie,md.DocuNumero":
						groupHeaderConcepto.DataField = "ConcClave";
						groupHeaderDocumento.DataField = "DocuNumero";
						this.groupHeaderConcepto.Visible = true;
						this.groupFooterConcepto.Visible = true;
						this.groupHeaderDocumento.Visible = true;
						this.groupFooterDocumento.Visible = true;
						mosCon = mosDoc = mosDocAfecta = true;
						dataFieldString +="\"Concepto: \" + ConcClave.ToString(\"000\") + \"  Documento: \" + DocuNumero.ToString(\"0000\")";		
						break;
					#endregion
						
					#region "fp.Clave"
					// Groups by the provider payment-form key; the heading shows both the key and
					// its name.
					case "fp.Clave":
						groupHeaderFPago.DataField = "ProveedorFormaPagoClave";
						this.groupFooterFPago.Visible= true;
						this.groupHeaderFPago.Visible = true;
						mosFormaPago = true;
						dataFieldString += "\"Forma de Pago: \" + ProveedorFormaPagoClave + \" \" + ProveedorFormaPagoNombre";
						break;
					#endregion
						
					default:
						break;
				}

				// Assigned once all parts are known, so the heading reflects every level chosen
				// above.
				this.textBox1.DataField = dataFieldString;
			}

		#endregion

		/// <summary>
		/// Forces a page break after the headings footer when the company level is flagged but the
		/// company or branch footer is hidden, or when the account level is flagged and both the
		/// account and branch footers are hidden.
		/// </summary>
		private void groupFooterEncabezados_Format(object sender, EventArgs e)
		{
			if(mosEmp && !groupFooterEmpresa.Visible)
				groupFooterEncabezados.NewPage = NewPage.After;

			if(mosEmp && !groupFooterSucursal.Visible)
				groupFooterEncabezados.NewPage = NewPage.After;

			if(mosCuent && !groupFooterCuenta.Visible && !groupFooterSucursal.Visible)
				groupFooterEncabezados.NewPage = NewPage.After;
		}

		/// <summary>
		/// Runs when a company group ends. Totals are shown only when the company has more than one
		/// movement in all and mosEmp is set. Otherwise the footer is hidden.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{
			// Example: 1 cargo and 0 abonos gives a sum of 1, so the footer is hidden; 2 cargos
			// and 1 abono gives 3, so it is filled.
			if( (countAbonoEmp + countCargoEmp) > 1 && mosEmp)
			{
				this.lblTotalEmp.Text = "Total Empresa:";
				this.txtTotalEmpNumAbonos.Text=this.countAbonoEmp.ToString();
				this.txtTotalEmpNumCargos.Text=this.countCargoEmp.ToString();
				
				#region "Cargos/Abonos"
				// A kind with zero entries has its caption, count and amount hidden, so the footer
				// shows no empty line.
				if (this.countCargoEmp == 0)
				{
					this.lblTotalEmpCargos.Visible=false;
					this.txtTotalEmpNumCargos.Visible=false;
					this.txtTotalEmpCargos.Visible=false;
				} 
				else
				{
					this.lblTotalEmpCargos.Visible=true;
					this.txtTotalEmpNumCargos.Visible=true;
					this.txtTotalEmpCargos.Visible=true;
				}

				if (this.countAbonoEmp == 0)
				{
					this.lblTotalEmpAbonos.Visible=false;
					this.txtTotalEmpNumAbonos.Visible=false;
					this.txtTotalEmpAbonos.Visible=false;
				}
				else
				{
					this.lblTotalEmpAbonos.Visible=true;
					this.txtTotalEmpNumAbonos.Visible=true;
					this.txtTotalEmpAbonos.Visible=true;

					// When only abonos exist, the abono line moves to Y = 0 and takes the space
					// left by the hidden cargo line.
					if(this.countCargoEmp == 0)
					{
						this.lblTotalEmpAbonos.Location = new PointF(this.lblTotalEmpAbonos.Location.X,0);
						this.txtTotalEmpNumAbonos.Location = new PointF(this.txtTotalEmpNumAbonos.Location.X,0);
						this.txtTotalEmpAbonos.Location= new PointF(this.txtTotalEmpAbonos.Location.X,0);
					}
				}
				#endregion

				// Each level's totals are reduced to one string by joining its amount and count
				// texts, so levels can be compared by what they display.
				string totalFecha = this.txtTotalFechaAbonos.Text + this.txtTotalFechaCargos.Text + this.txtTotalFechaNumAbonos.Text + this.txtTotalFechaNumCargos.Text;
				string totalCliente =this.txtTotalClienteAbonos.Text + this.txtTotalClienteCargos.Text + this.txtTotalClienteNumAbonos.Text + this.txtTotalClienteNumCargos.Text;
				string totalDoctoSAfecta = this.txtTotalDoctoAfectaAbonos.Text + this.txtTotalDoctoAfectaCargos.Text + this.txtTotalDoctoAfectaNumAbonos.Text + this.txtTotalDoctoAfectaNumCargos.Text;
				string totalDocumento = this.txtTotalDocumentoAbonos.Text + this.txtTotalDocumentoCargos.Text + this.txtTotalDocumentoNumAbonos.Text + this.txtTotalDocumentoNumCargos.Text;
				string totalFPago =this.txtTotalFPagoAbonos.Text + this.txtTotalFPagoCargos.Text + this.txtTotalFPagoNumAbonos.Text + this.txtTotalFPagoNumCargos.Text;
				string totalConcepto = this.txtTotalConceptoAbonos.Text + this.txtTotalConceptoCargos.Text + this.txtTotalConceptoNumAbonos.Text + this.txtTotalConceptoNumCargos.Text;
				string totalPoliza =this.txtTotalPolizaAbonos.Text + this.txtTotalPolizaCargos.Text + this.txtTotalPolizaNumAbonos.Text + this.txtTotalPolizaNumCargos.Text;
				string totalCuenta=this.txtTotalCtaAbonos.Text + this.txtTotalCtaCargos.Text + this.txtTotalCtaNumAbonos.Text + this.txtTotalCtaNumCargos.Text;
				string totalSucursal = this.txtTotalSucAbonos.Text + this.txtTotalSucCargos.Text + this.txtTotalSucNumAbonos.Text + this.txtTotalSucNumCargos.Text;
				string totalEmpresa = this.txtTotalEmpAbonos.Text + this.txtTotalEmpCargos.Text + this.txtTotalEmpNumAbonos.Text + this.txtTotalEmpNumCargos.Text;
						
				// If any visible lower-level footer shows exactly the same text as the company
				// totals, the company footer only repeats it and is hidden. Example: a single date
				// covering the whole company yields equal strings, so only the date footer stays.
				if((this.groupFooterFecha.Visible && totalEmpresa == totalFecha ) ||
					(this.groupFooterDoctoAfecta.Visible && totalEmpresa == totalDoctoSAfecta )||
					(this.groupFooterDocumento.Visible && totalEmpresa == totalDocumento )||
					(this.groupFooterFPago.Visible && totalEmpresa == totalFPago) ||
					(this.groupFooterConcepto.Visible && totalEmpresa == totalConcepto) ||
					(this.groupFooterPoliza.Visible && totalEmpresa == totalPoliza) ||
					(this.groupFooterCliente.Visible && totalEmpresa == totalCliente) ||
					(this.groupFooterCuenta.Visible && totalEmpresa == totalCuenta) ||
					(this.groupFooterSucursal.Visible && totalEmpresa == totalSucursal))
						this.groupFooterEmpresa.Visible = false;
				else
						this.groupFooterEmpresa.Visible = true;

				// Position 4 must be "true" or "false" (either case); Boolean.Parse throws
				// FormatException for any other text. The page break is applied only when the
				// footer stays visible.
				if(this.groupFooterEmpresa.Visible && Boolean.Parse(stringSelecion.GetValue(4).ToString()))
					this.groupFooterEmpresa.NewPage = NewPage.After;
			}
			else
				this.groupFooterEmpresa.Visible = false;

			// Reset on every branch, so the next company group's counts start at zero.
			this.countAbonoEmp=0;
			this.countCargoEmp=0;
		}
	}
}
