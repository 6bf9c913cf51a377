/*
 * Lays out the sales report's detail row and company and branch bands, with per-company subtotals.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Detail key fields print blank whenever ClienteNombre is empty.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentas));
			((System.ComponentModel.ISupportInitialize)(this.textBox166)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox168)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox169)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox170)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox171)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox172)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox173)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox174)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox175)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox176)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox177)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox178)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox199)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox200)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox221)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox222)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox223)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox224)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox225)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox226)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox251)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox252)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox253)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox378)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox379)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox147)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox152)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox153)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox154)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox155)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox156)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox157)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox158)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox159)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox160)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox161)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox162)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox197)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox198)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox376)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox377)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox370)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox371)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox254)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox255)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox256)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox257)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox261)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox262)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox263)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox264)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox265)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox266)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox267)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox275)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox258)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox259)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox260)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox268)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox269)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox270)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox271)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox272)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox273)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox274)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox298)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox299)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox300)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox301)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox302)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox303)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox304)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox316)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox380)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox381)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox305)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox306)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox307)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox308)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox282)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox283)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox284)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox285)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox286)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox287)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox288)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox289)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox290)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox291)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox292)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox293)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox294)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox295)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox296)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox297)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox309)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox310)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox382)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox383)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox364)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox365)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox366)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox367)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox346)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox347)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox348)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox349)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox350)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox351)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox352)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox353)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox354)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox355)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox356)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox357)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox358)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox359)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox360)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox361)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox362)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox363)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox386)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox387)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.CanGrow = false;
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
						this.txtIEPS,
						this.txtImpLocal,
						this.txtISRRet,
						this.txtIVARet,
						this.txtVta,
						this.txtNVta,
						this.textBox98,
						this.textBox277,
						this.textBox369});
			this.detail.Height = 0.1458333F;
			this.detail.Name = "detail";
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.DataField = "=ClienteNombre=\"\"?\"\":EmpresaClave";
			this.textBox16.Height = 0.125F;
			this.textBox16.Left = 0F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox16.Text = "123";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.27F;
			// 
			// txtNumeroDocumento
			// 
			this.txtNumeroDocumento.CanShrink = true;
			this.txtNumeroDocumento.DataField = "=ClienteNombre=\"\"?\"\":DocumentoClave";
			this.txtNumeroDocumento.Height = 0.125F;
			this.txtNumeroDocumento.Left = 0.5700001F;
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
			this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.txtNumeroDocumento.Text = "12";
			this.txtNumeroDocumento.Top = 0F;
			this.txtNumeroDocumento.Width = 0.239F;
			// 
			// txtSerieFolioEst
			// 
			this.txtSerieFolioEst.CanShrink = true;
			this.txtSerieFolioEst.DataField = "=Serie + Folio + (Estado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.125F;
			this.txtSerieFolioEst.Left = 0.854F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center;" +
				" ddo-char-set: 0";
			this.txtSerieFolioEst.Text = "12345678900c";
			this.txtSerieFolioEst.Top = 0F;
			this.txtSerieFolioEst.Width = 0.796F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "=ClienteNombre=\"\"?\"\":SucursalClave";
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 0.3F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox17.Text = "123";
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.22F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.DataField = "Fecha";
			this.textBox18.Height = 0.125F;
			this.textBox18.Left = 1.664F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox18.Text = "121220";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.4100002F;
			// 
			// txtClienteClave
			// 
			this.txtClienteClave.CanShrink = true;
			this.txtClienteClave.DataField = "=ClienteNombre=\"\"?\"\":ClienteClave";
			this.txtClienteClave.Height = 0.125F;
			this.txtClienteClave.Left = 2.104F;
			this.txtClienteClave.Name = "txtClienteClave";
			this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
			this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
				"o-char-set: 1";
			this.txtClienteClave.Text = "1234567";
			this.txtClienteClave.Top = 0F;
			this.txtClienteClave.Width = 0.525F;
			// 
			// txtClienteNombre
			// 
			this.txtClienteNombre.CanShrink = true;
			this.txtClienteNombre.DataField = "ClienteNombre";
			this.txtClienteNombre.Height = 0.125F;
			this.txtClienteNombre.Left = 2.649F;
			this.txtClienteNombre.MultiLine = false;
			this.txtClienteNombre.Name = "txtClienteNombre";
			this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vert" +
				"ical-align: top; ddo-char-set: 1";
			this.txtClienteNombre.Text = "12345678901234567";
			this.txtClienteNombre.Top = 0F;
			this.txtClienteNombre.Width = 1.087F;
			// 
			// txtSubtotalEnc
			// 
			this.txtSubtotalEnc.CanShrink = true;
			this.txtSubtotalEnc.DataField = "SubTotal";
			this.txtSubtotalEnc.Height = 0.125F;
			this.txtSubtotalEnc.Left = 4.774F;
			this.txtSubtotalEnc.Name = "txtSubtotalEnc";
			this.txtSubtotalEnc.OutputFormat = resources.GetString("txtSubtotalEnc.OutputFormat");
			this.txtSubtotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
				"o-char-set: 1";
			this.txtSubtotalEnc.Text = null;
			this.txtSubtotalEnc.Top = 0F;
			this.txtSubtotalEnc.Width = 1.02F;
			// 
			// txtTotalEnc
			// 
			this.txtTotalEnc.CanShrink = true;
			this.txtTotalEnc.DataField = "Total";
			this.txtTotalEnc.Height = 0.125F;
			this.txtTotalEnc.Left = 10.11F;
			this.txtTotalEnc.Name = "txtTotalEnc";
			this.txtTotalEnc.OutputFormat = resources.GetString("txtTotalEnc.OutputFormat");
			this.txtTotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				"t-justify: auto; white-space: inherit; ddo-char-set: 1";
			this.txtTotalEnc.Text = "12345678901234";
			this.txtTotalEnc.Top = 0F;
			this.txtTotalEnc.Width = 1.02F;
			// 
			// txtIVA
			// 
			this.txtIVA.DataField = "IVA";
			this.txtIVA.Height = 0.125F;
			this.txtIVA.Left = 6.653001F;
			this.txtIVA.Name = "txtIVA";
			this.txtIVA.OutputFormat = resources.GetString("txtIVA.OutputFormat");
			this.txtIVA.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtIVA.Text = "1234567890123";
			this.txtIVA.Top = 0F;
			this.txtIVA.Width = 0.88F;
			// 
			// txtIEPS
			// 
			this.txtIEPS.DataField = "IEPSTrasladado";
			this.txtIEPS.Height = 0.125F;
			this.txtIEPS.Left = 5.783F;
			this.txtIEPS.Name = "txtIEPS";
			this.txtIEPS.OutputFormat = resources.GetString("txtIEPS.OutputFormat");
			this.txtIEPS.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtIEPS.Text = "123456789012";
			this.txtIEPS.Top = 0F;
			this.txtIEPS.Width = 0.88F;
			// 
			// txtImpLocal
			// 
			this.txtImpLocal.DataField = "ImpuestoLocal";
			this.txtImpLocal.Height = 0.125F;
			this.txtImpLocal.Left = 7.51F;
			this.txtImpLocal.Name = "txtImpLocal";
			this.txtImpLocal.OutputFormat = resources.GetString("txtImpLocal.OutputFormat");
			this.txtImpLocal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtImpLocal.Text = "1234567890123";
			this.txtImpLocal.Top = 0F;
			this.txtImpLocal.Width = 0.88F;
			// 
			// txtISRRet
			// 
			this.txtISRRet.DataField = "ISRRetenidoTot";
			this.txtISRRet.Height = 0.125F;
			this.txtISRRet.Left = 8.379999F;
			this.txtISRRet.Name = "txtISRRet";
			this.txtISRRet.OutputFormat = resources.GetString("txtISRRet.OutputFormat");
			this.txtISRRet.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtISRRet.Text = "1234567890123";
			this.txtISRRet.Top = 0F;
			this.txtISRRet.Width = 0.88F;
			// 
			// txtIVARet
			// 
			this.txtIVARet.DataField = "IVARetenidoTot";
			this.txtIVARet.Height = 0.125F;
			this.txtIVARet.Left = 9.243F;
			this.txtIVARet.Name = "txtIVARet";
			this.txtIVARet.OutputFormat = resources.GetString("txtIVARet.OutputFormat");
			this.txtIVARet.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtIVARet.Text = "1234567890123";
			this.txtIVARet.Top = 0F;
			this.txtIVARet.Width = 0.88F;
			// 
			// txtVta
			// 
			this.txtVta.CanShrink = true;
			this.txtVta.DataField = "CuentaVentaAbreviacion";
			this.txtVta.Height = 0.125F;
			this.txtVta.Left = 11.153F;
			this.txtVta.Name = "txtVta";
			this.txtVta.OutputFormat = resources.GetString("txtVta.OutputFormat");
			this.txtVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-justify: auto; white-space: inherit; ddo-char-set: 1";
			this.txtVta.Text = "Cont";
			this.txtVta.Top = 0F;
			this.txtVta.Width = 0.3F;
			// 
			// txtNVta
			// 
			this.txtNVta.CanShrink = true;
			this.txtNVta.DataField = "CuentaVentaNoVentaAbrev";
			this.txtNVta.Height = 0.125F;
			this.txtNVta.Left = 11.413F;
			this.txtNVta.Name = "txtNVta";
			this.txtNVta.OutputFormat = resources.GetString("txtNVta.OutputFormat");
			this.txtNVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
				"t-justify: auto; white-space: inherit; ddo-char-set: 1";
			this.txtNVta.Text = "AFj0";
			this.txtNVta.Top = 0F;
			this.txtNVta.Width = 0.3F;
			// 
			// textBox98
			// 
			this.textBox98.Height = 0.12F;
			this.textBox98.Left = 11.73F;
			this.textBox98.Name = "textBox98";
			this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
			this.textBox98.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; t" +
				"ext-align: left; ddo-char-set: 1";
			this.textBox98.Text = ".";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.08300035F;
			// 
			// textBox277
			// 
			this.textBox277.CanShrink = true;
			this.textBox277.DataField = "Descuento";
			this.textBox277.Height = 0.125F;
			this.textBox277.Left = 4.455F;
			this.textBox277.Name = "textBox277";
			this.textBox277.OutputFormat = resources.GetString("textBox277.OutputFormat");
			this.textBox277.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; tex" +
				"t-decoration: none; ddo-char-set: 1";
			this.textBox277.Text = "00.00";
			this.textBox277.Top = 0F;
			this.textBox277.Visible = false;
			this.textBox277.Width = 0.3079999F;
			// 
			// textBox369
			// 
			this.textBox369.CanShrink = true;
			this.textBox369.DataField = "= FolioCopia == 0  ?  \"\":(SerieCopia + FolioCopia)";
			this.textBox369.Height = 0.125F;
			this.textBox369.Left = 3.717F;
			this.textBox369.MultiLine = false;
			this.textBox369.Name = "textBox369";
			this.textBox369.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; d" +
				"do-char-set: 1";
			this.textBox369.Text = "1234567890123456789012345678901234";
			this.textBox369.Top = 0F;
			this.textBox369.Width = 0.733F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtHeaderEmpresa,
						this.txtEmpresa});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.16F;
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
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; dd" +
				"o-char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.27F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 0.844F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 7.583F;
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
						this.textBox104,
						this.textBox117,
						this.textBox233,
						this.textBox234,
						this.textBox235,
						this.textBox236,
						this.textBox237,
						this.textBox238,
						this.label36,
						this.label37,
						this.textBox245,
						this.textBox246,
						this.textBox247,
						this.label40,
						this.textBox390,
						this.textBox391});
			this.groupFooterEmpresa.Height = 0.885F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "SubTotal";
			this.textBox7.Height = 0.15F;
			this.textBox7.Left = 4.774F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.textBox7.SummaryGroup = "groupEmpresa";
			this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 1.02F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "IVA";
			this.textBox9.Height = 0.15F;
			this.textBox9.Left = 6.653F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
				"har-set: 1";
			this.textBox9.SummaryGroup = "groupEmpresa";
			this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.88F;
			// 
			// textBox27
			// 
			this.textBox27.DataField = "IEPSTrasladado";
			this.textBox27.Height = 0.15F;
			this.textBox27.Left = 5.784F;
			this.textBox27.Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox27.SummaryGroup = "groupEmpresa";
			this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox27.Text = null;
			this.textBox27.Top = 0F;
			this.textBox27.Width = 0.88F;
			// 
			// textBox28
			// 
			this.textBox28.DataField = "ImpuestoLocal";
			this.textBox28.Height = 0.15F;
			this.textBox28.Left = 7.51F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox28.SummaryGroup = "groupEmpresa";
			this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox28.Text = null;
			this.textBox28.Top = 0F;
			this.textBox28.Width = 0.88F;
			// 
			// textBox29
			// 
			this.textBox29.DataField = "ISRRetenidoTot";
			this.textBox29.Height = 0.15F;
			this.textBox29.Left = 8.379999F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox29.SummaryGroup = "groupEmpresa";
			this.textBox29.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox29.Text = null;
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.88F;
			// 
			// textBox30
			// 
			this.textBox30.DataField = "IVARetenidoTot";
			this.textBox30.Height = 0.15F;
			this.textBox30.Left = 9.243F;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox30.SummaryGroup = "groupEmpresa";
			this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox30.Text = null;
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.88F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "Total";
			this.textBox31.Height = 0.15F;
			this.textBox31.Left = 10.11F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox31.SummaryGroup = "groupEmpresa";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 1.02F;
			// 
			// textBox41
			// 
			this.textBox41.CanShrink = true;
			this.textBox41.DataField = "EmpresaClave";
			this.textBox41.Height = 0.15F;
			this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox41.Text = "123";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.27F;
			// 
			// label1
			// 
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 1.182F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.label1.Text = "Total Empresa.";
			this.label1.Top = -2.328306E-10F;
			this.label1.Width = 1.727F;
			// 
			// label7
			// 
			this.label7.Height = 0.1F;
			this.label7.HyperLink = null;
			this.label7.Left = 0F;
			this.label7.Name = "label7";
			this.label7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
				"; ddo-char-set: 1";
			this.label7.Text = "";
			this.label7.Top = 0.772F;
			this.label7.Width = 10.187F;
			// 
			// txtRegistrosEmp
			// 
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "IdVenta";
			this.txtRegistrosEmp.DistinctField = "IdVenta";
			this.txtRegistrosEmp.Height = 0.15F;
			this.txtRegistrosEmp.Left = 3.737F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.366F;
			// 
			// label11
			// 
			this.label11.Height = 0.15F;
			this.label11.HyperLink = null;
			this.label11.Left = 2.999998F;
			this.label11.Name = "label11";
			this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.label11.Text = "Registros: ";
			this.label11.Top = 0F;
			this.label11.Width = 0.7200021F;
			// 
			// textBox72
			// 
			this.textBox72.DataField = "IVARetenidoPorc";
			this.textBox72.Height = 0.14F;
			this.textBox72.Left = 9.247001F;
			this.textBox72.Name = "textBox72";
			this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
			this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox72.Text = "123.55%";
			this.textBox72.Top = 0.152F;
			this.textBox72.Width = 0.88F;
			// 
			// textBox73
			// 
			this.textBox73.DataField = "ISRRetenidoPorc";
			this.textBox73.Height = 0.14F;
			this.textBox73.Left = 8.379999F;
			this.textBox73.Name = "textBox73";
			this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox73.Text = "123.55%";
			this.textBox73.Top = 0.152F;
			this.textBox73.Width = 0.88F;
			// 
			// textBox74
			// 
			this.textBox74.DataField = "ImpuestoLocalPorc";
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 7.507F;
			this.textBox74.Name = "textBox74";
			this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox74.Text = "123.55%";
			this.textBox74.Top = 0.152F;
			this.textBox74.Width = 0.88F;
			// 
			// textBox75
			// 
			this.textBox75.DataField = "IVAPorc";
			this.textBox75.Height = 0.14F;
			this.textBox75.Left = 6.657004F;
			this.textBox75.Name = "textBox75";
			this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
			this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox75.Text = "123.55%";
			this.textBox75.Top = 0.152F;
			this.textBox75.Width = 0.88F;
			// 
			// textBox76
			// 
			this.textBox76.DataField = "IEPSTrasladadoPorc";
			this.textBox76.Height = 0.14F;
			this.textBox76.Left = 5.783004F;
			this.textBox76.Name = "textBox76";
			this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
			this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox76.Text = "123.55%";
			this.textBox76.Top = 0.152F;
			this.textBox76.Width = 0.88F;
			// 
			// textBox77
			// 
			this.textBox77.CanShrink = true;
			this.textBox77.Height = 0.15F;
			this.textBox77.Left = 0.3F;
			this.textBox77.Name = "textBox77";
			this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox77.Text = null;
			this.textBox77.Top = 0F;
			this.textBox77.Width = 0.22F;
			// 
			// textBox104
			// 
			this.textBox104.DataField = ".";
			this.textBox104.Height = 0.15F;
			this.textBox104.Left = 11.18F;
			this.textBox104.Name = "textBox104";
			this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
			this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; t" +
				"ext-align: left; ddo-char-set: 1";
			this.textBox104.Text = null;
			this.textBox104.Top = 0F;
			this.textBox104.Width = 0.083F;
			// 
			// textBox117
			// 
			this.textBox117.DataField = ".";
			this.textBox117.Height = 0.14F;
			this.textBox117.Left = 11.18F;
			this.textBox117.Name = "textBox117";
			this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
			this.textBox117.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; t" +
				"ext-align: left; ddo-char-set: 1";
			this.textBox117.Text = null;
			this.textBox117.Top = 0.152F;
			this.textBox117.Width = 0.083F;
			// 
			// textBox233
			// 
			this.textBox233.CanShrink = true;
			this.textBox233.DataField = "SubTotalAnticipo";
			this.textBox233.Height = 0.15F;
			this.textBox233.Left = 4.775F;
			this.textBox233.Name = "textBox233";
			this.textBox233.OutputFormat = resources.GetString("textBox233.OutputFormat");
			this.textBox233.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox233.SummaryGroup = "groupEmpresa";
			this.textBox233.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox233.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox233.Text = null;
			this.textBox233.Top = 0.462F;
			this.textBox233.Visible = false;
			this.textBox233.Width = 1.02F;
			// 
			// textBox234
			// 
			this.textBox234.DataField = "IvaAnticipo";
			this.textBox234.Height = 0.15F;
			this.textBox234.Left = 5.784999F;
			this.textBox234.Name = "textBox234";
			this.textBox234.OutputFormat = resources.GetString("textBox234.OutputFormat");
			this.textBox234.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox234.SummaryGroup = "groupEmpresa";
			this.textBox234.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox234.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox234.Text = "123456789012345";
			this.textBox234.Top = 0.462F;
			this.textBox234.Visible = false;
			this.textBox234.Width = 0.88F;
			// 
			// textBox235
			// 
			this.textBox235.CanShrink = true;
			this.textBox235.DataField = "TotalAnticipo";
			this.textBox235.Height = 0.15F;
			this.textBox235.Left = 6.653992F;
			this.textBox235.Name = "textBox235";
			this.textBox235.OutputFormat = resources.GetString("textBox235.OutputFormat");
			this.textBox235.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox235.SummaryGroup = "groupEmpresa";
			this.textBox235.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox235.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox235.Text = null;
			this.textBox235.Top = 0.462F;
			this.textBox235.Visible = false;
			this.textBox235.Width = 1.02F;
			// 
			// textBox236
			// 
			this.textBox236.CanShrink = true;
			this.textBox236.Height = 0.15F;
			this.textBox236.Left = 4.775F;
			this.textBox236.Name = "textBox236";
			this.textBox236.OutputFormat = resources.GetString("textBox236.OutputFormat");
			this.textBox236.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox236.Text = null;
			this.textBox236.Top = 0.614F;
			this.textBox236.Visible = false;
			this.textBox236.Width = 1.02F;
			// 
			// textBox237
			// 
			this.textBox237.CanShrink = true;
			this.textBox237.Height = 0.15F;
			this.textBox237.Left = 5.784999F;
			this.textBox237.Name = "textBox237";
			this.textBox237.OutputFormat = resources.GetString("textBox237.OutputFormat");
			this.textBox237.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox237.Text = null;
			this.textBox237.Top = 0.614F;
			this.textBox237.Visible = false;
			this.textBox237.Width = 0.88F;
			// 
			// textBox238
			// 
			this.textBox238.CanShrink = true;
			this.textBox238.Height = 0.15F;
			this.textBox238.Left = 6.653992F;
			this.textBox238.Name = "textBox238";
			this.textBox238.OutputFormat = resources.GetString("textBox238.OutputFormat");
			this.textBox238.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox238.Text = null;
			this.textBox238.Top = 0.6140001F;
			this.textBox238.Visible = false;
			this.textBox238.Width = 1.02F;
			// 
			// label36
			// 
			this.label36.Height = 0.15F;
			this.label36.HyperLink = null;
			this.label36.Left = 2.990001F;
			this.label36.Name = "label36";
			this.label36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.label36.Text = "Ventas Netas";
			this.label36.Top = 0.614F;
			this.label36.Width = 1.103F;
			// 
			// label37
			// 
			this.label37.Height = 0.15F;
			this.label37.HyperLink = null;
			this.label37.Left = 2.990001F;
			this.label37.Name = "label37";
			this.label37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.label37.Text = "- Anticipos Aplicado";
			this.label37.Top = 0.462F;
			this.label37.Visible = false;
			this.label37.Width = 1.103F;
			// 
			// textBox245
			// 
			this.textBox245.CanShrink = true;
			this.textBox245.DataField = "SubTotalAnticipoFacturado";
			this.textBox245.Height = 0.15F;
			this.textBox245.Left = 4.77F;
			this.textBox245.Name = "textBox245";
			this.textBox245.OutputFormat = resources.GetString("textBox245.OutputFormat");
			this.textBox245.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox245.SummaryGroup = "groupEmpresa";
			this.textBox245.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox245.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox245.Text = null;
			this.textBox245.Top = 0.302F;
			this.textBox245.Visible = false;
			this.textBox245.Width = 1.02F;
			// 
			// textBox246
			// 
			this.textBox246.DataField = "IvaAnticipoFacturado";
			this.textBox246.Height = 0.15F;
			this.textBox246.Left = 5.779997F;
			this.textBox246.Name = "textBox246";
			this.textBox246.OutputFormat = resources.GetString("textBox246.OutputFormat");
			this.textBox246.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox246.SummaryGroup = "groupEmpresa";
			this.textBox246.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox246.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox246.Text = "123456789012345";
			this.textBox246.Top = 0.302F;
			this.textBox246.Visible = false;
			this.textBox246.Width = 0.88F;
			// 
			// textBox247
			// 
			this.textBox247.CanShrink = true;
			this.textBox247.DataField = "TotalAnticipoFacturado";
			this.textBox247.Height = 0.15F;
			this.textBox247.Left = 6.659F;
			this.textBox247.Name = "textBox247";
			this.textBox247.OutputFormat = resources.GetString("textBox247.OutputFormat");
			this.textBox247.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox247.SummaryGroup = "groupEmpresa";
			this.textBox247.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox247.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox247.Text = null;
			this.textBox247.Top = 0.302F;
			this.textBox247.Visible = false;
			this.textBox247.Width = 1.02F;
			// 
			// label40
			// 
			this.label40.Height = 0.15F;
			this.label40.HyperLink = null;
			this.label40.Left = 2.99F;
			this.label40.Name = "label40";
			this.label40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
				"char-set: 1";
			this.label40.Text = " Anticipos Facturado";
			this.label40.Top = 0.302F;
			this.label40.Visible = false;
			this.label40.Width = 1.103F;
			// 
			// textBox390
			// 
			this.textBox390.CanShrink = true;
			this.textBox390.DataField = "TotalCantidadKilos";
			this.textBox390.Height = 0.14F;
			this.textBox390.Left = 3.687F;
			this.textBox390.Name = "textBox390";
			this.textBox390.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
				"-char-set: 1";
			this.textBox390.SummaryGroup = "groupEmpresa";
			this.textBox390.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox390.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox390.Text = null;
			this.textBox390.Top = 0.162F;
			this.textBox390.Width = 0.763F;
			// 
			// textBox391
			// 
			this.textBox391.CanShrink = true;
			this.textBox391.Height = 0.14F;
			this.textBox391.Left = 2.994002F;
			this.textBox391.Name = "textBox391";
			this.textBox391.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; dd" +
				"o-char-set: 0";
			this.textBox391.Text = "Total Kilos:";
			this.textBox391.Top = 0.162F;
			this.textBox391.Width = 0.6479999F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtHeaderSucursal,
						this.txtSucursal,
						this.textBox54,
						this.textBox395,
						this.textBox396,
						this.textBox401});
			this.groupSucursal.DataField = "SucursalClave";
			this.groupSucursal.Height = 0.16F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// txtHeaderSucursal
			// 
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = 0.14F;
			this.txtHeaderSucursal.Left = 0.3F;
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; dd" +
				"o-char-set: 1";
			this.txtHeaderSucursal.Text = null;
			this.txtHeaderSucursal.Top = 0F;
			this.txtHeaderSucursal.Width = 0.22F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "SucursalNombre";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 0.844F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 3.894001F;
			// 
			// textBox54
			// 
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; dd" +
				"o-char-set: 1";
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.27F;
			// 
			// textBox395
			// 
			this.textBox395.CanShrink = true;
			this.textBox395.DataField = "SubTotal";
			this.textBox395.Height = 0.15F;
			this.textBox395.Left = 4.771001F;
			this.textBox395.Name = "textBox395";
			this.textBox395.OutputFormat = resources.GetString("textBox395.OutputFormat");
			this.textBox395.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox395.SummaryGroup = "groupSucursal";
			this.textBox395.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox395.Text = null;
			this.textBox395.Top = 0F;
			this.textBox395.Visible = false;
			this.textBox395.Width = 1.02F;
		}
	}
}
