/*
 * Builds an ActiveReports balance report that splits each row of AnalisisSaldoDTO data into
 * overdue and to-become-due amounts. The constructor sets the layout once. Type 2 rebinds customer
 * controls to supplier fields, and single-column mode hides the aging bucket columns. A
 * pipe-separated option string then switches grouping sections, page breaks, address and phones.
 * While rendering, FetchData reads the current row through the counter i and toggles controls for
 * that row. The report footer resolves services from the Spring context and attaches a maturity
 * summary subreport when one was requested and analysis rows exist.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public partial class rptSaldos_IVA : ActiveReport
    {
        /// <summary>
        /// Option flags split on '|', read by position in the constructor.
        /// </summary>
        private string[] extraParams;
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
        private int totalRegistros;
        private string ultimaEmpSuc = "";
        private bool _unaSolaColumna = false;
        private bool _agregarResumen = false;
        private bool _mostrarHistoricos = false;
        private int IdEmpresa = 0;
        private bool mostrarEmpresa = true;
        private string ultimoGrupo = string.Empty;
        private int Tipo = 0;
        private int _diasPorVencer = 0;
        private int _conPorVencer = 0;
        private int _diasPorVencerGrupo = 0;
        private int _conPorVencerGrupo = 0;
        private int _diasVencido = 0;
        private int _conVencidos = 0;
        private decimal _impVencer = 0M;
        private decimal _impVencido = 0M;
        private int _diasVencidoGrupo = 0;
        private int _conVencidosGrupo = 0;
        /// <summary>
        /// Only set outside type 2, so the footer summary can only appear for the non-supplier
        /// layout.
        /// </summary>
        private IList<AnalisisSaldoDTO> _analisis = null;
        /// <summary>
        /// The resumenVencimientosCXP argument is not stored, and unaColumnaDeTotales only takes
        /// effect when tipo is not 2.
        /// </summary>
        public rptSaldos_IVA(string extraParams, int idEmpresa, int tipo, IList<AnalisisSaldoDTO> resumenVencimientos = null, IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null, bool unaColumnaDeTotales = false)
        {
            InitializeComponent();
            Tipo = tipo;
            // Type 2 relabels headers and rebinds the client key, name and group fields to
            // ProveedorClave and ProveedorNombre.
            if (tipo == 2) {
                textBox66.Text = "Prov";
                txtTotalClienteCliente.Text = "Total Proveedor";
                ctrl_vencido_4.DataField = "ProveedorClave";
                ctrl_vencer_4.DataField = "ProveedorClave";
                groupCliente.DataField = "ProveedorClave";
                txt3.Text = "Comprador:";
                txt1.DataField = "ProveedorClave";
                txt2.DataField = "ProveedorNombre";
                txt3.Visible = false;
            } else {
                _analisis = resumenVencimientos;
                _unaSolaColumna = unaColumnaDeTotales;
                // Single-column mode keeps one "Saldo al día" column and hides the day-range
                // buckets and their headers.
                if (_unaSolaColumna) {
                    txtTotalSaldoCliente.Visible = false;
                    textBox41.Visible = false;
                    textBox11.Visible = false;
                    txt_guia_vencer.Visible = true;
                    txt_guia_vencido.Visible = true;
                    textBox41.Visible = false;
                    textBox10.Visible = false;
                    textBox12.Visible = false;
                    lblDiasVencer.Visible = false;
                    lblVencimiento.Width = 1.477f;
                    lblVencimiento.Text = "Saldo al día";
                    lblVencimiento.Alignment = TextAlignment.Center;
                    // Clearing DataField as well as hiding leaves these bucket controls unbound,
                    // so they read no value from the row.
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
                    textBox6.Size = new System.Drawing.SizeF(0.947f, 0.14f);
                    textBox6.Size = new System.Drawing.SizeF(0.947f, 0.14f);
                    // Moves the total under txt_total_saldo_vencer so it lines up with the
                    // remaining column.
                    textBox6.Location = new System.Drawing.PointF(txt_total_saldo_vencer.Location.X, textBox6.Location.Y);
                    txt5.Visible = false;
                    txtSaldoGeneral.Size = new System.Drawing.SizeF(0.947f, 0.14f);
                    txtSaldoGeneral.Location = new System.Drawing.PointF(txt_total_saldo_vencer.Location.X, txtSaldoGeneral.Location.Y);
                    // textBox12 was hidden above and is reused here as a right-aligned
                    // "Paquetería" label.
                    textBox12.Visible = true;
                    textBox12.Size = new System.Drawing.SizeF(1.917f, 0.14f);
                    textBox12.Text = "Paquetería";
                    textBox12.Alignment = TextAlignment.Right;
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
                    // Totals switch to the per-row ImporteVencido and ImporteVencer fields instead
                    // of the hidden buckets.
                    txt_total_saldo_vencido.DataField = "ImporteVencido";
                    txt_total_saldo_vencer.DataField = "ImporteVencer";
                    txt_total_saldo_vencido.Visible = true;
                    txt_total_saldo_vencer.Visible = true;
                }
            }
            IdEmpresa = idEmpresa;
            // At least 15 fields are needed because indices 0 through 14 are read.
            // Convert.ToBoolean accepts "true" or "false" in any case and throws FormatException
            // on other text. For example, "False|..." turns totals off.
            if (extraParams != "") {
                this.extraParams = extraParams.Split('|');
                _totales = Convert.ToBoolean(this.extraParams[0]);
                if (!_totales) {
                    // Without totals, the client footer is hidden.
                    groupFooterCliente.Visible = false;
                }
                _empSuc = Convert.ToBoolean(this.extraParams[1]);
                _cuenta = Convert.ToBoolean(this.extraParams[2]);
                _vendedor = Convert.ToBoolean(this.extraParams[3]);
                _cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                // The client-group page break comes from index 13, read out of order with the
                // neighbouring fields.
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[13]);
                _saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
                _saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
                _agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
                _agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                // Index 14 picks the client grouping field. Any other non-empty value keeps the
                // binding already set by the designer or by type 2.
                if (!string.IsNullOrEmpty(this.extraParams[14])) {
                    switch (this.extraParams[14]) {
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
                // An empty DataField turns off the grouping for that section, so the rows flow
                // without breaks there.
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
                // The type-group section is turned on only when client grouping is requested, and
                // it is then bound to TipoGrupoClave.
                if (!_grupoCliente) {
                    groupGrupo.DataField = "";
                    groupTipoGrupo.DataField = "";
                    groupTipoGrupo.Visible = false;
                    groupFooterTipoGrupo.Visible = false;
                } else {
                    groupTipoGrupo.Visible = true;
                    groupTipoGrupo.DataField = "TipoGrupoClave";
                    groupFooterTipoGrupo.Visible = true;
                }
                if (!_agregarDireccion) {
                    txtDireccion.Visible = false;
                }
                if (!_agregarTelefonos) {
                    txtTelefonos.Visible = false;
                }
                // When only phones are shown, they take the address position so no blank gap is
                // left.
                if (!_agregarDireccion && _agregarTelefonos) {
                    txtTelefonos.Location = txtDireccion.Location;
                }
            } else {
                // With no options, every grouping is removed, totals are forced on, and address
                // and phones are hidden.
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
            // Hides the detail column headers; this is reachable only through options, since the
            // empty case forces totals on.
            if (!_totales) {
                lblPoliza.Visible = false;
                lblFecha.Visible = false;
                lblConcepto.Visible = false;
                lblSerieFolio.Visible = false;
                lblVencimiento.Visible = false;
                lblDiasVencer.Visible = false;
            }
        }
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
        }
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The page break is set once and is never reset, so it holds for every later account group
        /// in this instance.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            if (groupCuenta.Visible && _saltoHojaCuentaVendedor) {
                groupFooterCuenta.NewPage = NewPage.After;
            }
        }
        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same rule as the account footer, driven by the same flag.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            if (groupVendedor.Visible && _saltoHojaCuentaVendedor) {
                groupFooterVendedor.NewPage = NewPage.After;
            }
        }
        /// <summary>
        /// DataSource must be an IList&lt;object&gt; of AnalisisSaldoDTO, or the casts throw. The
        /// field i is the row index, advanced once per fetch, so this relies on one fetch per row
        /// in order.
        /// </summary>
        private void rptSaldos_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            // Recomputed on every fetch from the current data source count.
            totalRegistros = ((IList<object>)((ActiveReport)sender).DataSource).Count;
            if (i < totalRegistros) {
                AnalisisSaldoDTO d = (AnalisisSaldoDTO)((IList<object>)((ActiveReport)sender).DataSource)[i];
                // Phones are toggled per row, overriding the constructor setting whenever a row is
                // fetched.
                if (string.IsNullOrEmpty(d.Telefonos)) {
                    txtTelefonos.Visible = false;
                } else {
                    txtTelefonos.Visible = true;
                }
                // A row belonging to the company passed to the constructor clears mostrarEmpresa.
                if (IdEmpresa == d.EmpresaId) {
                    mostrarEmpresa = false;
                } else {
                    mostrarEmpresa = true;
                }
                // When both amounts are positive, both control sets are shown.
                if (d.ImporteVencido > 0 && d.ImporteVencer > 0) {
                    OcultarMostrarControles(1, true);
                    OcultarMostrarControles(2, true);
                } else {
                    // The two checks run in sequence, so the second can override the first. For
                    // example, ImporteVencido 0 and ImporteVencer 500 ends with set 1 off and set
                    // 2 on. With both at 0, the second check wins and leaves set 1 on and set 2
                    // off. With a negative amount, OcultarMostrarControles is not called and the
                    // previous row's state stays.
                    if (d.ImporteVencido == 0) {
                        ctrl_vencido_10.Visible = false;
                        OcultarMostrarControles(1, false);
                        OcultarMostrarControles(2, true);
                    } else if (!_unaSolaColumna) {
                        // In single-column mode the bucket control stays hidden even when an
                        // amount exists.
                        ctrl_vencido_10.Visible = true;
                    } else {
                        ctrl_vencido_10.Visible = false;
                    }
                    if (d.ImporteVencer == 0) {
                        ctrl_vencer_10.Visible = false;
                        OcultarMostrarControles(1, true);
                        OcultarMostrarControles(2, false);
                    } else if (!_unaSolaColumna) {
                        ctrl_vencer_10.Visible = true;
                    } else {
                        ctrl_vencer_10.Visible = false;
                    }
                }
            }
            // Increments even past the last row, so i can exceed totalRegistros and later calls
            // skip the body.
            ++i;
        }
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            // Services are looked up by name in the Spring context on each footer format.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC servicio = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            IServiciosMovimientoCXP servicioCXP = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
            if (_analisis != null) {
                if (_analisis.Count > 0) {
                    // The summary needs stored analysis rows, at least one row and the option at
                    // index 11. Otherwise the subreport keeps whatever the designer set.
                    if (_agregarResumen) {
                        IList<ResumenVencimiento> resumenVencimientos = servicio.ObtenerResumenVencimientos(_analisis);
                        rptResumenVencimientos rpt1 = new rptResumenVencimientos(true);
                        rpt1.DataSource = resumenVencimientos;
                        subRptResumenVencimientos.Report = rpt1;
                    }
                }
            }
        }
        /// <summary>
        /// Starts at 0 and is never reset, so each instance renders its data once.
        /// </summary>
        private int i = 0;
    }
}
