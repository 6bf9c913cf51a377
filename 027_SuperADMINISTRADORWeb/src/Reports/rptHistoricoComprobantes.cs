/*
 * Lays out an ActiveReports listing of HistoricoPago rows, grouped by ClienteClave, with client
 * and overall footers and a header that repeats on every page. DataField expressions blank the
 * voucher, issue and due-date columns when CargoAbono is "A" or Ocultar is set, and mark Atrasado
 * rows with an asterisk. As each detail row is formatted, detail_Format loads the bound list once,
 * paints negative day counts red, and changes the row height and the top of its ten controls based
 * on the first column and the concept text.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core;
    using System;

    /// <summary>
    /// Summary description for rptHistoricoComprobantes.
    /// </summary>
    public class rptHistoricoComprobantes : DataDynamics.ActiveReports.ActiveReport
    {
        bool _soloPagos = false;
        /// <summary>
        /// Starts empty so that the first detail_Format call replaces it with the DataSource list.
        /// </summary>
        IList<HistoricoPago> lista = new List<HistoricoPago>();
        /// <summary>
        /// i counts formatted detail rows and total holds the size of the loaded list.
        /// </summary>
        int i = 0, total = 0;
        public rptHistoricoComprobantes(bool soloPagos)
        {                     
            InitializeComponent();
            _soloPagos = soloPagos;
        }
        
        /// <summary>
        /// Runs once per detail row after its fields are bound, so the Text values read here belong
        /// to the current record.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {

            // DataSource must be an IList<HistoricoPago>; any other type makes the cast yield null
            // and the Count read fail. An empty source leaves the list empty, so the load is
            // retried on every row.
            if (lista.Count == 0)
            {
                //cargar la lista
                lista = DataSource as IList<HistoricoPago>;
                total = lista.Count;
            }

            if (!string.IsNullOrEmpty(txt8.Text))
            {
                int num = 0;
                // TryParse skips blank or non-numeric text, which keeps its current color; for
                // example "-3" turns red and "12" turns black.
                if (Int32.TryParse(txt8.Text, out num)) {
                    txt8.ForeColor = (Int32.Parse(txt8.Text) < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black);
                }

            }

            // txt1 yields a single space for "A" or hidden rows, so Trim makes it empty and sends
            // those rows to the compact else branch.
            if(!string.IsNullOrEmpty(txt1.Text.Trim()))
            {
                // The check ignores case, so "Cancelado" and "CANCELADO" both match. A matching
                // row changes neither height nor positions, so it keeps whatever layout the
                // previous row left on the shared section.
                if (txt5.Text.ToLower().IndexOf("cancelado") == -1)
                {
                    ((DataDynamics.ActiveReports.Section)detail).Height = 0.312f;
                    // reconvertir la posición de los números
                    for (int n = 0; n < 10; n++)
                    {
                        // Indexes 0 to 9 are the ten controls added to detail by AddRange, in
                        // order txt1 through txt9 and then txt0, so this loop depends on that
                        // order and count.
                        var item = detail.Controls[n];
                        var location = detail.Controls[n].Location;
                        item.Location = new System.Drawing.PointF(location.X, 0.148f);
                    }
                }
            }
            else {
                // Restores the designer layout: controls at top 0 and a 0.156 section height.
                for (int n = 0; n < 10; n++)
                {
                    var item = detail.Controls[n];
                    var location = detail.Controls[n].Location;
                    item.Location = new System.Drawing.PointF(location.X, 0.0f);
                }
                ((DataDynamics.ActiveReports.Section)detail).Height = 0.156f;
            }

            i++;
        }

        /// <summary>
        /// Gives columns txt1 through txt7 one shared color, red when pintar is true and black
        /// otherwise.
        /// </summary>
        void PintarRojo(bool pintar)
        {
            txt7.ForeColor = txt6.ForeColor = txt5.ForeColor = txt4.ForeColor = txt3.ForeColor = txt2.ForeColor = txt1.ForeColor = (pintar ? System.Drawing.Color.Red : System.Drawing.Color.Black);
        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
        }             

        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
        }

        private void groupCliente_Format(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }        

        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        /// <summary>
        /// RepeatStyle OnPageIncludeNoDetail reprints this column-title band at the top of every
        /// page.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas = null;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        /// <summary>
        /// Breaks on ClienteClave, so records must arrive sorted by client or one client splits
        /// into several groups.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.TextBox txt3;
        private DataDynamics.ActiveReports.TextBox txt4;
        private DataDynamics.ActiveReports.TextBox txt5;
        private DataDynamics.ActiveReports.TextBox txt6;
        private DataDynamics.ActiveReports.TextBox txt7;
        private DataDynamics.ActiveReports.TextBox txt8;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox txtPromedioDias;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.TextBox txtSaldoCliente;
        private DataDynamics.ActiveReports.TextBox txtClaveCliente;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txt9;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtTotalPromedioDias;
        private DataDynamics.ActiveReports.TextBox txtTotalRecuperado;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox txt0;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtTotalAtrasadosCliente;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtTotalAtrasadosGeneral;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        /// <summary>
        /// SubTotal summaries on groupCliente restart at zero for each client group.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCargosCliente;
        private DataDynamics.ActiveReports.TextBox txtAbonosCliente;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.TextBox txtTotalSaldoCliente;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox txtConceptoResumen;
        private DataDynamics.ActiveReports.TextBox txtImporteConcepto;

        /// <summary>
        /// Builds all controls and then adds the sections in nesting order: page header, label
        /// group, client group, detail, the two group footers, page footer. This order makes each
        /// client group sit inside the label group.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptHistoricoComprobantes));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.txt3 = new DataDynamics.ActiveReports.TextBox();
            this.txt4 = new DataDynamics.ActiveReports.TextBox();
            this.txt5 = new DataDynamics.ActiveReports.TextBox();
            this.txt6 = new DataDynamics.ActiveReports.TextBox();
            this.txt7 = new DataDynamics.ActiveReports.TextBox();
            this.txt8 = new DataDynamics.ActiveReports.TextBox();
            this.txt9 = new DataDynamics.ActiveReports.TextBox();
            this.txt0 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPromedioDias = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRecuperado = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAtrasadosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoResumen = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteConcepto = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPromedioDias = new DataDynamics.ActiveReports.TextBox();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.txtSaldoCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAtrasadosCliente = new DataDynamics.ActiveReports.TextBox();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCliente = new DataDynamics.ActiveReports.TextBox();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.txtTotalSaldoCliente = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPromedioDias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRecuperado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoResumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromedioDias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).BeginInit();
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
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt2,
            this.txt3,
            this.txt4,
            this.txt5,
            this.txt6,
            this.txt7,
            this.txt8,
            this.txt9,
            this.txt0});
            this.detail.Height = 0.156F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txt1
            // 
            this.txt1.DataField = "=(CargoAbono ==\"A\" || Ocultar)  ?  \" \" :  (Cancelacion == null ? Serie + Folio : " +
    "Serie + Folio + \"C\")";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 0.176F;
            this.txt1.MultiLine = false;
            this.txt1.Name = "txt1";
            this.txt1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt1.Top = 0F;
            this.txt1.Width = 0.983F;
            // 
            // txt2
            // 
            this.txt2.DataField = "=(CargoAbono ==\"A\" || Ocultar)  ? \"\" :Emision";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 1.179F;
            this.txt2.MultiLine = false;
            this.txt2.Name = "txt2";
            this.txt2.OutputFormat = resources.GetString("txt2.OutputFormat");
            this.txt2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 0F;
            this.txt2.Width = 0.573F;
            // 
            // txt3
            // 
            this.txt3.DataField = "=(CargoAbono ==\"A\" || Ocultar)  ? \"\":Vencimiento";
            this.txt3.Height = 0.14F;
            this.txt3.Left = 1.772F;
            this.txt3.MultiLine = false;
            this.txt3.Name = "txt3";
            this.txt3.OutputFormat = resources.GetString("txt3.OutputFormat");
            this.txt3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt3.Text = null;
            this.txt3.Top = 0F;
            this.txt3.Width = 0.6F;
            // 
            // txt4
            // 
            this.txt4.DataField = "FechaMovimiento";
            this.txt4.Height = 0.14F;
            this.txt4.Left = 2.392F;
            this.txt4.MultiLine = false;
            this.txt4.Name = "txt4";
            this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
            this.txt4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt4.Text = null;
            this.txt4.Top = 0F;
            this.txt4.Width = 0.6F;
            // 
            // txt5
            // 
            this.txt5.DataField = "Concepto";
            this.txt5.Height = 0.14F;
            this.txt5.Left = 3.032F;
            this.txt5.Name = "txt5";
            this.txt5.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.txt5.Text = null;
            this.txt5.Top = 0F;
            this.txt5.Width = 2.492F;
            // 
            // txt6
            // 
            this.txt6.DataField = "ImporteMovimiento";
            this.txt6.Height = 0.14F;
            this.txt6.Left = 5.544F;
            this.txt6.MultiLine = false;
            this.txt6.Name = "txt6";
            this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
            this.txt6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt6.Text = null;
            this.txt6.Top = 1.490116E-08F;
            this.txt6.Width = 0.8240006F;
            // 
            // txt7
            // 
            this.txt7.DataField = "Saldo";
            this.txt7.Height = 0.14F;
            this.txt7.Left = 6.386F;
            this.txt7.MultiLine = false;
            this.txt7.Name = "txt7";
            this.txt7.OutputFormat = resources.GetString("txt7.OutputFormat");
            this.txt7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt7.Text = null;
            this.txt7.Top = 0F;
            this.txt7.Width = 0.7820004F;
            // 
            // txt8
            // 
            this.txt8.DataField = "= CargoAbono ==\"C\" ? \"\": (Saldo == 0 ? (DiasDiferencia == 0 ? \"\" : DiasDiferenc" +
    "ia)  :\"\")";
            this.txt8.Height = 0.14F;
            this.txt8.Left = 7.195F;
            this.txt8.MultiLine = false;
            this.txt8.Name = "txt8";
            this.txt8.OutputFormat = resources.GetString("txt8.OutputFormat");
            this.txt8.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt8.Text = null;
            this.txt8.Top = 3.72529E-09F;
            this.txt8.Width = 0.5010004F;
            // 
            // txt9
            // 
            this.txt9.DataField = "= CargoAbono ==\"C\" ? \"\": (DiasTotales == 0 ? \"\" : DiasTotales)";
            this.txt9.Height = 0.14F;
            this.txt9.Left = 7.756001F;
            this.txt9.MultiLine = false;
            this.txt9.Name = "txt9";
            this.txt9.OutputFormat = resources.GetString("txt9.OutputFormat");
            this.txt9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt9.Text = null;
            this.txt9.Top = 3.72529E-09F;
            this.txt9.Width = 0.5010004F;
            // 
            // txt0
            // 
            this.txt0.DataField = "= Atrasado ? \"*\" : \"\"";
            this.txt0.Height = 0.14F;
            this.txt0.Left = 0.049F;
            this.txt0.MultiLine = false;
            this.txt0.Name = "txt0";
            this.txt0.OutputFormat = resources.GetString("txt0.OutputFormat");
            this.txt0.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
    "ecoration: none; white-space: nowrap; ddo-char-set: 1";
            this.txt0.Top = 0F;
            this.txt0.Width = 0.107F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox62,
            this.textBox63,
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox11,
            this.line4,
            this.line6,
            this.line5,
            this.line1,
            this.line2,
            this.line3,
            this.line7,
            this.line8,
            this.textBox10,
            this.textBox8});
            this.groupEtiquetas.Height = 0.3958333F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.CharacterSpacing = 5F;
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 2.449F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
            this.textBox6.Text = "MOVIMIENTO";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.973F;
            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 0.176F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox62.Text = "SerieFolio";
            this.textBox62.Top = 0.235F;
            this.textBox62.Width = 0.983F;
            // 
            // textBox63
            // 
            this.textBox63.CanShrink = true;
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 1.179F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox63.Text = "Emisión";
            this.textBox63.Top = 0.235F;
            this.textBox63.Width = 0.5730001F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 1.772F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Vencto";
            this.textBox1.Top = 0.235F;
            this.textBox1.Width = 0.6F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.032F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Concepto";
            this.textBox3.Top = 0.235F;
            this.textBox3.Width = 2.492F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 5.543999F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Importe";
            this.textBox4.Top = 0.235F;
            this.textBox4.Width = 0.8240006F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.385999F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Saldo";
            this.textBox5.Top = 0.235F;
            this.textBox5.Width = 0.7819999F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.CharacterSpacing = 5F;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.4760002F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
            this.textBox11.Text = "COMPROBANTE";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.973F;
            // 
            // line4
            // 
            this.line4.Height = 0.175F;
            this.line4.Left = 2.449F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.06000003F;
            this.line4.Width = 0.003001213F;
            this.line4.X1 = 2.449F;
            this.line4.X2 = 2.452001F;
            this.line4.Y1 = 0.235F;
            this.line4.Y2 = 0.06000003F;
            // 
            // line6
            // 
            this.line6.Height = 0.1749999F;
            this.line6.Left = 0.4680002F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.06000006F;
            this.line6.Width = 0.003000408F;
            this.line6.X1 = 0.4680002F;
            this.line6.X2 = 0.4710006F;
            this.line6.Y1 = 0.235F;
            this.line6.Y2 = 0.06000006F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 0.4680001F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.06F;
            this.line5.Width = 0.2100001F;
            this.line5.X1 = 0.6780002F;
            this.line5.X2 = 0.4680001F;
            this.line5.Y1 = 0.06F;
            this.line5.Y2 = 0.06F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 2.212F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.06F;
            this.line1.Width = 0.21F;
            this.line1.X1 = 2.422F;
            this.line1.X2 = 2.212F;
            this.line1.Y1 = 0.06F;
            this.line1.Y2 = 0.06F;
            // 
            // line2
            // 
            this.line2.Height = 0.175F;
            this.line2.Left = 4.421999F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.06F;
            this.line2.Width = 0.003000259F;
            this.line2.X1 = 4.421999F;
            this.line2.X2 = 4.424999F;
            this.line2.Y1 = 0.235F;
            this.line2.Y2 = 0.06F;
            // 
            // line3
            // 
            this.line3.Height = 0.1749999F;
            this.line3.Left = 2.481F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.0600001F;
            this.line3.Width = 0.003000021F;
            this.line3.X1 = 2.481F;
            this.line3.X2 = 2.484F;
            this.line3.Y1 = 0.235F;
            this.line3.Y2 = 0.0600001F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 2.491F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.06F;
            this.line7.Width = 0.21F;
            this.line7.X1 = 2.701F;
            this.line7.X2 = 2.491F;
            this.line7.Y1 = 0.06F;
            this.line7.Y2 = 0.06F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 4.224999F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.06F;
            this.line8.Width = 0.21F;
            this.line8.X1 = 4.434999F;
            this.line8.X2 = 4.224999F;
            this.line8.Y1 = 0.06F;
            this.line8.Y2 = 0.06F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.315F;
            this.textBox10.Left = 7.194999F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Días Vencidos";
            this.textBox10.Top = 0.06F;
            this.textBox10.Width = 0.5010004F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.315F;
            this.textBox8.Left = 7.756F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Días Totales";
            this.textBox8.Top = 0.06F;
            this.textBox8.Width = 0.5010004F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 5.923F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Recuperado en pagos:";
            this.textBox2.Top = 0.044F;
            this.textBox2.Width = 1.407001F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtTotalPromedioDias,
            this.txtTotalRecuperado,
            this.textBox15,
            this.textBox16,
            this.textBox18,
            this.txtTotalAtrasadosGeneral,
            this.textBox9,
            this.txtConceptoResumen,
            this.txtImporteConcepto});
            this.groupFooterEtiquetas.Height = 1.14375F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 5.943F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Recuperado en pagos:";
            this.textBox12.Top = 0.04F;
            this.textBox12.Width = 1.407001F;
            // 
            // txtTotalPromedioDias
            // 
            this.txtTotalPromedioDias.Height = 0.14F;
            this.txtTotalPromedioDias.Left = 7.37F;
            this.txtTotalPromedioDias.MultiLine = false;
            this.txtTotalPromedioDias.Name = "txtTotalPromedioDias";
            this.txtTotalPromedioDias.OutputFormat = resources.GetString("txtTotalPromedioDias.OutputFormat");
            this.txtTotalPromedioDias.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtTotalPromedioDias.Text = null;
            this.txtTotalPromedioDias.Top = 0.35F;
            this.txtTotalPromedioDias.Width = 0.9069993F;
            // 
            // txtTotalRecuperado
            // 
            this.txtTotalRecuperado.Height = 0.14F;
            this.txtTotalRecuperado.Left = 7.37F;
            this.txtTotalRecuperado.MultiLine = false;
            this.txtTotalRecuperado.Name = "txtTotalRecuperado";
            this.txtTotalRecuperado.OutputFormat = resources.GetString("txtTotalRecuperado.OutputFormat");
            this.txtTotalRecuperado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtTotalRecuperado.Text = null;
            this.txtTotalRecuperado.Top = 0.04F;
            this.txtTotalRecuperado.Width = 0.9069999F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 5.943F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Días promedio de pago:";
            this.textBox15.Top = 0.35F;
            this.textBox15.Width = 1.407001F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 4.456F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Total General";
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 1.407001F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 4.456F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Comprobantes ATRASADOS";
            this.textBox18.Top = 0.2F;
            this.textBox18.Width = 2.894F;
            // 
            // txtTotalAtrasadosGeneral
            // 
            this.txtTotalAtrasadosGeneral.Height = 0.14F;
            this.txtTotalAtrasadosGeneral.Left = 7.37F;
            this.txtTotalAtrasadosGeneral.MultiLine = false;
            this.txtTotalAtrasadosGeneral.Name = "txtTotalAtrasadosGeneral";
            this.txtTotalAtrasadosGeneral.OutputFormat = resources.GetString("txtTotalAtrasadosGeneral.OutputFormat");
            this.txtTotalAtrasadosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtTotalAtrasadosGeneral.Text = null;
            this.txtTotalAtrasadosGeneral.Top = 0.2F;
            this.txtTotalAtrasadosGeneral.Width = 0.9069993F;
            // 
            // textBox9
            // 
            this.textBox9.CharacterSpacing = 5F;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 4.456F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "Resumen de Conceptos";
            this.textBox9.Top = 0.707F;
            this.textBox9.Width = 3.821F;
            // 
            // txtConceptoResumen
            // 
            this.txtConceptoResumen.CanShrink = true;
            this.txtConceptoResumen.Height = 0.14F;
            this.txtConceptoResumen.Left = 4.456F;
            this.txtConceptoResumen.Name = "txtConceptoResumen";
            this.txtConceptoResumen.OutputFormat = resources.GetString("txtConceptoResumen.OutputFormat");
            this.txtConceptoResumen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
            this.txtConceptoResumen.Text = null;
            this.txtConceptoResumen.Top = 0.965F;
            this.txtConceptoResumen.Width = 2.894F;
            // 
            // txtImporteConcepto
            // 
            this.txtImporteConcepto.CanShrink = true;
            this.txtImporteConcepto.Height = 0.14F;
            this.txtImporteConcepto.Left = 7.37F;
            this.txtImporteConcepto.Name = "txtImporteConcepto";
            this.txtImporteConcepto.OutputFormat = resources.GetString("txtImporteConcepto.OutputFormat");
            this.txtImporteConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
            this.txtImporteConcepto.Text = null;
            this.txtImporteConcepto.Top = 0.965F;
            this.txtImporteConcepto.Width = 0.9069999F;
            // 
            // groupCliente
            // 
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox43,
            this.textBox42});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 0.1666666F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
            // 
            // textBox43
            // 
            this.textBox43.DataField = "ClienteClave";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0.176F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.677F;
            // 
            // textBox42
            // 
            this.textBox42.CanGrow = false;
            this.textBox42.DataField = "NombreCliente";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.873F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; w" +
    "hite-space: nowrap; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 7.384F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtPromedioDias,
            this.line9,
            this.txtSaldoCliente,
            this.txtClaveCliente,
            this.textBox2,
            this.textBox7,
            this.textBox13,
            this.textBox17,
            this.txtTotalAtrasadosCliente,
            this.line10,
            this.textBox19,
            this.textBox20,
            this.txtCargosCliente,
            this.txtAbonosCliente,
            this.line11,
            this.txtTotalSaldoCliente});
            this.groupFooterCliente.Height = 1.177083F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // txtPromedioDias
            // 
            this.txtPromedioDias.Height = 0.14F;
            this.txtPromedioDias.Left = 7.35F;
            this.txtPromedioDias.MultiLine = false;
            this.txtPromedioDias.Name = "txtPromedioDias";
            this.txtPromedioDias.OutputFormat = resources.GetString("txtPromedioDias.OutputFormat");
            this.txtPromedioDias.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtPromedioDias.Text = null;
            this.txtPromedioDias.Top = 0.374F;
            this.txtPromedioDias.Width = 0.9069996F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 7.350001F;
            this.line9.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.024F;
            this.line9.Width = 0.9069991F;
            this.line9.X1 = 8.257F;
            this.line9.X2 = 7.350001F;
            this.line9.Y1 = 0.024F;
            this.line9.Y2 = 0.024F;
            // 
            // txtSaldoCliente
            // 
            this.txtSaldoCliente.Height = 0.14F;
            this.txtSaldoCliente.Left = 7.35F;
            this.txtSaldoCliente.MultiLine = false;
            this.txtSaldoCliente.Name = "txtSaldoCliente";
            this.txtSaldoCliente.OutputFormat = resources.GetString("txtSaldoCliente.OutputFormat");
            this.txtSaldoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtSaldoCliente.Text = null;
            this.txtSaldoCliente.Top = 0.044F;
            this.txtSaldoCliente.Width = 0.9069999F;
            // 
            // txtClaveCliente
            // 
            this.txtClaveCliente.DataField = "ClienteClave";
            this.txtClaveCliente.Height = 0.14F;
            this.txtClaveCliente.Left = 2.838F;
            this.txtClaveCliente.MultiLine = false;
            this.txtClaveCliente.Name = "txtClaveCliente";
            this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
            this.txtClaveCliente.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-alig" +
    "n: center; text-decoration: none; ddo-char-set: 1";
            this.txtClaveCliente.Text = null;
            this.txtClaveCliente.Top = 0.024F;
            this.txtClaveCliente.Width = 0.546F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 5.923F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Días promedio de pago:";
            this.textBox7.Top = 0.374F;
            this.textBox7.Width = 1.407001F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 4.456F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Total Cliente";
            this.textBox13.Top = 0.044F;
            this.textBox13.Width = 1.407001F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 4.456F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = "Comprobantes ATRASADOS";
            this.textBox17.Top = 0.204F;
            this.textBox17.Width = 2.874001F;
            // 
            // txtTotalAtrasadosCliente
            // 
            this.txtTotalAtrasadosCliente.Height = 0.14F;
            this.txtTotalAtrasadosCliente.Left = 7.35F;
            this.txtTotalAtrasadosCliente.MultiLine = false;
            this.txtTotalAtrasadosCliente.Name = "txtTotalAtrasadosCliente";
            this.txtTotalAtrasadosCliente.OutputFormat = resources.GetString("txtTotalAtrasadosCliente.OutputFormat");
            this.txtTotalAtrasadosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtTotalAtrasadosCliente.Text = null;
            this.txtTotalAtrasadosCliente.Top = 0.204F;
            this.txtTotalAtrasadosCliente.Width = 0.9069993F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 7.35F;
            this.line10.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line10.LineWeight = 2F;
            this.line10.Name = "line10";
            this.line10.Top = 0.595F;
            this.line10.Width = 0.9070001F;
            this.line10.X1 = 7.35F;
            this.line10.X2 = 8.257F;
            this.line10.Y1 = 0.595F;
            this.line10.Y2 = 0.595F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 6.498F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Cargos:";
            this.textBox19.Top = 0.6350001F;
            this.textBox19.Width = 0.7720013F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 6.498F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Abonos:";
            this.textBox20.Top = 0.795F;
            this.textBox20.Width = 0.7720014F;
            // 
            // txtCargosCliente
            // 
            this.txtCargosCliente.DataField = "ImporteCargo";
            this.txtCargosCliente.Height = 0.14F;
            this.txtCargosCliente.Left = 7.35F;
            this.txtCargosCliente.MultiLine = false;
            this.txtCargosCliente.Name = "txtCargosCliente";
            this.txtCargosCliente.OutputFormat = resources.GetString("txtCargosCliente.OutputFormat");
            this.txtCargosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtCargosCliente.SummaryGroup = "groupCliente";
            this.txtCargosCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCliente.Text = null;
            this.txtCargosCliente.Top = 0.6350001F;
            this.txtCargosCliente.Width = 0.9069998F;
            // 
            // txtAbonosCliente
            // 
            this.txtAbonosCliente.DataField = "ImporteAbono";
            this.txtAbonosCliente.Height = 0.14F;
            this.txtAbonosCliente.Left = 7.35F;
            this.txtAbonosCliente.MultiLine = false;
            this.txtAbonosCliente.Name = "txtAbonosCliente";
            this.txtAbonosCliente.OutputFormat = resources.GetString("txtAbonosCliente.OutputFormat");
            this.txtAbonosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtAbonosCliente.SummaryGroup = "groupCliente";
            this.txtAbonosCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCliente.Text = null;
            this.txtAbonosCliente.Top = 0.795F;
            this.txtAbonosCliente.Width = 0.9069996F;
            // 
            // line11
            // 
            this.line11.Height = 0F;
            this.line11.Left = 7.35F;
            this.line11.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line11.LineWeight = 2F;
            this.line11.Name = "line11";
            this.line11.Top = 0.9720001F;
            this.line11.Width = 0.9070001F;
            this.line11.X1 = 7.35F;
            this.line11.X2 = 8.257F;
            this.line11.Y1 = 0.9720001F;
            this.line11.Y2 = 0.9720001F;
            // 
            // txtTotalSaldoCliente
            // 
            this.txtTotalSaldoCliente.Height = 0.14F;
            this.txtTotalSaldoCliente.Left = 7.35F;
            this.txtTotalSaldoCliente.MultiLine = false;
            this.txtTotalSaldoCliente.Name = "txtTotalSaldoCliente";
            this.txtTotalSaldoCliente.OutputFormat = resources.GetString("txtTotalSaldoCliente.OutputFormat");
            this.txtTotalSaldoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtTotalSaldoCliente.SummaryGroup = "groupCliente";
            this.txtTotalSaldoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSaldoCliente.Text = null;
            this.txtTotalSaldoCliente.Top = 1.002F;
            this.txtTotalSaldoCliente.Width = 0.9069993F;
            // 
            // rptHistoricoComprobantes
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.3125F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPromedioDias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRecuperado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoResumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromedioDias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
