/*
 * Lays out a comparative balance report with ActiveReports. Account rows are grouped by RubroId,
 * SubRubroId and SubSubRubroId, with subtotals in each group footer and grand totals in the report
 * footer. The constructor uses _parametros.Contenido to choose which data field fills each of the
 * four amount columns, and hides unused columns through OcultarColumna. After that, the engine
 * raises the Format handlers section by section as it renders. They set the column headings, hide
 * sub-levels whose id is not positive, and re-apply some bindings on each detail row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    #region rptBalanceComparativo2

    /// <summary>
    /// The layout is built by InitializeComponent. The constructor then changes it, so the
    /// DataField values set here replace the designer defaults.
    /// </summary>
    public class rptBalanceComparativo2 : DataDynamics.ActiveReports.ActiveReport
    {
        #region Private Variables

        /// <summary>
        /// Stored from the constructor argument. No handler below reads it.
        /// </summary>
        private string _nombreEmpresa;
        /// <summary>
        /// Supplies Contenido, Orden and the two balance month/year pairs. The constructor and the
        /// format handlers both read it, so it must not be null.
        /// </summary>
        private rptBalanceComparativoUI _parametros;
        /// <summary>
        /// Starts at zero and goes up by one each time a ghRubro header is formatted, so it counts
        /// Rubro groups rendered so far.
        /// </summary>
        private int _count;
        /// <summary>
        /// True only when Orden equals 1.
        /// </summary>
        private bool _esEmpSuc;

        #endregion

        #region Constructores

        public rptBalanceComparativo2(string nombreEmpresa, rptBalanceComparativoUI parametros)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _count = 0;
            // Must run after InitializeComponent, because the assignments below overwrite the
            // bindings the designer created.
            _esEmpSuc = _parametros.Orden == 1;
            // Any Contenido outside 1 to 4 keeps the designer bindings. In that case txtImporte01
            // to 03 have no DataField, so detail amounts print blank, while the summary boxes
            // still total Importe01, Importe02, Origen and Aplicacion.
            switch (_parametros.Contenido)
            { 
                case 1:
                    txtImporte01.DataField = "Importe01";
                    txtImporte02.DataField = "Importe02";
                    OcultarColumna(3);
                    OcultarColumna(4);
                    break;
                case 2:
                    txtImporte01.DataField = "Importe01";
                    txtImporte02.DataField = "Importe02";
                    txtTitulo03.Value = "Diferencia";
                    txtImporte03.DataField = "Diferencia";
                    // In mode 2 column 3 shows Diferencia at every level: detail, sub-sub, sub,
                    // Rubro subtotals and grand total.
                    txtSSR03.DataField = "Diferencia";
                    txtSR03.DataField = "Diferencia";
                    txtR03.DataField = "Diferencia";
                    txtTotal03.DataField = "Diferencia";
                    OcultarColumna(4);
                    break;
                case 3:
                    txtImporte01.DataField = "Importe01";
                    txtImporte02.DataField = "Importe02";
                    txtTitulo03.Value = "Origen";
                    txtTitulo04.Value = "Aplicación";
                    // In mode 3 only the detail box is rebound. Column 3's summaries and all of
                    // column 4 keep the designer fields Origen and Aplicacion.
                    txtImporte03.DataField = "Origen";
                    break;
                case 4:
                    // Mode 4 reuses columns 1 and 2 for Origen and Aplicacion, so every summary
                    // box in those columns is rebound as well as the detail box.
                    this.txtTitulo01.Value += "\r\nOrigen";
                    this.txtTitulo02.Value += "\r\nAplicación";
                    this.txtImporte01.DataField = "Origen";
                    this.txtSSR01.DataField = "Origen";
                    this.txtSR01.DataField = "Origen";
                    this.txtR01.DataField = "Origen";
                    this.txtTotal01.DataField = "Origen";
                    this.txtImporte02.DataField = "Aplicacion";
                    this.txtSSR02.DataField = "Aplicacion";
                    this.txtSR02.DataField = "Aplicacion";
                    this.txtR02.DataField = "Aplicacion";
                    this.txtTotal02.DataField = "Aplicacion";
                    OcultarColumna(3);
                    OcultarColumna(4);
                    break;
            }
        }
        #endregion

        private void ghTitulos_Format(object sender, System.EventArgs eArgs)
        {
            // Balance 0 gives "Apertura". Otherwise the text is the first three letters of the
            // month name, a slash and the year. A month name such as "Marzo" with year 2020 gives
            // "Mar/2020". Substring(0, 3) needs a name of at least three characters.
            txtTitulo01.Value = _parametros.Balance1 == 0 ? "Apertura" : string.Format("{0}/{1}", VelleLio.Base.Utils.Tools.ObtenerMesNombre(_parametros.Balance1, false).Substring(0, 3), _parametros.Balance1Anio);
            txtTitulo02.Value = _parametros.Balance2 == 0 ? "Apertura" : string.Format("{0}/{1}", VelleLio.Base.Utils.Tools.ObtenerMesNombre(_parametros.Balance2, false).Substring(0, 3), _parametros.Balance2Anio);
        }

        private void ghRubro_Format(object sender, System.EventArgs eArgs)
        {
            _count++;
        }

        private void ghSubRubro_Format(object sender, System.EventArgs eArgs)
        {
            // Convert.ToInt32 turns a null Value into 0, so a row with no SubRubroId hides both
            // this header and its footer. A non-numeric value would throw FormatException. Header
            // and footer are switched together so a subtotal never appears without its heading.
            this.ghSubRubro.Visible = Convert.ToInt32(this.txtSubRubroId.Value) > 0;
            this.gfSubRubro.Visible = Convert.ToInt32(this.txtSubRubroId.Value) > 0;
        }

        private void ghSubSubRubro_Format(object sender, System.EventArgs eArgs)
        {
            // Same rule one level down: an id of 0 or less suppresses the SubSubRubro header and
            // subtotal footer.
            this.ghSubSubRubro.Visible = Convert.ToInt32(this.txtSubSubRubroId.Value) > 0; 
            this.gfSubSubRubro.Visible = Convert.ToInt32(this.txtSubSubRubroId.Value) > 0;
        }

        private void detail_Format(object sender, System.EventArgs eArgs)
        {
            // Set on every detail row, so the titles header is not visible for any section the
            // engine formats after the first detail row.
            ghTitulos.Visible = false;
            // Repeats, per row, the same detail bindings the constructor chose for modes 2 and 4.
            switch (_parametros.Contenido)
            {
                case 2:
                    txtImporte03.DataField = "Diferencia";
                    break;
                case 4:
                    txtImporte01.DataField = "Origen";
                    txtImporte02.DataField = "Aplicacion";
                    break;
            }
        }

        /// <summary>
        /// Attached to the section's Format event but does nothing. Section visibility is driven
        /// from ghSubSubRubro_Format.
        /// </summary>
        private void gfSubSubRubro_Format(object sender, System.EventArgs eArgs)
        {
        }

        private void gfSubRubro_Format(object sender, EventArgs e)
        {
        }

        private void gfRubro_Format(object sender, System.EventArgs eArgs)
        {}

        /// <summary>
        /// The report footer holding the grand totals starts with Visible = false in
        /// InitializeComponent. This handler does not change that.
        /// </summary>
        private void reportFooter1_Format(object sender, System.EventArgs eArgs)
        {
        }

        /// <summary>
        /// Only columns 3 and 4 can be hidden; any other number does nothing. Hiding a column
        /// covers its heading, detail box, the three subtotal levels, the grand total and every
        /// rule line drawn above or below those boxes.
        /// </summary>
        private void OcultarColumna(int numeroColumna)
        {
            switch (numeroColumna)
            { 
                case 3:
                    txtTitulo03.Visible = false;
                    txtImporte03.Visible = false;
                    txtSSR03.Visible = false;
                    lnSSR03.Visible = false;
                    txtSR03.Visible = false;
                    lnSR03.Visible = false;
                    txtR03.Visible = false;
                    lnR03.Visible = false;
                    // lnR13 and lnR23 are the two rules drawn 0.16 and 0.18 inches down under the
                    // Rubro subtotal, forming its double underline.
                    lnR13.Visible = false;
                    lnR23.Visible = false;
                    txtTotal03.Visible = false;
                    lnT03.Visible = false;
                    break;
                case 4:
                    txtTitulo04.Visible = false;
                    txtImporte04.Visible = false;
                    txtSSR04.Visible = false;
                    lnSSR04.Visible = false;
                    txtSR04.Visible = false;
                    lnSR04.Visible = false;
                    txtR04.Visible = false;
                    lnR04.Visible = false;
                    lnR14.Visible = false;
                    lnR24.Visible = false;
                    txtTotal04.Visible = false;
                    lnT04.Visible = false;
                    break;
            }
        }

        #region ActiveReport Generated Code
        /// <summary>
        /// Holds no resources of its own and simply defers to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created sections and controls. Columns 1 to 4 sit at left offsets 3.0, 4.01,
        /// 5.021 and 6.03 inches, each 0.96 wide. Names ending 01 to 04 map to those columns.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghRubro;
        private DataDynamics.ActiveReports.GroupFooter gfRubro;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox txtImporte01;
        private DataDynamics.ActiveReports.TextBox txtImporte02;
        private DataDynamics.ActiveReports.TextBox txtImporte03;
        private DataDynamics.ActiveReports.TextBox txtImporte04;
        private DataDynamics.ActiveReports.GroupHeader ghSubRubro;
        private DataDynamics.ActiveReports.GroupFooter gfSubRubro;
        private DataDynamics.ActiveReports.GroupHeader ghSubSubRubro;
        private DataDynamics.ActiveReports.GroupFooter gfSubSubRubro;
        private DataDynamics.ActiveReports.TextBox txtTitulo01;
        private DataDynamics.ActiveReports.TextBox txtTitulo02;
        private DataDynamics.ActiveReports.TextBox txtTitulo03;
        private DataDynamics.ActiveReports.TextBox txtTitulo04;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox txtRubroId;
        private DataDynamics.ActiveReports.TextBox txtSubRubroId;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroId;
        private DataDynamics.ActiveReports.TextBox txtTotal01;
        private DataDynamics.ActiveReports.TextBox txtTotal02;
        private DataDynamics.ActiveReports.TextBox txtTotal03;
        private DataDynamics.ActiveReports.TextBox txtTotal04;
        private DataDynamics.ActiveReports.TextBox txtR01;
        private DataDynamics.ActiveReports.TextBox txtR02;
        private DataDynamics.ActiveReports.TextBox txtR03;
        private DataDynamics.ActiveReports.TextBox txtR04;
        private DataDynamics.ActiveReports.TextBox txtSR01;
        private DataDynamics.ActiveReports.TextBox txtSR02;
        private DataDynamics.ActiveReports.TextBox txtSR03;
        private DataDynamics.ActiveReports.TextBox txtSR04;
        private DataDynamics.ActiveReports.TextBox txtSSR01;
        private DataDynamics.ActiveReports.TextBox txtSSR02;
        private DataDynamics.ActiveReports.TextBox txtSSR03;
        private DataDynamics.ActiveReports.TextBox txtSSR04;
        private DataDynamics.ActiveReports.Line lnR04;
        private DataDynamics.ActiveReports.Line lnR02;
        private DataDynamics.ActiveReports.Line lnR03;
        private DataDynamics.ActiveReports.Line lnR01;
        private DataDynamics.ActiveReports.Line lnSR03;
        private DataDynamics.ActiveReports.Line lnSR02;
        private DataDynamics.ActiveReports.Line lnSR01;
        private DataDynamics.ActiveReports.Line lnSR04;
        private DataDynamics.ActiveReports.Line lnSSR04;
        private DataDynamics.ActiveReports.Line lnSSR03;
        private DataDynamics.ActiveReports.Line lnSSR02;
        private DataDynamics.ActiveReports.Line lnSSR01;
        private DataDynamics.ActiveReports.Line lnT01;
        private DataDynamics.ActiveReports.Line lnT02;
        private DataDynamics.ActiveReports.Line lnT03;
        private DataDynamics.ActiveReports.Line lnT04;
        private DataDynamics.ActiveReports.Line lnR11;
        private DataDynamics.ActiveReports.Line lnR12;
        private DataDynamics.ActiveReports.Line lnR13;
        private DataDynamics.ActiveReports.Line lnR14;
        private DataDynamics.ActiveReports.Line lnR21;
        private DataDynamics.ActiveReports.Line lnR22;
        private DataDynamics.ActiveReports.Line lnR23;
        private DataDynamics.ActiveReports.Line lnR24;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox4;
        /// <summary>
        /// Builds every section and control, wires the Format handlers and adds sections in print
        /// order: report header, titles, Rubro, SubRubro and SubSubRubro headers, detail, then
        /// footers in reverse order. Number formats come from the class's resource file under keys
        /// named "&lt;control&gt;.OutputFormat".
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanceComparativo2));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte01 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte02 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte03 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte04 = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTitulo01 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo02 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo03 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo04 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtR01 = new DataDynamics.ActiveReports.TextBox();
            this.txtR02 = new DataDynamics.ActiveReports.TextBox();
            this.txtR03 = new DataDynamics.ActiveReports.TextBox();
            this.txtR04 = new DataDynamics.ActiveReports.TextBox();
            this.lnR04 = new DataDynamics.ActiveReports.Line();
            this.lnR02 = new DataDynamics.ActiveReports.Line();
            this.lnR03 = new DataDynamics.ActiveReports.Line();
            this.lnR01 = new DataDynamics.ActiveReports.Line();
            this.lnR11 = new DataDynamics.ActiveReports.Line();
            this.lnR12 = new DataDynamics.ActiveReports.Line();
            this.lnR13 = new DataDynamics.ActiveReports.Line();
            this.lnR14 = new DataDynamics.ActiveReports.Line();
            this.lnR21 = new DataDynamics.ActiveReports.Line();
            this.lnR22 = new DataDynamics.ActiveReports.Line();
            this.lnR23 = new DataDynamics.ActiveReports.Line();
            this.lnR24 = new DataDynamics.ActiveReports.Line();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.txtTotal04 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal02 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal03 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal01 = new DataDynamics.ActiveReports.TextBox();
            this.lnT01 = new DataDynamics.ActiveReports.Line();
            this.lnT02 = new DataDynamics.ActiveReports.Line();
            this.lnT03 = new DataDynamics.ActiveReports.Line();
            this.lnT04 = new DataDynamics.ActiveReports.Line();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.ghSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSR01 = new DataDynamics.ActiveReports.TextBox();
            this.txtSR02 = new DataDynamics.ActiveReports.TextBox();
            this.txtSR03 = new DataDynamics.ActiveReports.TextBox();
            this.txtSR04 = new DataDynamics.ActiveReports.TextBox();
            this.lnSR03 = new DataDynamics.ActiveReports.Line();
            this.lnSR02 = new DataDynamics.ActiveReports.Line();
            this.lnSR01 = new DataDynamics.ActiveReports.Line();
            this.lnSR04 = new DataDynamics.ActiveReports.Line();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.ghSubSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfSubSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSSR01 = new DataDynamics.ActiveReports.TextBox();
            this.txtSSR02 = new DataDynamics.ActiveReports.TextBox();
            this.txtSSR03 = new DataDynamics.ActiveReports.TextBox();
            this.txtSSR04 = new DataDynamics.ActiveReports.TextBox();
            this.lnSSR04 = new DataDynamics.ActiveReports.Line();
            this.lnSSR03 = new DataDynamics.ActiveReports.Line();
            this.lnSSR02 = new DataDynamics.ActiveReports.Line();
            this.lnSSR01 = new DataDynamics.ActiveReports.Line();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox31,
            this.txtImporte01,
            this.txtImporte02,
            this.txtImporte03,
            this.txtImporte04});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "CuentaContableNombre";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 0.02F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 2.919F;
            // 
            // txtImporte01
            // 
            this.txtImporte01.Height = 0.14F;
            this.txtImporte01.Left = 3F;
            this.txtImporte01.Name = "txtImporte01";
            this.txtImporte01.OutputFormat = resources.GetString("txtImporte01.OutputFormat");
            this.txtImporte01.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporte01.Text = null;
            this.txtImporte01.Top = 0F;
            this.txtImporte01.Width = 0.96F;
            // 
            // txtImporte02
            // 
            this.txtImporte02.Height = 0.14F;
            this.txtImporte02.Left = 4.01F;
            this.txtImporte02.Name = "txtImporte02";
            this.txtImporte02.OutputFormat = resources.GetString("txtImporte02.OutputFormat");
            this.txtImporte02.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporte02.Text = null;
            this.txtImporte02.Top = 0F;
            this.txtImporte02.Width = 0.96F;
            // 
            // txtImporte03
            // 
            this.txtImporte03.Height = 0.14F;
            this.txtImporte03.Left = 5.021001F;
            this.txtImporte03.Name = "txtImporte03";
            this.txtImporte03.OutputFormat = resources.GetString("txtImporte03.OutputFormat");
            this.txtImporte03.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporte03.Text = null;
            this.txtImporte03.Top = 0F;
            this.txtImporte03.Width = 0.96F;
            // 
            // txtImporte04
            // 
            this.txtImporte04.DataField = "Aplicacion";
            this.txtImporte04.Height = 0.14F;
            this.txtImporte04.Left = 6.030001F;
            this.txtImporte04.Name = "txtImporte04";
            this.txtImporte04.OutputFormat = resources.GetString("txtImporte04.OutputFormat");
            this.txtImporte04.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporte04.Text = null;
            this.txtImporte04.Top = 0F;
            this.txtImporte04.Width = 0.96F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTitulo01,
            this.txtTitulo02,
            this.txtTitulo03,
            this.txtTitulo04});
            this.ghTitulos.Height = 0.14F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.Format += new System.EventHandler(this.ghTitulos_Format);
            // 
            // txtTitulo01
            // 
            this.txtTitulo01.Height = 0.14F;
            this.txtTitulo01.Left = 2.999999F;
            this.txtTitulo01.Name = "txtTitulo01";
            this.txtTitulo01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.txtTitulo01.Text = null;
            this.txtTitulo01.Top = 0F;
            this.txtTitulo01.Width = 0.96F;
            // 
            // txtTitulo02
            // 
            this.txtTitulo02.Height = 0.14F;
            this.txtTitulo02.Left = 4.009998F;
            this.txtTitulo02.Name = "txtTitulo02";
            this.txtTitulo02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.txtTitulo02.Text = null;
            this.txtTitulo02.Top = 0F;
            this.txtTitulo02.Width = 0.96F;
            // 
            // txtTitulo03
            // 
            this.txtTitulo03.Height = 0.14F;
            this.txtTitulo03.Left = 5.021F;
            this.txtTitulo03.Name = "txtTitulo03";
            this.txtTitulo03.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.txtTitulo03.Text = null;
            this.txtTitulo03.Top = 0F;
            this.txtTitulo03.Width = 0.96F;
            // 
            // txtTitulo04
            // 
            this.txtTitulo04.Height = 0.14F;
            this.txtTitulo04.Left = 6.03F;
            this.txtTitulo04.Name = "txtTitulo04";
            this.txtTitulo04.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.txtTitulo04.Text = null;
            this.txtTitulo04.Top = 0F;
            this.txtTitulo04.Width = 0.96F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghRubro
            // 
            this.ghRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.txtRubroId});
            this.ghRubro.DataField = "RubroId";
            this.ghRubro.Height = 0.16F;
            this.ghRubro.Name = "ghRubro";
            this.ghRubro.Format += new System.EventHandler(this.ghRubro_Format);
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "RubroNombre";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 6.97F;
            // 
            // txtRubroId
            // 
            this.txtRubroId.CanGrow = false;
            this.txtRubroId.CanShrink = true;
            this.txtRubroId.DataField = "RubroId";
            this.txtRubroId.Height = 0.14F;
            this.txtRubroId.Left = 0.02F;
            this.txtRubroId.Name = "txtRubroId";
            this.txtRubroId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.txtRubroId.Text = null;
            this.txtRubroId.Top = 0.42F;
            this.txtRubroId.Visible = false;
            this.txtRubroId.Width = 0.9700003F;
            // 
            // gfRubro
            // 
            this.gfRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtR01,
            this.txtR02,
            this.txtR03,
            this.txtR04,
            this.lnR04,
            this.lnR02,
            this.lnR03,
            this.lnR01,
            this.lnR11,
            this.lnR12,
            this.lnR13,
            this.lnR14,
            this.lnR21,
            this.lnR22,
            this.lnR23,
            this.lnR24,
            this.textBox6});
            this.gfRubro.Height = 0.25F;
            this.gfRubro.Name = "gfRubro";
            this.gfRubro.Format += new System.EventHandler(this.gfRubro_Format);
            // 
            // txtR01
            // 
            this.txtR01.DataField = "Importe01";
            this.txtR01.Height = 0.14F;
            this.txtR01.Left = 3F;
            this.txtR01.Name = "txtR01";
            this.txtR01.OutputFormat = resources.GetString("txtR01.OutputFormat");
            this.txtR01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtR01.SummaryGroup = "ghRubro";
            this.txtR01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtR01.Text = null;
            this.txtR01.Top = 0.02F;
            this.txtR01.Width = 0.96F;
            // 
            // txtR02
            // 
            this.txtR02.DataField = "Importe02";
            this.txtR02.Height = 0.14F;
            this.txtR02.Left = 4.009999F;
            this.txtR02.Name = "txtR02";
            this.txtR02.OutputFormat = resources.GetString("txtR02.OutputFormat");
            this.txtR02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtR02.SummaryGroup = "ghRubro";
            this.txtR02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtR02.Text = null;
            this.txtR02.Top = 0.02F;
            this.txtR02.Width = 0.96F;
            // 
            // txtR03
            // 
            this.txtR03.DataField = "Origen";
            this.txtR03.Height = 0.14F;
            this.txtR03.Left = 5.021001F;
            this.txtR03.Name = "txtR03";
            this.txtR03.OutputFormat = resources.GetString("txtR03.OutputFormat");
            this.txtR03.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtR03.SummaryGroup = "ghRubro";
            this.txtR03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtR03.Text = null;
            this.txtR03.Top = 0.02F;
            this.txtR03.Width = 0.96F;
            // 
            // txtR04
            // 
            this.txtR04.DataField = "Aplicacion";
            this.txtR04.Height = 0.14F;
            this.txtR04.Left = 6.030001F;
            this.txtR04.Name = "txtR04";
            this.txtR04.OutputFormat = resources.GetString("txtR04.OutputFormat");
            this.txtR04.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtR04.SummaryGroup = "ghRubro";
            this.txtR04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtR04.Text = null;
            this.txtR04.Top = 0.02F;
            this.txtR04.Width = 0.96F;
            // 
            // lnR04
            // 
            this.lnR04.Height = 0F;
            this.lnR04.Left = 6.209F;
            this.lnR04.LineWeight = 1F;
            this.lnR04.Name = "lnR04";
            this.lnR04.Top = 0.02F;
            this.lnR04.Width = 0.7809978F;
            this.lnR04.X1 = 6.209F;
            this.lnR04.X2 = 6.989998F;
            this.lnR04.Y1 = 0.02F;
            this.lnR04.Y2 = 0.02F;
            // 
            // lnR02
            // 
            this.lnR02.Height = 0F;
            this.lnR02.Left = 4.189F;
            this.lnR02.LineWeight = 1F;
            this.lnR02.Name = "lnR02";
            this.lnR02.Top = 0.02F;
            this.lnR02.Width = 0.7809978F;
            this.lnR02.X1 = 4.189F;
            this.lnR02.X2 = 4.969998F;
            this.lnR02.Y1 = 0.02F;
            this.lnR02.Y2 = 0.02F;
            // 
            // lnR03
            // 
            this.lnR03.Height = 0F;
            this.lnR03.Left = 5.199999F;
            this.lnR03.LineWeight = 1F;
            this.lnR03.Name = "lnR03";
            this.lnR03.Top = 0.02F;
            this.lnR03.Width = 0.7810001F;
            this.lnR03.X1 = 5.199999F;
            this.lnR03.X2 = 5.980999F;
            this.lnR03.Y1 = 0.02F;
            this.lnR03.Y2 = 0.02F;
            // 
            // lnR01
            // 
            this.lnR01.Height = 0F;
            this.lnR01.Left = 3.179F;
            this.lnR01.LineWeight = 1F;
            this.lnR01.Name = "lnR01";
            this.lnR01.Top = 0.02F;
            this.lnR01.Width = 0.7809992F;
            this.lnR01.X1 = 3.179F;
            this.lnR01.X2 = 3.959999F;
            this.lnR01.Y1 = 0.02F;
            this.lnR01.Y2 = 0.02F;
            // 
            // lnR11
            // 
            this.lnR11.Height = 0F;
            this.lnR11.Left = 3.179001F;
            this.lnR11.LineWeight = 1F;
            this.lnR11.Name = "lnR11";
            this.lnR11.Top = 0.16F;
            this.lnR11.Width = 0.7809989F;
            this.lnR11.X1 = 3.179001F;
            this.lnR11.X2 = 3.96F;
            this.lnR11.Y1 = 0.16F;
            this.lnR11.Y2 = 0.16F;
            // 
            // lnR12
            // 
            this.lnR12.Height = 0F;
            this.lnR12.Left = 4.189001F;
            this.lnR12.LineWeight = 1F;
            this.lnR12.Name = "lnR12";
            this.lnR12.Top = 0.16F;
            this.lnR12.Width = 0.7809978F;
            this.lnR12.X1 = 4.189001F;
            this.lnR12.X2 = 4.969999F;
            this.lnR12.Y1 = 0.16F;
            this.lnR12.Y2 = 0.16F;
            // 
            // lnR13
            // 
            this.lnR13.Height = 0F;
            this.lnR13.Left = 5.2F;
            this.lnR13.LineWeight = 1F;
            this.lnR13.Name = "lnR13";
            this.lnR13.Top = 0.16F;
            this.lnR13.Width = 0.7810001F;
            this.lnR13.X1 = 5.2F;
            this.lnR13.X2 = 5.981F;
            this.lnR13.Y1 = 0.16F;
            this.lnR13.Y2 = 0.16F;
            // 
            // lnR14
            // 
            this.lnR14.Height = 0F;
            this.lnR14.Left = 6.209001F;
            this.lnR14.LineWeight = 1F;
            this.lnR14.Name = "lnR14";
            this.lnR14.Top = 0.16F;
            this.lnR14.Width = 0.7809978F;
            this.lnR14.X1 = 6.209001F;
            this.lnR14.X2 = 6.989999F;
            this.lnR14.Y1 = 0.16F;
            this.lnR14.Y2 = 0.16F;
            // 
            // lnR21
            // 
            this.lnR21.Height = 0F;
            this.lnR21.Left = 3.179001F;
            this.lnR21.LineWeight = 1F;
            this.lnR21.Name = "lnR21";
            this.lnR21.Top = 0.18F;
            this.lnR21.Width = 0.7809989F;
            this.lnR21.X1 = 3.179001F;
            this.lnR21.X2 = 3.96F;
            this.lnR21.Y1 = 0.18F;
            this.lnR21.Y2 = 0.18F;
            // 
            // lnR22
            // 
            this.lnR22.Height = 0F;
            this.lnR22.Left = 4.189001F;
            this.lnR22.LineWeight = 1F;
            this.lnR22.Name = "lnR22";
            this.lnR22.Top = 0.18F;
            this.lnR22.Width = 0.7809978F;
            this.lnR22.X1 = 4.189001F;
            this.lnR22.X2 = 4.969999F;
            this.lnR22.Y1 = 0.18F;
            this.lnR22.Y2 = 0.18F;
            // 
            // lnR23
            // 
            this.lnR23.Height = 0F;
            this.lnR23.Left = 5.2F;
            this.lnR23.LineWeight = 1F;
            this.lnR23.Name = "lnR23";
            this.lnR23.Top = 0.18F;
            this.lnR23.Width = 0.7810001F;
            this.lnR23.X1 = 5.2F;
            this.lnR23.X2 = 5.981F;
            this.lnR23.Y1 = 0.18F;
            this.lnR23.Y2 = 0.18F;
            // 
            // lnR24
            // 
            this.lnR24.Height = 0F;
            this.lnR24.Left = 6.209001F;
            this.lnR24.LineWeight = 1F;
            this.lnR24.Name = "lnR24";
            this.lnR24.Top = 0.18F;
            this.lnR24.Width = 0.7809978F;
            this.lnR24.X1 = 6.209001F;
            this.lnR24.X2 = 6.989999F;
            this.lnR24.Y1 = 0.18F;
            this.lnR24.Y2 = 0.18F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "=RubroNombre +\": \"";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.02F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox6.Text = null;
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 2.919F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotal04,
            this.txtTotal02,
            this.txtTotal03,
            this.txtTotal01,
            this.lnT01,
            this.lnT02,
            this.lnT03,
            this.lnT04,
            this.textBox7});
            this.reportFooter1.Height = 0.3020833F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Visible = false;
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // txtTotal04
            // 
            this.txtTotal04.DataField = "Aplicacion";
            this.txtTotal04.Height = 0.14F;
            this.txtTotal04.Left = 6.03F;
            this.txtTotal04.Name = "txtTotal04";
            this.txtTotal04.OutputFormat = resources.GetString("txtTotal04.OutputFormat");
            this.txtTotal04.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtTotal04.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotal04.Text = null;
            this.txtTotal04.Top = 0.11F;
            this.txtTotal04.Width = 0.96F;
            // 
            // txtTotal02
            // 
            this.txtTotal02.DataField = "Importe02";
            this.txtTotal02.Height = 0.14F;
            this.txtTotal02.Left = 4.009999F;
            this.txtTotal02.Name = "txtTotal02";
            this.txtTotal02.OutputFormat = resources.GetString("txtTotal02.OutputFormat");
            this.txtTotal02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtTotal02.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotal02.Text = null;
            this.txtTotal02.Top = 0.11F;
            this.txtTotal02.Width = 0.96F;
            // 
            // txtTotal03
            // 
            this.txtTotal03.DataField = "Origen";
            this.txtTotal03.Height = 0.14F;
            this.txtTotal03.Left = 5.021F;
            this.txtTotal03.Name = "txtTotal03";
            this.txtTotal03.OutputFormat = resources.GetString("txtTotal03.OutputFormat");
            this.txtTotal03.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtTotal03.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotal03.Text = null;
            this.txtTotal03.Top = 0.11F;
            this.txtTotal03.Width = 0.96F;
            // 
            // txtTotal01
            // 
            this.txtTotal01.DataField = "Importe01";
            this.txtTotal01.Height = 0.14F;
            this.txtTotal01.Left = 3F;
            this.txtTotal01.Name = "txtTotal01";
            this.txtTotal01.OutputFormat = resources.GetString("txtTotal01.OutputFormat");
            this.txtTotal01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtTotal01.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotal01.Text = null;
            this.txtTotal01.Top = 0.11F;
            this.txtTotal01.Width = 0.96F;
            // 
            // lnT01
            // 
            this.lnT01.Height = 0F;
            this.lnT01.Left = 3.179F;
            this.lnT01.LineWeight = 1F;
            this.lnT01.Name = "lnT01";
            this.lnT01.Top = 0.11F;
            this.lnT01.Width = 0.7809992F;
            this.lnT01.X1 = 3.179F;
            this.lnT01.X2 = 3.959999F;
            this.lnT01.Y1 = 0.11F;
            this.lnT01.Y2 = 0.11F;
            // 
            // lnT02
            // 
            this.lnT02.Height = 0F;
            this.lnT02.Left = 4.189F;
            this.lnT02.LineWeight = 1F;
            this.lnT02.Name = "lnT02";
            this.lnT02.Top = 0.11F;
            this.lnT02.Width = 0.7809978F;
            this.lnT02.X1 = 4.189F;
            this.lnT02.X2 = 4.969998F;
            this.lnT02.Y1 = 0.11F;
            this.lnT02.Y2 = 0.11F;
            // 
            // lnT03
            // 
            this.lnT03.Height = 0F;
            this.lnT03.Left = 5.199999F;
            this.lnT03.LineWeight = 1F;
            this.lnT03.Name = "lnT03";
            this.lnT03.Top = 0.11F;
            this.lnT03.Width = 0.7810001F;
            this.lnT03.X1 = 5.199999F;
            this.lnT03.X2 = 5.980999F;
            this.lnT03.Y1 = 0.11F;
            this.lnT03.Y2 = 0.11F;
            // 
            // lnT04
            // 
            this.lnT04.Height = 0F;
            this.lnT04.Left = 6.209F;
            this.lnT04.LineWeight = 1F;
            this.lnT04.Name = "lnT04";
            this.lnT04.Top = 0.11F;
            this.lnT04.Width = 0.7809978F;
            this.lnT04.X1 = 6.209F;
            this.lnT04.X2 = 6.989998F;
            this.lnT04.Y1 = 0.11F;
            this.lnT04.Y2 = 0.11F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.02F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox7.Text = "Total: ";
            this.textBox7.Top = 0.11F;
            this.textBox7.Width = 2.919F;
            // 
            // ghSubRubro
            // 
            this.ghSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtSubRubroId});
            this.ghSubRubro.DataField = "SubRubroId";
            this.ghSubRubro.Height = 0.16F;
            this.ghSubRubro.Name = "ghSubRubro";
            this.ghSubRubro.Format += new System.EventHandler(this.ghSubRubro_Format);
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "SubRubroNombre";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.02F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 6.97F;
            // 
            // txtSubRubroId
            // 
            this.txtSubRubroId.CanGrow = false;
            this.txtSubRubroId.CanShrink = true;
            this.txtSubRubroId.DataField = "SubRubroId";
            this.txtSubRubroId.Height = 0.14F;
            this.txtSubRubroId.Left = 0.02F;
            this.txtSubRubroId.Name = "txtSubRubroId";
            this.txtSubRubroId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.txtSubRubroId.Text = null;
            this.txtSubRubroId.Top = 0.42F;
            this.txtSubRubroId.Width = 2.98F;
            // 
            // gfSubRubro
            // 
            this.gfSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSR01,
            this.txtSR02,
            this.txtSR03,
            this.txtSR04,
            this.lnSR03,
            this.lnSR02,
            this.lnSR01,
            this.lnSR04,
            this.textBox5});
            this.gfSubRubro.Height = 0.25F;
            this.gfSubRubro.Name = "gfSubRubro";
            this.gfSubRubro.Format += new System.EventHandler(this.gfSubRubro_Format);
            // 
            // txtSR01
            // 
            this.txtSR01.DataField = "Importe01";
            this.txtSR01.Height = 0.14F;
            this.txtSR01.Left = 3F;
            this.txtSR01.Name = "txtSR01";
            this.txtSR01.OutputFormat = resources.GetString("txtSR01.OutputFormat");
            this.txtSR01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSR01.SummaryGroup = "ghSubRubro";
            this.txtSR01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSR01.Text = null;
            this.txtSR01.Top = 0.02F;
            this.txtSR01.Width = 0.96F;
            // 
            // txtSR02
            // 
            this.txtSR02.DataField = "Importe02";
            this.txtSR02.Height = 0.14F;
            this.txtSR02.Left = 4.009999F;
            this.txtSR02.Name = "txtSR02";
            this.txtSR02.OutputFormat = resources.GetString("txtSR02.OutputFormat");
            this.txtSR02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSR02.SummaryGroup = "ghSubRubro";
            this.txtSR02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSR02.Text = null;
            this.txtSR02.Top = 0.02F;
            this.txtSR02.Width = 0.96F;
            // 
            // txtSR03
            // 
            this.txtSR03.DataField = "Origen";
            this.txtSR03.Height = 0.14F;
            this.txtSR03.Left = 5.021001F;
            this.txtSR03.Name = "txtSR03";
            this.txtSR03.OutputFormat = resources.GetString("txtSR03.OutputFormat");
            this.txtSR03.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSR03.SummaryGroup = "ghSubRubro";
            this.txtSR03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSR03.Text = null;
            this.txtSR03.Top = 0.02F;
            this.txtSR03.Width = 0.96F;
            // 
            // txtSR04
            // 
            this.txtSR04.DataField = "Aplicacion";
            this.txtSR04.Height = 0.14F;
            this.txtSR04.Left = 6.030001F;
            this.txtSR04.Name = "txtSR04";
            this.txtSR04.OutputFormat = resources.GetString("txtSR04.OutputFormat");
            this.txtSR04.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSR04.SummaryGroup = "ghSubRubro";
            this.txtSR04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSR04.Text = null;
            this.txtSR04.Top = 0.02F;
            this.txtSR04.Width = 0.96F;
            // 
            // lnSR03
            // 
            this.lnSR03.Height = 0F;
            this.lnSR03.Left = 5.200001F;
            this.lnSR03.LineWeight = 1F;
            this.lnSR03.Name = "lnSR03";
            this.lnSR03.Top = 0.02F;
            this.lnSR03.Width = 0.7810001F;
            this.lnSR03.X1 = 5.200001F;
            this.lnSR03.X2 = 5.981001F;
            this.lnSR03.Y1 = 0.02F;
            this.lnSR03.Y2 = 0.02F;
            // 
            // lnSR02
            // 
            this.lnSR02.Height = 0F;
            this.lnSR02.Left = 4.189001F;
            this.lnSR02.LineWeight = 1F;
            this.lnSR02.Name = "lnSR02";
            this.lnSR02.Top = 0.02F;
            this.lnSR02.Width = 0.7809987F;
            this.lnSR02.X1 = 4.189001F;
            this.lnSR02.X2 = 4.97F;
            this.lnSR02.Y1 = 0.02F;
            this.lnSR02.Y2 = 0.02F;
            // 
            // lnSR01
            // 
            this.lnSR01.Height = 0F;
            this.lnSR01.Left = 3.179001F;
            this.lnSR01.LineWeight = 1F;
            this.lnSR01.Name = "lnSR01";
            this.lnSR01.Top = 0.02F;
            this.lnSR01.Width = 0.7809999F;
            this.lnSR01.X1 = 3.179001F;
            this.lnSR01.X2 = 3.960001F;
            this.lnSR01.Y1 = 0.02F;
            this.lnSR01.Y2 = 0.02F;
            // 
            // lnSR04
            // 
            this.lnSR04.Height = 0F;
            this.lnSR04.Left = 6.209002F;
            this.lnSR04.LineWeight = 1F;
            this.lnSR04.Name = "lnSR04";
            this.lnSR04.Top = 0.02F;
            this.lnSR04.Width = 0.7809992F;
            this.lnSR04.X1 = 6.209002F;
            this.lnSR04.X2 = 6.990001F;
            this.lnSR04.Y1 = 0.02F;
            this.lnSR04.Y2 = 0.02F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "=SubRubroNombre +\": \"";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.02F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox5.Text = null;
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 2.919F;
            // 
            // ghSubSubRubro
            // 
            this.ghSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.txtSubSubRubroId});
            this.ghSubSubRubro.DataField = "SubSubRubroId";
            this.ghSubSubRubro.Height = 0.16F;
            this.ghSubSubRubro.Name = "ghSubSubRubro";
            this.ghSubSubRubro.Format += new System.EventHandler(this.ghSubSubRubro_Format);
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "SubSubRubroNombre";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.02F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none";
            this.textBox3.Text = null;
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 6.97F;
            // 
            // txtSubSubRubroId
            // 
            this.txtSubSubRubroId.CanGrow = false;
            this.txtSubSubRubroId.CanShrink = true;
            this.txtSubSubRubroId.DataField = "SubSubRubroId";
            this.txtSubSubRubroId.Height = 0.14F;
            this.txtSubSubRubroId.Left = 0.02F;
            this.txtSubSubRubroId.Name = "txtSubSubRubroId";
            this.txtSubSubRubroId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: none";
            this.txtSubSubRubroId.Text = null;
            this.txtSubSubRubroId.Top = 0.42F;
            this.txtSubSubRubroId.Width = 6.97F;
            // 
            // gfSubSubRubro
            // 
            this.gfSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSSR01,
            this.txtSSR02,
            this.txtSSR03,
            this.txtSSR04,
            this.lnSSR04,
            this.lnSSR03,
            this.lnSSR02,
            this.lnSSR01,
            this.textBox4});
            this.gfSubSubRubro.Height = 0.25F;
            this.gfSubSubRubro.Name = "gfSubSubRubro";
            this.gfSubSubRubro.Format += new System.EventHandler(this.gfSubSubRubro_Format);
            // 
            // txtSSR01
            // 
            this.txtSSR01.DataField = "Importe01";
            this.txtSSR01.Height = 0.14F;
            this.txtSSR01.Left = 3F;
            this.txtSSR01.Name = "txtSSR01";
            this.txtSSR01.OutputFormat = resources.GetString("txtSSR01.OutputFormat");
            this.txtSSR01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSSR01.SummaryGroup = "ghSubSubRubro";
            this.txtSSR01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSSR01.Text = null;
            this.txtSSR01.Top = 0.02F;
            this.txtSSR01.Width = 0.96F;
            // 
            // txtSSR02
            // 
            this.txtSSR02.DataField = "Importe02";
            this.txtSSR02.Height = 0.14F;
            this.txtSSR02.Left = 4.009999F;
            this.txtSSR02.Name = "txtSSR02";
            this.txtSSR02.OutputFormat = resources.GetString("txtSSR02.OutputFormat");
            this.txtSSR02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSSR02.SummaryGroup = "ghSubSubRubro";
            this.txtSSR02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSSR02.Text = null;
            this.txtSSR02.Top = 0.02F;
            this.txtSSR02.Width = 0.96F;
            // 
            // txtSSR03
            // 
            this.txtSSR03.DataField = "Origen";
            this.txtSSR03.Height = 0.14F;
            this.txtSSR03.Left = 5.021001F;
            this.txtSSR03.Name = "txtSSR03";
            this.txtSSR03.OutputFormat = resources.GetString("txtSSR03.OutputFormat");
            this.txtSSR03.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSSR03.SummaryGroup = "ghSubSubRubro";
            this.txtSSR03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSSR03.Text = null;
            this.txtSSR03.Top = 0.02F;
            this.txtSSR03.Width = 0.96F;
            // 
            // txtSSR04
            // 
            this.txtSSR04.DataField = "Aplicacion";
            this.txtSSR04.Height = 0.14F;
            this.txtSSR04.Left = 6.030001F;
            this.txtSSR04.Name = "txtSSR04";
            this.txtSSR04.OutputFormat = resources.GetString("txtSSR04.OutputFormat");
            this.txtSSR04.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.txtSSR04.SummaryGroup = "ghSubSubRubro";
            this.txtSSR04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSSR04.Text = null;
            this.txtSSR04.Top = 0.02F;
            this.txtSSR04.Width = 0.96F;
            // 
            // lnSSR04
            // 
            this.lnSSR04.Height = 0F;
            this.lnSSR04.Left = 6.209001F;
            this.lnSSR04.LineWeight = 1F;
            this.lnSSR04.Name = "lnSSR04";
            this.lnSSR04.Top = 0.02F;
            this.lnSSR04.Width = 0.7809978F;
            this.lnSSR04.X1 = 6.209001F;
            this.lnSSR04.X2 = 6.989999F;
            this.lnSSR04.Y1 = 0.02F;
            this.lnSSR04.Y2 = 0.02F;
            // 
            // lnSSR03
            // 
            this.lnSSR03.Height = 0F;
            this.lnSSR03.Left = 5.2F;
            this.lnSSR03.LineWeight = 1F;
            this.lnSSR03.Name = "lnSSR03";
            this.lnSSR03.Top = 0.02F;
            this.lnSSR03.Width = 0.7809992F;
            this.lnSSR03.X1 = 5.2F;
            this.lnSSR03.X2 = 5.980999F;
            this.lnSSR03.Y1 = 0.02F;
            this.lnSSR03.Y2 = 0.02F;
            // 
            // lnSSR02
            // 
            this.lnSSR02.Height = 0F;
            this.lnSSR02.Left = 4.189F;
            this.lnSSR02.LineWeight = 1F;
            this.lnSSR02.Name = "lnSSR02";
            this.lnSSR02.Top = 0.02F;
            this.lnSSR02.Width = 0.7809987F;
            this.lnSSR02.X1 = 4.189F;
            this.lnSSR02.X2 = 4.969999F;
            this.lnSSR02.Y1 = 0.02F;
            this.lnSSR02.Y2 = 0.02F;
            // 
            // lnSSR01
            // 
            this.lnSSR01.Height = 0F;
            this.lnSSR01.Left = 3.179F;
            this.lnSSR01.LineWeight = 1F;
            this.lnSSR01.Name = "lnSSR01";
            this.lnSSR01.Top = 0.02F;
            this.lnSSR01.Width = 0.7809992F;
            this.lnSSR01.X1 = 3.179F;
            this.lnSSR01.X2 = 3.959999F;
            this.lnSSR01.Y1 = 0.02F;
            this.lnSSR01.Y2 = 0.02F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "=SubSubRubroNombre +\": \"";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.02F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 2.919F;
            // 
            // rptBalanceComparativo2
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.96875F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghRubro);
            this.Sections.Add(this.ghSubRubro);
            this.Sections.Add(this.ghSubSubRubro);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSubSubRubro);
            this.Sections.Add(this.gfSubRubro);
            this.Sections.Add(this.gfRubro);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                        "ize: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-" +
                        "style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtR04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSR04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSR04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
    #endregion
}
