/*
 * Sets position, style, data field and running-total settings for the report's total rows, column
 * headings and general footer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate.Cfg;


namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Each control's number format is read from this class's resources under its name plus
        /// ".OutputFormat".
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentas));
            this.textBox318.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox318.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox318.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox318.Text = "123456789012345";
            this.textBox318.Top = 0.299F;
            this.textBox318.Width = 0.88F;
            this.textBox319.Height = 0.15F;
            this.textBox319.Left = 6.652999F;
            this.textBox319.Name = "textBox319";
            this.textBox319.OutputFormat = resources.GetString("textBox319.OutputFormat");
            this.textBox319.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox319.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox319.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox319.Text = "123456789012345";
            this.textBox319.Top = 0.299F;
            this.textBox319.Width = 0.88F;
            this.textBox321.CanShrink = true;
            this.textBox321.Height = 0.15F;
            this.textBox321.Left = 4.774F;
            this.textBox321.Name = "textBox321";
            this.textBox321.OutputFormat = resources.GetString("textBox321.OutputFormat");
            this.textBox321.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox321.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox321.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox321.Text = null;
            this.textBox321.Top = 0.299F;
            this.textBox321.Width = 1.02F;
            this.textBox322.CanShrink = true;
            this.textBox322.Height = 0.15F;
            this.textBox322.Left = 10.11F;
            this.textBox322.Name = "textBox322";
            this.textBox322.OutputFormat = resources.GetString("textBox322.OutputFormat");
            this.textBox322.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox322.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox322.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox322.Text = null;
            this.textBox322.Top = 0.441F;
            this.textBox322.Width = 1.02F;
            this.textBox323.DataField = "IEPSTrasladadoTot";
            this.textBox323.Height = 0.15F;
            this.textBox323.Left = 5.784F;
            this.textBox323.Name = "textBox323";
            this.textBox323.OutputFormat = resources.GetString("textBox323.OutputFormat");
            this.textBox323.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox323.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox323.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox323.Text = "123456789012345";
            this.textBox323.Top = 0.441F;
            this.textBox323.Width = 0.88F;
            this.textBox325.CanShrink = true;
            this.textBox325.Height = 0.15F;
            this.textBox325.Left = 3.737F;
            this.textBox325.Name = "textBox325";
            this.textBox325.OutputFormat = resources.GetString("textBox325.OutputFormat");
            this.textBox325.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox325.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox325.SummaryGroup = "groupGeneral";
            this.textBox325.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox325.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox325.Text = null;
            this.textBox325.Top = 0.299F;
            this.textBox325.Width = 0.366F;
            this.textBox326.Height = 0.15F;
            this.textBox326.Left = 7.51F;
            this.textBox326.Name = "textBox326";
            this.textBox326.OutputFormat = resources.GetString("textBox326.OutputFormat");
            this.textBox326.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox326.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox326.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox326.Text = "123456789012345";
            this.textBox326.Top = 0.299F;
            this.textBox326.Width = 0.88F;
            this.label65.Height = 0.15F;
            this.label65.HyperLink = null;
            this.label65.Left = 0F;
            this.label65.Name = "label65";
            this.label65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.label65.Text = "No Ventas";
            this.label65.Top = 0.441F;
            this.label65.Width = 2.289F;
            this.label66.Height = 0.15F;
            this.label66.HyperLink = null;
            this.label66.Left = 0F;
            this.label66.Name = "label66";
            this.label66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.label66.Text = "Ventas ";
            this.label66.Top = 0.299F;
            this.label66.Width = 2.289F;
            this.textBox329.Height = 0.15F;
            this.textBox329.Left = 6.653F;
            this.textBox329.Name = "textBox329";
            this.textBox329.OutputFormat = resources.GetString("textBox329.OutputFormat");
            this.textBox329.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox329.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox329.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox329.Text = "123456789012345";
            this.textBox329.Top = 0.441F;
            this.textBox329.Width = 0.88F;
            this.textBox330.CanShrink = true;
            this.textBox330.Height = 0.15F;
            this.textBox330.Left = 10.11F;
            this.textBox330.Name = "textBox330";
            this.textBox330.OutputFormat = resources.GetString("textBox330.OutputFormat");
            this.textBox330.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox330.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox330.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox330.Text = null;
            this.textBox330.Top = 0.299F;
            this.textBox330.Width = 1.02F;
            this.textBox331.Height = 0.15F;
            this.textBox331.Left = 5.784F;
            this.textBox331.Name = "textBox331";
            this.textBox331.OutputFormat = resources.GetString("textBox331.OutputFormat");
            this.textBox331.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox331.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox331.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox331.Text = "123456789012345";
            this.textBox331.Top = 0.299F;
            this.textBox331.Width = 0.88F;
            this.textBox99.Height = 0.15F;
            this.textBox99.Left = 11.177F;
            this.textBox99.Name = "textBox99";
            this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
            this.textBox99.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
            this.textBox99.Text = ".";
            this.textBox99.Top = 0F;
            this.textBox99.Width = 0.08300018F;
            this.textBox101.DataField = ".";
            this.textBox101.Height = 0.15F;
            this.textBox101.Left = 11.177F;
            this.textBox101.Name = "textBox101";
            this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
            this.textBox101.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
            this.textBox101.Text = null;
            this.textBox101.Top = 0.299F;
            this.textBox101.Width = 0.083F;
            this.textBox102.DataField = ".";
            this.textBox102.Height = 0.15F;
            this.textBox102.Left = 11.177F;
            this.textBox102.Name = "textBox102";
            this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
            this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
            this.textBox102.Text = null;
            this.textBox102.Top = 0.441F;
            this.textBox102.Width = 0.083F;
            this.textBox114.Height = 0.14F;
            this.textBox114.Left = 11.177F;
            this.textBox114.Name = "textBox114";
            this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
            this.textBox114.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
            this.textBox114.Text = ".";
            this.textBox114.Top = 0.159F;
            this.textBox114.Width = 0.083F;
            this.textBox203.CanShrink = true;
            this.textBox203.DataField = "SubTotalAnticipo";
            this.textBox203.Height = 0.15F;
            this.textBox203.Left = 4.769F;
            this.textBox203.Name = "textBox203";
            this.textBox203.OutputFormat = resources.GetString("textBox203.OutputFormat");
            this.textBox203.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox203.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox203.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox203.Text = null;
            this.textBox203.Top = 0.761F;
            this.textBox203.Width = 1.02F;
            this.textBox204.DataField = "IvaAnticipo";
            this.textBox204.Height = 0.15F;
            this.textBox204.Left = 5.784F;
            this.textBox204.Name = "textBox204";
            this.textBox204.OutputFormat = resources.GetString("textBox204.OutputFormat");
            this.textBox204.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox204.SummaryGroup = "groupDocumento";
            this.textBox204.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox204.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox204.Text = "123456789012345";
            this.textBox204.Top = 0.761F;
            this.textBox204.Width = 0.88F;
            this.textBox205.CanShrink = true;
            this.textBox205.DataField = "TotalAnticipo";
            this.textBox205.Height = 0.15F;
            this.textBox205.Left = 6.677001F;
            this.textBox205.Name = "textBox205";
            this.textBox205.OutputFormat = resources.GetString("textBox205.OutputFormat");
            this.textBox205.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox205.SummaryGroup = "groupDocumento";
            this.textBox205.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox205.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox205.Text = null;
            this.textBox205.Top = 0.761F;
            this.textBox205.Width = 1.02F;
            this.textBox206.CanShrink = true;
            this.textBox206.Height = 0.15F;
            this.textBox206.Left = 4.768F;
            this.textBox206.Name = "textBox206";
            this.textBox206.OutputFormat = resources.GetString("textBox206.OutputFormat");
            this.textBox206.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox206.Text = null;
            this.textBox206.Top = 0.923F;
            this.textBox206.Width = 1.02F;
            this.textBox207.CanShrink = true;
            this.textBox207.Height = 0.15F;
            this.textBox207.Left = 5.778F;
            this.textBox207.Name = "textBox207";
            this.textBox207.OutputFormat = resources.GetString("textBox207.OutputFormat");
            this.textBox207.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox207.Text = null;
            this.textBox207.Top = 0.923F;
            this.textBox207.Width = 0.88F;
            this.textBox208.CanShrink = true;
            this.textBox208.Height = 0.15F;
            this.textBox208.Left = 6.678F;
            this.textBox208.Name = "textBox208";
            this.textBox208.OutputFormat = resources.GetString("textBox208.OutputFormat");
            this.textBox208.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox208.Text = null;
            this.textBox208.Top = 0.923F;
            this.textBox208.Width = 1.02F;
            this.label26.Height = 0.15F;
            this.label26.HyperLink = null;
            this.label26.Left = 3F;
            this.label26.Name = "label26";
            this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.label26.Text = "- Anticipos ";
            this.label26.Top = 0.761F;
            this.label26.Width = 0.7200021F;
            this.label27.Height = 0.15F;
            this.label27.HyperLink = null;
            this.label27.Left = 3F;
            this.label27.Name = "label27";
            this.label27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.label27.Text = "Ventas Netas";
            this.label27.Top = 0.923F;
            this.label27.Width = 0.7200021F;
            this.textBox278.CanShrink = true;
            this.textBox278.DataField = "Descuento";
            this.textBox278.Height = 0.15F;
            this.textBox278.Left = 4.47F;
            this.textBox278.Name = "textBox278";
            this.textBox278.OutputFormat = resources.GetString("textBox278.OutputFormat");
            this.textBox278.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox278.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox278.SummaryGroup = "groupDocumento";
            this.textBox278.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox278.Text = "0.00";
            this.textBox278.Top = 0F;
            this.textBox278.Visible = false;
            this.textBox278.Width = 0.3079999F;
            this.label45.Height = 0.15F;
            this.label45.HyperLink = null;
            this.label45.Left = 3F;
            this.label45.Name = "label45";
            this.label45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.label45.Text = " Anticipos Facturado";
            this.label45.Top = 0.591F;
            this.label45.Width = 1.103F;
            this.textBox279.CanShrink = true;
            this.textBox279.DataField = "SubTotalAnticipoFacturado";
            this.textBox279.Height = 0.15F;
            this.textBox279.Left = 4.769F;
            this.textBox279.Name = "textBox279";
            this.textBox279.OutputFormat = resources.GetString("textBox279.OutputFormat");
            this.textBox279.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox279.SummaryGroup = "groupCrediContado";
            this.textBox279.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox279.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox279.Text = null;
            this.textBox279.Top = 0.591F;
            this.textBox279.Width = 1.02F;
            this.textBox280.DataField = "IvaAnticipoFacturado";
            this.textBox280.Height = 0.15F;
            this.textBox280.Left = 5.783F;
            this.textBox280.Name = "textBox280";
            this.textBox280.OutputFormat = resources.GetString("textBox280.OutputFormat");
            this.textBox280.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox280.SummaryGroup = "groupCrediContado";
            this.textBox280.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox280.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox280.Text = "123456789012345";
            this.textBox280.Top = 0.591F;
            this.textBox280.Width = 0.88F;
            this.textBox281.CanShrink = true;
            this.textBox281.DataField = "TotalAnticipoFacturado";
            this.textBox281.Height = 0.15F;
            this.textBox281.Left = 6.681F;
            this.textBox281.Name = "textBox281";
            this.textBox281.OutputFormat = resources.GetString("textBox281.OutputFormat");
            this.textBox281.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox281.SummaryGroup = "groupCrediContado";
            this.textBox281.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox281.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox281.Text = null;
            this.textBox281.Top = 0.591F;
            this.textBox281.Width = 1.02F;
            this.textBox372.CanShrink = true;
            this.textBox372.DataField = "TotalCantidadKilos";
            this.textBox372.Height = 0.14F;
            this.textBox372.Left = 3.687F;
            this.textBox372.Name = "textBox372";
            this.textBox372.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox372.SummaryGroup = "groupDocumento";
            this.textBox372.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox372.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox372.Text = null;
            this.textBox372.Top = 0.159F;
            this.textBox372.Width = 0.7629998F;
            this.textBox373.CanShrink = true;
            this.textBox373.Height = 0.14F;
            this.textBox373.Left = 2.994F;
            this.textBox373.Name = "textBox373";
            this.textBox373.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
            this.textBox373.Text = "Total Kilos:";
            this.textBox373.Top = 0.159F;
            this.textBox373.Width = 0.6479999F;
            this.textBox394.CanShrink = true;
            this.textBox394.Height = 0.15F;
            this.textBox394.Left = 4.47F;
            this.textBox394.Name = "textBox394";
            this.textBox394.OutputFormat = resources.GetString("textBox394.OutputFormat");
            this.textBox394.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox394.Text = "0.00";
            this.textBox394.Top = 0.152F;
            this.textBox394.Width = 0.3079999F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.CanShrink = true;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox11,
                        this.textBox12,
                        this.textBox13,
                        this.textBox14,
                        this.textBox15,
                        this.line7,
                        this.textBox21,
                        this.lblClienteClave,
                        this.lblClienteNombre,
                        this.textBox22,
                        this.lblSubtotal,
                        this.lblIva,
                        this.lblTotal,
                        this.textBox23,
                        this.textBox24,
                        this.textBox25,
                        this.textBox26,
                        this.textBox19,
                        this.textBox20,
                        this.lblDocumento,
                        this.lblVta,
                        this.lblNVta,
                        this.textBox106,
                        this.textBox276,
                        this.textBox368});
            this.groupEtiquetas.Height = 0.1895833F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.BeforePrint += new System.EventHandler(this.groupEtiquetas_BeforePrint);
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Courier New; font-size: 11pt; font-weight: bold; text-align: justif" +
    "y; vertical-align: middle; ddo-char-set: 1";
            this.textBox11.Text = "Clave";
            this.textBox11.Top = 0.232F;
            this.textBox11.Width = 1F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.15F;
            this.textBox12.Left = 1F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Courier New; font-size: 11pt; font-weight: bold; text-align: left; " +
    "vertical-align: middle; ddo-char-set: 1";
            this.textBox12.Text = "Nombre Artículo";
            this.textBox12.Top = 0.232F;
            this.textBox12.Width = 4.18F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 5.18F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center;" +
    " vertical-align: middle; ddo-char-set: 0";
            this.textBox13.Text = "Cantidad Vend.";
            this.textBox13.Top = 0.232F;
            this.textBox13.Width = 0.9F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 6.07F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center;" +
    " vertical-align: middle; ddo-char-set: 0";
            this.textBox14.Text = "Precio Unitario";
            this.textBox14.Top = 0.232F;
            this.textBox14.Width = 0.94F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 7.007F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center;" +
    " vertical-align: middle; ddo-char-set: 0";
            this.textBox15.Text = "Total";
            this.textBox15.Top = 0.232F;
            this.textBox15.Width = 0.93F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.392F;
            this.line7.Width = 7.939001F;
            this.line7.X1 = 0F;
            this.line7.X2 = 7.939001F;
            this.line7.Y1 = 0.392F;
            this.line7.Y2 = 0.392F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.16F;
            this.textBox21.Left = 1.664F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Fecha";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.4100002F;
            // 
            // lblClienteClave
            // 
            this.lblClienteClave.CanShrink = true;
            this.lblClienteClave.Height = 0.16F;
            this.lblClienteClave.Left = 2.104F;
            this.lblClienteClave.Name = "lblClienteClave";
            this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.lblClienteClave.Text = "Cliente";
            this.lblClienteClave.Top = 0F;
            this.lblClienteClave.Width = 0.525F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.16F;
            this.lblClienteNombre.Left = 2.906F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "Nombre";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 0.5950001F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.16F;
            this.textBox22.Left = 0.854F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = "SerieFolio";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.796F;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.CanShrink = true;
            this.lblSubtotal.Height = 0.16F;
            this.lblSubtotal.Left = 4.773F;
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.lblSubtotal.Text = "Subtotal";
            this.lblSubtotal.Top = 0F;
            this.lblSubtotal.Width = 1.017F;
            // 
            // lblIva
            // 
            this.lblIva.CanShrink = true;
            this.lblIva.Height = 0.16F;
            this.lblIva.Left = 6.657001F;
            this.lblIva.Name = "lblIva";
            this.lblIva.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblIva.Text = "I.V.A.";
            this.lblIva.Top = 0F;
            this.lblIva.Width = 0.88F;
            // 
            // lblTotal
            // 
            this.lblTotal.CanShrink = true;
            this.lblTotal.Height = 0.16F;
            this.lblTotal.Left = 10.2F;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTotal.Text = "Total";
            this.lblTotal.Top = 0F;
            this.lblTotal.Width = 0.9299984F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.16F;
            this.textBox23.Left = 5.787F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "I.E.P.S.";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.88F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.16F;
            this.textBox24.Left = 7.537F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Impuesto Local\r\n";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.88F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.16F;
            this.textBox25.Left = 8.417001F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = "ISR Retenido";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.88F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.16F;
            this.textBox26.Left = 9.290001F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = "IVA Retenido";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.88F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.27F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.3F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.22F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.16F;
            this.lblDocumento.Left = 0.5700001F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "TCo";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.239F;
            // 
            // lblVta
            // 
            this.lblVta.CanShrink = true;
            this.lblVta.Height = 0.16F;
            this.lblVta.Left = 11.153F;
            this.lblVta.Name = "lblVta";
            this.lblVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblVta.Text = "Vta.";
            this.lblVta.Top = 0F;
            this.lblVta.Width = 0.2999993F;
            // 
            // lblNVta
            // 
            this.lblNVta.CanShrink = true;
            this.lblNVta.Height = 0.16F;
            this.lblNVta.Left = 11.393F;
            this.lblNVta.Name = "lblNVta";
            this.lblNVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblNVta.Text = "NVta.";
            this.lblNVta.Top = 0F;
            this.lblNVta.Width = 0.35F;
            // 
            // textBox106
            // 
            this.textBox106.Height = 0.16F;
            this.textBox106.Left = 11.77F;
            this.textBox106.Name = "textBox106";
            this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
            this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox106.Text = ".";
            this.textBox106.Top = 0F;
            this.textBox106.Width = 0.083F;
            // 
            // textBox276
            // 
            this.textBox276.CanShrink = true;
            this.textBox276.Height = 0.16F;
            this.textBox276.Left = 4.455F;
            this.textBox276.Name = "textBox276";
            this.textBox276.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox276.Text = "%D";
            this.textBox276.Top = 0F;
            this.textBox276.Width = 0.3079999F;
            // 
            // textBox368
            // 
            this.textBox368.CanShrink = true;
            this.textBox368.Height = 0.16F;
            this.textBox368.Left = 3.717F;
            this.textBox368.Name = "textBox368";
            this.textBox368.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox368.Text = "Comp. Origen";
            this.textBox368.Top = 0F;
            this.textBox368.Width = 0.7330002F;
            // 
            // groupFooterGeneral
            // 
            this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.label5,
                        this.txtRegistrosGen,
                        this.textBox1,
                        this.textBox2,
                        this.textBox3,
                        this.textBox4,
                        this.textBox5,
                        this.textBox6,
                        this.textBox40,
                        this.label8,
                        this.label12,
                        this.textBox67,
                        this.textBox68,
                        this.textBox69,
                        this.textBox70,
                        this.textBox71,
                        this.textBox78,
                        this.textBox79,
                        this.textBox105,
                        this.textBox118,
                        this.textBox337,
                        this.textBox338,
                        this.textBox339,
                        this.textBox340,
                        this.textBox341,
                        this.textBox342,
                        this.textBox343,
                        this.textBox344,
                        this.textBox345,
                        this.label48,
                        this.label49,
                        this.label50,
                        this.textBox392,
                        this.textBox393});
            this.groupFooterGeneral.Height = 0.87F;
            this.groupFooterGeneral.Name = "groupFooterGeneral";
            this.groupFooterGeneral.Format += new System.EventHandler(this.reportFooterReport_Format);
            this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.reportFooterGeneral_BeforePrint);
            // 
            // label5
            // 
            this.label5.Height = 0.15F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.182F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label5.Text = "Total General.";
            this.label5.Top = 0F;
            this.label5.Width = 1.727F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdVenta";
            this.txtRegistrosGen.DistinctField = "IdVenta";
            this.txtRegistrosGen.Height = 0.15F;
            this.txtRegistrosGen.Left = 3.737F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupGeneral";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.366F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "SubTotal";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 4.774F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.02F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "IVA";
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 6.653F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.88F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "IEPSTrasladado";
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 5.784F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.88F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "ImpuestoLocal";
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 7.51F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.88F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "ISRRetenidoTot";
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 8.379999F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.88F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "IVARetenidoTot";
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 9.243F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.88F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "Total";
            this.textBox40.Height = 0.15F;
            this.textBox40.Left = 10.11F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 1.02F;
            // 
            // label8
            // 
            this.label8.Height = 0.1F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label8.Text = "";
            this.label8.Top = 0.77F;
            this.label8.Width = 10.16F;
            // 
            // label12
            // 
            this.label12.Height = 0.15F;
            this.label12.HyperLink = null;
            this.label12.Left = 2.999998F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label12.Text = "Registros: ";
            this.label12.Top = 0F;
            this.label12.Width = 0.7200021F;
            // 
            // textBox67
            // 
            this.textBox67.DataField = "IVARetenidoPorc";
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 9.240001F;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox67.Text = "123.55%";
            this.textBox67.Top = 0.16F;
            this.textBox67.Width = 0.88F;
            // 
            // textBox68
            // 
            this.textBox68.DataField = "ISRRetenidoPorc";
            this.textBox68.Height = 0.14F;
            this.textBox68.Left = 8.379999F;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox68.Text = "123.55%";
            this.textBox68.Top = 0.16F;
            this.textBox68.Width = 0.88F;
            // 
            // textBox69
            // 
            this.textBox69.DataField = "ImpuestoLocalPorc";
            this.textBox69.Height = 0.14F;
            this.textBox69.Left = 7.507F;
            this.textBox69.Name = "textBox69";
            this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
            this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox69.Text = "123.55%";
            this.textBox69.Top = 0.16F;
            this.textBox69.Width = 0.88F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "IVAPorc";
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 6.643F;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox70.Text = "123.55%";
            this.textBox70.Top = 0.16F;
            this.textBox70.Width = 0.88F;
            // 
            // textBox71
            // 
            this.textBox71.DataField = "IEPSTrasladadoPorc";
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 5.79F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox71.Text = "123.55%";
            this.textBox71.Top = 0.16F;
            this.textBox71.Width = 0.88F;
            // 
            // textBox78
            // 
            this.textBox78.CanShrink = true;
            this.textBox78.Height = 0.15F;
            this.textBox78.Left = 0F;
            this.textBox78.Name = "textBox78";
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0F;
            this.textBox78.Width = 0.27F;
            // 
            // textBox79
            // 
            this.textBox79.CanShrink = true;
            this.textBox79.Height = 0.15F;
            this.textBox79.Left = 0.25F;
            this.textBox79.Name = "textBox79";
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0F;
            this.textBox79.Width = 0.27F;
            // 
            // textBox105
            // 
            this.textBox105.DataField = ".";
            this.textBox105.Height = 0.15F;
            this.textBox105.Left = 11.18F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0F;
            this.textBox105.Width = 0.083F;
            // 
            // textBox118
            // 
            this.textBox118.DataField = ".";
            this.textBox118.Height = 0.14F;
            this.textBox118.Left = 11.18F;
            this.textBox118.Name = "textBox118";
            this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
            this.textBox118.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
            this.textBox118.Text = null;
            this.textBox118.Top = 0.16F;
            this.textBox118.Width = 0.083F;
            // 
            // textBox337
            // 
            this.textBox337.CanShrink = true;
            this.textBox337.DataField = "TotalAnticipoFacturado";
            this.textBox337.Height = 0.15F;
            this.textBox337.Left = 6.669001F;
            this.textBox337.Name = "textBox337";
            this.textBox337.OutputFormat = resources.GetString("textBox337.OutputFormat");
            this.textBox337.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox337.SummaryGroup = "groupGeneral";
            this.textBox337.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox337.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox337.Text = null;
            this.textBox337.Top = 0.2980001F;
            this.textBox337.Visible = false;
            this.textBox337.Width = 1.02F;
            // 
            // textBox338
            // 
            this.textBox338.CanShrink = true;
            this.textBox338.Height = 0.15F;
            this.textBox338.Left = 6.663993F;
            this.textBox338.Name = "textBox338";
            this.textBox338.OutputFormat = resources.GetString("textBox338.OutputFormat");
            this.textBox338.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox338.Text = null;
            this.textBox338.Top = 0.6100001F;
            this.textBox338.Visible = false;
            this.textBox338.Width = 1.02F;
            // 
            // textBox339
            // 
            this.textBox339.CanShrink = true;
            this.textBox339.DataField = "TotalAnticipo";
            this.textBox339.Height = 0.15F;
            this.textBox339.Left = 6.663993F;
            this.textBox339.Name = "textBox339";
            this.textBox339.OutputFormat = resources.GetString("textBox339.OutputFormat");
            this.textBox339.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox339.SummaryGroup = "groupGeneral";
            this.textBox339.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox339.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox339.Text = null;
            this.textBox339.Top = 0.4580001F;
            this.textBox339.Visible = false;
            this.textBox339.Width = 1.02F;
            // 
            // textBox340
            // 
            this.textBox340.DataField = "IvaAnticipoFacturado";
            this.textBox340.Height = 0.15F;
            this.textBox340.Left = 5.789998F;
            this.textBox340.Name = "textBox340";
            this.textBox340.OutputFormat = resources.GetString("textBox340.OutputFormat");
            this.textBox340.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox340.SummaryGroup = "groupGeneral";
            this.textBox340.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox340.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox340.Text = "123456789012345";
            this.textBox340.Top = 0.2980001F;
            this.textBox340.Visible = false;
            this.textBox340.Width = 0.88F;
            // 
            // textBox341
            // 
            this.textBox341.CanShrink = true;
            this.textBox341.Height = 0.15F;
            this.textBox341.Left = 5.795F;
            this.textBox341.Name = "textBox341";
            this.textBox341.OutputFormat = resources.GetString("textBox341.OutputFormat");
        }
    }
}
