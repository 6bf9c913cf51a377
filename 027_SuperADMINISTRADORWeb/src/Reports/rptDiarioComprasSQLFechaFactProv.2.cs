/*
 * Lays out a DataDynamics ActiveReports purchases journal, one detail line per data row, showing
 * company and branch keys, document key, series plus folio, issue date, supplier key and name,
 * supplier invoice, subtotal, taxes, withholdings, total and a purchase-account abbreviation. The
 * constructor calls InitializeComponent, which builds every section and control, binds controls to
 * data columns by DataField name, and wires the detail and company-footer events to handlers on
 * this class. Footer boxes total the bound columns per group through their SummaryGroup settings.
 * Every control field starts null and is assigned only inside InitializeComponent.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioComprasSQLFechaFactProv.
    /// </summary>
    public partial class rptDiarioComprasSQLFechaFactProv : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Building the layout in the constructor means every instance has its sections, bindings
		/// and event hookups in place before a caller sets a data source or runs it. Without the
		/// InitializeComponent call, all control fields would stay null and no handlers would be
		/// attached.
		/// </summary>
		public rptDiarioComprasSQLFechaFactProv()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #region ActiveReports Designer generated code
        /// <summary>
        /// Detail band, printed once per data row. CanShrink is on and the band is 0.1708 in tall.
        /// Each detail box sized in InitializeComponent is 0.125 in high at Top 0, so a record
        /// prints as a single line. Its BeforePrint event runs detail_BeforePrint for each row just
        /// before that line is rendered.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail = null;
        /// <summary>
        /// textBox16 and textBox17 print EmpresaClave and SucursalClave in the first two columns,
        /// at Left 0 and 0.29 in. Left positions across the row are in inches and rise from left to
        /// right up to about 11 in. Widening one column therefore means shifting the Left of every
        /// box after it to avoid overlap.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox16 = null;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento = null;
        /// <summary>
        /// txtSerieFolioEst is bound to an expression, marked by the leading "=", rather than to a
        /// column. It joins Serie and Folio and appends C when Estado is false. For Serie A and
        /// Folio 1045, it prints A1045C when Estado is false and A1045 when Estado is true.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst = null;
        private DataDynamics.ActiveReports.TextBox textBox17 = null;
        private DataDynamics.ActiveReports.TextBox textBox18 = null;
        /// <summary>
        /// Despite their names, txtClienteClave is bound to ProveedorClave and txtClienteNombre to
        /// ProveedorNombre. The name box has MultiLine turned off, so a long supplier name stays on
        /// its one 1.472 in line instead of wrapping and making the row taller.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtClienteClave = null;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre = null;
        /// <summary>
        /// txtSubtotalEnc and txtTotalEnc show the row's SubTotal and Total columns right-aligned.
        /// Their number formats are read from the class resources under keys such as
        /// txtSubtotalEnc.OutputFormat rather than written inline.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSubtotalEnc = null;
        private DataDynamics.ActiveReports.TextBox txtTotalEnc = null;
        /// <summary>
        /// txtIVA, txtImpLocal, txtISRRet and txtIVARet sit between subtotal and total, each 0.66
        /// in wide. They are bound to IVA, ImpuestoLocal, ISRRetenido and IVARetenido. Unlike most
        /// detail boxes, they do not set CanShrink.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtIVA = null;
        private DataDynamics.ActiveReports.TextBox txtImpLocal = null;
        private DataDynamics.ActiveReports.TextBox txtISRRet = null;
        private DataDynamics.ActiveReports.TextBox txtIVARet = null;
        /// <summary>
        /// textBox46 prints FacturaProveedor at 4.159 in, between the supplier name and the
        /// subtotal.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox46 = null;
        /// <summary>
        /// textBox110 has no DataField. It prints a single period in white 7pt text at the far
        /// right of the row, ending near 11.01 in.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox110 = null;
        /// <summary>
        /// txtCpra shows CuentaCompraAbreviacion in a 0.3 in column just before textBox110.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCpra = null;
        /// <summary>
        /// groupEmpresa is a 0.14 in header holding txtHeaderEmpresa (EmpresaClave, bold, centered)
        /// and txtEmpresa (EmpresaNombre, bold). Its Name is the string the company footer boxes
        /// use as their SummaryGroup. Renaming it therefore means changing those SummaryGroup
        /// values as well.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa = null;
        /// <summary>
        /// Company footer, 0.4145 in tall, holding 23 controls. It is created with Visible set to
        /// false, so it prints only if something turns it on at run time. Its Format event runs
        /// groupFooterEmpresa_Format while the section is laid out, and its BeforePrint event runs
        /// groupFooterEmpresa_BeforePrint just before it is rendered.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa = null;
        /// <summary>
        /// The company footer totals use SummaryType SubTotal with SummaryRunning Group and
        /// SummaryGroup groupEmpresa. Each box adds up its column over the current company's rows
        /// and restarts from zero at the next company. For two rows with SubTotal 100 and 250,
        /// textBox7 shows 350 for that company. textBox7 sums SubTotal, textBox9 sums IVA and
        /// textBox31 sums Total.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox7 = null;
        private DataDynamics.ActiveReports.TextBox textBox9 = null;
        /// <summary>
        /// textBox27 through textBox30 sum IEPSTrasladadoTot, ImpuestoLocalTot, ISRRetenidoTot and
        /// IVARetenidoTot. These are separate columns from the ImpuestoLocal, ISRRetenido and
        /// IVARetenido printed per row, so their totals follow whatever the Tot columns hold.
        /// textBox28 to textBox30 sit at the same Left and width as the matching detail columns, so
        /// the totals line up beneath them.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox27 = null;
        private DataDynamics.ActiveReports.TextBox textBox28 = null;
        private DataDynamics.ActiveReports.TextBox textBox29 = null;
        private DataDynamics.ActiveReports.TextBox textBox30 = null;
        private DataDynamics.ActiveReports.TextBox textBox31 = null;
        private DataDynamics.ActiveReports.TextBox textBox41 = null;
        private DataDynamics.ActiveReports.Label label1 = null;
        private DataDynamics.ActiveReports.Label label7 = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp = null;
        private DataDynamics.ActiveReports.Label label11 = null;
        private DataDynamics.ActiveReports.TextBox textBox72 = null;
        private DataDynamics.ActiveReports.TextBox textBox73 = null;
        private DataDynamics.ActiveReports.TextBox textBox74 = null;
        private DataDynamics.ActiveReports.TextBox textBox75 = null;
        private DataDynamics.ActiveReports.TextBox textBox76 = null;
        private DataDynamics.ActiveReports.TextBox textBox77 = null;
        private DataDynamics.ActiveReports.TextBox textBox106 = null;
        private DataDynamics.ActiveReports.TextBox textBox107 = null;
        private DataDynamics.ActiveReports.TextBox textBox177 = null;
        private DataDynamics.ActiveReports.TextBox textBox185 = null;
        private DataDynamics.ActiveReports.Label label30 = null;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal = null;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa = null;
        private DataDynamics.ActiveReports.TextBox txtEmpresa = null;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal = null;
        private DataDynamics.ActiveReports.TextBox txtSucursal = null;
        private DataDynamics.ActiveReports.TextBox textBox54 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal = null;
        private DataDynamics.ActiveReports.TextBox textBox38 = null;
        private DataDynamics.ActiveReports.TextBox textBox39 = null;
        private DataDynamics.ActiveReports.Label label2 = null;
        private DataDynamics.ActiveReports.TextBox textBox8 = null;
        private DataDynamics.ActiveReports.TextBox textBox32 = null;
        private DataDynamics.ActiveReports.TextBox textBox33 = null;
        private DataDynamics.ActiveReports.TextBox textBox34 = null;
        private DataDynamics.ActiveReports.TextBox textBox35 = null;
        private DataDynamics.ActiveReports.TextBox textBox36 = null;
        private DataDynamics.ActiveReports.TextBox textBox37 = null;
        private DataDynamics.ActiveReports.Label label6 = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc = null;
        private DataDynamics.ActiveReports.Label label10 = null;
        private DataDynamics.ActiveReports.TextBox textBox62 = null;
        private DataDynamics.ActiveReports.TextBox textBox63 = null;
        private DataDynamics.ActiveReports.TextBox textBox64 = null;
        private DataDynamics.ActiveReports.TextBox textBox65 = null;
        private DataDynamics.ActiveReports.TextBox textBox66 = null;
        private DataDynamics.ActiveReports.TextBox textBox104 = null;
        private DataDynamics.ActiveReports.TextBox textBox105 = null;
        private DataDynamics.ActiveReports.TextBox textBox176 = null;
        private DataDynamics.ActiveReports.TextBox textBox184 = null;
        private DataDynamics.ActiveReports.Label label29 = null;
        private DataDynamics.ActiveReports.GroupHeader groupDocumento = null;
        private DataDynamics.ActiveReports.TextBox txtSerie = null;
        private DataDynamics.ActiveReports.TextBox textBox52 = null;
        private DataDynamics.ActiveReports.TextBox textBox55 = null;
        private DataDynamics.ActiveReports.TextBox textBox56 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento = null;
        private DataDynamics.ActiveReports.Label lblTotalDocumento = null;
        private DataDynamics.ActiveReports.TextBox textBox42 = null;
        private DataDynamics.ActiveReports.TextBox textBox43 = null;
        private DataDynamics.ActiveReports.TextBox textBox44 = null;
        private DataDynamics.ActiveReports.TextBox textBox10 = null;
        private DataDynamics.ActiveReports.TextBox textBox45 = null;
        private DataDynamics.ActiveReports.TextBox textBox47 = null;
        private DataDynamics.ActiveReports.TextBox textBox48 = null;
        private DataDynamics.ActiveReports.TextBox textBox49 = null;
        private DataDynamics.ActiveReports.TextBox textBox50 = null;
        private DataDynamics.ActiveReports.TextBox textBox51 = null;
        private DataDynamics.ActiveReports.Label label4 = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc = null;
        private DataDynamics.ActiveReports.Label label9 = null;
        private DataDynamics.ActiveReports.TextBox textBox57 = null;
        private DataDynamics.ActiveReports.TextBox textBox58 = null;
        private DataDynamics.ActiveReports.TextBox textBox59 = null;
        private DataDynamics.ActiveReports.TextBox textBox60 = null;
        private DataDynamics.ActiveReports.TextBox textBox61 = null;
        private DataDynamics.ActiveReports.TextBox textBox100 = null;
        private DataDynamics.ActiveReports.TextBox textBox101 = null;
        private DataDynamics.ActiveReports.TextBox textBox171 = null;
        private DataDynamics.ActiveReports.TextBox textBox187 = null;
        private DataDynamics.ActiveReports.Label label32 = null;
        /// <summary>
        /// groupEtiquetas is a GroupHeader. Its controls whose names start with lbl, such as
        /// lblSubtotal and lblIva, are declared as TextBox rather than Label.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas = null;
        private DataDynamics.ActiveReports.TextBox textBox21 = null;
        private DataDynamics.ActiveReports.TextBox lblClienteClave = null;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre = null;
        private DataDynamics.ActiveReports.TextBox textBox22 = null;
        private DataDynamics.ActiveReports.TextBox lblSubtotal = null;
        private DataDynamics.ActiveReports.TextBox lblIva = null;
        private DataDynamics.ActiveReports.TextBox lblTotal = null;
        private DataDynamics.ActiveReports.TextBox textBox24 = null;
        private DataDynamics.ActiveReports.TextBox textBox25 = null;
        private DataDynamics.ActiveReports.TextBox textBox26 = null;
        private DataDynamics.ActiveReports.TextBox textBox19 = null;
        private DataDynamics.ActiveReports.TextBox textBox20 = null;
        private DataDynamics.ActiveReports.TextBox lblDocumento = null;
        private DataDynamics.ActiveReports.TextBox textBox99 = null;
        private DataDynamics.ActiveReports.TextBox textBox111 = null;
        private DataDynamics.ActiveReports.TextBox lblCpra = null;
        private DataDynamics.ActiveReports.TextBox textBox169 = null;
        /// <summary>
        /// groupFooterGeneral is a GroupFooter, not the report footer. The report-wide footer is
        /// reportFooterGeneral.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral = null;
        private DataDynamics.ActiveReports.Label label5 = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen = null;
        private DataDynamics.ActiveReports.TextBox textBox1 = null;
        private DataDynamics.ActiveReports.TextBox textBox2 = null;
        private DataDynamics.ActiveReports.TextBox textBox3 = null;
        private DataDynamics.ActiveReports.TextBox textBox4 = null;
        private DataDynamics.ActiveReports.TextBox textBox5 = null;
        private DataDynamics.ActiveReports.TextBox textBox6 = null;
        private DataDynamics.ActiveReports.TextBox textBox40 = null;
        private DataDynamics.ActiveReports.Label label8 = null;
        private DataDynamics.ActiveReports.Label label12 = null;
        private DataDynamics.ActiveReports.TextBox textBox67 = null;
        private DataDynamics.ActiveReports.TextBox textBox68 = null;
        private DataDynamics.ActiveReports.TextBox textBox69 = null;
        private DataDynamics.ActiveReports.TextBox textBox70 = null;
        private DataDynamics.ActiveReports.TextBox textBox71 = null;
        private DataDynamics.ActiveReports.TextBox textBox78 = null;
        private DataDynamics.ActiveReports.TextBox textBox79 = null;
        private DataDynamics.ActiveReports.TextBox textBox108 = null;
        private DataDynamics.ActiveReports.TextBox textBox109 = null;
        private DataDynamics.ActiveReports.TextBox textBox178 = null;
        private DataDynamics.ActiveReports.TextBox textBox186 = null;
        private DataDynamics.ActiveReports.Label label31 = null;
        /// <summary>
        /// reportHeaderReport and reportFooterGeneral are the report header and footer sections,
        /// which ActiveReports prints once at the start and once at the end of the whole report.
        /// groupGeneral and groupFooter1 are a further group header and footer pair.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeaderReport = null;
        private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral = null;
        private DataDynamics.ActiveReports.GroupHeader groupGeneral = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1 = null;
        private DataDynamics.ActiveReports.GroupHeader groupProveedor = null;
        private DataDynamics.ActiveReports.TextBox textBox53 = null;
        private DataDynamics.ActiveReports.TextBox textBox80 = null;
        private DataDynamics.ActiveReports.TextBox textBox81 = null;
        private DataDynamics.ActiveReports.TextBox textBox98 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor = null;
        private DataDynamics.ActiveReports.TextBox textBox91 = null;
        private DataDynamics.ActiveReports.TextBox textBox97 = null;
        private DataDynamics.ActiveReports.TextBox textBox90 = null;
        private DataDynamics.ActiveReports.TextBox textBox96 = null;
        private DataDynamics.ActiveReports.TextBox textBox89 = null;
        private DataDynamics.ActiveReports.TextBox textBox95 = null;
        private DataDynamics.ActiveReports.TextBox textBox88 = null;
        private DataDynamics.ActiveReports.TextBox textBox86 = null;
        private DataDynamics.ActiveReports.TextBox textBox94 = null;
        private DataDynamics.ActiveReports.TextBox textBox93 = null;
        private DataDynamics.ActiveReports.TextBox textBox87 = null;
        private DataDynamics.ActiveReports.TextBox textBox85 = null;
        private DataDynamics.ActiveReports.TextBox textBox92 = null;
        private DataDynamics.ActiveReports.Label label18 = null;
        private DataDynamics.ActiveReports.Label label16 = null;
        private DataDynamics.ActiveReports.TextBox textBox83 = null;
        private DataDynamics.ActiveReports.TextBox textBox84 = null;
        private DataDynamics.ActiveReports.TextBox textBox82 = null;
        private DataDynamics.ActiveReports.Label label17 = null;
        private DataDynamics.ActiveReports.TextBox textBox102 = null;
        private DataDynamics.ActiveReports.TextBox textBox103 = null;
        private DataDynamics.ActiveReports.TextBox textBox172 = null;
        private DataDynamics.ActiveReports.Label label25 = null;
        private DataDynamics.ActiveReports.TextBox textBox180 = null;
        private DataDynamics.ActiveReports.GroupHeader groupCrediContado = null;
        private DataDynamics.ActiveReports.TextBox txtCrediContado = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCrediContado = null;
        private DataDynamics.ActiveReports.TextBox textBox11 = null;
        private DataDynamics.ActiveReports.TextBox textBox12 = null;
        private DataDynamics.ActiveReports.TextBox textBox13 = null;
        private DataDynamics.ActiveReports.TextBox textBox14 = null;
        private DataDynamics.ActiveReports.TextBox textBox15 = null;
        private DataDynamics.ActiveReports.TextBox textBox112 = null;
        private DataDynamics.ActiveReports.TextBox textBox113 = null;
        private DataDynamics.ActiveReports.TextBox textBox114 = null;
        private DataDynamics.ActiveReports.TextBox textBox115 = null;
        private DataDynamics.ActiveReports.TextBox textBox116 = null;
        private DataDynamics.ActiveReports.TextBox textBox117 = null;
        private DataDynamics.ActiveReports.TextBox textBox118 = null;
        private DataDynamics.ActiveReports.TextBox textBox119 = null;
        private DataDynamics.ActiveReports.Label label3 = null;
        private DataDynamics.ActiveReports.TextBox textBox120 = null;
        private DataDynamics.ActiveReports.TextBox textBox121 = null;
        private DataDynamics.ActiveReports.TextBox textBox122 = null;
        private DataDynamics.ActiveReports.Label label14 = null;
        private DataDynamics.ActiveReports.TextBox textBox123 = null;
        private DataDynamics.ActiveReports.TextBox textBox124 = null;
        private DataDynamics.ActiveReports.Label label15 = null;
        private DataDynamics.ActiveReports.TextBox textBox174 = null;
        private DataDynamics.ActiveReports.TextBox textBox182 = null;
        private DataDynamics.ActiveReports.Label label27 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderComprador = null;
        private DataDynamics.ActiveReports.TextBox textBox126 = null;
        private DataDynamics.ActiveReports.TextBox textBox127 = null;
        private DataDynamics.ActiveReports.TextBox textBox128 = null;
        private DataDynamics.ActiveReports.TextBox textBox129 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterComprador = null;
        private DataDynamics.ActiveReports.TextBox textBox130 = null;
        private DataDynamics.ActiveReports.TextBox textBox131 = null;
        private DataDynamics.ActiveReports.TextBox textBox132 = null;
        private DataDynamics.ActiveReports.TextBox textBox133 = null;
        private DataDynamics.ActiveReports.TextBox textBox134 = null;
        private DataDynamics.ActiveReports.TextBox textBox135 = null;
        private DataDynamics.ActiveReports.TextBox textBox136 = null;
        private DataDynamics.ActiveReports.TextBox textBox137 = null;
        private DataDynamics.ActiveReports.TextBox textBox138 = null;
        private DataDynamics.ActiveReports.TextBox textBox139 = null;
        private DataDynamics.ActiveReports.TextBox textBox140 = null;
        private DataDynamics.ActiveReports.TextBox textBox141 = null;
        private DataDynamics.ActiveReports.TextBox textBox142 = null;
        private DataDynamics.ActiveReports.Label label13 = null;
        private DataDynamics.ActiveReports.Label label19 = null;
        private DataDynamics.ActiveReports.TextBox textBox143 = null;
        private DataDynamics.ActiveReports.TextBox textBox144 = null;
        private DataDynamics.ActiveReports.TextBox textBox145 = null;
        private DataDynamics.ActiveReports.Label label20 = null;
        private DataDynamics.ActiveReports.TextBox textBox146 = null;
        private DataDynamics.ActiveReports.TextBox textBox147 = null;
        private DataDynamics.ActiveReports.TextBox textBox175 = null;
        private DataDynamics.ActiveReports.TextBox textBox183 = null;
        private DataDynamics.ActiveReports.Label label28 = null;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta = null;
        private DataDynamics.ActiveReports.TextBox textBox125 = null;
        private DataDynamics.ActiveReports.TextBox textBox148 = null;
        private DataDynamics.ActiveReports.TextBox textBox149 = null;
        private DataDynamics.ActiveReports.TextBox textBox150 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta = null;
        private DataDynamics.ActiveReports.TextBox textBox151 = null;
        private DataDynamics.ActiveReports.TextBox textBox152 = null;
        private DataDynamics.ActiveReports.TextBox textBox153 = null;
        private DataDynamics.ActiveReports.TextBox textBox154 = null;
        private DataDynamics.ActiveReports.TextBox textBox155 = null;
        private DataDynamics.ActiveReports.TextBox textBox156 = null;
        private DataDynamics.ActiveReports.TextBox textBox157 = null;
        private DataDynamics.ActiveReports.TextBox textBox158 = null;
        private DataDynamics.ActiveReports.TextBox textBox159 = null;
        private DataDynamics.ActiveReports.TextBox textBox160 = null;
        private DataDynamics.ActiveReports.TextBox textBox161 = null;
        private DataDynamics.ActiveReports.TextBox textBox162 = null;
        private DataDynamics.ActiveReports.TextBox textBox163 = null;
        private DataDynamics.ActiveReports.Label label21 = null;
        private DataDynamics.ActiveReports.Label label22 = null;
        private DataDynamics.ActiveReports.Label label23 = null;
        private DataDynamics.ActiveReports.TextBox textBox164 = null;
        private DataDynamics.ActiveReports.TextBox textBox165 = null;
        private DataDynamics.ActiveReports.TextBox textBox166 = null;
        private DataDynamics.ActiveReports.TextBox textBox167 = null;
        private DataDynamics.ActiveReports.TextBox textBox168 = null;
        private DataDynamics.ActiveReports.TextBox textBox173 = null;
        private DataDynamics.ActiveReports.TextBox textBox181 = null;
        private DataDynamics.ActiveReports.Label label26 = null;
        private DataDynamics.ActiveReports.GroupHeader groupVehiculo = null;
        private DataDynamics.ActiveReports.TextBox textBox188 = null;
        private DataDynamics.ActiveReports.TextBox textBox189 = null;
        private DataDynamics.ActiveReports.TextBox textBox190 = null;
        private DataDynamics.ActiveReports.TextBox textBox191 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVehiculo = null;
        private DataDynamics.ActiveReports.TextBox textBox192 = null;
        private DataDynamics.ActiveReports.TextBox textBox193 = null;
        private DataDynamics.ActiveReports.TextBox textBox194 = null;
        private DataDynamics.ActiveReports.TextBox textBox195 = null;
        private DataDynamics.ActiveReports.TextBox textBox196 = null;
        private DataDynamics.ActiveReports.TextBox textBox197 = null;
        private DataDynamics.ActiveReports.TextBox textBox198 = null;
        private DataDynamics.ActiveReports.TextBox textBox199 = null;
        private DataDynamics.ActiveReports.Label label33 = null;
        private DataDynamics.ActiveReports.Label label34 = null;
        private DataDynamics.ActiveReports.TextBox textBox200 = null;
        private DataDynamics.ActiveReports.TextBox textBox201 = null;
        private DataDynamics.ActiveReports.TextBox textBox202 = null;
        private DataDynamics.ActiveReports.TextBox textBox203 = null;
        private DataDynamics.ActiveReports.TextBox textBox204 = null;
        private DataDynamics.ActiveReports.Label label35 = null;
        /// <summary>
        /// textBox23 is the last control added to the detail band's Controls list, after txtCpra.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox23 = null;
        /// <summary>
        /// Builds the layout in a fixed order. It first creates every section and control, then
        /// calls BeginInit on each control and then on the report itself. Only after that does it
        /// set properties, add controls to sections and attach event handlers. A ResourceManager
        /// keyed on this class supplies the OutputFormat strings. After naming textBox31, it calls
        /// InitializeComponentPart2 through InitializeComponentPart5, in numeric order, after
        /// everything above has run.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioComprasSQLFechaFactProv));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
            this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalEnc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEnc = new DataDynamics.ActiveReports.TextBox();
            this.txtIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtImpLocal = new DataDynamics.ActiveReports.TextBox();
            this.txtISRRet = new DataDynamics.ActiveReports.TextBox();
            this.txtIVARet = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox110 = new DataDynamics.ActiveReports.TextBox();
            this.txtCpra = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.textBox75 = new DataDynamics.ActiveReports.TextBox();
            this.textBox76 = new DataDynamics.ActiveReports.TextBox();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox106 = new DataDynamics.ActiveReports.TextBox();
            this.textBox107 = new DataDynamics.ActiveReports.TextBox();
            this.textBox177 = new DataDynamics.ActiveReports.TextBox();
            this.textBox185 = new DataDynamics.ActiveReports.TextBox();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox104 = new DataDynamics.ActiveReports.TextBox();
            this.textBox105 = new DataDynamics.ActiveReports.TextBox();
            this.textBox176 = new DataDynamics.ActiveReports.TextBox();
            this.textBox184 = new DataDynamics.ActiveReports.TextBox();
            this.label29 = new DataDynamics.ActiveReports.Label();
            this.groupDocumento = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSerie = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalDocumento = new DataDynamics.ActiveReports.Label();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox100 = new DataDynamics.ActiveReports.TextBox();
            this.textBox101 = new DataDynamics.ActiveReports.TextBox();
            this.textBox171 = new DataDynamics.ActiveReports.TextBox();
            this.textBox187 = new DataDynamics.ActiveReports.TextBox();
            this.label32 = new DataDynamics.ActiveReports.Label();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
            this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.lblIva = new DataDynamics.ActiveReports.TextBox();
            this.lblTotal = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
            this.textBox99 = new DataDynamics.ActiveReports.TextBox();
            this.textBox111 = new DataDynamics.ActiveReports.TextBox();
            this.lblCpra = new DataDynamics.ActiveReports.TextBox();
            this.textBox169 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterGeneral = new DataDynamics.ActiveReports.GroupFooter();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.textBox108 = new DataDynamics.ActiveReports.TextBox();
            this.textBox109 = new DataDynamics.ActiveReports.TextBox();
            this.textBox178 = new DataDynamics.ActiveReports.TextBox();
            this.textBox186 = new DataDynamics.ActiveReports.TextBox();
            this.label31 = new DataDynamics.ActiveReports.Label();
            this.reportHeaderReport = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooterGeneral = new DataDynamics.ActiveReports.ReportFooter();
            this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox91 = new DataDynamics.ActiveReports.TextBox();
            this.textBox97 = new DataDynamics.ActiveReports.TextBox();
            this.textBox90 = new DataDynamics.ActiveReports.TextBox();
            this.textBox96 = new DataDynamics.ActiveReports.TextBox();
            this.textBox89 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.textBox88 = new DataDynamics.ActiveReports.TextBox();
            this.textBox86 = new DataDynamics.ActiveReports.TextBox();
            this.textBox94 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.textBox87 = new DataDynamics.ActiveReports.TextBox();
            this.textBox85 = new DataDynamics.ActiveReports.TextBox();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.label17 = new DataDynamics.ActiveReports.Label();
            this.textBox102 = new DataDynamics.ActiveReports.TextBox();
            this.textBox103 = new DataDynamics.ActiveReports.TextBox();
            this.textBox172 = new DataDynamics.ActiveReports.TextBox();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.textBox180 = new DataDynamics.ActiveReports.TextBox();
            this.groupCrediContado = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCrediContado = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCrediContado = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox112 = new DataDynamics.ActiveReports.TextBox();
            this.textBox113 = new DataDynamics.ActiveReports.TextBox();
            this.textBox114 = new DataDynamics.ActiveReports.TextBox();
            this.textBox115 = new DataDynamics.ActiveReports.TextBox();
            this.textBox116 = new DataDynamics.ActiveReports.TextBox();
            this.textBox117 = new DataDynamics.ActiveReports.TextBox();
            this.textBox118 = new DataDynamics.ActiveReports.TextBox();
            this.textBox119 = new DataDynamics.ActiveReports.TextBox();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.textBox121 = new DataDynamics.ActiveReports.TextBox();
            this.textBox122 = new DataDynamics.ActiveReports.TextBox();
            this.label14 = new DataDynamics.ActiveReports.Label();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.textBox124 = new DataDynamics.ActiveReports.TextBox();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.textBox174 = new DataDynamics.ActiveReports.TextBox();
            this.textBox182 = new DataDynamics.ActiveReports.TextBox();
            this.label27 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderComprador = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox126 = new DataDynamics.ActiveReports.TextBox();
            this.textBox127 = new DataDynamics.ActiveReports.TextBox();
            this.textBox128 = new DataDynamics.ActiveReports.TextBox();
            this.textBox129 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterComprador = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox130 = new DataDynamics.ActiveReports.TextBox();
            this.textBox131 = new DataDynamics.ActiveReports.TextBox();
            this.textBox132 = new DataDynamics.ActiveReports.TextBox();
            this.textBox133 = new DataDynamics.ActiveReports.TextBox();
            this.textBox134 = new DataDynamics.ActiveReports.TextBox();
            this.textBox135 = new DataDynamics.ActiveReports.TextBox();
            this.textBox136 = new DataDynamics.ActiveReports.TextBox();
            this.textBox137 = new DataDynamics.ActiveReports.TextBox();
            this.textBox138 = new DataDynamics.ActiveReports.TextBox();
            this.textBox139 = new DataDynamics.ActiveReports.TextBox();
            this.textBox140 = new DataDynamics.ActiveReports.TextBox();
            this.textBox141 = new DataDynamics.ActiveReports.TextBox();
            this.textBox142 = new DataDynamics.ActiveReports.TextBox();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.label19 = new DataDynamics.ActiveReports.Label();
            this.textBox143 = new DataDynamics.ActiveReports.TextBox();
            this.textBox144 = new DataDynamics.ActiveReports.TextBox();
            this.textBox145 = new DataDynamics.ActiveReports.TextBox();
            this.label20 = new DataDynamics.ActiveReports.Label();
            this.textBox146 = new DataDynamics.ActiveReports.TextBox();
            this.textBox147 = new DataDynamics.ActiveReports.TextBox();
            this.textBox175 = new DataDynamics.ActiveReports.TextBox();
            this.textBox183 = new DataDynamics.ActiveReports.TextBox();
            this.label28 = new DataDynamics.ActiveReports.Label();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox125 = new DataDynamics.ActiveReports.TextBox();
            this.textBox148 = new DataDynamics.ActiveReports.TextBox();
            this.textBox149 = new DataDynamics.ActiveReports.TextBox();
            this.textBox150 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox151 = new DataDynamics.ActiveReports.TextBox();
            this.textBox152 = new DataDynamics.ActiveReports.TextBox();
            this.textBox153 = new DataDynamics.ActiveReports.TextBox();
            this.textBox154 = new DataDynamics.ActiveReports.TextBox();
            this.textBox155 = new DataDynamics.ActiveReports.TextBox();
            this.textBox156 = new DataDynamics.ActiveReports.TextBox();
            this.textBox157 = new DataDynamics.ActiveReports.TextBox();
            this.textBox158 = new DataDynamics.ActiveReports.TextBox();
            this.textBox159 = new DataDynamics.ActiveReports.TextBox();
            this.textBox160 = new DataDynamics.ActiveReports.TextBox();
            this.textBox161 = new DataDynamics.ActiveReports.TextBox();
            this.textBox162 = new DataDynamics.ActiveReports.TextBox();
            this.textBox163 = new DataDynamics.ActiveReports.TextBox();
            this.label21 = new DataDynamics.ActiveReports.Label();
            this.label22 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.textBox164 = new DataDynamics.ActiveReports.TextBox();
            this.textBox165 = new DataDynamics.ActiveReports.TextBox();
            this.textBox166 = new DataDynamics.ActiveReports.TextBox();
            this.textBox167 = new DataDynamics.ActiveReports.TextBox();
            this.textBox168 = new DataDynamics.ActiveReports.TextBox();
            this.textBox173 = new DataDynamics.ActiveReports.TextBox();
            this.textBox181 = new DataDynamics.ActiveReports.TextBox();
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.groupVehiculo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox188 = new DataDynamics.ActiveReports.TextBox();
            this.textBox189 = new DataDynamics.ActiveReports.TextBox();
            this.textBox190 = new DataDynamics.ActiveReports.TextBox();
            this.textBox191 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVehiculo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox192 = new DataDynamics.ActiveReports.TextBox();
            this.textBox193 = new DataDynamics.ActiveReports.TextBox();
            this.textBox194 = new DataDynamics.ActiveReports.TextBox();
            this.textBox195 = new DataDynamics.ActiveReports.TextBox();
            this.textBox196 = new DataDynamics.ActiveReports.TextBox();
            this.textBox197 = new DataDynamics.ActiveReports.TextBox();
            this.textBox198 = new DataDynamics.ActiveReports.TextBox();
            this.textBox199 = new DataDynamics.ActiveReports.TextBox();
            this.label33 = new DataDynamics.ActiveReports.Label();
            this.label34 = new DataDynamics.ActiveReports.Label();
            this.textBox200 = new DataDynamics.ActiveReports.TextBox();
            this.textBox201 = new DataDynamics.ActiveReports.TextBox();
            this.textBox202 = new DataDynamics.ActiveReports.TextBox();
            this.textBox203 = new DataDynamics.ActiveReports.TextBox();
            this.textBox204 = new DataDynamics.ActiveReports.TextBox();
            this.label35 = new DataDynamics.ActiveReports.Label();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpLocal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox177)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox185)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox176)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox184)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox171)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox187)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCpra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox169)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox178)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox186)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox172)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCrediContado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox174)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox182)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox136)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox138)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox139)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox141)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox142)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox143)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox144)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox145)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox146)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox147)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox175)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox152)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox153)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox154)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox155)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox156)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox157)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox158)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox159)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox160)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox161)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox162)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox163)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox165)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox166)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox168)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox173)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox181)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox188)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox190)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox191)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox192)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox193)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox194)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox195)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox196)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox197)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox198)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox199)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox201)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox202)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox203)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox204)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.txtNumeroDocumento,
            this.txtSerieFolioEst,
            this.textBox17,
            this.textBox18,
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtSubtotalEnc,
            this.txtTotalEnc,
            this.txtIVA,
            this.txtImpLocal,
            this.txtISRRet,
            this.txtIVARet,
            this.textBox46,
            this.textBox110,
            this.txtCpra,
            this.textBox23});
            this.detail.Height = 0.1708333F;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = "EmpresaClave";
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox16.Text = "123";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.28F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CanShrink = true;
            this.txtNumeroDocumento.DataField = "DocumentoClave";
            this.txtNumeroDocumento.Height = 0.125F;
            this.txtNumeroDocumento.Left = 0.55F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
            this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.txtNumeroDocumento.Text = "12";
            this.txtNumeroDocumento.Top = 0F;
            this.txtNumeroDocumento.Width = 0.249F;
            // 
            // txtSerieFolioEst
            // 
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "= Serie + Folio + (Estado==false? \"C\":\"\" )";
            this.txtSerieFolioEst.Height = 0.125F;
            this.txtSerieFolioEst.Left = 0.9300001F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.txtSerieFolioEst.Text = "123456789c";
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 0.739F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "SucursalClave";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 0.29F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox17.Text = "123";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.24F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.DataField = "FechaEmision";
            this.textBox18.Height = 0.125F;
            this.textBox18.Left = 1.694F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox18.Text = "121220";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.4000001F;
            // 
            // txtClienteClave
            // 
            this.txtClienteClave.CanShrink = true;
            this.txtClienteClave.DataField = "ProveedorClave";
            this.txtClienteClave.Height = 0.125F;
            this.txtClienteClave.Left = 2.12F;
            this.txtClienteClave.Name = "txtClienteClave";
            this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
            this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtClienteClave.Text = "1234567";
            this.txtClienteClave.Top = 0F;
            this.txtClienteClave.Width = 0.492F;
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.CanShrink = true;
            this.txtClienteNombre.DataField = "ProveedorNombre";
            this.txtClienteNombre.Height = 0.125F;
            this.txtClienteNombre.Left = 2.665F;
            this.txtClienteNombre.MultiLine = false;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtClienteNombre.Text = "123456789012345678901234567890123456789012345";
            this.txtClienteNombre.Top = 0F;
            this.txtClienteNombre.Width = 1.472F;
            // 
            // txtSubtotalEnc
            // 
            this.txtSubtotalEnc.CanShrink = true;
            this.txtSubtotalEnc.DataField = "SubTotal";
            this.txtSubtotalEnc.Height = 0.125F;
            this.txtSubtotalEnc.Left = 5.787F;
            this.txtSubtotalEnc.Name = "txtSubtotalEnc";
            this.txtSubtotalEnc.OutputFormat = resources.GetString("txtSubtotalEnc.OutputFormat");
            this.txtSubtotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtSubtotalEnc.Text = "1234567890123";
            this.txtSubtotalEnc.Top = 0F;
            this.txtSubtotalEnc.Width = 0.8400003F;
            // 
            // txtTotalEnc
            // 
            this.txtTotalEnc.CanShrink = true;
            this.txtTotalEnc.DataField = "Total";
            this.txtTotalEnc.Height = 0.125F;
            this.txtTotalEnc.Left = 9.740001F;
            this.txtTotalEnc.Name = "txtTotalEnc";
            this.txtTotalEnc.OutputFormat = resources.GetString("txtTotalEnc.OutputFormat");
            this.txtTotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "justify: auto; white-space: inherit; ddo-char-set: 1";
            this.txtTotalEnc.Text = "1234567890123";
            this.txtTotalEnc.Top = 0F;
            this.txtTotalEnc.Width = 0.8400016F;
            // 
            // txtIVA
            // 
            this.txtIVA.DataField = "IVA";
            this.txtIVA.Height = 0.125F;
            this.txtIVA.Left = 6.882F;
            this.txtIVA.Name = "txtIVA";
            this.txtIVA.OutputFormat = resources.GetString("txtIVA.OutputFormat");
            this.txtIVA.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtIVA.Text = "123456789012";
            this.txtIVA.Top = 0F;
            this.txtIVA.Width = 0.66F;
            // 
            // txtImpLocal
            // 
            this.txtImpLocal.DataField = "ImpuestoLocal";
            this.txtImpLocal.Height = 0.125F;
            this.txtImpLocal.Left = 7.582F;
            this.txtImpLocal.Name = "txtImpLocal";
            this.txtImpLocal.OutputFormat = resources.GetString("txtImpLocal.OutputFormat");
            this.txtImpLocal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImpLocal.Text = "123456789012";
            this.txtImpLocal.Top = 0F;
            this.txtImpLocal.Width = 0.66F;
            // 
            // txtISRRet
            // 
            this.txtISRRet.DataField = "ISRRetenido";
            this.txtISRRet.Height = 0.125F;
            this.txtISRRet.Left = 8.282001F;
            this.txtISRRet.Name = "txtISRRet";
            this.txtISRRet.OutputFormat = resources.GetString("txtISRRet.OutputFormat");
            this.txtISRRet.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtISRRet.Text = "123456789012";
            this.txtISRRet.Top = 0F;
            this.txtISRRet.Width = 0.66F;
            // 
            // txtIVARet
            // 
            this.txtIVARet.DataField = "IVARetenido";
            this.txtIVARet.Height = 0.125F;
            this.txtIVARet.Left = 9.014001F;
            this.txtIVARet.Name = "txtIVARet";
            this.txtIVARet.OutputFormat = resources.GetString("txtIVARet.OutputFormat");
            this.txtIVARet.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtIVARet.Text = "123456789012";
            this.txtIVARet.Top = 0F;
            this.txtIVARet.Width = 0.66F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "FacturaProveedor";
            this.textBox46.Height = 0.125F;
            this.textBox46.Left = 4.159F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox46.Text = "123456789";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.5849999F;
            // 
            // textBox110
            // 
            this.textBox110.Height = 0.125F;
            this.textBox110.Left = 10.93F;
            this.textBox110.Name = "textBox110";
            this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
            this.textBox110.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
            this.textBox110.Text = ".";
            this.textBox110.Top = 0F;
            this.textBox110.Width = 0.08300021F;
            // 
            // txtCpra
            // 
            this.txtCpra.CanShrink = true;
            this.txtCpra.DataField = "CuentaCompraAbreviacion";
            this.txtCpra.Height = 0.125F;
            this.txtCpra.Left = 10.6F;
            this.txtCpra.Name = "txtCpra";
            this.txtCpra.OutputFormat = resources.GetString("txtCpra.OutputFormat");
            this.txtCpra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-j" +
    "ustify: auto; white-space: inherit; ddo-char-set: 1";
            this.txtCpra.Text = "Cont";
            this.txtCpra.Top = 0F;
            this.txtCpra.Width = 0.3F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.28F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.9300001F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.497F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox9,
            this.textBox27,
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox41,
            this.label1,
            this.label7,
            this.txtRegistrosEmp,
            this.label11,
            this.textBox72,
            this.textBox73,
            this.textBox74,
            this.textBox75,
            this.textBox76,
            this.textBox77,
            this.textBox106,
            this.textBox107,
            this.textBox177,
            this.textBox185,
            this.label30});
            this.groupFooterEmpresa.Height = 0.4145F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "SubTotal";
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 4.827F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox7.SummaryGroup = "groupEmpresa";
            this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.7700001F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "IVA";
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 6.882F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox9.SummaryGroup = "groupEmpresa";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = "123456789012345";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.66F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "IEPSTrasladadoTot";
            this.textBox27.Height = 0.15F;
            this.textBox27.Left = 6.19F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox27.SummaryGroup = "groupEmpresa";
            this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = "123456789012345";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.6600001F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "ImpuestoLocalTot";
            this.textBox28.Height = 0.15F;
            this.textBox28.Left = 7.582F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox28.SummaryGroup = "groupEmpresa";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = "123456789012345";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.66F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "ISRRetenidoTot";
            this.textBox29.Height = 0.15F;
            this.textBox29.Left = 8.282001F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox29.SummaryGroup = "groupEmpresa";
            this.textBox29.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox29.Text = "123456789012345";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.66F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "IVARetenidoTot";
            this.textBox30.Height = 0.15F;
            this.textBox30.Left = 9.014001F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox30.SummaryGroup = "groupEmpresa";
            this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = "123456789012345";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.66F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "Total";
            this.textBox31.Height = 0.15F;
            this.textBox31.Left = 9.740001F;
            this.textBox31.Name = "textBox31";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
