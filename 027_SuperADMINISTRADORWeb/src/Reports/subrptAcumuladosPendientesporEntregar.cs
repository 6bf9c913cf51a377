/*
 * Lays out a subreport that prints one row per accumulated pending-delivery article from a list
 * set as its DataSource. A header band repeats on each page, and a footer band subtotals the
 * missing-stock cost. The constructor flag is stored and read later in DataInitialize, which swaps
 * the title and unbinds the branch-key box so the same layout serves a company-wide summary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
    public class subrptAcumuladosPendientesporEntregar : DataDynamics.ActiveReports.ActiveReport
    {
	    private List<ArticuloPendientePorEntregarAcumulado> _listaAcumulada = new List<ArticuloPendientePorEntregarAcumulado>();
        /// <summary>
        /// Set only through the constructor; when true, DataInitialize switches the subreport to
        /// its company-totals form.
        /// </summary>
        private Boolean _esPorEmpresa = false;
	    public subrptAcumuladosPendientesporEntregar(Boolean esPorEmpresa=false)
	    {
            //
            // Required for Windows Form Designer support
            //
		    InitializeComponent();
            _esPorEmpresa = esPorEmpresa;
	    }

        private void groupHeader1_Format(object sender, EventArgs e)
        {
        }

	    private void subrptAcumuladosPendientesporEntregar_FetchData(object sender, FetchEventArgs eArgs)
	    {
		    int total = ((List<ArticuloPendientePorEntregarAcumulado>)this.DataSource).Count;
		
		    // DataSource must already be a List of ArticuloPendientePorEntregarAcumulado; a null
		    // DataSource makes the Count read above throw, and any other type makes that cast
		    // fail.
		    _listaAcumulada = (List<ArticuloPendientePorEntregarAcumulado>) this.DataSource;
	    }

	    private void subrptAcumuladosPendientesporEntregar_DataInitialize(object sender, EventArgs e)
	    {
            if (_esPorEmpresa)
            {
                this.txtTituloSubReporte.Text = "RESUMEN POR ARTICULO/TOTALES";
                // An empty DataField leaves the header's branch-key box unbound, and its Text is
                // null, so it prints nothing in the company-wide view.
                this.textBox10.DataField = "";
            }
        }

        #region ActiveReport Designer generated code
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeaderEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private TextBox textBox51;
        private TextBox textBox52;
        private TextBox textBox53;
        private TextBox textBox54;
        private TextBox textBox55;
        private TextBox textBox56;
        private TextBox textBox57;
        private TextBox textBox58;
        private TextBox textBox66;
        private TextBox textBox67;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox70;
        private TextBox txtCantidadRestante;
        private TextBox txtCostoVenta;
        private TextBox txtImporteCosto;
        private TextBox textBox3;
        private TextBox textBox4;
        private Line line1;
        private Line line2;
        private Line line3;
        private TextBox txtTituloSubReporte;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private Line line4;
        private TextBox textBox10;
        private TextBox textBox2;
        private TextBox textBox1;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header band repeats on every page even when a page has no detail rows, and the
        /// footer total box sums ImporteCostoFaltante as a subtotal over the header's group.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subrptAcumuladosPendientesporEntregar));
            this.pageHeader = new PageHeader();
            this.detail = new Detail();
            this.textBox66 = new TextBox();
            this.textBox67 = new TextBox();
            this.textBox68 = new TextBox();
            this.textBox69 = new TextBox();
            this.textBox70 = new TextBox();
            this.txtCantidadRestante = new TextBox();
            this.txtCostoVenta = new TextBox();
            this.txtImporteCosto = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox6 = new TextBox();
            this.pageFooter = new PageFooter();
            this.groupHeaderEtiquetas = new GroupHeader();
            this.textBox51 = new TextBox();
            this.textBox52 = new TextBox();
            this.textBox53 = new TextBox();
            this.textBox54 = new TextBox();
            this.textBox55 = new TextBox();
            this.textBox56 = new TextBox();
            this.textBox57 = new TextBox();
            this.textBox58 = new TextBox();
            this.textBox4 = new TextBox();
            this.line1 = new Line();
            this.line2 = new Line();
            this.txtTituloSubReporte = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox10 = new TextBox();
            this.groupFooterEtiquetas = new GroupFooter();
            this.line3 = new Line();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.line4 = new Line();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSubReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.textBox66,
            this.textBox67,
            this.textBox68,
            this.textBox69,
            this.textBox70,
            this.txtCantidadRestante,
            this.txtCostoVenta,
            this.txtImporteCosto,
            this.textBox3,
            this.textBox6,
            this.textBox2});
            this.detail.Height = 0.148F;
            this.detail.Name = "detail";
            // 
            // textBox66
            // 
            this.textBox66.CanGrow = false;
            this.textBox66.DataField = "CantidadEntregada";
            this.textBox66.Height = 0.148F;
            this.textBox66.Left = 4.869F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.textBox66.Tag = "";
            this.textBox66.Text = "9999.99";
            this.textBox66.Top = 2.980232E-08F;
            this.textBox66.Width = 0.6860023F;
            // 
            // textBox67
            // 
            this.textBox67.CanGrow = false;
            this.textBox67.DataField = "CantidadPedida";
            this.textBox67.Height = 0.148F;
            this.textBox67.Left = 4.072F;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.textBox67.Tag = "";
            this.textBox67.Text = "9999.99";
            this.textBox67.Top = 2.980232E-08F;
            this.textBox67.Width = 0.7410014F;
            // 
            // textBox68
            // 
            this.textBox68.CanGrow = false;
            this.textBox68.DataField = "UnidadMedida";
            this.textBox68.Height = 0.148F;
            this.textBox68.Left = 2.541F;
            this.textBox68.MultiLine = false;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "font-size: 8pt; text-align: center; vertical-align: bottom; white-space: nowrap";
            this.textBox68.Tag = "";
            this.textBox68.Text = "Pieza";
            this.textBox68.Top = 0F;
            this.textBox68.Width = 0.427F;
            // 
            // textBox69
            // 
            this.textBox69.CanGrow = false;
            this.textBox69.DataField = "ClaveArticulo";
            this.textBox69.Height = 0.148F;
            this.textBox69.Left = 0F;
            this.textBox69.Name = "textBox69";
            this.textBox69.Style = "font-size: 8pt; vertical-align: bottom";
            this.textBox69.Tag = "";
            this.textBox69.Text = "123456789012345";
            this.textBox69.Top = 0F;
            this.textBox69.Width = 0.861F;
            // 
            // textBox70
            // 
            this.textBox70.CanGrow = false;
            this.textBox70.DataField = "Articulo.Nombre";
            this.textBox70.Height = 0.148F;
            this.textBox70.Left = 0.941F;
            this.textBox70.MultiLine = false;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-size: 8pt; vertical-align: bottom; white-space: nowrap";
            this.textBox70.Tag = "";
            this.textBox70.Text = "Viga IPR 6x24x23.8 K/M ";
            this.textBox70.Top = 0F;
            this.textBox70.Width = 1.56F;
            // 
            // txtCantidadRestante
            // 
            this.txtCantidadRestante.CanGrow = false;
            this.txtCantidadRestante.DataField = "CantidadPendiente";
            this.txtCantidadRestante.Height = 0.148F;
            this.txtCantidadRestante.Left = 5.596996F;
            this.txtCantidadRestante.Name = "txtCantidadRestante";
            this.txtCantidadRestante.OutputFormat = resources.GetString("txtCantidadRestante.OutputFormat");
            this.txtCantidadRestante.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCantidadRestante.Tag = "";
            this.txtCantidadRestante.Text = "9999.99";
            this.txtCantidadRestante.Top = 2.980232E-08F;
            this.txtCantidadRestante.Width = 0.6330004F;
            // 
            // txtCostoVenta
            // 
            this.txtCostoVenta.CanGrow = false;
            this.txtCostoVenta.DataField = "Existencia";
            this.txtCostoVenta.Height = 0.148F;
            this.txtCostoVenta.Left = 6.254996F;
            this.txtCostoVenta.Name = "txtCostoVenta";
            this.txtCostoVenta.OutputFormat = resources.GetString("txtCostoVenta.OutputFormat");
            this.txtCostoVenta.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCostoVenta.Tag = "";
            this.txtCostoVenta.Text = "99,999.99";
            this.txtCostoVenta.Top = 2.980232E-08F;
            this.txtCostoVenta.Width = 0.6169987F;
            // 
            // txtImporteCosto
            // 
            this.txtImporteCosto.CanGrow = false;
            this.txtImporteCosto.DataField = "Diferencia";
            this.txtImporteCosto.Height = 0.148F;
            this.txtImporteCosto.Left = 6.931996F;
            this.txtImporteCosto.Name = "txtImporteCosto";
            this.txtImporteCosto.OutputFormat = resources.GetString("txtImporteCosto.OutputFormat");
            this.txtImporteCosto.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtImporteCosto.Tag = "";
            this.txtImporteCosto.Text = "9,999,999.99";
            this.txtImporteCosto.Top = 2.980232E-08F;
            this.txtImporteCosto.Width = 0.7820417F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "=(Faltante? \"Faltante\",\"\")";
            this.textBox3.Height = 0.148F;
            this.textBox3.Left = 7.749996F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-size: 8pt; text-align: center; vertical-align: bottom";
            this.textBox3.Tag = "";
            this.textBox3.Text = null;
            this.textBox3.Top = 3.352761E-08F;
            this.textBox3.Width = 0.7820417F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "ImporteCostoFaltante";
            this.textBox6.Height = 0.148F;
            this.textBox6.Left = 8.574011F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.textBox6.Tag = "";
            this.textBox6.Text = "9,999,999.99";
            this.textBox6.Top = 1.490116E-08F;
            this.textBox6.Width = 0.7999868F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new ARControl[] {
            this.textBox51,
            this.textBox52,
            this.textBox53,
            this.textBox54,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox58,
            this.textBox4,
            this.line1,
            this.line2,
            this.txtTituloSubReporte,
            this.textBox7,
            this.textBox10,
            this.textBox1});
            this.groupHeaderEtiquetas.Height = 0.4808889F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeaderEtiquetas.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBox51
            // 
            this.textBox51.Height = 0.274F;
            this.textBox51.Left = 6.931996F;
            this.textBox51.Name = "textBox51";
            this.textBox51.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox51.Text = "Diferencia";
            this.textBox51.Top = 0.183F;
            this.textBox51.Width = 0.7820417F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.274F;
            this.textBox52.Left = 5.596996F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox52.Text = "Cantidad Restante";
            this.textBox52.Top = 0.183F;
            this.textBox52.Width = 0.6330004F;
            // 
            // textBox53
            // 
            this.textBox53.Height = 0.274F;
            this.textBox53.Left = 4.869F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox53.Text = "Cantidad Entregada";
            this.textBox53.Top = 0.183F;
            this.textBox53.Width = 0.6860023F;
            // 
            // textBox54
            // 
            this.textBox54.Height = 0.274F;
            this.textBox54.Left = 0F;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-size: 8pt; font-weight: bold; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox54.Text = "Código";
            this.textBox54.Top = 0.183F;
            this.textBox54.Width = 0.861F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.274F;
            this.textBox55.Left = 0.941F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "font-size: 8pt; font-weight: bold; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox55.Text = "Descripción";
            this.textBox55.Top = 0.183F;
            this.textBox55.Width = 1.56F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.274F;
            this.textBox56.Left = 2.541F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox56.Text = "Unidad";
            this.textBox56.Top = 0.183F;
            this.textBox56.Width = 0.427F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.274F;
            this.textBox57.Left = 4.072F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox57.Text = "Cantidad Pedida";
            this.textBox57.Top = 0.183F;
            this.textBox57.Width = 0.7410014F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.274F;
            this.textBox58.Left = 6.254996F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox58.Text = "Existencia";
            this.textBox58.Top = 0.183F;
            this.textBox58.Width = 0.6169987F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.274F;
            this.textBox4.Left = 7.749996F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox4.Text = "Faltante";
            this.textBox4.Top = 0.183F;
            this.textBox4.Width = 0.7820417F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.008F;
            this.line1.LineWeight = 2F;
            this.line1.Name = "line1";
            this.line1.Top = 0.467F;
            this.line1.Width = 9.492F;
            this.line1.X1 = 0.008F;
            this.line1.X2 = 9.5F;
            this.line1.Y1 = 0.467F;
            this.line1.Y2 = 0.467F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 2F;
            this.line2.Name = "line2";
            this.line2.Top = 0.177F;
            this.line2.Width = 9.5F;
            this.line2.X1 = 0F;
            this.line2.X2 = 9.5F;
            this.line2.Y1 = 0.177F;
            this.line2.Y2 = 0.177F;
            // 
            // txtTituloSubReporte
            // 
            this.txtTituloSubReporte.Height = 0.148F;
            this.txtTituloSubReporte.Left = 0F;
            this.txtTituloSubReporte.Name = "txtTituloSubReporte";
            this.txtTituloSubReporte.Style = "font-size: 8pt; font-weight: bold; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtTituloSubReporte.Text = "RESUMEN POR ARTICULO/SUCURSAL";
            this.txtTituloSubReporte.Top = 0F;
            this.txtTituloSubReporte.Width = 2.115F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.274F;
            this.textBox7.Left = 8.573996F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox7.Text = "Importe Costo Faltante";
            this.textBox7.Top = 0.183F;
            this.textBox7.Width = 0.8000011F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.DataField = "Sucursal.Clave";
            this.textBox10.Height = 0.148F;
            this.textBox10.Left = 2.167F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 8pt; text-align: left; vertical-align: bottom";
            this.textBox10.Tag = "";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.2539999F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new ARControl[] {
            this.line3,
            this.textBox8,
            this.textBox9,
            this.line4});
            this.groupFooterEtiquetas.Height = 0.7672222F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 0F;
            this.line3.LineWeight = 2F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 9.5F;
            this.line3.X1 = 0F;
            this.line3.X2 = 9.5F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "ImporteCostoFaltante";
            this.textBox8.Height = 0.154F;
            this.textBox8.Left = 8.574011F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.textBox8.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox8.SummaryRunning = SummaryRunning.Group;
            this.textBox8.SummaryType = SummaryType.SubTotal;
            this.textBox8.Tag = "";
            this.textBox8.Text = "9,999,999.99";
            this.textBox8.Top = 0.04200001F;
            this.textBox8.Width = 0.7999864F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.154F;
            this.textBox9.Left = 7.773955F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox9.Text = "Total :";
            this.textBox9.Top = 0.04200004F;
            this.textBox9.Width = 0.7820417F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 8.582001F;
            this.line4.LineWeight = 2F;
            this.line4.Name = "line4";
            this.line4.Top = 0.22F;
            this.line4.Width = 0.7999907F;
            this.line4.X1 = 8.582001F;
            this.line4.X2 = 9.381991F;
            this.line4.Y1 = 0.22F;
            this.line4.Y2 = 0.22F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.274F;
            this.textBox1.Left = 3.055F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox1.Text = "Venta Mensual Prom. 3M";
            this.textBox1.Top = 0.183F;
            this.textBox1.Width = 0.8570001F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "Venta3Meses";
            this.textBox2.Height = 0.148F;
            this.textBox2.Left = 3.055F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.textBox2.Tag = "";
            this.textBox2.Text = "9999.99";
            this.textBox2.Top = -1.776357E-15F;
            this.textBox2.Width = 0.8570001F;
            // 
            // subrptAcumuladosPendientesporEntregar
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.966667F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new ActiveReport.FetchEventHandler(this.subrptAcumuladosPendientesporEntregar_FetchData);
            this.DataInitialize += new System.EventHandler(this.subrptAcumuladosPendientesporEntregar_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSubReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
