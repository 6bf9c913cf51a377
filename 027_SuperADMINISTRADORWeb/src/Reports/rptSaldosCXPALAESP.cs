/*
 * Lays out an accounts-payable balance report in which each detail record can print an overdue row
 * (ctrl_vencido_*) and a not-yet-due row (ctrl_vencer_*). The constructor rebinds the
 * customer-oriented fields to supplier fields and reads a pipe-delimited option string that turns
 * grouping levels, page breaks, address, phones and a summary subreport on or off. For each
 * record, FetchData decides which of the two rows show, and detail_Format then moves and sizes
 * them. The group-footer handlers hide a subtotal line when its text matches the next inner
 * level's. The report footer attaches the due-date summary subreport. State passes between
 * handlers through the fields i, mostrarEmpresa and ultimoGrupo.
 */
namespace SuperADMINISTRADOR.Web.Reports {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using SuperADMINISTRADOR.Core;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using DataDynamics.ActiveReports.Export.Pdf;
	using System.Web.Mvc;

	public partial class rptSaldosCXPALAESP : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// Option tokens after splitting; at least 12 elements are needed because index 11 is read.
		/// Index 0 and index 8 are never read.
		/// </summary>
		private string[] extraParams;
		/// <summary>
		/// True only when the report is built with an empty option string.
		/// groupFooterCliente_Format then blanks single-document supplier footers.
		/// </summary>
		private bool _totales;
		private bool _empSuc;
		private bool _cuenta;
		private bool _vendedor;
		private bool _cliente;
		private bool _grupoCliente;
		private bool _saltoHojaGrupoCliente;
		private bool _saltoHojaCuentaVendedor;
		private bool _saltoHojaEmpresaSucursal;
		private bool _agregarDireccion;
		private bool _agregarTelefonos;
		private bool _agregarResumen = false;
		private int IdEmpresa = 0;
		/// <summary>
		/// Set per record by FetchData and read by groupEmpresa_Format to suppress the company
		/// header.
		/// </summary>
		private bool mostrarEmpresa = true;

		/// <summary>
		/// Sucursal+Cuenta text of the previous supplier header, used to print those keys only when
		/// they change.
		/// </summary>
		private string ultimoGrupo = string.Empty;

