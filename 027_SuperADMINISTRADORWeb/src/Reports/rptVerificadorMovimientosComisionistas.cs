/*
 * Lays out the company, branch, account and agent group bands, whose footers show per-group record
 * counts and sale and commission subtotals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;


namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorMovimientosComisionistas : DataDynamics.ActiveReports.ActiveReport {

	    /// <summary>
	    /// Each footer summary resets when the group named in its SummaryGroup changes, so a
	    /// subtotal covers only that group's rows.
	    /// </summary>
	    private void InitializeComponentPart2()
	    {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorMovimientosComisionistas));
		    // 
		    // groupFooterEmpresa
		    // 
            #region
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox40,
            this.txtTotalEmpresa,
            this.txtTotalEmpresaR,
            this.textBox43,
            this.txtTotalEmpresaST,
            this.txtTotalEmpresaC,
            this.textBox74,
            this.textBox85,
            this.textBox89,
            this.textBox91});
            this.groupFooterEmpresa.Height = 0.1562499F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox40
            // 
            this.textBox40.Height = 0.098F;
            this.textBox40.Left = 0F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; d" +
                "do-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0.089F;
            this.textBox40.Width = 7.994F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.CanGrow = false;
            this.txtTotalEmpresa.CanShrink = true;
            this.txtTotalEmpresa.Height = 0.098F;
            this.txtTotalEmpresa.Left = 1.106F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalEmpresa.Text = "Total {EmpresaNombre}";
            this.txtTotalEmpresa.Top = 0F;
            this.txtTotalEmpresa.Width = 2.094F;
            // 
            // txtTotalEmpresaR
            // 
            this.txtTotalEmpresaR.DataField = "ComisionistaClave";
            this.txtTotalEmpresaR.Height = 0.098F;
            this.txtTotalEmpresaR.Left = 3.9F;
            this.txtTotalEmpresaR.Name = "txtTotalEmpresaR";
            this.txtTotalEmpresaR.OutputFormat = resources.GetString("txtTotalEmpresaR.OutputFormat");
            this.txtTotalEmpresaR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; " +
                "ddo-char-set: 1";
            this.txtTotalEmpresaR.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalEmpresaR.SummaryGroup = "groupEmpresa";
            this.txtTotalEmpresaR.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmpresaR.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpresaR.Text = null;
            this.txtTotalEmpresaR.Top = 0F;
            this.txtTotalEmpresaR.Width = 0.5999999F;
            // 
            // textBox43
            // 
            this.textBox43.Height = 0.098F;
            this.textBox43.Left = 3.2F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox43.Text = "Registros:";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.7F;
            // 
            // txtTotalEmpresaST
            // 
            this.txtTotalEmpresaST.DataField = "ImporteVenta";
            this.txtTotalEmpresaST.Height = 0.098F;
            this.txtTotalEmpresaST.Left = 5.2F;
            this.txtTotalEmpresaST.MultiLine = false;
            this.txtTotalEmpresaST.Name = "txtTotalEmpresaST";
            this.txtTotalEmpresaST.OutputFormat = resources.GetString("txtTotalEmpresaST.OutputFormat");
            this.txtTotalEmpresaST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalEmpresaST.SummaryGroup = "groupEmpresa";
            this.txtTotalEmpresaST.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmpresaST.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpresaST.Text = null;
            this.txtTotalEmpresaST.Top = 0F;
            this.txtTotalEmpresaST.Width = 1.1F;
            // 
            // txtTotalEmpresaC
            // 
            this.txtTotalEmpresaC.DataField = "ImporteComision";
            this.txtTotalEmpresaC.Height = 0.098F;
            this.txtTotalEmpresaC.Left = 6.3F;
            this.txtTotalEmpresaC.MultiLine = false;
            this.txtTotalEmpresaC.Name = "txtTotalEmpresaC";
            this.txtTotalEmpresaC.OutputFormat = resources.GetString("txtTotalEmpresaC.OutputFormat");
            this.txtTotalEmpresaC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalEmpresaC.SummaryGroup = "groupEmpresa";
            this.txtTotalEmpresaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmpresaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpresaC.Text = null;
            this.txtTotalEmpresaC.Top = 0F;
            this.txtTotalEmpresaC.Width = 1.1F;
            // 
            // textBox74
            // 
            this.textBox74.DataField = "EmpresaClave";
            this.textBox74.Height = 0.098F;
            this.textBox74.Left = 0F;
            this.textBox74.MultiLine = false;
            this.textBox74.Name = "textBox74";
            this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
            this.textBox74.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox74.Text = null;
            this.textBox74.Top = 0F;
            this.textBox74.Width = 0.198F;
            // 
            // textBox85
            // 
            this.textBox85.CanShrink = true;
            this.textBox85.Height = 0.098F;
            this.textBox85.Left = 0.198F;
            this.textBox85.Name = "textBox85";
            this.textBox85.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox85.Text = "          ";
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.902F;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.098F;
            this.textBox89.Left = 4.5F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox89.Text = "          ";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.7000007F;
            // 
            // textBox91
            // 
            this.textBox91.CanShrink = true;
            this.textBox91.Height = 0.098F;
            this.textBox91.Left = 7.41F;
            this.textBox91.Name = "textBox91";
            this.textBox91.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox91.Text = "          ";
            this.textBox91.Top = 0F;
            this.textBox91.Width = 0.5840005F;
            #endregion

		    // 
		    // groupSucursal
		    // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox29,
                this.txtHeaderSucursal,
                this.txtSucursal});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.08333331F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.098F;
            this.textBox29.Left = 0F;
            this.textBox29.MultiLine = false;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox29.Text = "Sucursal:";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.698F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.098F;
            this.txtHeaderSucursal.Left = 0.698F;
            this.txtHeaderSucursal.MultiLine = false;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Courier New; font-size: 6pt; text-align: right; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.398F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.098F;
            this.txtSucursal.Left = 1.096F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 6.898F;
            
		    // 
		    // groupFooterSucursal
		    // 
            #region
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.txtTotalSucursal,
            this.txtTotalSucursalR,
            this.textBox41,
            this.txtTotalSucursalST,
            this.txtTotalSucursalC,
            this.textBox71,
            this.textBox73,
            this.textBox83,
            this.textBox92,
            this.textBox94});
            this.groupFooterSucursal.Height = 0.1563333F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // textBox38
            // 
            this.textBox38.Height = 0.098F;
            this.textBox38.Left = 0F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; " +
                "ddo-char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0.09F;
            this.textBox38.Width = 7.994F;
            // 
            // txtTotalSucursal
            // 
            this.txtTotalSucursal.CanGrow = false;
            this.txtTotalSucursal.CanShrink = true;
            this.txtTotalSucursal.Height = 0.098F;
            this.txtTotalSucursal.Left = 1.096F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalSucursal.Text = "Total {SucursalNombre}";
            this.txtTotalSucursal.Top = 0F;
            this.txtTotalSucursal.Width = 2.104F;
            // 
            // txtTotalSucursalR
            // 
            this.txtTotalSucursalR.DataField = "ComisionistaClave";
            this.txtTotalSucursalR.Height = 0.098F;
            this.txtTotalSucursalR.Left = 3.9F;
            this.txtTotalSucursalR.Name = "txtTotalSucursalR";
            this.txtTotalSucursalR.OutputFormat = resources.GetString("txtTotalSucursalR.OutputFormat");
            this.txtTotalSucursalR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; " +
                "ddo-char-set: 1";
            this.txtTotalSucursalR.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalSucursalR.SummaryGroup = "groupSucursal";
            this.txtTotalSucursalR.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSucursalR.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucursalR.Text = null;
            this.txtTotalSucursalR.Top = 0F;
            this.txtTotalSucursalR.Width = 0.5999999F;
            // 
            // textBox41
            // 
            this.textBox41.Height = 0.098F;
            this.textBox41.Left = 3.2F;
            this.textBox41.MultiLine = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox41.Text = "Registros:";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.7F;
            // 
            // txtTotalSucursalST
            // 
            this.txtTotalSucursalST.DataField = "ImporteVenta";
            this.txtTotalSucursalST.Height = 0.098F;
            this.txtTotalSucursalST.Left = 5.2F;
            this.txtTotalSucursalST.MultiLine = false;
            this.txtTotalSucursalST.Name = "txtTotalSucursalST";
            this.txtTotalSucursalST.OutputFormat = resources.GetString("txtTotalSucursalST.OutputFormat");
            this.txtTotalSucursalST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalSucursalST.SummaryGroup = "groupSucursal";
            this.txtTotalSucursalST.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSucursalST.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucursalST.Text = null;
            this.txtTotalSucursalST.Top = 0F;
            this.txtTotalSucursalST.Width = 1.1F;
            // 
            // txtTotalSucursalC
            // 
            this.txtTotalSucursalC.DataField = "ImporteComision";
            this.txtTotalSucursalC.Height = 0.098F;
            this.txtTotalSucursalC.Left = 6.3F;
            this.txtTotalSucursalC.MultiLine = false;
            this.txtTotalSucursalC.Name = "txtTotalSucursalC";
            this.txtTotalSucursalC.OutputFormat = resources.GetString("txtTotalSucursalC.OutputFormat");
            this.txtTotalSucursalC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalSucursalC.SummaryGroup = "groupSucursal";
            this.txtTotalSucursalC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSucursalC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucursalC.Text = null;
            this.txtTotalSucursalC.Top = 0F;
            this.txtTotalSucursalC.Width = 1.1F;
            // 
            // textBox71
            // 
            this.textBox71.DataField = "EmpresaClave";
            this.textBox71.Height = 0.098F;
            this.textBox71.Left = 0F;
            this.textBox71.MultiLine = false;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox71.Text = null;
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.198F;
            // 
            // textBox73
            // 
            this.textBox73.DataField = "SucursalClave";
            this.textBox73.Height = 0.098F;
            this.textBox73.Left = 0.198F;
            this.textBox73.MultiLine = false;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox73.Text = null;
            this.textBox73.Top = 0F;
            this.textBox73.Width = 0.2F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.Height = 0.098F;
            this.textBox83.Left = 0.398F;
            this.textBox83.Name = "textBox83";
            this.textBox83.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox83.Text = "          ";
            this.textBox83.Top = 0.002000004F;
            this.textBox83.Width = 0.6960001F;
            // 
            // textBox92
            // 
            this.textBox92.CanShrink = true;
            this.textBox92.Height = 0.098F;
            this.textBox92.Left = 4.5F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox92.Text = "          ";
            this.textBox92.Top = 0F;
            this.textBox92.Width = 0.7000007F;
            // 
            // textBox94
            // 
            this.textBox94.CanShrink = true;
            this.textBox94.Height = 0.098F;
            this.textBox94.Left = 7.41F;
            this.textBox94.Name = "textBox94";
            this.textBox94.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox94.Text = "          ";
            this.textBox94.Top = 0F;
            this.textBox94.Width = 0.5840005F;             
            #endregion 
            
            // 
		    // groupCuenta
		    // 
            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox30,
                this.txtHeaderCuenta,
                this.txtCuenta});
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0.07291666F;
            this.groupCuenta.Name = "groupCuenta";
            this.groupCuenta.Format += new System.EventHandler(this.groupCuenta_Format);
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.098F;
            this.textBox30.Left = 0F;
            this.textBox30.MultiLine = false;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox30.Text = "Cuenta:";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.698F;
            // 
            // txtHeaderCuenta
            // 
            this.txtHeaderCuenta.DataField = "CuentaClave";
            this.txtHeaderCuenta.Height = 0.098F;
            this.txtHeaderCuenta.Left = 0.698F;
            this.txtHeaderCuenta.MultiLine = false;
            this.txtHeaderCuenta.Name = "txtHeaderCuenta";
            this.txtHeaderCuenta.OutputFormat = resources.GetString("txtHeaderCuenta.OutputFormat");
            this.txtHeaderCuenta.Style = "font-family: Courier New; font-size: 6pt; text-align: right; ddo-char-set: 1";
            this.txtHeaderCuenta.Text = null;
            this.txtHeaderCuenta.Top = 0F;
            this.txtHeaderCuenta.Width = 0.398F;
            // 
            // txtCuenta
            // 
            this.txtCuenta.DataField = "CuentaNombre";
            this.txtCuenta.Height = 0.098F;
            this.txtCuenta.Left = 1.096F;
            this.txtCuenta.Name = "txtCuenta";
            this.txtCuenta.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.txtCuenta.Text = null;
            this.txtCuenta.Top = 0F;
            this.txtCuenta.Width = 6.898F;

		    // 
		    // groupFooterCuenta
		    // 
            #region
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.txtTotalCuenta,
            this.txtTotalCuentaR,
            this.textBox39,
            this.txtTotalCuentaST,
            this.txtTotalCuentaC,
            this.textBox17,
            this.textBox23,
            this.textBox70,
            this.textBox82,
            this.textBox95,
            this.textBox97});
            this.groupFooterCuenta.Height = 0.1649167F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.098F;
            this.textBox18.Left = 0F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; " +
                "ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0.098F;
            this.textBox18.Width = 7.994F;
            // 
            // txtTotalCuenta
            // 
            this.txtTotalCuenta.CanGrow = false;
            this.txtTotalCuenta.CanShrink = true;
            this.txtTotalCuenta.Height = 0.098F;
            this.txtTotalCuenta.Left = 1.106F;
            this.txtTotalCuenta.Name = "txtTotalCuenta";
            this.txtTotalCuenta.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalCuenta.Text = "Total {CuentaNombre}";
            this.txtTotalCuenta.Top = 0F;
            this.txtTotalCuenta.Width = 2.094F;
            // 
            // txtTotalCuentaR
            // 
            this.txtTotalCuentaR.DataField = "ComisionistaClave";
            this.txtTotalCuentaR.Height = 0.098F;
            this.txtTotalCuentaR.Left = 3.9F;
            this.txtTotalCuentaR.Name = "txtTotalCuentaR";
            this.txtTotalCuentaR.OutputFormat = resources.GetString("txtTotalCuentaR.OutputFormat");
            this.txtTotalCuentaR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; " +
                "ddo-char-set: 1";
            this.txtTotalCuentaR.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalCuentaR.SummaryGroup = "groupCuenta";
            this.txtTotalCuentaR.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCuentaR.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCuentaR.Text = null;
            this.txtTotalCuentaR.Top = 0F;
            this.txtTotalCuentaR.Width = 0.5999999F;
            // 
            // textBox39
            // 
            this.textBox39.Height = 0.098F;
            this.textBox39.Left = 3.2F;
            this.textBox39.MultiLine = false;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox39.Text = "Registros:";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.7F;
            // 
            // txtTotalCuentaST
            // 
            this.txtTotalCuentaST.DataField = "ImporteVenta";
            this.txtTotalCuentaST.Height = 0.098F;
            this.txtTotalCuentaST.Left = 5.2F;
            this.txtTotalCuentaST.MultiLine = false;
            this.txtTotalCuentaST.Name = "txtTotalCuentaST";
            this.txtTotalCuentaST.OutputFormat = resources.GetString("txtTotalCuentaST.OutputFormat");
            this.txtTotalCuentaST.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalCuentaST.SummaryGroup = "groupCuenta";
            this.txtTotalCuentaST.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCuentaST.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCuentaST.Text = null;
            this.txtTotalCuentaST.Top = 0F;
            this.txtTotalCuentaST.Width = 1.1F;
            // 
            // txtTotalCuentaC
            // 
            this.txtTotalCuentaC.DataField = "ImporteComision";
            this.txtTotalCuentaC.Height = 0.098F;
            this.txtTotalCuentaC.Left = 6.3F;
            this.txtTotalCuentaC.MultiLine = false;
            this.txtTotalCuentaC.Name = "txtTotalCuentaC";
            this.txtTotalCuentaC.OutputFormat = resources.GetString("txtTotalCuentaC.OutputFormat");
            this.txtTotalCuentaC.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; ddo-char-set: 1";
            this.txtTotalCuentaC.SummaryGroup = "groupCuenta";
            this.txtTotalCuentaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCuentaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCuentaC.Text = null;
            this.txtTotalCuentaC.Top = 0F;
            this.txtTotalCuentaC.Width = 1.1F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "EmpresaClave";
            this.textBox17.Height = 0.098F;
            this.textBox17.Left = 0F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.198F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "SucursalClave";
            this.textBox23.Height = 0.098F;
            this.textBox23.Left = 0.198F;
            this.textBox23.MultiLine = false;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.2F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "CuentaClave";
            this.textBox70.Height = 0.098F;
            this.textBox70.Left = 0.398F;
            this.textBox70.MultiLine = false;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox70.Text = null;
            this.textBox70.Top = 0F;
            this.textBox70.Width = 0.302F;
            // 
            // textBox82
            // 
            this.textBox82.CanShrink = true;
            this.textBox82.Height = 0.098F;
            this.textBox82.Left = 0.698F;
            this.textBox82.Name = "textBox82";
            this.textBox82.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox82.Text = "          ";
            this.textBox82.Top = 0F;
            this.textBox82.Width = 0.402F;
            // 
            // textBox95
            // 
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.098F;
            this.textBox95.Left = 4.5F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox95.Text = "          ";
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.7000007F;
            // 
            // textBox97
            // 
            this.textBox97.CanShrink = true;
            this.textBox97.Height = 0.098F;
            this.textBox97.Left = 7.41F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.textBox97.Text = "          ";
            this.textBox97.Top = 0F;
            this.textBox97.Width = 0.5840005F;
            #endregion
            // 
            // groupHeader2
            // 
            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox51,
            this.textBox48,
            this.textBox49,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox58,
            this.textBox59,
            this.textBox60,
            this.textBox61,
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.textBox67,
            this.textBox68,
            this.textBox115,
            this.textBox35,
            this.textBox116,
            this.textBox118,
            this.textBox119,
            this.textBox120,
            this.textBox121,
            this.textBox122,
            this.textBox124,
            this.textBox132,
            this.textBox50,
            this.textBox129});
            this.groupHeader2.Height = 0.2083333F;
            this.groupHeader2.Name = "groupHeader2";
            // 
            // textBox51
            // 
            this.textBox51.Height = 0.098F;
            this.textBox51.Left = 7.440001F;
            this.textBox51.MultiLine = false;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
                " text-decoration: underline; ddo-char-set: 1";
            this.textBox51.Text = "T.Comisión";
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.58F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.098F;
            this.textBox48.Left = 7.440001F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; text-decoration: underline; ddo-char-set: 1";
            this.textBox48.Text = "%Comi";
            this.textBox48.Top = 0.1F;
            this.textBox48.Width = 0.58F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.098F;
            this.textBox49.Left = 6.4F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; text-decoration: underline; ddo-char-set: 1";
            this.textBox49.Text = "Comisión";
            this.textBox49.Top = 0.1F;
            this.textBox49.Width = 1.006F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.098F;
            this.textBox55.Left = 6.4F;
            this.textBox55.MultiLine = false;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; text-decoration: underline; ddo-char-set: 1";
            this.textBox55.Text = "Línea";
            this.textBox55.Top = 0F;
            this.textBox55.Width = 1.006F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.098F;
            this.textBox56.Left = 5.34F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox56.Text = "Nombre";
            this.textBox56.Top = 0F;
            this.textBox56.Width = 1.027001F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.098F;
            this.textBox57.Left = 4.62F;
            this.textBox57.MultiLine = false;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox57.Text = "Comisionista";
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.7F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.098F;
            this.textBox58.Left = 3.99F;
            this.textBox58.MultiLine = false;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox58.Text = "DoctoAfecta";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.6000001F;
            // 
            // textBox59
            // 
            this.textBox59.Height = 0.098F;
            this.textBox59.Left = 3.36F;
            this.textBox59.MultiLine = false;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox59.Text = "Documento";
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.6000001F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.098F;
            this.textBox60.Left = 3.15F;
            this.textBox60.MultiLine = false;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox60.Text = "Con";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.2F;
            // 
            // textBox61
            // 
            this.textBox61.Height = 0.098F;
            this.textBox61.Left = 2.62F;
            this.textBox61.MultiLine = false;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox61.Text = "Fecha";
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.5F;
            // 
            // textBox62
            // 
            this.textBox62.Height = 0.098F;
            this.textBox62.Left = 2.21F;
            this.textBox62.MultiLine = false;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox62.Text = "Póliza";
            this.textBox62.Top = 0F;
            this.textBox62.Width = 0.4F;
            // 
            // textBox63
            // 
            this.textBox63.Height = 0.098F;
            this.textBox63.Left = 1.19F;
            this.textBox63.MultiLine = false;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox63.Text = "Nombre";
            this.textBox63.Top = 0F;
            this.textBox63.Width = 1F;
            // 
            // textBox64
            // 
            this.textBox64.Height = 0.098F;
            this.textBox64.Left = 0.77F;
            this.textBox64.MultiLine = false;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox64.Text = "Cliente";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.396F;
            // 
            // textBox65
            // 
            this.textBox65.Height = 0.098F;
            this.textBox65.Left = 0.438F;
            this.textBox65.MultiLine = false;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox65.Text = "Cta";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.3F;
            // 
            // textBox66
            // 
            this.textBox66.Height = 0.098F;
            this.textBox66.Left = 0F;
            this.textBox66.MultiLine = false;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 0";
            this.textBox66.Text = "Emp";
            this.textBox66.Top = 0F;
            this.textBox66.Width = 0.198F;
            // 
            // textBox67
            // 
            this.textBox67.Height = 0.098F;
            this.textBox67.Left = 0.218F;
            this.textBox67.MultiLine = false;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-decoration: " +
                "underline; ddo-char-set: 1";
            this.textBox67.Text = "Suc";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.2F;
            // 
            // textBox68
            // 
            this.textBox68.CanShrink = true;
            this.textBox68.Height = 0.098F;
            this.textBox68.Left = 0F;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox68.Text = "          ";
            this.textBox68.Top = 0.098F;
            this.textBox68.Width = 0.198F;
            // 
            // textBox115
            // 
            this.textBox115.Height = 0.098F;
            this.textBox115.Left = 5.34F;
            this.textBox115.MultiLine = false;
            this.textBox115.Name = "textBox115";
            this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
            this.textBox115.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: right" +
                "; text-decoration: underline; ddo-char-set: 1";
            this.textBox115.Text = "Importe Venta";
            this.textBox115.Top = 0.1F;
            this.textBox115.Width = 1.027001F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.Height = 0.098F;
            this.textBox35.Left = 0.218F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox35.Text = "          ";
            this.textBox35.Top = 0.1F;
            this.textBox35.Width = 0.1979999F;
            // 
            // textBox116
            // 
            this.textBox116.CanShrink = true;
            this.textBox116.Height = 0.098F;
            this.textBox116.Left = 1.19F;
            this.textBox116.Name = "textBox116";
            this.textBox116.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox116.Text = "          ";
            this.textBox116.Top = 0.1F;
            this.textBox116.Width = 1F;
            // 
            // textBox118
            // 
            this.textBox118.CanShrink = true;
            this.textBox118.Height = 0.098F;
            this.textBox118.Left = 0.77F;
            this.textBox118.Name = "textBox118";
            this.textBox118.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox118.Text = "          ";
            this.textBox118.Top = 0.1F;
            this.textBox118.Width = 0.396F;
            // 
            // textBox119
            // 
            this.textBox119.CanShrink = true;
            this.textBox119.Height = 0.098F;
            this.textBox119.Left = 2.21F;
            this.textBox119.Name = "textBox119";
            this.textBox119.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox119.Text = "          ";
            this.textBox119.Top = 0.1F;
            this.textBox119.Width = 0.4F;
            // 
            // textBox120
            // 
            this.textBox120.CanShrink = true;
            this.textBox120.Height = 0.098F;
            this.textBox120.Left = 2.62F;
            this.textBox120.Name = "textBox120";
            this.textBox120.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox120.Text = "          ";
            this.textBox120.Top = 0.1F;
            this.textBox120.Width = 0.4899999F;
            // 
            // textBox121
            // 
            this.textBox121.CanShrink = true;
            this.textBox121.Height = 0.098F;
            this.textBox121.Left = 3.15F;
            this.textBox121.Name = "textBox121";
            this.textBox121.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox121.Text = "          ";
            this.textBox121.Top = 0.1F;
            this.textBox121.Width = 0.2F;
            // 
            // textBox122
            // 
            this.textBox122.CanShrink = true;
            this.textBox122.Height = 0.098F;
            this.textBox122.Left = 3.99F;
            this.textBox122.Name = "textBox122";
            this.textBox122.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox122.Text = "          ";
            this.textBox122.Top = 0.1F;
            this.textBox122.Width = 0.5999998F;
            // 
            // textBox124
            // 
            this.textBox124.CanShrink = true;
            this.textBox124.Height = 0.098F;
            this.textBox124.Left = 0F;
            this.textBox124.Name = "textBox124";
            this.textBox124.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox124.Text = "          ";
            this.textBox124.Top = 0.1F;
            this.textBox124.Width = 0.1979999F;
            // 
            // textBox132
            // 
            this.textBox132.CanShrink = true;
            this.textBox132.Height = 0.098F;
            this.textBox132.Left = 4.62F;
            this.textBox132.Name = "textBox132";
            this.textBox132.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox132.Text = "          ";
            this.textBox132.Top = 0.1F;
            this.textBox132.Width = 0.6999997F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.098F;
            this.textBox50.Left = 0.438F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; t" +
                "ext-decoration: underline; ddo-char-set: 0";
            this.textBox50.Text = "          ";
            this.textBox50.Top = 0.1F;
            this.textBox50.Width = 0.3F;

            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";

            // 
            // groupComisionista
            // 
            this.groupComisionista.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.textBox1,
                this.txtHeaderComisionista,
                this.txtComisionista});
            this.groupComisionista.DataField = "ComisionistaClave";
            this.groupComisionista.Height = 0.08333331F;
            this.groupComisionista.Name = "groupComisionista";
            this.groupComisionista.Format += new System.EventHandler(this.groupComisionista_Format);
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.098F;
            this.textBox1.Left = 0F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 1";
            this.textBox1.Text = "Comisionista:";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.698F;
            // 
            // txtHeaderComisionista
            // 
            this.txtHeaderComisionista.DataField = "ComisionistaClave";
            this.txtHeaderComisionista.Height = 0.098F;
            this.txtHeaderComisionista.Left = 0.698F;
            this.txtHeaderComisionista.MultiLine = false;
            this.txtHeaderComisionista.Name = "txtHeaderComisionista";
            this.txtHeaderComisionista.OutputFormat = resources.GetString("txtHeaderComisionista.OutputFormat");
            this.txtHeaderComisionista.Style = "font-family: Courier New; font-size: 6pt; text-align: right; ddo-char-set: 1";
            this.txtHeaderComisionista.Text = null;
            this.txtHeaderComisionista.Top = 0F;
            this.txtHeaderComisionista.Width = 0.398F;
            // 
            // txtComisionista
            // 
            this.txtComisionista.DataField = "ComisionistaNombre";
            this.txtComisionista.Height = 0.098F;
            this.txtComisionista.Left = 1.096F;
            this.txtComisionista.Name = "txtComisionista";
            this.txtComisionista.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.txtComisionista.Text = null;
            this.txtComisionista.Top = 0F;
            this.txtComisionista.Width = 6.898F;

		    // 
		    // groupFooterComisionista
		    // 
            #region
            this.groupFooterComisionista.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.txtTotalComisionista,
            this.txtTotalComisionistaR,
            this.textBox69,
            this.txtTotalComisionistaST,
            this.txtTotalComisionistaC,
            this.textBox27,
            this.textBox98,
            this.textBox100});
            this.groupFooterComisionista.Height = 0.1770833F;
            this.groupFooterComisionista.Name = "groupFooterComisionista";
            this.groupFooterComisionista.Format += new System.EventHandler(this.groupFooterComisionista_Format);
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.098F;
            this.textBox9.Left = 0F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; " +
                "ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.098F;
            this.textBox9.Width = 7.994F;
            // 
            // txtTotalComisionista
            // 
            this.txtTotalComisionista.CanGrow = false;
            this.txtTotalComisionista.CanShrink = true;
            this.txtTotalComisionista.Height = 0.098F;
            this.txtTotalComisionista.Left = 1.096F;
            this.txtTotalComisionista.Name = "txtTotalComisionista";
            this.txtTotalComisionista.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; d" +
                "do-char-set: 1";
            this.txtTotalComisionista.Text = "Total {ComisionistaNombre}";
            this.txtTotalComisionista.Top = 0F;
            this.txtTotalComisionista.Width = 2.104F;
            // 
            // txtTotalComisionistaR
            // 
            this.txtTotalComisionistaR.DataField = "ComisionistaClave";
            this.txtTotalComisionistaR.Height = 0.098F;
            this.txtTotalComisionistaR.Left = 3.9F;
            this.txtTotalComisionistaR.Name = "txtTotalComisionistaR";
            this.txtTotalComisionistaR.OutputFormat = resources.GetString("txtTotalComisionistaR.OutputFormat");
            this.txtTotalComisionistaR.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: right; " +
                "ddo-char-set: 1";
            this.txtTotalComisionistaR.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalComisionistaR.SummaryGroup = "groupComisionista";
            this.txtTotalComisionistaR.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalComisionistaR.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalComisionistaR.Text = null;
            this.txtTotalComisionistaR.Top = 0F;
            this.txtTotalComisionistaR.Width = 0.5999999F;
            // 
            // textBox69
            // 
            this.textBox69.Height = 0.098F;
            this.textBox69.Left = 3.2F;
            this.textBox69.MultiLine = false;
            this.textBox69.Name = "textBox69";
            this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
            this.textBox69.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 1";
            this.textBox69.Text = "Registros:";
            this.textBox69.Top = 0F;
            this.textBox69.Width = 0.7F;
            // 
            // txtTotalComisionistaST
            // 
            this.txtTotalComisionistaST.DataField = "ImporteVenta";
            this.txtTotalComisionistaST.Height = 0.098F;
            this.txtTotalComisionistaST.Left = 5.2F;
            this.txtTotalComisionistaST.MultiLine = false;
            this.txtTotalComisionistaST.Name = "txtTotalComisionistaST";
            this.txtTotalComisionistaST.OutputFormat = resources.GetString("txtTotalComisionistaST.OutputFormat");
            #endregion
    }
}
}
