/*
 * Lays out an ActiveReports report that lists offer products with their cost, one detail row per
 * record bound to fields such as ArticuloClave, PoliticaNombre, FechaInicio, Costo and
 * PrecioConDescInc. Rows are nested in three data groups: EmpresaClave, then SucursalClave, then
 * ListaPrecioClave. Each group footer counts Id values for its group, and a final footer counts
 * all rows. A group breaks each time its field value changes, so the data should arrive sorted by
 * those three keys. The constructor builds every section and control through InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Web;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptProductosDeOfertaCosto : DataDynamics.ActiveReports.ActiveReport
	{
        private DataDynamics.ActiveReports.Detail details;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        /// <summary>
        /// Innermost data group, breaking on ListaPrecioClave. Its row count in groupFooter2 resets
        /// for each list.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderLista;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        /// <summary>
        /// Outermost data group, breaking on EmpresaClave. Its count is shown in groupFooter3.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox txtEmpresaClave;
        private DataDynamics.ActiveReports.GroupFooter groupFooter3;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        /// <summary>
        /// Middle data group, breaking on SucursalClave. Its count is shown in groupFooter4.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursalNombre;
        private DataDynamics.ActiveReports.TextBox txtSucursalClave;
        private DataDynamics.ActiveReports.GroupFooter groupFooter4;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;

		public rptProductosDeOfertaCosto()
		{
			// Every section, binding and summary is created here, so this call must finish before
			// the report is run.
			InitializeComponent();
		}

		/// <summary>
		/// Wired to details.Format, which runs once per detail row. The body is empty, so rows
		/// print their bound values unchanged.
		/// </summary>
		private void details_Format(object sender, EventArgs e)
		{
			
		}

		#region ActiveReports Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Headers are added outer to inner and footers inner to outer, so each footer closes its
		/// own group. Subtotal counts reset by header name, so renaming a header means updating
		/// SummaryGroup too. For example, a branch with two lists of 3 and 2 rows shows list counts
		/// of 3 and 2, a branch count of 5, and adds 5 to the grand total.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptProductosDeOfertaCosto));
            this.details = new DataDynamics.ActiveReports.Detail();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLista = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter4 = new DataDynamics.ActiveReports.GroupFooter();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // details
            // 
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox9,
            this.textBox10,
            this.textBox14,
            this.textBox16,
            this.textBox19,
            this.textBox20,
            this.textBox22,
            this.textBox25,
            this.textBox26,
            this.textBox13});
            this.details.Height = 0.16F;
            this.details.Name = "details";
            this.details.Format += new System.EventHandler(this.details_Format);
            // 
            // txtClave
            // 
            this.txtClave.DataField = "ArticuloClave";
            this.txtClave.Height = 0.14F;
            this.txtClave.Left = 1.862645E-09F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.732F;
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "ArticuloNombre";
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 0.742F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 2.932F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "PorcDescInc";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.311F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.3490003F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "PrecioConDescInc";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 8.391001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.002F;
            this.textBox10.Width = 0.7119999F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "FechaInicio";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 6.106F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox14.Top = 0.002F;
            this.textBox14.Width = 0.5920005F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "FechaFin";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 6.708F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.592F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "=ListaActiva=true?\"Si\":\"No\"";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 9.113001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.2519998F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "=DetalleActivo=true?\"Si\":\"No\"";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 9.375F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0.002F;
            this.textBox20.Width = 0.2519997F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "ListasAsignadas";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 9.637F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.8240002F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "PoliticaClave";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 3.674F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.3000001F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "PoliticaNombre";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 4.004F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 2.094F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Artículo";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.7320001F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox2,
            this.textBox3,
            this.textBox11,
            this.textBox12,
            this.textBox15,
            this.textBox17,
            this.textBox18,
            this.textBox21,
            this.textBox23,
            this.textBox24,
            this.textBox1});
            this.groupHeader1.Height = 0.18375F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 7.311F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "%";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.3490003F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 0.742F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Descripcion";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.919F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 8.391001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Precio Desc";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.7119999F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 6.106F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "F.Inicio";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.592F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 6.708F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Fecha Fin";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.592F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 9.113001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox17.Text = "P.A.";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.2519998F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 9.375F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox18.Text = "D.A.";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.2519997F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 9.637F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Lista Asignada";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.8240002F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.17F;
            this.textBox23.Left = 3.674F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Pol.";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.3000001F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.17F;
            this.textBox24.Left = 4.004F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Descripcion";
            this.textBox24.Top = -1.490116E-08F;
            this.textBox24.Width = 2.094F;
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
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 0.017F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox5.Text = "Total Registros:";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 0.9200001F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.02F;
            this.line2.Width = 10.385F;
            this.line2.X1 = 0F;
            this.line2.X2 = 10.385F;
            this.line2.Y1 = 0.02F;
            this.line2.Y2 = 0.02F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Id";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0.9570005F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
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
            this.textBox7});
            this.groupHeaderLista.DataField = "ListaPrecioClave";
            this.groupHeaderLista.Height = 0.1445833F;
            this.groupHeaderLista.Name = "groupHeaderLista";
            // 
            // textBox4
            // 
            this.textBox4.DataField = "ListaPrecioClave";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.732F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "ListaPrecioNombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.742F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 2.932F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox28});
            this.groupFooter2.Height = 0.2F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 7.679F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Costo";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.712F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Costo";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.679F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.712F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.17F;
            this.textBox27.Left = 1.504F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox27.Text = "Total Registros Por Lista de Precio:";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 2.17F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "Id";
            this.textBox28.Height = 0.17F;
            this.textBox28.Left = 3.674F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox28.SummaryGroup = "groupHeaderLista";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.3979999F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaNombre,
            this.txtEmpresaClave});
            this.groupHeaderEmpresa.DataField = "EmpresaClave";
            this.groupHeaderEmpresa.Height = 0.155F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox31,
            this.textBox32});
            this.groupFooter3.Height = 0.2F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursalNombre,
            this.txtSucursalClave});
            this.groupHeaderSucursal.DataField = "SucursalClave";
            this.groupHeaderSucursal.Height = 0.155F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // groupFooter4
            // 
            this.groupFooter4.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30});
            this.groupFooter4.Height = 0.2F;
            this.groupFooter4.Name = "groupFooter4";
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.742F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 6.918F;
            // 
            // txtEmpresaClave
            // 
            this.txtEmpresaClave.DataField = "EmpresaClave";
            this.txtEmpresaClave.Height = 0.14F;
            this.txtEmpresaClave.Left = 0F;
            this.txtEmpresaClave.Name = "txtEmpresaClave";
            this.txtEmpresaClave.OutputFormat = resources.GetString("txtEmpresaClave.OutputFormat");
            this.txtEmpresaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtEmpresaClave.Text = null;
            this.txtEmpresaClave.Top = 0F;
            this.txtEmpresaClave.Width = 0.732F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.14F;
            this.txtSucursalNombre.Left = 0.742F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Width = 6.918F;
            // 
            // txtSucursalClave
            // 
            this.txtSucursalClave.DataField = "SucursalClave";
            this.txtSucursalClave.Height = 0.14F;
            this.txtSucursalClave.Left = 0F;
            this.txtSucursalClave.Name = "txtSucursalClave";
            this.txtSucursalClave.OutputFormat = resources.GetString("txtSucursalClave.OutputFormat");
            this.txtSucursalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtSucursalClave.Text = null;
            this.txtSucursalClave.Top = 0F;
            this.txtSucursalClave.Width = 0.732F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "Id";
            this.textBox29.Height = 0.17F;
            this.textBox29.Left = 3.674001F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox29.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox29.SummaryGroup = "groupHeaderSucursal";
            this.textBox29.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox29.Text = null;
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.3979999F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.17F;
            this.textBox30.Left = 1.504F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox30.Text = "Total Registros Por Sucursal:";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 2.17F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "Id";
            this.textBox31.Height = 0.17F;
            this.textBox31.Left = 3.674001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox31.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox31.SummaryGroup = "groupHeaderEmpresa";
            this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.3979999F;
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.17F;
            this.textBox32.Left = 1.504F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox32.Text = "Total Registros Por Empresa:";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 2.17F;
            // 
            // rptProductosDeOfertaCosto
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.47692F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderLista);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter4);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter1);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-" +
                        "style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
