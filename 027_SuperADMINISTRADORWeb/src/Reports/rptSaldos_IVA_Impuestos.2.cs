/*
 * Configures an ActiveReports balance report whose rows carry an overdue amount (ImporteVencido)
 * and a not-yet-due amount (ImporteVencer), and adjusts its layout row by row. The constructor
 * sets data bindings and visibility from the type code, the single-column flag and a
 * pipe-separated option string, and stores the results in flags. The event handlers read those
 * flags later. FetchData reads each AnalisisSaldoDTO row to choose which control set is shown. The
 * Format handlers then hide groups, set page breaks, resize sections and colour negative amounts,
 * and the report footer builds a summary subreport through a service taken from the Spring
 * context. The constructor must run before any event, and FetchData must run before the Format
 * handlers that read the visibility and company state it leaves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports 
{
	public partial class rptSaldos_IVA_Impuestos : DataDynamics.ActiveReports.ActiveReport 
	{
        #region Variables
        /// <summary>
        /// Stays empty until the first Sucursal group header is formatted, so that header never
        /// gets a page break before it. Only whether it is empty is ever tested.
        /// </summary>
        private string ultimaEmpSuc = "";        
        /// <summary>
        /// Set only in the non-CXP branch of the constructor. When true, the per-bucket controls
        /// collapse into one total column per amount.
        /// </summary>
        bool _unaSolaColumna = false;
        /// <summary>
        /// Read from option index 11. reportFooter1_Format builds the summary subreport only when
        /// this is true and _analisis holds at least one item.
        /// </summary>
        bool _agregarResumen = false;
        bool _mostrarHistoricos = false;
        /// <summary>
        /// Compared with each row's EmpresaId in FetchData. A match clears mostrarEmpresa, which
        /// hides the company header.
        /// </summary>
        int IdEmpresa = 0;
        bool mostrarEmpresa = true;
        string ultimoGrupo = string.Empty;

        // 1 = CXC
        // 2 = CXP
        int Tipo = 0;

        int _diasPorVencer = 0;
        int _conPorVencer = 0;
        int _diasPorVencerGrupo = 0;
        int _conPorVencerGrupo = 0;

        int _diasVencido = 0;
        int _conVencidos = 0;
        decimal _impVencer = 0;
        decimal _impVencido = 0;
        int _diasVencidoGrupo = 0;
        int _conVencidosGrupo = 0;
        /// <summary>
        /// Row cursor into the data source. FetchData advances it once per call, whether or not a
        /// row was read, and it is never reset.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Stays null when tipo is 2, because only the other branch assigns it, so no summary is
        /// built for that type.
        /// </summary>
        IList<AnalisisSaldoDTO> _analisis = null;
        #endregion        

        #region Constructores
        /// <summary>
        /// Applies the type-specific layout first and then the options. A non-empty extraParams
        /// must split into at least 15 entries, because indexes up to 14 are read. Entries 0–7 and
        /// 9–13 must be "True" or "False" (Convert.ToBoolean ignores case), or a FormatException is
        /// thrown. Index 8 is never read.
        /// </summary>
        public rptSaldos_IVA_Impuestos(string extraParams, int idEmpresa, int tipo, IList<AnalisisSaldoDTO> resumenVencimientos = null, IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null, bool unaColumnaDeTotales = false)
		{
			InitializeComponent();
            Tipo = tipo;
            // Only tipo 2 rebinds the client key and name boxes to the Proveedor fields. Any other
            // value takes the else branch. That branch is also the only place that stores
            // resumenVencimientos and unaColumnaDeTotales, so both are ignored for tipo 2.
            if (tipo == 2)
            { 
                // CXP
                textBox66.Text = "Prov";
                txtTotalClienteCliente.Text = "Total Proveedor";
                ctrl_vencido_4.DataField = "ProveedorClave";
                ctrl_vencer_4.DataField = "ProveedorClave";
                groupCliente.DataField = "ProveedorClave";
                txt3.Text = "Comprador:";
                txt1.DataField = "ProveedorClave";
                txt2.DataField = "ProveedorNombre";
                txt3.Visible = false;
            }            
            else
            { 
                // CXC
            _analisis = resumenVencimientos;
            _unaSolaColumna = unaColumnaDeTotales;
            // Single-column layout: buckets 9–13 of both control sets are unbound and hidden, and
            // each amount is shown through one total box bound directly to ImporteVencido or
            // ImporteVencer.
            if (_unaSolaColumna)
            {
                txtTotalSaldoCliente.Visible = false;
                textBox41.Visible = false;
                textBox11.Visible = false;
                txt_guia_vencer.Visible = true;
                txt_guia_vencido.Visible = true;
                textBox41.Visible = false;
                textBox10.Visible = false;
                textBox12.Visible = false;
                lblDiasVencer.Visible = false;
                // Sizes and positions are floats in the report's layout units. The label is
                // widened and right-aligned to head the single total column.
                lblVencimiento.Width = Convert.ToSingle(1.477);
                lblVencimiento.Text = "Saldo al día";
                lblVencimiento.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;

                // Clearing DataField leaves these hidden controls with no bound value, so they
                // stay empty even if a later handler makes them visible.
                ctrl_vencido_9.DataField = "";
                ctrl_vencido_10.DataField = "";
                ctrl_vencido_11.DataField = "";
                ctrl_vencido_12.DataField = "";
                ctrl_vencido_13.DataField = "";

                ctrl_vencido_9.Visible = false;
                ctrl_vencido_10.Visible = false;
                ctrl_vencido_11.Visible = false;
                ctrl_vencido_12.Visible = false;
                ctrl_vencido_13.Visible = false;

                ctrl_vencer_9.DataField = "";
                ctrl_vencer_10.DataField = "";
                ctrl_vencer_11.DataField = "";
                ctrl_vencer_12.DataField = "";
                ctrl_vencer_13.DataField = "";

                ctrl_vencer_9.Visible = false;
                ctrl_vencer_10.Visible = false;
                ctrl_vencer_11.Visible = false;
                ctrl_vencer_12.Visible = false;
                ctrl_vencer_13.Visible = false;
                textBox44.Visible = false;
                textBox49.Visible = false;

                // The saldo boxes are moved to the X position of txt_total_saldo_vencer so that
                // they line up under the single total column.
                textBox6.Size = new SizeF(Convert.ToSingle(0.947), Convert.ToSingle(0.14));
                textBox6.Size = new SizeF(Convert.ToSingle(0.947), Convert.ToSingle(0.14));
                textBox6.Location = new PointF(this.txt_total_saldo_vencer.Location.X, this.textBox6.Location.Y);
                txt5.Visible = false;
                txtSaldoGeneral.Size = new SizeF(Convert.ToSingle(0.947), Convert.ToSingle(0.14));
                txtSaldoGeneral.Location = new PointF(this.txt_total_saldo_vencer.Location.X, this.txtSaldoGeneral.Location.Y);

                // textBox12 was hidden a few lines above, and here it is shown again with new text
                // and width, so it ends up visible.
                textBox12.Visible = true;
                textBox12.Size = new SizeF(Convert.ToSingle(1.917), Convert.ToSingle(0.14));
                textBox12.Text = "Paquetería";
                textBox12.Alignment = DataDynamics.ActiveReports.TextAlignment.Left;
                
                textBox50.Visible = false;
                textBox45.Visible = false;
                textBox3.Visible = false;
                textBox51.Visible = false;
                textBox5.Visible = false;
                textBox70.Visible = false;
                textBox46.Visible = false;
                textBox9.Visible = false;
                textBox47.Visible = false;
                textBox17.Visible = false;

                txt_total_saldo_vencido.DataField = "ImporteVencido";
                txt_total_saldo_vencer.DataField = "ImporteVencer";

                txt_total_saldo_vencido.Visible = true;
                txt_total_saldo_vencer.Visible = true;
            }
            }
            IdEmpresa = idEmpresa;
			// An empty string turns off every grouping and uses the defaults in the else branch
			// below.
			if (extraParams != "")
			{
				this.extraParams = extraParams.Split('|');

				// Index 0 sets _totales. When false, the client footer is hidden here, the detail
				// section is hidden in detail_Format, and groupCliente shows the group-level
				// amounts instead, giving one line per client.
				_totales = Convert.ToBoolean(this.extraParams[0]);
                if (!_totales)
                {
                    groupFooterCliente.Visible = false;
                }
				_empSuc = Convert.ToBoolean(this.extraParams[1]);
				_cuenta = Convert.ToBoolean(this.extraParams[2]);
				_vendedor = Convert.ToBoolean(this.extraParams[3]);
				_cliente = Convert.ToBoolean(this.extraParams[4]);
				_grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                // Each index is read on its own, so reading 13 before 6 and 7 changes nothing.
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[13]);
				_saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
				_saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);

				_agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
				_agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                // Index 14 chooses the client grouping key. Any other non-empty value leaves the
                // key as already set, for example ProveedorClave when tipo is 2. Clearing below
                // when _cliente is false still overrides this choice.
                if (!string.IsNullOrEmpty(this.extraParams[14]))
                {
                    switch (this.extraParams[14])
                    {
                        case "det.Cliente.Clave":
                            groupCliente.DataField = "ClienteClave";
                            break;
                        case "det.Cliente.Nombre":
                            groupCliente.DataField = "ClienteNombre";
                            break;
                    }
                }

                _agregarResumen = Convert.ToBoolean(this.extraParams[11]);

                _mostrarHistoricos = Convert.ToBoolean(this.extraParams[12]);

				// An empty DataField stops the group from breaking on that key. The matching
				// Format handler also hides the header and zeroes the footer height.
				if (!_empSuc)
				{
					this.groupEmpresa.DataField = "";
					this.groupSucursal.DataField = "";
				}
				if (!_cuenta)
				{
					this.groupCuenta.DataField = "";
				}
				if (!_vendedor)
				{
					this.groupVendedor.DataField = "";
				}
				if (!_cliente)
				{
					this.groupCliente.DataField = "";
				}
				// The tipo-grupo header and footer follow the same option as the client group, and
				// are bound to TipoGrupoClave only when it is on.
				if (!_grupoCliente)
				{
					this.groupGrupo.DataField = "";
                    this.groupTipoGrupo.DataField = "";
                    this.groupTipoGrupo.Visible = false;
                    this.groupFooterTipoGrupo.Visible = false;
				}
                else
                {
                    this.groupTipoGrupo.Visible = true;
                    this.groupTipoGrupo.DataField = "TipoGrupoClave";
                    this.groupFooterTipoGrupo.Visible = true;
                }
				if (!_agregarDireccion)
				{
					this.txtDireccion.Visible = false;
				}
				if (!_agregarTelefonos)
				{
					this.txtTelefonos.Visible = false;
				}

				// When only phones are requested, they take the address slot so no blank gap is
				// left above them.
				if (!_agregarDireccion && _agregarTelefonos)
				{
					this.txtTelefonos.Location = this.txtDireccion.Location;
				}

			}
			else
			{
				// Without options, every grouping is cleared, client grouping is off, and _totales
				// is forced to true so that detail lines still print.
				this.groupEmpresa.DataField = "";
				this.groupSucursal.DataField = "";
				this.groupCuenta.DataField = "";
				this.groupVendedor.DataField = "";
				this.groupCliente.DataField = "";
				this.groupGrupo.DataField = "";
				_cliente = false;
				_totales = true;
				this.txtDireccion.Visible = false;
				this.txtTelefonos.Visible = false;
			}
			// Column captions for the detail lines are hidden whenever the detail section itself
			// is hidden.
			if (!_totales)
			{
				this.lblPoliza.Visible = false;
				this.lblFecha.Visible = false;
				this.lblConcepto.Visible = false;
				this.lblSerieFolio.Visible = false;
				this.lblVencimiento.Visible = false;
				this.lblDiasVencer.Visible = false;
			}


		}
        #endregion

        #region Events
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
		}
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            
        }
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            // Once set, NewPage.After is never reset, so every later Cuenta footer in the run also
            // breaks the page.
            if (groupCuenta.Visible && _saltoHojaCuentaVendedor)
            {
                groupFooterCuenta.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }
        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {
            
        }
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            if (groupVendedor.Visible && _saltoHojaCuentaVendedor)
            {
                groupFooterVendedor.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }
        //Esta función tiene como fin indicar el no mostrar los telefonos y cuando el mismo es nulo y de lo
        //contrario muéstralos si es que existen. No afecta a los de mas datos
        private void rptSaldos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            
            // The data source must implement IList<object>. A List<object> does, but a
            // List<AnalisisSaldoDTO> does not, because generic lists are invariant and the cast
            // would throw. The count is read again on every call and is also used by
            // detail_Format.
            totalRegistros = ((System.Collections.Generic.IList<object>)(((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)).Count;
            // Once the cursor passes the last row, nothing is read, but the cursor still advances.
            if (i < totalRegistros) 
            {
                SuperADMINISTRADOR.Core.AnalisisSaldoDTO info;
                info = (SuperADMINISTRADOR.Core.AnalisisSaldoDTO)((System.Collections.Generic.IList<object>)(((DataDynamics.ActiveReports.ActiveReport)sender).DataSource))[i];
                if (string.IsNullOrEmpty(info.Telefonos))  this.txtTelefonos.Visible= false;
                else  this.txtTelefonos.Visible= true;

                if (IdEmpresa == info.EmpresaId) mostrarEmpresa = false;
                else mostrarEmpresa = true;

                // Visibility is decided here, before the row is formatted. Both amounts positive
                // shows both sets. Otherwise each zero amount hides its set, and the later call
                // wins. With both amounts at 0, the vencido set ends visible and the vencer set
                // hidden. With ImporteVencido = -20 and ImporteVencer = 0, the vencido set is
                // shown and the vencer set is hidden and blanked.
                if (info.ImporteVencido > 0 && info.ImporteVencer > 0)
                {
                    OcultarMostrarControles(1, true);
                    OcultarMostrarControles(2, true);
                }
                else
                {

                    if (info.ImporteVencido == 0)
                    {
                        ctrl_vencido_10.Visible = false;
                        OcultarMostrarControles(1, false);
                        OcultarMostrarControles(2, true);
                    }
                    else
                    {
                        // In single-column mode bucket 10 is never shown, because its value is
                        // carried by the total box instead.
                        if (!_unaSolaColumna)
                        {
                            ctrl_vencido_10.Visible = true;
                        }
                        else 
                        {
                            ctrl_vencido_10.Visible = false;
                        }
                    }
                    if (info.ImporteVencer == 0)
                    {
                        ctrl_vencer_10.Visible = false;
                        OcultarMostrarControles(1, true);
                        OcultarMostrarControles(2, false);
                    }
                    else
                    {
                        if (!_unaSolaColumna)
                        {
                            ctrl_vencer_10.Visible = true;
                        }
                        else
                        {
                            ctrl_vencer_10.Visible = false;
                        }
                    }
                    
                }

                
            }
            i++;
        }
        /// <summary>
        /// Both services are looked up by name in the Spring registry each time the footer is
        /// formatted. The summary subreport is attached only when there is at least one analysis
        /// item and option 11 asked for it.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC _servicios = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            IServiciosMovimientoCXP _servicios2 = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
            if (_analisis != null)
            {
                if (_analisis.Count > 0)
                {
                    if (_agregarResumen)
                    {
                        IList<ResumenVencimiento> ResumenVencimientos;
                        // The CXC service turns the stored analysis list into ResumenVencimiento
                        // rows, and these become the subreport's data source.
                        ResumenVencimientos = (IList<ResumenVencimiento>)_servicios.ObtenerResumenVencimientos(_analisis);
                        rptResumenVencimientos rptR = new rptResumenVencimientos(true);
                        rptR.DataSource = ResumenVencimientos;
                        this.subRptResumenVencimientos.Report = rptR;
                    }
                }
            }
            
        }
        /// <summary>
        /// mostrarEmpresa reflects the row most recently read by FetchData. The header collapses to
        /// zero height for the constructor's own company, while the footer follows only the _empSuc
        /// option.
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
            this.groupFooterEmpresa.Visible = _empSuc;
            if (!_empSuc)
            {
                this.groupFooterEmpresa.Height = 0;                
            }
        }
        /// <summary>
        /// After the first group has been seen, every later Sucursal header gets NewPage.Before
        /// when page breaks are on. The first group does not, because ultimaEmpSuc is still empty
        /// then. If txtEmp and txtSuc are both empty, ultimaEmpSuc stays empty and no break is set.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
            if (_empSuc)
            {
                if (!string.IsNullOrEmpty(ultimaEmpSuc))
                {
                    if (_saltoHojaEmpresaSucursal)
                    {
                        this.groupSucursal.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                    }
                }
                ultimaEmpSuc = this.txtEmp.Text + this.txtSuc.Text;
            }
            this.groupSucursal.Visible = _empSuc;
            this.groupFooterSucursal.Visible = _empSuc;
            if (!_empSuc)
            {
                this.groupFooterSucursal.Height = 0;                
            }
        }
		/// <summary>
		/// When the option is off, the footer height is set to 0 so the hidden section takes no
		/// space. The Grupo and Vendedor handlers below follow the same pattern.
		/// </summary>
		private void groupCuenta_Format(object sender, EventArgs e)
		{
			this.groupCuenta.Visible = _cuenta;
			this.groupFooterCuenta.Visible = _cuenta;
			if (!_cuenta)
			{
				this.groupFooterCuenta.Height = 0;
			}
		}
		private void groupGrupo_Format(object sender, EventArgs e)
		{
			this.groupGrupo.Visible = _grupoCliente;
			this.groupFooterGrupo.Visible = _grupoCliente;
			if (!_grupoCliente)
			{
				this.groupFooterGrupo.Height = 0;
			}
		}
		private void groupVendedor_Format(object sender, EventArgs e)
		{
			this.groupVendedor.Visible = _vendedor;
			this.groupFooterVendedor.Visible = _vendedor;
			if (!_vendedor)
			{
				this.groupFooterVendedor.Height = 0;
			}
		}
        /// <summary>
        /// Lays out the client header for one group: which group-level boxes show, the name width,
        /// the name length limit and the section height.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
		{
			this.groupCliente.Visible = _cliente;
            this.txtEmpresaGroup.Visible = !_totales;
            this.txtSucursalGroup.Visible = !_totales;
            this.txtCuentaGroup.Visible = !_totales;
            this.txtGrupoGroup.Visible = !_totales;
            this.txtSaldoTotal.Visible = !_totales;

            // A non-empty suspended marker narrows the name to 2.444 so that both fit. Otherwise
            // the width is 3.218 in detail mode or 3.356 in summary mode.
            if (string.IsNullOrEmpty(this.txtClienteSuspendido.Text))
            {
                this.txtClienteSuspendido.Visible = false;
                if (_totales)
                {
                    txt2.Width = Convert.ToSingle(3.218);
                }
                else
                {
                    txt2.Width = Convert.ToSingle(3.356);
                }
            }
            else
            {
                this.txtClienteSuspendido.Visible = true;
                txt2.Width = Convert.ToSingle(2.444);
            }

            if (!string.IsNullOrEmpty(txt2.Text))
            {
                // Names longer than 30 characters are cut, so a 42-character name prints only its
                // first 30 characters.
                if (txt2.Text.Length > 30)
                {
                    txt2.Text = txt2.Text.Substring(0, 30);
                }
            }
            
            // In summary mode the name uses regular Verdana 8, and the group-level vencer and
            // vencido amounts are shown in place of txt3–txt5.
            if (!_totales)
            {
                this.txt1.Font = new Font("Verdana", Convert.ToSingle(8), FontStyle.Regular);
                this.txt2.Font = new Font("Verdana", Convert.ToSingle(8), FontStyle.Regular);
                this.txtImporteVencerGroup.Visible = true;
                this.txtImporteVencidoGroup.Visible = true;
                this.txt3.Visible = false;
                this.txt4.Visible = false;
                this.txt5.Visible = false;
            }
            else
            {
                this.txtImporteVencerGroup.Visible = false;
                this.txtImporteVencidoGroup.Visible = false;
            }
            
            if (!_agregarDireccion && !_agregarTelefonos)
            {
                this.txtDireccion.Visible = false;
                this.txtTelefonos.Visible = false;
            }
            // The height is chosen from the Text of the address and phone boxes, not from whether
            // they are visible. Phones are checked last, so 0.520 wins even when there is no
            // address: 0.104 base, 0.385 with an address, 0.520 with phones.
            this.groupCliente.Height = 0.104f;
            if (!string.IsNullOrEmpty(this.txtDireccion.Text))
            {
                this.groupCliente.Height = 0.385f;
            }
            if (!string.IsNullOrEmpty(this.txtTelefonos.Text))
            {
                this.groupCliente.Height = 0.520f;
            }
            // An empty txt5 also hides txt3 and txt4.
            if (string.IsNullOrEmpty(this.txt5.Text))
            {
                txt3.Visible = false;
                txt4.Visible = false;
            }
            
        }
        private void detail_Format(object sender, EventArgs e)
        {
            if (!_totales)
            {
                this.detail.Visible = false;
            }
            else
            {
                this.detail.Visible = true;                
            }

            // In multi-column mode, ctrl_vencido_0 stands for the whole vencido set. Vencer
            // controls move up to Y = 0 when it is hidden and drop to a second line otherwise.
            // Every index that has a ctrl_vencido_ control also needs a ctrl_vencer_ control, or
            // the Location access throws.
            string ctrl = "ctrl_vencido_";

            if (!_unaSolaColumna)
            {
                for (int i = 0; i <= 13; i++)
                {
                    if (this.detail.Controls[ctrl + i] != null)
                    {
                        if (!(this.detail.Controls[ctrl + 0].Visible))
                        {
                            this.detail.Controls["ctrl_vencer_" + i].Location = new PointF(
                                    this.detail.Controls["ctrl_vencer_" + i].Location.X,
                                    0);
                            this.txt_total_saldo_vencer.Location = new PointF(
                                    this.txt_total_saldo_vencer.Location.X, 0);
                        }
                        else
                        {
                            this.detail.Controls["ctrl_vencer_" + i].Location = new PointF(
                                    this.detail.Controls["ctrl_vencer_" + i].Location.X,
                                    Convert.ToSingle(0.170));
                            this.txt_total_saldo_vencer.Location = new PointF(
                                    this.txt_total_saldo_vencer.Location.X, Convert.ToSingle(17));
                        }
                    }
                }
            }

            // When either set is hidden, the row is one line high (0.140). With both sets visible
            // in multi-column mode, the section doubles to 0.280 and vencer controls 0–12 are
            // hidden. In single-column mode both totals sit on the first line.
            if (!(this.detail.Controls["ctrl_vencido_" + 0].Visible) || !(this.detail.Controls["ctrl_vencer_" + 0].Visible))
            {
                this.detail.Height = Convert.ToSingle(0.140);
            }
            else
            {
                if (!_unaSolaColumna)
                {
                    this.detail.Height = Convert.ToSingle(0.280);
                    for (int i = 0; i < 13; i++)
                    {
                        if (this.detail.Controls["ctrl_vencer_" + i] != null)
                        {
                            this.detail.Controls["ctrl_vencer_" + i].Visible = false;
                        }
                    }
                }
                else
                {
                    this.detail.Height = Convert.ToSingle(0.140);
                    this.txt_total_saldo_vencer.Location = new PointF(
                                    this.txt_total_saldo_vencer.Location.X, Convert.ToSingle(0));
                    this.txt_total_saldo_vencido.Location = new PointF(
                                    this.txt_total_saldo_vencido.Location.X, Convert.ToSingle(0));
                }
            }


            if (totalRegistros > 0)
            {
                // Bucket 12 text must parse as a decimal under the current culture. A negative
                // value such as "-35.50" turns the bucket and its total box red, a positive value
                // turns them black, and zero blanks the bucket.
                decimal vencido = string.IsNullOrEmpty(this.ctrl_vencido_12.Text) ? 0 : decimal.Parse(this.ctrl_vencido_12.Text);
                decimal porVencer = string.IsNullOrEmpty(this.ctrl_vencer_12.Text) ? 0 : decimal.Parse(this.ctrl_vencer_12.Text);
                if (vencido != 0 )
                {
                    if (vencido < 0)
                    {
                        this.ctrl_vencido_12.ForeColor = Color.Red;
                        this.txt_total_saldo_vencido.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.ctrl_vencido_12.ForeColor = Color.Black;
                        this.txt_total_saldo_vencido.ForeColor = Color.Black;
                    }
                }
                else
                {
                    this.ctrl_vencido_12.Text = "";
                }
                if (porVencer != 0)
                {
                    if (porVencer < 0)
                    {
                        this.ctrl_vencer_12.ForeColor = Color.Red;
                        this.txt_total_saldo_vencer.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.txt_total_saldo_vencer.ForeColor = Color.Black;
                        this.ctrl_vencer_12.ForeColor = Color.Black;
                    }
                }
                else
                {
                    this.ctrl_vencer_12.Text = "";
                }                
            }

            // Only the literal "0.00" or an empty value counts as zero here. Such a total is
            // blanked and its guide box hidden. The two txt_dias_trans boxes are then set visible
            // again, so only the guide boxes stay hidden.
            if (_unaSolaColumna)
            {
                if (txt_total_saldo_vencer.Text == "0.00" || string.IsNullOrEmpty(txt_total_saldo_vencer.Text))
                {
                    txt_total_saldo_vencer.Text = "";
                    txt_guia_vencer.Visible = false;
                    txt_dias_trans_vencer.Visible = false;
                }
                else
                {
                    txt_guia_vencer.Visible = true;
                }
                if (txt_total_saldo_vencido.Text == "0.00" || string.IsNullOrEmpty(txt_total_saldo_vencido.Text))
                {
                    txt_total_saldo_vencido.Text = "";
                    txt_guia_vencido.Visible = false;
                    txt_dias_trans_vencido.Visible = false;
                }
                else
                {
                    txt_guia_vencido.Visible = true;
                }
                txt_dias_trans_vencido.Visible = true;
                txt_dias_trans_vencer.Visible = true;
            }
        }
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            // Commas are removed before parsing, so "1,204" becomes 1204. A count of 1 with
            // _totales clears the footer captions and amount. A count above 1 sets the captions by
            // Tipo. A count of 0 or below leaves the footer as it is.
            if (!string.IsNullOrEmpty(this.txtTotalDocumentos.Text))
            {
                if (Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) == 1 && _totales)
                {
                    if (_totales)
                    {
                        this.groupFooterCliente.Visible = true;
                    }
                    this.txtTotalClienteCliente.Text = "";
                    this.txtDoctosCliente.Text = "";
                    this.txtTotalDocumentos.Text = "";
                    this.txtTotalSaldoCliente.Text = "";

                }
                else if (Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) > 1)
                {
                    this.txtDoctosCliente.Text = "Comprobantes:";
                    if (Tipo == 2)
                    {
                        // CXP
                        txtTotalClienteCliente.Text = "Total Proveedor";
                    }
                    else
                    {
                        txtTotalClienteCliente.Text = "Total Cliente";
                    }
                    if (_totales)
                    {
                        this.groupFooterCliente.Visible = true;
                    }
                }
            }
        }        
        #endregion
        #region Metodos
        /// <summary>
        /// tipo 1 targets the vencido set and tipo 2 the vencer set. Any other value leaves the
        /// prefix empty and toggles no bucket controls. The matching total box is hidden in
        /// multi-column mode and shown in single-column mode.
        /// </summary>
        private void OcultarMostrarControles(int tipo, bool mostrar)
        {
            string ctrl = string.Empty;
            if (tipo.Equals(1))
            {
                ctrl = "ctrl_vencido_";
                if (!_unaSolaColumna)
                {
                    this.txt_total_saldo_vencido.Visible = false;
                }
                else
                {
                    this.txt_total_saldo_vencido.Visible = true;
                }
            }
            if (tipo.Equals(2))
            {
                ctrl = "ctrl_vencer_";
                if (!_unaSolaColumna)
                {
                    this.txt_total_saldo_vencer.Visible = false;
                }
                else
                {
                    this.txt_total_saldo_vencer.Visible = true;
                }
            }

            // Buckets are toggled only in multi-column mode. Any index from 0 to 13 without a
            // control is skipped, and each control that exists must be a TextBox because of the
            // cast. Hiding a control also clears its text.
            if (!_unaSolaColumna)
            {
                if (!string.IsNullOrEmpty(ctrl))
                {
                    for (int i = 0; i <= 13; i++)
                    {
                        if (this.detail.Controls[ctrl + i] != null)
                        {
                            this.detail.Controls[ctrl + i].Visible = mostrar;
                            if (!mostrar)
                            {
                                ((DataDynamics.ActiveReports.TextBox)this.detail.Controls[ctrl + i]).Text = string.Empty;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
        }

    }
}
