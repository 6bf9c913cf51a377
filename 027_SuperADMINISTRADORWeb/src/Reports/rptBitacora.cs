/*
 * Lays out an ActiveReports listing of Bitacora records (date, catalog, movement type,
 * description) under a column-title header, nested company, branch and user groups, and a
 * grand-total movement count. The string constructor parses an order value; any value but 1 stops
 * grouping by company and branch and hides those headers when they format. FetchData walks the
 * data source with its own row counter to fill the movement-type cell, which has no DataField.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBitacora.
    /// </summary>
    public class rptBitacora : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Row index advanced once per FetchData call; nothing in this class resets it, so it only
        /// tracks rows for a single run of the report.
        /// </summary>
        private int i = 0;

 
        #region ActiveReports Designer generated code

        public rptBitacora()
        {
            //
            // Required for ActiveReports Designer support
            //
            InitializeComponent();
        }

        public rptBitacora(string extraParams)
        {
            //
            // Required for ActiveReports Designer support
            //
            InitializeComponent();
            // A non-numeric extraParams makes int.Parse throw here, before any grouping is
            // changed.
            orden = int.Parse(extraParams);
            if (orden != 1)
            {
                // An empty DataField stops these groups from breaking on IdEmpresa and IdSucursal.
                groupHeaderEmpresa.DataField = "";
                groupHeaderSucursal.DataField = "";    
            }
           
        }

    


     #region ActiveReports Designer generated code


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                #region ActiveReport Designer-defined objects
                
                #endregion
            }
            base.Dispose(disposing);
        }

        #endregion


        #endregion
        #region Designer Generated Code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBitacora));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoMovimiento = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderUsuario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterUsuario = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoMovimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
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
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.txtTipoMovimiento});
            this.detail.Height = 0.2116667F;
            this.detail.Name = "detail";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Fecha";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 0.02F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.02F;
            this.textBox9.Width = 1.475F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Catalogo";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 1.525F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 1.475F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "Descripcion";
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 4.519F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.02F;
            this.textBox11.Width = 3.367F;
            // 
            // txtTipoMovimiento
            // 
            this.txtTipoMovimiento.Height = 0.17F;
            this.txtTipoMovimiento.Left = 3.055F;
            this.txtTipoMovimiento.Name = "txtTipoMovimiento";
            this.txtTipoMovimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtTipoMovimiento.Text = null;
            this.txtTipoMovimiento.Top = 0.02F;
            this.txtTipoMovimiento.Width = 1.444F;
            
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            
            // 
            // groupHeaderEncabezados
            // 
            this.groupHeaderEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox3,
            this.textBox4,
            this.textBox7});
            this.groupHeaderEncabezados.Height = 0.2190833F;
            this.groupHeaderEncabezados.Name = "groupHeaderEncabezados";
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0.02F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Fecha";
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 1.475F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 1.525F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Catálogo";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 1.475F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 3.055F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Tipo de Movimiento";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 1.444F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 4.519F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Descripción";
            this.textBox7.Top = 0.02F;
            this.textBox7.Width = 3.367001F;
            // 
            // groupFooterEncabezados
            // 
            this.groupFooterEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6});
            this.groupFooterEncabezados.Height = 0.1979166F;
            this.groupFooterEncabezados.Name = "groupFooterEncabezados";
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 0.02F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox5.Text = "No. de movimientos:";
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 1.475F;
            // 
            // textBox6
            // 
            this.textBox6.CountNullValues = true;
            this.textBox6.DataField = "Catalogo";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 1.525F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.625F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.textBox14});
            this.groupHeaderEmpresa.DataField = "IdEmpresa";
            this.groupHeaderEmpresa.Height = 0.20125F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            this.groupHeaderEmpresa.Format += new System.EventHandler(this.groupHeaderEmpresa_Format);
            // 
            // textBox13
            // 
            this.textBox13.DataField = "NombreEmpresa";
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 0.65F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.02F;
            this.textBox13.Width = 7.236001F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 0.02F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox14.Text = "Empresa:";
            this.textBox14.Top = 0.02F;
            this.textBox14.Width = 0.6000001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox15});
            this.groupHeaderSucursal.DataField = "IdSucursal";
            this.groupHeaderSucursal.Height = 0.1875F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            this.groupHeaderSucursal.Format += new System.EventHandler(this.groupHeaderSucursal_Format);
            // 
            // textBox1
            // 
            this.textBox1.DataField = "NombreSucursal";
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.65F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 7.236001F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 0.02F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox15.Text = "Sucursal:";
            this.textBox15.Top = 0.02F;
            this.textBox15.Width = 0.6000001F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Height = 0F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            
            // 
            // groupHeaderUsuario
            // 
            this.groupHeaderUsuario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox16});
            this.groupHeaderUsuario.DataField = "IdUsuario";
            this.groupHeaderUsuario.Height = 0.1979166F;
            this.groupHeaderUsuario.Name = "groupHeaderUsuario";
            // 
            // textBox2
            // 
            this.textBox2.DataField = "NombreUsuario";
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 0.65F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 7.236001F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 0.02F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox16.Text = "Usuario:";
            this.textBox16.Top = 0.02F;
            this.textBox16.Width = 0.6000001F;
            // 
            // groupFooterUsuario
            // 
            this.groupFooterUsuario.Height = 0F;
            this.groupFooterUsuario.Name = "groupFooterUsuario";
            // 
            // rptBitacora
            //             
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.127001F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEncabezados);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderUsuario);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterUsuario);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEncabezados);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                        "ize: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptBitacora_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoMovimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }


        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeaderEncabezados;
        private GroupFooter groupFooterEncabezados;
        private TextBox textBox8;
        private GroupHeader groupHeaderEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupHeaderSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupHeaderUsuario;
        private GroupFooter groupFooterUsuario;
        private TextBox textBox13;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox7;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox txtTipoMovimiento;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private int orden;


        #endregion

        private void rptBitacora_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            
            // The data source must be an IList<Bitacora>; any other type makes this cast throw.
            int totalRows = ((System.Collections.Generic.IList<Bitacora>) ((DataDynamics.ActiveReports.ActiveReport) sender).DataSource).Count;
            // Guards the index: with 3 rows, calls with i = 0, 1, 2 read a row and any later call
            // only increments.
            if (i < totalRows)
            {
                Bitacora currentItem = ((System.Collections.Generic.IList<Bitacora>) ((DataDynamics.ActiveReports.ActiveReport) sender).DataSource)[i];
                // Impresion gets an accented label; every other value prints its enum name.
                if (currentItem.TipoMovimiento == EnumTipoMovimiento.Impresion)
                {
                    txtTipoMovimiento.Text = "Impresión";
                }
                else
                {
                    txtTipoMovimiento.Text = currentItem.TipoMovimiento.ToString();
                }
            }
            i++;
        }

        private void groupHeaderEmpresa_Format(object sender, System.EventArgs e)
        {            
            // With the parameterless constructor orden stays 0, so this header is hidden even
            // though its group still breaks on IdEmpresa.
            if (orden != 1)
            {
                this.groupHeaderEmpresa.Visible = false;
            }
        }

        private void groupHeaderSucursal_Format(object sender, System.EventArgs e)
        {
            if (orden != 1)
            {
                this.groupHeaderSucursal.Visible = false;
            }
        }
    }
}