		private IList<AnalisisSaldoDTO> _analisis = null;
		private IList<AnalisisSaldoCXPDTO> _analisisCXP = null;
		/// <summary>
		/// Index of the next record for FetchData; it advances on every call, including calls past
		/// the end.
		/// </summary>
		private int i = 0;
		public rptSaldosCXPALAESP(string extraParams, int idEmpresa, IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null) {
			InitializeComponent();
			// Designer fields are bound to client columns, so the key and name fields are rebound
			// to the supplier columns. Group breaks then follow ProveedorClave.
			this.textBox66.Text = "Prov";
			this.txtTotalClienteCliente.Text = "Total Proveedor";
			this.ctrl_vencido_2.DataField = "ProveedorClave";
			this.ctrl_vencer_2.DataField = "ProveedorClave";
			this.groupCliente.DataField = "ProveedorClave";
			this.txt3.Text = "Comprador:";
			this.txt1.DataField = "ProveedorClave";
			this.txt2.DataField = "ProveedorNombre";
			this.txt3.Visible = false;
			this._analisisCXP = resumenVencimientosCXP;
			this.IdEmpresa = idEmpresa;

			// A null string also takes this branch and reaches Split. Each token must be "true" or
			// "false", or Convert.ToBoolean throws.
			if(extraParams != "") {
				this.extraParams = extraParams.Split('|');
				_totales = false;
				_empSuc = Convert.ToBoolean(this.extraParams[1]);
				_cuenta = Convert.ToBoolean(this.extraParams[2]);
				_vendedor = Convert.ToBoolean(this.extraParams[3]);
				_cliente = Convert.ToBoolean(this.extraParams[4]);
				_grupoCliente = Convert.ToBoolean(this.extraParams[5]);
				// Reads the same token as _grupoCliente, so supplier-group page breaks go with
				// supplier grouping.
				_saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[5]);
				_saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
				_saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
				_agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
				_agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
				_agregarResumen = Convert.ToBoolean(this.extraParams[11]);

				if(!_empSuc) {
					// An empty DataField means the header no longer breaks on that column. Its
					// Format handler still hides it through the flag.
					groupEmpresa.DataField = "";
					groupSucursal.DataField = "";
				}

				if(!_cuenta) {
					groupCuenta.DataField = "";
				}

				if(!_vendedor) {
					groupVendedor.DataField = "";
				}

				if(!_cliente) {
					groupCliente.DataField = "";
				}

				if(!_grupoCliente) {
					groupGrupo.DataField = "";
				}

				if(!_agregarDireccion) {
					txtDireccion.Visible = false;
				}

				if(!_agregarTelefonos) {
					txtTelefonos.Visible = false;
				}

				// With the address hidden and phones shown, phones take the address slot so no gap
				// is left on the second line.
				if(!_agregarDireccion && _agregarTelefonos) {
					txtTelefonos.Location = txtDireccion.Location;
				}
			} else {
				// No options means a flat listing with every grouping off and only grand totals.
				groupEmpresa.DataField = "";
				groupSucursal.DataField = "";
				groupCuenta.DataField = "";
				groupVendedor.DataField = "";
				groupCliente.DataField = "";
				groupGrupo.DataField = "";
				_cliente = false;
				_totales = true;
				txtDireccion.Visible = false;
				txtTelefonos.Visible = false;
			}
		}

		private void groupFooterEmpresa_Format(object sender, EventArgs e) {
			// Compares the overdue and upcoming subtotals as formatted text. For example,
			// "1,200.00300.00" at both levels means one branch holds everything, so the company
			// footer would only repeat it.
			string vencidoEmpresa = string.Format("{0}{1}", txtVencidoEmpresa.Text, txtVencerEmpresa.Text);
			string vencidoSucural = string.Format("{0}{1}", txtVencidoSucursal.Text, txtVencerSucursal.Text);

			if(vencidoSucural == vencidoEmpresa && groupSucursal.Visible) {
				groupFooterEmpresa.Visible = false;
				groupFooterEmpresa.Height = 0.0f;
			}

			if(groupEmpresa.Visible && _saltoHojaEmpresaSucursal) {
				// Page break after each company only when the header is shown and the
				// company/branch break option (token 7) is on.
				groupFooterEmpresa.NewPage = NewPage.After;
			}
		}

		private void groupFooterSucursal_Format(object sender, EventArgs e) {
			string vencidoCuenta = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
			string vencidoSucural = string.Format("{0}{1}", txtVencidoSucursal.Text, txtVencerSucursal.Text);
			string vencidoVendedor = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);

			// The branch footer is hidden if it equals either the account footer or the seller
			// footer, provided that inner level is active.
			if((vencidoSucural == vencidoCuenta && groupCuenta.Visible) || (vencidoSucural == vencidoVendedor && groupVendedor.Visible)) {
				groupFooterSucursal.Visible = false;
				groupFooterSucursal.Height = 0.0f;
			}
		}

		private void groupFooterCuenta_Format(object sender, EventArgs e) {
			string vencidoVendedor = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
			string vencidoCuenta = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
			string vencidoGrupo = string.Format("{0}{1}", txtVencidoGrupo.Text, txtVencerGrupo.Text);

			if((vencidoCuenta == vencidoGrupo && groupGrupo.Visible) || (vencidoCuenta == vencidoVendedor && groupVendedor.Visible)) {
				groupFooterCuenta.Visible = false;
				groupFooterCuenta.Height = 0.0f;
			}

			// Token 6 drives page breaks for both the account level and the seller level.
			if(groupCuenta.Visible && _saltoHojaCuentaVendedor) {
				groupFooterCuenta.NewPage = NewPage.After;
			}
		}

		private void groupFooterGrupo_Format(object sender, EventArgs e) {
			string vencidoCuenta = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
			string vencidoGrupo = string.Format("{0}{1}", txtVencidoGrupo.Text, txtVencerGrupo.Text);
			string vencidoCliente = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);

			if((vencidoCuenta == vencidoGrupo && groupGrupo.Visible) || (vencidoGrupo == vencidoCliente && groupCliente.Visible)) {
				groupFooterGrupo.Visible = false;
				groupFooterGrupo.Height = 0.0f;
			}

			if(groupGrupo.Visible && _saltoHojaGrupoCliente) {
				groupFooterGrupo.NewPage = NewPage.After;
			}
		}

		private void groupFooterVendedor_Format(object sender, EventArgs e) {
			string vencidoCuenta = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
			string vencidoCliente = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);

			if(vencidoCuenta == vencidoCliente && groupVendedor.Visible && groupCliente.Visible) {
				groupFooterVendedor.Visible = false;
				groupFooterVendedor.Height = 0.0f;
			}

			if(groupVendedor.Visible && _saltoHojaCuentaVendedor) {
				groupFooterVendedor.NewPage = NewPage.After;
			}
		}

		private void rptSaldos_FetchData(object sender, FetchEventArgs eArgs) {
			// DataSource must be an IList<object> whose items are AnalisisSaldoCXPDTO, or these
			// casts throw.
			int TotalRegistros = ((IList<object>)((ActiveReport)sender).DataSource).Count;
			if(i < TotalRegistros) {
				AnalisisSaldoCXPDTO analisis = (AnalisisSaldoCXPDTO)((IList<object>)((ActiveReport)sender).DataSource)[i];
				// Records belonging to the company passed to the constructor suppress the company
				// header.
				if(IdEmpresa == analisis.EmpresaId) {
					this.mostrarEmpresa = false;
				} else {
					this.mostrarEmpresa = true;
				}
				// Both amounts positive prints both rows, and a zero amount hides its row. If
				// neither amount is zero and they are not both positive, for example a negative
				// overdue amount, the rows keep the visibility set for the previous record.
				if(analisis.ImporteVencido > 0 && analisis.ImporteVencer > 0) {
					OcultarMostrarControles(1, true);
					OcultarMostrarControles(2, true);
				} else {
					if(analisis.ImporteVencido == 0) {
						OcultarMostrarControles(1, false);
						OcultarMostrarControles(2, true);
					} else if(analisis.ImporteVencer == 0) {
						OcultarMostrarControles(1, true);
						OcultarMostrarControles(2, false);
					}
				}
			}
			i++;
		}
		private void reportFooter1_Format(object sender, EventArgs e) {
				// The services are resolved from the Spring registry by object name every time the
				// footer formats.
				Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
				var servicioCXC = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
				var servicioCXP = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
				IList<ResumenVencimiento> listaResumenVencimiento;
				rptResumenVencimientos rptReporte;
				// The receivables summary is used when _analisis has data; otherwise it falls back
				// to the payables list from the constructor. Either way the summary is built only
				// when token 11 is true.
				if(_analisis != null) {
					if(_analisis.Count > 0) {
						if(_agregarResumen) {
							listaResumenVencimiento = servicioCXC.ObtenerResumenVencimientos(_analisis);
							rptReporte = new rptResumenVencimientos(true);
							rptReporte.DataSource = listaResumenVencimiento;
							this.subRptResumenVencimientos.Report = rptReporte;
						}
					}
				} else {
					if(_analisisCXP != null) {
						if(_analisisCXP.Count > 0) {
							if(_agregarResumen) {
								listaResumenVencimiento = servicioCXP.ObtenerResumenVencimientos(_analisisCXP);
								rptReporte = new rptResumenVencimientos(true);
								rptReporte.DataSource = listaResumenVencimiento;
								this.subRptResumenVencimientos.Report = rptReporte;
							}
					}
				}
			}
				string totales = string.Format("{0}{1}{2}", txtTotalComprobantes.Text, txtVencidoCliente.Text, txtVencerCliente.Text);
				string totalesG = string.Format("{0}{1}{2}", txtTotalDocumentos.Text, txtVencidoGeneral.Text, txtVencerGeneral.Text);
				// The grand-total line is hidden when its concatenated count and amounts equal the
				// supplier footer's text, because there is nothing new to show.
				label24.Visible = !totalesG.Equals(totales);
				textBox123.Visible = !totalesG.Equals(totales);
				txtTotalComprobantes.Visible = !totalesG.Equals(totales);
				txtVencidoGeneral.Visible = !totalesG.Equals(totales);
				txtVencerGeneral.Visible = !totalesG.Equals(totales);
				// This overrides the equality check above: an amount prints only when its text is
				// non-empty and parses to a non-zero decimal.
				if(!string.IsNullOrEmpty(txtVencidoGeneral.Text)) {
					if(decimal.Parse(txtVencidoGeneral.Text) == 0) {
						txtVencidoGeneral.Visible = false;
					} else {
						txtVencidoGeneral.Visible = true;
					}
				} else {
					txtVencidoGeneral.Visible = false;
				}
				if(!string.IsNullOrEmpty(txtVencerGeneral.Text)) {
					if(decimal.Parse(txtVencerGeneral.Text) == 0) {
						txtVencerGeneral.Visible = false;
					} else {
						txtVencerGeneral.Visible = true;
					}
				} else {
					txtVencerGeneral.Visible = false;
				}

		}
		private void groupEmpresa_Format(object sender, EventArgs e) {
			if(this.mostrarEmpresa == true) {
				// Even when shown, the header stays hidden if the company/branch option is off.
				groupEmpresa.Visible = _empSuc;
			} else {
				groupEmpresa.Visible = false;
				groupEmpresa.Height = 0.0f;
			}
			// The footer visibility set here can still be undone by groupFooterEmpresa_Format when
			// the totals repeat.
			groupFooterEmpresa.Visible = _empSuc;

			if(!_empSuc) {
				groupFooterEmpresa.Height = 0.0f;
			}
		}

		private void groupSucursal_Format(object sender, EventArgs e) {
			groupSucursal.Visible = _empSuc;
			groupFooterSucursal.Visible = _empSuc;
			if(!_empSuc) {
				groupFooterSucursal.Height = 0.0f;
			}
		}

		private void groupCuenta_Format(object sender, EventArgs e) {
			groupCuenta.Visible = _cuenta;
			groupFooterCuenta.Visible = _cuenta;

			if(!_cuenta) {
				groupFooterCuenta.Height = 0.0f;
			}
		}
		private void groupGrupo_Format(object sender, EventArgs e) {
			groupGrupo.Visible = _grupoCliente;
			groupFooterGrupo.Visible = _grupoCliente;

			if(!_grupoCliente) {
				groupFooterGrupo.Height = 0.0f;
			}
		}

		private void groupVendedor_Format(object sender, EventArgs e) {
			groupVendedor.Visible = _vendedor;
			groupFooterVendedor.Visible = _vendedor;

			if(!_vendedor) {
				groupFooterVendedor.Height = 0.0f;
			}
		}

		private void groupCliente_Format(object sender, EventArgs e) {
			groupCliente.Visible = _cliente;

			// Branch and account keys print only on the first supplier of each branch/account
			// pair, or never when supplier grouping is off. The compact height of 0.104 is used in
			// that case.
			string datos = string.Format("{0}{1}", txtSucursal.Text, txtCuenta.Text);
			if(datos == this.ultimoGrupo || !_grupoCliente) {
				txtSucursal.Visible = false;
				txtCuenta.Visible = false;

				if(!_agregarDireccion && !_agregarTelefonos) {
					txtDireccion.Visible = false;
					txtTelefonos.Visible = false;
				}
				groupCliente.Height = 0.104f;
			} else {
				txtSucursal.Visible = true;
				txtCuenta.Visible = true;
				groupCliente.Height = 0.24f;
			}

			// Shows the "Comprador:" label only when a seller name is bound. This overrides the
			// constructor's hiding.
			if(string.IsNullOrEmpty(txt5.Text)) {
				txt3.Visible = false;
			} else {
				txt3.Visible = true;
			}

			// Updated after the comparison so the next supplier header is compared against this
			// one.
			this.ultimoGrupo = datos;

			// Height is reassigned in order, so the last test that fires wins. Any phone text
			// other than that literal leaves 0.52, even when the phone box is hidden.
			if(txtDireccion.Text != "Dirección:") {
				groupCliente.Height = 0.385f;
			}

			if(txtTelefonos.Text != "Teléfonos:") {
				groupCliente.Height = 0.52f;
			}
		}

		private void detail_Format(object sender, EventArgs e) {
			string controlVencido = "ctrl_vencido_";
			// Each ctrl_vencido_0..9 exists, so every ctrl_vencer_j is moved: to the top when the
			// overdue row is hidden, otherwise just below it at 0.17.
			for(int j = 0; j <= 9; ++j) {
				if(detail.Controls[controlVencido + j.ToString()] != null) {
					if(!detail.Controls["ctrl_vencido_0"].Visible) {
						detail.Controls["ctrl_vencer_" + j.ToString()].Location = new PointF(detail.Controls["ctrl_vencer_" + j.ToString()].Location.X, 0.00F);
					} else {
						detail.Controls["ctrl_vencer_" + j.ToString()].Location = new PointF(detail.Controls["ctrl_vencer_" + j.ToString()].Location.X, (float)0.170);
					}
				}
			}

			if(!detail.Controls["ctrl_vencido_0"].Visible || !detail.Controls["ctrl_vencer_0"].Visible) {
				// With one row visible, the band stays single height unless the supplier invoice
				// text has 9 or more characters. At that length the CanShrink box may need a
				// second line.
				if(ctrl_vencido_4.Text.Length < 9) {
					detail.Height = (float)0.140;
				} else {
					detail.Height = (float)0.280;
				}
			} else {
				detail.Height = (float)0.280;
				// When both rows are visible, ctrl_vencer_0..8 are hidden (j stops before 9),
				// leaving only ctrl_vencer_9 on the lower row.
				for(int j = 0; j < 9; ++j) {
					if(detail.Controls["ctrl_vencer_" + j.ToString()] != null) {
						detail.Controls["ctrl_vencer_" + j.ToString()].Visible = false;
					}
				}
			}

			// Exact match on the formatted text, so a zero shown in any other format stays
			// visible.
			if(ctrl_vencido_9.Text == "0.00") {
				ctrl_vencido_9.Text = "";
			}
			if(ctrl_vencer_9.Text == "0.00") {
				ctrl_vencer_9.Text = "";
			}
		}

		private void groupFooterCliente_Format(object sender, EventArgs e) {
			if(!string.IsNullOrEmpty(txtTotalDocumentos.Text)) {
				// Commas are stripped before parsing, so "1,024" becomes 1024. Non-numeric text
				// makes Convert.ToInt32 throw.
				if(Convert.ToInt32(txtTotalDocumentos.Text.Replace(",", "")) == 1 && _totales) {
					// In flat mode, a supplier with a single document keeps a blank spacer of 0.2
					// instead of a total that would repeat its one line. With grouping on and a
					// count of 1, the footer is left as designed.
					groupFooterCliente.Visible = true;
					groupFooterCliente.Height = 0.2f;
					txtTotalClienteCliente.Text = "";
					txtDoctosCliente.Text = "";
					txtTotalDocumentos.Text = "";
					txtVencidoCliente.Text = "";
					textBox4.Text = "";
					txtVencerCliente.Text = "";
				} else if(Convert.ToInt32(txtTotalDocumentos.Text.Replace(",", "")) > 1) {
					txtDoctosCliente.Text = "Comprobantes:";
					txtTotalClienteCliente.Text = "Proveedor";
					groupFooterCliente.Visible = true;
					groupFooterCliente.Height = 0.35f;
				}
			}

			// Same rule as the grand totals: an empty or zero subtotal is hidden.
			if(!string.IsNullOrEmpty(txtVencidoCliente.Text)) {
				if(decimal.Parse(txtVencidoCliente.Text) == 0) {
					txtVencidoCliente.Visible = false;
				} else {
					txtVencidoCliente.Visible = true;
				}
			} else {
				txtVencidoCliente.Visible = false;
			}
			if(!string.IsNullOrEmpty(txtVencerCliente.Text)) {
				if(decimal.Parse(txtVencerCliente.Text) == 0) {
					txtVencerCliente.Visible = false;
				} else {
					txtVencerCliente.Visible = true;
				}
			} else {
				txtVencerCliente.Visible = false;
			}
		}

		/// <summary>
		/// tipo 1 selects the overdue row and tipo 2 the upcoming row. Any other value changes
		/// nothing. The null check skips any index with no control of that name.
		/// </summary>
		private void OcultarMostrarControles(int tipo, bool mostrar) {
			string controlFijo = string.Empty;
			if(tipo.Equals(1)) {
				controlFijo = "ctrl_vencido_";
			} else if(tipo.Equals(2)) {
				controlFijo = "ctrl_vencer_";
			}
			if(!string.IsNullOrEmpty(controlFijo)) {
				for(int j = 0; j <= 9; ++j) {
					if(detail.Controls[controlFijo + j.ToString()] != null) {
						detail.Controls[controlFijo + j.ToString()].Visible = mostrar;
					}
				}
			}
		}
	}
}
