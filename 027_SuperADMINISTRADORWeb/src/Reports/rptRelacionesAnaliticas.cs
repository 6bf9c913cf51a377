/*
 * Renders an ActiveReports ledger of RelacionAnaliticaCliente rows, nested by company, branch,
 * account and client, with one detail line per document and running previous balance, charges and
 * credits. The constructor splits a pipe-delimited parameter string that picks the content mode
 * and which grouping keys apply. Designer-bound summary boxes then produce subtotals per group and
 * grand totals. The Format and BeforePrint handlers derive each current balance as previous plus
 * charges minus credits, hide client lines that are all zero, and hide a footer whose totals text
 * matches the level nested inside it. Branch and account balances are instead recomputed with LINQ
 * over the DataSource, which is cached in _relaciones on first use and filtered by key values read
 * from bound text boxes.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptRelacionesAnaliticas.
    /// </summary>
    public class rptRelacionesAnaliticas : ActiveReport
    {
        private PageHeader pageHeader;
        private Detail detalle;
        private PageFooter pageFooter;
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupCuenta;
        private GroupFooter groupFooterCuenta;
        private GroupHeader groupCliente;
        private GroupFooter groupFooterCliente;
        private TextBox txtHeaderEmpresa;
        private TextBox txtEmpresa;
        private TextBox t1;
        private TextBox t2;
        private TextBox t3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox txtCta;
        private TextBox txtSuc;
        private TextBox txtEmp;
        private TextBox txtNombreCliente;
        private TextBox txtSaldoAnterior;
        private TextBox txtCargos;
        private TextBox txtAbonos;
        private TextBox txtSaldoActual;
        private TextBox textBox12;
        private TextBox txtSaldoAnteriorCuenta;
        private TextBox txtCargosCuenta;
        private TextBox txtAbonosCuenta;
        private TextBox txtSaldoActualCuenta;
        private TextBox textBox17;
        private TextBox txtSaldoAnteriorSucursal;
        private TextBox txtCargosSucursal;
        private TextBox txtAbonosSucursal;
        private TextBox txtSaldoActualSucursal;
        private TextBox lblTotalGeneral;
        private TextBox txtSaldoAnteriorGeneral;
        private TextBox txtCargosGeneral;
        private TextBox txtAbonosGeneral;
        private TextBox txtSaldoActualGeneral;
        private TextBox textBox26;
        private TextBox txtCargosEmpresa;
        private TextBox txtAbonosEmpresa;
        private TextBox txtSaldoActualEmpresa;
        private TextBox txtConcepto;
        private TextBox txtCargoFactura;
        private TextBox txtAbonoFactura;
        private TextBox txtFactura;
        private TextBox txtFechaEmision;
        private TextBox txtClaveCliente;
        private TextBox textBox11;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox18;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private Line line4;
        private Line line5;
        private Line line6;
        private Line line7;
        private Line linSubDoc;
        private Line line1;
        private Line line2;
        private Line line3;
        private Line line12;
        private Line line13;
        private Line line14;
        private Line line15;
        private Line line8;
        private Line line9;
        private Line line10;
        private Line line11;
        private TextBox textBox3;
        private TextBox textBox19;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox20;
        private TextBox textBox31;
        private TextBox textBox30;
        private TextBox textBox22;
        private TextBox textBox21;
        private TextBox txtSaldoAnteriorEmpresa;
        private Line line16;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox32;
        private TextBox textBox33;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox txtSaldoAnteriorDetalle;
        private TextBox textBox36;
        private TextBox textBox29;
        private TextBox textBox38;
        private TextBox textBox37;
        private TextBox t4;
        private TextBox t5;
        private TextBox t6;
        private TextBox t7;
        private TextBox t8;
        private TextBox textBox40;
        private TextBox textBox39;
        private TextBox textBox41;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox textBox42;
        private TextBox textBox46;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox49;
        private TextBox textBox50;

        /// <summary>
        /// Raw parameter string. The constructor parses it, and groupEtiquetas_Format and
        /// HabilitarDeshabilitar split it again on every call.
        /// </summary>
        private string _extraParams = string.Empty;
        /// <summary>
        /// Set from field 1 in HabilitarDeshabilitar.
        /// </summary>
        private Boolean _saltoHojaCuenta = false;
        /// <summary>
        /// Set from field 2 in HabilitarDeshabilitar. When true, the company and label footer
        /// Format handlers set NewPage.After on the footer one level inside them.
        /// </summary>
        private Boolean _saltoHojaEmpresaSucursal = false;
        /// <summary>
        /// Filled lazily from DataSource by the first branch, page or account handler that runs.
        /// The cast throws InvalidCastException unless the data source implements
        /// IList&lt;RelacionAnaliticaCliente&gt;.
        /// </summary>
        private IList<RelacionAnaliticaCliente> _relaciones = null;

        /// <summary>
        /// Parsed once from field 0 in the constructor. Only detalle_Format and
        /// groupCliente_Format_1 read it; the other handlers parse field 0 again.
        /// </summary>
        private Int32 tipoContenido = 0; //0 Error, 1 Normal, 2 Condensado, 3 Totalizado

        /// <summary>
        /// Leaves _extraParams empty. The handlers that split and parse it expect the
        /// pipe-delimited form that the other constructor receives.
        /// </summary>
        public rptRelacionesAnaliticas()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Needs at least five pipe-separated fields, or the indexing below throws
        /// IndexOutOfRangeException. For "1|false|true|1|1" the report uses mode 1, no page breaks,
        /// and company and branch grouping.
        /// </summary>
        public rptRelacionesAnaliticas(string extraParams)
        {

            _extraParams = extraParams;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            var lstParams = _extraParams.Split('|');

            // int.Parse throws FormatException if field 0 is not an integer.
            tipoContenido = int.Parse(lstParams[0]);

            // Field 4 equal to "2" groups clients by name instead of the designer default
            // ClienteClave.
            if (lstParams[4] == "2")
            {
                this.groupCliente.DataField = "ClienteNombre";

            }

            // Field 3 equal to "2" removes the company and branch levels. Their DataField is
            // cleared so they no longer break groups, and their headers and footers are hidden.
            // Any other value sets the two keys explicitly.
            if (_extraParams.Split('|')[3].ToString() == "2")
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                groupFooterEmpresa.Visible = false;
                groupFooterSucursal.Visible = false;
            }
            else
            {
                this.groupEmpresa.DataField = "EmpresaClave";
                this.groupSucursal.DataField = "SucursalClave";
            }


            // Mode 3 shows totals only. The branch header's summary boxes t4–t7 become visible at
            // regular weight. The account and client headers, the detail, the account footer and
            // the general footer collapse to zero height, leaving branch lines and their footers.
            if (_extraParams.Split('|')[0].ToString() == "3")
            {
                t1.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
                t2.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
                t3.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
                t4.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
                t5.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
                t6.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
                t7.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
                t4.Visible = true;
                t5.Visible = true;
                t6.Visible = true;
                t7.Visible = true;
                groupCuenta.Height = 0;
                groupCliente.Height = 0;
                detalle.Height = 0;
                groupFooterCuenta.Height = 0;
                groupFooterEtiquetas.Height = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        /// <summary>
        /// The order of Sections.Add sets the nesting: labels, company, branch, account, client,
        /// detail, then the footers in reverse. Each SubTotal box sums its DataField over the group
        /// named in SummaryGroup, and the label footer holds GrandTotal boxes. The current-balance
        /// boxes at general, branch and account level have no DataField, so only the handlers below
        /// give them a value.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionesAnaliticas));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtCargoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaEmision = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorDetalle = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.line13 = new DataDynamics.ActiveReports.Line();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.line15 = new DataDynamics.ActiveReports.Line();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.line16 = new DataDynamics.ActiveReports.Line();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.t1 = new DataDynamics.ActiveReports.TextBox();
            this.t2 = new DataDynamics.ActiveReports.TextBox();
            this.t3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.t4 = new DataDynamics.ActiveReports.TextBox();
            this.t5 = new DataDynamics.ActiveReports.TextBox();
            this.t6 = new DataDynamics.ActiveReports.TextBox();
            this.t7 = new DataDynamics.ActiveReports.TextBox();
            this.t8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualSucursal = new DataDynamics.ActiveReports.TextBox();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
            this.linSubDoc = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCta = new DataDynamics.ActiveReports.TextBox();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0.07291666F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detalle
            // 
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0F;
            this.detalle.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtConcepto,
            this.txtCargoFactura,
            this.txtAbonoFactura,
            this.txtFactura,
            this.txtFechaEmision,
            this.textBox20,
            this.textBox32,
            this.txtSaldoAnteriorDetalle,
            this.textBox36,
            this.textBox38,
            this.textBox40});
            this.detalle.Height = 0.1408333F;
            this.detalle.Name = "detalle";
            this.detalle.Format += new System.EventHandler(this.detalle_Format);
            // 
            // txtConcepto
            // 
            this.txtConcepto.CanGrow = false;
            this.txtConcepto.DataField = "FormaPago";
            this.txtConcepto.Height = 0.14F;
            this.txtConcepto.Left = 0.04F;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; vertical-align: top; ddo-char-set: 1";
            this.txtConcepto.Text = null;
            this.txtConcepto.Top = 0F;
            this.txtConcepto.Width = 0.807F;
            // 
            // txtCargoFactura
            // 
            this.txtCargoFactura.CanGrow = false;
            this.txtCargoFactura.DataField = "ImporteCargo";
            this.txtCargoFactura.Height = 0.14F;
            this.txtCargoFactura.Left = 5.335F;
            this.txtCargoFactura.Name = "txtCargoFactura";
            this.txtCargoFactura.OutputFormat = resources.GetString("txtCargoFactura.OutputFormat");
            this.txtCargoFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargoFactura.Text = null;
            this.txtCargoFactura.Top = 1.490116E-08F;
            this.txtCargoFactura.Width = 1.017F;
            // 
            // txtAbonoFactura
            // 
            this.txtAbonoFactura.CanGrow = false;
            this.txtAbonoFactura.DataField = "ImporteAbono";
            this.txtAbonoFactura.Height = 0.14F;
            this.txtAbonoFactura.Left = 6.392F;
            this.txtAbonoFactura.Name = "txtAbonoFactura";
            this.txtAbonoFactura.OutputFormat = resources.GetString("txtAbonoFactura.OutputFormat");
            this.txtAbonoFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbonoFactura.Text = null;
            this.txtAbonoFactura.Top = 3.72529E-09F;
            this.txtAbonoFactura.Width = 0.997F;
            // 
            // txtFactura
            // 
            this.txtFactura.CanGrow = false;
            this.txtFactura.DataField = "= DocuSerie + DocuNumero";
            this.txtFactura.Height = 0.14F;
            this.txtFactura.Left = 1.545F;
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtFactura.Text = null;
            this.txtFactura.Top = 0F;
            this.txtFactura.Width = 0.844F;
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.CanGrow = false;
            this.txtFechaEmision.DataField = "FechaEmision";
            this.txtFechaEmision.Height = 0.14F;
            this.txtFechaEmision.Left = 0.877F;
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.OutputFormat = resources.GetString("txtFechaEmision.OutputFormat");
            this.txtFechaEmision.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtFechaEmision.Text = null;
            this.txtFechaEmision.Top = 0F;
            this.txtFechaEmision.Width = 0.6480003F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.375999F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.08599854F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 7.436F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 3.72529E-09F;
            this.textBox32.Width = 0.92F;
            // 
            // txtSaldoAnteriorDetalle
            // 
            this.txtSaldoAnteriorDetalle.CanGrow = false;
            this.txtSaldoAnteriorDetalle.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorDetalle.Height = 0.14F;
            this.txtSaldoAnteriorDetalle.Left = 4.285F;
            this.txtSaldoAnteriorDetalle.Name = "txtSaldoAnteriorDetalle";
            this.txtSaldoAnteriorDetalle.OutputFormat = resources.GetString("txtSaldoAnteriorDetalle.OutputFormat");
            this.txtSaldoAnteriorDetalle.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorDetalle.Text = null;
            this.txtSaldoAnteriorDetalle.Top = 0F;
            this.txtSaldoAnteriorDetalle.Width = 1.02F;
            // 
            // textBox36
            // 
            this.textBox36.CanGrow = false;
            this.textBox36.DataField = "SerieFolioOrigina";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 2.409F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.748F;
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.DataField = "SerieFolioAfecta";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 3.229F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.7069998F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "Dias";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 3.977F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.2659998F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox3,
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox29,
            this.textBox37,
            this.textBox39,
            this.textBox41,
            this.textBox42,
            this.textBox46,
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox50});
            this.groupEtiquetas.Height = 0.4910833F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0.02F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Emp";
            this.textBox11.Top = 0.13F;
            this.textBox11.Width = 0.262F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 0.302F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Suc";
            this.textBox13.Top = 0.13F;
            this.textBox13.Width = 0.239F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 0.561F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta";
            this.textBox14.Top = 0.13F;
            this.textBox14.Width = 0.39F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 0.971F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Cliente";
            this.textBox15.Top = 0.13F;
            this.textBox15.Width = 0.583F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.15F;
            this.textBox16.Left = 4.285F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Saldo Anterior";
            this.textBox16.Top = 0.13F;
            this.textBox16.Width = 1.02F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.15F;
            this.textBox18.Left = 5.335F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Cargos";
            this.textBox18.Top = 0.13F;
            this.textBox18.Width = 1.017F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.15F;
            this.textBox23.Left = 7.436001F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Saldo Actual";
            this.textBox23.Top = 0.13F;
            this.textBox23.Width = 0.92F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 6.392001F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Abonos";
            this.textBox24.Top = 0.13F;
            this.textBox24.Width = 0.997F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 1.574F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = "Nombre";
            this.textBox25.Top = 0.13F;
            this.textBox25.Width = 0.8150003F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 8.376F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = ".";
            this.textBox3.Top = 0.13F;
            this.textBox3.Width = 0.08599997F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.16F;
            this.textBox33.Left = 1.545F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox33.Text = "SerieFolio";
            this.textBox33.Top = 0.29F;
            this.textBox33.Width = 0.8440001F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.16F;
            this.textBox34.Left = 0.9710002F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = "Fecha";
            this.textBox34.Top = 0.29F;
            this.textBox34.Width = 0.554F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.Height = 0.16F;
            this.textBox35.Left = 0.04F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox35.Text = "Concepto";
            this.textBox35.Top = 0.29F;
            this.textBox35.Width = 0.911F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.16F;
            this.textBox29.Left = 2.409F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = "Origina";
            this.textBox29.Top = 0.29F;
            this.textBox29.Width = 0.7789997F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.16F;
            this.textBox37.Left = 3.208F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = "Afecta";
            this.textBox37.Top = 0.29F;
            this.textBox37.Width = 0.7079999F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.16F;
            this.textBox39.Left = 3.977F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox39.Text = "Días";
            this.textBox39.Top = 0.29F;
            this.textBox39.Width = 0.2659998F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.Height = 0.15F;
            this.textBox41.Left = 2.409F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0.13F;
            this.textBox41.Width = 1.507F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanGrow = false;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.line12,
            this.line13,
            this.line14,
            this.line15,
            this.textBox31,
            this.textBox1});
            this.groupFooterEtiquetas.Height = 0.192F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            this.groupFooterEtiquetas.BeforePrint += new System.EventHandler(this.groupFooterEtiquetas_BeforePrint);
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 1.574F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0.04F;
            this.lblTotalGeneral.Width = 2.669F;
            // 
            // txtSaldoAnteriorGeneral
            // 
            this.txtSaldoAnteriorGeneral.CanShrink = true;
            this.txtSaldoAnteriorGeneral.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorGeneral.Height = 0.14F;
            this.txtSaldoAnteriorGeneral.Left = 4.285F;
            this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
            this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
            this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoAnteriorGeneral.Text = null;
            this.txtSaldoAnteriorGeneral.Top = 0.04F;
            this.txtSaldoAnteriorGeneral.Width = 1.02F;
            // 
            // txtCargosGeneral
            // 
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteCargo";
            this.txtCargosGeneral.Height = 0.14F;
            this.txtCargosGeneral.Left = 5.335001F;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0.04000002F;
            this.txtCargosGeneral.Width = 1.017F;
            // 
            // txtAbonosGeneral
            // 
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteAbono";
            this.txtAbonosGeneral.Height = 0.14F;
            this.txtAbonosGeneral.Left = 6.392001F;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0.04000001F;
            this.txtAbonosGeneral.Width = 0.997F;
            // 
            // txtSaldoActualGeneral
            // 
            this.txtSaldoActualGeneral.CanShrink = true;
            this.txtSaldoActualGeneral.Height = 0.14F;
            this.txtSaldoActualGeneral.Left = 7.436001F;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0.04000001F;
            this.txtSaldoActualGeneral.Width = 0.92F;
            // 
            // line12
            // 
            this.line12.Height = 0F;
            this.line12.Left = 4.285F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.02F;
            this.line12.Width = 1.02F;
            this.line12.X1 = 4.285F;
            this.line12.X2 = 5.305F;
            this.line12.Y1 = 0.02F;
            this.line12.Y2 = 0.02F;
            // 
            // line13
            // 
            this.line13.Height = 0F;
            this.line13.Left = 5.332F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0.02F;
            this.line13.Width = 1.02F;
            this.line13.X1 = 5.332F;
            this.line13.X2 = 6.352F;
            this.line13.Y1 = 0.02F;
            this.line13.Y2 = 0.02F;
            // 
            // line14
            // 
            this.line14.Height = 0F;
            this.line14.Left = 6.392F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0.02F;
            this.line14.Width = 1.007F;
            this.line14.X1 = 6.392F;
            this.line14.X2 = 7.399F;
            this.line14.Y1 = 0.02F;
            this.line14.Y2 = 0.02F;
            // 
            // line15
            // 
            this.line15.Height = 0F;
            this.line15.Left = 7.436F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 0.02F;
            this.line15.Width = 0.9200001F;
            this.line15.X1 = 7.436F;
            this.line15.X2 = 8.356F;
            this.line15.Y1 = 0.02F;
            this.line15.Y2 = 0.02F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.375999F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0.04000001F;
            this.textBox31.Width = 0.08599949F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox1.Text = "Total Cuenta";
            this.textBox1.Top = 0.04F;
            this.textBox1.Width = 1.534F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox19});
            this.groupEmpresa.Height = 0.15F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0.02F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.262F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "Empresa.Nombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.302F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 8.044001F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.376F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.08599949F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.CanGrow = false;
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtCargosEmpresa,
            this.txtAbonosEmpresa,
            this.txtSaldoActualEmpresa,
            this.line8,
            this.line9,
            this.line10,
            this.line11,
            this.textBox30,
            this.txtSaldoAnteriorEmpresa,
            this.line16,
            this.textBox2});
            this.groupFooterEmpresa.Height = 0.197F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 1.574F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "Total Empresa";
            this.textBox26.Top = 0.04F;
            this.textBox26.Width = 2.669F;
            // 
            // txtCargosEmpresa
            // 
            this.txtCargosEmpresa.CanShrink = true;
            this.txtCargosEmpresa.DataField = "ImporteCargo";
            this.txtCargosEmpresa.Height = 0.14F;
            this.txtCargosEmpresa.Left = 5.335F;
            this.txtCargosEmpresa.Name = "txtCargosEmpresa";
            this.txtCargosEmpresa.OutputFormat = resources.GetString("txtCargosEmpresa.OutputFormat");
            this.txtCargosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtCargosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosEmpresa.Text = null;
            this.txtCargosEmpresa.Top = 0.04F;
            this.txtCargosEmpresa.Width = 1.017F;
            // 
            // txtAbonosEmpresa
            // 
            this.txtAbonosEmpresa.CanShrink = true;
            this.txtAbonosEmpresa.DataField = "ImporteAbono";
            this.txtAbonosEmpresa.Height = 0.14F;
            this.txtAbonosEmpresa.Left = 6.392F;
            this.txtAbonosEmpresa.Name = "txtAbonosEmpresa";
            this.txtAbonosEmpresa.OutputFormat = resources.GetString("txtAbonosEmpresa.OutputFormat");
            this.txtAbonosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtAbonosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosEmpresa.Text = null;
            this.txtAbonosEmpresa.Top = 0.03999999F;
            this.txtAbonosEmpresa.Width = 0.997F;
            // 
            // txtSaldoActualEmpresa
            // 
            this.txtSaldoActualEmpresa.CanShrink = true;
            this.txtSaldoActualEmpresa.Height = 0.14F;
            this.txtSaldoActualEmpresa.Left = 7.436F;
            this.txtSaldoActualEmpresa.Name = "txtSaldoActualEmpresa";
            this.txtSaldoActualEmpresa.OutputFormat = resources.GetString("txtSaldoActualEmpresa.OutputFormat");
            this.txtSaldoActualEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualEmpresa.SummaryGroup = "groupEmpresa";
            this.txtSaldoActualEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualEmpresa.Text = null;
            this.txtSaldoActualEmpresa.Top = 0.03999999F;
            this.txtSaldoActualEmpresa.Width = 0.92F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 4.315F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.04000001F;
            this.line8.Width = 1.017019F;
            this.line8.X1 = 4.315F;
            this.line8.X2 = 5.332019F;
            this.line8.Y1 = 0.04000001F;
            this.line8.Y2 = 0.04000001F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 5.355001F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.02F;
            this.line9.Width = 1.017018F;
            this.line9.X1 = 5.355001F;
            this.line9.X2 = 6.372019F;
            this.line9.Y1 = 0.02F;
            this.line9.Y2 = 0.02F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 6.402001F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.02F;
            this.line10.Width = 0.9970202F;
            this.line10.X1 = 6.402001F;
            this.line10.X2 = 7.399021F;
            this.line10.Y1 = 0.02F;
            this.line10.Y2 = 0.02F;
            // 
            // line11
            // 
            this.line11.Height = 0F;
            this.line11.Left = 7.436F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.02F;
            this.line11.Width = 0.9100065F;
            this.line11.X1 = 7.436F;
            this.line11.X2 = 8.346006F;
            this.line11.Y1 = 0.02F;
            this.line11.Y2 = 0.02F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 8.375999F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox30.Text = ".";
            this.textBox30.Top = 0.04F;
            this.textBox30.Width = 0.08599949F;
            // 
            // txtSaldoAnteriorEmpresa
            // 
            this.txtSaldoAnteriorEmpresa.CanShrink = true;
            this.txtSaldoAnteriorEmpresa.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorEmpresa.Height = 0.14F;
            this.txtSaldoAnteriorEmpresa.Left = 4.285F;
            this.txtSaldoAnteriorEmpresa.Name = "txtSaldoAnteriorEmpresa";
            this.txtSaldoAnteriorEmpresa.OutputFormat = resources.GetString("txtSaldoAnteriorEmpresa.OutputFormat");
            this.txtSaldoAnteriorEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorEmpresa.SummaryGroup = "groupEmpresa";
            this.txtSaldoAnteriorEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorEmpresa.Text = null;
            this.txtSaldoAnteriorEmpresa.Top = 0.03999999F;
            this.txtSaldoAnteriorEmpresa.Width = 1.02F;
            // 
            // line16
            // 
            this.line16.Height = 0F;
            this.line16.Left = 4.315001F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 0.02200001F;
            this.line16.Width = 1.017017F;
            this.line16.X1 = 4.315001F;
            this.line16.X2 = 5.332018F;
            this.line16.Y1 = 0.02200001F;
            this.line16.Y2 = 0.02200001F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.02F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox2.Text = "Total Cuenta";
            this.textBox2.Top = 0.04F;
            this.textBox2.Width = 1.534F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.t1,
            this.t2,
            this.t3,
            this.textBox8,
            this.t4,
            this.t5,
            this.t6,
            this.t7,
            this.t8});
            this.groupSucursal.Height = 0.15F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
            this.groupSucursal.BeforePrint += new System.EventHandler(this.groupSucursal_BeforePrint);
            // 
            // t1
            // 
            this.t1.DataField = "EmpresaClave";
            this.t1.Height = 0.14F;
            this.t1.Left = 0.02F;
            this.t1.MultiLine = false;
            this.t1.Name = "t1";
            this.t1.OutputFormat = resources.GetString("t1.OutputFormat");
            this.t1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.t1.Text = null;
            this.t1.Top = 0F;
            this.t1.Width = 0.262F;
            // 
            // t2
            // 
            this.t2.DataField = "SucursalClave";
            this.t2.Height = 0.14F;
            this.t2.Left = 0.302F;
            this.t2.Name = "t2";
            this.t2.OutputFormat = resources.GetString("t2.OutputFormat");
            this.t2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.t2.Text = null;
            this.t2.Top = 0F;
            this.t2.Width = 0.239F;
            // 
            // t3
            // 
            this.t3.DataField = "Sucursal.Nombre";
            this.t3.Height = 0.14F;
            this.t3.Left = 0.561F;
            this.t3.Name = "t3";
            this.t3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.t3.Text = null;
            this.t3.Top = 0F;
            this.t3.Width = 3.682F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 8.376F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = ".";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.08599949F;
            // 
            // t4
            // 
            this.t4.CanShrink = true;
            this.t4.DataField = "SaldoAnterior";
            this.t4.Height = 0.14F;
            this.t4.Left = 4.285F;
            this.t4.Name = "t4";
            this.t4.OutputFormat = resources.GetString("t4.OutputFormat");
            this.t4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.t4.SummaryGroup = "groupSucursal";
            this.t4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.t4.Text = null;
            this.t4.Top = 0F;
            this.t4.Visible = false;
            this.t4.Width = 1.02F;
            // 
            // t5
            // 
            this.t5.CanShrink = true;
            this.t5.DataField = "ImporteCargo";
            this.t5.Height = 0.14F;
            this.t5.Left = 5.335002F;
            this.t5.Name = "t5";
            this.t5.OutputFormat = resources.GetString("t5.OutputFormat");
            this.t5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.t5.SummaryGroup = "groupSucursal";
            this.t5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.t5.Text = null;
            this.t5.Top = 1.490116E-08F;
            this.t5.Visible = false;
            this.t5.Width = 1.017F;
            // 
            // t6
            // 
            this.t6.CanShrink = true;
            this.t6.DataField = "ImporteAbono";
            this.t6.Height = 0.14F;
            this.t6.Left = 6.392003F;
            this.t6.Name = "t6";
            this.t6.OutputFormat = resources.GetString("t6.OutputFormat");
            this.t6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.t6.SummaryGroup = "groupSucursal";
            this.t6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.t6.Text = null;
            this.t6.Top = 3.72529E-09F;
            this.t6.Visible = false;
            this.t6.Width = 0.997F;
            // 
            // t7
            // 
            this.t7.CanShrink = true;
            this.t7.Height = 0.14F;
            this.t7.Left = 7.436003F;
            this.t7.Name = "t7";
            this.t7.OutputFormat = resources.GetString("t7.OutputFormat");
            this.t7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.t7.Text = null;
            this.t7.Top = 3.72529E-09F;
            this.t7.Visible = false;
            this.t7.Width = 0.92F;
            // 
            // t8
            // 
            this.t8.CanGrow = false;
            this.t8.DataField = "CuentaClave";
            this.t8.Height = 0.14F;
            this.t8.Left = 8.555001F;
            this.t8.Name = "t8";
            this.t8.OutputFormat = resources.GetString("t8.OutputFormat");
            this.t8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.t8.Text = null;
            this.t8.Top = 0F;
            this.t8.Width = 0.0569998F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.CanGrow = false;
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtSaldoAnteriorSucursal,
            this.txtCargosSucursal,
            this.txtAbonosSucursal,
            this.txtSaldoActualSucursal,
            this.line4,
            this.line5,
            this.line6,
            this.line7,
            this.textBox22,
            this.textBox27});
            this.groupFooterSucursal.Height = 0.187F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 1.574F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox17.Text = "Total Sucursal";
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 2.669F;
            // 
            // txtSaldoAnteriorSucursal
            // 
            this.txtSaldoAnteriorSucursal.CanShrink = true;
            this.txtSaldoAnteriorSucursal.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorSucursal.Height = 0.14F;
            this.txtSaldoAnteriorSucursal.Left = 4.285F;
            this.txtSaldoAnteriorSucursal.Name = "txtSaldoAnteriorSucursal";
            this.txtSaldoAnteriorSucursal.OutputFormat = resources.GetString("txtSaldoAnteriorSucursal.OutputFormat");
            this.txtSaldoAnteriorSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorSucursal.SummaryGroup = "groupSucursal";
            this.txtSaldoAnteriorSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorSucursal.Text = null;
            this.txtSaldoAnteriorSucursal.Top = 0.04F;
            this.txtSaldoAnteriorSucursal.Width = 1.02F;
            // 
            // txtCargosSucursal
            // 
            this.txtCargosSucursal.CanShrink = true;
            this.txtCargosSucursal.DataField = "ImporteCargo";
            this.txtCargosSucursal.Height = 0.14F;
            this.txtCargosSucursal.Left = 5.335001F;
            this.txtCargosSucursal.Name = "txtCargosSucursal";
            this.txtCargosSucursal.OutputFormat = resources.GetString("txtCargosSucursal.OutputFormat");
            this.txtCargosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosSucursal.SummaryGroup = "groupSucursal";
            this.txtCargosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosSucursal.Text = null;
            this.txtCargosSucursal.Top = 0.04000002F;
            this.txtCargosSucursal.Width = 1.017F;
            // 
            // txtAbonosSucursal
            // 
            this.txtAbonosSucursal.CanShrink = true;
            this.txtAbonosSucursal.DataField = "ImporteAbono";
            this.txtAbonosSucursal.Height = 0.14F;
            this.txtAbonosSucursal.Left = 6.392001F;
            this.txtAbonosSucursal.Name = "txtAbonosSucursal";
            this.txtAbonosSucursal.OutputFormat = resources.GetString("txtAbonosSucursal.OutputFormat");
            this.txtAbonosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosSucursal.SummaryGroup = "groupSucursal";
            this.txtAbonosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosSucursal.Text = null;
            this.txtAbonosSucursal.Top = 0.04000001F;
            this.txtAbonosSucursal.Width = 0.997F;
            // 
            // txtSaldoActualSucursal
            // 
            this.txtSaldoActualSucursal.CanShrink = true;
            this.txtSaldoActualSucursal.Height = 0.14F;
            this.txtSaldoActualSucursal.Left = 7.436002F;
            this.txtSaldoActualSucursal.Name = "txtSaldoActualSucursal";
            this.txtSaldoActualSucursal.OutputFormat = resources.GetString("txtSaldoActualSucursal.OutputFormat");
            this.txtSaldoActualSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualSucursal.SummaryGroup = "groupSucursal";
            this.txtSaldoActualSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualSucursal.Text = null;
            this.txtSaldoActualSucursal.Top = 0.04000001F;
            this.txtSaldoActualSucursal.Width = 0.92F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 7.436001F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.02F;
            this.line4.Width = 0.9100056F;
            this.line4.X1 = 7.436001F;
            this.line4.X2 = 8.346006F;
            this.line4.Y1 = 0.02F;
            this.line4.Y2 = 0.02F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 6.402F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.02F;
            this.line5.Width = 0.9970212F;
            this.line5.X1 = 6.402F;
            this.line5.X2 = 7.399021F;
            this.line5.Y1 = 0.02F;
            this.line5.Y2 = 0.02F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 5.355F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.02F;
            this.line6.Width = 1.01702F;
            this.line6.X1 = 5.355F;
            this.line6.X2 = 6.37202F;
            this.line6.Y1 = 0.02F;
            this.line6.Y2 = 0.02F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 4.315F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.02F;
            this.line7.Width = 1.01702F;
            this.line7.X1 = 4.315F;
            this.line7.X2 = 5.33202F;
            this.line7.Y1 = 0.02F;
            this.line7.Y2 = 0.02F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 8.375999F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 0.04000001F;
            this.textBox22.Width = 0.08599949F;
            // 
            // textBox27
            // 
            this.textBox27.CanGrow = false;
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 0.02F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox27.Text = "Total Cuenta";
            this.textBox27.Top = 0.04F;
            this.textBox27.Width = 1.534F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.textBox9});
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0.15F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // textBox4
            // 
            this.textBox4.DataField = "EmpresaClave";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.02F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.262F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "SucursalClave";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.302F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.239F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Cuenta.Nombre";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.971F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 7.385F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "CuentaClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.561F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.39F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 8.405999F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = ".";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.08599854F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta,
            this.linSubDoc,
            this.line1,
            this.line2,
            this.line3,
            this.textBox21,
            this.textBox28,
            this.textBox43,
            this.textBox44,
            this.textBox45});
            this.groupFooterCuenta.Height = 0.2466667F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            this.groupFooterCuenta.BeforePrint += new System.EventHandler(this.groupFooterCuenta_BeforePrint);
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 1.574F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0.06F;
            this.textBox12.Width = 2.669F;
            // 
            // txtSaldoAnteriorCuenta
            // 
            this.txtSaldoAnteriorCuenta.CanShrink = true;
            this.txtSaldoAnteriorCuenta.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorCuenta.Height = 0.14F;
            this.txtSaldoAnteriorCuenta.Left = 4.285F;
            this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
            this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
            this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorCuenta.SummaryGroup = "groupCuenta";
            this.txtSaldoAnteriorCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorCuenta.Text = null;
            this.txtSaldoAnteriorCuenta.Top = 0.06F;
            this.txtSaldoAnteriorCuenta.Width = 1.02F;
            // 
            // txtCargosCuenta
            // 
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteCargo";
            this.txtCargosCuenta.Height = 0.14F;
            this.txtCargosCuenta.Left = 5.335001F;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosCuenta.SummaryGroup = "groupCuenta";
            this.txtCargosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0.06000002F;
            this.txtCargosCuenta.Width = 1.017F;
            // 
            // txtAbonosCuenta
            // 
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteAbono";
            this.txtAbonosCuenta.Height = 0.14F;
            this.txtAbonosCuenta.Left = 6.392001F;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosCuenta.SummaryGroup = "groupCuenta";
            this.txtAbonosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0.06000001F;
            this.txtAbonosCuenta.Width = 0.997F;
            // 
            // txtSaldoActualCuenta
            // 
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.Height = 0.14F;
            this.txtSaldoActualCuenta.Left = 7.436002F;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualCuenta.SummaryGroup = "groupCuenta";
            this.txtSaldoActualCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0.06000001F;
            this.txtSaldoActualCuenta.Width = 0.92F;
            // 
            // linSubDoc
            // 
            this.linSubDoc.Height = 0F;
            this.linSubDoc.Left = 4.285F;
            this.linSubDoc.LineWeight = 1F;
            this.linSubDoc.Name = "linSubDoc";
            this.linSubDoc.Top = 0.03F;
            this.linSubDoc.Width = 1.02F;
            this.linSubDoc.X1 = 4.285F;
            this.linSubDoc.X2 = 5.305F;
            this.linSubDoc.Y1 = 0.03F;
            this.linSubDoc.Y2 = 0.03F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 5.335F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.03F;
            this.line1.Width = 1.017F;
            this.line1.X1 = 5.335F;
            this.line1.X2 = 6.352F;
            this.line1.Y1 = 0.03F;
            this.line1.Y2 = 0.03F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 6.402F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.03F;
            this.line2.Width = 0.9970002F;
            this.line2.X1 = 6.402F;
            this.line2.X2 = 7.399F;
            this.line2.Y1 = 0.03F;
            this.line2.Y2 = 0.03F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 7.436F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.03F;
            this.line3.Width = 0.9200058F;
            this.line3.X1 = 7.436F;
            this.line3.X2 = 8.356006F;
            this.line3.Y1 = 0.03F;
            this.line3.Y2 = 0.03F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.375999F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0.06000001F;
            this.textBox21.Width = 0.08599949F;
            // 
            // textBox28
            // 
            this.textBox28.CanGrow = false;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0.02F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox28.Text = "Total Cuenta";
            this.textBox28.Top = 0.06F;
            this.textBox28.Width = 1.534F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "EmpresaClave";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 5.219F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0.5F;
            this.textBox43.Width = 0.262F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "SucursalClave";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 5.501F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0.5F;
            this.textBox44.Width = 0.239F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "CuentaClave";
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 5.844F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 0.5F;
            this.textBox45.Width = 0.39F;
            // 
            // groupCliente
            // 
            this.groupCliente.CanGrow = false;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.txtSuc,
            this.txtEmp,
            this.txtNombreCliente,
            this.txtSaldoAnterior,
            this.txtCargos,
            this.txtAbonos,
            this.txtSaldoActual,
            this.txtClaveCliente,
            this.textBox10});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 0.1504167F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format_1);
            this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
            // 
            // txtCta
            // 
            this.txtCta.CanGrow = false;
            this.txtCta.DataField = "CuentaClave";
            this.txtCta.Height = 0.14F;
            this.txtCta.Left = 0.581F;
            this.txtCta.Name = "txtCta";
            this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
            this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtCta.Text = null;
            this.txtCta.Top = 0F;
            this.txtCta.Width = 0.39F;
            // 
            // txtSuc
            // 
            this.txtSuc.CanGrow = false;
            this.txtSuc.DataField = "SucursalClave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.3220001F;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.239F;
            // 
            // txtEmp
            // 
            this.txtEmp.CanGrow = false;
            this.txtEmp.DataField = "EmpresaClave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0.04000006F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.262F;
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.CanShrink = true;
            this.txtNombreCliente.DataField = "Cliente.Nombre";
            this.txtNombreCliente.Height = 0.14F;
            this.txtNombreCliente.Left = 1.594F;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreCliente.Text = null;
            this.txtNombreCliente.Top = 0F;
            this.txtNombreCliente.Width = 2.649F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.CanShrink = true;
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.14F;
            this.txtSaldoAnterior.Left = 4.285F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnterior.SummaryGroup = "groupCliente";
            this.txtSaldoAnterior.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0F;
            this.txtSaldoAnterior.Width = 1.02F;
            // 
            // txtCargos
            // 
            this.txtCargos.CanShrink = true;
            this.txtCargos.DataField = "ImporteCargo";
            this.txtCargos.Height = 0.14F;
            this.txtCargos.Left = 5.355F;
            this.txtCargos.Name = "txtCargos";
            this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
            this.txtCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargos.SummaryGroup = "groupCliente";
            this.txtCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargos.Text = null;
            this.txtCargos.Top = 1.490116E-08F;
            this.txtCargos.Width = 0.9970002F;
            // 
            // txtAbonos
            // 
            this.txtAbonos.CanShrink = true;
            this.txtAbonos.DataField = "ImporteAbono";
            this.txtAbonos.Height = 0.14F;
            this.txtAbonos.Left = 6.392001F;
            this.txtAbonos.Name = "txtAbonos";
            this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
            this.txtAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonos.SummaryGroup = "groupCliente";
            this.txtAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonos.Text = null;
            this.txtAbonos.Top = 3.72529E-09F;
            this.txtAbonos.Width = 0.997F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.CanShrink = true;
            this.txtSaldoActual.DataField = "SubTotal";
            this.txtSaldoActual.Height = 0.14F;
            this.txtSaldoActual.Left = 7.436001F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActual.SummaryGroup = "groupCliente";
            this.txtSaldoActual.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 3.72529E-09F;
            this.txtSaldoActual.Width = 0.92F;
            // 
            // txtClaveCliente
            // 
            this.txtClaveCliente.CanGrow = false;
            this.txtClaveCliente.DataField = "Cliente.Clave";
            this.txtClaveCliente.Height = 0.14F;
            this.txtClaveCliente.Left = 0.9910001F;
            this.txtClaveCliente.Name = "txtClaveCliente";
            this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
            this.txtClaveCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtClaveCliente.Text = null;
            this.txtClaveCliente.Top = 0F;
            this.txtClaveCliente.Width = 0.583F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 8.375999F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = ".";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.08599854F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Height = 0F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 3.977F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox42.Top = 0.13F;
            this.textBox42.Width = 0.2659998F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.16F;
            this.textBox46.Left = 4.285F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox46.Top = 0.29F;
            this.textBox46.Width = 1.02F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.Height = 0.16F;
            this.textBox47.Left = 5.335001F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox47.Top = 0.29F;
            this.textBox47.Width = 1.017F;
            // 
            // textBox48
            // 
            this.textBox48.CanShrink = true;
            this.textBox48.Height = 0.16F;
            this.textBox48.Left = 7.436F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox48.Top = 0.29F;
            this.textBox48.Width = 0.92F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.Height = 0.16F;
            this.textBox49.Left = 6.392002F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox49.Top = 0.29F;
            this.textBox49.Width = 0.997F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.16F;
            this.textBox50.Left = 8.376F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox50.Text = ".";
            this.textBox50.Top = 0.29F;
            this.textBox50.Width = 0.086F;
            // 
            // rptRelacionesAnaliticas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detalle);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptRelacionesAnaliticasProveedores_FetchData);
            this.PageStart += new System.EventHandler(this.rptRelacionesAnaliticas_PageStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        /// <summary>
        /// Runs ColocarSaldoActual again at print time, after Format already ran it. The client
        /// line's balance and visibility then follow the subtotal text the boxes hold at that
        /// point.
        /// </summary>
        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
            ColocarSaldoActual();
        }

        /// <summary>
        /// Mode 1 leaves the detail visible. Mode 2 hides the document columns and collapses the
        /// section. In every mode, amounts that parse to zero are blanked.
        /// </summary>
        private void detalle_Format(object sender, EventArgs e)
        {

            if (tipoContenido == 1)
            {
                detalle.Visible = true;
            }

            if (tipoContenido == 2)
            {
                this.txtConcepto.Visible = false;
                this.txtFechaEmision.Visible = false;
                this.textBox1.Visible = false;
                this.txtFactura.Visible = false;
                this.txtCargoFactura.Visible = false;
                this.txtAbonoFactura.Visible = false;
                detalle.Height = 0;
            }

            // For example, "0.00" parses to 0 and becomes "", while "150.00" is left as it is.
            // Decimal.Parse uses the current culture, so the text must be in that culture's number
            // form.
            if (!String.IsNullOrEmpty(this.txtCargoFactura.Text))
            {
                this.txtCargoFactura.Text = (Decimal.Parse(this.txtCargoFactura.Text).Equals(0) ? "" : this.txtCargoFactura.Text);
            }

            if (!String.IsNullOrEmpty(this.txtSaldoAnteriorDetalle.Text))
            {
                this.txtSaldoAnteriorDetalle.Text = (Decimal.Parse(this.txtSaldoAnteriorDetalle.Text).Equals(0) ? "" : this.txtSaldoAnteriorDetalle.Text);
            }

            if (!String.IsNullOrEmpty(this.txtAbonoFactura.Text))
            {
                this.txtAbonoFactura.Text = (Decimal.Parse(this.txtAbonoFactura.Text).Equals(0) ? "" : this.txtAbonoFactura.Text);
            }

        }

        /// <summary>
        /// In mode 1 the client header grows to 0.348 and its fields move down to 0.21, leaving
        /// space above each client line. HabilitarDeshabilitar must run on each client header
        /// because it sets _saltoHojaEmpresaSucursal, which the footer Format handlers read later.
        /// </summary>
        private void groupCliente_Format_1(object sender, EventArgs e)
        {

            if (tipoContenido == 1)
            {
                groupCliente.Height = 0.348f;
                this.txtEmp.Location = new System.Drawing.PointF(this.txtEmp.Location.X, 0.210F);
                this.txtSuc.Location = new System.Drawing.PointF(this.txtSuc.Location.X, 0.210F);
                this.txtCta.Location = new System.Drawing.PointF(this.txtCta.Location.X, 0.210F);
                this.txtClaveCliente.Location = new System.Drawing.PointF(this.txtClaveCliente.Location.X, 0.210F);
                this.txtNombreCliente.Location = new System.Drawing.PointF(this.txtNombreCliente.Location.X, 0.210F);
                this.txtSaldoAnterior.Location = new System.Drawing.PointF(this.txtSaldoAnterior.Location.X, 0.210F);
                this.txtCargos.Location = new System.Drawing.PointF(this.txtCargos.Location.X, 0.210F);
                this.txtAbonos.Location = new System.Drawing.PointF(this.txtAbonos.Location.X, 0.210F);
                this.txtSaldoActual.Location = new System.Drawing.PointF(this.txtSaldoActual.Location.X, 0.210F);
            }

            HabilitarDeshabilitar();

            ColocarSaldoActual();
        }

        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the branch balance from the branch subtotals at print time. Empty text counts
        /// as 0. For example, 1,000.00 + 250.00 − 100.00 gives "1,150.00".
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            Decimal salAnt = String.IsNullOrEmpty(this.txtSaldoAnteriorSucursal.Text) ? 0 : Decimal.Parse(this.txtSaldoAnteriorSucursal.Text);
            Decimal cargos = String.IsNullOrEmpty(this.txtCargosSucursal.Text) ? 0 : Decimal.Parse(this.txtCargosSucursal.Text);
            Decimal abonos = String.IsNullOrEmpty(this.txtAbonosSucursal.Text) ? 0 : Decimal.Parse(this.txtAbonosSucursal.Text);
            this.txtSaldoActualSucursal.Text = ((salAnt) + cargos - abonos).ToString("#,##0.00");
        }

        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the grand current balance at print time from the three grand totals.
        /// </summary>
        private void groupFooterEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            Decimal cargos = String.IsNullOrEmpty(this.txtCargosGeneral.Text) ? 0 : Decimal.Parse(this.txtCargosGeneral.Text);
            Decimal abonos = String.IsNullOrEmpty(this.txtAbonosGeneral.Text) ? 0 : Decimal.Parse(this.txtAbonosGeneral.Text);
            this.txtSaldoActualGeneral.Text = ((Decimal.Parse(this.txtSaldoAnteriorGeneral.Text)) + cargos - abonos).ToString("#,##0.00");
        }

        /// <summary>
        /// Grand balance is previous plus charges minus credits, with empty text counting as 0.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            Decimal salAnt = String.IsNullOrEmpty(this.txtSaldoAnteriorGeneral.Text) ? 0 : Decimal.Parse(this.txtSaldoAnteriorGeneral.Text);
            Decimal cargos = String.IsNullOrEmpty(this.txtCargosGeneral.Text) ? 0 : Decimal.Parse(this.txtCargosGeneral.Text);
            Decimal abonos = String.IsNullOrEmpty(this.txtAbonosGeneral.Text) ? 0 : Decimal.Parse(this.txtAbonosGeneral.Text);

            this.txtSaldoActualGeneral.Text = (salAnt + cargos - abonos).ToString("#,##0.00");

            // The three totals are compared as one concatenated string. For example, "100.00",
            // "50.00" and "20.00" give "100.0050.0020.00".
            string valoresGral = string.Format("{0}{1}{2}",
                this.txtSaldoAnteriorGeneral.Text, this.txtCargosGeneral.Text, this.txtAbonosGeneral.Text);
            string valoresEmp = string.Format("{0}{1}{2}",
                this.txtSaldoAnteriorEmpresa.Text, this.txtCargosEmpresa.Text, this.txtAbonosEmpresa.Text);

            // If the grand totals print the same as the company totals, the general footer is
            // hidden.
            if (valoresEmp.Equals(valoresGral))
            {
                this.groupFooterEtiquetas.Visible = false;
            }

            // When page breaking is on, the company footer gets NewPage.After whenever it is still
            // visible.
            if (this.groupFooterEmpresa.Visible && _saltoHojaEmpresaSucursal)
            {
                this.groupFooterEmpresa.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Derives the company balance the same way. The footer is hidden when its totals text
        /// matches the branch footer's or the account footer's, and the branch footer gets a page
        /// break after it when the flag is on.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            Decimal salAnt = String.IsNullOrEmpty(this.txtSaldoAnteriorEmpresa.Text) ? 0 : Decimal.Parse(this.txtSaldoAnteriorEmpresa.Text);
            Decimal cargos = String.IsNullOrEmpty(this.txtCargosEmpresa.Text) ? 0 : Decimal.Parse(this.txtCargosEmpresa.Text);
            Decimal abonos = String.IsNullOrEmpty(this.txtAbonosEmpresa.Text) ? 0 : Decimal.Parse(this.txtAbonosEmpresa.Text);
            this.txtSaldoActualEmpresa.Text = ((salAnt) + cargos - abonos).ToString("#,##0.00");

            string valoresEmp = string.Format("{0}{1}{2}",
                this.txtSaldoAnteriorEmpresa.Text, this.txtCargosEmpresa.Text, this.txtAbonosEmpresa.Text);
            string valoresCta = string.Format("{0}{1}{2}",
               this.txtSaldoAnteriorCuenta.Text, this.txtCargosCuenta.Text, this.txtAbonosCuenta.Text);
            string valoresSuc = string.Format("{0}{1}{2}",
               this.txtSaldoAnteriorSucursal.Text, this.txtCargosSucursal.Text, this.txtAbonosSucursal.Text);

            if ((valoresSuc.Equals(valoresEmp) || valoresCta.Equals(valoresEmp)))
            {
                this.groupFooterEmpresa.Visible = false;
            }

            if (this.groupFooterSucursal.Visible && _saltoHojaEmpresaSucursal)
            {
                this.groupFooterSucursal.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Hides the branch footer when its previous balance, charges and credits print exactly as
        /// the account footer's do.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string valoresSuc = string.Format("{0}{1}{2}",
               this.txtSaldoAnteriorSucursal.Text, this.txtCargosSucursal.Text, this.txtAbonosSucursal.Text);
            string valoresCta = string.Format("{0}{1}{2}",
               this.txtSaldoAnteriorCuenta.Text, this.txtCargosCuenta.Text, this.txtAbonosCuenta.Text);

            if (valoresCta.Equals(valoresSuc))
            {
                this.groupFooterSucursal.Visible = false;
            }
        }

        /// <summary>
        /// The repeating label header is 0.28 high in mode 2 and 0.46 otherwise. This re-parses
        /// field 0 instead of reading tipoContenido.
        /// </summary>
        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
            var lstParams = _extraParams.Split('|');
            int tipoCont = int.Parse(lstParams[0]);
            if (tipoCont == 2)
            {
                this.groupEtiquetas.Height = 0.280F;
            }
            else
            {
                this.groupEtiquetas.Height = 0.460F;
            }
        }

        /// <summary>
        /// Sets the client's current balance from its subtotals, treating empty text as 0. The
        /// client header is hidden only when the balance, the charges and the credits are all zero.
        /// For example, previous 500, charges 0 and credits 500 give a balance of 0, but the line
        /// stays visible because credits are not zero.
        /// </summary>
        private void ColocarSaldoActual()
        {
            Decimal salAnt = String.IsNullOrEmpty(this.txtSaldoAnterior.Text) ? 0 : Decimal.Parse(this.txtSaldoAnterior.Text);
            Decimal cargos = String.IsNullOrEmpty(this.txtCargos.Text) ? 0 : Decimal.Parse(this.txtCargos.Text);
            Decimal abonos = String.IsNullOrEmpty(this.txtAbonos.Text) ? 0 : Decimal.Parse(this.txtAbonos.Text);
            decimal valor = (salAnt + cargos - abonos);
            this.txtSaldoActual.Text = valor.ToString("#,##0.00");
            if ((((salAnt + cargos - abonos) == 0) && (cargos == 0) && (abonos == 0) && (Decimal.Parse(this.txtSaldoActual.Text) == 0)))
            {
                groupCliente.Visible = false;
            }
            else
            {
                groupCliente.Visible = true;
            }
        }

        /// <summary>
        /// Reads the two page-break flags on every client header. Boolean.Parse accepts "true" or
        /// "false" in any case and throws FormatException on anything else. Mode 2 hides the detail
        /// columns, collapses the detail and sets the client fields to regular weight.
        /// </summary>
        private void HabilitarDeshabilitar()
        {
            var lstParams = _extraParams.Split('|');
            _saltoHojaCuenta = Boolean.Parse(lstParams[1]);
            _saltoHojaEmpresaSucursal = Boolean.Parse(lstParams[2]);
            int tipoCont = int.Parse(lstParams[0]);
            if (tipoCont == 2)
            {
                this.txtConcepto.Visible = false;
                this.txtFechaEmision.Visible = false;
                this.textBox1.Visible = false;
                this.txtFactura.Visible = false;
                this.txtCargoFactura.Visible = false;
                this.txtAbonoFactura.Visible = false;
                detalle.Height = 0;
                this.txtEmp.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtSuc.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtCta.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtClaveCliente.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtNombreCliente.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtSaldoAnterior.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtCargos.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtAbonos.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                this.txtSaldoActual.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            }
        }

        private void rptRelacionesAnaliticasProveedores_FetchData(object sender, FetchEventArgs eArgs)
        {

        }

        /// <summary>
        /// Sums previous balance, charges and credits over every cached row whose company, branch
        /// and account keys equal the text in t1, t2 and t8. The comparison is exact string
        /// equality, so formatted key text must match the property value. With no matching rows
        /// each sum is 0 and t7 shows "0.00".
        /// </summary>
        private void groupSucursal_BeforePrint(object sender, EventArgs e)
        {
            if (_relaciones == null)
            {
                _relaciones = (IList<RelacionAnaliticaCliente>)this.DataSource;
            }

            decimal saldoAnterior =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.SaldoAnterior).Sum();

            decimal cargos =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.ImporteCargo).Sum();

            decimal abonos =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.ImporteAbono).Sum();

            t7.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");

        }

        /// <summary>
        /// Same computation as groupSucursal_BeforePrint, run at format time so t7 has a value
        /// before the branch header is laid out.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
            if (_relaciones == null)
            {
                _relaciones = (IList<RelacionAnaliticaCliente>)this.DataSource;
            }

            decimal saldoAnterior =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.SaldoAnterior).Sum();

            decimal cargos =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.ImporteCargo).Sum();

            decimal abonos =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.ImporteAbono).Sum();

            t7.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");

        }

        /// <summary>
        /// Same branch-balance computation, run at the start of each page with whatever keys t1, t2
        /// and t8 hold at that moment.
        /// </summary>
        private void rptRelacionesAnaliticas_PageStart(object sender, EventArgs e)
        {

            if (_relaciones == null)
            {
                _relaciones = (IList<RelacionAnaliticaCliente>)this.DataSource;
            }

            decimal saldoAnterior =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.SaldoAnterior).Sum();

            decimal cargos =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.ImporteCargo).Sum();

            decimal abonos =
                (from P in _relaciones
                 where P.EmpresaClave == t1.Text && P.SucursalClave == t2.Text && P.CuentaClave == t8.Text
                 select P.ImporteAbono).Sum();

            t7.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");

        }

        /// <summary>
        /// Filters on textBox43–45, which are bound to the company, branch and account keys and
        /// placed at top 0.5, past the footer's 0.2467 height. The result overwrites
        /// txtSaldoActualCuenta, whose designer SubTotal has no DataField to sum.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            if (_relaciones == null)
            {
                _relaciones = (IList<RelacionAnaliticaCliente>)this.DataSource;
            }

            decimal saldoAnterior =
                (from P in _relaciones
                 where P.EmpresaClave == textBox43.Text && P.SucursalClave == textBox44.Text && P.CuentaClave == textBox45.Text
                 select P.SaldoAnterior).Sum();

            decimal cargos =
                (from P in _relaciones
                 where P.EmpresaClave == textBox43.Text && P.SucursalClave == textBox44.Text && P.CuentaClave == textBox45.Text
                 select P.ImporteCargo).Sum();

            decimal abonos =
                (from P in _relaciones
                 where P.EmpresaClave == textBox43.Text && P.SucursalClave == textBox44.Text && P.CuentaClave == textBox45.Text
                 select P.ImporteAbono).Sum();

            txtSaldoActualCuenta.Text = (saldoAnterior + cargos - abonos).ToString("#,##0.00");

        }
    }
}
