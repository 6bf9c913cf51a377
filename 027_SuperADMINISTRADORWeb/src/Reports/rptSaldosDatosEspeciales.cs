/*
 * Lays out an ActiveReports listing of balance documents grouped by client. Each row shows a
 * movement or currency code, date, folio, due date, the combined overdue and pending amount, and
 * days, with per-client subtotals and grand totals. The constructor reads a pipe-delimited option
 * string and several flags, then switches columns, fonts, group fields and section visibility
 * before any data is read. While the report runs, FetchData walks the data source by position
 * using a shared counter. The Format handlers of the detail, client header, client footer and
 * report footer rewrite text and hide zero or empty totals. The DataSource must be an
 * IList<object> whose items are AnalisisSaldoDTO.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Text;
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptSaldosDatosEspeciales : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_5;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_9;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
        private DataDynamics.ActiveReports.TextBox txtTotalComprobantes;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox lblPoliza;
        private DataDynamics.ActiveReports.TextBox lblFecha;
        private DataDynamics.ActiveReports.TextBox lblSerieFolio;
        private DataDynamics.ActiveReports.TextBox lblVencimiento;
        private DataDynamics.ActiveReports.TextBox txtSaldoGeneral;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_10;
        private DataDynamics.ActiveReports.TextBox txtVencidoGeneral;
        private DataDynamics.ActiveReports.TextBox txtVencerGeneral;
        private DataDynamics.ActiveReports.TextBox txtVencidoCliente;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_8;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_11;
        private DataDynamics.ActiveReports.TextBox lblDiasVencido;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteUnaColumna;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.Picture picture1;
        private DataDynamics.ActiveReports.TextBox textBox3;

        /// <summary>
        /// Option flags filled from the option string in the constructor; _totales also decides, in
        /// detail_Format, whether detail rows print at all.
        /// </summary>
        private bool _totales;
        private bool _empSuc;
        private bool _cuenta;
        private bool _vendedor;
        private bool _cliente;
        private bool _grupoCliente;
        private bool _cuentadeVenta;
        private bool _moneda;
        private bool _saltoHojaGrupoCliente;
        private bool _saltoHojaCuentaVendedor;
        private bool _saltoHojaEmpresaSucursal;
        private bool _agregarDireccion;
        private bool _agregarTelefonos;
        private bool _totalesSucursal;
        private bool _mostrarCondicionesCredito;
        /// <summary>
        /// Fields of the split option string; each position maps to one flag by index, as read in
        /// the constructor.
        /// </summary>
        private string[] extraParams;
        private int totalRegistros;
        private string ultimaEmpSuc = "";
        private bool _unaSolaColumna = false;
        private bool _agregarResumen = false;
        private bool _mostrarHistoricos = false;
        private int IdEmpresa = 0;
        private bool mostrarEmpresa = true;
        private string ultimoGrupo = string.Empty;
        private int Tipo = 0;
        /// <summary>
        /// Day and count accumulators; reportFooter1_Format turns _diasVencidoGen and
        /// _conVencidosGen into an average and then resets the general pairs.
        /// </summary>
        private int _diasPorVencer = 0;
        private int _conPorVencer = 0;
        private int _diasPorVencerGrupo = 0;
        private int _conPorVencerGrupo = 0;
        private int _diasPorVencerGen = 0;
        private int _conPorVencerGen = 0;
        private int _diasVencido = 0;
        private int _conVencidos = 0;
        private decimal _impVencer = 0;
        private decimal _impVencido = 0;
        private int _diasVencidoGrupo = 0;
        private int _conVencidosGrupo = 0;
        private int _diasVencidoGen = 0;
        private int _conVencidosGen = 0;
        private string ordenado1 = "";
        /// <summary>
        /// Position of the next data source row that FetchData inspects, advanced once per call.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Analysis list given to the constructor, read only by reportFooter1_Format.
        /// </summary>
        private IList<AnalisisSaldoDTO> _analisis = null;

        /// <summary>
        /// Configures layout from its arguments before any data is bound. Later blocks can override
        /// visibility set by earlier ones, so their order matters.
        /// </summary>
        public rptSaldosDatosEspeciales(string extraParams, int idEmpresa, int tipo, IList<AnalisisSaldoDTO> resumenVencimientos = null, IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null, bool unaColumnaDeTotales = false, bool mostrarCondicionesCredito = false)
        {
            // Must run first, because every control referenced below is created there.
            InitializeComponent();
            this._analisis = resumenVencimientos;
            this._unaSolaColumna = unaColumnaDeTotales;
            this._mostrarCondicionesCredito = mostrarCondicionesCredito;
            // The client name may grow and wrap only when credit conditions are shown;
            // groupCliente_Format reapplies the same two settings on each group.
            this.txt2.CanGrow = _mostrarCondicionesCredito;
            this.txt2.WordWrap = _mostrarCondicionesCredito;

            // Single-column mode drops the separate Saldo heading and widens the due-date heading
            // into a 1.477 in 'Saldo al día' column. It unbinds and hides the due date, amount and
            // days in detail rows, and shows the one-column client subtotal at that position and
            // width.
            if (_unaSolaColumna)
            {
                textBox10.Visible = false;
                lblVencimiento.Width = 1.477f;
                lblVencimiento.Text = "Saldo al día"; ;
                lblVencimiento.Alignment = TextAlignment.Center;

                // With DataField cleared, the hidden columns no longer evaluate their bound
                // expressions.
                ctrl_vencido_9.DataField = "";
                ctrl_vencido_10.DataField = "";
                ctrl_vencido_11.DataField = "";

                ctrl_vencido_9.Visible = false;
                ctrl_vencido_10.Visible = false;
                ctrl_vencido_11.Visible = false;

                txtVencidoCliente.Visible = false;
                textBox44.Visible = false;
                txtTotalClienteUnaColumna.Visible = true;
                txtTotalClienteUnaColumna.Size = new System.Drawing.SizeF(1.477f, .14f);
                txtSaldoGeneral.Size = new System.Drawing.SizeF(.947f, .14f);

                this.txtVencidoGeneral.Visible = false;
                this.textBox48.Visible = false;
                this.txtVencerGeneral.Visible = false;
            }
            IdEmpresa = idEmpresa;


            // This compares the string parameter, not the field. A non-empty string is split on
            // '|' and needs at least 19 fields, because index 18 is read unconditionally. Each
            // flag field must hold text Convert.ToBoolean accepts, such as True or False, or a
            // FormatException is thrown.
            if (extraParams != "")
            {
                this.extraParams = extraParams.Split('|');
                _totales = Convert.ToBoolean(this.extraParams[0]);
                // Without totals, the client footer is hidden and the client key and name drop to
                // 7.5 pt regular; groupCliente_Format later resets them to 8 pt regular.
                if (!_totales)
                {
                    groupFooterCliente.Visible = false;
                    this.txt1.Font = new System.Drawing.Font("Arial", 7.5f, FontStyle.Regular);
                    this.txt2.Font = new System.Drawing.Font("Arial", 7.5f, FontStyle.Regular);
                }
                _empSuc = Convert.ToBoolean(this.extraParams[1]);
                _cuenta = Convert.ToBoolean(this.extraParams[2]);
                _vendedor = Convert.ToBoolean(this.extraParams[3]);
                _cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _cuentadeVenta = Convert.ToBoolean(this.extraParams[18]);
                // A true field 18 overrides field 5, turning client-group grouping off.
                if (_cuentadeVenta == true)
                {
                    _grupoCliente = false;
                }
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[13]);
                this._saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
                this._saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
                _agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
                _agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                if (this.extraParams.Length >= 17)
                {
                    _totalesSucursal = Convert.ToBoolean(this.extraParams[16]);
                }
                if (this.extraParams.Length >= 18)
                {
                    _moneda = Convert.ToBoolean(this.extraParams[17]);
                }
                // Field 15 switches the first detail column from the movement number to the
                // currency key and renames its heading; detail_Format then turns that value into a
                // currency label.
                if (Convert.ToBoolean(this.extraParams[15]))
                {
                    this.lblPoliza.Text = "Moned";
                    ctrl_vencido_5.DataField = "MonedaClave";
                }
                _agregarResumen = Convert.ToBoolean(this.extraParams[11]);
                _mostrarHistoricos= Convert.ToBoolean(this.extraParams[12]);
                // Field 14 is the sort key. Grouping defaults to ClienteClave and switches to
                // ClienteNombreEntero only for the exact text det.Cliente.Nombre. When no option
                // string is given, the design-time grouping on ClienteNombre stays.
                ordenado1 = this.extraParams[14];
                this.groupCliente.DataField = "ClienteClave";
                if (!string.IsNullOrEmpty(this.extraParams[14]))
                {
                    switch (this.extraParams[14])
                    {
                        case "det.Cliente.Clave":
                            break;
                        case "det.Cliente.Nombre":
                            groupCliente.DataField = "ClienteNombreEntero";
                            break;
                    }
                }
                // Branch-totals mode hides the detail section and forces the company/branch flag
                // on.
                if (_totalesSucursal)
                {
                    detail.Visible = false;
                    _empSuc = true;
                }
            }
            else
            {
                // An empty option string means totals with detail rows and no client flag; every
                // other flag keeps its false default.
                _cliente = false;
                _totales = true;
            }
            // Without totals, the column headings are hidden too, since detail_Format hides every
            // detail row in that case.
            if (!_totales)
            {
                this.lblPoliza.Visible = false;
                this.lblFecha.Visible = false;
                this.lblSerieFolio.Visible = false;
                this.lblVencimiento.Visible = false;
                this.lblDiasVencido.Visible = false;
            }
        }

        #region ActiveReports Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the sections and controls and wires their events. Sections print in the order
        /// added: report header, the column heading with logo repeated on each page, client group
        /// header, detail, client footer, an empty group footer, and the report footer. Client
        /// subtotals sum or count within groupCliente, and grand totals run over groupHeader1. The
        /// document boxes count distinct Documento values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptSaldosDatosEspeciales));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ctrl_vencido_5 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_6 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_8 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_9 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_10 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.txtTotalComprobantes = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.textBox103 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.picture1 = new DataDynamics.ActiveReports.Picture();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteUnaColumna = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.lblPoliza = new DataDynamics.ActiveReports.TextBox();
            this.lblFecha = new DataDynamics.ActiveReports.TextBox();
            this.lblSerieFolio = new DataDynamics.ActiveReports.TextBox();
            this.lblVencimiento = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.lblDiasVencido = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ctrl_vencido_5,
            this.ctrl_vencido_6,
            this.ctrl_vencido_8,
            this.ctrl_vencido_9,
            this.ctrl_vencido_10,
            this.ctrl_vencido_11,
            this.textBox21});
            this.detail.Height = 0.16F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // ctrl_vencido_5
            // 
            this.ctrl_vencido_5.DataField = "NumeroPoliza";
            this.ctrl_vencido_5.Height = 0.14F;
            this.ctrl_vencido_5.Left = 1.73F;
            this.ctrl_vencido_5.MultiLine = false;
            this.ctrl_vencido_5.Name = "ctrl_vencido_5";
            this.ctrl_vencido_5.OutputFormat = resources.GetString("ctrl_vencido_5.OutputFormat");
            this.ctrl_vencido_5.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_5.Text = null;
            this.ctrl_vencido_5.Top = 0F;
            this.ctrl_vencido_5.Width = 0.427F;
            // 
            // ctrl_vencido_6
            // 
            this.ctrl_vencido_6.Culture = new System.Globalization.CultureInfo("es-MX");
            this.ctrl_vencido_6.DataField = "Fecha";
            this.ctrl_vencido_6.Height = 0.14F;
            this.ctrl_vencido_6.Left = 2.187F;
            this.ctrl_vencido_6.MultiLine = false;
            this.ctrl_vencido_6.Name = "ctrl_vencido_6";
            this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
            this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_6.Text = null;
            this.ctrl_vencido_6.Top = 0F;
            this.ctrl_vencido_6.Width = 0.8830001F;
            // 
            // ctrl_vencido_8
            // 
            this.ctrl_vencido_8.DataField = "Documento";
            this.ctrl_vencido_8.Height = 0.14F;
            this.ctrl_vencido_8.Left = 3.739F;
            this.ctrl_vencido_8.MultiLine = false;
            this.ctrl_vencido_8.Name = "ctrl_vencido_8";
            this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_8.Text = null;
            this.ctrl_vencido_8.Top = 0F;
            this.ctrl_vencido_8.Width = 0.7420002F;
            // 
            // ctrl_vencido_9
            // 
            this.ctrl_vencido_9.Culture = new System.Globalization.CultureInfo("es-MX");
            this.ctrl_vencido_9.DataField = "= CargoAbono = \"A\" ? \"\" : FechaVencimientoVencido";
            this.ctrl_vencido_9.Height = 0.14F;
            this.ctrl_vencido_9.Left = 4.501F;
            this.ctrl_vencido_9.Name = "ctrl_vencido_9";
            this.ctrl_vencido_9.OutputFormat = resources.GetString("ctrl_vencido_9.OutputFormat");
            this.ctrl_vencido_9.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencido_9.Text = null;
            this.ctrl_vencido_9.Top = 0F;
            this.ctrl_vencido_9.Width = 0.5950003F;
            // 
            // ctrl_vencido_10
            // 
            this.ctrl_vencido_10.DataField = "=(ImporteVencido+ImporteVencer)";
            this.ctrl_vencido_10.Height = 0.14F;
            this.ctrl_vencido_10.Left = 5.116F;
            this.ctrl_vencido_10.MultiLine = false;
            this.ctrl_vencido_10.Name = "ctrl_vencido_10";
            this.ctrl_vencido_10.OutputFormat = resources.GetString("ctrl_vencido_10.OutputFormat");
            this.ctrl_vencido_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_10.Top = 0F;
            this.ctrl_vencido_10.Width = 0.8619998F;
            // 
            // ctrl_vencido_11
            // 
            this.ctrl_vencido_11.DataField = "= CargoAbono = \"A\" ? \"\" : DiasPagosVencido";
            this.ctrl_vencido_11.Height = 0.14F;
            this.ctrl_vencido_11.Left = 6.018F;
            this.ctrl_vencido_11.MultiLine = false;
            this.ctrl_vencido_11.Name = "ctrl_vencido_11";
            this.ctrl_vencido_11.OutputFormat = resources.GetString("ctrl_vencido_11.OutputFormat");
            this.ctrl_vencido_11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_11.Text = null;
            this.ctrl_vencido_11.Top = 0F;
            this.ctrl_vencido_11.Width = 0.3469996F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.320001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Tag = "";
            // 
            // reportFooter1
            // 
            this.reportFooter1.CanShrink = true;
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.txtTotalComprobantes,
            this.txtSaldoGeneral,
            this.textBox123,
            this.txtVencidoGeneral,
            this.txtVencerGeneral,
            this.textBox38,
            this.textBox48,
            this.textBox4,
            this.textBox83,
            this.textBox103});
            this.reportFooter1.Height = 0.4625F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Visible = false;
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // label24
            // 
            this.label24.Height = 0.14F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.56F;
            this.label24.MultiLine = false;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total General";
            this.label24.Top = 0F;
            this.label24.Visible = false;
            this.label24.Width = 1.597F;
            // 
            // txtTotalComprobantes
            // 
            this.txtTotalComprobantes.DataField = "Documento";
            this.txtTotalComprobantes.DistinctField = "Documento";
            this.txtTotalComprobantes.Height = 0.14F;
            this.txtTotalComprobantes.Left = 3.237F;
            this.txtTotalComprobantes.MultiLine = false;
            this.txtTotalComprobantes.Name = "txtTotalComprobantes";
            this.txtTotalComprobantes.OutputFormat = resources.GetString("txtTotalComprobantes.OutputFormat");
            this.txtTotalComprobantes.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtTotalComprobantes.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalComprobantes.SummaryGroup = "groupHeader1";
            this.txtTotalComprobantes.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalComprobantes.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalComprobantes.Text = null;
            this.txtTotalComprobantes.Top = 0F;
            this.txtTotalComprobantes.Visible = false;
            this.txtTotalComprobantes.Width = 0.4620001F;
            // 
            // txtSaldoGeneral
            // 
            this.txtSaldoGeneral.CanGrow = false;
            this.txtSaldoGeneral.DataField = "ImporteMovimiento";
            this.txtSaldoGeneral.Height = 0.14F;
            this.txtSaldoGeneral.Left = 7.591001F;
            this.txtSaldoGeneral.MultiLine = false;
            this.txtSaldoGeneral.Name = "txtSaldoGeneral";
            this.txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
            this.txtSaldoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoGeneral.SummaryGroup = "groupHeader1";
            this.txtSaldoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoGeneral.Text = null;
            this.txtSaldoGeneral.Top = 0F;
            this.txtSaldoGeneral.Visible = false;
            this.txtSaldoGeneral.Width = 0.7109996F;
            // 
            // textBox123
            // 
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 2.187F;
            this.textBox123.MultiLine = false;
            this.textBox123.Name = "textBox123";
            this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox123.Text = "Comprobantes:";
            this.textBox123.Top = 0F;
            this.textBox123.Visible = false;
            this.textBox123.Width = 1.025F;
            // 
            // txtVencidoGeneral
            // 
            this.txtVencidoGeneral.DataField = "ImporteVencido";
            this.txtVencidoGeneral.Height = 0.14F;
            this.txtVencidoGeneral.Left = 5.116F;
            this.txtVencidoGeneral.Name = "txtVencidoGeneral";
            this.txtVencidoGeneral.OutputFormat = resources.GetString("txtVencidoGeneral.OutputFormat");
            this.txtVencidoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencidoGeneral.SummaryGroup = "groupHeader1";
            this.txtVencidoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencidoGeneral.Text = null;
            this.txtVencidoGeneral.Top = 0F;
            this.txtVencidoGeneral.Visible = false;
            this.txtVencidoGeneral.Width = 0.862F;
            // 
            // txtVencerGeneral
            // 
            this.txtVencerGeneral.DataField = "ImporteVencer";
            this.txtVencerGeneral.Height = 0.14F;
            this.txtVencerGeneral.Left = 6.383F;
            this.txtVencerGeneral.Name = "txtVencerGeneral";
            this.txtVencerGeneral.OutputFormat = resources.GetString("txtVencerGeneral.OutputFormat");
            this.txtVencerGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencerGeneral.SummaryGroup = "groupHeader1";
            this.txtVencerGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencerGeneral.Text = null;
            this.txtVencerGeneral.Top = 0F;
            this.txtVencerGeneral.Visible = false;
            this.txtVencerGeneral.Width = 0.8400003F;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 8.32F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox38.Text = ".";
            this.textBox38.Top = 0F;
            this.textBox38.Visible = false;
            this.textBox38.Width = 0.0440011F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 6.018F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 0F;
            this.textBox48.Visible = false;
            this.textBox48.Width = 0.3469996F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 6.018F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: inherit; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.162F;
            this.textBox4.Visible = false;
            this.textBox4.Width = 0.3469996F;
            // 
            // textBox83
            // 
            this.textBox83.Height = 0.14F;
            this.textBox83.Left = 6.383F;
            this.textBox83.MultiLine = false;
            this.textBox83.Name = "textBox83";
            this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1";
            this.textBox83.Text = "%";
            this.textBox83.Top = 0.162F;
            this.textBox83.Visible = false;
            this.textBox83.Width = 0.1219996F;
            // 
            // textBox103
            // 
            this.textBox103.CanShrink = true;
            this.textBox103.Height = 0.14F;
            this.textBox103.Left = 3.739F;
            this.textBox103.Name = "textBox103";
            this.textBox103.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0F;
            this.textBox103.Visible = false;
            this.textBox103.Width = 1.357F;
            // 
            // groupCliente
            // 
            this.groupCliente.CanShrink = true;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt2,
            this.textBox3});
            this.groupCliente.DataField = "ClienteNombre";
            this.groupCliente.Height = 0.14F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
            this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
            // 
            // txt1
            // 
            this.txt1.DataField = "ClienteClave";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 1.15F;
            this.txt1.MultiLine = false;
            this.txt1.Name = "txt1";
            this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
            this.txt1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txt1.Text = null;
            this.txt1.Top = 0F;
            this.txt1.Width = 0.54F;
            // 
            // txt2
            // 
            this.txt2.CanGrow = false;
            this.txt2.DataField = "= ClienteNombre.TrimEnd().TrimStart()";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 1.73F;
            this.txt2.MultiLine = false;
            this.txt2.Name = "txt2";
            this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 0F;
            this.txt2.Width = 2.751F;
            // 
            // picture1
            // 
            this.picture1.Height = 0.573F;
            this.picture1.ImageData = ((System.IO.Stream)(resources.GetObject("picture1.ImageData")));
            this.picture1.Left = 0F;
            this.picture1.Name = "picture1";
            this.picture1.Top = 0F;
            this.picture1.Width = 1.884F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.67F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox3.Text = "Cliente:";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.45F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.CanShrink = true;
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalDocumentos,
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.txtVencidoCliente,
            this.textBox13,
            this.textBox24,
            this.textBox1,
            this.textBox2,
            this.textBox7,
            this.textBox44,
            this.txtTotalClienteUnaColumna,
            this.textBox95});
            this.groupFooterCliente.Height = 0.3008333F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // txtTotalDocumentos
            // 
            this.txtTotalDocumentos.CanGrow = false;
            this.txtTotalDocumentos.CanShrink = true;
            this.txtTotalDocumentos.DataField = "Documento";
            this.txtTotalDocumentos.DistinctField = "Documento";
            this.txtTotalDocumentos.Height = 0.14F;
            this.txtTotalDocumentos.Left = 3.237F;
            this.txtTotalDocumentos.MultiLine = false;
            this.txtTotalDocumentos.Name = "txtTotalDocumentos";
            this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
            this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalDocumentos.SummaryGroup = "groupCliente";
            this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentos.Text = null;
            this.txtTotalDocumentos.Top = 0F;
            this.txtTotalDocumentos.Width = 0.4620001F;
            // 
            // txtTotalClienteCliente
            // 
            this.txtTotalClienteCliente.CanShrink = true;
            this.txtTotalClienteCliente.Height = 0.14F;
            this.txtTotalClienteCliente.Left = 0.56F;
            this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
            this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtTotalClienteCliente.Text = "Total Cliente";
            this.txtTotalClienteCliente.Top = 0F;
            this.txtTotalClienteCliente.Width = 1.597F;
            // 
            // txtDoctosCliente
            // 
            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 2.187F;
            this.txtDoctosCliente.MultiLine = false;
            this.txtDoctosCliente.Name = "txtDoctosCliente";
            this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
            this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Comprobantes:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 1.025F;
            // 
            // txtVencidoCliente
            // 
            this.txtVencidoCliente.DataField = "ImporteVencido";
            this.txtVencidoCliente.Height = 0.14F;
            this.txtVencidoCliente.Left = 5.116F;
            this.txtVencidoCliente.MultiLine = false;
            this.txtVencidoCliente.Name = "txtVencidoCliente";
            this.txtVencidoCliente.OutputFormat = resources.GetString("txtVencidoCliente.OutputFormat");
            this.txtVencidoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencidoCliente.SummaryGroup = "groupCliente";
            this.txtVencidoCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoCliente.Text = null;
            this.txtVencidoCliente.Top = 0F;
            this.txtVencidoCliente.Width = 0.862F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Visible = false;
            this.textBox13.Width = 0.5400001F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.320001F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.0439992F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.56F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox1.Text = ".";
            this.textBox1.Top = 0.152F;
            this.textBox1.Width = 7.74F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 8.320001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.152F;
            this.textBox2.Width = 0.0439992F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.152F;
            this.textBox7.Visible = false;
            this.textBox7.Width = 0.5400001F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "PromedioDiasVenc";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 6.018F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Visible = false;
            this.textBox44.Width = 0.3469996F;
            // 
            // txtTotalClienteUnaColumna
            // 
            this.txtTotalClienteUnaColumna.CanGrow = false;
            this.txtTotalClienteUnaColumna.CanShrink = true;
            this.txtTotalClienteUnaColumna.DataField = "ImporteMovimiento";
            this.txtTotalClienteUnaColumna.Height = 0.14F;
            this.txtTotalClienteUnaColumna.Left = 4.501F;
            this.txtTotalClienteUnaColumna.MultiLine = false;
            this.txtTotalClienteUnaColumna.Name = "txtTotalClienteUnaColumna";
            this.txtTotalClienteUnaColumna.OutputFormat = resources.GetString("txtTotalClienteUnaColumna.OutputFormat");
            this.txtTotalClienteUnaColumna.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.txtTotalClienteUnaColumna.SummaryGroup = "groupCliente";
            this.txtTotalClienteUnaColumna.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalClienteUnaColumna.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalClienteUnaColumna.Text = null;
            this.txtTotalClienteUnaColumna.Top = 0F;
            this.txtTotalClienteUnaColumna.Visible = false;
            this.txtTotalClienteUnaColumna.Width = 1.477F;
            // 
            // textBox95
            // 
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 3.739F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox95.Text = null;
            this.textBox95.Top = 0F;
            this.textBox95.Visible = false;
            this.textBox95.Width = 0.7420002F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblPoliza,
            this.lblFecha,
            this.lblSerieFolio,
            this.lblVencimiento,
            this.textBox10,
            this.lblDiasVencido,
            this.textBox20,
            this.picture1});
            this.groupHeader1.Height = 0.775F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblPoliza
            // 
            this.lblPoliza.CanShrink = true;
            this.lblPoliza.Height = 0.14F;
            this.lblPoliza.Left = 1.688F;
            this.lblPoliza.Name = "lblPoliza";
            this.lblPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblPoliza.Text = "Movto";
            this.lblPoliza.Top = 0.6350001F;
            this.lblPoliza.Width = 0.427F;
            // 
            // lblFecha
            // 
            this.lblFecha.CanShrink = true;
            this.lblFecha.Height = 0.14F;
            this.lblFecha.Left = 2.145F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblFecha.Text = "Fecha Factura";
            this.lblFecha.Top = 0.6350001F;
            this.lblFecha.Width = 0.9250002F;
            // 
            // lblSerieFolio
            // 
            this.lblSerieFolio.CanShrink = true;
            this.lblSerieFolio.Height = 0.14F;
            this.lblSerieFolio.Left = 3.697F;
            this.lblSerieFolio.Name = "lblSerieFolio";
            this.lblSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblSerieFolio.Text = "Folio";
            this.lblSerieFolio.Top = 0.6350001F;
            this.lblSerieFolio.Width = 0.7420001F;
            // 
            // lblVencimiento
            // 
            this.lblVencimiento.CanShrink = true;
            this.lblVencimiento.Height = 0.14F;
            this.lblVencimiento.Left = 4.459F;
            this.lblVencimiento.Name = "lblVencimiento";
            this.lblVencimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblVencimiento.Text = "Vencto.";
            this.lblVencimiento.Top = 0.6350001F;
            this.lblVencimiento.Width = 0.5950003F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 5.074F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; text-justify: auto; ddo-char-set: 1";
            this.textBox10.Text = "Saldo";
            this.textBox10.Top = 0.6350001F;
            this.textBox10.Width = 0.8620002F;
            // 
            // lblDiasVencido
            // 
            this.lblDiasVencido.CanShrink = true;
            this.lblDiasVencido.Height = 0.14F;
            this.lblDiasVencido.Left = 5.976F;
            this.lblDiasVencido.Name = "lblDiasVencido";
            this.lblDiasVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblDiasVencido.Text = "Días";
            this.lblDiasVencido.Top = 0.6350001F;
            this.lblDiasVencido.Width = 0.3469997F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.278001F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0.6350001F;
            this.textBox20.Width = 0.04400015F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // rptSaldosDatosEspeciales
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.806167F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSaldos_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptSaldos_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        { }

        /// <summary>
        /// Raised for each record, with i pointing at the row about to be formatted. The cast
        /// requires the DataSource to implement IList&lt;object&gt;.
        /// </summary>
        private void rptSaldos_FetchData(object sender, FetchEventArgs eArgs)
        {
            totalRegistros = ((IList<object>)this.DataSource).Count;
            if (i < totalRegistros)
            {
                var d = (AnalisisSaldoDTO)((IList<object>)this.DataSource)[i];
                // mostrarEmpresa is false when the row belongs to the company passed to the
                // constructor.
                if (IdEmpresa == d.EmpresaId)
                {
                    this.mostrarEmpresa = false;
                }
                else
                {
                    this.mostrarEmpresa = true;
                }
                // When the row has both overdue and pending amounts, ctrl_vencido_10 keeps its
                // current visibility. Otherwise, a zero overdue amount hides it, and a non-zero
                // one shows it except in single-column mode.
                if (d.ImporteVencido > 0 && d.ImporteVencer > 0)
                {
                    this.OcultarMostrarControles(1, true);
                    this.OcultarMostrarControles(2, true);
                }
                else
                {
                    if (d.ImporteVencido == 0)
                    {
                        this.ctrl_vencido_10.Visible = false;
                        this.OcultarMostrarControles(1, false);
                        this.OcultarMostrarControles(2, true);
                    }
                    else if (!_unaSolaColumna)
                    {
                        this.ctrl_vencido_10.Visible = true;
                    }
                    else
                    {
                        this.ctrl_vencido_10.Visible = false;
                    }
                    if (d.ImporteVencer == 0)
                    {
                        this.OcultarMostrarControles(1, true);
                        this.OcultarMostrarControles(2, false);
                    }
                }
            }
            // Advanced even past the last row, so later calls skip the bounds-checked block.
            i++;

        }

        /// <summary>
        /// Decides at report end which grand totals appear, using the text the summary boxes have
        /// already computed.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoCXC _serviciosMovimientoCxc = (IServiciosMovimientoCXC)context.GetObject("ServiciosMovimientoCXC");

            if (this._analisis != null)
            {
                if (this._analisis.Count > 0)
                {
                    if (this._agregarResumen)
                    {
                        IList<ResumenVencimiento> _resumen = _serviciosMovimientoCxc.ObtenerResumenVencimientos(this._analisis);

                        rptResumenVencimientos resumenReporte = new rptResumenVencimientos(true);
                        resumenReporte.DataSource = _resumen;
                    }
                }
            }

            // An empty concatenation means no count and no amounts were produced, and every total
            // on the line is hidden.
            var textoVerificar = string.Format("{0}{1}{2}", this.txtTotalComprobantes.Text, this.txtVencidoGeneral.Text, this.txtVencerGeneral.Text);
            string valorInicial = "";

            //Si no contiene importes no se muestra el total
            label24.Visible = !valorInicial.Equals(textoVerificar);

            textBox123.Visible = !valorInicial.Equals(textoVerificar);
            txtTotalComprobantes.Visible = !valorInicial.Equals(textoVerificar);
            txtVencidoGeneral.Visible = !valorInicial.Equals(textoVerificar);
            txtVencerGeneral.Visible = !valorInicial.Equals(textoVerificar);
            this.txtSaldoGeneral.Visible = !valorInicial.Equals(textoVerificar);

            // The overdue total is first hidden when zero or empty; the pending-total check below
            // can override this choice.
            if (!string.IsNullOrEmpty(txtVencidoGeneral.Text))
            {
                if (decimal.Parse(this.txtVencidoGeneral.Text) == 0)
                {
                    txtVencidoGeneral.Visible = false;
                }
                else
                {
                    txtVencidoGeneral.Visible = true;
                }
            }
            else
            {
                txtVencidoGeneral.Visible = false;
            }

            // Worked case: with overdue 0.00 and pending 1,250.00, the check above hides the
            // overdue box and this block shows both again. With pending 0.00, both boxes are
            // hidden whatever the overdue value.
            if (textoVerificar != valorInicial)
            {
                if (!string.IsNullOrEmpty(txtVencerGeneral.Text))
                {
                    if (decimal.Parse(this.txtVencerGeneral.Text) == 0)
                    {
                        txtVencerGeneral.Visible = false;
                        this.txtVencidoGeneral.Visible = false;
                    }
                    else
                    {
                        txtVencerGeneral.Visible = true;
                        this.txtVencidoGeneral.Visible = true;
                    }
                }
                else
                {
                    txtVencidoGeneral.Visible = false;
                    this.txtVencerGeneral.Visible = false;
                }
            }
            else
            {
                this.txtVencidoGeneral.Visible = false;
                this.txtVencerGeneral.Visible = false;
            }
            var b = "";   
            if (textoVerificar.Equals(b) && _empSuc == true)
            {
                this.label24.Visible = false;
                this.textBox123.Visible = false;
                this.txtTotalComprobantes.Visible = false;
                this.txtSaldoGeneral.Visible = false;
                this.txtVencidoGeneral.Visible = false;
                this.txtVencerGeneral.Visible = false;
            }
            
            // Average days overdue is total days divided by counted documents: 90 days over 3
            // documents prints 30. Zero days leaves the box blank.
            if (_diasVencidoGen != 0)
            {
                textBox48.Text = (decimal.Parse(_diasVencidoGen.ToString()) / decimal.Parse(_conVencidosGen.ToString())).ToString("#,###.##");
            }
            else
            {
                textBox48.Text = "";
            }
            // The general accumulators are cleared after the average is written.
            _conVencidosGen = 0;
            _diasVencidoGen = 0;

            _conPorVencerGen = 0;
            _diasPorVencerGen = 0;

            // Single-column mode always ends with both split totals hidden, whatever the checks
            // above decided.
            if (_unaSolaColumna)
            {
                txtVencidoGeneral.Visible = false;
                txtVencerGeneral.Visible = false;
            }

        }

        private void groupEmpresa_Format(object sender, EventArgs e)
        {

        }

        private void groupSucursal_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs for each client header. Names longer than 45 characters are cut to their first 44,
        /// so a 50-character name prints 44 characters and a 45-character name prints whole.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
        {
            this.txt2.CanGrow = _mostrarCondicionesCredito;
            this.txt2.WordWrap = _mostrarCondicionesCredito;
            if (this.txt2.Text.Length > 45)
            {
                this.txt2.Text = this.txt2.Text.Substring(0, 44);
            }
            // Without totals, the header font becomes 8 pt regular, replacing the 7.5 pt set in
            // the constructor.
            if (!_totales)
            {
                this.txt1.Font = new System.Drawing.Font("Arial", 8f, FontStyle.Regular);
                this.txt2.Font = new System.Drawing.Font("Arial", 8f, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Hides every detail row when totals are off.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            this.detail.Visible = _totales;
            // The first column's text is read as an integer code and turned into a label: 2 gives
            // USD, 3 gives EUR, and 1 or any other value gives MNX. Empty text counts as 0, and
            // non-numeric text makes int.Parse throw.
            var moneda1 = string.IsNullOrEmpty(ctrl_vencido_5.Text) ? 0 : int.Parse(ctrl_vencido_5.Text);
            if (moneda1 == 1)
            {
                this.ctrl_vencido_5.Text = "MNX";
            }
            else if (moneda1 == 2)
            {
                this.ctrl_vencido_5.Text = "USD";
            }
            else if (moneda1 == 3)
            {
                this.ctrl_vencido_5.Text = "EUR";
            }
            else
            {
                this.ctrl_vencido_5.Text = "MNX";
            }
        }

        /// <summary>
        /// txtTotalDocumentos holds the formatted count of distinct documents for the client.
        /// Thousands separators are stripped before conversion, so 1,234 becomes 1234.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTotalDocumentos.Text) )
            {
                // A client with exactly one document, when totals are on, keeps the footer but
                // blanks its label, caption, count and overdue text, so no subtotal text prints
                // for it.
                if (Convert.ToInt32(txtTotalDocumentos.Text.Replace(",", "")) == 1 && this._totales)
                {
                    if (_totales)
                    {
                        groupFooterCliente.Visible = true;
                    }
                    txtTotalClienteCliente.Text = "";
                    txtDoctosCliente.Text = "";
                    txtTotalDocumentos.Text = "";
                    txtVencidoCliente.Text = "";

                }
                else if (Convert.ToInt32(txtTotalDocumentos.Text.Replace(",", "")) > 1)
                {
                    // More than one document restores the captions; the label reads Total
                    // Proveedor when Tipo is 2 and Total Cliente otherwise.
                    txtDoctosCliente.Text = "Comprobantes:";
                    if (this.Tipo == 2)
                    {
                        txtTotalClienteCliente.Text = "Total Proveedor";
                    }
                    else
                    {
                        txtTotalClienteCliente.Text = "Total Cliente";
                    }

                    if (_totales)
                    {
                        groupFooterCliente.Visible = true;
                    }
                }
            }

            // The overdue subtotal is hidden when empty or zero, including text blanked above for
            // single-document clients. A non-zero value shows it, except in single-column mode.
            if (!string.IsNullOrEmpty(txtVencidoCliente.Text))
            {
                if (decimal.Parse(this.txtVencidoCliente.Text) == 0)
                {
                    txtVencidoCliente.Visible = false;
                }
                else
                {
                    
                    if (!_unaSolaColumna)
                    {
                        txtVencidoCliente.Visible = true;
                    }
                }
            }
            else
            {
                txtVencidoCliente.Visible = false;
            }          
        }

        private void OcultarMostrarControles(int tipo, bool mostrar)
        {
            string text = string.Empty;
            if (tipo.Equals(1))
            {
                text = "ctrl_vencido_";
            }
            else if (tipo.Equals(2))
            {
                text = "ctrl_vencer_";
            }
        }

        private void groupFooterTipoGrupo_Format(object sender, EventArgs e)
        {
            var texto = string.Format("{0}", this.txtVencidoCliente.Text);
        }

        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
        }

        private void rptSaldos_DataInitialize(object sender, EventArgs e)
        {
        }

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        { }

        private void groupFooterConsignado_Format(object sender, EventArgs e)
        {

        }

        private void groupCuenta_Format(object sender, EventArgs e)
        {

        }

        private void groupGrupo_Format(object sender, EventArgs e)
        {
            
        }

        private void groupVendedor_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        { }

        private void groupFooterGrupo_Format(object sender, EventArgs e)
        { }

        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {

        }

    }
}
