#region

using System.ComponentModel;
using System.Resources;
using DataDynamics.ActiveReports;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptFormaPago
    {
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeader1;
        private TextBox textBox8;
        private GroupFooter groupFooter1;
        private TextBox textBox5;
        private TextBox textBox6;
        private Line line2;
        private TextBox txtClave;
        private TextBox txtNombre;
        private TextBox textBox7;
        private TextBox txtTipo;
        private TextBox lblNumPagos;
        private TextBox txtNumPagos;
        private TextBox txtNumDias;
        private TextBox lblNumDias;
        private int i;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(rptFormaPago));
            pageHeader = new PageHeader();
            detail = new Detail();
            txtClave = new TextBox();
            txtNombre = new TextBox();
            textBox7 = new TextBox();
            txtTipo = new TextBox();
            lblNumPagos = new TextBox();
            txtNumPagos = new TextBox();
            pageFooter = new PageFooter();
            groupHeader1 = new GroupHeader();
            textBox8 = new TextBox();
            groupFooter1 = new GroupFooter();
            textBox5 = new TextBox();
            textBox6 = new TextBox();
            line2 = new Line();
            txtNumDias = new TextBox();
            lblNumDias = new TextBox();
            ((ISupportInitialize) txtClave).BeginInit();
            ((ISupportInitialize) txtNombre).BeginInit();
            ((ISupportInitialize) textBox7).BeginInit();
            ((ISupportInitialize) txtTipo).BeginInit();
            ((ISupportInitialize) lblNumPagos).BeginInit();
            ((ISupportInitialize) txtNumPagos).BeginInit();
            ((ISupportInitialize) textBox8).BeginInit();
            ((ISupportInitialize) textBox5).BeginInit();
            ((ISupportInitialize) textBox6).BeginInit();
            ((ISupportInitialize) txtNumDias).BeginInit();
            ((ISupportInitialize) lblNumDias).BeginInit();
            ((ISupportInitialize) this).BeginInit();
            // 
            // pageHeader
            // 
            pageHeader.Height = 0f;
            pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new ARControl[]
                                         {
                                             txtClave,
                                             txtNombre,
                                             textBox7,
                                             txtTipo,
                                             lblNumPagos,
                                             txtNumPagos,
                                             txtNumDias,
                                             lblNumDias
                                         });
            detail.Height = 0.14f;
            detail.Name = "detail";
            detail.Format += new System.EventHandler(detail_Format);
            // 
            // txtClave
            // 
            txtClave.DataField = "Clave";
            txtClave.Height = 0.13f;
            txtClave.Left = 0f;
            txtClave.Name = "txtClave";
            txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            txtClave.Text = "01";
            txtClave.Top = 0f;
            txtClave.Width = 0.513f;
            // 
            // txtNombre
            // 
            txtNombre.DataField = "Nombre";
            txtNombre.Height = 0.13f;
            txtNombre.Left = 0.513f;
            txtNombre.Name = "txtNombre";
            txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            txtNombre.Text = null;
            txtNombre.Top = 0f;
            txtNombre.Width = 2.89f;
            // 
            // textBox7
            // 
            textBox7.Height = 0.13f;
            textBox7.Left = 3.542f;
            textBox7.Name = "textBox7";
            textBox7.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            textBox7.Text = "Tipo:";
            textBox7.Top = 0f;
            textBox7.Width = 0.3779998f;
            // 
            // txtTipo
            // 
            txtTipo.Height = 0.13f;
            txtTipo.Left = 3.935f;
            txtTipo.Name = "txtTipo";
            txtTipo.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            txtTipo.Text = null;
            txtTipo.Top = 0f;
            txtTipo.Width = 0.682f;
            // 
            // lblNumPagos
            // 
            lblNumPagos.Height = 0.13f;
            lblNumPagos.Left = 4.803f;
            lblNumPagos.Name = "lblNumPagos";
            lblNumPagos.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            lblNumPagos.Text = "Núm. Pagos:";
            lblNumPagos.Top = 1.490116e-08f;
            lblNumPagos.Width = 0.6750003f;
            // 
            // txtNumPagos
            // 
            txtNumPagos.DataField = "NumeroPagos";
            txtNumPagos.Height = 0.13f;
            txtNumPagos.Left = 5.504f;
            txtNumPagos.Name = "txtNumPagos";
            txtNumPagos.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            txtNumPagos.Text = null;
            txtNumPagos.Top = 0f;
            txtNumPagos.Width = 0.353f;
            // 
            // pageFooter
            // 
            pageFooter.Height = 0f;
            pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            groupHeader1.Controls.AddRange(new ARControl[]
                                               {
                                                   textBox8
                                               });
            groupHeader1.Height = 0.14f;
            groupHeader1.Name = "groupHeader1";
            // 
            // textBox8
            // 
            textBox8.Height = 0.13f;
            textBox8.Left = 0.005f;
            textBox8.Name = "textBox8";
            textBox8.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            textBox8.Text = "Condición de Pago";
            textBox8.Top = 0f;
            textBox8.Width = 1.256f;
            // 
            // groupFooter1
            // 
            groupFooter1.Controls.AddRange(new ARControl[]
                                               {
                                                   textBox5,
                                                   textBox6,
                                                   line2
                                               });
            groupFooter1.Height = 0.1979167f;
            groupFooter1.Name = "groupFooter1";
            // 
            // textBox5
            // 
            textBox5.Height = 0.13f;
            textBox5.Left = 0.005f;
            textBox5.Name = "textBox5";
            textBox5.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            textBox5.Text = "No. Condiciones de Pago:";
            textBox5.Top = 0.031f;
            textBox5.Width = 1.471f;
            // 
            // textBox6
            // 
            textBox6.CountNullValues = true;
            textBox6.DataField = "Clave";
            textBox6.Height = 0.13f;
            textBox6.Left = 1.52f;
            textBox6.Name = "textBox6";
            textBox6.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            textBox6.SummaryFunc = SummaryFunc.Count;
            textBox6.SummaryRunning = SummaryRunning.All;
            textBox6.SummaryType = SummaryType.GrandTotal;
            textBox6.Text = "textBox6";
            textBox6.Top = 0.031f;
            textBox6.Width = 0.625f;
            // 
            // line2
            // 
            line2.Height = 0f;
            line2.Left = 0f;
            line2.LineWeight = 1f;
            line2.Name = "line2";
            line2.Top = 0f;
            line2.Width = 8.085f;
            line2.X1 = 0f;
            line2.X2 = 8.085f;
            line2.Y1 = 0f;
            line2.Y2 = 0f;
            // 
            // txtNumDias
            // 
            txtNumDias.DataField = "NumeroDias";
            txtNumDias.Height = 0.13f;
            txtNumDias.Left = 6.628f;
            txtNumDias.Name = "txtNumDias";
            txtNumDias.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            txtNumDias.Text = null;
            txtNumDias.Top = 0f;
            txtNumDias.Width = 0.353f;
            // 
            // lblNumDias
            // 
            lblNumDias.Height = 0.13f;
            lblNumDias.Left = 5.927001f;
            lblNumDias.Name = "lblNumDias";
            lblNumDias.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            lblNumDias.Text = "Núm. Días:";
            lblNumDias.Top = 1.490116e-08f;
            lblNumDias.Width = 0.6750003f;
            // 
            // rptFormaPago
            // 
            MasterReport = false;
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 8.06f;
            Sections.Add(pageHeader);
            Sections.Add(groupHeader1);
            Sections.Add(detail);
            Sections.Add(groupFooter1);
            Sections.Add(pageFooter);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            FetchData += new FetchEventHandler(rptFormaPago_FetchData);
            ((ISupportInitialize) txtClave).EndInit();
            ((ISupportInitialize) txtNombre).EndInit();
            ((ISupportInitialize) textBox7).EndInit();
            ((ISupportInitialize) txtTipo).EndInit();
            ((ISupportInitialize) lblNumPagos).EndInit();
            ((ISupportInitialize) txtNumPagos).EndInit();
            ((ISupportInitialize) textBox8).EndInit();
            ((ISupportInitialize) textBox5).EndInit();
            ((ISupportInitialize) textBox6).EndInit();
            ((ISupportInitialize) txtNumDias).EndInit();
            ((ISupportInitialize) lblNumDias).EndInit();
            ((ISupportInitialize) this).EndInit();
        }
    }
}
