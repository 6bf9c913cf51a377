/*
 * Lays out the inventory-movement report's column headers, grand-total, branch and date subtotal
 * footers, and the hidden group headers, binding summary fields to their groups.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using System.Data;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Services;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventario : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Output formats come from this report's resource file, so each named resource key must
        /// exist there.
        /// </summary>
        private void InitializeComponentPart3(){
                          System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventario));
                  this.txtInporteConcepto.Top = 1.003F;
                  this.txtInporteConcepto.Width = 1.109001F;
                  this.label19.Height = 0.15F;
                  this.label19.HyperLink = null;
                  this.label19.Left = 4.603001F;
                  this.label19.Name = "label19";
                  this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                      "ecoration: underline; ddo-char-set: 1";
                  this.label19.Text = "Importe";
                  this.label19.Top = 0.839F;
                  this.label19.Width = 1.109F;
                  this.line1.Height = 0F;
                  this.line1.Left = 0F;
                  this.line1.LineWeight = 2F;
                  this.line1.Name = "line1";
                  this.line1.Top = 1.253F;
                  this.line1.Width = 8.06F;
                  this.line1.X1 = 0F;
                  this.line1.X2 = 8.06F;
                  this.line1.Y1 = 1.253F;
                  this.line1.Y2 = 1.253F;
                  this.label1.Height = 0.13F;
                  this.label1.HyperLink = null;
                  this.label1.Left = 0.085F;
                  this.label1.MultiLine = false;
                  this.label1.Name = "label1";
                  this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                      "-set: 1";
                  this.label1.Text = "No. de Movimientos:";
                  this.label1.Top = 1.285F;
                  this.label1.Width = 3.045F;
                  this.txtTotalRegistros.DataField = "miClave";
                  this.txtTotalRegistros.Height = 0.13F;
                  this.txtTotalRegistros.Left = 3.188F;
                  this.txtTotalRegistros.Name = "txtTotalRegistros";
                  this.txtTotalRegistros.RightToLeft = true;
                  this.txtTotalRegistros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                      "ar-set: 1";
                  this.txtTotalRegistros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
                  this.txtTotalRegistros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
                  this.txtTotalRegistros.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
                  this.txtTotalRegistros.Text = null;
                  this.txtTotalRegistros.Top = 1.285F;
                  this.txtTotalRegistros.Width = 0.863F;
                  this.textBox27.CanGrow = false;
                  this.textBox27.DataField = ".";
                  this.textBox27.Height = 0.13F;
                  this.textBox27.Left = 5.764F;
                  this.textBox27.Name = "textBox27";
                  this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
                  this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox27.Text = "\r\n.";
                  this.textBox27.Top = 0.399F;
                  this.textBox27.Width = 0.09499992F;
                  this.textBox29.CanGrow = false;
                  this.textBox29.DataField = ".";
                  this.textBox29.Height = 0.15F;
                  this.textBox29.Left = 5.764F;
                  this.textBox29.Name = "textBox29";
                  this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
                  this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox29.Text = "\r\n.";
                  this.textBox29.Top = 0.839F;
                  this.textBox29.Width = 0.09499992F;
                  this.textBox30.CanGrow = false;
                  this.textBox30.DataField = ".";
                  this.textBox30.Height = 0.13F;
                  this.textBox30.Left = 5.764F;
                  this.textBox30.Name = "textBox30";
                  this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
                  this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox30.Text = "\r\n.";
                  this.textBox30.Top = 1.003F;
                  this.textBox30.Width = 0.09499992F;
                  this.textBox32.CanGrow = false;
                  this.textBox32.DataField = ".";
                  this.textBox32.Height = 0.13F;
                  this.textBox32.Left = 4.087F;
                  this.textBox32.Name = "textBox32";
                  this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
                  this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox32.Text = "\r\n.";
                  this.textBox32.Top = 1.285F;
                  this.textBox32.Width = 0.09499992F;
                  this.txtEntradaSalidasCuenta.Height = 0.13F;
                  this.txtEntradaSalidasCuenta.Left = 3.918F;
                  this.txtEntradaSalidasCuenta.Name = "txtEntradaSalidasCuenta";
                  this.txtEntradaSalidasCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                      "ar-set: 1";
                  this.txtEntradaSalidasCuenta.Text = null;
                  this.txtEntradaSalidasCuenta.Top = 0.399F;
                  this.txtEntradaSalidasCuenta.Width = 0.6429996F;
                  this.label2.Height = 0.15F;
                  this.label2.HyperLink = null;
                  this.label2.Left = 3.918F;
                  this.label2.Name = "label2";
                  this.label2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
                      "align: right; text-decoration: underline; ddo-char-set: 1";
                  this.label2.Text = "Importe";
                  this.label2.Top = 0.2350001F;
                  this.label2.Width = 0.6430004F;
                  this.textBox36.CanGrow = false;
                  this.textBox36.DataField = ".";
                  this.textBox36.Height = 0.15F;
                  this.textBox36.Left = 5.764F;
                  this.textBox36.Name = "textBox36";
                  this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
                  this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox36.Text = "\r\n.";
                  this.textBox36.Top = 0.105F;
                  this.textBox36.Width = 0.09499979F;
                  this.textBox37.CanGrow = false;
                  this.textBox37.DataField = ".";
                  this.textBox37.Height = 0.15F;
                  this.textBox37.Left = 5.764F;
                  this.textBox37.Name = "textBox37";
                  this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
                  this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox37.Text = "\r\n.";
                  this.textBox37.Top = 0.2350001F;
                  this.textBox37.Width = 0.09499979F;
                  this.textBox38.CanGrow = false;
                  this.textBox38.DataField = ".";
                  this.textBox38.Height = 0.15F;
                  this.textBox38.Left = 5.764F;
                  this.textBox38.Name = "textBox38";
                  this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
                  this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox38.Text = "\r\n.";
                  this.textBox38.Top = 0.6890001F;
                  this.textBox38.Width = 0.09499979F;
                  this.txtTotalCargo.DataField = "ImporteCargo";
                  this.txtTotalCargo.Height = 0.13F;
                  this.txtTotalCargo.Left = 9.667F;
                  this.txtTotalCargo.Name = "txtTotalCargo";
                  this.txtTotalCargo.OutputFormat = resources.GetString("txtTotalCargo.OutputFormat");
                  this.txtTotalCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                      "ar-set: 1";
                  this.txtTotalCargo.SummaryGroup = "groupEncabezados";
                  this.txtTotalCargo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
                  this.txtTotalCargo.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
                  this.txtTotalCargo.Text = null;
                  this.txtTotalCargo.Top = 7.450581E-09F;
                  this.txtTotalCargo.Width = 0.9679995F;
                  this.txtTotalAbono.DataField = "ImporteAbono";
                  this.txtTotalAbono.Height = 0.13F;
                  this.txtTotalAbono.Left = 9.667F;
                  this.txtTotalAbono.Name = "txtTotalAbono";
                  this.txtTotalAbono.OutputFormat = resources.GetString("txtTotalAbono.OutputFormat");
                  this.txtTotalAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                      "ar-set: 1";
                  this.txtTotalAbono.SummaryGroup = "groupEncabezados";
                  this.txtTotalAbono.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
                  this.txtTotalAbono.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
                  this.txtTotalAbono.Text = null;
                  this.txtTotalAbono.Top = 0.135F;
                  this.txtTotalAbono.Width = 0.9679995F;
                  this.textBox24.CanGrow = false;
                  this.textBox24.DataField = ".";
                  this.textBox24.Height = 0.13F;
                  this.textBox24.Left = 10.695F;
                  this.textBox24.Name = "textBox24";
                  this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
                  this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox24.Text = "\r\n.";
                  this.textBox24.Top = 7.450581E-09F;
                  this.textBox24.Width = 0.09499979F;
                  this.textBox25.CanGrow = false;
                  this.textBox25.DataField = ".";
                  this.textBox25.Height = 0.13F;
                  this.textBox25.Left = 10.691F;
                  this.textBox25.Name = "textBox25";
                  this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
                  this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox25.Text = "\r\n.";
                  this.textBox25.Top = 0.135F;
                  this.textBox25.Width = 0.09499979F;
                  this.groupEncabezados.CanGrow = false;
                  this.groupEncabezados.CanShrink = true;
                  this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.label11,
                        this.label21,
                        this.label22,
                        this.label25,
                        this.label26,
                        this.label27,
                        this.label28,
                        this.label29,
                        this.label30,
                        this.label31,
                        this.textBox1,
                        this.textBox2,
                        this.textBox3,
                        this.textBox4,
                        this.label6,
                        this.label8,
                        this.label9});
                  this.groupEncabezados.Height = 0.15F;
                  this.groupEncabezados.Name = "groupEncabezados";
                  this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
                  this.label11.Height = 0.15F;
                  this.label11.HyperLink = null;
                  this.label11.Left = 0.9670001F;
                  this.label11.Name = "label11";
                  this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.label11.Text = "Artículo/Servicio";
                  this.label11.Top = 0F;
                  this.label11.Width = 0.92F;
                  this.label21.Height = 0.15F;
                  this.label21.HyperLink = null;
                  this.label21.Left = 1.969F;
                  this.label21.Name = "label21";
                  this.label21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.label21.Text = "Descripción";
                  this.label21.Top = 0F;
                  this.label21.Width = 2.493F;
                  this.label22.Height = 0.15F;
                  this.label22.HyperLink = null;
                  this.label22.Left = 5.405996F;
                  this.label22.Name = "label22";
                  this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
                      "-decoration: underline; ddo-char-set: 1";
                  this.label22.Text = "Póliza";
                  this.label22.Top = 0F;
                  this.label22.Width = 0.53F;
                  this.label25.Height = 0.15F;
                  this.label25.HyperLink = null;
                  this.label25.Left = 5.957996F;
                  this.label25.Name = "label25";
                  this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.label25.Text = "Fecha";
                  this.label25.Top = 0F;
                  this.label25.Width = 0.45F;
                  this.label26.Height = 0.15F;
                  this.label26.HyperLink = null;
                  this.label26.Left = 6.468F;
                  this.label26.Name = "label26";
                  this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.label26.Text = "Con";
                  this.label26.Top = 0F;
                  this.label26.Width = 0.26F;
                  this.label27.Height = 0.15F;
                  this.label27.HyperLink = null;
                  this.label27.Left = 6.736001F;
                  this.label27.Name = "label27";
                  this.label27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.label27.Text = "Serie/Folio";
                  this.label27.Top = 0F;
                  this.label27.Width = 0.928F;
                  this.label28.Height = 0.15F;
                  this.label28.HyperLink = null;
                  this.label28.Left = 7.980999F;
                  this.label28.Name = "label28";
                  this.label28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                      "ecoration: underline; ddo-char-set: 1";
                  this.label28.Text = "Cantidad";
                  this.label28.Top = 7.450581E-09F;
                  this.label28.Width = 0.57F;
                  this.label29.Height = 0.15F;
                  this.label29.HyperLink = null;
                  this.label29.Left = 8.601F;
                  this.label29.Name = "label29";
                  this.label29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                      "ecoration: underline; ddo-char-set: 1";
                  this.label29.Text = "Costo Unit";
                  this.label29.Top = 7.450581E-09F;
                  this.label29.Width = 0.8F;
                  this.label30.Height = 0.15F;
                  this.label30.HyperLink = null;
                  this.label30.Left = 9.426001F;
                  this.label30.Name = "label30";
                  this.label30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                      "ecoration: underline; ddo-char-set: 1";
                  this.label30.Text = "Importe a costo";
                  this.label30.Top = 7.450581E-09F;
                  this.label30.Width = 0.8930006F;
                  this.label31.Height = 0.15F;
                  this.label31.HyperLink = null;
                  this.label31.Left = 10.319F;
                  this.label31.Name = "label31";
                  this.label31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                      "ecoration: underline; ddo-char-set: 1";
                  this.label31.Text = "2daC";
                  this.label31.Top = 7.450581E-09F;
                  this.label31.Width = 0.4709997F;
                  this.textBox1.Height = 0.15F;
                  this.textBox1.Left = 0F;
                  this.textBox1.Name = "textBox1";
                  this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
                  this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.textBox1.Text = "Emp";
                  this.textBox1.Top = 0F;
                  this.textBox1.Width = 0.27F;
                  this.textBox2.Height = 0.15F;
                  this.textBox2.Left = 0.29F;
                  this.textBox2.Name = "textBox2";
                  this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
                  this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.textBox2.Text = "Suc";
                  this.textBox2.Top = 0F;
                  this.textBox2.Width = 0.27F;
                  this.textBox3.Height = 0.15F;
                  this.textBox3.Left = 0.59F;
                  this.textBox3.Name = "textBox3";
                  this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
                  this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.textBox3.Text = "Cta";
                  this.textBox3.Top = 0F;
                  this.textBox3.Width = 0.3F;
                  this.textBox4.CanGrow = false;
                  this.textBox4.DataField = ".";
                  this.textBox4.Height = 0.13F;
                  this.textBox4.Left = 10.847F;
                  this.textBox4.Name = "textBox4";
                  this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
                  this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox4.Text = "\r\n.";
                  this.textBox4.Top = 0F;
                  this.textBox4.Width = 0.09499992F;
                  this.label6.Height = 0.15F;
                  this.label6.HyperLink = null;
                  this.label6.Left = 5.142999F;
                  this.label6.Name = "label6";
                  this.label6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.label6.Text = "Canc";
                  this.label6.Top = 0F;
                  this.label6.Width = 0.26F;
                  this.label8.Height = 0.15F;
                  this.label8.HyperLink = null;
                  this.label8.Left = 4.491F;
                  this.label8.Name = "label8";
                  this.label8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                      "ecoration: underline; ddo-char-set: 1";
                  this.label8.Text = "C.Costos";
                  this.label8.Top = 2.664535E-15F;
                  this.label8.Width = 0.57F;
                  this.label9.Height = 0.15F;
                  this.label9.HyperLink = null;
                  this.label9.Left = 7.683001F;
                  this.label9.Name = "label9";
                  this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                      "e; ddo-char-set: 1";
                  this.label9.Text = "Uni";
                  this.label9.Top = 0F;
                  this.label9.Width = 0.26F;
                  this.groupFooterEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtTotalCargo,
                        this.txtTotalAbono,
                        this.lblTotalCargos,
                        this.lblTotalAbonos,
                        this.textBox24,
                        this.textBox25,
                        this.lblTotalGeneral,
                        this.txtTotalNumeroAbonos,
                        this.txtTotalNumeroCargos,
                        this.txtTotalCantidadEntradas,
                        this.txtTotalCantidadSalidas});
                  this.groupFooterEncabezados.Height = 0.35875F;
                  this.groupFooterEncabezados.Name = "groupFooterEncabezados";
                  this.groupFooterEncabezados.Format += new System.EventHandler(this.groupFooterEncabezados_Format);
                  this.lblTotalGeneral.Height = 0.15F;
                  this.lblTotalGeneral.HyperLink = null;
                  this.lblTotalGeneral.Left = 0F;
                  this.lblTotalGeneral.MultiLine = false;
                  this.lblTotalGeneral.Name = "lblTotalGeneral";
                  this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
                  this.lblTotalGeneral.Text = "Total General:";
                  this.lblTotalGeneral.Top = 0F;
                  this.lblTotalGeneral.Width = 3.167F;
                  this.txtTotalNumeroAbonos.Height = 0.13F;
                  this.txtTotalNumeroAbonos.Left = 7.038F;
                  this.txtTotalNumeroAbonos.Name = "txtTotalNumeroAbonos";
                  this.txtTotalNumeroAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalNumeroAbonos.Text = null;
                  this.txtTotalNumeroAbonos.Top = 0.135F;
                  this.txtTotalNumeroAbonos.Width = 0.5080003F;
                  this.txtTotalNumeroCargos.Height = 0.13F;
                  this.txtTotalNumeroCargos.Left = 7.038F;
                  this.txtTotalNumeroCargos.Name = "txtTotalNumeroCargos";
                  this.txtTotalNumeroCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalNumeroCargos.Text = null;
                  this.txtTotalNumeroCargos.Top = 7.450581E-09F;
                  this.txtTotalNumeroCargos.Width = 0.5080003F;
                  this.txtTotalCantidadEntradas.CanGrow = false;
                  this.txtTotalCantidadEntradas.Height = 0.13F;
                  this.txtTotalCantidadEntradas.Left = 7.980999F;
                  this.txtTotalCantidadEntradas.Name = "txtTotalCantidadEntradas";
                  this.txtTotalCantidadEntradas.OutputFormat = resources.GetString("txtTotalCantidadEntradas.OutputFormat");
                  this.txtTotalCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalCantidadEntradas.SummaryGroup = "groupEncabezados";
                  this.txtTotalCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalCantidadEntradas.Text = "\r\n";
                  this.txtTotalCantidadEntradas.Top = 4.440892E-15F;
                  this.txtTotalCantidadEntradas.Width = 0.57F;
                  this.txtTotalCantidadSalidas.CanGrow = false;
                  this.txtTotalCantidadSalidas.Height = 0.13F;
                  this.txtTotalCantidadSalidas.Left = 7.980999F;
                  this.txtTotalCantidadSalidas.Name = "txtTotalCantidadSalidas";
                  this.txtTotalCantidadSalidas.OutputFormat = resources.GetString("txtTotalCantidadSalidas.OutputFormat");
                  this.txtTotalCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalCantidadSalidas.SummaryGroup = "groupEncabezados";
                  this.txtTotalCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalCantidadSalidas.Text = "\r\n";
                  this.txtTotalCantidadSalidas.Top = 0.15F;
                  this.txtTotalCantidadSalidas.Width = 0.57F;
                  this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.lblSucursal,
                        this.txtClaveSucursalH,
                        this.txtNombreSucursalH,
                        this.textBox23});
                  this.groupHeaderSucursal.Height = 0.17F;
                  this.groupHeaderSucursal.Name = "groupHeaderSucursal";
                  this.groupHeaderSucursal.Visible = false;
                  this.lblSucursal.Height = 0.13F;
                  this.lblSucursal.HyperLink = null;
                  this.lblSucursal.Left = 0F;
                  this.lblSucursal.Name = "lblSucursal";
                  this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
                  this.lblSucursal.Text = "Sucursal:";
                  this.lblSucursal.Top = 0.03F;
                  this.lblSucursal.Width = 0.71F;
                  this.txtClaveSucursalH.DataField = "SucursalClave";
                  this.txtClaveSucursalH.Height = 0.13F;
                  this.txtClaveSucursalH.Left = 0.7600001F;
                  this.txtClaveSucursalH.MultiLine = false;
                  this.txtClaveSucursalH.Name = "txtClaveSucursalH";
                  this.txtClaveSucursalH.OutputFormat = resources.GetString("txtClaveSucursalH.OutputFormat");
                  this.txtClaveSucursalH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                      "char-set: 1";
                  this.txtClaveSucursalH.Text = null;
                  this.txtClaveSucursalH.Top = 0.03F;
                  this.txtClaveSucursalH.Width = 0.3489999F;
                  this.txtNombreSucursalH.DataField = "SucursalNombre";
                  this.txtNombreSucursalH.Height = 0.13F;
                  this.txtNombreSucursalH.Left = 1.115F;
                  this.txtNombreSucursalH.Name = "txtNombreSucursalH";
                  this.txtNombreSucursalH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
                  this.txtNombreSucursalH.Text = null;
                  this.txtNombreSucursalH.Top = 0.03F;
                  this.txtNombreSucursalH.Width = 6.318F;
                  this.textBox23.CanGrow = false;
                  this.textBox23.DataField = ".";
                  this.textBox23.Height = 0.13F;
                  this.textBox23.Left = 7.518001F;
                  this.textBox23.Name = "textBox23";
                  this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
                  this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox23.Text = "\r\n.";
                  this.textBox23.Top = 0.03F;
                  this.textBox23.Width = 0.09499992F;
                  this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.lblTotalSuc,
                        this.lblTotalSucCargos,
                        this.lblTotalSucAbonos,
                        this.txtTotalSucAbonos,
                        this.txtTotalSucCargos,
                        this.txtTotalSucNumAbonos,
                        this.txtTotalSucNumCargos,
                        this.textBox18,
                        this.textBox19,
                        this.txtTotalSucCantidadEntradas,
                        this.txtTotalSucCantidadSalidas});
                  this.groupFooterSucursal.Height = 0.25F;
                  this.groupFooterSucursal.Name = "groupFooterSucursal";
                  this.groupFooterSucursal.Visible = false;
                  this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
                  this.lblTotalSuc.Height = 0.13F;
                  this.lblTotalSuc.HyperLink = null;
                  this.lblTotalSuc.Left = 0F;
                  this.lblTotalSuc.MultiLine = false;
                  this.lblTotalSuc.Name = "lblTotalSuc";
                  this.lblTotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
                  this.lblTotalSuc.Text = "Total Sucursal:";
                  this.lblTotalSuc.Top = 0F;
                  this.lblTotalSuc.Width = 3.167F;
                  this.lblTotalSucCargos.Height = 0.13F;
                  this.lblTotalSucCargos.Left = 6.3F;
                  this.lblTotalSucCargos.Name = "lblTotalSucCargos";
                  this.lblTotalSucCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.lblTotalSucCargos.Text = "Entradas:\r\n";
                  this.lblTotalSucCargos.Top = 7.450581E-09F;
                  this.lblTotalSucCargos.Width = 0.5930004F;
                  this.lblTotalSucAbonos.Height = 0.13F;
                  this.lblTotalSucAbonos.Left = 6.3F;
                  this.lblTotalSucAbonos.Name = "lblTotalSucAbonos";
                  this.lblTotalSucAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.lblTotalSucAbonos.Text = "Salidas:\r\n";
                  this.lblTotalSucAbonos.Top = 0.11F;
                  this.lblTotalSucAbonos.Width = 0.5930004F;
                  this.txtTotalSucAbonos.DataField = "ImporteAbono";
                  this.txtTotalSucAbonos.Height = 0.13F;
                  this.txtTotalSucAbonos.Left = 9.426001F;
                  this.txtTotalSucAbonos.Name = "txtTotalSucAbonos";
                  this.txtTotalSucAbonos.OutputFormat = resources.GetString("txtTotalSucAbonos.OutputFormat");
                  this.txtTotalSucAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalSucAbonos.SummaryGroup = "groupHeaderSucursal";
                  this.txtTotalSucAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalSucAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalSucAbonos.Text = null;
                  this.txtTotalSucAbonos.Top = 0.11F;
                  this.txtTotalSucAbonos.Width = 0.9679995F;
                  this.txtTotalSucCargos.DataField = "ImporteCargo";
                  this.txtTotalSucCargos.Height = 0.13F;
                  this.txtTotalSucCargos.Left = 9.426001F;
                  this.txtTotalSucCargos.Name = "txtTotalSucCargos";
                  this.txtTotalSucCargos.OutputFormat = resources.GetString("txtTotalSucCargos.OutputFormat");
                  this.txtTotalSucCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalSucCargos.SummaryGroup = "groupHeaderSucursal";
                  this.txtTotalSucCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalSucCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalSucCargos.Text = null;
                  this.txtTotalSucCargos.Top = 2.980232E-08F;
                  this.txtTotalSucCargos.Width = 0.9679995F;
                  this.txtTotalSucNumAbonos.Height = 0.13F;
                  this.txtTotalSucNumAbonos.Left = 7.03F;
                  this.txtTotalSucNumAbonos.Name = "txtTotalSucNumAbonos";
                  this.txtTotalSucNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalSucNumAbonos.Text = null;
                  this.txtTotalSucNumAbonos.Top = 0.11F;
                  this.txtTotalSucNumAbonos.Width = 0.5080003F;
                  this.txtTotalSucNumCargos.Height = 0.13F;
                  this.txtTotalSucNumCargos.Left = 7.03F;
                  this.txtTotalSucNumCargos.Name = "txtTotalSucNumCargos";
                  this.txtTotalSucNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalSucNumCargos.Text = null;
                  this.txtTotalSucNumCargos.Top = 2.235174E-08F;
                  this.txtTotalSucNumCargos.Width = 0.5080003F;
                  this.textBox18.CanGrow = false;
                  this.textBox18.DataField = ".";
                  this.textBox18.Height = 0.13F;
                  this.textBox18.Left = 10.687F;
                  this.textBox18.Name = "textBox18";
                  this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
                  this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox18.Text = "\r\n.";
                  this.textBox18.Top = 7.450581E-09F;
                  this.textBox18.Width = 0.09499979F;
                  this.textBox19.CanGrow = false;
                  this.textBox19.DataField = ".";
                  this.textBox19.Height = 0.13F;
                  this.textBox19.Left = 10.687F;
                  this.textBox19.Name = "textBox19";
                  this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
                  this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox19.Text = "\r\n.";
                  this.textBox19.Top = 0.11F;
                  this.textBox19.Width = 0.09499979F;
                  this.txtTotalSucCantidadEntradas.CanGrow = false;
                  this.txtTotalSucCantidadEntradas.Height = 0.13F;
                  this.txtTotalSucCantidadEntradas.Left = 7.980999F;
                  this.txtTotalSucCantidadEntradas.Name = "txtTotalSucCantidadEntradas";
                  this.txtTotalSucCantidadEntradas.OutputFormat = resources.GetString("txtTotalSucCantidadEntradas.OutputFormat");
                  this.txtTotalSucCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalSucCantidadEntradas.SummaryGroup = "groupHeaderSucursal";
                  this.txtTotalSucCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalSucCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalSucCantidadEntradas.Text = "\r\n";
                  this.txtTotalSucCantidadEntradas.Top = 4.440892E-15F;
                  this.txtTotalSucCantidadEntradas.Width = 0.57F;
                  this.txtTotalSucCantidadSalidas.CanGrow = false;
                  this.txtTotalSucCantidadSalidas.Height = 0.13F;
                  this.txtTotalSucCantidadSalidas.Left = 7.980999F;
                  this.txtTotalSucCantidadSalidas.Name = "txtTotalSucCantidadSalidas";
                  this.txtTotalSucCantidadSalidas.OutputFormat = resources.GetString("txtTotalSucCantidadSalidas.OutputFormat");
                  this.txtTotalSucCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                      "har-set: 1";
                  this.txtTotalSucCantidadSalidas.SummaryGroup = "groupHeaderSucursal";
                  this.txtTotalSucCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalSucCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalSucCantidadSalidas.Text = "\r\n";
                  this.txtTotalSucCantidadSalidas.Top = 0.11F;
                  this.txtTotalSucCantidadSalidas.Width = 0.57F;
                  this.groupHeaderFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.lblHeaderFecha,
                        this.txtHeaderFecha,
                        this.textBox31});
                  this.groupHeaderFecha.Height = 0.17F;
                  this.groupHeaderFecha.Name = "groupHeaderFecha";
                  this.groupHeaderFecha.Visible = false;
                  this.lblHeaderFecha.Height = 0.13F;
                  this.lblHeaderFecha.Left = 0F;
                  this.lblHeaderFecha.Name = "lblHeaderFecha";
                  this.lblHeaderFecha.OutputFormat = resources.GetString("lblHeaderFecha.OutputFormat");
                  this.lblHeaderFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                      "o-char-set: 1";
                  this.lblHeaderFecha.Text = "Fecha:";
                  this.lblHeaderFecha.Top = 0.03F;
                  this.lblHeaderFecha.Width = 1.101F;
                  this.txtHeaderFecha.DataField = "Fecha";
                  this.txtHeaderFecha.Height = 0.13F;
                  this.txtHeaderFecha.Left = 1.115F;
                  this.txtHeaderFecha.Name = "txtHeaderFecha";
                  this.txtHeaderFecha.OutputFormat = resources.GetString("txtHeaderFecha.OutputFormat");
                  this.txtHeaderFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                      "o-char-set: 1";
                  this.txtHeaderFecha.Text = "\r\n";
                  this.txtHeaderFecha.Top = 0.03F;
                  this.txtHeaderFecha.Width = 1.081F;
                  this.textBox31.CanGrow = false;
                  this.textBox31.DataField = ".";
                  this.textBox31.Height = 0.13F;
                  this.textBox31.Left = 7.517999F;
                  this.textBox31.Name = "textBox31";
                  this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
                  this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox31.Text = "\r\n.";
                  this.textBox31.Top = 0.03F;
                  this.textBox31.Width = 0.09499992F;
                  this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.lblTotalFecha,
                        this.lblTotalFechaCargos,
                        this.lblTotalFechaAbonos,
                        this.txtTotalFechaAbonos,
                        this.txtTotalFechaCargos,
                        this.txtTotalFechaNumAbonos,
                        this.txtTotalFechaNumCargos,
                        this.textBox6,
                        this.textBox7,
                        this.txtTotalFechaCantidadEntradas,
                        this.txtTotalFechaCantidadSalidas});
                  this.groupFooterFecha.Height = 0.2704166F;
                  this.groupFooterFecha.Name = "groupFooterFecha";
                  this.groupFooterFecha.Visible = false;
                  this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
                  this.lblTotalFecha.Height = 0.13F;
                  this.lblTotalFecha.HyperLink = null;
                  this.lblTotalFecha.Left = 0F;
                  this.lblTotalFecha.MultiLine = false;
                  this.lblTotalFecha.Name = "lblTotalFecha";
                  this.lblTotalFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
                  this.lblTotalFecha.Text = "Total Fecha: ";
                  this.lblTotalFecha.Top = 0F;
                  this.lblTotalFecha.Width = 3.169F;
                  this.lblTotalFechaCargos.Height = 0.13F;
                  this.lblTotalFechaCargos.Left = 6.3F;
                  this.lblTotalFechaCargos.Name = "lblTotalFechaCargos";
                  this.lblTotalFechaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.lblTotalFechaCargos.Text = "Entradas:\r\n";
                  this.lblTotalFechaCargos.Top = 7.450581E-09F;
                  this.lblTotalFechaCargos.Width = 0.5930004F;
                  this.lblTotalFechaAbonos.Height = 0.13F;
                  this.lblTotalFechaAbonos.Left = 6.3F;
                  this.lblTotalFechaAbonos.Name = "lblTotalFechaAbonos";
                  this.lblTotalFechaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.lblTotalFechaAbonos.Text = "Salidas:\r\n";
                  this.lblTotalFechaAbonos.Top = 0.11F;
                  this.lblTotalFechaAbonos.Width = 0.5930004F;
                  this.txtTotalFechaAbonos.DataField = "ImporteAbono";
                  this.txtTotalFechaAbonos.Height = 0.13F;
                  this.txtTotalFechaAbonos.Left = 9.426001F;
                  this.txtTotalFechaAbonos.Name = "txtTotalFechaAbonos";
                  this.txtTotalFechaAbonos.OutputFormat = resources.GetString("txtTotalFechaAbonos.OutputFormat");
                  this.txtTotalFechaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.txtTotalFechaAbonos.SummaryGroup = "groupHeaderFecha";
                  this.txtTotalFechaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalFechaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalFechaAbonos.Text = null;
                  this.txtTotalFechaAbonos.Top = 0.11F;
                  this.txtTotalFechaAbonos.Width = 0.9679995F;
                  this.txtTotalFechaCargos.DataField = "ImporteCargo";
                  this.txtTotalFechaCargos.Height = 0.13F;
                  this.txtTotalFechaCargos.Left = 9.426001F;
                  this.txtTotalFechaCargos.Name = "txtTotalFechaCargos";
                  this.txtTotalFechaCargos.OutputFormat = resources.GetString("txtTotalFechaCargos.OutputFormat");
                  this.txtTotalFechaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.txtTotalFechaCargos.SummaryGroup = "groupHeaderFecha";
                  this.txtTotalFechaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalFechaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalFechaCargos.Text = null;
                  this.txtTotalFechaCargos.Top = 2.980232E-08F;
                  this.txtTotalFechaCargos.Width = 0.9679995F;
                  this.txtTotalFechaNumAbonos.Height = 0.13F;
                  this.txtTotalFechaNumAbonos.Left = 7.03F;
                  this.txtTotalFechaNumAbonos.Name = "txtTotalFechaNumAbonos";
                  this.txtTotalFechaNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.txtTotalFechaNumAbonos.Text = null;
                  this.txtTotalFechaNumAbonos.Top = 0.11F;
                  this.txtTotalFechaNumAbonos.Width = 0.5080003F;
                  this.txtTotalFechaNumCargos.Height = 0.13F;
                  this.txtTotalFechaNumCargos.Left = 7.03F;
                  this.txtTotalFechaNumCargos.Name = "txtTotalFechaNumCargos";
                  this.txtTotalFechaNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.txtTotalFechaNumCargos.Text = null;
                  this.txtTotalFechaNumCargos.Top = 2.235174E-08F;
                  this.txtTotalFechaNumCargos.Width = 0.5080003F;
                  this.textBox6.CanGrow = false;
                  this.textBox6.DataField = ".";
                  this.textBox6.Height = 0.13F;
                  this.textBox6.Left = 10.687F;
                  this.textBox6.Name = "textBox6";
                  this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
                  this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox6.Text = "\r\n.";
                  this.textBox6.Top = 7.450581E-09F;
                  this.textBox6.Width = 0.09499979F;
                  this.textBox7.CanGrow = false;
                  this.textBox7.DataField = ".";
                  this.textBox7.Height = 0.13F;
                  this.textBox7.Left = 10.687F;
                  this.textBox7.Name = "textBox7";
                  this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
                  this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox7.Text = "\r\n.";
                  this.textBox7.Top = 0.11F;
                  this.textBox7.Width = 0.09499979F;
                  this.txtTotalFechaCantidadEntradas.CanGrow = false;
                  this.txtTotalFechaCantidadEntradas.Height = 0.13F;
                  this.txtTotalFechaCantidadEntradas.Left = 7.980999F;
                  this.txtTotalFechaCantidadEntradas.Name = "txtTotalFechaCantidadEntradas";
                  this.txtTotalFechaCantidadEntradas.OutputFormat = resources.GetString("txtTotalFechaCantidadEntradas.OutputFormat");
                  this.txtTotalFechaCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.txtTotalFechaCantidadEntradas.SummaryGroup = "groupHeaderFecha";
                  this.txtTotalFechaCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalFechaCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalFechaCantidadEntradas.Text = "\r\n";
                  this.txtTotalFechaCantidadEntradas.Top = 4.440892E-15F;
                  this.txtTotalFechaCantidadEntradas.Width = 0.57F;
                  this.txtTotalFechaCantidadSalidas.CanGrow = false;
                  this.txtTotalFechaCantidadSalidas.Height = 0.13F;
                  this.txtTotalFechaCantidadSalidas.Left = 7.980999F;
                  this.txtTotalFechaCantidadSalidas.Name = "txtTotalFechaCantidadSalidas";
                  this.txtTotalFechaCantidadSalidas.OutputFormat = resources.GetString("txtTotalFechaCantidadSalidas.OutputFormat");
                  this.txtTotalFechaCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                      "char-set: 1";
                  this.txtTotalFechaCantidadSalidas.SummaryGroup = "groupHeaderFecha";
                  this.txtTotalFechaCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                  this.txtTotalFechaCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                  this.txtTotalFechaCantidadSalidas.Text = "\r\n";
                  this.txtTotalFechaCantidadSalidas.Top = 0.11F;
                  this.txtTotalFechaCantidadSalidas.Width = 0.57F;
                  this.groupHeaderPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox33,
                        this.lblHeaderPoliza,
                        this.txtHeaderPolizaCancelada,
                        this.txtHeaderPoliza});
                  this.groupHeaderPoliza.Height = 0.16F;
                  this.groupHeaderPoliza.Name = "groupHeaderPoliza";
                  this.groupHeaderPoliza.Visible = false;
                  this.textBox33.CanGrow = false;
                  this.textBox33.DataField = ".";
                  this.textBox33.Height = 0.13F;
                  this.textBox33.Left = 7.518001F;
                  this.textBox33.Name = "textBox33";
                  this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
                  this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                      "char-set: 1";
                  this.textBox33.Text = "\r\n.";
                  this.textBox33.Top = 0.03F;
                  this.textBox33.Width = 0.09499992F;
                  this.lblHeaderPoliza.Height = 0.13F;
                  this.lblHeaderPoliza.Left = 0F;
                  this.lblHeaderPoliza.Name = "lblHeaderPoliza";
                  this.lblHeaderPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                      "o-char-set: 1";
                  this.lblHeaderPoliza.Text = "Poliza:";
                  this.lblHeaderPoliza.Top = 0F;
                  this.lblHeaderPoliza.Width = 1.101F;
                  this.txtHeaderPolizaCancelada.DataField = "=(FechaCancelado = null? \"\" : \"* * CANCELADO * *\")";
                  this.txtHeaderPolizaCancelada.Height = 0.13F;
                  this.txtHeaderPolizaCancelada.Left = 3.13F;
                  this.txtHeaderPolizaCancelada.Name = "txtHeaderPolizaCancelada";
                  this.txtHeaderPolizaCancelada.OutputFormat = resources.GetString("txtHeaderPolizaCancelada.OutputFormat");
                  this.txtHeaderPolizaCancelada.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                      "o-char-set: 1";
                  this.txtHeaderPolizaCancelada.Text = "\r\n";
                  this.txtHeaderPolizaCancelada.Top = 0F;
                  this.txtHeaderPolizaCancelada.Width = 4.303F;
                  this.txtHeaderPoliza.DataField = "miClave";
                  this.txtHeaderPoliza.Height = 0.13F;
                  this.txtHeaderPoliza.Left = 1.115F;
                  this.txtHeaderPoliza.Name = "txtHeaderPoliza";
                  this.txtHeaderPoliza.OutputFormat = resources.GetString("txtHeaderPoliza.OutputFormat");
        }
    }
}
