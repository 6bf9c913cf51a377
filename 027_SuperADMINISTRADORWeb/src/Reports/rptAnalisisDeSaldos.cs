/*
 * Lays out a balance analysis report that can nest company/branch, account, customer group,
 * salesperson and customer groupings above detail rows. The constructor reads a pipe-delimited
 * list of eleven flags, switches off the group breaks that are not wanted, and hides or moves the
 * address and phone boxes. The flags are then read by each section's Format handler, which hides
 * sections that are turned off. The footer handlers also hide a footer whose totals repeat the
 * next level down, and add page breaks after a footer. FetchData keeps its own row counter in step
 * with the records, splitting "days/payments" strings into separate text boxes for each row.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptAnalisisDeSaldos : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Holds the split parts of the constructor argument; it stays null when the argument is an
		/// empty string.
		/// </summary>
		private string[] extraParams;
		
		/// <summary>
		/// Switches parsed once in the constructor and only read afterwards, so every section's
		/// Format call sees the same settings for the whole run; _totales controls detail rows, the
		/// others control the matching group, page break or contact field.
		/// </summary>
		bool _totales;
		bool _empSuc;
		bool _cuenta;
		bool _vendedor;
		bool _cliente;
        bool _grupoCliente;
		bool _saltoHojaGrupoCliente;
		bool _saltoHojaCuentaVendedor;
		bool _saltoHojaEmpresaSucursal;
		bool _agregarDireccion;
		bool _agregarTelefonos;

		/// <summary>
		/// Starts at 0 and is advanced only by FetchData, once for each record it reads, so it
		/// always points at the data source item that belongs to the row being fetched.
		/// </summary>
		int i = 0; //Contador para obtener los datos de DiasPago

		/// <summary>
		/// Expects at least eleven "True"/"False" tokens separated by '|', in this order: totals,
		/// company/branch, account, salesperson, customer, customer group, break after group, break
		/// after account/salesperson, break after company/branch, address, phones. Example:
		/// "True|True|False|False|True|False|False|False|True|True|False". Other text makes
		/// Convert.ToBoolean throw a FormatException, and fewer than eleven parts throws an
		/// IndexOutOfRangeException.
		/// </summary>
		public rptAnalisisDeSaldos(string extraParams)
		{
			// Must run first, because it creates the group sections and text boxes that the lines
			// below change.
			InitializeComponent();
			if (extraParams != "") {
				this.extraParams = extraParams.Split('|');
				_totales = Convert.ToBoolean(this.extraParams[0]);
				_empSuc = Convert.ToBoolean(this.extraParams[1]);
				_cuenta = Convert.ToBoolean(this.extraParams[2]);
				_vendedor = Convert.ToBoolean(this.extraParams[3]);
				_cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
				_saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[6]);
				_saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[7]);
				_saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[8]);
				_agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
				_agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
				// Clearing a group header's DataField removes that field as the group's break key;
				// the Format handlers separately hide the section itself.
				if (!_empSuc) {
					groupEmpresa.DataField = "";
					groupSucursal.DataField = "";
				}
				if (!_cuenta) {
					groupCuenta.DataField = "";
				}
				if (!_vendedor) {
					groupVendedor.DataField = "";
				}
				if (!_cliente) {
					groupCliente.DataField = "";
				}
                if (!_grupoCliente)
                {
                    groupGrupo.DataField = "";
                }
				if (!_agregarDireccion) {
					txtDireccion.Visible = false;
				}
				if (!_agregarTelefonos) {
					txtTelefonos.Visible = false;
				}
				// With only the phones shown, the phone box takes the address box's position so no
				// empty gap is left where the address would be.
				if (!_agregarDireccion && _agregarTelefonos) {
					txtTelefonos.Location = txtDireccion.Location;
				}
			} else {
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

		/// <summary>
		/// Format fires each time the section is laid out, so Visible is set again for every
		/// company. This also restores a company footer that groupFooterEmpresa_Format hid for the
		/// previous company.
		/// </summary>
		private void groupEmpresa_Format(object sender, System.EventArgs e)
		{
			this.groupEmpresa.Visible = _empSuc;
			this.groupFooterEmpresa.Visible = _empSuc;
		}

		/// <summary>
		/// The branch level shares the company flag, so both levels are shown or hidden together.
		/// </summary>
		private void groupSucursal_Format(object sender, System.EventArgs e)
		{
			this.groupSucursal.Visible = _empSuc;
			this.groupFooterSucursal.Visible = _empSuc;
		}

		private void groupCuenta_Format(object sender, System.EventArgs e)
		{
			this.groupCuenta.Visible = _cuenta;
			this.groupFooterCuenta.Visible = _cuenta;
		}
        /// <summary>
        /// Same pattern for the customer group level, driven by _grupoCliente.
        /// </summary>
        private void groupGrupo_Format(object sender, System.EventArgs e)
        {
            this.groupGrupo.Visible = _grupoCliente;
            this.groupFooterGrupo.Visible = _grupoCliente;
        }
		private void groupVendedor_Format(object sender, System.EventArgs e)
		{
			this.groupVendedor.Visible = _vendedor;
			this.groupFooterVendedor.Visible = _vendedor;
		}

		private void groupCliente_Format(object sender, System.EventArgs e)
		{
			this.groupCliente.Visible = _cliente;
			this.groupFooterCliente.Visible = _cliente;
		}

		/// <summary>
		/// Detail rows print only when totals mode is on; otherwise the report shows only the group
		/// sections.
		/// </summary>
		private void detail_Format(object sender, System.EventArgs e)
		{
			this.detail.Visible = _totales;
		}

		/// <summary>
		/// Parses the customer's document count; non-numeric text makes Convert.ToInt32 throw. With
		/// a count of 1 and detail rows shown, the single detail line already carries the
		/// customer's amounts, so the footer is collapsed to height 0 and its boxes are hidden.
		/// Because the same section object is reused for every customer, a count above 1, e.g. "3",
		/// restores the 0.283 height and the boxes. A count of 0, or 1 with _totales off, changes
		/// nothing and keeps whatever state the previous customer left.
		/// </summary>
		private void groupFooterCliente_Format(object sender, System.EventArgs e)
		{
            if (Convert.ToInt32(this.txtTotalDocumentos.Text) == 1 && _totales)
            {
				this.groupFooterCliente.Height = 0;
				this.txtTotalCliente.Visible = false;
				this.txtTotalClienteCliente.Visible = false;
				this.txtTotalDocumentos.Visible = false;
				this.txtClienteImporte.Visible = false;
				this.txtTotalDocAfectaCliente.Visible = false;
				this.txtClienteVencido.Visible = false;
				this.txtClienteVencer.Visible = false;
			} else if (Convert.ToInt32(this.txtTotalDocumentos.Text) > 1) {
				this.groupFooterCliente.Height = 0.283F;
				this.txtTotalCliente.Visible = true;
				this.txtTotalClienteCliente.Visible = true;
				this.txtTotalDocumentos.Visible = true;
				this.txtClienteImporte.Visible = true;
				this.txtTotalDocAfectaCliente.Visible = true;
				this.txtClienteVencido.Visible = true;
				this.txtClienteVencer.Visible = true;
			}
		}

		/// <summary>
		/// Compares the concatenated text of the three company totals with that of the branch
		/// totals. Example: "1,000.00"+"200.00"+"800.00" on both sides means the company holds only
		/// this branch's amounts, so the company footer would repeat the branch footer and is
		/// hidden.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
		{
			if ((this.txtEmpresaImporte.Text + this.txtEmpresaVencido.Text + this.txtEmpresaVencer.Text) == (this.txtSucursalImporte.Text + this.txtSucursalVencido.Text + this.txtSucursalVencer.Text) && this.groupSucursal.Visible) {
				this.groupFooterEmpresa.Visible = false;
			}
			// The condition depends only on values fixed in the constructor, so the page break
			// after the company footer is set the same way for every company.
			if (this.groupEmpresa.Visible && _saltoHojaEmpresaSucursal) {
				this.groupFooterEmpresa.NewPage = NewPage.After;
			}
		}

		private void groupFooterSucursal_Format(object sender, System.EventArgs e)
		{
			// Because && binds tighter than ||, this is two independent tests: the branch totals
			// match the account totals while accounts are shown, or they match the customer group
			// totals while groups are shown. Either one hides the branch footer.
			if ((this.txtCuentaImporte.Text + this.txtCuentaVencido.Text + this.txtCuentaVencer.Text) == (this.txtSucursalImporte.Text + this.txtSucursalVencido.Text + this.txtSucursalVencer.Text) && this.groupCuenta.Visible || (this.txtGrupoImporte.Text + this.txtGrupoVencido.Text + this.txtGrupoVencer.Text) == (this.txtSucursalImporte.Text + this.txtSucursalVencido.Text + this.txtSucursalVencer.Text) && this.groupGrupo.Visible)
            {
				this.groupFooterSucursal.Visible = false;
			}
		}

		private void groupFooterCuenta_Format(object sender, System.EventArgs e)
		{
            // Hides the account footer when it would repeat the customer group totals, but only
            // when both levels are displayed.
            if ((this.txtCuentaImporte.Text + this.txtCuentaVencido.Text + this.txtCuentaVencer.Text) == (this.txtGrupoImporte.Text + this.txtGrupoVencido.Text + this.txtGrupoVencer.Text) && (this.groupCuenta.Visible && groupGrupo.Visible))
            {
				this.groupFooterCuenta.Visible = false;
			}
			// Accounts and salespeople share one page-break flag, so choosing that break starts a
			// new page after whichever of the two footers is visible.
			if (this.groupCuenta.Visible && _saltoHojaCuentaVendedor) {
				this.groupFooterCuenta.NewPage = NewPage.After;
			}
		}
        private void groupFooterGrupo_Format(object sender, System.EventArgs e)
        {
            // Hides the group footer when its totals repeat either the account level or the
            // customer level. Each comparison counts only if its own section is visible.
            if ((this.txtCuentaImporte.Text + this.txtCuentaVencido.Text + this.txtCuentaVencer.Text) == (this.txtGrupoImporte.Text + this.txtGrupoVencido.Text + this.txtGrupoVencer.Text) && this.groupGrupo.Visible || (this.txtClienteImporte.Text + this.txtClienteVencido.Text + this.txtClienteVencer.Text) == (this.txtGrupoImporte.Text + this.txtGrupoVencido.Text + this.txtGrupoVencer.Text) && this.groupCliente.Visible)
            {
                this.groupFooterGrupo.Visible = false;
            }
            // Starts a new page after each customer group when that break was requested and groups
            // are shown.
            if (this.groupGrupo.Visible && _saltoHojaGrupoCliente)
            {
                this.groupFooterGrupo.NewPage = NewPage.After;
            }
        }

		private void groupFooterVendedor_Format(object sender, System.EventArgs e)
		{
			// Hides the salesperson footer only when its totals repeat the customer footer and
			// both levels are shown.
			if ((this.txtVendedorImporte.Text + this.txtVendedorVencido.Text + this.txtVendedorVencer.Text) == (this.txtClienteImporte.Text + this.txtClienteVencido.Text + this.txtClienteVencer.Text) && this.groupVendedor.Visible && this.groupCliente.Visible) {
				this.groupFooterVendedor.Visible = false;
			}
			if (this.groupVendedor.Visible && _saltoHojaCuentaVendedor) {
				this.groupFooterVendedor.NewPage = NewPage.After;
			}
		}
																					
		/// <summary>
		/// Runs once per record and fills unbound boxes from the record at index i. Example:
		/// DiasPagosVencido "15/2" gives txtDias "15", txtDiagonal "/" and txtPagos "2".
		/// DiasPagoVencer "30/1" gives txtDiasVencer "30/" and txtPagosVencer "1". An empty string
		/// clears the boxes so values from the previous row do not carry over.
		/// </summary>
		private void rptAnalisisDeSaldos_FetchData(object sender, FetchEventArgs eArgs)
		{
			try {
				// The count is read again on every fetch. If DataSource is not an IList of
				// AnalisisSaldoDTO, the cast throws and the catch block below reads the same data
				// through IList<object>.
				int Num_datos = ((IList<SuperADMINISTRADOR.Core.AnalisisSaldoDTO>)(sender as ActiveReport).DataSource).Count;
				if (i < Num_datos) {
					SuperADMINISTRADOR.Core.AnalisisSaldoDTO CurrentItem = ((IList<SuperADMINISTRADOR.Core.AnalisisSaldoDTO>)(sender as ActiveReport).DataSource)[i];
					if (CurrentItem.DiasPagosVencido != "") {
						txtDias.Text = CurrentItem.DiasPagosVencido.Split('/')[0];
						txtPagos.Text = CurrentItem.DiasPagosVencido.Split('/')[1];
						txtDiagonal.Text = "/";
					} else {
						txtDias.Text = "";
						txtPagos.Text = "";
						txtDiagonal.Text = "";
					}
					if (CurrentItem.DiasPagoVencer != "") {
						txtDiasVencer.Text = CurrentItem.DiasPagoVencer.Split('/')[0]+"/";
						txtPagosVencer.Text = CurrentItem.DiasPagoVencer.Split('/')[1];
					} else {
						this.txtDiasVencer.Text = "";
						this.txtPagosVencer.Text = "";
					}
					// Advances only after an item was read, so once i reaches the count, later
					// fetches leave the boxes unchanged.
					i++;
				}
			} catch {
				// Reads the same fields by casting each item to AnalisisSaldoDTO. On this path
				// txtDiasVencer receives the day part without the appended slash.
				int Num_datos = ((IList<object>)(sender as ActiveReport).DataSource).Count;
				if (i < Num_datos) {
					object CurrentItem = ((IList<object>)(sender as ActiveReport).DataSource)[i];
					if (((SuperADMINISTRADOR.Core.AnalisisSaldoDTO)CurrentItem).DiasPagosVencido != "") {
						txtDias.Text = ((SuperADMINISTRADOR.Core.AnalisisSaldoDTO)CurrentItem).DiasPagosVencido.Split('/')[0];
						txtPagos.Text = ((SuperADMINISTRADOR.Core.AnalisisSaldoDTO)CurrentItem).DiasPagosVencido.Split('/')[1];
						txtDiagonal.Text = "/";
					} else {
						txtDias.Text = "";
						txtPagos.Text = "";
						txtDiagonal.Text = "";
					}
					if (((SuperADMINISTRADOR.Core.AnalisisSaldoDTO)CurrentItem).DiasPagoVencer != "") {
						txtDiasVencer.Text = ((SuperADMINISTRADOR.Core.AnalisisSaldoDTO)CurrentItem).DiasPagoVencer.Split('/')[0];
						txtPagosVencer.Text = ((SuperADMINISTRADOR.Core.AnalisisSaldoDTO)CurrentItem).DiasPagoVencer.Split('/')[1];
					} else {
						this.txtDiasVencer.Text = "";
						this.txtPagosVencer.Text = "";
					}
					i++;
				}
			}
		}																	

		private void rptAnalisisDeSaldos_ReportStart(object sender, System.EventArgs e)
		{																											

		}								

		/// <summary>
		/// No resources of its own are released here; disposal is passed to the ActiveReport base
		/// class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
        /// <summary>
        /// These section and control fields are created and placed by InitializeComponent. The
        /// handlers above refer to them by name, so a designer rename must be matched there.
        /// </summary>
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
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtHeaderCuenta;
        private DataDynamics.ActiveReports.TextBox txtCuenta;
        private DataDynamics.ActiveReports.TextBox txtHeaderGrupo;
        private DataDynamics.ActiveReports.TextBox txtGrupo;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtClienteImporte;
        private DataDynamics.ActiveReports.TextBox txtClienteVencer;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox txtVendedorVencer;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtGrupoImporte;
        private DataDynamics.ActiveReports.TextBox txtGrupoVencer;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte;
        private DataDynamics.ActiveReports.TextBox txtEmpresaVencer;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte;
        private DataDynamics.ActiveReports.TextBox txtSucursalVencer;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox txtCuentaImporte;
        private DataDynamics.ActiveReports.TextBox txtCuentaVencer;
        private DataDynamics.ActiveReports.TextBox txtGrupoVencido;
        private DataDynamics.ActiveReports.TextBox txtVendedorVencido;
        private DataDynamics.ActiveReports.TextBox txtClienteVencido;
        private DataDynamics.ActiveReports.TextBox txtCuentaVencido;
        private DataDynamics.ActiveReports.TextBox txtSucursalVencido;
        private DataDynamics.ActiveReports.TextBox txtEmpresaVencido;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralVencido;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralVencer;
        /// <summary>
        /// The customer footer handler parses this box's text as an integer, so it must hold a
        /// whole number when that footer formats.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
        /// <summary>
        /// Its Location is copied to txtTelefonos when only the phones are shown, so moving this
        /// box also moves the phones in that case.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtDireccion;
        private DataDynamics.ActiveReports.TextBox txtTelefonos;
        private DataDynamics.ActiveReports.TextBox txtVendedorImporte;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
        private DataDynamics.ActiveReports.TextBox txtTotalCliente;
        private DataDynamics.ActiveReports.TextBox txtTotalDocAfectaCliente;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox52;
        /// <summary>
        /// txtDias, txtDiagonal, txtPagos, txtPagosVencer and txtDiasVencer are written by
        /// FetchData for every record rather than bound to data fields.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtDias;
        private DataDynamics.ActiveReports.TextBox txtDiagonal;
        private DataDynamics.ActiveReports.TextBox txtPagos;
        private DataDynamics.ActiveReports.TextBox txtPagosVencer;
        private DataDynamics.ActiveReports.TextBox txtDiasVencer;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox36;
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
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox textBox94;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox textBox90;
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox101;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox107;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.TextBox textBox111;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox113;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.TextBox textBox116;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.TextBox textBox117;
        #endregion
	}
}
