/*
 * Configures position, style and summary bindings for the controls in the sub-line, category,
 * folio, seller and worker group bands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Footer fields give per-group subtotals that reset at each group break; the Porcentaje
        /// fields show an average and the ArticuloClave fields show a count.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptAcumuladodeVentasCosteado));
            this.txtTotalSubLinea.Name = "txtTotalSubLinea";
            this.txtTotalSubLinea.OutputFormat = resources.GetString("txtTotalSubLinea.OutputFormat");
            this.txtTotalSubLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-" +
    "set: 1";
            this.txtTotalSubLinea.Text = "5120";
            this.txtTotalSubLinea.Top = 0F;
            this.txtTotalSubLinea.Width = 0.5930001F;
            this.txtSubLineaCantidad.DataField = "Cantidad";
            this.txtSubLineaCantidad.Height = 0.125F;
            this.txtSubLineaCantidad.Left = 3.059014F;
            this.txtSubLineaCantidad.Name = "txtSubLineaCantidad";
            this.txtSubLineaCantidad.OutputFormat = resources.GetString("txtSubLineaCantidad.OutputFormat");
            this.txtSubLineaCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtSubLineaCantidad.SummaryGroup = "groupSubLinea";
            this.txtSubLineaCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubLineaCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubLineaCantidad.Text = "999.999.99";
            this.txtSubLineaCantidad.Top = 0F;
            this.txtSubLineaCantidad.Width = 0.6989852F;
            this.txtSubLineaCosto.DataField = "CostoVenta";
            this.txtSubLineaCosto.Height = 0.125F;
            this.txtSubLineaCosto.Left = 6.024F;
            this.txtSubLineaCosto.Name = "txtSubLineaCosto";
            this.txtSubLineaCosto.OutputFormat = resources.GetString("txtSubLineaCosto.OutputFormat");
            this.txtSubLineaCosto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtSubLineaCosto.SummaryGroup = "groupSubLinea";
            this.txtSubLineaCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubLineaCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubLineaCosto.Text = "99,999,999.99";
            this.txtSubLineaCosto.Top = 0F;
            this.txtSubLineaCosto.Width = 0.7759995F;
            this.txtSubLineaImporte.DataField = "ImporteVenta";
            this.txtSubLineaImporte.Height = 0.125F;
            this.txtSubLineaImporte.Left = 3.834983F;
            this.txtSubLineaImporte.Name = "txtSubLineaImporte";
            this.txtSubLineaImporte.OutputFormat = resources.GetString("txtSubLineaImporte.OutputFormat");
            this.txtSubLineaImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtSubLineaImporte.SummaryGroup = "groupSubLinea";
            this.txtSubLineaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubLineaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubLineaImporte.Text = "999.999.99";
            this.txtSubLineaImporte.Top = 0F;
            this.txtSubLineaImporte.Width = 0.7890171F;
            this.txtSubLineaUtilidad.DataField = "UtilidadBruta";
            this.txtSubLineaUtilidad.Height = 0.125F;
            this.txtSubLineaUtilidad.Left = 6.83F;
            this.txtSubLineaUtilidad.Name = "txtSubLineaUtilidad";
            this.txtSubLineaUtilidad.OutputFormat = resources.GetString("txtSubLineaUtilidad.OutputFormat");
            this.txtSubLineaUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtSubLineaUtilidad.SummaryGroup = "groupSubLinea";
            this.txtSubLineaUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubLineaUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubLineaUtilidad.Text = "99,999,999.99";
            this.txtSubLineaUtilidad.Top = 0F;
            this.txtSubLineaUtilidad.Width = 0.85F;
            this.txtSubLineaPorcentaje.DataField = "Porcentaje";
            this.txtSubLineaPorcentaje.Height = 0.125F;
            this.txtSubLineaPorcentaje.Left = 7.69F;
            this.txtSubLineaPorcentaje.Name = "txtSubLineaPorcentaje";
            this.txtSubLineaPorcentaje.OutputFormat = resources.GetString("txtSubLineaPorcentaje.OutputFormat");
            this.txtSubLineaPorcentaje.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtSubLineaPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtSubLineaPorcentaje.SummaryGroup = "groupSubLinea";
            this.txtSubLineaPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubLineaPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubLineaPorcentaje.Text = "999.99";
            this.txtSubLineaPorcentaje.Top = 0F;
            this.txtSubLineaPorcentaje.Width = 0.4310155F;
            this.txtTextoTotalSubLinea.CanShrink = true;
            this.txtTextoTotalSubLinea.Height = 0.125F;
            this.txtTextoTotalSubLinea.Left = 0.96F;
            this.txtTextoTotalSubLinea.MultiLine = false;
            this.txtTextoTotalSubLinea.Name = "txtTextoTotalSubLinea";
            this.txtTextoTotalSubLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtTextoTotalSubLinea.Text = "Total SubLinea";
            this.txtTextoTotalSubLinea.Top = 0F;
            this.txtTextoTotalSubLinea.Width = 0.841F;
            this.txtRegistrosSubLinea.CanShrink = true;
            this.txtRegistrosSubLinea.Height = 0.125F;
            this.txtRegistrosSubLinea.Left = 1.858F;
            this.txtRegistrosSubLinea.MultiLine = false;
            this.txtRegistrosSubLinea.Name = "txtRegistrosSubLinea";
            this.txtRegistrosSubLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtRegistrosSubLinea.Text = "Registros :";
            this.txtRegistrosSubLinea.Top = 0F;
            this.txtRegistrosSubLinea.Width = 0.7360001F;
            this.txtCountSubLinea.DataField = "ArticuloClave";
            this.txtCountSubLinea.Height = 0.125F;
            this.txtCountSubLinea.Left = 2.631014F;
            this.txtCountSubLinea.Name = "txtCountSubLinea";
            this.txtCountSubLinea.OutputFormat = resources.GetString("txtCountSubLinea.OutputFormat");
            this.txtCountSubLinea.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
            this.txtCountSubLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSubLinea.SummaryGroup = "groupSubLinea";
            this.txtCountSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSubLinea.Text = "999999";
            this.txtCountSubLinea.Top = 0F;
            this.txtCountSubLinea.Width = 0.4150001F;
            this.line1.Height = 0F;
            this.line1.Left = 3.059F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 0.775996F;
            this.line1.X1 = 3.059F;
            this.line1.X2 = 3.834996F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            this.line2.Height = 0F;
            this.line2.Left = 3.911993F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 0.6819978F;
            this.line2.X1 = 3.911993F;
            this.line2.X2 = 4.593991F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            this.line3.Height = 0F;
            this.line3.Left = 6.054013F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 0.776F;
            this.line3.X1 = 6.054013F;
            this.line3.X2 = 6.830013F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            this.line4.Height = 0F;
            this.line4.Left = 6.960013F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0F;
            this.line4.Width = 0.776F;
            this.line4.X1 = 6.960013F;
            this.line4.X2 = 7.736013F;
            this.line4.Y1 = 0F;
            this.line4.Y2 = 0F;
            this.line5.Height = 0F;
            this.line5.Left = 7.69F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0F;
            this.line5.Width = 0.4310155F;
            this.line5.X1 = 7.69F;
            this.line5.X2 = 8.121016F;
            this.line5.Y1 = 0F;
            this.line5.Y2 = 0F;
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.125F;
            this.textBox26.Left = 8.18F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-" +
    "align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = ".";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.0439992F;
            this.txtSubLineaImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtSubLineaImporteVentaNeta.Height = 0.125F;
            this.txtSubLineaImporteVentaNeta.Left = 4.695021F;
            this.txtSubLineaImporteVentaNeta.Name = "txtSubLineaImporteVentaNeta";
            this.txtSubLineaImporteVentaNeta.OutputFormat = resources.GetString("txtSubLineaImporteVentaNeta.OutputFormat");
            this.txtSubLineaImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.txtSubLineaImporteVentaNeta.SummaryGroup = "groupSubLinea";
            this.txtSubLineaImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubLineaImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubLineaImporteVentaNeta.Text = "999.999.99";
            this.txtSubLineaImporteVentaNeta.Top = 0F;
            this.txtSubLineaImporteVentaNeta.Visible = false;
            this.txtSubLineaImporteVentaNeta.Width = 0.5989795F;
            this.groupCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox34,
            this.textBox35,
            this.textBox36});
            this.groupCategoria.DataField = "IdCategoriaClave";
            this.groupCategoria.Height = 0.125F;
            this.groupCategoria.Name = "groupCategoria";
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "IdCategoriaClave";
            this.textBox34.Height = 0.125F;
            this.textBox34.Left = 0.33F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.textBox34.Text = "5120";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.61F;
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "IdCategoriaNombre";
            this.textBox35.Height = 0.125F;
            this.textBox35.Left = 0.98F;
            this.textBox35.MultiLine = false;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 6.7F;
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.125F;
            this.textBox36.Left = 8.18F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.0439992F;
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCategoria,
            this.txtCategoriaCantidad,
            this.txtCategoriaCosto,
            this.txtCategoriaImporte,
            this.txtCategoriaUtilidad,
            this.txtCategoriaPorcentaje,
            this.txtTextoTotalCategoria,
            this.txtRegistrosCategoria,
            this.txtCountCategoria,
            this.textBox46,
            this.txtCategoriaImporteVentaNeta});
            this.groupFooterCategoria.Height = 0.1979167F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.Format += new System.EventHandler(this.groupFooterCategoria_Format);
            this.groupFooterCategoria.AfterPrint += new System.EventHandler(this.groupFooterCategoria_AfterPrint);
            this.txtTotalCategoria.CanShrink = true;
            this.txtTotalCategoria.DataField = "IdCategoriaClave";
            this.txtTotalCategoria.Height = 0.125F;
            this.txtTotalCategoria.Left = 0.347F;
            this.txtTotalCategoria.Name = "txtTotalCategoria";
            this.txtTotalCategoria.OutputFormat = resources.GetString("txtTotalCategoria.OutputFormat");
            this.txtTotalCategoria.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtTotalCategoria.Text = "5120";
            this.txtTotalCategoria.Top = 0F;
            this.txtTotalCategoria.Width = 0.5930001F;
            this.txtCategoriaCantidad.DataField = "Cantidad";
            this.txtCategoriaCantidad.Height = 0.125F;
            this.txtCategoriaCantidad.Left = 3.059014F;
            this.txtCategoriaCantidad.Name = "txtCategoriaCantidad";
            this.txtCategoriaCantidad.OutputFormat = resources.GetString("txtCategoriaCantidad.OutputFormat");
            this.txtCategoriaCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCategoriaCantidad.SummaryGroup = "groupCategoria";
            this.txtCategoriaCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCategoriaCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCategoriaCantidad.Text = "999.999.99";
            this.txtCategoriaCantidad.Top = 0F;
            this.txtCategoriaCantidad.Width = 0.6989854F;
            this.txtCategoriaCosto.DataField = "CostoVenta";
            this.txtCategoriaCosto.Height = 0.125F;
            this.txtCategoriaCosto.Left = 6.024F;
            this.txtCategoriaCosto.Name = "txtCategoriaCosto";
            this.txtCategoriaCosto.OutputFormat = resources.GetString("txtCategoriaCosto.OutputFormat");
            this.txtCategoriaCosto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCategoriaCosto.SummaryGroup = "groupCategoria";
            this.txtCategoriaCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCategoriaCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCategoriaCosto.Text = "99,999,999.99";
            this.txtCategoriaCosto.Top = 0F;
            this.txtCategoriaCosto.Width = 0.7759993F;
            this.txtCategoriaImporte.DataField = "ImporteVenta";
            this.txtCategoriaImporte.Height = 0.125F;
            this.txtCategoriaImporte.Left = 3.834983F;
            this.txtCategoriaImporte.Name = "txtCategoriaImporte";
            this.txtCategoriaImporte.OutputFormat = resources.GetString("txtCategoriaImporte.OutputFormat");
            this.txtCategoriaImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCategoriaImporte.SummaryGroup = "groupCategoria";
            this.txtCategoriaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCategoriaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCategoriaImporte.Text = "999.999.99";
            this.txtCategoriaImporte.Top = 0F;
            this.txtCategoriaImporte.Width = 0.7890171F;
            this.txtCategoriaUtilidad.DataField = "UtilidadBruta";
            this.txtCategoriaUtilidad.Height = 0.125F;
            this.txtCategoriaUtilidad.Left = 6.83F;
            this.txtCategoriaUtilidad.Name = "txtCategoriaUtilidad";
            this.txtCategoriaUtilidad.OutputFormat = resources.GetString("txtCategoriaUtilidad.OutputFormat");
            this.txtCategoriaUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCategoriaUtilidad.SummaryGroup = "groupCategoria";
            this.txtCategoriaUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCategoriaUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCategoriaUtilidad.Text = "99,999,999.99";
            this.txtCategoriaUtilidad.Top = 0F;
            this.txtCategoriaUtilidad.Width = 0.85F;
            this.txtCategoriaPorcentaje.DataField = "Porcentaje";
            this.txtCategoriaPorcentaje.Height = 0.125F;
            this.txtCategoriaPorcentaje.Left = 7.69F;
            this.txtCategoriaPorcentaje.Name = "txtCategoriaPorcentaje";
            this.txtCategoriaPorcentaje.OutputFormat = resources.GetString("txtCategoriaPorcentaje.OutputFormat");
            this.txtCategoriaPorcentaje.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCategoriaPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCategoriaPorcentaje.SummaryGroup = "groupCategoria";
            this.txtCategoriaPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCategoriaPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCategoriaPorcentaje.Text = "999.99";
            this.txtCategoriaPorcentaje.Top = 0F;
            this.txtCategoriaPorcentaje.Width = 0.4310155F;
            this.txtTextoTotalCategoria.CanShrink = true;
            this.txtTextoTotalCategoria.Height = 0.125F;
            this.txtTextoTotalCategoria.Left = 0.9600001F;
            this.txtTextoTotalCategoria.MultiLine = false;
            this.txtTextoTotalCategoria.Name = "txtTextoTotalCategoria";
            this.txtTextoTotalCategoria.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtTextoTotalCategoria.Text = "Total Categoria";
            this.txtTextoTotalCategoria.Top = 0F;
            this.txtTextoTotalCategoria.Width = 0.841F;
            this.txtRegistrosCategoria.CanShrink = true;
            this.txtRegistrosCategoria.Height = 0.125F;
            this.txtRegistrosCategoria.Left = 1.858F;
            this.txtRegistrosCategoria.MultiLine = false;
            this.txtRegistrosCategoria.Name = "txtRegistrosCategoria";
            this.txtRegistrosCategoria.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtRegistrosCategoria.Text = "Registros :";
            this.txtRegistrosCategoria.Top = 0F;
            this.txtRegistrosCategoria.Width = 0.736F;
            this.txtCountCategoria.DataField = "ArticuloClave";
            this.txtCountCategoria.Height = 0.125F;
            this.txtCountCategoria.Left = 2.631014F;
            this.txtCountCategoria.Name = "txtCountCategoria";
            this.txtCountCategoria.OutputFormat = resources.GetString("txtCountCategoria.OutputFormat");
            this.txtCountCategoria.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtCountCategoria.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCategoria.SummaryGroup = "groupCategoria";
            this.txtCountCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCategoria.Text = "999999";
            this.txtCountCategoria.Top = 0F;
            this.txtCountCategoria.Width = 0.3980002F;
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.125F;
            this.textBox46.Left = 8.18F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-" +
    "align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox46.Text = ".";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.0439992F;
            this.txtCategoriaImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtCategoriaImporteVentaNeta.Height = 0.125F;
            this.txtCategoriaImporteVentaNeta.Left = 4.695021F;
            this.txtCategoriaImporteVentaNeta.Name = "txtCategoriaImporteVentaNeta";
            this.txtCategoriaImporteVentaNeta.OutputFormat = resources.GetString("txtCategoriaImporteVentaNeta.OutputFormat");
            this.txtCategoriaImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtCategoriaImporteVentaNeta.SummaryGroup = "groupCategoria";
            this.txtCategoriaImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCategoriaImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCategoriaImporteVentaNeta.Text = "999.999.99";
            this.txtCategoriaImporteVentaNeta.Top = 0F;
            this.txtCategoriaImporteVentaNeta.Visible = false;
            this.txtCategoriaImporteVentaNeta.Width = 0.5989795F;
            this.groupHeaderSerieFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox71,
            this.textBox72});
            this.groupHeaderSerieFolio.DataField = "Folio";
            this.groupHeaderSerieFolio.Height = 0.125F;
            this.groupHeaderSerieFolio.Name = "groupHeaderSerieFolio";
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "Folio";
            this.textBox38.Height = 0.125F;
            this.textBox38.Left = 0.677F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.61F;
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Serie";
            this.textBox71.Height = 0.125F;
            this.textBox71.Left = 5.960464E-08F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
            this.textBox71.Text = "A";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.61F;
            this.textBox72.CanShrink = true;
            this.textBox72.DataField = "FechaMovto";
            this.textBox72.Height = 0.125F;
            this.textBox72.Left = 1.34F;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox72.Text = "12/12/2015";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.61F;
            this.groupFooterSerieFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCountFolio,
            this.txtFooterSFFolio,
            this.txtFooterSFTextoTotalFolio,
            this.txtFooterSFTextoRegistros,
            this.txtFolioCantidad,
            this.txtFolioImporte,
            this.txtFolioCostoVenta,
            this.txtFolioUtilidad,
            this.txtFolioPorcentaje,
            this.txtFolioImporteVentaNeta,
            this.txtFooterSFSerie});
            this.groupFooterSerieFolio.Height = 0.175F;
            this.groupFooterSerieFolio.Name = "groupFooterSerieFolio";
            this.groupFooterSerieFolio.BeforePrint += new System.EventHandler(this.groupFooterSerieFolio_BeforePrint);
            this.txtCountFolio.DataField = "ArticuloClave";
            this.txtCountFolio.Height = 0.125F;
            this.txtCountFolio.Left = 2.631F;
            this.txtCountFolio.Name = "txtCountFolio";
            this.txtCountFolio.OutputFormat = resources.GetString("txtCountFolio.OutputFormat");
            this.txtCountFolio.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.txtCountFolio.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountFolio.SummaryGroup = "groupHeaderSerieFolio";
            this.txtCountFolio.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountFolio.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountFolio.Text = "999999";
            this.txtCountFolio.Top = 0F;
            this.txtCountFolio.Width = 0.3980002F;
            this.txtFooterSFFolio.CanShrink = true;
            this.txtFooterSFFolio.DataField = "Folio";
            this.txtFooterSFFolio.Height = 0.125F;
            this.txtFooterSFFolio.Left = 0.464F;
            this.txtFooterSFFolio.Name = "txtFooterSFFolio";
            this.txtFooterSFFolio.OutputFormat = resources.GetString("txtFooterSFFolio.OutputFormat");
            this.txtFooterSFFolio.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFooterSFFolio.Text = "123456789";
            this.txtFooterSFFolio.Top = 0F;
            this.txtFooterSFFolio.Width = 0.4759861F;
            this.txtFooterSFTextoTotalFolio.CanShrink = true;
            this.txtFooterSFTextoTotalFolio.Height = 0.125F;
            this.txtFooterSFTextoTotalFolio.Left = 0.959986F;
            this.txtFooterSFTextoTotalFolio.MultiLine = false;
            this.txtFooterSFTextoTotalFolio.Name = "txtFooterSFTextoTotalFolio";
            this.txtFooterSFTextoTotalFolio.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtFooterSFTextoTotalFolio.Text = "Total Folio";
            this.txtFooterSFTextoTotalFolio.Top = 0F;
            this.txtFooterSFTextoTotalFolio.Width = 0.841F;
            this.txtFooterSFTextoRegistros.CanShrink = true;
            this.txtFooterSFTextoRegistros.Height = 0.125F;
            this.txtFooterSFTextoRegistros.Left = 1.857986F;
            this.txtFooterSFTextoRegistros.MultiLine = false;
            this.txtFooterSFTextoRegistros.Name = "txtFooterSFTextoRegistros";
            this.txtFooterSFTextoRegistros.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtFooterSFTextoRegistros.Text = "Registros :";
            this.txtFooterSFTextoRegistros.Top = 0F;
            this.txtFooterSFTextoRegistros.Width = 0.736F;
            this.txtFolioCantidad.DataField = "Cantidad";
            this.txtFolioCantidad.Height = 0.125F;
            this.txtFolioCantidad.Left = 3.059F;
            this.txtFolioCantidad.Name = "txtFolioCantidad";
            this.txtFolioCantidad.OutputFormat = resources.GetString("txtFolioCantidad.OutputFormat");
            this.txtFolioCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFolioCantidad.SummaryGroup = "groupHeaderSerieFolio";
            this.txtFolioCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolioCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolioCantidad.Text = "999.999.99";
            this.txtFolioCantidad.Top = 0F;
            this.txtFolioCantidad.Width = 0.6989854F;
            this.txtFolioImporte.DataField = "ImporteVenta";
            this.txtFolioImporte.Height = 0.125F;
            this.txtFolioImporte.Left = 3.834969F;
            this.txtFolioImporte.Name = "txtFolioImporte";
            this.txtFolioImporte.OutputFormat = resources.GetString("txtFolioImporte.OutputFormat");
            this.txtFolioImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFolioImporte.SummaryGroup = "groupHeaderSerieFolio";
            this.txtFolioImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolioImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolioImporte.Text = "999.999.99";
            this.txtFolioImporte.Top = 0F;
            this.txtFolioImporte.Width = 0.7890171F;
            this.txtFolioCostoVenta.DataField = "CostoVenta";
            this.txtFolioCostoVenta.Height = 0.125F;
            this.txtFolioCostoVenta.Left = 6.023986F;
            this.txtFolioCostoVenta.Name = "txtFolioCostoVenta";
            this.txtFolioCostoVenta.OutputFormat = resources.GetString("txtFolioCostoVenta.OutputFormat");
            this.txtFolioCostoVenta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFolioCostoVenta.SummaryGroup = "groupHeaderSerieFolio";
            this.txtFolioCostoVenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolioCostoVenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolioCostoVenta.Text = "99,999,999.99";
            this.txtFolioCostoVenta.Top = 0F;
            this.txtFolioCostoVenta.Width = 0.7759993F;
            this.txtFolioUtilidad.DataField = "UtilidadBruta";
            this.txtFolioUtilidad.Height = 0.125F;
            this.txtFolioUtilidad.Left = 6.829986F;
            this.txtFolioUtilidad.Name = "txtFolioUtilidad";
            this.txtFolioUtilidad.OutputFormat = resources.GetString("txtFolioUtilidad.OutputFormat");
            this.txtFolioUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFolioUtilidad.SummaryGroup = "groupHeaderSerieFolio";
            this.txtFolioUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolioUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolioUtilidad.Text = "99,999,999.99";
            this.txtFolioUtilidad.Top = 0F;
            this.txtFolioUtilidad.Width = 0.85F;
            this.txtFolioPorcentaje.DataField = "Porcentaje";
            this.txtFolioPorcentaje.Height = 0.125F;
            this.txtFolioPorcentaje.Left = 7.689985F;
            this.txtFolioPorcentaje.Name = "txtFolioPorcentaje";
            this.txtFolioPorcentaje.OutputFormat = resources.GetString("txtFolioPorcentaje.OutputFormat");
            this.txtFolioPorcentaje.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFolioPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtFolioPorcentaje.SummaryGroup = "groupHeaderSerieFolio";
            this.txtFolioPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolioPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolioPorcentaje.Text = "999.99";
            this.txtFolioPorcentaje.Top = 0F;
            this.txtFolioPorcentaje.Width = 0.4310155F;
            this.txtFolioImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtFolioImporteVentaNeta.Height = 0.125F;
            this.txtFolioImporteVentaNeta.Left = 4.695007F;
            this.txtFolioImporteVentaNeta.Name = "txtFolioImporteVentaNeta";
            this.txtFolioImporteVentaNeta.OutputFormat = resources.GetString("txtFolioImporteVentaNeta.OutputFormat");
            this.txtFolioImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFolioImporteVentaNeta.SummaryGroup = "groupHeaderSerieFolio";
            this.txtFolioImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFolioImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFolioImporteVentaNeta.Text = "999.999.99";
            this.txtFolioImporteVentaNeta.Top = 0F;
            this.txtFolioImporteVentaNeta.Visible = false;
            this.txtFolioImporteVentaNeta.Width = 0.5989795F;
            this.txtFooterSFSerie.CanShrink = true;
            this.txtFooterSFSerie.DataField = "Serie";
            this.txtFooterSFSerie.Height = 0.125F;
            this.txtFooterSFSerie.Left = 0.038F;
            this.txtFooterSFSerie.Name = "txtFooterSFSerie";
            this.txtFooterSFSerie.OutputFormat = resources.GetString("txtFooterSFSerie.OutputFormat");
            this.txtFooterSFSerie.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtFooterSFSerie.Text = "A";
            this.txtFooterSFSerie.Top = 0F;
            this.txtFooterSFSerie.Width = 0.426F;
            this.groupHeaderVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox37,
            this.textBox42});
            this.groupHeaderVendedor.DataField = "IdVendedorClave";
            this.groupHeaderVendedor.Height = 0.125F;
            this.groupHeaderVendedor.Name = "groupHeaderVendedor";
            this.textBox37.CanShrink = true;
            this.textBox37.DataField = "IdVendedorNombre";
            this.textBox37.Height = 0.125F;
            this.textBox37.Left = 0.98F;
            this.textBox37.MultiLine = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = -3.72529E-09F;
            this.textBox37.Width = 6.7F;
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "IdVendedorClave";
            this.textBox42.Height = 0.125F;
            this.textBox42.Left = 0.561F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox42.Text = "5120";
            this.textBox42.Top = -3.72529E-09F;
            this.textBox42.Width = 0.379F;
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox43,
            this.textBox48,
            this.textBox49,
            this.textBox50,
            this.textBox51,
            this.textBox52,
            this.textBox53,
            this.textBox54,
            this.textBox55,
            this.textBox56,
            this.textBox57});
            this.groupFooterVendedor.Height = 0.2F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.textBox43.CanShrink = true;
            this.textBox43.Height = 0.125F;
            this.textBox43.Left = 0.9200001F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox43.Text = "Total Vendedor";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.841F;
            this.textBox48.CanShrink = true;
            this.textBox48.DataField = "IdVendedorClave";
            this.textBox48.Height = 0.125F;
            this.textBox48.Left = 0.307F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox48.Text = "5120";
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.5930002F;
            this.textBox49.DataField = "Cantidad";
            this.textBox49.Height = 0.125F;
            this.textBox49.Left = 3.019014F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox49.SummaryGroup = "groupHeaderVendedor";
            this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox49.Text = "999.999.99";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.6989854F;
            this.textBox50.DataField = "CostoVenta";
            this.textBox50.Height = 0.125F;
            this.textBox50.Left = 5.984F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox50.SummaryGroup = "groupHeaderVendedor";
            this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox50.Text = "99,999,999.99";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.7759993F;
            this.textBox51.DataField = "ImporteVenta";
            this.textBox51.Height = 0.125F;
            this.textBox51.Left = 3.794983F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox51.SummaryGroup = "groupHeaderVendedor";
            this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox51.Text = "999.999.99";
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.7890171F;
            this.textBox52.DataField = "UtilidadBruta";
            this.textBox52.Height = 0.125F;
            this.textBox52.Left = 6.79F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox52.SummaryGroup = "groupHeaderVendedor";
            this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox52.Text = "99,999,999.99";
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.85F;
            this.textBox53.DataField = "Porcentaje";
            this.textBox53.Height = 0.125F;
            this.textBox53.Left = 7.65F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox53.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox53.SummaryGroup = "groupHeaderVendedor";
            this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox53.Text = "999.99";
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.4310155F;
            this.textBox54.CanShrink = true;
            this.textBox54.Height = 0.125F;
            this.textBox54.Left = 1.848F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox54.Text = "Registros :";
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.706F;
            this.textBox55.DataField = "ArticuloClave";
            this.textBox55.Height = 0.125F;
            this.textBox55.Left = 2.591014F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox55.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox55.SummaryGroup = "groupHeaderVendedor";
            this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox55.Text = "999999";
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.4150001F;
            this.textBox56.CanShrink = true;
            this.textBox56.Height = 0.125F;
            this.textBox56.Left = 8.14F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text-" +
    "align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox56.Text = ".";
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.0439992F;
            this.textBox57.DataField = "ImporteVentaNeta";
            this.textBox57.Height = 0.125F;
            this.textBox57.Left = 4.655021F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox57.SummaryGroup = "groupHeaderVendedor";
            this.textBox57.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox57.Text = "999.999.99";
            this.textBox57.Top = 0F;
            this.textBox57.Visible = false;
            this.textBox57.Width = 0.5989795F;
            this.groupHeaderTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox58,
            this.textBox59});
            this.groupHeaderTrabajador.DataField = "IdTrabajadorClave";
            this.groupHeaderTrabajador.Height = 0.125F;
            this.groupHeaderTrabajador.Name = "groupHeaderTrabajador";
            this.textBox58.CanShrink = true;
            this.textBox58.DataField = "IdTrabajadorNombre";
            this.textBox58.Height = 0.125F;
            this.textBox58.Left = 0.98F;
            this.textBox58.MultiLine = false;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox58.Text = null;
            this.textBox58.Top = -3.72529E-09F;
            this.textBox58.Width = 6.7F;
            this.textBox59.CanShrink = true;
            this.textBox59.DataField = "IdTrabajadorClave";
            this.textBox59.Height = 0.125F;
            this.textBox59.Left = 0.561F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox59.Text = "5120";
            this.textBox59.Top = -3.72529E-09F;
            this.textBox59.Width = 0.379F;
            this.groupFooterTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox60,
            this.textBox61,
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.textBox67,
            this.textBox68,
            this.textBox69,
            this.textBox70});
            this.groupFooterTrabajador.Height = 0.175F;
            this.groupFooterTrabajador.Name = "groupFooterTrabajador";
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.125F;
            this.textBox60.Left = 0.93F;
            this.textBox60.MultiLine = false;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox60.Text = "Total Trabajador";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.9F;
            this.textBox61.CanShrink = true;
            this.textBox61.DataField = "IdTrabajadorClave";
            this.textBox61.Height = 0.125F;
            this.textBox61.Left = 0.317F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox61.Text = "5120";
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.5930002F;
            this.textBox62.DataField = "Cantidad";
            this.textBox62.Height = 0.125F;
            this.textBox62.Left = 3.029014F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox62.SummaryGroup = "groupHeaderTrabajador";
            this.textBox62.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox62.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox62.Text = "999.999.99";
            this.textBox62.Top = 0F;
            this.textBox62.Width = 0.6989854F;
            this.textBox63.DataField = "CostoVenta";
            this.textBox63.Height = 0.125F;
        }
    }
}
