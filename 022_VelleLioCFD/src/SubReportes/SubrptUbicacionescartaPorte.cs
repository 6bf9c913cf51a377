/*
 * Lays out a subreport that prints one row per CartaPorteUbicacion from the report's DataSource,
 * with column labels drawn once in the group header. Each detail text box is filled through its
 * DataField binding. detail_Format reads the same list by position to set the height of the
 * current row. Rows that have a Domicilio get a taller detail section, so there is room for the
 * second line holding the domicilio.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.CFD.Core.Complementos.CartaPorte;
using log4net;

#endregion

namespace VelleLio.CFD.SubReportes
{
	public class SubrptUbicacionescartaPorte : ActiveReport
	{
		#region MetodosEventoSecciones
		
		#endregion 

		#region MetodosSubReporte

		#endregion
		
		#region Eventos
		#endregion
		
		#region Propiedades
		#endregion

		#region MetodoEventosReporte
		#endregion

        #region Activereports Designer generated code
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox txt_rfcremdest;
        private TextBox txt_idubicacion;
        private TextBox txt_tipoubicacion;
        private TextBox txt_distanciarecorrida;
        private TextBox txtresfiscal;
        private TextBox txt_numregidtrib;
        private TextBox txt_nombreremdest;
        private TextBox txt_fechahorallegada;
        private Shape Shape8;
        private Label Label43;
        private Label Label41;
        private Label Label38;
        private Label Label42;
        private Label Label37;
        private Label Label40;
        private Label Label39;
        private Label Label34;
        private Label label1;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label2;
        private TextBox textBox3;
        private Label label3;
        private TextBox textBox4;
        private Label label4;
        private TextBox textBox5;
        private Label label5;
        /// <summary>
        /// Position in DataSource of the row being formatted; detail_Format advances it once per
        /// call, so it assumes one call per record, in list order.
        /// </summary>
        private int i;
        private int totalRegistros;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubrptUbicacionescartaPorte));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txt_rfcremdest = new DataDynamics.ActiveReports.TextBox();
            this.txt_idubicacion = new DataDynamics.ActiveReports.TextBox();
            this.txt_tipoubicacion = new DataDynamics.ActiveReports.TextBox();
            this.txt_distanciarecorrida = new DataDynamics.ActiveReports.TextBox();
            this.txtresfiscal = new DataDynamics.ActiveReports.TextBox();
            this.txt_numregidtrib = new DataDynamics.ActiveReports.TextBox();
            this.txt_nombreremdest = new DataDynamics.ActiveReports.TextBox();
            this.txt_fechahorallegada = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.Shape8 = new DataDynamics.ActiveReports.Shape();
            this.Label43 = new DataDynamics.ActiveReports.Label();
            this.Label41 = new DataDynamics.ActiveReports.Label();
            this.Label38 = new DataDynamics.ActiveReports.Label();
            this.Label42 = new DataDynamics.ActiveReports.Label();
            this.Label37 = new DataDynamics.ActiveReports.Label();
            this.Label40 = new DataDynamics.ActiveReports.Label();
            this.Label39 = new DataDynamics.ActiveReports.Label();
            this.Label34 = new DataDynamics.ActiveReports.Label();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.label5 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txt_rfcremdest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_idubicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_tipoubicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_distanciarecorrida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtresfiscal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_numregidtrib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_nombreremdest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_fechahorallegada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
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
            this.txt_rfcremdest,
            this.txt_idubicacion,
            this.txt_tipoubicacion,
            this.txt_distanciarecorrida,
            this.txtresfiscal,
            this.txt_numregidtrib,
            this.txt_nombreremdest,
            this.txt_fechahorallegada,
            this.label1,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5});
            this.detail.Height = 0.09358341F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txt_rfcremdest
            // 
            this.txt_rfcremdest.DataField = "RFCRemitenteDestinatario";
            this.txt_rfcremdest.Height = 0.1F;
            this.txt_rfcremdest.Left = 0.9670001F;
            this.txt_rfcremdest.Name = "txt_rfcremdest";
            this.txt_rfcremdest.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.txt_rfcremdest.Text = null;
            this.txt_rfcremdest.Top = 0F;
            this.txt_rfcremdest.Width = 0.5510001F;
            // 
            // txt_idubicacion
            // 
            this.txt_idubicacion.DataField = "IDUbicacion";
            this.txt_idubicacion.Height = 0.1F;
            this.txt_idubicacion.Left = 0.526F;
            this.txt_idubicacion.Name = "txt_idubicacion";
            this.txt_idubicacion.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.txt_idubicacion.Text = null;
            this.txt_idubicacion.Top = 0F;
            this.txt_idubicacion.Width = 0.4309999F;
            // 
            // txt_tipoubicacion
            // 
            this.txt_tipoubicacion.DataField = "TipoUbicacion";
            this.txt_tipoubicacion.Height = 0.1F;
            this.txt_tipoubicacion.Left = 0.01000012F;
            this.txt_tipoubicacion.Name = "txt_tipoubicacion";
            this.txt_tipoubicacion.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.txt_tipoubicacion.Text = null;
            this.txt_tipoubicacion.Top = 2.04891E-08F;
            this.txt_tipoubicacion.Width = 0.4960001F;
            // 
            // txt_distanciarecorrida
            // 
            this.txt_distanciarecorrida.DataField = "DistanciaRecorrida";
            this.txt_distanciarecorrida.Height = 0.1F;
            this.txt_distanciarecorrida.Left = 7.015F;
            this.txt_distanciarecorrida.Name = "txt_distanciarecorrida";
            this.txt_distanciarecorrida.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: right; te" +
                "xt-decoration: none; vertical-align: top";
            this.txt_distanciarecorrida.Text = null;
            this.txt_distanciarecorrida.Top = 2.04891E-08F;
            this.txt_distanciarecorrida.Width = 0.4680002F;
            // 
            // txtresfiscal
            // 
            this.txtresfiscal.DataField = "ResidenciaFiscal";
            this.txtresfiscal.Height = 0.1F;
            this.txtresfiscal.Left = 3.486F;
            this.txtresfiscal.Name = "txtresfiscal";
            this.txtresfiscal.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.txtresfiscal.Text = null;
            this.txtresfiscal.Top = 0F;
            this.txtresfiscal.Width = 0.4429997F;
            // 
            // txt_numregidtrib
            // 
            this.txt_numregidtrib.DataField = "NumRegIdTrib";
            this.txt_numregidtrib.Height = 0.1F;
            this.txt_numregidtrib.Left = 2.496F;
            this.txt_numregidtrib.Name = "txt_numregidtrib";
            this.txt_numregidtrib.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.txt_numregidtrib.Text = null;
            this.txt_numregidtrib.Top = 0F;
            this.txt_numregidtrib.Width = 0.9800001F;
            // 
            // txt_nombreremdest
            // 
            this.txt_nombreremdest.DataField = "NombreRemitenteDestinatario";
            this.txt_nombreremdest.Height = 0.1F;
            this.txt_nombreremdest.Left = 1.538F;
            this.txt_nombreremdest.Name = "txt_nombreremdest";
            this.txt_nombreremdest.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.txt_nombreremdest.Text = null;
            this.txt_nombreremdest.Top = 0F;
            this.txt_nombreremdest.Width = 0.938F;
            // 
            // txt_fechahorallegada
            // 
            this.txt_fechahorallegada.DataField = "FechaHoraSalidaLlegada";
            this.txt_fechahorallegada.Height = 0.1F;
            this.txt_fechahorallegada.Left = 3.949F;
            this.txt_fechahorallegada.Name = "txt_fechahorallegada";
            this.txt_fechahorallegada.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.txt_fechahorallegada.Text = null;
            this.txt_fechahorallegada.Top = 0F;
            this.txt_fechahorallegada.Width = 0.8440003F;
            // 
            // label1
            // 
            this.label1.Height = 0.09000001F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.927F;
            this.label1.Name = "label1";
            this.label1.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": right; text-decoration: none; ddo-char-set: 1";
            this.label1.Text = "Domicilio:";
            this.label1.Top = 0.125F;
            this.label1.Width = 0.5910001F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "Domicilio.Reporte";
            this.textBox1.Height = 0.09000001F;
            this.textBox1.Left = 1.538F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: left; text" +
                "-decoration: none; vertical-align: top";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.125F;
            this.textBox1.Width = 5.78F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.Shape8,
            this.Label43,
            this.Label41,
            this.Label38,
            this.Label42,
            this.Label37,
            this.Label40,
            this.Label39,
            this.Label34,
            this.label2,
            this.label3,
            this.label4,
            this.label5});
            this.groupHeader1.Height = 0.1876667F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // Shape8
            // 
            this.Shape8.BackColor = System.Drawing.Color.Gainsboro;
            this.Shape8.Height = 0.17F;
            this.Shape8.Left = 0F;
            this.Shape8.Name = "Shape8";
            this.Shape8.RoundingRadius = 9.999999F;
            this.Shape8.Top = 0F;
            this.Shape8.Width = 7.73F;
            // 
            // Label43
            // 
            this.Label43.Height = 0.12F;
            this.Label43.HyperLink = null;
            this.Label43.Left = 7.015F;
            this.Label43.Name = "Label43";
            this.Label43.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label43.Text = "Distancia";
            this.Label43.Top = 0.02F;
            this.Label43.Width = 0.4680002F;
            // 
            // Label41
            // 
            this.Label41.Height = 0.12F;
            this.Label41.HyperLink = null;
            this.Label41.Left = 0.01F;
            this.Label41.Name = "Label41";
            this.Label41.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label41.Text = "TipoUbicacion";
            this.Label41.Top = 0.02F;
            this.Label41.Width = 0.4960002F;
            // 
            // Label38
            // 
            this.Label38.Height = 0.12F;
            this.Label38.HyperLink = null;
            this.Label38.Left = 0.5259999F;
            this.Label38.Name = "Label38";
            this.Label38.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label38.Text = "IDUbicacion";
            this.Label38.Top = 0.01999998F;
            this.Label38.Width = 0.4310002F;
            // 
            // Label42
            // 
            this.Label42.Height = 0.12F;
            this.Label42.HyperLink = null;
            this.Label42.Left = 3.949F;
            this.Label42.Name = "Label42";
            this.Label42.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label42.Text = "FechaHora";
            this.Label42.Top = 0.01999998F;
            this.Label42.Width = 0.8440003F;
            // 
            // Label37
            // 
            this.Label37.Height = 0.12F;
            this.Label37.HyperLink = null;
            this.Label37.Left = 2.496F;
            this.Label37.Name = "Label37";
            this.Label37.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label37.Text = "NumRegIdTrib";
            this.Label37.Top = 0.01999998F;
            this.Label37.Width = 0.9800001F;
            // 
            // Label40
            // 
            this.Label40.Height = 0.12F;
            this.Label40.HyperLink = null;
            this.Label40.Left = 3.486F;
            this.Label40.Name = "Label40";
            this.Label40.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label40.Text = "Res Fiscal";
            this.Label40.Top = 0.01999998F;
            this.Label40.Width = 0.4430004F;
            // 
            // Label39
            // 
            this.Label39.Height = 0.12F;
            this.Label39.HyperLink = null;
            this.Label39.Left = 1.538F;
            this.Label39.Name = "Label39";
            this.Label39.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label39.Text = "Nombre Rem/Dest";
            this.Label39.Top = 0.01999998F;
            this.Label39.Width = 0.938F;
            // 
            // Label34
            // 
            this.Label34.Height = 0.12F;
            this.Label34.HyperLink = null;
            this.Label34.Left = 0.9670001F;
            this.Label34.Name = "Label34";
            this.Label34.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.Label34.Text = "RFC Rem/Dest";
            this.Label34.Top = 0.01999998F;
            this.Label34.Width = 0.5510001F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // label2
            // 
            this.label2.Height = 0.12F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.813F;
            this.label2.Name = "label2";
            this.label2.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.label2.Text = "Núm Est";
            this.label2.Top = 0.02F;
            this.label2.Width = 0.4680002F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "NumEstacion";
            this.textBox2.Height = 0.1F;
            this.textBox2.Left = 4.813F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.textBox2.Text = null;
            this.textBox2.Top = 2.235174E-08F;
            this.textBox2.Width = 0.4680002F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "NombreEstacion";
            this.textBox3.Height = 0.1F;
            this.textBox3.Left = 5.301F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.4680002F;
            // 
            // label3
            // 
            this.label3.Height = 0.12F;
            this.label3.HyperLink = null;
            this.label3.Left = 5.301F;
            this.label3.Name = "label3";
            this.label3.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.label3.Text = "Nombre Est";
            this.label3.Top = 0.01999998F;
            this.label3.Width = 0.4680002F;
            // 
            // label4
            // 
            this.label4.Height = 0.12F;
            this.label4.HyperLink = null;
            this.label4.Left = 5.789001F;
            this.label4.Name = "label4";
            this.label4.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.label4.Text = "NavegacionTrafico";
            this.label4.Top = 0.02F;
            this.label4.Width = 0.7179997F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "NavegacionTrafico";
            this.textBox4.Height = 0.1F;
            this.textBox4.Left = 5.789001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.textBox4.Text = null;
            this.textBox4.Top = 2.235174E-08F;
            this.textBox4.Width = 0.7179997F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "TipoEstacion";
            this.textBox5.Height = 0.1F;
            this.textBox5.Left = 6.527F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Cambria; font-size: 5pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; vertical-align: top";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.4680002F;
            // 
            // label5
            // 
            this.label5.Height = 0.12F;
            this.label5.HyperLink = null;
            this.label5.Left = 6.527F;
            this.label5.Name = "label5";
            this.label5.Style = "color: Black; font-family: Cambria; font-size: 5pt; font-weight: bold; text-align" +
                ": center; text-decoration: underline; ddo-char-set: 1";
            this.label5.Text = "Tipo Est";
            this.label5.Top = 0.01999998F;
            this.label5.Width = 0.4680002F;
            // 
            // SubrptUbicacionescartaPorte
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.726F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size" +
                        ": 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.SubrptUbicacionescartaPorte_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txt_rfcremdest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_idubicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_tipoubicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_distanciarecorrida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtresfiscal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_numregidtrib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_nombreremdest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_fechahorallegada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

        #endregion

        #region Constructor

        public SubrptUbicacionescartaPorte()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion
        private void SubrptUbicacionescartaPorte_FetchData(object sender, FetchEventArgs eArgs)
        {
        }
        #region Metodos
        #endregion

        private void detail_Format(object sender, EventArgs e)
        {
                        // DataSource must implement IList<CartaPorteUbicacion>, or this cast
                        // throws InvalidCastException; the count is read again on every row.
                        totalRegistros = ((IList<CartaPorteUbicacion>)DataSource).Count;
            // Once i reaches the count, further calls leave the height as it was.
            if (i < totalRegistros)
            {
                var Combustible = ((IList<CartaPorteUbicacion>)DataSource)[i];

                if (Combustible.Domicilio != null)
                {
                    // The domicilio line sits at Top 0.125 with height 0.09, ending at 0.215, so
                    // 0.260 leaves space below it.
                    detail.Height = 0.260F;
                }
                else
                {
                    // With no domicilio, the row shrinks to the single line of fields.
                    detail.Height = 0.0830F;
                }

                i = i + 1;
            }
        }
    }
}
