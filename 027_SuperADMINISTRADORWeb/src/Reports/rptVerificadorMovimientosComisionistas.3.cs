/*
 * Builds a configurable movement-verification report on ActiveReports: constructor flags decide
 * which of ten group levels break and print, and whether detail rows print. The constructor stores
 * the flags and clears the DataField of each disabled group. Each group's Format handler then
 * shows or hides that group's header and footer from the stored flag. The detail and póliza
 * handlers zero-pad póliza and document numbers behind their prefixes. Each footer handler labels
 * its total and hides itself when its R, ST and C texts equal those of an inner footer that is
 * still visible, so that matching totals print only once.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorMovimientosComisionistas : ActiveReport
	{
		public rptVerificadorMovimientosComisionistas(bool empresa, bool cuenta, bool comisionista, bool cliente, bool documentoAfecta, bool concepto, bool documento, bool fecha, bool poliza, bool detalle, string fechaTitulo, bool saltoCuenta, bool saltoEmpresa)
		{
			// Must run before anything else, because it creates the group sections and text boxes
			// that the rest of the constructor and every Format handler use.
			InitializeComponent();

			// The flags are kept in fields because the Format handlers run later, during
			// rendering, and read them from there. The constructor only uses them to choose which
			// groups to unbind.
			_empresa = empresa;
			_cuenta = cuenta;
			_comisionista = comisionista;
			_cliente = cliente;
			_documentoAfecta = documentoAfecta;
			_concepto = concepto;
			_documento = documento;
			_fecha = fecha;
			_poliza = poliza;
			_detalle = detalle;
			_saltoCuenta = saltoCuenta;
			_saltoEmpresa = saltoEmpresa;

			// One flag controls two levels: turning empresa off also unbinds the sucursal group.
			// With an empty DataField the group no longer breaks on any column, so it cannot split
			// the rows.
			if ( !_empresa )
			{
				groupEmpresa.DataField = "";
				groupSucursal.DataField = "";
			}
			// Each remaining disabled level is unbound in the same way. Its header and footer are
			// also hidden later by the matching Format handler.
			if ( !_cuenta )
			{
				groupCuenta.DataField = "";
			}
			if ( !_comisionista )
			{
				groupComisionista.DataField = "";
			}
			if ( !_cliente )
			{
				groupCliente.DataField = "";
			}
			if ( !_documentoAfecta )
			{
				groupDocumentoAfecta.DataField = "";
			}
			if ( !_concepto )
			{
				groupConcepto.DataField = "";
			}
			if ( !_documento )
			{
				groupDocumento.DataField = "";
			}
			if ( !_fecha )
			{
				groupFecha.DataField = "";
			}
			if ( !_poliza )
			{
				groupPoliza.DataField = "";
			}
		}

		/// <summary>
		/// Header and footer are shown or hidden together, so a disabled level leaves neither a
		/// heading nor a total behind.
		/// </summary>
		private void groupEmpresa_Format(object sender, System.EventArgs e)
		{
			groupEmpresa.Visible = _empresa;
			groupFooterEmpresa.Visible = _empresa;
		}

		/// <summary>
		/// Sucursal follows _empresa, not a flag of its own, which matches how the constructor
		/// unbinds both groups together.
		/// </summary>
		private void groupSucursal_Format(object sender, System.EventArgs e)
		{
			groupSucursal.Visible = _empresa;
			groupFooterSucursal.Visible = _empresa;
		}

		private void groupCuenta_Format(object sender, System.EventArgs e)
		{
			groupCuenta.Visible = _cuenta;
			groupFooterCuenta.Visible = _cuenta;
		}

		private void groupComisionista_Format(object sender, System.EventArgs e)
		{
			groupComisionista.Visible = _comisionista;
			groupFooterComisionista.Visible = _comisionista;
		}

		private void groupCliente_Format(object sender, System.EventArgs e)
		{
			groupCliente.Visible = _cliente;
			groupFooterCliente.Visible = _cliente;
		}

		private void groupDocumentoAfecta_Format(object sender, System.EventArgs e)
		{
			groupDocumentoAfecta.Visible = _documentoAfecta;
			groupFooterDocumentoAfecta.Visible = _documentoAfecta;
		}

		private void groupConcepto_Format(object sender, System.EventArgs e)
		{
			groupConcepto.Visible = _concepto;
			groupFooterConcepto.Visible = _concepto;
		}	

		private void groupDocumento_Format(object sender, System.EventArgs e)
		{
			groupDocumento.Visible = _documento;
			groupFooterDocumento.Visible = _documento;
		}
		
		private void groupFecha_Format(object sender, System.EventArgs e)
		{
			groupFecha.Visible = _fecha;
			groupFooterFecha.Visible = _fecha;
		}

		/// <summary>
		/// Besides visibility, this handler builds the póliza key shown in the header.
		/// groupFooterPoliza_Format later reads that key for its total label.
		/// </summary>
		private void groupPoliza_Format(object sender, System.EventArgs e)
		{
			groupPoliza.Visible = _poliza;
			groupFooterPoliza.Visible = _poliza;
			// The key is built only when the header number text is non-empty and póliza grouping
			// is on. Convert.ToInt32 throws FormatException on non-numeric text. The custom format
			// "0000#" pads to five digits: number 42 with name "EG" gives "EG00042". Number 0
			// gives "EG0000", because "#" prints nothing for an insignificant zero.
			if ( txtHeaderPolizaNumero.Text != "" && _poliza )
			{
				int num = Convert.ToInt32(txtHeaderPolizaNumero.Text);
				txtHeaderPolizaClaveNombre.Text = txtHeaderPolizaNombre.Text + num.ToString("0000#");
			}
		}

		/// <summary>
		/// Formats the póliza key and the two document keys of one detail row. The document keys
		/// are built whether or not the detail section is visible.
		/// </summary>
		private void detail_Format(object sender, System.EventArgs e)
		{
			detail.Visible = _detalle;
			int num;
			// Same five-digit rule as the header key: 7 with name "IN" gives "IN00007". It is
			// skipped when the number text is empty or detail is off.
			if ( txtPolizaNumero.Text != "" && _detalle )
			{
				num = Convert.ToInt32(txtPolizaNumero.Text);
				txtPolizaClaveNombre.Text = txtPolizaNombre.Text + num.ToString("0000#");
			}
			// formato collects one "0" for each character that the series is shorter than nine,
			// then ends with "#". Series plus number therefore fill nine characters when the
			// number fits.
			string formato = "";
			int maximo, aux;
			// Worked case: series "AB" (length 2) gives formato "0000000#". Number 123 then prints
			// "0000123", and the result is "AB0000123". A series of nine or more characters leaves
			// formato as "#", so there is no padding, and a number 0 then prints as just the
			// series.
			if ( txtDocumentoSerieDetalle.Text != "" && txtDocumentoNumeroDetalle.Text != "" )
			{
				maximo = txtDocumentoSerieDetalle.Text.Length;
				aux = maximo;
				while ( aux < 9 )
				{
					formato += "0";
					aux++;
				}
				formato += "#";
				txtDocumentoDetalle.Text = string.Format("{0}{1}", txtDocumentoSerieDetalle.Text, Convert.ToInt32(txtDocumentoNumeroDetalle.Text).ToString(formato));
			}
			// formato must be reset first, because the block above may already have filled it from
			// a different series length. The afecta document key is built with the same padding
			// rule from its own series and number.
			if ( txtDocuSerieDetalle.Text != "" && txtDocuAfectaNumeroDetalle.Text != "" )
			{
				formato ="";
				maximo = txtDocuSerieDetalle.Text.Length;
				aux = maximo;
				while ( aux < 9 )
				{
					formato += "0";
					aux++;
				}
				formato += "#";
				txtDocuAfectaDetalle.Text = string.Format("{0}{1}", txtDocuSerieDetalle.Text, Convert.ToInt32(txtDocuAfectaNumeroDetalle.Text).ToString(formato));
			}
		}

		/// <summary>
		/// Póliza is the innermost footer in these comparisons. It is never hidden for matching
		/// another footer, only by this R test.
		/// </summary>
		private void groupFooterPoliza_Format(object sender, System.EventArgs e)
		{			
			// An R text of exactly "1" hides this footer. A footer hidden this way also no longer
			// counts as a match for the outer footers, because they all check its Visible value.
			if ( txtTotalPolizaR.Text == "1" )
			{
				groupFooterPoliza.Visible = false;
			}
			// Uses the key that groupPoliza_Format placed in the header, so the label carries the
			// same padded number.
			txtTotalPoliza.Text = string.Format("Total Póliza {0}", txtHeaderPolizaClaveNombre.Text);
		}		

		private void groupFooterFecha_Format(object sender, System.EventArgs e)
		{
			txtTotalFecha.Text = string.Format("Total Fecha {0}", txtHeaderFecha.Text);
			if ( txtTotalFechaR.Text == "1" )
			{
				groupFooterFecha.Visible = false;
			}
			// R, ST and C texts are joined into one string per level and compared as text.
			// Example: R "3", ST "150.00", C "10.00" on both levels gives "3150.0010.00" twice, so
			// this fecha total would repeat the póliza total.
			string siguiente = string.Format("{0}{1}{2}", txtTotalPolizaR.Text, txtTotalPolizaST.Text, txtTotalPolizaC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalFechaR.Text, txtTotalFechaST.Text, txtTotalFechaC.Text);

			// It hides only if the póliza footer is still visible. This reads the Visible value
			// left by the póliza footer handler, so the result depends on that inner footer being
			// formatted first.
			if ( actual == siguiente && groupFooterPoliza.Visible )
			{
				groupFooterFecha.Visible = false;
			}
		}

		private void groupFooterDocumento_Format(object sender, System.EventArgs e)
		{
			txtTotalDocumento.Text = string.Format("Total Documento {0}", txtHeaderDocumento.Text);
			if ( txtTotalDocumentoR.Text == "1" )
			{
				groupFooterDocumento.Visible = false;
			}
			// Same rule one level out: the documento footer is compared only with the fecha
			// footer.
			string siguiente = string.Format("{0}{1}{2}", txtTotalFechaR.Text, txtTotalFechaST.Text, txtTotalFechaC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);

			if ( actual == siguiente && groupFooterFecha.Visible )
			{
				groupFooterDocumento.Visible = false;
			}
		}

		private void groupFooterConcepto_Format(object sender, System.EventArgs e)
		{
			txtTotalConcepto.Text = string.Format("Total {0} {1}", txtHeaderConcepto.Text, txtConcepto.Text);
			if ( txtTotalConceptoR.Text == "1" )
			{
				groupFooterConcepto.Visible = false;
			}
			// Concepto compares only with documento, the level directly inside it in this chain.
			string siguiente = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalConceptoR.Text, txtTotalConceptoST.Text, txtTotalConceptoC.Text);

			if ( actual == siguiente && groupFooterDocumento.Visible )
			{
				groupFooterConcepto.Visible = false;
			}
		}

		private void groupFooterDocumentoAfecta_Format(object sender, System.EventArgs e)
		{
			txtTotalDocumentoAfecta.Text = string.Format("Total Documento Afecta {0}", txtHeaderDocumentoAfecta.Text);
			if ( txtTotalDocumentoAfectaR.Text == "1" )
			{
				groupFooterDocumentoAfecta.Visible = false;
			}
			// Documento afecta is checked against two inner levels, concepto and documento. Either
			// visible match is enough to hide it.
			string siguienteDocumento = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);
			string siguienteConcepto = string.Format("{0}{1}{2}", txtTotalConceptoR.Text, txtTotalConceptoST.Text, txtTotalConceptoC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalDocumentoAfectaR.Text, txtTotalDocumentoAfectaST.Text, txtTotalDocumentoAfectaC.Text);

			if ( ( actual == siguienteConcepto && groupFooterConcepto.Visible ) || ( actual == siguienteDocumento && groupFooterDocumento.Visible ) )
			{
				groupFooterDocumentoAfecta.Visible = false;
			}
		}

		private void groupFooterCliente_Format(object sender, System.EventArgs e)
		{
			txtTotalCliente.Text = string.Format("Total {0} {1}", txtHeaderCliente.Text, txtCliente.Text);
			if ( txtTotalClienteR.Text == "1" )
			{
				groupFooterCliente.Visible = false;
			}
			// Cliente checks documento afecta, concepto, documento and fecha, but not póliza. A
			// cliente total equal to a visible póliza total still prints.
			string siguienteFecha = string.Format("{0}{1}{2}", txtTotalFechaR.Text, txtTotalFechaST.Text, txtTotalFechaC.Text);
			string siguienteDocumento = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);
			string siguienteConcepto = string.Format("{0}{1}{2}", txtTotalConceptoR.Text, txtTotalConceptoST.Text, txtTotalConceptoC.Text);
			string siguienteDocumentoAfecta = string.Format("{0}{1}{2}", txtTotalDocumentoAfectaR.Text, txtTotalDocumentoAfectaST.Text, txtTotalDocumentoAfectaC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalClienteR.Text, txtTotalClienteST.Text, txtTotalClienteC.Text);
			
			if ( ( actual == siguienteDocumentoAfecta && groupFooterDocumentoAfecta.Visible ) 
				|| ( actual == siguienteConcepto && groupFooterConcepto.Visible ) 
				|| ( actual == siguienteDocumento && groupFooterDocumento.Visible ) 
				|| ( actual == siguienteFecha && groupFooterFecha.Visible ) )
			{
				groupFooterCliente.Visible = false;
			}
		}

		private void groupFooterComisionista_Format(object sender, System.EventArgs e)
		{
			txtTotalComisionista.Text = string.Format("Total {0} {1}", txtHeaderComisionista.Text, txtComisionista.Text);
			if ( txtTotalComisionistaR.Text == "1" )
			{
				groupFooterComisionista.Visible = false;
			}
			// Comisionista repeats the cliente test and adds cliente itself as a candidate match.
			string siguienteFecha = string.Format("{0}{1}{2}", txtTotalFechaR.Text, txtTotalFechaST.Text, txtTotalFechaC.Text);
			string siguienteDocumento = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);
			string siguienteConcepto = string.Format("{0}{1}{2}", txtTotalConceptoR.Text, txtTotalConceptoST.Text, txtTotalConceptoC.Text);
			string siguienteDocumentoAfecta = string.Format("{0}{1}{2}", txtTotalDocumentoAfectaR.Text, txtTotalDocumentoAfectaST.Text, txtTotalDocumentoAfectaC.Text);
			string siguienteCliente = string.Format("{0}{1}{2}", txtTotalClienteR.Text, txtTotalClienteST.Text, txtTotalClienteC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalComisionistaR.Text, txtTotalComisionistaST.Text, txtTotalComisionistaC.Text);
			
			if ( ( actual == siguienteCliente && groupFooterCliente.Visible ) 
				|| ( actual == siguienteDocumentoAfecta && groupFooterDocumentoAfecta.Visible ) 
				|| ( actual == siguienteConcepto && groupFooterConcepto.Visible ) 
				|| ( actual == siguienteDocumento && groupFooterDocumento.Visible ) 
				|| ( actual == siguienteFecha && groupFooterFecha.Visible ) )
			{
				groupFooterComisionista.Visible = false;
			}
		}

		private void groupFooterCuenta_Format(object sender, System.EventArgs e)
		{
			txtTotalCuenta.Text = string.Format("Total {0} {1}", txtHeaderCuenta.Text, txtCuenta.Text);
			if ( txtTotalCuentaR.Text == "1" )
			{
				groupFooterCuenta.Visible = false;
			}
			// From cuenta outward, póliza is included again, so the comparison covers every inner
			// level: comisionista, cliente, documento afecta, concepto, documento, fecha and
			// póliza.
			string siguientePoliza = string.Format("{0}{1}{2}", txtTotalPolizaR.Text, txtTotalPolizaST.Text, txtTotalPolizaC.Text);
			string siguienteFecha = string.Format("{0}{1}{2}", txtTotalFechaR.Text, txtTotalFechaST.Text, txtTotalFechaC.Text);
			string siguienteDocumento = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);
			string siguienteConcepto = string.Format("{0}{1}{2}", txtTotalConceptoR.Text, txtTotalConceptoST.Text, txtTotalConceptoC.Text);
			string siguienteDocumentoAfecta = string.Format("{0}{1}{2}", txtTotalDocumentoAfectaR.Text, txtTotalDocumentoAfectaST.Text, txtTotalDocumentoAfectaC.Text);
			string siguienteCliente = string.Format("{0}{1}{2}", txtTotalClienteR.Text, txtTotalClienteST.Text, txtTotalClienteC.Text);
			string siguienteComisionista = string.Format("{0}{1}{2}", txtTotalComisionistaR.Text, txtTotalComisionistaST.Text, txtTotalComisionistaC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalCuentaR.Text, txtTotalCuentaST.Text, txtTotalCuentaC.Text);
			
			if ( ( actual == siguienteComisionista && groupFooterComisionista.Visible ) 
				|| ( actual == siguienteCliente && groupFooterCliente.Visible ) 
				|| ( actual == siguienteDocumentoAfecta && groupFooterDocumentoAfecta.Visible ) 
				|| ( actual == siguienteConcepto && groupFooterConcepto.Visible ) 
				|| ( actual == siguienteDocumento && groupFooterDocumento.Visible ) 
				|| ( actual == siguienteFecha && groupFooterFecha.Visible )
				|| ( actual == siguientePoliza && groupFooterPoliza.Visible ) )
			{
				groupFooterCuenta.Visible = false;
			}
		}

		private void groupFooterSucursal_Format(object sender, System.EventArgs e)
		{
			txtTotalSucursal.Text = string.Format("Total {0} {1}", txtHeaderSucursal.Text, txtSucursal.Text);
			if ( txtTotalSucursalR.Text == "1" )
			{
				groupFooterSucursal.Visible = false;
			}
			// Sucursal adds cuenta to the list of inner footers. Any visible inner footer with the
			// same joined R, ST and C text hides it.
			string siguientePoliza = string.Format("{0}{1}{2}", txtTotalPolizaR.Text, txtTotalPolizaST.Text, txtTotalPolizaC.Text);
			string siguienteFecha = string.Format("{0}{1}{2}", txtTotalFechaR.Text, txtTotalFechaST.Text, txtTotalFechaC.Text);
			string siguienteDocumento = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);
			string siguienteConcepto = string.Format("{0}{1}{2}", txtTotalConceptoR.Text, txtTotalConceptoST.Text, txtTotalConceptoC.Text);
			string siguienteDocumentoAfecta = string.Format("{0}{1}{2}", txtTotalDocumentoAfectaR.Text, txtTotalDocumentoAfectaST.Text, txtTotalDocumentoAfectaC.Text);
			string siguienteCliente = string.Format("{0}{1}{2}", txtTotalClienteR.Text, txtTotalClienteST.Text, txtTotalClienteC.Text);
			string siguienteComisionista = string.Format("{0}{1}{2}", txtTotalComisionistaR.Text, txtTotalComisionistaST.Text, txtTotalComisionistaC.Text);
			string siguienteCuenta = string.Format("{0}{1}{2}", txtTotalCuentaR.Text, txtTotalCuentaST.Text, txtTotalCuentaC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalSucursalR.Text, txtTotalSucursalST.Text, txtTotalSucursalC.Text);
			
			if ( ( actual == siguienteCuenta && groupFooterCuenta.Visible ) 
				|| ( actual == siguienteComisionista && groupFooterComisionista.Visible ) 
				|| ( actual == siguienteCliente && groupFooterCliente.Visible ) 
				|| ( actual == siguienteDocumentoAfecta && groupFooterDocumentoAfecta.Visible ) 
				|| ( actual == siguienteConcepto && groupFooterConcepto.Visible ) 
				|| ( actual == siguienteDocumento && groupFooterDocumento.Visible ) 
				|| ( actual == siguienteFecha && groupFooterFecha.Visible )
				|| ( actual == siguientePoliza && groupFooterPoliza.Visible ) )
			{
				groupFooterSucursal.Visible = false;
			}
		}

		private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
		{
			txtTotalEmpresa.Text = string.Format("Total {0} {1}", txtHeaderEmpresa.Text, txtEmpresa.Text);
			if ( txtTotalEmpresaR.Text == "1" )
			{
				groupFooterEmpresa.Visible = false;
			}
			// Empresa is the outermost level and is compared with all nine inner footers. It
			// prints only when its R text is not "1" and no visible inner footer shows the same
			// totals.
			string siguientePoliza = string.Format("{0}{1}{2}", txtTotalPolizaR.Text, txtTotalPolizaST.Text, txtTotalPolizaC.Text);
			string siguienteFecha = string.Format("{0}{1}{2}", txtTotalFechaR.Text, txtTotalFechaST.Text, txtTotalFechaC.Text);
			string siguienteDocumento = string.Format("{0}{1}{2}", txtTotalDocumentoR.Text, txtTotalDocumentoST.Text, txtTotalDocumentoC.Text);
			string siguienteConcepto = string.Format("{0}{1}{2}", txtTotalConceptoR.Text, txtTotalConceptoST.Text, txtTotalConceptoC.Text);
			string siguienteDocumentoAfecta = string.Format("{0}{1}{2}", txtTotalDocumentoAfectaR.Text, txtTotalDocumentoAfectaST.Text, txtTotalDocumentoAfectaC.Text);
			string siguienteCliente = string.Format("{0}{1}{2}", txtTotalClienteR.Text, txtTotalClienteST.Text, txtTotalClienteC.Text);
			string siguienteComisionista = string.Format("{0}{1}{2}", txtTotalComisionistaR.Text, txtTotalComisionistaST.Text, txtTotalComisionistaC.Text);
			string siguienteCuenta = string.Format("{0}{1}{2}", txtTotalCuentaR.Text, txtTotalCuentaST.Text, txtTotalCuentaC.Text);
			string siguienteSucursal = string.Format("{0}{1}{2}", txtTotalSucursalR.Text, txtTotalSucursalST.Text, txtTotalSucursalC.Text);
			string actual = string.Format("{0}{1}{2}", txtTotalEmpresaR.Text, txtTotalEmpresaST.Text, txtTotalEmpresaC.Text);
			
			if ( ( actual == siguienteSucursal && groupFooterSucursal.Visible ) 
				|| ( actual == siguienteCuenta && groupFooterCuenta.Visible ) 
				|| ( actual == siguienteComisionista && groupFooterComisionista.Visible ) 
				|| ( actual == siguienteCliente && groupFooterCliente.Visible ) 
				|| ( actual == siguienteDocumentoAfecta && groupFooterDocumentoAfecta.Visible ) 
				|| ( actual == siguienteConcepto && groupFooterConcepto.Visible ) 
				|| ( actual == siguienteDocumento && groupFooterDocumento.Visible ) 
				|| ( actual == siguienteFecha && groupFooterFecha.Visible )
				|| ( actual == siguientePoliza && groupFooterPoliza.Visible ) )
			{
				groupFooterEmpresa.Visible = false;
			}
		}

		
		/// <summary>
		/// Handler with no body. The report footer is formatted without any changes from code.
		/// </summary>
		private void reportFooter1_Format(object sender, System.EventArgs e)
		{
			
		}
	}
}
