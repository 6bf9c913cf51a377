/*
 * Lays out an ActiveReports report of payable balances, retargeting a customer-oriented layout to
 * provider fields and nesting groups by company, branch, account, client group, buyer and
 * provider. The constructor reads a pipe-separated flag string that turns each grouping level,
 * page breaks, contact lines and a closing summary on or off. FetchData runs for each row and
 * records state that the Format handlers read next: whether the company header shows and which
 * amount lines appear. Each group footer hides itself when its concatenated totals text matches an
 * inner visible level. The report footer attaches a maturity summary subreport built through
 * services taken from the Spring context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptSaldosCXP_IVA : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Holds the pipe-split flag string; the constructor reads segments 0 to 7 and 9 to 11, so
		/// the string needs at least twelve segments.
		/// </summary>
		private string[] extraParams;
		/// <summary>
		/// Option flags set once in the constructor and read by the Format handlers to show, hide
		/// or page-break the matching sections.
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
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.GroupHeader groupCuenta;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
		private DataDynamics.ActiveReports.GroupHeader groupGrupo;
		private DataDynamics.ActiveReports.GroupFooter groupFooterGrupo;
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupVendedor;
		private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_0;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_1;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_2;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_3;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_4;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_5;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_7;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_9;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
		private DataDynamics.ActiveReports.GroupHeader groupCliente;
		private DataDynamics.ActiveReports.TextBox txt1;
		private DataDynamics.ActiveReports.TextBox txt2;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.Label label24;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
		private DataDynamics.ActiveReports.TextBox txtDireccion;
		private DataDynamics.ActiveReports.TextBox txtTelefonos;
		private DataDynamics.ActiveReports.TextBox txt4;
		private DataDynamics.ActiveReports.TextBox txt5;
		private DataDynamics.ActiveReports.TextBox txtTotalComprobantes;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox txt3;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox62;
		private DataDynamics.ActiveReports.TextBox textBox63;
		private DataDynamics.ActiveReports.TextBox textBox64;
		private DataDynamics.ActiveReports.TextBox textBox65;
		private DataDynamics.ActiveReports.TextBox textBox66;
		private DataDynamics.ActiveReports.TextBox textBox67;
		private DataDynamics.ActiveReports.TextBox textBox68;
		private DataDynamics.ActiveReports.TextBox textBox69;
		private DataDynamics.ActiveReports.TextBox textBox70;
		private DataDynamics.ActiveReports.TextBox textBox71;
		private DataDynamics.ActiveReports.TextBox txtSaldoGeneral;
		private DataDynamics.ActiveReports.TextBox textBox123;
		private DataDynamics.ActiveReports.TextBox textBox122;
		private DataDynamics.ActiveReports.TextBox textBox121;
		private DataDynamics.ActiveReports.TextBox textBox120;
		private DataDynamics.ActiveReports.TextBox textBox119;
		private DataDynamics.ActiveReports.TextBox textBox118;
		private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_10;
		private DataDynamics.ActiveReports.TextBox txtVencidoGeneral;
		private DataDynamics.ActiveReports.TextBox txtVencerGeneral;
		private DataDynamics.ActiveReports.TextBox txtVencidoEmpresa;
		private DataDynamics.ActiveReports.TextBox txtVencerEmpresa;
		private DataDynamics.ActiveReports.TextBox txtVencidoSucursal;
		private DataDynamics.ActiveReports.TextBox txtVencerSucursal;
		private DataDynamics.ActiveReports.TextBox txtVencidoCuenta;
		private DataDynamics.ActiveReports.TextBox txtVencidoGrupo;
		private DataDynamics.ActiveReports.TextBox txtVencerGrupo;
		private DataDynamics.ActiveReports.TextBox txtVendedorVencido;
		private DataDynamics.ActiveReports.TextBox txtVendedorVencer;
		private DataDynamics.ActiveReports.TextBox txtVencidoCliente;
		private DataDynamics.ActiveReports.TextBox txtVencerCliente;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_0;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_1;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_2;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_3;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_4;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_5;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_7;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_8;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_9;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_10;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_11;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_6;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_8;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox txtCuenta;
		private DataDynamics.ActiveReports.TextBox txtGrupo;
		private DataDynamics.ActiveReports.TextBox txtVencerCuenta;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_11;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.SubReport subRptResumenVencimientos;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_13;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_13;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_12;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_12;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox lblNombreCliente;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox txtEtiquetaSaldo;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox50;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox55;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox52;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox58;
		private DataDynamics.ActiveReports.TextBox textBox75;
		private DataDynamics.ActiveReports.TextBox textBox74;
		private DataDynamics.ActiveReports.TextBox textBox73;
		private DataDynamics.ActiveReports.TextBox textBox72;
		private DataDynamics.ActiveReports.TextBox textBox61;
		private DataDynamics.ActiveReports.TextBox textBox60;
		private DataDynamics.ActiveReports.TextBox textBox59;
		private DataDynamics.ActiveReports.TextBox textBox57;
		/// <summary>
		/// Set from segment 11; when true, reportFooter1_Format builds the maturity summary
		/// subreport.
		/// </summary>
		private bool _agregarResumen = false;
		/// <summary>
		/// Company id compared with each row's EmpresaId in FetchData; rows from this company
		/// suppress the company header.
		/// </summary>
		private int IdEmpresa = 0;
		/// <summary>
		/// Written in FetchData for the current row and read in groupEmpresa_Format, so it depends
		/// on FetchData running before the header is formatted.
		/// </summary>
		private bool mostrarEmpresa = true;
		/// <summary>
		/// Sucursal, account and group key of the previous provider header, used to hide repeated
		/// labels on consecutive providers.
		/// </summary>
		private string ultimoGrupo = string.Empty;
		/// <summary>
		/// Customer-side analysis rows; when non-null they take precedence over the CXP rows in the
		/// report footer summary.
		/// </summary>
		private IList<AnalisisSaldoDTO> _analisis = null;
		/// <summary>
		/// Provider-side analysis rows passed to the constructor and summarized in the report
		/// footer.
		/// </summary>
		private IList<AnalisisSaldoCXPDTO> _analisisCXP = null;

		/// <summary>
		/// Builds the layout, rebinds the client controls to provider fields and parses the option
		/// string.
		/// </summary>
		public rptSaldosCXP_IVA(string extraParams, int idEmpresa,
			int tipo, IList<AnalisisSaldoDTO> resumenVencimientos = null,
			IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null)
		{
			// Must run first, since every control and section used below is created there.
			InitializeComponent();
			this.textBox66.Text = "Prov";
			this.txtTotalClienteCliente.Text = "Total Proveedor";
			// Rebinds the detail amount controls and the innermost group break to the provider
			// key, so a new provider group starts whenever ProveedorClave changes.
			this.ctrl_vencido_4.DataField = "ProveedorClave";
			this.ctrl_vencer_4.DataField = "ProveedorClave";
			this.groupCliente.DataField = "ProveedorClave";
			this.txt3.Text = "Comprador:";
			this.txt1.DataField = "ProveedorClave";
			this.txt2.DataField = "ProveedorNombre";
            // Starts hidden; groupCliente_Format shows it again only when txt5 holds text.
            this.txt3.Visible = false;
			_analisisCXP = resumenVencimientosCXP;
			IdEmpresa = idEmpresa;

			// A non-empty string is split on '|'; each used segment must parse with
			// Convert.ToBoolean, which accepts "True" or "False" in any case and throws
			// FormatException otherwise. Example:
			// "True|True|False|False|True|False|False|True|x|False|True|False" gives totals,
			// company and branch grouping, provider grouping and phones on.
			if (extraParams != "")
			{
				this.extraParams = extraParams.Split('|');
				_totales = Convert.ToBoolean(this.extraParams[0]);
				_empSuc = Convert.ToBoolean(this.extraParams[1]);
				_cuenta = Convert.ToBoolean(this.extraParams[2]);
				_vendedor = Convert.ToBoolean(this.extraParams[3]);
				_cliente = Convert.ToBoolean(this.extraParams[4]);
				_grupoCliente = Convert.ToBoolean(this.extraParams[5]);
				_saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[5]);
				_saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
				_saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
				_agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
				_agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
				_agregarResumen = Convert.ToBoolean(this.extraParams[11]);

				// An empty DataField gives the group no break field, so that level no longer
				// splits the data; the matching Format handler also hides the header and footer.
				if (!_empSuc)
				{
					groupEmpresa.DataField = "";
					groupSucursal.DataField = "";
				}
				if (!_cuenta)
				{
                    groupCuenta.DataField = "";
				}
				if (!_vendedor)
				{
					groupVendedor.DataField = "";
				}
				if (!_cliente)
				{
					groupCliente.DataField = "";
				}
				if (!_grupoCliente)
				{
					groupGrupo.DataField = "";
				}

				// Each contact line is hidden independently when its flag is false.
				if (!_agregarDireccion)
				{
					txtDireccion.Visible = false;
				}
				if (!_agregarTelefonos)
				{
					txtTelefonos.Visible = false;
				}
				// With only phones requested, the phone box moves into the address slot so no
				// blank line is left above it.
				if (!_agregarDireccion && _agregarTelefonos)
				{
					this.txtTelefonos.Location = this.txtDireccion.Location;
				}
			}
			else
			{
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

		#region Events

		/// <summary>
		/// The footer's totals are compared as concatenated text, so equal strings mean identical
		/// figures; when the branch level is visible and matches, the company footer would repeat
		/// the same numbers. Example: "1,200.00" and "300.00" on both levels give "1,200.00300.00"
		/// twice, so this footer is hidden.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{
			string vencidoEmpresa = string.Format("{0}{1}", this.txtVencidoEmpresa.Text, this.txtVencerEmpresa.Text);
			string vencidoSucursal = string.Format("{0}{1}", this.txtVencidoSucursal.Text, this.txtVencerSucursal.Text);

			if ((vencidoSucursal == vencidoEmpresa) && this.groupSucursal.Visible)
			{
				// Height is also set to 0, since hiding alone could leave the reserved space on
				// the page.
				this.groupFooterEmpresa.Visible = false;
				this.groupFooterEmpresa.Height = 0;
			}

			// A page break after each company footer is added only when the company header is
			// shown and the company/branch page break option is on.
			if (this.groupEmpresa.Visible && _saltoHojaEmpresaSucursal)
			{
				this.groupFooterEmpresa.NewPage = NewPage.After;
			}
		}

		/// <summary>
		/// Hides the branch footer when it matches any visible inner level: account, client group
		/// or buyer.
		/// </summary>
		private void groupFooterSucursal_Format(object sender, EventArgs e)
		{
			string vencidoCuenta = string.Format("{0}{1}", this.txtVencidoCuenta.Text, this.txtVencerCuenta.Text);
			string vencidoSucursal = string.Format("{0}{1}", this.txtVencidoSucursal.Text, this.txtVencerSucursal.Text);
			// The client group string also starts with the group label text, so it matches only
			// when that prefix lines up with the branch totals.
			string vencidoGrupo = string.Format("{0}{1}{2}", this.txtGrupo.Text, this.txtVencidoGrupo.Text, this.txtVencerGrupo.Text);
			string vencidoVendedor = string.Format("{0}{1}", this.txtVendedorVencido.Text, this.txtVendedorVencer.Text);

			if (((vencidoSucursal == vencidoCuenta) && this.groupCuenta.Visible) ||
				((vencidoSucursal == vencidoGrupo) && this.groupGrupo.Visible) ||
				((vencidoSucursal == vencidoVendedor) && this.groupVendedor.Visible))
			{
				this.groupFooterSucursal.Visible = false;
				this.groupFooterSucursal.Height = 0;
			}
		}

		/// <summary>
		/// Hides the account footer when a visible client group or buyer level shows the same
		/// overdue and to-become-due figures.
		/// </summary>
		private void groupFooterCuenta_Format(object sender, EventArgs e)
		{
			string vencidoVendedor = string.Format("{0}{1}", this.txtVendedorVencido.Text, this.txtVendedorVencer.Text);
			string vencidoCuenta = string.Format("{0}{1}", this.txtVencidoCuenta.Text, this.txtVencerCuenta.Text);
			string vencidoGrupo = string.Format("{0}{1}", this.txtVencidoGrupo.Text, this.txtVencerGrupo.Text);

			if (((vencidoCuenta == vencidoGrupo) && this.groupGrupo.Visible) ||
				((vencidoCuenta == vencidoVendedor) && this.groupVendedor.Visible))
			{
				this.groupFooterCuenta.Visible = false;
				this.groupFooterCuenta.Height = 0;
			}

			// The account/buyer page break option (segment 6) forces a new page after each account
			// footer.
			if (this.groupCuenta.Visible && _saltoHojaCuentaVendedor)
			{
				this.groupFooterCuenta.NewPage = NewPage.After;
			}
		}

		/// <summary>
		/// Hides the client group footer when it equals the account totals or, with the provider
		/// level on, that provider's totals.
		/// </summary>
		private void groupFooterGrupo_Format(object sender, EventArgs e)
		{
			string vencidoCuenta = string.Format("{0}{1}", this.txtVencidoCuenta.Text, this.txtVencerCuenta.Text);
            string vencidoGrupo = string.Format("{0}{1}", this.txtVencidoGrupo.Text, this.txtVencerGrupo.Text);
			string vencidoCliente = string.Format("{0}{1}", this.txtVencidoCliente.Text, this.txtVencerCliente.Text);

			if (((vencidoCuenta == vencidoGrupo) && this.groupGrupo.Visible) || 
				((vencidoGrupo == vencidoCliente) && this.groupCliente.Visible))
			{
				this.groupFooterGrupo.Visible = false;
				this.groupFooterGrupo.Height = 0;
			}

			// Segment 5 drives both client-group grouping and this page break.
			if (this.groupGrupo.Visible && _saltoHojaGrupoCliente)
			{
				this.groupFooterGrupo.NewPage = NewPage.After;
			}
		}

		/// <summary>
		/// Both the buyer and provider levels must be visible for the match to hide this footer;
		/// with provider grouping off, buyer totals are always printed.
		/// </summary>
		private void groupFooterVendedor_Format(object sender, EventArgs e)
		{
			string vencidoVendedor = string.Format("{0}{1}", this.txtVendedorVencido.Text, this.txtVendedorVencer.Text);
			string vencidoCliente = string.Format("{0}{1}", this.txtVencidoCliente.Text, this.txtVencerCliente.Text);

			if (vencidoVendedor == vencidoCliente && (this.groupVendedor.Visible && this.groupCliente.Visible))
			{
				this.groupFooterVendedor.Visible = false;
				this.groupFooterVendedor.Height = 0;
			}

			// Shares the account/buyer page break option with groupFooterCuenta_Format.
			if (this.groupVendedor.Visible && _saltoHojaCuentaVendedor)
			{
				this.groupFooterVendedor.NewPage = NewPage.After;
			}
		}

		/// <summary>
		/// Row counter for FetchData; it advances on every call, even after the last row.
		/// </summary>
		int i = 0;
		/// <summary>
		/// Reads the current row from the data source by position, which must be an
		/// IList&lt;object&gt; of AnalisisSaldoCXPDTO, and prepares visibility for the sections
		/// formatted after it.
		/// </summary>
		private void rptSaldos_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
		{
			int totalRowCount = ((IList<object>)((ActiveReport)sender).DataSource).Count;
			if (i < totalRowCount)
			{
				AnalisisSaldoCXPDTO value = (AnalisisSaldoCXPDTO)((IList<object>)((ActiveReport)sender).DataSource)[i];

				// Rows from the company passed to the constructor suppress the company header in
				// groupEmpresa_Format.
				if (IdEmpresa == value.EmpresaId)
					mostrarEmpresa = false;
				else
					mostrarEmpresa = true;

				// Both amounts positive shows both control sets. Otherwise a zero overdue amount
				// hides set 1 and shows set 2, checked first, so a row with both amounts zero also
				// lands there. Example: vencido 0, vencer 0 hides set 1. A row with a negative
				// amount and no zero matches no branch and keeps the previous row's visibility.
				if (value.ImporteVencido > 0 && value.ImporteVencer > 0)
				{
					OcultarMostrarControles(1, true);
					OcultarMostrarControles(2, true);
				}
				else
				{
					if (value.ImporteVencido == 0)
					{
						OcultarMostrarControles(1, false);
						OcultarMostrarControles(2, true);
					}
					else if (value.ImporteVencer == 0)
					{
						OcultarMostrarControles(1, true);
						OcultarMostrarControles(2, false);
					}
				}
			}
			i++;
		}

		/// <summary>
		/// Attaches the maturity summary subreport and decides whether the grand total line is
		/// printed.
		/// </summary>
		private void reportFooter1_Format(object sender, EventArgs e)
		{
			//--Asigna el resumen de vencimientos
			IApplicationContext contexto = ContextRegistry.GetContext();
			// Both services are looked up by object name in the Spring context on every footer
			// format, whichever list is used.
			IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)contexto.GetObject("ServiciosMovimientoCXC");
			IServiciosMovimientoCXP serviciosMovimientoCXP = (IServiciosMovimientoCXP)contexto.GetObject("ServiciosMovimientoCXP");
			// The customer list is used whenever it is non-null, even if empty; only a null
			// customer list lets the provider list be considered. Either way, the list must be
			// non-empty and the summary option on.
			if (_analisis != null)
			{
				if (_analisis.Count > 0)
				{
					if (_agregarResumen)
					{
						IList<ResumenVencimiento> lista = serviciosMovimientoCXC.ObtenerResumenVencimientos(_analisis);
						// The summary report takes its rows from the service result; passing true
						// to its constructor is part of the summary report's own contract.
						rptResumenVencimientos rpt = new rptResumenVencimientos(true);
						rpt.DataSource = lista;
						this.subRptResumenVencimientos.Report = rpt;
					}
				}
			}
			else
			{
				if (_analisisCXP != null)
				{
					if (_analisisCXP.Count > 0)
					{
						if (_agregarResumen)
						{
							IList<ResumenVencimiento> lista = serviciosMovimientoCXP.ObtenerResumenVencimientos(_analisisCXP);
							rptResumenVencimientos rpt = new rptResumenVencimientos(true);
							rpt.DataSource = lista;
							this.subRptResumenVencimientos.Report = rpt;
						}
					}
				}
			}

			// When the report footer formats, the provider total boxes still hold the last
			// provider's figures. If those equal the grand totals, as with a single provider, the
			// grand total line would repeat them, so its label and two boxes are hidden.
			string vencidoCliente = string.Format("{0}{1}{2}", this.txtTotalComprobantes.Text, this.txtVencidoCliente.Text, this.txtVencerCliente.Text);
			string vencidoGeneral = string.Format("{0}{1}{2}", this.txtTotalDocumentos.Text, this.txtVencidoGeneral.Text, this.txtVencerGeneral.Text);

			this.label24.Visible = !(vencidoGeneral.Equals(vencidoCliente));
			this.textBox123.Visible = !(vencidoGeneral.Equals(vencidoCliente));
			this.txtTotalComprobantes.Visible = !(vencidoGeneral.Equals(vencidoCliente));
		}

		/// <summary>
		/// Shows the company header only when company grouping is on and the current row's company
		/// differs from IdEmpresa; the footer follows the flag alone.
		/// </summary>
		private void groupEmpresa_Format(object sender, EventArgs e)
		{
			if (mostrarEmpresa)
			{
				this.groupEmpresa.Visible = _empSuc;
			}
			else
			{
				this.groupEmpresa.Visible = false;
				this.groupEmpresa.Height = 0;
			}
			// The footer's visibility is set here on every header format, before
			// groupFooterEmpresa_Format may hide it again for matching totals.
			this.groupFooterEmpresa.Visible = _empSuc;
            if (!_empSuc)
                this.groupFooterEmpresa.Height = 0;
		}

		/// <summary>
		/// Branch header and footer follow the company/branch flag; the footer collapses to zero
		/// height when it is off.
		/// </summary>
		private void groupSucursal_Format(object sender, EventArgs e)
		{
			this.groupSucursal.Visible = _empSuc;
			this.groupFooterSucursal.Visible = _empSuc;
            if (!_empSuc)
                this.groupFooterSucursal.Height = 0;
		}

		/// <summary>
		/// Account header and footer follow the account flag.
		/// </summary>
		private void groupCuenta_Format(object sender, EventArgs e)
		{
			this.groupCuenta.Visible = _cuenta;
			this.groupFooterCuenta.Visible = _cuenta;
            if (!_cuenta)
                this.groupFooterCuenta.Height = 0;
		}

		/// <summary>
		/// Client group header and footer follow the client group flag from segment 5.
		/// </summary>
		private void groupGrupo_Format(object sender, EventArgs e)
		{
			this.groupGrupo.Visible = _grupoCliente;
			this.groupFooterGrupo.Visible = _grupoCliente;
            if (!_grupoCliente)
                this.groupFooterGrupo.Height = 0;
		}

		/// <summary>
		/// Buyer header and footer follow the buyer flag from segment 3.
		/// </summary>
		private void groupVendedor_Format(object sender, EventArgs e)
		{
			this.groupVendedor.Visible = _vendedor;
			this.groupFooterVendedor.Visible = _vendedor;
            if (!_vendedor)
                this.groupFooterVendedor.Height = 0;
		}

		/// <summary>
		/// Shows the provider header and sizes it from what it must print.
		/// </summary>
		private void groupCliente_Format(object sender, EventArgs e)
		{
			this.groupCliente.Visible = _cliente;

			// The branch, account and group labels print only on the first provider of a new
			// combination and only when client grouping is on; otherwise the header shrinks to one
			// short line.
			string grupoActual = string.Format("{0}{1}{2}", txtSucursal.Text, txtCuenta.Text, txtGrupo.Text);
			if ((grupoActual == ultimoGrupo) || (!_grupoCliente))
			{
				this.txtSucursal.Visible = false;
				this.txtCuenta.Visible = false;
				this.txtGrupo.Visible = false;
				// Address and phone boxes are hidden here only when neither was requested; the
				// constructor has already hidden them in that case.
				if (!_agregarDireccion && !_agregarTelefonos)
				{
					this.txtDireccion.Visible = false;
					this.txtTelefonos.Visible = false;
				}

                groupCliente.Height = 0.104f;
			}
			else
			{
				this.txtSucursal.Visible = true;
				this.txtCuenta.Visible = true;
				this.txtGrupo.Visible = true;
                groupCliente.Height = 0.24f;
			}

			// The caption in txt3 appears only when txt5 has a value to label.
			if (string.IsNullOrEmpty(this.txt5.Text))
			{
				this.txt3.Visible = false;
			}
			else
			{
				this.txt3.Visible = true;
			}

			// Saved after the comparison so the next provider header compares against this one.
			ultimoGrupo = grupoActual;

			// A box holding only its caption has no data. With an address the height becomes
			// 0.385. With phones it becomes 0.52, and since this check runs last, phones win when
			// both are present.
			if (this.txtDireccion.Text != "Dirección:")
				this.groupCliente.Height = 0.385f;
			if (this.txtTelefonos.Text != "Teléfonos:")
				this.groupCliente.Height = 0.52f;
		}

		#endregion

		/// <summary>
		/// Shows detail rows only when totals are on, then stacks the to-become-due line under the
		/// overdue line and sizes the section.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{
			this.detail.Visible = _totales;
            string nombreControl = "ctrl_vencido_";
            // For each index 0 to 13 whose overdue control exists, the matching to-become-due
            // control moves to the top (0) when the overdue line is hidden, or to 0.17 below it
            // when it shows.
            for (int index = 0; index <= 13; index++)
            {
                if (detail.Controls[nombreControl + index.ToString()] != null)
                {
                    if (!detail.Controls["ctrl_vencido_0"].Visible)
                    {
                        detail.Controls["ctrl_vencer_" + index.ToString()].Location = new PointF(detail.Controls["ctrl_vencer_" + index.ToString()].Location.X, 0.0f);
                    }
                    else
                    {
                        detail.Controls["ctrl_vencer_" + index.ToString()].Location = new PointF(detail.Controls["ctrl_vencer_" + index.ToString()].Location.X, 0.17f);
                    }
                }
            }
            // With either line hidden, one line suffices (0.14) unless the text in ctrl_vencido_13
            // is nine characters or longer, which gets 0.28.
            if ((!detail.Controls["ctrl_vencido_0"].Visible) || (!detail.Controls["ctrl_vencer_0"].Visible))
            {
                if (ctrl_vencido_13.Text.Length < 9)
                {
                    detail.Height = 0.14f;
                }
                else
                {
                    detail.Height = 0.28f;
                }
            }
            else
            {
                // With both lines visible, the to-become-due controls 0 to 8 are hidden, so only
                // indexes 9 and up print on the second line.
                detail.Height = 0.28f;
                for (int index = 0; index < 9; index++)
                {
                    if (detail.Controls["ctrl_vencer_" + index.ToString()] != null)
                    {
                        detail.Controls["ctrl_vencer_" + index.ToString()].Visible = false;
                    }
                }
            }
            // Zero amounts in column 12 print as blank instead of "0.00".
            if (ctrl_vencido_12.Text == "0.00")
            {
                ctrl_vencido_12.Text = "";
            }
            if (ctrl_vencer_12.Text == "0.00")
            {
                ctrl_vencer_12.Text = "";
            }
        }
	}
}
