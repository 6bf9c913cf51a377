/*
 * Builds a printed report of cost changes, with user key and name, new and previous cost, change
 * date and change type on each detail row. Rows are grouped by price list, then by article, with
 * optional line and sub-line groups or a category group between them. The constructor turns those
 * optional groups on or off from the sort expression it receives. Each footer counts rows by their
 * Id field: per line, sub-line, category and list, plus a grand total at the end. The list footer
 * hides itself when its count is one.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Text;
using System.Data.SqlClient;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing.Printing;
using System.Data;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptVerificadorModificacionesCosto : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Detail band with one row per record, bound to UsuarioClave, UsuarioNombre,
        /// FechaModificacion, Costo, CostoAnterior and TipoModificacion.
        /// </summary>
        private DataDynamics.ActiveReports.Detail details;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        /// <summary>
        /// Outermost data group, keyed on ListaClave; textBox9 counts rows within it.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderLista;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        /// <summary>
        /// Running count of Id per list group, read as text by both groupFooter2 handlers.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox12;
        /// <summary>
        /// Category group; it stays hidden and unkeyed unless the constructor picks a category
        /// sort.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCategoria;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox txtTotalCategoria;
        private DataDynamics.ActiveReports.TextBox lblTotalCategoria;
        private DataDynamics.ActiveReports.GroupHeader groupSubLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox lblTotalSubLinea;
        private DataDynamics.ActiveReports.TextBox txtTotalSubLinea;
        /// <summary>
        /// Line group and its nested sub-line group, keyed on LineaClave and LineaImpresion only
        /// when a line sort is chosen.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox txtTotalLinea;
        private DataDynamics.ActiveReports.TextBox lblTotalLinea;
        /// <summary>
        /// Innermost group, keyed on ArticuloClave, so each article's changes print under one
        /// header.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;

        /// <summary>
        /// extraParams must not be null; only the text before the first '|' is read, or the whole
        /// string if it has no '|'.
        /// </summary>
        public rptVerificadorModificacionesCosto(string extraParams)
        {
            
            // Has to run first, because it creates the group sections that the checks below
            // change.
            InitializeComponent();
            // For example, "lp.Clave asc, a.idLinea asc, a.Nombre asc|…" turns on line grouping.
            // The two sets of sort strings share no member, so at most one of the two group sets
            // is turned on.
            if (extraParams.Split('|')[0] == "lp.Clave asc, a.idLinea asc, a.Clave asc" || extraParams.Split('|')[0] == "lp.Clave asc, a.idLinea asc, a.Nombre asc")
            {
                this.groupLinea.Visible = true;
                this.groupLinea.DataField = "LineaClave";
                this.groupSubLinea.Visible = true;
                this.groupSubLinea.DataField = "LineaImpresion";
                this.groupFooterLinea.Visible = true;
                this.groupFooterSubLinea.Visible = true;                
            }
            else
            {
                // Clearing DataField as well as hiding the section keeps a hidden group from
                // breaking rows into groups.
                this.groupLinea.Visible = false;
                this.groupLinea.DataField = "";
                this.groupSubLinea.Visible = false;
                this.groupSubLinea.DataField = "";
                this.groupFooterLinea.Visible = false;
                this.groupFooterSubLinea.Visible = false;
            }

            // For example, "lp.Clave asc, ca.Clave asc, a.Clave asc" shows the category group. Any
            // other text hides it, so a sort by line never shows the category totals.
            if (extraParams.Split('|')[0] == "lp.Clave asc, ca.Clave asc, a.Clave asc" || extraParams.Split('|')[0] == "lp.Clave asc, ca.Clave asc, a.Nombre asc")
            {
                this.groupCategoria.Visible = true;
                this.groupCategoria.DataField = "CategoriaClave";
                this.groupFooterCategoria.Visible = true;
            }
            else
            {
                this.groupCategoria.Visible = false;
                this.groupCategoria.DataField = "";
                this.groupFooterCategoria.Visible = false;
            }
        }

        /// <summary>
        /// Empty handler on FetchData, so rows pass from the data source unchanged.
        /// </summary>
        private void rptMonedas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {

        }

        private void details_Format(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Hides the "Total Lista" footer when its list has exactly one row. decimal.Parse throws
        /// if textBox9's formatted text is not a number.
        /// </summary>
        private void groupFooter2_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox9.Text) == 1)
            {
                this.groupFooter2.Visible = false;
            }
            else
            {
                this.groupFooter2.Visible = true;
            }
        }


        /// <summary>
        /// Runs the same one-row check again after the footer prints.
        /// </summary>
        private void groupFooter2_AfterPrint(object sender, EventArgs e)
        {

            if (decimal.Parse(this.textBox9.Text) == 1)
            {
                this.groupFooter2.Visible = false;
            }
            else
            {
                this.groupFooter2.Visible = true;
            }
        }


        /// <summary>
        /// Nothing of this class's own is released; only the base report is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// Creates every control, binds data fields and summaries, and adds sections in order from
        /// outer headers to inner headers, then detail, then footers from inner to outer.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorModificacionesCosto));
            this.details = new DataDynamics.ActiveReports.Detail();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLista = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.groupCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // details
            // 
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox14,
            this.textBox13,
            this.textBox24,
            this.textBox26});
            this.details.Height = 0.16F;
            this.details.Name = "details";
            this.details.Format += new System.EventHandler(this.details_Format);
            // 
            // txtClave
            // 
            this.txtClave.DataField = "UsuarioClave";
            this.txtClave.Height = 0.14F;
            this.txtClave.Left = 1.272F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.9100002F;
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "UsuarioNombre";
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 2.232F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 2.282F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "CostoAnterior";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 6.041009F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.899F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Costo";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 5.199009F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.822F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "FechaModificacion";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 4.54401F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.6020002F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "TipoModificacion";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 6.960009F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 1.107F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 1.272F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Artículo";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.9100001F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox12,
            this.textBox23,
            this.textBox25,
            this.textBox11});
            this.groupHeader1.Height = 0.19F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 5.199F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Costo";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.8220001F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 6.041F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Costo Anterior";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.8989998F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 2.232F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Descripcion";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.282001F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 0.9720001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox12.Text = "C.L.";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.24F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.17F;
            this.textBox23.Left = 4.544F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Fecha";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.6019998F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.17F;
            this.textBox25.Left = 6.960001F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox25.Text = "Tipo Modificación";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 1.107F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.line2,
            this.textBox6});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox5.Text = "Total Registros:";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 0.992F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.02F;
            this.line2.Width = 8.085F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.085F;
            this.line2.Y1 = 0.02F;
            this.line2.Y2 = 0.02F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Id";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 1.012F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0.04F;
            this.textBox6.Width = 0.3979999F;
            // 
            // groupHeaderLista
            // 
            this.groupHeaderLista.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox7,
            this.textBox30});
            this.groupHeaderLista.DataField = "ListaClave";
            this.groupHeaderLista.Height = 0.14F;
            this.groupHeaderLista.Name = "groupHeaderLista";
            // 
            // textBox4
            // 
            this.textBox4.DataField = "ListaClave";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.9720001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.24F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "ListaNombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 1.272F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 5.015F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.BeforePrint += new System.EventHandler(this.groupFooter2_BeforePrint);
            this.groupFooter2.AfterPrint += new System.EventHandler(this.groupFooter2_AfterPrint);
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.line1});
            this.groupFooter2.Height = 0.28125F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Id";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 1.012F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox9.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox9.SummaryGroup = "groupHeaderLista";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.3979999F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox10.Text = "Total Lista:";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.992F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 8.085F;
            this.line1.X1 = 0F;
            this.line1.X2 = 8.085F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            // 
            // groupCategoria
            // 
            this.groupCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox27,
            this.textBox32});
            this.groupCategoria.Height = 0.15F;
            this.groupCategoria.Name = "groupCategoria";
            this.groupCategoria.Visible = false;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.13F;
            this.textBox29.Left = 0.26F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox29.Text = "Categoria:";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.992F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "CategoriaClave";
            this.textBox27.Height = 0.13F;
            this.textBox27.Left = 1.272F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox27.Text = "5120";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.9100003F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.DataField = "CategoriaNombre";
            this.textBox32.Height = 0.13F;
            this.textBox32.Left = 2.232F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 5.835001F;
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCategoria,
            this.lblTotalCategoria});
            this.groupFooterCategoria.Height = 0.25F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.Visible = false;
            // 
            // txtTotalCategoria
            // 
            this.txtTotalCategoria.CanShrink = true;
            this.txtTotalCategoria.DataField = "Id";
            this.txtTotalCategoria.Height = 0.14F;
            this.txtTotalCategoria.Left = 1.012F;
            this.txtTotalCategoria.Name = "txtTotalCategoria";
            this.txtTotalCategoria.OutputFormat = resources.GetString("txtTotalCategoria.OutputFormat");
            this.txtTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalCategoria.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalCategoria.SummaryGroup = "groupCategoria";
            this.txtTotalCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCategoria.Text = "1";
            this.txtTotalCategoria.Top = 0F;
            this.txtTotalCategoria.Width = 0.3979999F;
            // 
            // lblTotalCategoria
            // 
            this.lblTotalCategoria.CanShrink = true;
            this.lblTotalCategoria.Height = 0.14F;
            this.lblTotalCategoria.Left = 0F;
            this.lblTotalCategoria.Name = "lblTotalCategoria";
            this.lblTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.lblTotalCategoria.Text = "Total Categoria:";
            this.lblTotalCategoria.Top = 0F;
            this.lblTotalCategoria.Width = 0.992F;
            // 
            // groupSubLinea
            // 
            this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox16,
            this.textBox28});
            this.groupSubLinea.Height = 0.15F;
            this.groupSubLinea.Name = "groupSubLinea";
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "LineaImpresionNombre";
            this.textBox15.Height = 0.13F;
            this.textBox15.Left = 2.232F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 5.835001F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = "LineaImpresion";
            this.textBox16.Height = 0.13F;
            this.textBox16.Left = 1.272F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox16.Text = "5120";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.9100003F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.13F;
            this.textBox28.Left = 0.26F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox28.Text = "SubLinea:";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.992F;
            // 
            // groupFooterSubLinea
            // 
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSubLinea,
            this.txtTotalSubLinea});
            this.groupFooterSubLinea.Height = 0.25F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            // 
            // lblTotalSubLinea
            // 
            this.lblTotalSubLinea.CanShrink = true;
            this.lblTotalSubLinea.Height = 0.14F;
            this.lblTotalSubLinea.Left = 0F;
            this.lblTotalSubLinea.Name = "lblTotalSubLinea";
            this.lblTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.lblTotalSubLinea.Text = "Total SubLinea:";
            this.lblTotalSubLinea.Top = 9.313222E-10F;
            this.lblTotalSubLinea.Width = 0.992F;
            // 
            // txtTotalSubLinea
            // 
            this.txtTotalSubLinea.CanShrink = true;
            this.txtTotalSubLinea.DataField = "Id";
            this.txtTotalSubLinea.Height = 0.14F;
            this.txtTotalSubLinea.Left = 1.012F;
            this.txtTotalSubLinea.Name = "txtTotalSubLinea";
            this.txtTotalSubLinea.OutputFormat = resources.GetString("txtTotalSubLinea.OutputFormat");
            this.txtTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalSubLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalSubLinea.SummaryGroup = "groupSubLinea";
            this.txtTotalSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSubLinea.Text = null;
            this.txtTotalSubLinea.Top = 0F;
            this.txtTotalSubLinea.Width = 0.3979999F;
            // 
            // groupLinea
            // 
            this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.textBox18,
            this.textBox20});
            this.groupLinea.Height = 0.15F;
            this.groupLinea.Name = "groupLinea";
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "LineaNombre";
            this.textBox17.Height = 0.13F;
            this.textBox17.Left = 2.232F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 5.835001F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.DataField = "LineaClave";
            this.textBox18.Height = 0.13F;
            this.textBox18.Left = 1.272F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox18.Text = "5120";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.9100003F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.13F;
            this.textBox20.Left = 0.26F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox20.Text = "Linea:";
            this.textBox20.Top = 3.72529E-09F;
            this.textBox20.Width = 0.992F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalLinea,
            this.lblTotalLinea});
            this.groupFooterLinea.Height = 0.25F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            // 
            // txtTotalLinea
            // 
            this.txtTotalLinea.CanShrink = true;
            this.txtTotalLinea.DataField = "Id";
            this.txtTotalLinea.Height = 0.14F;
            this.txtTotalLinea.Left = 1.012F;
            this.txtTotalLinea.Name = "txtTotalLinea";
            this.txtTotalLinea.OutputFormat = resources.GetString("txtTotalLinea.OutputFormat");
            this.txtTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalLinea.SummaryGroup = "groupLinea";
            this.txtTotalLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalLinea.Text = null;
            this.txtTotalLinea.Top = 0F;
            this.txtTotalLinea.Width = 0.3979999F;
            // 
            // lblTotalLinea
            // 
            this.lblTotalLinea.CanShrink = true;
            this.lblTotalLinea.Height = 0.14F;
            this.lblTotalLinea.Left = 0F;
            this.lblTotalLinea.Name = "lblTotalLinea";
            this.lblTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.lblTotalLinea.Text = "Total Linea:";
            this.lblTotalLinea.Top = 9.313229E-10F;
            this.lblTotalLinea.Width = 0.992F;
            // 
            // groupHeaderArticulo
            // 
            this.groupHeaderArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.textBox21,
            this.textBox22,
            this.textBox31});
            this.groupHeaderArticulo.DataField = "ArticuloClave";
            this.groupHeaderArticulo.Height = 0.15625F;
            this.groupHeaderArticulo.Name = "groupHeaderArticulo";
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.DataField = "ArticuloClave";
            this.textBox19.Height = 0.13F;
            this.textBox19.Left = 1.272F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox19.Text = "5120";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.9100001F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "ArticuloNombre";
            this.textBox21.Height = 0.13F;
            this.textBox21.Left = 2.232F;
            this.textBox21.MultiLine = false;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 5.835001F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "ListaClave";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 0.9720001F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.24F;
            // 
            // groupFooterArticulo
            // 
            this.groupFooterArticulo.Height = 0.1354167F;
            this.groupFooterArticulo.Name = "groupFooterArticulo";
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Proveedor";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.91F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "ProveedorClave";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 0F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.91F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "ProveedorClave";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 0F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.91F;
            // 
            // rptVerificadorModificacionesCosto
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.476667F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeaderLista);
            this.Sections.Add(this.groupLinea);
            this.Sections.Add(this.groupSubLinea);
            this.Sections.Add(this.groupCategoria);
            this.Sections.Add(this.groupHeaderArticulo);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooterArticulo);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
                        "alic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMonedas_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
