/*
 * Lays out a list report of Linea records whose Clave cell is filled by hand in the FetchData
 * handler, while the other detail columns take their values through the DataField bindings set in
 * InitializeComponent. The handler walks the data source with the counter i. On the first row it
 * looks up the level structure once. It then writes each Clave as an indented, zero-padded code,
 * with level-one rows in bold. When the counter reaches the end of the list, it writes the number
 * of rows read into the group footer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports.Web;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptLineas : ActiveReport
    {
        /// <summary>
        /// NHibernate session supplied by the constructor, used only for the single structure
        /// query.
        /// </summary>
        private ISession db;

        /// <summary>
        /// Index of the next row to read; once every row has been read it equals the number of rows
        /// printed.
        /// </summary>
        private int i = 0;


        public rptLineas(ISession db)
        {
            InitializeComponent();
            this.db = db;
        }

        /// <summary>
        /// Flag and cached result so the EstructuraNivel query runs at most once per report
        /// instance.
        /// </summary>
        private bool buscarEstructura = true;
        private EstructuraNivel est;

        private void rptLineas_FetchData(object sender, FetchEventArgs eArgs)
        {
            // DataSource must be an IList<object> holding Linea items, or the casts below fail.
            IList<object> datos = (IList<object>)((ActiveReport)sender).DataSource;

            if (i < datos.Count)
            {
                object detailString = datos[i];

                if (buscarEstructura == true)
                {
                    buscarEstructura = false;
                    IQuery queryEstr = db.CreateQuery("from EstructuraNivel as estr where estr.Tipo = 1");
                    est = queryEstr.UniqueResult<EstructuraNivel>();
                }

                if (((Linea)detailString).NumeroNivel == 1)
                {
                    ((TextBox)detail.Controls["txtClave"]).Font = new Font("Arial", 8, FontStyle.Bold);
                }
                else
                {
                    ((TextBox)detail.Controls["txtClave"]).Font = new Font("Arial", 8, FontStyle.Regular);
                }

                // Indentation is three spaces per level below the first, and the code is padded to
                // that level's digit count, taken from NombresNiveles at index level minus one;
                // for example a numeric Clave 5 on level 2 with 3 digits prints as "   005".
                txtClave.Text = RenderEspacios(((Linea)detailString).NumeroNivel) + ((Linea)detailString).Clave.ToString(RenderCeros(est.NombresNiveles[((Linea)detailString).NumeroNivel - 1].NumeroDigitos));

                i++;
            }
            else
            {
                txtTotalRegistros.Text = i.ToString();
            }
        }

        private string RenderCeros(int nCeros)
        {
            string renderCeros = "";

            for (int c = 0; c < nCeros; c++)
            {
                renderCeros += "0";
            }

            return renderCeros;
        }

        private string RenderEspacios(int nivel)
        {
            string renderEspacios = "";

            nivel = (nivel - 1) * 3;

            for (int c = 0; c < nivel; c++)
            {
                renderEspacios += " ";
            }

            return renderEspacios;
        }

        private void groupHeader1_Format(object sender, EventArgs e)
        {

        }

        #region ActiveReports Designer generated code

        private Detail detail;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private Label label44;
        private TextBox txtTotalRegistros;
        private TextBox txtClave;
        private PageHeader pageHeader1;
        private PageFooter pageFooter1;
        private TextBox textBox1;
        private TextBox textBox3;
        private Label label8;
        private Label label1;
        private Label label3;
        private TextBox txtAlta;
        private TextBox txtCambio;
        private TextBox txtBaja;
        private Label label6;
        private Label label7;
        private Label label9;
        private Label label10;
        private TextBox txtComentario;
        private TextBox textBox6;
        private TextBox textBox2;
        private Label label2;
        private TextBox textBox4;
        private Label label4;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptLineas));
            this.detail = new Detail();
            this.txtClave = new TextBox();
            this.textBox1 = new TextBox();
            this.textBox3 = new TextBox();
            this.txtAlta = new TextBox();
            this.txtCambio = new TextBox();
            this.txtBaja = new TextBox();
            this.txtComentario = new TextBox();
            this.textBox2 = new TextBox();
            this.groupHeader1 = new GroupHeader();
            this.label8 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.textBox6 = new TextBox();
            this.label2 = new Label();
            this.groupFooter1 = new GroupFooter();
            this.label44 = new Label();
            this.txtTotalRegistros = new TextBox();
            this.pageHeader1 = new PageHeader();
            this.pageFooter1 = new PageFooter();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            ((ISupportInitialize)(this.txtClave)).BeginInit();
            ((ISupportInitialize)(this.textBox1)).BeginInit();
            ((ISupportInitialize)(this.textBox3)).BeginInit();
            ((ISupportInitialize)(this.txtAlta)).BeginInit();
            ((ISupportInitialize)(this.txtCambio)).BeginInit();
            ((ISupportInitialize)(this.txtBaja)).BeginInit();
            ((ISupportInitialize)(this.txtComentario)).BeginInit();
            ((ISupportInitialize)(this.textBox2)).BeginInit();
            ((ISupportInitialize)(this.label8)).BeginInit();
            ((ISupportInitialize)(this.label1)).BeginInit();
            ((ISupportInitialize)(this.label3)).BeginInit();
            ((ISupportInitialize)(this.label6)).BeginInit();
            ((ISupportInitialize)(this.label7)).BeginInit();
            ((ISupportInitialize)(this.label9)).BeginInit();
            ((ISupportInitialize)(this.label10)).BeginInit();
            ((ISupportInitialize)(this.textBox6)).BeginInit();
            ((ISupportInitialize)(this.label2)).BeginInit();
            ((ISupportInitialize)(this.label44)).BeginInit();
            ((ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
            ((ISupportInitialize)(this.label4)).BeginInit();
            ((ISupportInitialize)(this.textBox4)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.txtClave,
            this.textBox1,
            this.textBox3,
            this.txtAlta,
            this.txtCambio,
            this.txtBaja,
            this.txtComentario,
            this.textBox2,
            this.textBox4});
            this.detail.Height = 0.147F;
            this.detail.Name = "detail";
            // 
            // txtClave
            // 
            this.txtClave.Height = 0.13F;
            this.txtClave.Left = 0F;
            this.txtClave.Name = "txtClave";
            this.txtClave.Style = "font-family: Arial; font-size: 8pt";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 1.416F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "Nombre";
            this.textBox1.Height = 0.13F;
            this.textBox1.Left = 1.469F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; white-space: nowrap";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.374F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "Descuento.Nombre";
            this.textBox3.Height = 0.13F;
            this.textBox3.Left = 2.863F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.7280004F;
            // 
            // txtAlta
            // 
            this.txtAlta.DataField = "InformacionGenerica.Alta";
            this.txtAlta.Height = 0.13F;
            this.txtAlta.Left = 5.658F;
            this.txtAlta.Name = "txtAlta";
            this.txtAlta.OutputFormat = resources.GetString("txtAlta.OutputFormat");
            this.txtAlta.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtAlta.Text = null;
            this.txtAlta.Top = 0F;
            this.txtAlta.Width = 0.7369996F;
            // 
            // txtCambio
            // 
            this.txtCambio.DataField = "InformacionGenerica.Baja";
            this.txtCambio.Height = 0.13F;
            this.txtCambio.Left = 6.486001F;
            this.txtCambio.Name = "txtCambio";
            this.txtCambio.OutputFormat = resources.GetString("txtCambio.OutputFormat");
            this.txtCambio.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtCambio.Text = null;
            this.txtCambio.Top = 0F;
            this.txtCambio.Width = 0.7369996F;
            // 
            // txtBaja
            // 
            this.txtBaja.DataField = "InformacionGenerica.Cambio";
            this.txtBaja.Height = 0.13F;
            this.txtBaja.Left = 7.287995F;
            this.txtBaja.Name = "txtBaja";
            this.txtBaja.OutputFormat = resources.GetString("txtBaja.OutputFormat");
            this.txtBaja.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtBaja.Text = null;
            this.txtBaja.Top = 0F;
            this.txtBaja.Width = 0.7369996F;
            // 
            // txtComentario
            // 
            this.txtComentario.DataField = "InformacionGenerica.Comentario";
            this.txtComentario.Height = 0.13F;
            this.txtComentario.Left = 8.086983F;
            this.txtComentario.Name = "txtComentario";
            this.txtComentario.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtComentario.Text = null;
            this.txtComentario.Top = 0F;
            this.txtComentario.Width = 1.073F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "ComisionPorcentaje";
            this.textBox2.Height = 0.13F;
            this.textBox2.Left = 3.621F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; text-align: center";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.7280007F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new ARControl[] {
            this.label8,
            this.label1,
            this.label3,
            this.label6,
            this.label7,
            this.label9,
            this.label10,
            this.textBox6,
            this.label2,
            this.label4});
            this.groupHeader1.Height = 0.257F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.Format += new EventHandler(this.groupHeader1_Format);
            // 
            // label8
            // 
            this.label8.Height = 0.147F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label8.Text = "Clave\r\n";
            this.label8.Top = 0.11F;
            this.label8.Width = 1.416F;
            // 
            // label1
            // 
            this.label1.Height = 0.147F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.469F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label1.Text = "Nombre";
            this.label1.Top = 0.11F;
            this.label1.Width = 1.374F;
            // 
            // label3
            // 
            this.label3.Height = 0.147F;
            this.label3.HyperLink = null;
            this.label3.Left = 2.863F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label3.Text = "Descuento";
            this.label3.Top = 0.11F;
            this.label3.Width = 0.7280004F;
            // 
            // label6
            // 
            this.label6.Height = 0.147F;
            this.label6.HyperLink = null;
            this.label6.Left = 5.658F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label6.Text = "Alta";
            this.label6.Top = 0.11F;
            this.label6.Width = 0.7370001F;
            // 
            // label7
            // 
            this.label7.Height = 0.147F;
            this.label7.HyperLink = null;
            this.label7.Left = 6.485983F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label7.Text = "Baja";
            this.label7.Top = 0.11F;
            this.label7.Width = 0.7370006F;
            // 
            // label9
            // 
            this.label9.Height = 0.147F;
            this.label9.HyperLink = null;
            this.label9.Left = 7.287995F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label9.Text = "Cambio";
            this.label9.Top = 0.11F;
            this.label9.Width = 0.7369987F;
            // 
            // label10
            // 
            this.label10.Height = 0.147F;
            this.label10.HyperLink = null;
            this.label10.Left = 8.086983F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label10.Text = "Comentarios";
            this.label10.Top = 0.11F;
            this.label10.Width = 1.073F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.11F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 9.160001F;
            // 
            // label2
            // 
            this.label2.Height = 0.147F;
            this.label2.HyperLink = null;
            this.label2.Left = 3.621F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.label2.Text = "% Comisión";
            this.label2.Top = 0.11F;
            this.label2.Width = 0.7280007F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new ARControl[] {
            this.label44,
            this.txtTotalRegistros});
            this.groupFooter1.Height = 0.2076667F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // label44
            // 
            this.label44.Height = 0.136F;
            this.label44.HyperLink = null;
            this.label44.Left = 0F;
            this.label44.Name = "label44";
            this.label44.Style = "font-family: Arial ; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label44.Text = "No. Líneas:";
            this.label44.Top = 0.03F;
            this.label44.Width = 0.7600001F;
            // 
            // txtTotalRegistros
            // 
            this.txtTotalRegistros.DataField = "Clave";
            this.txtTotalRegistros.Height = 0.136F;
            this.txtTotalRegistros.Left = 0.854F;
            this.txtTotalRegistros.Name = "txtTotalRegistros";
            this.txtTotalRegistros.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtTotalRegistros.Text = null;
            this.txtTotalRegistros.Top = 0.03F;
            this.txtTotalRegistros.Width = 0.739F;
            // 
            // pageHeader1
            // 
            this.pageHeader1.Height = 0F;
            this.pageHeader1.Name = "pageHeader1";
            // 
            // pageFooter1
            // 
            this.pageFooter1.Height = 0F;
            this.pageFooter1.Name = "pageFooter1";
            // 
            // label4
            // 
            this.label4.Height = 0.147F;
            this.label4.HyperLink = null;
            this.label4.Left = 4.389F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.label4.Text = "$ Comisión Tonelada";
            this.label4.Top = 0.11F;
            this.label4.Width = 1.249F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "ComisionPorTonelada";
            this.textBox4.Height = 0.13F;
            this.textBox4.Left = 4.389F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; text-align: center";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.249F;
            // 
            // rptLineas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 13.36441F;
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new FetchEventHandler(this.rptLineas_FetchData);
            this.PageStart += new EventHandler(this.rptLineas_PageStart);
            this.PageEnd += new EventHandler(this.rptLineas_PageEnd);
            ((ISupportInitialize)(this.txtClave)).EndInit();
            ((ISupportInitialize)(this.textBox1)).EndInit();
            ((ISupportInitialize)(this.textBox3)).EndInit();
            ((ISupportInitialize)(this.txtAlta)).EndInit();
            ((ISupportInitialize)(this.txtCambio)).EndInit();
            ((ISupportInitialize)(this.txtBaja)).EndInit();
            ((ISupportInitialize)(this.txtComentario)).EndInit();
            ((ISupportInitialize)(this.textBox2)).EndInit();
            ((ISupportInitialize)(this.label8)).EndInit();
            ((ISupportInitialize)(this.label1)).EndInit();
            ((ISupportInitialize)(this.label3)).EndInit();
            ((ISupportInitialize)(this.label6)).EndInit();
            ((ISupportInitialize)(this.label7)).EndInit();
            ((ISupportInitialize)(this.label9)).EndInit();
            ((ISupportInitialize)(this.label10)).EndInit();
            ((ISupportInitialize)(this.textBox6)).EndInit();
            ((ISupportInitialize)(this.label2)).EndInit();
            ((ISupportInitialize)(this.label44)).EndInit();
            ((ISupportInitialize)(this.txtTotalRegistros)).EndInit();
            ((ISupportInitialize)(this.label4)).EndInit();
            ((ISupportInitialize)(this.textBox4)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private void rptLineas_PageEnd(object sender, EventArgs e)
        {
        }

        private void rptLineas_PageStart(object sender, EventArgs e)
        {
        }

    }
}
