/*
 * Lays out an ActiveReports balances report with one detail row per movement and subtotals per
 * level. Column captions repeat on every page. The levels are company, branch, account, seller,
 * currency and client, and only the client band and its footer are shown. Every subtotal, count
 * and grand total is computed by the report engine from each text box's summary settings.
 * InitializeComponent builds every section through three small helpers, Place, SetupTextBox and
 * SetupSummary, and wires the events. ReportStart prepares DatosGeneralesSaldos before any data is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Web.Reports.Modelo;
using AR = DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptSaldosConsignadoZona : DataDynamics.ActiveReports.ActiveReport
    {
        public rptSaldosConsignadoZona()
        {
            InitializeComponent();
        }

        #region Eventos del Reporte

        /// <summary>
        /// Runs once per run, before FetchData delivers the first row.
        /// </summary>
        private void rptSaldosConsignadoZona_ReportStart(object sender, EventArgs e)
        {
            DatosGeneralesSaldos = new DatosGeneralesReporteSaldos();            
        }

        private void groupEmpresa_Format(object sender, EventArgs e)
        {
        }
        #endregion

        #region Eventos de los Grupos

        private void groupSucursal_Format(object sender, EventArgs e)
        {
        }

        private void groupCuenta_Format(object sender, EventArgs e)
        {
        }

        private void groupVendedor_Format(object sender, EventArgs e)
        {

        }

        private void groupCliente_Format(object sender, EventArgs e)
        {
        }

        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {

        }
        #endregion

        #region Eventos de la DataSource

        private void detail_Format(object sender, EventArgs e)
        {
        }

        void rptSaldos_FetchData(object sender, FetchEventArgs eArgs)
        {
        }

        private void rptSaldos_DataInitialize(object sender, EventArgs e)
        {
        } 
        #endregion

        #region Diseño

        /// <summary>
        /// Applies the size, position and name shared by every control here; ActiveReports measures
        /// these in inches. For example, left 5.126 and width 0.862 put the Vencido column's right
        /// edge at about 5.99.
        /// </summary>
        private static void Place(AR.ARControl control, string name, float left, float top, float width, float height)
        {
            control.Height = height;
            control.Left = left;
            control.Name = name;
            control.Top = top;
            control.Width = width;
        }

        /// <summary>
        /// A null dataField leaves DataField untouched, so caption boxes stay unbound, while a null
        /// text is still assigned. Height is fixed at 0.14, so every box built here shares one row
        /// height.
        /// </summary>
        private static void SetupTextBox(AR.TextBox box, string name, string dataField, string style, string text, float left, float top, float width)
        {
            if (dataField != null)
                box.DataField = dataField;
            Place(box, name, left, top, width, 0.14f);
            box.Style = style;
            box.Text = text;
        }

        /// <summary>
        /// When running is false, SummaryRunning keeps whatever value the box already had. Only
        /// true switches it to accumulate within the named group.
        /// </summary>
        private static void SetupSummary(AR.TextBox box, string group, AR.SummaryType type, bool running)
        {
            box.SummaryGroup = group;
            if (running)
                box.SummaryRunning = AR.SummaryRunning.Group;
            box.SummaryType = type;
        }

        /// <summary>
        /// Every control and the report itself are set up between BeginInit and EndInit, so
        /// properties apply as one batch. Section add order sets nesting: headers go outer to
        /// inner, then detail, then footers inner to outer. Reordering the list regroups the
        /// totals. Boxes with SummaryFunc Count and DistinctField Documento count each document
        /// once; three rows from two documents show 2. Fields starting with "=" are expressions: a
        /// CargoAbono of "A" blanks the due date and day columns, and a zero amount prints empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosConsignadoZona));
            detail = new AR.Detail();
            ctrl_vencido_0 = new AR.TextBox();
            ctrl_vencido_1 = new AR.TextBox();
            ctrl_vencido_2 = new AR.TextBox();
            ctrl_vencido_3 = new AR.TextBox();
            ctrl_vencido_4 = new AR.TextBox();
            ctrl_vencido_5 = new AR.TextBox();
            ctrl_vencido_6 = new AR.TextBox();
            ctrl_vencido_7 = new AR.TextBox();
            ctrl_vencido_8 = new AR.TextBox();
            ctrl_vencido_9 = new AR.TextBox();
            ctrl_vencido_10 = new AR.TextBox();
            ctrl_vencer_11 = new AR.TextBox();
            ctrl_vencido_11 = new AR.TextBox();
            ctrl_vencido_12 = new AR.TextBox();
            ctrl_vencido_14 = new AR.TextBox();
            ctrl_vencido_15 = new AR.TextBox();
            ctrl_vencido_16 = new AR.TextBox();
            textBox21 = new AR.TextBox();
            reportHeader1 = new AR.ReportHeader();
            reportFooter1 = new AR.ReportFooter();
            label24 = new AR.Label();
            txtTotalComprobantes = new AR.TextBox();
            txtSaldoGeneral = new AR.TextBox();
            textBox123 = new AR.TextBox();
            txtVencidoGeneral = new AR.TextBox();
            txtVencerGeneral = new AR.TextBox();
            subRptResumenVencimientos = new AR.SubReport();
            textBox38 = new AR.TextBox();
            textBox48 = new AR.TextBox();
            textBox54 = new AR.TextBox();
            textBox4 = new AR.TextBox();
            textBox82 = new AR.TextBox();
            textBox83 = new AR.TextBox();
            textBox84 = new AR.TextBox();
            textBox103 = new AR.TextBox();
            subReporteGraficadeVencimientos = new AR.SubReport();
            groupEmpresa = new AR.GroupHeader();
            txtHeaderEmpresa = new AR.TextBox();
            txtEmpresa = new AR.TextBox();
            groupFooterEmpresa = new AR.GroupFooter();
            textBox35 = new AR.TextBox();
            textBox33 = new AR.TextBox();
            textBox122 = new AR.TextBox();
            txtVencidoEmpresa = new AR.TextBox();
            txtVencerEmpresa = new AR.TextBox();
            textBox17 = new AR.TextBox();
            textBox19 = new AR.TextBox();
            textBox37 = new AR.TextBox();
            textBox47 = new AR.TextBox();
            textBox53 = new AR.TextBox();
            textBox102 = new AR.TextBox();
            groupSucursal = new AR.GroupHeader();
            txtSuc = new AR.TextBox();
            txtNombreSucursal = new AR.TextBox();
            txtEmp = new AR.TextBox();
            textBox81 = new AR.TextBox();
            textBox80 = new AR.TextBox();
            textBox5 = new AR.TextBox();
            textBox15 = new AR.TextBox();
            textBox42 = new AR.TextBox();
            groupFooterSucursal = new AR.GroupFooter();
            textBox32 = new AR.TextBox();
            txtDocumentosSucursal = new AR.TextBox();
            textBox121 = new AR.TextBox();
            txtVencidoSucursal = new AR.TextBox();
            txtVencerSucursal = new AR.TextBox();
            textBox9 = new AR.TextBox();
            textBox18 = new AR.TextBox();
            textBox36 = new AR.TextBox();
            textBox46 = new AR.TextBox();
            textBox52 = new AR.TextBox();
            textBox101 = new AR.TextBox();
            groupCuenta = new AR.GroupHeader();
            textBox8 = new AR.TextBox();
            textBox40 = new AR.TextBox();
            groupFooterCuenta = new AR.GroupFooter();
            textBox29 = new AR.TextBox();
            textBox30 = new AR.TextBox();
            textBox120 = new AR.TextBox();
            txtVencidoCuenta = new AR.TextBox();
            txtVencerCuenta = new AR.TextBox();
            textBox6 = new AR.TextBox();
            textBox16 = new AR.TextBox();
            textBox34 = new AR.TextBox();
            textBox100 = new AR.TextBox();
            textBox31 = new AR.TextBox();
            groupVendedor = new AR.GroupHeader();
            groupFooterVendedor = new AR.GroupFooter();
            textBox23 = new AR.TextBox();
            textBox27 = new AR.TextBox();
            textBox118 = new AR.TextBox();
            txtVendedorVencido = new AR.TextBox();
            txtVendedorVencer = new AR.TextBox();
            textBox3 = new AR.TextBox();
            textBox14 = new AR.TextBox();
            textBox25 = new AR.TextBox();
            textBox97 = new AR.TextBox();
            textBox28 = new AR.TextBox();
            groupCliente = new AR.GroupHeader();
            txt1 = new AR.TextBox();
            txt2 = new AR.TextBox();
            txtDireccion = new AR.TextBox();
            txtTelefonos = new AR.TextBox();
            txt4 = new AR.TextBox();
            txt5 = new AR.TextBox();
            txt3 = new AR.TextBox();
            txtTotalCliente = new AR.TextBox();
            txtEmpresaGroup = new AR.TextBox();
            txtSucursalGroup = new AR.TextBox();
            txtCuentaGroup = new AR.TextBox();
            txtGrupoGroup = new AR.TextBox();
            txtImporteVencerGroup = new AR.TextBox();
            txtImporteVencidoGroup = new AR.TextBox();
            txtSaldoTotal = new AR.TextBox();
            textBox39 = new AR.TextBox();
            txtClienteSuspendido = new AR.TextBox();
            textBox104 = new AR.TextBox();
            groupFooterCliente = new AR.GroupFooter();
            txtTotalDocumentos = new AR.TextBox();
            txtTotalClienteCliente = new AR.TextBox();
            txtDoctosCliente = new AR.TextBox();
            txtVencidoCliente = new AR.TextBox();
            txtVencerCliente = new AR.TextBox();
            txtTotalSaldoCliente = new AR.TextBox();
            textBox13 = new AR.TextBox();
            textBox24 = new AR.TextBox();
            textBox1 = new AR.TextBox();
            textBox2 = new AR.TextBox();
            textBox7 = new AR.TextBox();
            textBox44 = new AR.TextBox();
            textBox49 = new AR.TextBox();
            txtTotalClienteUnaColumna = new AR.TextBox();
            textBox95 = new AR.TextBox();
            groupHeader1 = new AR.GroupHeader();
            textBox62 = new AR.TextBox();
            textBox63 = new AR.TextBox();
            textBox64 = new AR.TextBox();
            textBox65 = new AR.TextBox();
            textBox66 = new AR.TextBox();
            lblPoliza = new AR.TextBox();
            lblFecha = new AR.TextBox();
            lblConcepto = new AR.TextBox();
            lblSerieFolio = new AR.TextBox();
            lblVencimiento = new AR.TextBox();
            textBox10 = new AR.TextBox();
            textBox12 = new AR.TextBox();
            lblDiasVencido = new AR.TextBox();
            lblDiasVencer = new AR.TextBox();
            txtEtiquetaSaldo = new AR.TextBox();
            textBox20 = new AR.TextBox();
            textBox11 = new AR.TextBox();
            textBox41 = new AR.TextBox();
            line2 = new AR.Line();
            line3 = new AR.Line();
            line5 = new AR.Line();
            line7 = new AR.Line();
            textBox133 = new AR.TextBox();
            textBox134 = new AR.TextBox();
            textBox145 = new AR.TextBox();
            groupFooter1 = new AR.GroupFooter();
            groupMonedas = new AR.GroupHeader();
            textBox85 = new AR.TextBox();
            textBox86 = new AR.TextBox();
            groupFooterMonedas = new AR.GroupFooter();
            textBox87 = new AR.TextBox();
            textBox88 = new AR.TextBox();
            textBox89 = new AR.TextBox();
            textBox90 = new AR.TextBox();
            textBox91 = new AR.TextBox();
            textBox92 = new AR.TextBox();
            textBox93 = new AR.TextBox();
            textBox94 = new AR.TextBox();
            textBox96 = new AR.TextBox();
            textBox26 = new AR.TextBox();
            textBox22 = new AR.TextBox();
            textBox45 = new AR.TextBox();
            textBox43 = new AR.TextBox();

            System.ComponentModel.ISupportInitialize[] initControls = new System.ComponentModel.ISupportInitialize[]
            {
                ctrl_vencido_0, ctrl_vencido_1, ctrl_vencido_2, ctrl_vencido_3, ctrl_vencido_4, ctrl_vencido_5,
                ctrl_vencido_6, ctrl_vencido_7, ctrl_vencido_8, ctrl_vencido_9, ctrl_vencido_10, ctrl_vencer_11,
                ctrl_vencido_11, ctrl_vencido_12, ctrl_vencido_14, ctrl_vencido_15, ctrl_vencido_16, textBox21,
                label24, txtTotalComprobantes, txtSaldoGeneral, textBox123, txtVencidoGeneral, txtVencerGeneral,
                textBox38, textBox48, textBox54, textBox4, textBox82, textBox83, textBox84, textBox103,
                txtHeaderEmpresa, txtEmpresa, textBox35, textBox33, textBox122, txtVencidoEmpresa, txtVencerEmpresa,
                textBox17, textBox19, textBox37, textBox47, textBox53, textBox102,
                txtSuc, txtNombreSucursal, txtEmp, textBox81, textBox80, textBox5, textBox15, textBox42,
                textBox32, txtDocumentosSucursal, textBox121, txtVencidoSucursal, txtVencerSucursal, textBox9,
                textBox18, textBox36, textBox46, textBox52, textBox101,
                textBox8, textBox40, textBox29, textBox30, textBox120, txtVencidoCuenta, txtVencerCuenta,
                textBox6, textBox16, textBox34, textBox100, textBox31,
                textBox23, textBox27, textBox118, txtVendedorVencido, txtVendedorVencer, textBox3, textBox14,
                textBox25, textBox97, textBox28,
                txt1, txt2, txtDireccion, txtTelefonos, txt4, txt5, txt3, txtTotalCliente, txtEmpresaGroup,
                txtSucursalGroup, txtCuentaGroup, txtGrupoGroup, txtImporteVencerGroup, txtImporteVencidoGroup,
                txtSaldoTotal, textBox39, txtClienteSuspendido, textBox104,
                txtTotalDocumentos, txtTotalClienteCliente, txtDoctosCliente, txtVencidoCliente, txtVencerCliente,
                txtTotalSaldoCliente, textBox13, textBox24, textBox1, textBox2, textBox7, textBox44, textBox49,
                txtTotalClienteUnaColumna, textBox95,
                textBox62, textBox63, textBox64, textBox65, textBox66, lblPoliza, lblFecha, lblConcepto,
                lblSerieFolio, lblVencimiento, textBox10, textBox12, lblDiasVencido, lblDiasVencer, txtEtiquetaSaldo,
                textBox20, textBox11, textBox41, textBox133, textBox134, textBox145,
                textBox85, textBox86, textBox87, textBox88, textBox89, textBox90, textBox91, textBox92, textBox93,
                textBox94, textBox96, textBox26, textBox22, textBox45, textBox43
            };
            foreach (System.ComponentModel.ISupportInitialize control in initControls)
                control.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();

            string styleCenter = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            string styleLeft = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            string styleRight = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            string styleBold = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            string styleBoldLeft = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            string styleBoldRight = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            string styleBoldCenter = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            string styleBoldLeftNowrap = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            string styleBoldInherit = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: inherit; ddo-char-set: 1";
            string styleBoldUnderlineNowrap = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            string styleNormalLeft = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            string styleUnderlineLeft = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            string styleUnderlineCenter = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            string styleSpacer = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            string styleDetailNowrap = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; white-space: nowrap; ddo-char-set: 0";

            // detail
            detail.CanGrow = false;
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new AR.ARControl[] {
                ctrl_vencido_0, ctrl_vencido_1, ctrl_vencido_2, ctrl_vencido_3, ctrl_vencido_4, ctrl_vencido_5,
                ctrl_vencido_6, ctrl_vencido_7, ctrl_vencido_8, ctrl_vencido_9, ctrl_vencido_10, ctrl_vencer_11,
                ctrl_vencido_11, ctrl_vencido_12, ctrl_vencido_14, ctrl_vencido_15, ctrl_vencido_16, textBox21, textBox45 });
            detail.Height = 0.1654167f;
            detail.Name = "detail";
            detail.Format += new System.EventHandler(detail_Format);

            SetupTextBox(ctrl_vencido_0, "ctrl_vencido_0", "EmpresaClave", styleCenter, null, 0f, 0f, 0.28f);
            ctrl_vencido_0.MultiLine = false;
            ctrl_vencido_0.OutputFormat = resources.GetString("ctrl_vencido_0.OutputFormat");

            SetupTextBox(ctrl_vencido_1, "ctrl_vencido_1", "SucursalClave", styleCenter, null, 0.3f, 0f, 0.24f);
            ctrl_vencido_1.MultiLine = false;
            ctrl_vencido_1.OutputFormat = resources.GetString("ctrl_vencido_1.OutputFormat");

            SetupTextBox(ctrl_vencido_2, "ctrl_vencido_2", "CuentaClave", styleCenter, null, 0.56f, 0f, 0.34f);
            ctrl_vencido_2.MultiLine = false;
            ctrl_vencido_2.OutputFormat = resources.GetString("ctrl_vencido_2.OutputFormat");

            SetupTextBox(ctrl_vencido_3, "ctrl_vencido_3", "GrupoClave", styleCenter, null, 0.9400001f, 0f, 0.18f);
            ctrl_vencido_3.MultiLine = false;
            ctrl_vencido_3.OutputFormat = resources.GetString("ctrl_vencido_3.OutputFormat");

            SetupTextBox(ctrl_vencido_4, "ctrl_vencido_4", "= EsPPD ? \"PPD\" : \"PUE\"", styleLeft, null, 1.15f, 1.490116e-08f, 0.54f);
            ctrl_vencido_4.MultiLine = false;
            ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");

            SetupTextBox(ctrl_vencido_5, "ctrl_vencido_5", "NumeroPoliza", styleCenter, null, 1.73f, 0f, 0.427f);
            ctrl_vencido_5.MultiLine = false;
            ctrl_vencido_5.OutputFormat = resources.GetString("ctrl_vencido_5.OutputFormat");

            ctrl_vencido_6.Culture = new System.Globalization.CultureInfo("es-MX");
            SetupTextBox(ctrl_vencido_6, "ctrl_vencido_6", "Fecha", styleCenter, null, 2.187f, 0f, 0.595f);
            ctrl_vencido_6.MultiLine = false;
            ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");

            ctrl_vencido_7.CanGrow = false;
            SetupTextBox(ctrl_vencido_7, "ctrl_vencido_7", "= FormaPago = \"\" ? ConceptoNombre : FormaPago", "font-family: Arial; font-size: 8pt; white-space: nowrap; ddo-char-set: 1", null, 2.802f, 0f, 0.8970002f);
            ctrl_vencido_7.MultiLine = false;
            ctrl_vencido_7.OutputFormat = resources.GetString("ctrl_vencido_7.OutputFormat");

            SetupTextBox(ctrl_vencido_8, "ctrl_vencido_8", "Documento", styleCenter, null, 3.739f, 0f, 0.7420002f);
            ctrl_vencido_8.MultiLine = false;

            ctrl_vencido_9.Culture = new System.Globalization.CultureInfo("es-MX");
            SetupTextBox(ctrl_vencido_9, "ctrl_vencido_9", "= CargoAbono = \"A\" ? \"\" : FechaVencimientoVencido", styleLeft, null, 4.501f, 0f, 0.5950003f);
            ctrl_vencido_9.OutputFormat = resources.GetString("ctrl_vencido_9.OutputFormat");

            SetupTextBox(ctrl_vencido_10, "ctrl_vencido_10", "=ImporteVencido=0?\"\":ImporteVencido", styleRight, null, 5.126f, 0f, 0.8620002f);
            ctrl_vencido_10.MultiLine = false;
            ctrl_vencido_10.OutputFormat = resources.GetString("ctrl_vencido_10.OutputFormat");

            SetupTextBox(ctrl_vencer_11, "ctrl_vencer_11", "= CargoAbono = \"A\" ? \"\" : DiasPagoVencer", styleRight, null, 7.203001f, 0f, 0.3070002f);
            ctrl_vencer_11.MultiLine = false;
            ctrl_vencer_11.OutputFormat = resources.GetString("ctrl_vencer_11.OutputFormat");

            SetupTextBox(ctrl_vencido_11, "ctrl_vencido_11", "= CargoAbono = \"A\" ? \"\" : DiasPagosVencido", styleCenter, null, 6.008001f, 0f, 0.3070001f);
            ctrl_vencido_11.MultiLine = false;
            ctrl_vencido_11.OutputFormat = resources.GetString("ctrl_vencido_11.OutputFormat");

            SetupTextBox(ctrl_vencido_12, "ctrl_vencido_12", "SaldoComprobanteVencido", styleLeft, null, 7.52f, 0f, 0.9200006f);
            ctrl_vencido_12.MultiLine = false;
            ctrl_vencido_12.OutputFormat = resources.GetString("ctrl_vencido_12.OutputFormat");

            ctrl_vencido_14.CanGrow = false;
            SetupTextBox(ctrl_vencido_14, "ctrl_vencido_14", "Consignado", styleDetailNowrap, null, 8.721001f, 0f, 0.9899998f);
            ctrl_vencido_14.MultiLine = false;
            ctrl_vencido_14.OutputFormat = resources.GetString("ctrl_vencido_14.OutputFormat");

            ctrl_vencido_15.CanGrow = false;
            SetupTextBox(ctrl_vencido_15, "ctrl_vencido_15", "Zona", styleDetailNowrap, null, 9.724001f, 0f, 0.8899995f);
            ctrl_vencido_15.MultiLine = false;
            ctrl_vencido_15.OutputFormat = resources.GetString("ctrl_vencido_15.OutputFormat");

            ctrl_vencido_16.CanGrow = false;
            SetupTextBox(ctrl_vencido_16, "ctrl_vencido_16", "ArticuloClave", styleDetailNowrap, null, 10.634f, 0f, 0.4099999f);
            ctrl_vencido_16.MultiLine = false;
            ctrl_vencido_16.OutputFormat = resources.GetString("ctrl_vencido_16.OutputFormat");

            SetupTextBox(textBox21, "textBox21", "=(ImporteVencer=0?\"\":ImporteVencer)", "font-family: Arial; font-size: 8pt; text-align: left; white-space: inherit; ddo-char-set: 1", null, 6.333f, 0f, 0.8400006f);
            textBox21.MultiLine = false;
            textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");

            SetupTextBox(textBox45, "textBox45", "DiasTranscurridos", styleCenter, null, 8.46f, 0f, 0.2270003f);
            textBox45.MultiLine = false;
            textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");

            // reportHeader1
            reportHeader1.Height = 0f;
            reportHeader1.Name = "reportHeader1";
            reportHeader1.Tag = "";

            // reportFooter1
            reportFooter1.CanShrink = true;
            reportFooter1.Controls.AddRange(new AR.ARControl[] {
                label24, txtTotalComprobantes, txtSaldoGeneral, textBox123, txtVencidoGeneral, txtVencerGeneral,
                subRptResumenVencimientos, textBox38, textBox48, textBox54, textBox4, textBox82, textBox83, textBox84,
                textBox103, subReporteGraficadeVencimientos });
            reportFooter1.Height = 2.39575f;
            reportFooter1.KeepTogether = true;
            reportFooter1.Name = "reportFooter1";
            reportFooter1.Format += new System.EventHandler(reportFooter1_Format);

            Place(label24, "label24", 0.56f, 0f, 1.597f, 0.14f);
            label24.HyperLink = null;
            label24.MultiLine = false;
            label24.Style = styleBold;
            label24.Text = "Total General";

            SetupTextBox(txtTotalComprobantes, "txtTotalComprobantes", "Documento", styleBoldCenter, null, 3.237f, 0f, 0.4620001f);
            txtTotalComprobantes.DistinctField = "Documento";
            txtTotalComprobantes.MultiLine = false;
            txtTotalComprobantes.OutputFormat = resources.GetString("txtTotalComprobantes.OutputFormat");
            txtTotalComprobantes.SummaryFunc = AR.SummaryFunc.Count;
            SetupSummary(txtTotalComprobantes, "groupHeader1", AR.SummaryType.GrandTotal, true);

            txtSaldoGeneral.CanGrow = false;
            SetupTextBox(txtSaldoGeneral, "txtSaldoGeneral", "ImporteMovimiento", "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-set: 1", null, 7.52f, 0f, 0.9200006f);
            txtSaldoGeneral.MultiLine = false;
            txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
            SetupSummary(txtSaldoGeneral, "groupHeader1", AR.SummaryType.GrandTotal, true);

            SetupTextBox(textBox123, "textBox123", null, styleBold, "Comprobantes:", 2.187f, 0f, 1.025f);
            textBox123.MultiLine = false;
            textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");

            SetupTextBox(txtVencidoGeneral, "txtVencidoGeneral", "ImporteVencido", "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1", null, 5.126f, 0f, 0.8620002f);
            txtVencidoGeneral.OutputFormat = resources.GetString("txtVencidoGeneral.OutputFormat");
            SetupSummary(txtVencidoGeneral, "groupHeader1", AR.SummaryType.GrandTotal, true);

            SetupTextBox(txtVencerGeneral, "txtVencerGeneral", "ImporteVencer", "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1", null, 6.333f, 0f, 0.8400006f);
            txtVencerGeneral.OutputFormat = resources.GetString("txtVencerGeneral.OutputFormat");
            SetupSummary(txtVencerGeneral, "groupHeader1", AR.SummaryType.GrandTotal, true);

            subRptResumenVencimientos.CloseBorder = false;
            Place(subRptResumenVencimientos, "subRptResumenVencimientos", 0.04166667f, 0.406f, 11.01233f, 0.93775f);
            subRptResumenVencimientos.Report = null;
            subRptResumenVencimientos.ReportName = "Reporte de Resumen de Vencimientos";

            textBox38.CanShrink = true;
            SetupTextBox(textBox38, "textBox38", null, styleSpacer, ".", 11.074f, 0f, 0.0440011f);

            SetupTextBox(textBox48, "textBox48", null, styleLeft, null, 6.008f, 0f, 0.3070002f);
            textBox48.MultiLine = false;
            textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");

            SetupTextBox(textBox54, "textBox54", null, styleLeft, null, 7.203001f, 0f, 0.3070002f);
            textBox54.MultiLine = false;
            textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");

            SetupTextBox(textBox4, "textBox4", null, styleBoldInherit, null, 6.008f, 0.156f, 0.3070002f);
            textBox4.MultiLine = false;
            textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            textBox4.Visible = false;

            SetupTextBox(textBox82, "textBox82", "PorcDiasPorVencGrupo", styleBoldInherit, null, 7.203001f, 0.156f, 0.3070002f);
            textBox82.MultiLine = false;
            textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            textBox82.Visible = false;

            SetupTextBox(textBox83, "textBox83", null, "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1", "%", 6.333f, 0.156f, 0.1219996f);
            textBox83.MultiLine = false;
            textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
            textBox83.Visible = false;

            SetupTextBox(textBox84, "textBox84", null, "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1", "%", 7.52f, 0.156f, 0.1219997f);
            textBox84.MultiLine = false;
            textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            textBox84.Visible = false;

            textBox103.CanShrink = true;
            SetupTextBox(textBox103, "textBox103", null, styleUnderlineLeft, null, 3.739f, 0f, 1.357f);
            textBox103.Visible = false;

            subReporteGraficadeVencimientos.CloseBorder = false;
            Place(subReporteGraficadeVencimientos, "subReporteGraficadeVencimientos", 0.042f, 1.458f, 11.012f, 0.93775f);
            subReporteGraficadeVencimientos.Report = null;
            subReporteGraficadeVencimientos.ReportName = "Reporte de GraficaVencimientos de Vencimientos";

            // groupEmpresa
            groupEmpresa.Controls.AddRange(new AR.ARControl[] { txtHeaderEmpresa, txtEmpresa });
            groupEmpresa.Height = 0.15f;
            groupEmpresa.Name = "groupEmpresa";
            groupEmpresa.Visible = false;
            groupEmpresa.Format += new System.EventHandler(groupEmpresa_Format);

            SetupTextBox(txtHeaderEmpresa, "txtHeaderEmpresa", "EmpresaClave", styleBoldCenter, null, 0f, 0f, 0.28f);
            txtHeaderEmpresa.MultiLine = false;
            txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");

            SetupTextBox(txtEmpresa, "txtEmpresa", "EmpresaNombre", styleBold, null, 0.32f, 0f, 10.734f);

            // groupFooterEmpresa
            groupFooterEmpresa.Controls.AddRange(new AR.ARControl[] {
                textBox35, textBox33, textBox122, txtVencidoEmpresa, txtVencerEmpresa, textBox17, textBox19,
                textBox37, textBox47, textBox53, textBox102 });
            groupFooterEmpresa.Height = 0.156f;
            groupFooterEmpresa.Name = "groupFooterEmpresa";
            groupFooterEmpresa.Visible = false;
            groupFooterEmpresa.Format += new System.EventHandler(groupFooterEmpresa_Format);

            SetupTextBox(textBox35, "textBox35", null, styleBold, "Total Empresa", 0.56f, 0f, 1.597f);

            SetupTextBox(textBox33, "textBox33", "Documento", styleBoldCenter, null, 3.237f, 0f, 0.4620001f);
            textBox33.DistinctField = "Documento";
            textBox33.MultiLine = false;
            textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            textBox33.SummaryFunc = AR.SummaryFunc.Count;
            SetupSummary(textBox33, "groupEmpresa", AR.SummaryType.SubTotal, true);

            SetupTextBox(textBox122, "textBox122", null, styleBold, "Comprobantes:", 2.187f, 0f, 1.025f);
            textBox122.MultiLine = false;
            textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");

            SetupTextBox(txtVencidoEmpresa, "txtVencidoEmpresa", "ImporteVencido", styleBoldRight, null, 5.126f, 0f, 0.8620002f);
            txtVencidoEmpresa.OutputFormat = resources.GetString("txtVencidoEmpresa.OutputFormat");
            SetupSummary(txtVencidoEmpresa, "groupEmpresa", AR.SummaryType.SubTotal, true);

            SetupTextBox(txtVencerEmpresa, "txtVencerEmpresa", "ImporteVencer", styleBoldRight, null, 6.333f, 0f, 0.8400006f);
            txtVencerEmpresa.OutputFormat = resources.GetString("txtVencerEmpresa.OutputFormat");
            SetupSummary(txtVencerEmpresa, "groupEmpresa", AR.SummaryType.SubTotal, true);

            textBox17.CanGrow = false;
            textBox17.CanShrink = true;
            SetupTextBox(textBox17, "textBox17", "ImporteMovimiento", styleBoldLeftNowrap, null, 7.52f, 0f, 0.9200006f);
            textBox17.MultiLine = false;
            textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            SetupSummary(textBox17, "groupEmpresa", AR.SummaryType.SubTotal, true);

            textBox19.CanShrink = true;
            SetupTextBox(textBox19, "textBox19", null, styleUnderlineLeft, null, 0f, 0f, 0.5400001f);
            textBox19.Visible = false;

            textBox37.CanShrink = true;
            SetupTextBox(textBox37, "textBox37", null, styleSpacer, ".", 11.074f, 0f, 0.0440011f);

            SetupTextBox(textBox47, "textBox47", null, styleBoldLeft, null, 6.008f, 0f, 0.3070002f);
            textBox47.MultiLine = false;
            textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");

            Place(textBox53, "textBox53", 7.203001f, 0f, 0.3070002f, 0.14f);
            textBox53.MultiLine = false;
            textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            textBox53.Style = styleBoldLeft;

            textBox102.CanShrink = true;
            SetupTextBox(textBox102, "textBox102", null, styleUnderlineLeft, null, 3.739f, 0f, 1.357f);
            textBox102.Visible = false;

            // groupSucursal
            groupSucursal.Controls.AddRange(new AR.ARControl[] {
                txtSuc, txtNombreSucursal, txtEmp, textBox81, textBox80, textBox5, textBox15, textBox42 });
            groupSucursal.Height = 0.14f;
            groupSucursal.Name = "groupSucursal";
            groupSucursal.Visible = false;
            groupSucursal.Format += new System.EventHandler(groupSucursal_Format);

            SetupTextBox(txtSuc, "txtSuc", "SucursalClave", styleBoldCenter, null, 0.3f, 0f, 0.24f);
            txtSuc.MultiLine = false;
            txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");

            SetupTextBox(txtNombreSucursal, "txtNombreSucursal", "SucursalNombre", styleBold, null, 0.56f, 0f, 4.536f);

            SetupTextBox(txtEmp, "txtEmp", "EmpresaClave", styleBoldCenter, null, 0f, 0f, 0.28f);
            txtEmp.MultiLine = false;
            txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");

            SetupTextBox(textBox81, "textBox81", "ImporteVencer", styleBoldRight, null, 6.333f, 0f, 0.8400006f);
            textBox81.MultiLine = false;
            textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            SetupSummary(textBox81, "groupSucursal", AR.SummaryType.SubTotal, false);
            textBox81.Visible = false;

            SetupTextBox(textBox80, "textBox80", "ImporteVencido", styleBoldRight, null, 5.126f, 0f, 0.8620002f);
            textBox80.MultiLine = false;
            textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            SetupSummary(textBox80, "groupSucursal", AR.SummaryType.SubTotal, false);
            textBox80.Visible = false;

            SetupTextBox(textBox5, "textBox5", null, styleBoldLeft, "1234", 6.008f, 0f, 0.3070002f);
            textBox5.MultiLine = false;
            textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");

            SetupTextBox(textBox15, "textBox15", null, styleLeft, null, 7.203001f, 1.490116e-08f, 0.3070002f);
            textBox15.MultiLine = false;
            textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");

            SetupTextBox(textBox42, "textBox42", null, styleNormalLeft, null, 7.52f, 0f, 0.9200007f);
            textBox42.MultiLine = false;
            textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");

            // groupFooterSucursal
            groupFooterSucursal.Controls.AddRange(new AR.ARControl[] {
                textBox32, txtDocumentosSucursal, textBox121, txtVencidoSucursal, txtVencerSucursal, textBox9,
                textBox18, textBox36, textBox46, textBox52, textBox101 });
            groupFooterSucursal.Height = 0.156f;
            groupFooterSucursal.Name = "groupFooterSucursal";
            groupFooterSucursal.Visible = false;
            groupFooterSucursal.Format += new System.EventHandler(groupFooterSucursal_Format);
            groupFooterSucursal.BeforePrint += new System.EventHandler(groupFooterSucursal_BeforePrint);

            SetupTextBox(textBox32, "textBox32", null, styleBold, "Total Sucursal", 0.56f, 0f, 1.597f);

            SetupTextBox(txtDocumentosSucursal, "txtDocumentosSucursal", "Documento", styleBoldCenter, null, 3.237f, 0f, 0.4620001f);
            txtDocumentosSucursal.DistinctField = "Documento";
            txtDocumentosSucursal.MultiLine = false;
            txtDocumentosSucursal.OutputFormat = resources.GetString("txtDocumentosSucursal.OutputFormat");
            txtDocumentosSucursal.SummaryFunc = AR.SummaryFunc.Count;
            SetupSummary(txtDocumentosSucursal, "groupSucursal", AR.SummaryType.SubTotal, true);

            SetupTextBox(textBox121, "textBox121", null, styleBold, "Comprobantes:", 2.187f, 0f, 1.025f);
            textBox121.MultiLine = false;
            textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");

            SetupTextBox(txtVencidoSucursal, "txtVencidoSucursal", "ImporteVencido", styleBoldRight, null, 5.126f, 0f, 0.8620002f);
            txtVencidoSucursal.OutputFormat = resources.GetString("txtVencidoSucursal.OutputFormat");
            SetupSummary(txtVencidoSucursal, "groupSucursal", AR.SummaryType.SubTotal, true);

            SetupTextBox(txtVencerSucursal, "txtVencerSucursal", "ImporteVencer", styleBoldRight, null, 6.333f, 0f, 0.8400006f);
            txtVencerSucursal.OutputFormat = resources.GetString("txtVencerSucursal.OutputFormat");
            SetupSummary(txtVencerSucursal, "groupSucursal", AR.SummaryType.SubTotal, true);

            textBox9.CanGrow = false;
            textBox9.CanShrink = true;
            SetupTextBox(textBox9, "textBox9", "ImporteMovimiento", styleBoldLeftNowrap, null, 7.52f, 0f, 0.9200006f);
            textBox9.MultiLine = false;
            textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            SetupSummary(textBox9, "groupSucursal", AR.SummaryType.SubTotal, true);

            textBox18.CanShrink = true;
            SetupTextBox(textBox18, "textBox18", null, styleUnderlineLeft, null, 0f, 0f, 0.5400001f);
            textBox18.Visible = false;

            textBox36.CanShrink = true;
            SetupTextBox(textBox36, "textBox36", null, styleSpacer, ".", 11.074f, 0f, 0.0440011f);

            SetupTextBox(textBox46, "textBox46", null, styleBoldLeft, null, 6.008f, 0f, 0.3070002f);
            textBox46.MultiLine = false;
            textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");

            SetupTextBox(textBox52, "textBox52", null, styleBoldLeft, null, 7.203001f, 0f, 0.3070002f);
            textBox52.MultiLine = false;
            textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");

            textBox101.CanShrink = true;
            SetupTextBox(textBox101, "textBox101", null, styleUnderlineLeft, null, 3.739f, 0f, 1.357f);
            textBox101.Visible = false;

            // groupCuenta
            groupCuenta.Controls.AddRange(new AR.ARControl[] { textBox8, textBox40 });
            groupCuenta.Height = 0.155f;
            groupCuenta.Name = "groupCuenta";
            groupCuenta.Visible = false;
            groupCuenta.Format += new System.EventHandler(groupCuenta_Format);

            textBox8.CanGrow = false;
            SetupTextBox(textBox8, "textBox8", "CuentaNombre", styleBoldUnderlineNowrap, null, 0.96f, 0f, 10.094f);

            SetupTextBox(textBox40, "textBox40", "CuentaClave", "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1", "1234", 0.56f, 0f, 0.34f);
            textBox40.MultiLine = false;
            textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");

            // groupFooterCuenta
            groupFooterCuenta.Controls.AddRange(new AR.ARControl[] {
                textBox29, textBox30, textBox120, txtVencidoCuenta, txtVencerCuenta, textBox6, textBox16,
                textBox34, textBox100, textBox31 });
            groupFooterCuenta.Height = 0.156f;
            groupFooterCuenta.Name = "groupFooterCuenta";
            groupFooterCuenta.Visible = false;
            groupFooterCuenta.Format += new System.EventHandler(groupFooterCuenta_Format);

            SetupTextBox(textBox29, "textBox29", null, styleBold, "Total Cuenta", 0.56f, 0f, 1.597f);

            SetupTextBox(textBox30, "textBox30", "Documento", styleBoldCenter, null, 3.237f, 0f, 0.4620001f);
            textBox30.DistinctField = "Documento";
            textBox30.MultiLine = false;
            textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            textBox30.SummaryFunc = AR.SummaryFunc.Count;
            SetupSummary(textBox30, "groupCuenta", AR.SummaryType.SubTotal, true);

            SetupTextBox(textBox120, "textBox120", null, styleBold, "Comprobantes:", 2.187f, 0f, 1.025f);
            textBox120.MultiLine = false;
            textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");

            SetupTextBox(txtVencidoCuenta, "txtVencidoCuenta", "ImporteVencido", styleBoldRight, null, 5.126f, 0f, 0.8620002f);
            txtVencidoCuenta.OutputFormat = resources.GetString("txtVencidoCuenta.OutputFormat");
            SetupSummary(txtVencidoCuenta, "groupCuenta", AR.SummaryType.SubTotal, true);

            SetupTextBox(txtVencerCuenta, "txtVencerCuenta", "ImporteVencer", styleBoldRight, null, 6.333f, 0f, 0.8400006f);
            txtVencerCuenta.OutputFormat = resources.GetString("txtVencerCuenta.OutputFormat");
            SetupSummary(txtVencerCuenta, "groupCuenta", AR.SummaryType.SubTotal, true);

            textBox6.CanGrow = false;
            textBox6.CanShrink = true;
            SetupTextBox(textBox6, "textBox6", "ImporteMovimiento", styleBoldLeftNowrap, null, 7.52f, 0f, 0.9200006f);
            textBox6.MultiLine = false;
            textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            SetupSummary(textBox6, "groupCuenta", AR.SummaryType.SubTotal, true);

            textBox16.CanShrink = true;
            SetupTextBox(textBox16, "textBox16", null, styleUnderlineLeft, null, 0f, 0f, 0.5400001f);
            textBox16.Visible = false;

            textBox34.CanShrink = true;
            SetupTextBox(textBox34, "textBox34", null, styleSpacer, ".", 11.074f, 0f, 0.0440011f);

            textBox100.CanShrink = true;
            SetupTextBox(textBox100, "textBox100", null, styleUnderlineLeft, null, 3.739f, 0f, 1.357f);
            textBox100.Visible = false;

            SetupTextBox(textBox31, "textBox31", null, styleBoldLeft, null, 7.203001f, 0f, 0.3070002f);
            textBox31.MultiLine = false;
            textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");

            // groupVendedor
            groupVendedor.Height = 0f;
            groupVendedor.Name = "groupVendedor";
            groupVendedor.Visible = false;
            groupVendedor.Format += new System.EventHandler(groupVendedor_Format);

            // groupFooterVendedor
            groupFooterVendedor.Controls.AddRange(new AR.ARControl[] {
                textBox23, textBox27, textBox118, txtVendedorVencido, txtVendedorVencer, textBox3, textBox14,
                textBox25, textBox97, textBox28 });
            groupFooterVendedor.Height = 0.156f;
            groupFooterVendedor.Name = "groupFooterVendedor";
            groupFooterVendedor.Visible = false;
            groupFooterVendedor.Format += new System.EventHandler(groupFooterVendedor_Format);

            SetupTextBox(textBox23, "textBox23", null, styleBold, "Total Vendedor", 0.56f, 0f, 1.597f);

            SetupTextBox(textBox27, "textBox27", "Documento", styleBoldCenter, null, 3.237f, 0f, 0.4620001f);
            textBox27.DistinctField = "Documento";
            textBox27.MultiLine = false;
            textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            textBox27.SummaryFunc = AR.SummaryFunc.Count;
            SetupSummary(textBox27, "groupVendedor", AR.SummaryType.SubTotal, true);

            SetupTextBox(textBox118, "textBox118", null, styleBold, "Comprobantes:", 2.187f, 0f, 1.025f);
            textBox118.MultiLine = false;
            textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");

            SetupTextBox(txtVendedorVencido, "txtVendedorVencido", "ImporteVencido", styleBoldRight, null, 5.126f, 0f, 0.8620002f);
            txtVendedorVencido.OutputFormat = resources.GetString("txtVendedorVencido.OutputFormat");
            SetupSummary(txtVendedorVencido, "groupVendedor", AR.SummaryType.SubTotal, true);

            SetupTextBox(txtVendedorVencer, "txtVendedorVencer", "ImporteVencer", styleBoldRight, null, 6.333f, 0f, 0.8400006f);
            txtVendedorVencer.OutputFormat = resources.GetString("txtVendedorVencer.OutputFormat");
            SetupSummary(txtVendedorVencer, "groupVendedor", AR.SummaryType.SubTotal, true);

            textBox3.CanGrow = false;
            textBox3.CanShrink = true;
            SetupTextBox(textBox3, "textBox3", "ImporteMovimiento", styleBoldLeftNowrap, null, 7.52f, 0f, 0.9200006f);
            textBox3.MultiLine = false;
            textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            SetupSummary(textBox3, "groupVendedor", AR.SummaryType.SubTotal, true);

            textBox14.CanShrink = true;
            SetupTextBox(textBox14, "textBox14", null, styleUnderlineLeft, null, 0f, 0f, 0.5400001f);
            textBox14.Visible = false;

            textBox25.CanShrink = true;
            SetupTextBox(textBox25, "textBox25", null, styleSpacer, ".", 11.074f, 0f, 0.0439992f);

            textBox97.CanShrink = true;
            SetupTextBox(textBox97, "textBox97", null, styleUnderlineLeft, null, 3.739f, 0f, 1.357f);
            textBox97.Visible = false;

            SetupTextBox(textBox28, "textBox28", null, styleBoldLeft, null, 7.203001f, 0f, 0.3070002f);
            textBox28.MultiLine = false;
            textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");

            // groupCliente
            groupCliente.CanShrink = true;
            groupCliente.Controls.AddRange(new AR.ARControl[] {
                txt1, txt2, txtDireccion, txtTelefonos, txt4, txt5, txt3, txtTotalCliente, txtEmpresaGroup,
                txtSucursalGroup, txtCuentaGroup, txtGrupoGroup, txtImporteVencerGroup, txtImporteVencidoGroup,
                txtSaldoTotal, textBox39, txtClienteSuspendido, textBox104, textBox43 });
            groupCliente.DataField = "ClienteNombre";
            groupCliente.Height = 0.2029167f;
            groupCliente.Name = "groupCliente";
            groupCliente.Format += new System.EventHandler(groupCliente_Format);
            groupCliente.BeforePrint += new System.EventHandler(groupCliente_BeforePrint);

            SetupTextBox(txt1, "txt1", "ClienteClave", styleBoldLeft, null, 1.15f, 0f, 0.54f);
            txt1.MultiLine = false;
            txt1.OutputFormat = resources.GetString("txt1.OutputFormat");

            txt2.CanGrow = false;
            SetupTextBox(txt2, "txt2", "= ClienteNombre.TrimEnd().TrimStart()", "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-char-set: 1", null, 1.73f, 0f, 2.751f);
            txt2.MultiLine = false;

            SetupTextBox(txtDireccion, "txtDireccion", "Direccion", "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1", null, 0f, 0.18f, 6.365f);

            SetupTextBox(txtTelefonos, "txtTelefonos", "Telefonos", "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1", null, 6.413f, 0.18f, 4.631f);

            SetupTextBox(txt4, "txt4", "VendedorClave", styleBoldLeft, null, 6.008f, 0f, 0.3070002f);
            txt4.MultiLine = false;
            txt4.OutputFormat = resources.GetString("txt4.OutputFormat");

            txt5.CanGrow = false;
            SetupTextBox(txt5, "txt5", "VendedorNombre", styleBold, null, 6.333f, 0f, 2.107f);

            txt3.CanShrink = true;
            SetupTextBox(txt3, "txt3", null, styleNormalLeft, "Vendedor", 5.116f, 0f, 0.8619995f);

            txtTotalCliente.CanGrow = false;
            txtTotalCliente.CanShrink = true;
            SetupTextBox(txtTotalCliente, "txtTotalCliente", "ImporteMovimiento", "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; white-space: nowrap; ddo-char-set: 1", null, 6.008f, 0.32f, 0.3070001f);
            txtTotalCliente.MultiLine = false;
            txtTotalCliente.OutputFormat = resources.GetString("txtTotalCliente.OutputFormat");
            SetupSummary(txtTotalCliente, "groupCliente", AR.SummaryType.SubTotal, true);
            txtTotalCliente.Visible = false;

            SetupTextBox(txtEmpresaGroup, "txtEmpresaGroup", "EmpresaClave", styleCenter, null, 0f, 0f, 0.28f);
            txtEmpresaGroup.MultiLine = false;
            txtEmpresaGroup.OutputFormat = resources.GetString("txtEmpresaGroup.OutputFormat");
            txtEmpresaGroup.Visible = false;

            SetupTextBox(txtSucursalGroup, "txtSucursalGroup", "SucursalClave", styleCenter, null, 0.3f, 0f, 0.24f);
            txtSucursalGroup.MultiLine = false;
            txtSucursalGroup.OutputFormat = resources.GetString("txtSucursalGroup.OutputFormat");
            txtSucursalGroup.Visible = false;

            SetupTextBox(txtCuentaGroup, "txtCuentaGroup", "CuentaClave", styleCenter, null, 0.56f, 7.450581e-09f, 0.34f);
            txtCuentaGroup.MultiLine = false;
            txtCuentaGroup.OutputFormat = resources.GetString("txtCuentaGroup.OutputFormat");
            txtCuentaGroup.Visible = false;

            SetupTextBox(txtGrupoGroup, "txtGrupoGroup", "GrupoClave", "font-family: Arial; font-size: 8pt; ddo-char-set: 1", null, 0.9400001f, 0f, 0.18f);
            txtGrupoGroup.MultiLine = false;
            txtGrupoGroup.OutputFormat = resources.GetString("txtGrupoGroup.OutputFormat");
            txtGrupoGroup.Visible = false;

            SetupTextBox(txtImporteVencerGroup, "txtImporteVencerGroup", "ImporteVencer", "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1", null, 6.333f, 0f, 0.8400002f);
            txtImporteVencerGroup.MultiLine = false;
            txtImporteVencerGroup.OutputFormat = resources.GetString("txtImporteVencerGroup.OutputFormat");
            SetupSummary(txtImporteVencerGroup, "groupCliente", AR.SummaryType.SubTotal, false);

            SetupTextBox(txtImporteVencidoGroup, "txtImporteVencidoGroup", "ImporteVencido", styleNormalLeft, null, 5.126f, 0f, 0.8620002f);
            txtImporteVencidoGroup.MultiLine = false;
            txtImporteVencidoGroup.OutputFormat = resources.GetString("txtImporteVencidoGroup.OutputFormat");
            SetupSummary(txtImporteVencidoGroup, "groupCliente", AR.SummaryType.SubTotal, false);

            SetupTextBox(txtSaldoTotal, "txtSaldoTotal", null, styleNormalLeft, null, 7.52f, 0f, 0.9200006f);
            txtSaldoTotal.MultiLine = false;
            txtSaldoTotal.OutputFormat = resources.GetString("txtSaldoTotal.OutputFormat");
            txtSaldoTotal.Visible = false;

            textBox39.CanShrink = true;
            SetupTextBox(textBox39, "textBox39", null, styleSpacer, ".", 11.074f, 0f, 0.0439992f);

            SetupTextBox(txtClienteSuspendido, "txtClienteSuspendido", "= SuspenderCredito ? \"Bloq\" : \"\"", styleBoldLeft, null, 4.501f, 0f, 0.5950003f);
            txtClienteSuspendido.MultiLine = false;
            txtClienteSuspendido.OutputFormat = resources.GetString("txtClienteSuspendido.OutputFormat");

            SetupTextBox(textBox104, "textBox104", null, styleLeft, null, 7.203001f, 0f, 0.3070002f);
            textBox104.MultiLine = false;
            textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");

            SetupTextBox(textBox43, "textBox43", "FormaPagoNombre", styleNormalLeft, null, 9.724001f, 0f, 1.319999f);
            textBox43.MultiLine = false;
            textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");

            // groupFooterCliente
            groupFooterCliente.CanShrink = true;
            groupFooterCliente.Controls.AddRange(new AR.ARControl[] {
                txtTotalDocumentos, txtTotalClienteCliente, txtDoctosCliente, txtVencidoCliente, txtVencerCliente,
                txtTotalSaldoCliente, textBox13, textBox24, textBox1, textBox2, textBox7, textBox44, textBox49,
                txtTotalClienteUnaColumna, textBox95 });
            groupFooterCliente.Height = 0.197f;
            groupFooterCliente.Name = "groupFooterCliente";
            groupFooterCliente.Format += new System.EventHandler(groupFooterCliente_Format);

            txtTotalDocumentos.CanGrow = false;
            txtTotalDocumentos.CanShrink = true;
            SetupTextBox(txtTotalDocumentos, "txtTotalDocumentos", "Documento", "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1", null, 3.237f, 0.03f, 0.4620001f);
            txtTotalDocumentos.DistinctField = "Documento";
            txtTotalDocumentos.MultiLine = false;
            txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
            txtTotalDocumentos.SummaryFunc = AR.SummaryFunc.Count;
            SetupSummary(txtTotalDocumentos, "groupCliente", AR.SummaryType.SubTotal, true);

            txtTotalClienteCliente.CanShrink = true;
            SetupTextBox(txtTotalClienteCliente, "txtTotalClienteCliente", null, styleBoldLeft, "Total Cliente", 0.5600002f, 0.03f, 1.597f);

            SetupTextBox(txtDoctosCliente, "txtDoctosCliente", null, styleBold, "Comprobantes:", 2.187f, 0.03f, 1.025f);
            txtDoctosCliente.MultiLine = false;
            txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");

            SetupTextBox(txtVencidoCliente, "txtVencidoCliente", "ImporteVencido", styleBoldRight, null, 5.116f, 0.03f, 0.862f);
            txtVencidoCliente.MultiLine = false;
            txtVencidoCliente.OutputFormat = resources.GetString("txtVencidoCliente.OutputFormat");
            SetupSummary(txtVencidoCliente, "groupCliente", AR.SummaryType.SubTotal, true);

            SetupTextBox(txtVencerCliente, "txtVencerCliente", "ImporteVencer", styleBoldRight, null, 6.333f, 0.03f, 0.8400006f);
            txtVencerCliente.MultiLine = false;
            txtVencerCliente.OutputFormat = resources.GetString("txtVencerCliente.OutputFormat");
            SetupSummary(txtVencerCliente, "groupCliente", AR.SummaryType.SubTotal, true);

            txtTotalSaldoCliente.CanGrow = false;
            txtTotalSaldoCliente.CanShrink = true;
            SetupTextBox(txtTotalSaldoCliente, "txtTotalSaldoCliente", "ImporteMovimiento", styleBoldLeftNowrap, null, 7.52f, 0.03f, 0.9200006f);
            txtTotalSaldoCliente.MultiLine = false;
            txtTotalSaldoCliente.OutputFormat = resources.GetString("txtTotalSaldoCliente.OutputFormat");
            SetupSummary(txtTotalSaldoCliente, "groupCliente", AR.SummaryType.SubTotal, true);

            textBox13.CanShrink = true;
            SetupTextBox(textBox13, "textBox13", null, styleUnderlineLeft, null, 2.384186e-07f, 0.03f, 0.5400001f);
            textBox13.Visible = false;

            textBox24.CanShrink = true;
            SetupTextBox(textBox24, "textBox24", null, styleSpacer, ".", 11.074f, 0.03f, 0.0439992f);

            textBox1.CanGrow = false;
            textBox1.CanShrink = true;
            SetupTextBox(textBox1, "textBox1", null, "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1", ".", 0.5600002f, 0.182f, 10.484f);
            textBox1.MultiLine = false;
            textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");

            textBox2.CanShrink = true;
            SetupTextBox(textBox2, "textBox2", null, styleSpacer, null, 11.074f, 0.17f, 0.0439992f);

            textBox7.CanShrink = true;
            SetupTextBox(textBox7, "textBox7", null, styleUnderlineLeft, null, 2.384186e-07f, 0.182f, 0.5400001f);
            textBox7.Visible = false;

            SetupTextBox(textBox44, "textBox44", "PromedioDiasVenc", styleBoldLeft, null, 6.008001f, 0.03f, 0.3070002f);
            textBox44.MultiLine = false;
            textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            textBox44.Visible = false;

            SetupTextBox(textBox49, "textBox49", "PromedioDiasPorVenc", styleBoldLeft, null, 7.203001f, 0.03f, 0.3070002f);
            textBox49.MultiLine = false;
            textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            textBox49.Visible = false;

            txtTotalClienteUnaColumna.CanGrow = false;
            txtTotalClienteUnaColumna.CanShrink = true;
            SetupTextBox(txtTotalClienteUnaColumna, "txtTotalClienteUnaColumna", "ImporteMovimiento", "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1", null, 4.501f, 0.03f, 1.477f);
            txtTotalClienteUnaColumna.MultiLine = false;
            txtTotalClienteUnaColumna.OutputFormat = resources.GetString("txtTotalClienteUnaColumna.OutputFormat");
            SetupSummary(txtTotalClienteUnaColumna, "groupCliente", AR.SummaryType.SubTotal, true);
            txtTotalClienteUnaColumna.Visible = false;

            textBox95.CanShrink = true;
            SetupTextBox(textBox95, "textBox95", null, styleUnderlineLeft, null, 3.739f, 0.03f, 0.7420002f);
            textBox95.Visible = false;

            // groupHeader1
            groupHeader1.Controls.AddRange(new AR.ARControl[] {
                textBox62, textBox63, textBox64, textBox65, textBox66, lblPoliza, lblFecha, lblConcepto,
                lblSerieFolio, lblVencimiento, textBox10, textBox12, lblDiasVencido, lblDiasVencer, txtEtiquetaSaldo,
                textBox20, textBox11, textBox41, line2, line3, line5, line7, textBox133, textBox134, textBox145, textBox22 });
            groupHeader1.Height = 0.3425f;
            groupHeader1.Name = "groupHeader1";
            groupHeader1.RepeatStyle = AR.RepeatStyle.OnPageIncludeNoDetail;

            textBox62.CanShrink = true;
            SetupTextBox(textBox62, "textBox62", null, styleUnderlineCenter, "Emp", 0f, 0.16f, 0.28f);

            textBox63.CanShrink = true;
            SetupTextBox(textBox63, "textBox63", null, styleUnderlineCenter, "Suc", 0.3f, 0.16f, 0.24f);

            textBox64.CanShrink = true;
            SetupTextBox(textBox64, "textBox64", null, styleUnderlineCenter, "Cta", 0.56f, 0.16f, 0.34f);

            textBox65.CanShrink = true;
            SetupTextBox(textBox65, "textBox65", null, styleUnderlineCenter, "Gpo", 0.9400001f, 0.16f, 0.2699999f);

            textBox66.CanShrink = true;
            SetupTextBox(textBox66, "textBox66", null, styleUnderlineCenter, "M/Pago", 1.21f, 0.16f, 0.5f);

            lblPoliza.CanShrink = true;
            SetupTextBox(lblPoliza, "lblPoliza", null, styleUnderlineCenter, "Movto", 1.73f, 0.16f, 0.427f);

            lblFecha.CanShrink = true;
            SetupTextBox(lblFecha, "lblFecha", null, styleUnderlineCenter, "Fecha", 2.187f, 0.16f, 0.5950001f);

            lblConcepto.CanShrink = true;
            SetupTextBox(lblConcepto, "lblConcepto", null, styleUnderlineLeft, "Concepto", 2.802f, 0.16f, 0.8970002f);

            lblSerieFolio.CanShrink = true;
            SetupTextBox(lblSerieFolio, "lblSerieFolio", null, styleUnderlineCenter, "SerieFolio", 3.739f, 0.16f, 0.7420001f);

            lblVencimiento.CanShrink = true;
            SetupTextBox(lblVencimiento, "lblVencimiento", null, styleUnderlineLeft, "Vencto.", 4.501f, 0.16f, 0.5950003f);

            textBox10.CanShrink = true;
            SetupTextBox(textBox10, "textBox10", null, styleUnderlineLeft, "Vencido", 5.126f, 0.16f, 0.8620002f);

            textBox12.CanShrink = true;
            SetupTextBox(textBox12, "textBox12", null, "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1", "Por Vencer", 6.333f, 0.16f, 0.8400006f);

            lblDiasVencido.CanShrink = true;
            SetupTextBox(lblDiasVencido, "lblDiasVencido", null, styleUnderlineLeft, "Días", 6.008f, 0.16f, 0.3070002f);

            lblDiasVencer.CanShrink = true;
            SetupTextBox(lblDiasVencer, "lblDiasVencer", null, styleUnderlineLeft, "Días", 7.203001f, 0.16f, 0.3070002f);

            txtEtiquetaSaldo.CanShrink = true;
            SetupTextBox(txtEtiquetaSaldo, "txtEtiquetaSaldo", null, styleUnderlineLeft, "Saldo", 7.52f, 0.16f, 0.9200006f);
            txtEtiquetaSaldo.Visible = false;

            textBox20.CanShrink = true;
            SetupTextBox(textBox20, "textBox20", null, styleSpacer, ".", 11.074f, 0.16f, 0.04400015f);

            textBox11.CanShrink = true;
            textBox11.CharacterSpacing = 5f;
            SetupTextBox(textBox11, "textBox11", null, "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1", "COMPROBANTE", 2.187f, -7.450581e-09f, 2.294f);
            textBox11.MultiLine = false;

            textBox41.CanShrink = true;
            textBox41.CharacterSpacing = 5f;
            SetupTextBox(textBox41, "textBox41", null, "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1", "VENCIMIENTOS", 4.501f, -7.450581e-09f, 4.186001f);
            textBox41.MultiLine = false;

            Place(line2, "line2", 7.466f, 0.071f, 0.3769999f, 0f);
            line2.LineWeight = 1f;
            line2.X1 = 7.843f;
            line2.X2 = 7.466f;
            line2.Y1 = 0.071f;
            line2.Y2 = 0.071f;

            Place(line3, "line3", 5.126f, 0.071f, 0.6220002f, 0f);
            line3.LineWeight = 1f;
            line3.X1 = 5.748f;
            line3.X2 = 5.126f;
            line3.Y1 = 0.071f;
            line3.Y2 = 0.071f;

            Place(line5, "line5", 2.189f, 0.071f, 0.3630002f, 0f);
            line5.LineWeight = 1f;
            line5.X1 = 2.552f;
            line5.X2 = 2.189f;
            line5.Y1 = 0.071f;
            line5.Y2 = 0.071f;

            Place(line7, "line7", 4.1f, 0.071f, 0.3280001f, 0f);
            line7.LineWeight = 1f;
            line7.X1 = 4.428f;
            line7.X2 = 4.1f;
            line7.Y1 = 0.071f;
            line7.Y2 = 0.071f;

            textBox133.CanShrink = true;
            SetupTextBox(textBox133, "textBox133", null, styleUnderlineLeft, "Consigna", 8.721001f, 0.16f, 0.9899998f);

            textBox134.CanShrink = true;
            SetupTextBox(textBox134, "textBox134", null, styleUnderlineLeft, "Zona", 9.724001f, 0.16f, 0.8899995f);

            textBox145.CanShrink = true;
            SetupTextBox(textBox145, "textBox145", null, "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; white-space: nowrap; ddo-char-set: 1", "Artículo", 10.634f, 0.16f, 0.4100009f);

            textBox22.CanShrink = true;
            SetupTextBox(textBox22, "textBox22", null, styleUnderlineLeft, "D.T.", 8.46f, 0.16f, 0.2270003f);

            // groupFooter1
            groupFooter1.Height = 0f;
            groupFooter1.Name = "groupFooter1";
            groupFooter1.Visible = false;

            // groupMonedas
            groupMonedas.Controls.AddRange(new AR.ARControl[] { textBox85, textBox86 });
            groupMonedas.DataField = "MonedaClave";
            groupMonedas.Height = 0.15f;
            groupMonedas.Name = "groupMonedas";
            groupMonedas.Visible = false;

            textBox85.CanGrow = false;
            SetupTextBox(textBox85, "textBox85", "MonedaNombre", styleBoldUnderlineNowrap, null, 0.96f, 0f, 10.094f);

            SetupTextBox(textBox86, "textBox86", "MonedaClave", "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1", "1234", 0f, 0f, 0.9f);
            textBox86.MultiLine = false;
            textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");

            // groupFooterMonedas
            groupFooterMonedas.Controls.AddRange(new AR.ARControl[] {
                textBox87, textBox88, textBox89, textBox90, textBox91, textBox92, textBox93, textBox94, textBox96, textBox26 });
            groupFooterMonedas.Height = 0.15625f;
            groupFooterMonedas.Name = "groupFooterMonedas";
            groupFooterMonedas.Visible = false;

            SetupTextBox(textBox87, "textBox87", "= \"Total \" + MonedaNombre", styleBold, "Total Moneda", 0.56f, 0f, 1.597f);

            SetupTextBox(textBox88, "textBox88", "Documento", styleBoldCenter, null, 3.237f, 0f, 0.4620001f);
            textBox88.DistinctField = "Documento";
            textBox88.MultiLine = false;
            textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
            textBox88.SummaryFunc = AR.SummaryFunc.Count;
            SetupSummary(textBox88, "groupMonedas", AR.SummaryType.SubTotal, true);

            SetupTextBox(textBox89, "textBox89", null, styleBold, "Comprobantes:", 2.187f, 0f, 1.025f);
            textBox89.MultiLine = false;
            textBox89.OutputFormat = resources.GetString("textBox89.OutputFormat");

            SetupTextBox(textBox90, "textBox90", "ImporteVencido", styleBoldRight, null, 5.126f, 0f, 0.8620002f);
            textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
            SetupSummary(textBox90, "groupMonedas", AR.SummaryType.SubTotal, true);

            SetupTextBox(textBox91, "textBox91", "ImporteVencer", styleBoldRight, null, 6.333f, 0f, 0.8400006f);
            textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
            SetupSummary(textBox91, "groupMonedas", AR.SummaryType.SubTotal, true);

            textBox92.CanGrow = false;
            textBox92.CanShrink = true;
            SetupTextBox(textBox92, "textBox92", "ImporteMovimiento", styleBoldLeftNowrap, null, 7.52f, 0f, 0.9200006f);
            textBox92.MultiLine = false;
            textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
            SetupSummary(textBox92, "groupMonedas", AR.SummaryType.SubTotal, true);

            textBox93.CanShrink = true;
            SetupTextBox(textBox93, "textBox93", null, styleUnderlineLeft, null, 0f, 0f, 0.5400001f);
            textBox93.Visible = false;

            textBox94.CanShrink = true;
            SetupTextBox(textBox94, "textBox94", null, styleSpacer, ".", 11.074f, 0f, 0.0439992f);

            textBox96.CanShrink = true;
            SetupTextBox(textBox96, "textBox96", null, styleUnderlineLeft, null, 3.739f, 0f, 1.357f);
            textBox96.Visible = false;

            SetupTextBox(textBox26, "textBox26", null, styleBoldLeft, null, 7.203001f, 0f, 0.3070002f);
            textBox26.MultiLine = false;
            textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");

            // rptSaldosConsignadoZona
            MasterReport = false;
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 11.06658f;
            Sections.Add(reportHeader1);
            Sections.Add(groupHeader1);
            Sections.Add(groupEmpresa);
            Sections.Add(groupSucursal);
            Sections.Add(groupCuenta);
            Sections.Add(groupVendedor);
            Sections.Add(groupMonedas);
            Sections.Add(groupCliente);
            Sections.Add(detail);
            Sections.Add(groupFooterCliente);
            Sections.Add(groupFooterMonedas);
            Sections.Add(groupFooterVendedor);
            Sections.Add(groupFooterCuenta);
            Sections.Add(groupFooterSucursal);
            Sections.Add(groupFooterEmpresa);
            Sections.Add(groupFooter1);
            Sections.Add(reportFooter1);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            FetchData += new AR.ActiveReport.FetchEventHandler(rptSaldos_FetchData);
            ReportStart += new System.EventHandler(rptSaldosConsignadoZona_ReportStart);
            DataInitialize += new System.EventHandler(rptSaldos_DataInitialize);

            foreach (System.ComponentModel.ISupportInitialize control in initControls)
                control.EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
        #endregion

        #region Variables
        public byte[] MyLogoImagePDF;
        public byte[] MyLogoImageHeader;
        public byte[] MyBackgroundMarmolado;

        public int NumeroZonas;
        public bool flgSegundaPaginaGrafica;
        public bool flgMostrarConcepto;
        public bool EsPorCliente;
        public bool mostrarEncabezado;
        public bool ImprimirEmpresa;
        public string nombreAgrupador;
        public string busquedaAvanzada;
        public string filtroFechas;
        public int cuentaRegistros;
        public int totalRegistros;
        public string textoNota;
        public string consulta;
        public string textoEmpresa;
        public string Filtro;
        public decimal dSaldoTotalCliente;
        public decimal dVencidoTotalCliente;
        public decimal dVencerTotalCliente;
        public decimal dPromPagoCliente;
        public decimal dPromVencidoCliente;
        public decimal dPromPagosCliente;
        public decimal dCantidadClienteVencido;
        public decimal dCantidadClientePorVencer;
        public decimal dCantidadClienteAmbos;

        public decimal dSaldoTotalVendedor;
        public decimal dVencidoTotalVendedor;
        public decimal dVencerTotalVendedor;
        public decimal dPromPagoVendedor;
        public decimal dPromVencidoVendedor;
        public decimal dPromPagosVendedor;
        public decimal dCantidadVendedorVencido;
        public decimal dCantidadVendedorPorVencer;
        public decimal dCantidadVendedorAmbos;

        public decimal dSaldoTotalCuenta;
        public decimal dVencidoTotalCuenta;
        public decimal dVencerTotalCuenta;
        public decimal dCuentaPromPago;
        public decimal dCuentaPromVencido;
        public decimal dCuentaPromPagos;
        public decimal dCantidadCuentaVencido;
        public decimal dCantidadCuentaPorVencer;
        public decimal dCantidadCuentaAmbos;

        public decimal dSaldoTotalSucursal;
        public decimal dVencidoTotalSucursal;
        public decimal dVencerTotalSucursal;
        public decimal dSucursalPromPago;
        public decimal dSucursalPromVencido;
        public decimal dSucursalPromPagos;
        public decimal dCantidadSucursalVencido;
        public decimal dCantidadSucursalPorVencer;
        public decimal dCantidadSucursalAmbos;

        public decimal dSaldoTotalEmpresa;
        public decimal dVencidoTotalEmpresa;
        public decimal dVencerTotalEmpresa;
        public decimal dEmpresaPromPago;
        public decimal dEmpresaPromVencido;
        public decimal dEmpresaPromPagos;
        public decimal dCantidadEmpresaVencido;
        public decimal dCantidadEmpresaPorVencer;
        public decimal dCantidadEmpresaAmbos;

        public bool isCustomerChecked;
        public bool isDetailsChecked;

        /// <summary>
        /// Holds the object created at ReportStart. A value assigned before the report runs is
        /// overwritten at that point.
        /// </summary>
        public DatosGeneralesReporteSaldos DatosGeneralesSaldos; 

        public List<SMSaldos> ListaSMSaldos;

        #endregion
    }
}
