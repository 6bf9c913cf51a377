/*
 * Sets position, style, data field and subtotal settings for the report's branch, inventory
 * account, line and subline group headers and footers, and wires each footer's Format and
 * BeforePrint handlers.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptAcumuladodeVentasCosteado.
    /// </summary>
    public partial class rptAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// A subtotal control restarts its count, sum or average whenever the DataField of its
        /// SummaryGroup changes; for example, groupSucursal restarts on each new IdSucursalClave.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptAcumuladodeVentasCosteado));
            this.txtTextoTotalEmpresa.Left = 0.9230143F;
            this.txtTextoTotalEmpresa.MultiLine = false;
            this.txtTextoTotalEmpresa.Name = "txtTextoTotalEmpresa";
            this.txtTextoTotalEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.txtTextoTotalEmpresa.Text = "Total Empresa";
            this.txtTextoTotalEmpresa.Top = 0F;
            this.txtTextoTotalEmpresa.Width = 0.9350001F;
            // 
            // txtRegistrosEmpresa
            // 
            this.txtRegistrosEmpresa.CanShrink = true;
            this.txtRegistrosEmpresa.Height = 0.125F;
            this.txtRegistrosEmpresa.Left = 1.950014F;
            this.txtRegistrosEmpresa.MultiLine = false;
            this.txtRegistrosEmpresa.Name = "txtRegistrosEmpresa";
            this.txtRegistrosEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.txtRegistrosEmpresa.Text = "Registros :";
            this.txtRegistrosEmpresa.Top = 0F;
            this.txtRegistrosEmpresa.Width = 0.6440001F;
            // 
            // txtCountEmpresa
            // 
            this.txtCountEmpresa.DataField = "ArticuloClave";
            this.txtCountEmpresa.Height = 0.125F;
            this.txtCountEmpresa.Left = 2.631014F;
            this.txtCountEmpresa.Name = "txtCountEmpresa";
            this.txtCountEmpresa.OutputFormat = resources.GetString("txtCountEmpresa.OutputFormat");
            this.txtCountEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.txtCountEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountEmpresa.SummaryGroup = "groupEmpresa";
            this.txtCountEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountEmpresa.Text = "999999";
            this.txtCountEmpresa.Top = 0F;
            this.txtCountEmpresa.Width = 0.4150008F;
            // 
            // txtPPVPPCPromEmpresa
            // 
            this.txtPPVPPCPromEmpresa.Height = 0.125F;
            this.txtPPVPPCPromEmpresa.Left = 7.750005F;
            this.txtPPVPPCPromEmpresa.Name = "txtPPVPPCPromEmpresa";
            this.txtPPVPPCPromEmpresa.OutputFormat = resources.GetString("txtPPVPPCPromEmpresa.OutputFormat");
            this.txtPPVPPCPromEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtPPVPPCPromEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPPVPPCPromEmpresa.SummaryGroup = "groupSucursal";
            this.txtPPVPPCPromEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPPVPPCPromEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPPVPPCPromEmpresa.Text = "999.99";
            this.txtPPVPPCPromEmpresa.Top = 0.167F;
            this.txtPPVPPCPromEmpresa.Visible = false;
            this.txtPPVPPCPromEmpresa.Width = 0.3709998F;
            // 
            // txtLabelPromedioEmpresa
            // 
            this.txtLabelPromedioEmpresa.CanShrink = true;
            this.txtLabelPromedioEmpresa.Height = 0.125F;
            this.txtLabelPromedioEmpresa.Left = 0.9400001F;
            this.txtLabelPromedioEmpresa.MultiLine = false;
            this.txtLabelPromedioEmpresa.Name = "txtLabelPromedioEmpresa";
            this.txtLabelPromedioEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtLabelPromedioEmpresa.Text = "Promedios";
            this.txtLabelPromedioEmpresa.Top = 0.167F;
            this.txtLabelPromedioEmpresa.Visible = false;
            this.txtLabelPromedioEmpresa.Width = 0.935F;
            // 
            // txtPPVEmpresa
            // 
            this.txtPPVEmpresa.Height = 0.125F;
            this.txtPPVEmpresa.Left = 3.834983F;
            this.txtPPVEmpresa.Name = "txtPPVEmpresa";
            this.txtPPVEmpresa.OutputFormat = resources.GetString("txtPPVEmpresa.OutputFormat");
            this.txtPPVEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtPPVEmpresa.SummaryGroup = "groupSucursal";
            this.txtPPVEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPPVEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPPVEmpresa.Text = "999.999.99";
            this.txtPPVEmpresa.Top = 0.167F;
            this.txtPPVEmpresa.Visible = false;
            this.txtPPVEmpresa.Width = 0.6990007F;
            // 
            // txtPPCEmpresa
            // 
            this.txtPPCEmpresa.Height = 0.125F;
            this.txtPPCEmpresa.Left = 6.053997F;
            this.txtPPCEmpresa.Name = "txtPPCEmpresa";
            this.txtPPCEmpresa.OutputFormat = resources.GetString("txtPPCEmpresa.OutputFormat");
            this.txtPPCEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtPPCEmpresa.SummaryGroup = "groupSucursal";
            this.txtPPCEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPPCEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPPCEmpresa.Text = "99,999,999.99";
            this.txtPPCEmpresa.Top = 0.167F;
            this.txtPPCEmpresa.Visible = false;
            this.txtPPCEmpresa.Width = 0.7759993F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.125F;
            this.textBox33.Left = 8.18F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-al" +
    "ign: center; text-decoration: none; ddo-char-set: 1";
            this.textBox33.Text = ".";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.0439992F;
            // 
            // txtEmpresaImporteVentaNeta
            // 
            this.txtEmpresaImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtEmpresaImporteVentaNeta.Height = 0.125F;
            this.txtEmpresaImporteVentaNeta.Left = 4.695021F;
            this.txtEmpresaImporteVentaNeta.Name = "txtEmpresaImporteVentaNeta";
            this.txtEmpresaImporteVentaNeta.OutputFormat = resources.GetString("txtEmpresaImporteVentaNeta.OutputFormat");
            this.txtEmpresaImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtEmpresaImporteVentaNeta.SummaryGroup = "groupEmpresa";
            this.txtEmpresaImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaImporteVentaNeta.Text = "999.999.99";
            this.txtEmpresaImporteVentaNeta.Top = 0F;
            this.txtEmpresaImporteVentaNeta.Visible = false;
            this.txtEmpresaImporteVentaNeta.Width = 0.6589808F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.textBox3,
            this.textBox17});
            this.groupSucursal.DataField = "IdSucursalClave";
            this.groupSucursal.Height = 0.125F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.DataField = "IdSucursalClave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 0.31F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtClaveSucursal.Text = "123";
            this.txtClaveSucursal.Top = 0F;
            this.txtClaveSucursal.Width = 0.234F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "IdSucursalNombre";
            this.textBox3.Height = 0.125F;
            this.textBox3.Left = 0.581F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 3.72529E-09F;
            this.textBox3.Width = 7.109001F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 8.18F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = ".";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.0439992F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursalCosto,
            this.txtSucursalCantidad,
            this.txtTotalSucursal,
            this.txtSucursalImporte,
            this.txtSucursalUtilidad,
            this.txtSucursalPorcenjate,
            this.txtTextoTotalSucursal,
            this.txtRegistrosSucursal,
            this.txtCountSucursal,
            this.txtPPC,
            this.txtEtiquetaPromedios,
            this.txtPPV,
            this.txtPPVPPCPorc,
            this.textBox31,
            this.textBox32,
            this.txtSucursalImporteVentaNeta,
            this.txtTotalesRestar});
            this.groupFooterSucursal.Height = 0.40625F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // txtSucursalCosto
            // 
            this.txtSucursalCosto.DataField = "CostoVenta";
            this.txtSucursalCosto.Height = 0.125F;
            this.txtSucursalCosto.Left = 6.024F;
            this.txtSucursalCosto.Name = "txtSucursalCosto";
            this.txtSucursalCosto.OutputFormat = resources.GetString("txtSucursalCosto.OutputFormat");
            this.txtSucursalCosto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalCosto.SummaryGroup = "groupSucursal";
            this.txtSucursalCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalCosto.Text = "99,999,999.99";
            this.txtSucursalCosto.Top = 0F;
            this.txtSucursalCosto.Width = 0.7759995F;
            // 
            // txtSucursalCantidad
            // 
            this.txtSucursalCantidad.DataField = "Cantidad";
            this.txtSucursalCantidad.Height = 0.125F;
            this.txtSucursalCantidad.Left = 3.059014F;
            this.txtSucursalCantidad.Name = "txtSucursalCantidad";
            this.txtSucursalCantidad.OutputFormat = resources.GetString("txtSucursalCantidad.OutputFormat");
            this.txtSucursalCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalCantidad.SummaryGroup = "groupSucursal";
            this.txtSucursalCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalCantidad.Text = "999.999.99";
            this.txtSucursalCantidad.Top = 0F;
            this.txtSucursalCantidad.Width = 0.6989852F;
            // 
            // txtTotalSucursal
            // 
            this.txtTotalSucursal.CanShrink = true;
            this.txtTotalSucursal.DataField = "IdSucursalClave";
            this.txtTotalSucursal.Height = 0.125F;
            this.txtTotalSucursal.Left = 0.3100153F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.OutputFormat = resources.GetString("txtTotalSucursal.OutputFormat");
            this.txtTotalSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtTotalSucursal.Text = "123";
            this.txtTotalSucursal.Top = 0F;
            this.txtTotalSucursal.Width = 0.234F;
            // 
            // txtSucursalImporte
            // 
            this.txtSucursalImporte.DataField = "ImporteVenta";
            this.txtSucursalImporte.Height = 0.125F;
            this.txtSucursalImporte.Left = 3.834983F;
            this.txtSucursalImporte.Name = "txtSucursalImporte";
            this.txtSucursalImporte.OutputFormat = resources.GetString("txtSucursalImporte.OutputFormat");
            this.txtSucursalImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalImporte.SummaryGroup = "groupSucursal";
            this.txtSucursalImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalImporte.Text = "999.999.99";
            this.txtSucursalImporte.Top = 0F;
            this.txtSucursalImporte.Width = 0.7890171F;
            // 
            // txtSucursalUtilidad
            // 
            this.txtSucursalUtilidad.DataField = "UtilidadBruta";
            this.txtSucursalUtilidad.Height = 0.125F;
            this.txtSucursalUtilidad.Left = 6.83F;
            this.txtSucursalUtilidad.Name = "txtSucursalUtilidad";
            this.txtSucursalUtilidad.OutputFormat = resources.GetString("txtSucursalUtilidad.OutputFormat");
            this.txtSucursalUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalUtilidad.SummaryGroup = "groupSucursal";
            this.txtSucursalUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalUtilidad.Text = "99,999,999.99";
            this.txtSucursalUtilidad.Top = 0F;
            this.txtSucursalUtilidad.Width = 0.85F;
            // 
            // txtSucursalPorcenjate
            // 
            this.txtSucursalPorcenjate.DataField = "Porcentaje";
            this.txtSucursalPorcenjate.Height = 0.125F;
            this.txtSucursalPorcenjate.Left = 7.69F;
            this.txtSucursalPorcenjate.Name = "txtSucursalPorcenjate";
            this.txtSucursalPorcenjate.OutputFormat = resources.GetString("txtSucursalPorcenjate.OutputFormat");
            this.txtSucursalPorcenjate.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalPorcenjate.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtSucursalPorcenjate.SummaryGroup = "groupSucursal";
            this.txtSucursalPorcenjate.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalPorcenjate.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalPorcenjate.Text = "999.99";
            this.txtSucursalPorcenjate.Top = 0F;
            this.txtSucursalPorcenjate.Width = 0.4310155F;
            // 
            // txtTextoTotalSucursal
            // 
            this.txtTextoTotalSucursal.CanShrink = true;
            this.txtTextoTotalSucursal.Height = 0.125F;
            this.txtTextoTotalSucursal.Left = 0.9400154F;
            this.txtTextoTotalSucursal.MultiLine = false;
            this.txtTextoTotalSucursal.Name = "txtTextoTotalSucursal";
            this.txtTextoTotalSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtTextoTotalSucursal.Text = "Total Sucursal";
            this.txtTextoTotalSucursal.Top = 0F;
            this.txtTextoTotalSucursal.Width = 0.841F;
            // 
            // txtRegistrosSucursal
            // 
            this.txtRegistrosSucursal.CanShrink = true;
            this.txtRegistrosSucursal.Height = 0.125F;
            this.txtRegistrosSucursal.Left = 1.858015F;
            this.txtRegistrosSucursal.MultiLine = false;
            this.txtRegistrosSucursal.Name = "txtRegistrosSucursal";
            this.txtRegistrosSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtRegistrosSucursal.Text = "Registros :";
            this.txtRegistrosSucursal.Top = 0F;
            this.txtRegistrosSucursal.Width = 0.7359998F;
            // 
            // txtCountSucursal
            // 
            this.txtCountSucursal.DataField = "ArticuloClave";
            this.txtCountSucursal.Height = 0.125F;
            this.txtCountSucursal.Left = 2.631014F;
            this.txtCountSucursal.Name = "txtCountSucursal";
            this.txtCountSucursal.OutputFormat = resources.GetString("txtCountSucursal.OutputFormat");
            this.txtCountSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtCountSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSucursal.SummaryGroup = "groupSucursal";
            this.txtCountSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSucursal.Text = "999999";
            this.txtCountSucursal.Top = 0F;
            this.txtCountSucursal.Width = 0.4150002F;
            // 
            // txtPPC
            // 
            this.txtPPC.Height = 0.125F;
            this.txtPPC.Left = 6.024F;
            this.txtPPC.Name = "txtPPC";
            this.txtPPC.OutputFormat = resources.GetString("txtPPC.OutputFormat");
            this.txtPPC.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtPPC.Text = null;
            this.txtPPC.Top = 0.175F;
            this.txtPPC.Width = 0.7759995F;
            // 
            // txtEtiquetaPromedios
            // 
            this.txtEtiquetaPromedios.CanShrink = true;
            this.txtEtiquetaPromedios.Height = 0.125F;
            this.txtEtiquetaPromedios.Left = 0.9400157F;
            this.txtEtiquetaPromedios.MultiLine = false;
            this.txtEtiquetaPromedios.Name = "txtEtiquetaPromedios";
            this.txtEtiquetaPromedios.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtEtiquetaPromedios.Text = "Promedios";
            this.txtEtiquetaPromedios.Top = 0.175F;
            this.txtEtiquetaPromedios.Width = 0.8409999F;
            // 
            // txtPPV
            // 
            this.txtPPV.Height = 0.125F;
            this.txtPPV.Left = 3.834983F;
            this.txtPPV.Name = "txtPPV";
            this.txtPPV.OutputFormat = resources.GetString("txtPPV.OutputFormat");
            this.txtPPV.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtPPV.Text = null;
            this.txtPPV.Top = 0.175F;
            this.txtPPV.Width = 0.7890171F;
            // 
            // txtPPVPPCPorc
            // 
            this.txtPPVPPCPorc.Height = 0.125F;
            this.txtPPVPPCPorc.Left = 7.69F;
            this.txtPPVPPCPorc.Name = "txtPPVPPCPorc";
            this.txtPPVPPCPorc.OutputFormat = resources.GetString("txtPPVPPCPorc.OutputFormat");
            this.txtPPVPPCPorc.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtPPVPPCPorc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPPVPPCPorc.Text = null;
            this.txtPPVPPCPorc.Top = 0.175F;
            this.txtPPVPPCPorc.Width = 0.4310155F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.125F;
            this.textBox31.Left = 8.18F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: none; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.0439992F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.Height = 0.125F;
            this.textBox32.Left = 8.18F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: none; ddo-char-set: 1";
            this.textBox32.Text = ".";
            this.textBox32.Top = 0.175F;
            this.textBox32.Width = 0.0439992F;
            // 
            // txtSucursalImporteVentaNeta
            // 
            this.txtSucursalImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtSucursalImporteVentaNeta.Height = 0.125F;
            this.txtSucursalImporteVentaNeta.Left = 4.695021F;
            this.txtSucursalImporteVentaNeta.Name = "txtSucursalImporteVentaNeta";
            this.txtSucursalImporteVentaNeta.OutputFormat = resources.GetString("txtSucursalImporteVentaNeta.OutputFormat");
            this.txtSucursalImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtSucursalImporteVentaNeta.SummaryGroup = "groupSucursal";
            this.txtSucursalImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalImporteVentaNeta.Text = "999.999.99";
            this.txtSucursalImporteVentaNeta.Top = 0F;
            this.txtSucursalImporteVentaNeta.Visible = false;
            this.txtSucursalImporteVentaNeta.Width = 0.5989795F;
            // 
            // txtTotalesRestar
            // 
            this.txtTotalesRestar.Height = 0.125F;
            this.txtTotalesRestar.Left = 3.059F;
            this.txtTotalesRestar.Name = "txtTotalesRestar";
            this.txtTotalesRestar.OutputFormat = resources.GetString("txtTotalesRestar.OutputFormat");
            this.txtTotalesRestar.Style = "font-family: Arial; font-size: 7pt; font-style: normal; font-weight: bold; text-a" +
    "lign: right; text-decoration: none; ddo-char-set: 1";
            this.txtTotalesRestar.Text = null;
            this.txtTotalesRestar.Top = 0.175F;
            this.txtTotalesRestar.Width = 0.6989854F;
            // 
            // groupCuentaInventario
            // 
            this.groupCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6,
            this.textBox18});
            this.groupCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.groupCuentaInventario.Height = 0.15625F;
            this.groupCuentaInventario.Name = "groupCuentaInventario";
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "IdCuentaInventarioNombre";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 0.98F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0.031F;
            this.textBox5.Width = 6.7F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "IdCuentaInventarioClave";
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 0.561F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.textBox6.Text = "5120";
            this.textBox6.Top = 0.031F;
            this.textBox6.Width = 0.379F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.125F;
            this.textBox18.Left = 8.18F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0.031F;
            this.textBox18.Width = 0.0439992F;
            // 
            // txtTotalLinea
            // 
            this.txtTotalLinea.CanShrink = true;
            this.txtTotalLinea.DataField = "LineaClave";
            this.txtTotalLinea.Height = 0.125F;
            this.txtTotalLinea.Left = 0.33F;
            this.txtTotalLinea.Name = "txtTotalLinea";
            this.txtTotalLinea.OutputFormat = resources.GetString("txtTotalLinea.OutputFormat");
            this.txtTotalLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtTotalLinea.Text = "5120";
            this.txtTotalLinea.Top = 0F;
            this.txtTotalLinea.Width = 0.5930001F;
            // 
            // groupFooterCuentaInventario
            // 
            this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCuenta,
            this.txtCuentaCantidad,
            this.txtCuentaCosto,
            this.txtCuentaImporte,
            this.txtCuentaUtilidad,
            this.txtCuentaPorcentaje,
            this.txtTextoTotalCuenta,
            this.txtRegistrosCuenta,
            this.txtCountCuenta,
            this.textBox28,
            this.txtCuentaImporteVentaNeta});
            this.groupFooterCuentaInventario.Height = 0.1875F;
            this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
            this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
            this.groupFooterCuentaInventario.BeforePrint += new System.EventHandler(this.groupFooterCuentaInventario_BeforePrint);
            // 
            // txtTotalCuenta
            // 
            this.txtTotalCuenta.CanShrink = true;
            this.txtTotalCuenta.DataField = "IdCuentaInventarioClave";
            this.txtTotalCuenta.Height = 0.125F;
            this.txtTotalCuenta.Left = 0.561F;
            this.txtTotalCuenta.Name = "txtTotalCuenta";
            this.txtTotalCuenta.OutputFormat = resources.GetString("txtTotalCuenta.OutputFormat");
            this.txtTotalCuenta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtTotalCuenta.Text = "5120";
            this.txtTotalCuenta.Top = 0F;
            this.txtTotalCuenta.Width = 0.379F;
            // 
            // txtCuentaCantidad
            // 
            this.txtCuentaCantidad.DataField = "Cantidad";
            this.txtCuentaCantidad.Height = 0.125F;
            this.txtCuentaCantidad.Left = 3.059014F;
            this.txtCuentaCantidad.Name = "txtCuentaCantidad";
            this.txtCuentaCantidad.OutputFormat = resources.GetString("txtCuentaCantidad.OutputFormat");
            this.txtCuentaCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCuentaCantidad.SummaryGroup = "groupCuentaInventario";
            this.txtCuentaCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCuentaCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCuentaCantidad.Text = "999.999.99";
            this.txtCuentaCantidad.Top = 0F;
            this.txtCuentaCantidad.Width = 0.6989852F;
            // 
            // txtCuentaCosto
            // 
            this.txtCuentaCosto.DataField = "CostoVenta";
            this.txtCuentaCosto.Height = 0.125F;
            this.txtCuentaCosto.Left = 6.024F;
            this.txtCuentaCosto.Name = "txtCuentaCosto";
            this.txtCuentaCosto.OutputFormat = resources.GetString("txtCuentaCosto.OutputFormat");
            this.txtCuentaCosto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCuentaCosto.SummaryGroup = "groupCuentaInventario";
            this.txtCuentaCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCuentaCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCuentaCosto.Text = "99,999,999.99";
            this.txtCuentaCosto.Top = 0F;
            this.txtCuentaCosto.Width = 0.7759995F;
            // 
            // txtCuentaImporte
            // 
            this.txtCuentaImporte.DataField = "ImporteVenta";
            this.txtCuentaImporte.Height = 0.125F;
            this.txtCuentaImporte.Left = 3.834983F;
            this.txtCuentaImporte.Name = "txtCuentaImporte";
            this.txtCuentaImporte.OutputFormat = resources.GetString("txtCuentaImporte.OutputFormat");
            this.txtCuentaImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCuentaImporte.SummaryGroup = "groupCuentaInventario";
            this.txtCuentaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCuentaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCuentaImporte.Text = "999.999.99";
            this.txtCuentaImporte.Top = 0F;
            this.txtCuentaImporte.Width = 0.7890171F;
            // 
            // txtCuentaUtilidad
            // 
            this.txtCuentaUtilidad.DataField = "UtilidadBruta";
            this.txtCuentaUtilidad.Height = 0.125F;
            this.txtCuentaUtilidad.Left = 6.83F;
            this.txtCuentaUtilidad.Name = "txtCuentaUtilidad";
            this.txtCuentaUtilidad.OutputFormat = resources.GetString("txtCuentaUtilidad.OutputFormat");
            this.txtCuentaUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCuentaUtilidad.SummaryGroup = "groupCuentaInventario";
            this.txtCuentaUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCuentaUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCuentaUtilidad.Text = "99,999,999.99";
            this.txtCuentaUtilidad.Top = 0F;
            this.txtCuentaUtilidad.Width = 0.85F;
            // 
            // txtCuentaPorcentaje
            // 
            this.txtCuentaPorcentaje.DataField = "Porcentaje";
            this.txtCuentaPorcentaje.Height = 0.125F;
            this.txtCuentaPorcentaje.Left = 7.69F;
            this.txtCuentaPorcentaje.Name = "txtCuentaPorcentaje";
            this.txtCuentaPorcentaje.OutputFormat = resources.GetString("txtCuentaPorcentaje.OutputFormat");
            this.txtCuentaPorcentaje.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCuentaPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCuentaPorcentaje.SummaryGroup = "groupCuentaInventario";
            this.txtCuentaPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCuentaPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCuentaPorcentaje.Text = "999.99";
            this.txtCuentaPorcentaje.Top = 0F;
            this.txtCuentaPorcentaje.Width = 0.4310155F;
            // 
            // txtTextoTotalCuenta
            // 
            this.txtTextoTotalCuenta.CanShrink = true;
            this.txtTextoTotalCuenta.Height = 0.125F;
            this.txtTextoTotalCuenta.Left = 0.96F;
            this.txtTextoTotalCuenta.MultiLine = false;
            this.txtTextoTotalCuenta.Name = "txtTextoTotalCuenta";
            this.txtTextoTotalCuenta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtTextoTotalCuenta.Text = "Total Cuenta";
            this.txtTextoTotalCuenta.Top = 0F;
            this.txtTextoTotalCuenta.Width = 0.841F;
            // 
            // txtRegistrosCuenta
            // 
            this.txtRegistrosCuenta.CanShrink = true;
            this.txtRegistrosCuenta.Height = 0.125F;
            this.txtRegistrosCuenta.Left = 1.858F;
            this.txtRegistrosCuenta.MultiLine = false;
            this.txtRegistrosCuenta.Name = "txtRegistrosCuenta";
            this.txtRegistrosCuenta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtRegistrosCuenta.Text = "Registros :";
            this.txtRegistrosCuenta.Top = 0F;
            this.txtRegistrosCuenta.Width = 0.7360001F;
            // 
            // txtCountCuenta
            // 
            this.txtCountCuenta.DataField = "ArticuloClave";
            this.txtCountCuenta.Height = 0.125F;
            this.txtCountCuenta.Left = 2.631014F;
            this.txtCountCuenta.Name = "txtCountCuenta";
            this.txtCountCuenta.OutputFormat = resources.GetString("txtCountCuenta.OutputFormat");
            this.txtCountCuenta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtCountCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCuenta.SummaryGroup = "groupCuentaInventario";
            this.txtCountCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCuenta.Text = "999999";
            this.txtCountCuenta.Top = 0F;
            this.txtCountCuenta.Width = 0.3980002F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.125F;
            this.textBox28.Left = 8.18F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: none; ddo-char-set: 1";
            this.textBox28.Text = ".";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.0439992F;
            // 
            // txtCuentaImporteVentaNeta
            // 
            this.txtCuentaImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtCuentaImporteVentaNeta.Height = 0.125F;
            this.txtCuentaImporteVentaNeta.Left = 4.695021F;
            this.txtCuentaImporteVentaNeta.Name = "txtCuentaImporteVentaNeta";
            this.txtCuentaImporteVentaNeta.OutputFormat = resources.GetString("txtCuentaImporteVentaNeta.OutputFormat");
            this.txtCuentaImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCuentaImporteVentaNeta.SummaryGroup = "groupCuentaInventario";
            this.txtCuentaImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCuentaImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCuentaImporteVentaNeta.Text = "999.999.99";
            this.txtCuentaImporteVentaNeta.Top = 0F;
            this.txtCuentaImporteVentaNeta.Visible = false;
            this.txtCuentaImporteVentaNeta.Width = 0.5989795F;
            // 
            // txtLineaCosto
            // 
            this.txtLineaCosto.DataField = "CostoVenta";
            this.txtLineaCosto.Height = 0.125F;
            this.txtLineaCosto.Left = 6.024F;
            this.txtLineaCosto.Name = "txtLineaCosto";
            this.txtLineaCosto.OutputFormat = resources.GetString("txtLineaCosto.OutputFormat");
            this.txtLineaCosto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtLineaCosto.SummaryGroup = "groupLinea";
            this.txtLineaCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtLineaCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtLineaCosto.Text = "99,999,999.99";
            this.txtLineaCosto.Top = 0F;
            this.txtLineaCosto.Width = 0.7759995F;
            // 
            // txtLineaCantidad
            // 
            this.txtLineaCantidad.DataField = "Cantidad";
            this.txtLineaCantidad.Height = 0.125F;
            this.txtLineaCantidad.Left = 3.059014F;
            this.txtLineaCantidad.Name = "txtLineaCantidad";
            this.txtLineaCantidad.OutputFormat = resources.GetString("txtLineaCantidad.OutputFormat");
            this.txtLineaCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtLineaCantidad.SummaryGroup = "groupLinea";
            this.txtLineaCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtLineaCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtLineaCantidad.Text = "999.999.99";
            this.txtLineaCantidad.Top = 0F;
            this.txtLineaCantidad.Width = 0.6989852F;
            // 
            // groupLinea
            // 
            this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox8,
            this.textBox19});
            this.groupLinea.DataField = "LineaClave";
            this.groupLinea.Height = 0.125F;
            this.groupLinea.Name = "groupLinea";
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "LineaClave";
            this.textBox7.Height = 0.125F;
            this.textBox7.Left = 0.33F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox7.Text = "5120";
            this.textBox7.Top = -3.72529E-09F;
            this.textBox7.Width = 0.61F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "LineaNombre";
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 0.98F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = -3.72529E-09F;
            this.textBox8.Width = 6.7F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.125F;
            this.textBox19.Left = 8.18F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = -3.72529E-09F;
            this.textBox19.Width = 0.0439992F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalLinea,
            this.txtLineaCantidad,
            this.txtLineaCosto,
            this.txtLineaImporte,
            this.txtLineaUtilidad,
            this.txtLineaPorcentaje,
            this.txtTextoTotalLinea,
            this.txtRegistrosLinea,
            this.txtCountLinea,
            this.textBox27,
            this.txtLineaImporteVentaNeta});
            this.groupFooterLinea.Height = 0.1708333F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
            this.groupFooterLinea.BeforePrint += new System.EventHandler(this.groupFooterLinea_BeforePrint);
            // 
            // txtLineaImporte
            // 
            this.txtLineaImporte.DataField = "ImporteVenta";
            this.txtLineaImporte.Height = 0.125F;
            this.txtLineaImporte.Left = 3.834983F;
            this.txtLineaImporte.Name = "txtLineaImporte";
            this.txtLineaImporte.OutputFormat = resources.GetString("txtLineaImporte.OutputFormat");
            this.txtLineaImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtLineaImporte.SummaryGroup = "groupLinea";
            this.txtLineaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtLineaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtLineaImporte.Text = "999.999.99";
            this.txtLineaImporte.Top = 0F;
            this.txtLineaImporte.Width = 0.7890171F;
            // 
            // txtLineaUtilidad
            // 
            this.txtLineaUtilidad.DataField = "UtilidadBruta";
            this.txtLineaUtilidad.Height = 0.125F;
            this.txtLineaUtilidad.Left = 6.83F;
            this.txtLineaUtilidad.Name = "txtLineaUtilidad";
            this.txtLineaUtilidad.OutputFormat = resources.GetString("txtLineaUtilidad.OutputFormat");
            this.txtLineaUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtLineaUtilidad.SummaryGroup = "groupLinea";
            this.txtLineaUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtLineaUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtLineaUtilidad.Text = "99,999,999.99";
            this.txtLineaUtilidad.Top = 0F;
            this.txtLineaUtilidad.Width = 0.85F;
            // 
            // txtLineaPorcentaje
            // 
            this.txtLineaPorcentaje.DataField = "Porcentaje";
            this.txtLineaPorcentaje.Height = 0.125F;
            this.txtLineaPorcentaje.Left = 7.69F;
            this.txtLineaPorcentaje.Name = "txtLineaPorcentaje";
            this.txtLineaPorcentaje.OutputFormat = resources.GetString("txtLineaPorcentaje.OutputFormat");
            this.txtLineaPorcentaje.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtLineaPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtLineaPorcentaje.SummaryGroup = "groupLinea";
            this.txtLineaPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtLineaPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtLineaPorcentaje.Text = "999.99";
            this.txtLineaPorcentaje.Top = 0F;
            this.txtLineaPorcentaje.Width = 0.4310155F;
            // 
            // txtTextoTotalLinea
            // 
            this.txtTextoTotalLinea.CanShrink = true;
            this.txtTextoTotalLinea.Height = 0.125F;
            this.txtTextoTotalLinea.Left = 0.9400001F;
            this.txtTextoTotalLinea.MultiLine = false;
            this.txtTextoTotalLinea.Name = "txtTextoTotalLinea";
            this.txtTextoTotalLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtTextoTotalLinea.Text = "Total Linea";
            this.txtTextoTotalLinea.Top = 0F;
            this.txtTextoTotalLinea.Width = 0.841F;
            // 
            // txtRegistrosLinea
            // 
            this.txtRegistrosLinea.CanShrink = true;
            this.txtRegistrosLinea.Height = 0.125F;
            this.txtRegistrosLinea.Left = 1.858F;
            this.txtRegistrosLinea.MultiLine = false;
            this.txtRegistrosLinea.Name = "txtRegistrosLinea";
            this.txtRegistrosLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtRegistrosLinea.Text = "Registros :";
            this.txtRegistrosLinea.Top = 0F;
            this.txtRegistrosLinea.Width = 0.7359998F;
            // 
            // txtCountLinea
            // 
            this.txtCountLinea.DataField = "ArticuloClave";
            this.txtCountLinea.Height = 0.125F;
            this.txtCountLinea.Left = 2.631014F;
            this.txtCountLinea.Name = "txtCountLinea";
            this.txtCountLinea.OutputFormat = resources.GetString("txtCountLinea.OutputFormat");
            this.txtCountLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtCountLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountLinea.SummaryGroup = "groupLinea";
            this.txtCountLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountLinea.Text = "999999";
            this.txtCountLinea.Top = 0F;
            this.txtCountLinea.Width = 0.3980002F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 8.18F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: none; ddo-char-set: 1";
            this.textBox27.Text = ".";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.0439992F;
            // 
            // txtLineaImporteVentaNeta
            // 
            this.txtLineaImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtLineaImporteVentaNeta.Height = 0.125F;
            this.txtLineaImporteVentaNeta.Left = 4.695021F;
            this.txtLineaImporteVentaNeta.Name = "txtLineaImporteVentaNeta";
            this.txtLineaImporteVentaNeta.OutputFormat = resources.GetString("txtLineaImporteVentaNeta.OutputFormat");
            this.txtLineaImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtLineaImporteVentaNeta.SummaryGroup = "groupLinea";
            this.txtLineaImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtLineaImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtLineaImporteVentaNeta.Text = "999.999.99";
            this.txtLineaImporteVentaNeta.Top = 0F;
            this.txtLineaImporteVentaNeta.Visible = false;
            this.txtLineaImporteVentaNeta.Width = 0.5989795F;
            // 
            // groupSubLinea
            // 
            this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox23});
            this.groupSubLinea.DataField = "LineaImpresion";
            this.groupSubLinea.Height = 0.125F;
            this.groupSubLinea.Name = "groupSubLinea";
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "LineaImpresion";
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 0.33F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox9.Text = "5120";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.61F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "LineaImpresionNombre";
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 0.98F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 6.7F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.125F;
            this.textBox23.Left = 8.18F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = ".";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.0439992F;
            // 
            // groupFooterSubLinea
            // 
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSubLinea,
            this.txtSubLineaCantidad,
            this.txtSubLineaCosto,
            this.txtSubLineaImporte,
            this.txtSubLineaUtilidad,
            this.txtSubLineaPorcentaje,
            this.txtTextoTotalSubLinea,
            this.txtRegistrosSubLinea,
            this.txtCountSubLinea,
            this.line1,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.textBox26,
            this.txtSubLineaImporteVentaNeta});
            this.groupFooterSubLinea.Height = 0.1854167F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.Format += new System.EventHandler(this.groupFooterSubLinea_Format);
            this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
            // 
            // txtTotalSubLinea
            // 
            this.txtTotalSubLinea.CanShrink = true;
            this.txtTotalSubLinea.DataField = "LineaImpresion";
            this.txtTotalSubLinea.Height = 0.125F;
            this.txtTotalSubLinea.Left = 0.347F;
        }
    }
}
