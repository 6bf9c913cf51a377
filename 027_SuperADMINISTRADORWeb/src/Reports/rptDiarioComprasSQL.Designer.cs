using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        private void InitializeComponentPart2()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioComprasSQL));
            DataDynamics.ActiveReports.ARControl[] controls;
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-" +
    "set: 1";
			this.textBox29.SummaryGroup = "groupEmpresa";
			this.textBox29.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox29.Text = "123456789012345";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.66F;
			this.textBox30.DataField = "IVARetenidoTot";
			this.textBox30.Height = 0.15F;
			this.textBox30.Left = 9.014001F;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-" +
    "set: 1";
			this.textBox30.SummaryGroup = "groupEmpresa";
			this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox30.Text = "123456789012345";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.66F;
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "Total";
			this.textBox31.Height = 0.15F;
			this.textBox31.Left = 9.740001F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-" +
    "set: 1";
			this.textBox31.SummaryGroup = "groupEmpresa";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.8400016F;
			this.textBox41.CanShrink = true;
			this.textBox41.DataField = "EmpresaClave";
			this.textBox41.Height = 0.15F;
			this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox41.Text = "123";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.28F;
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 1.182F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-s" +
    "et: 1";
			this.label1.Text = "Total Empresa.";
			this.label1.Top = 0F;
			this.label1.Width = 1.68F;
			this.label7.Height = 0.1F;
			this.label7.HyperLink = null;
			this.label7.Left = 0F;
			this.label7.Name = "label7";
			this.label7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; d" +
    "do-char-set: 1";
			this.label7.Text = "";
			this.label7.Top = 0.302F;
			this.label7.Width = 10.2F;
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "Id";
			this.txtRegistrosEmp.DistinctField = "Id";
			this.txtRegistrosEmp.Height = 0.15F;
			this.txtRegistrosEmp.Left = 3.677F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.386F;
			this.label11.Height = 0.15F;
			this.label11.HyperLink = null;
			this.label11.Left = 3F;
			this.label11.Name = "label11";
			this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label11.Text = "Registros: ";
			this.label11.Top = 0F;
			this.label11.Width = 0.67F;
			this.textBox72.DataField = "IVARetenidoPorc";
			this.textBox72.Height = 0.14F;
			this.textBox72.Left = 9.014001F;
			this.textBox72.Name = "textBox72";
			this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
			this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox72.Text = "123.5%";
			this.textBox72.Top = 0.152F;
			this.textBox72.Width = 0.66F;
			this.textBox73.DataField = "ISRRetenidoPorc";
			this.textBox73.Height = 0.14F;
			this.textBox73.Left = 8.282001F;
			this.textBox73.Name = "textBox73";
			this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox73.Text = "123.5%";
			this.textBox73.Top = 0.152F;
			this.textBox73.Width = 0.66F;
			this.textBox74.DataField = "ImpuestoLocalPorc";
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 7.582F;
			this.textBox74.Name = "textBox74";
			this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox74.Text = "123.5%";
			this.textBox74.Top = 0.152F;
			this.textBox74.Width = 0.66F;
			this.textBox75.DataField = "IVAPorc";
			this.textBox75.Height = 0.14F;
			this.textBox75.Left = 6.882F;
			this.textBox75.Name = "textBox75";
			this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
			this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox75.Text = "123.5%";
			this.textBox75.Top = 0.152F;
			this.textBox75.Width = 0.66F;
			this.textBox76.DataField = "IEPSTrasladadoPorc";
			this.textBox76.Height = 0.14F;
			this.textBox76.Left = 6.19F;
			this.textBox76.Name = "textBox76";
			this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
			this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox76.Text = "123.5%";
			this.textBox76.Top = 0.152F;
			this.textBox76.Width = 0.6600001F;
			this.textBox77.CanShrink = true;
			this.textBox77.Height = 0.15F;
			this.textBox77.Left = 0.29F;
			this.textBox77.Name = "textBox77";
			this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox77.Text = null;
			this.textBox77.Top = 0F;
			this.textBox77.Width = 0.24F;
			this.textBox106.Height = 0.15F;
			this.textBox106.Left = 10.93F;
			this.textBox106.Name = "textBox106";
			this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
			this.textBox106.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
			this.textBox106.Text = ".";
			this.textBox106.Top = 0F;
			this.textBox106.Width = 0.08300021F;
			this.textBox107.Height = 0.14F;
			this.textBox107.Left = 10.93F;
			this.textBox107.Name = "textBox107";
			this.textBox107.OutputFormat = resources.GetString("textBox107.OutputFormat");
			this.textBox107.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
			this.textBox107.Text = ".";
			this.textBox107.Top = 0.152F;
			this.textBox107.Width = 0.08300021F;
			this.textBox177.CanShrink = true;
			this.textBox177.DataField = "DescuentoGlobalPorImporte";
			this.textBox177.Height = 0.15F;
			this.textBox177.Left = 5.611F;
			this.textBox177.Name = "textBox177";
			this.textBox177.OutputFormat = resources.GetString("textBox177.OutputFormat");
			this.textBox177.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox177.SummaryGroup = "groupEmpresa";
			this.textBox177.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox177.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox177.Text = "1234567";
			this.textBox177.Top = 0F;
			this.textBox177.Width = 0.545F;
			this.textBox185.CanShrink = true;
			this.textBox185.DataField = "TotalCantidadKilos";
			this.textBox185.Height = 0.15F;
			this.textBox185.Left = 1.934F;
			this.textBox185.Name = "textBox185";
			this.textBox185.OutputFormat = resources.GetString("textBox185.OutputFormat");
			this.textBox185.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox185.SummaryGroup = "groupEmpresa";
			this.textBox185.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox185.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox185.Text = "1234567";
			this.textBox185.Top = 0.152F;
			this.textBox185.Width = 0.918F;
			this.label30.Height = 0.15F;
			this.label30.HyperLink = null;
			this.label30.Left = 1.182F;
			this.label30.Name = "label30";
			this.label30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label30.Text = "Total Kilos:";
			this.label30.Top = 0.152F;
			this.label30.Width = 0.739F;
			controls = new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox54};
			this.groupSucursal.Controls.AddRange(controls);
			this.groupSucursal.Height = 0.14F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Visible = false;
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = 0.14F;
			this.txtHeaderSucursal.Left = 0.29F;
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.txtHeaderSucursal.Text = null;
			this.txtHeaderSucursal.Top = 0F;
			this.txtHeaderSucursal.Width = 0.24F;
			this.txtSucursal.DataField = "SucursalNombre";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 0.9300001F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 7.497F;
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.28F;
			controls = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label2,
            this.textBox8,
            this.textBox32,
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.label6,
            this.txtRegistrosSuc,
            this.label10,
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.textBox104,
            this.textBox105,
            this.textBox176,
            this.textBox184,
            this.label29};
			this.groupFooterSucursal.Controls.AddRange(controls);
			this.groupFooterSucursal.Height = 0.402F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Visible = false;
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
			this.textBox38.CanShrink = true;
			this.textBox38.DataField = "SucursalClave";
			this.textBox38.Height = 0.15F;
			this.textBox38.Left = 0.29F;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox38.Text = "123";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.24F;
			this.textBox39.CanShrink = true;
			this.textBox39.DataField = "EmpresaClave";
			this.textBox39.Height = 0.15F;
			this.textBox39.Left = 0F;
			this.textBox39.Name = "textBox39";
			this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox39.Text = "123";
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.28F;
			this.label2.Height = 0.15F;
			this.label2.HyperLink = null;
			this.label2.Left = 1.182F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label2.Text = "Total Sucursal.";
			this.label2.Top = 0F;
			this.label2.Width = 1.68F;
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "SubTotal";
			this.textBox8.Height = 0.15F;
			this.textBox8.Left = 4.827F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox8.SummaryGroup = "groupSucursal";
			this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.7700001F;
			this.textBox32.DataField = "IVA";
			this.textBox32.Height = 0.15F;
			this.textBox32.Left = 6.882F;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox32.SummaryGroup = "groupSucursal";
			this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox32.Text = "123456789012345";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 0.66F;
			this.textBox33.DataField = "IEPSTrasladadoTot";
			this.textBox33.Height = 0.15F;
			this.textBox33.Left = 6.19F;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox33.SummaryGroup = "groupSucursal";
			this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox33.Text = "123456789012345";
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.6600001F;
			this.textBox34.DataField = "ImpuestoLocalTot";
			this.textBox34.Height = 0.15F;
			this.textBox34.Left = 7.582F;
			this.textBox34.Name = "textBox34";
			this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox34.SummaryGroup = "groupSucursal";
			this.textBox34.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox34.Text = "123456789012345";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.66F;
			this.textBox35.DataField = "ISRRetenidoTot";
			this.textBox35.Height = 0.15F;
			this.textBox35.Left = 8.282001F;
			this.textBox35.Name = "textBox35";
			this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox35.SummaryGroup = "groupSucursal";
			this.textBox35.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox35.Text = "123456789012345";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 0.66F;
			this.textBox36.DataField = "IVARetenidoTot";
			this.textBox36.Height = 0.15F;
			this.textBox36.Left = 9.014001F;
			this.textBox36.Name = "textBox36";
			this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox36.SummaryGroup = "groupSucursal";
			this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox36.Text = "123456789012345";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.66F;
			this.textBox37.CanShrink = true;
			this.textBox37.DataField = "Total";
			this.textBox37.Height = 0.15F;
			this.textBox37.Left = 9.740001F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox37.SummaryGroup = "groupSucursal";
			this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox37.Text = null;
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.8400016F;
			this.label6.Height = 0.1F;
			this.label6.HyperLink = null;
			this.label6.Left = 0F;
			this.label6.Name = "label6";
			this.label6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; d" +
    "do-char-set: 1";
			this.label6.Text = "";
			this.label6.Top = 0.302F;
			this.label6.Width = 10.2F;
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "Id";
			this.txtRegistrosSuc.DistinctField = "Id";
			this.txtRegistrosSuc.Height = 0.15F;
			this.txtRegistrosSuc.Left = 3.677F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Width = 0.386F;
			this.label10.Height = 0.15F;
			this.label10.HyperLink = null;
			this.label10.Left = 3F;
			this.label10.Name = "label10";
			this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label10.Text = "Registros: ";
			this.label10.Top = 0F;
			this.label10.Width = 0.67F;
			this.textBox62.DataField = "IVARetenidoPorc";
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 9.014001F;
			this.textBox62.Name = "textBox62";
			this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
			this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox62.Text = "123.5%";
			this.textBox62.Top = 0.152F;
			this.textBox62.Width = 0.66F;
			this.textBox63.DataField = "ISRRetenidoPorc";
			this.textBox63.Height = 0.14F;
			this.textBox63.Left = 8.282001F;
			this.textBox63.Name = "textBox63";
			this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
			this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox63.Text = "123.5%";
			this.textBox63.Top = 0.152F;
			this.textBox63.Width = 0.66F;
			this.textBox64.DataField = "ImpuestoLocalPorc";
			this.textBox64.Height = 0.14F;
			this.textBox64.Left = 7.582F;
			this.textBox64.Name = "textBox64";
			this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
			this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox64.Text = "123.5%";
			this.textBox64.Top = 0.152F;
			this.textBox64.Width = 0.66F;
			this.textBox65.DataField = "IVAPorc";
			this.textBox65.Height = 0.14F;
			this.textBox65.Left = 6.882F;
			this.textBox65.Name = "textBox65";
			this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox65.Text = "123.5%";
			this.textBox65.Top = 0.152F;
			this.textBox65.Width = 0.66F;
			this.textBox66.DataField = "IEPSTrasladadoPorc";
			this.textBox66.Height = 0.14F;
			this.textBox66.Left = 6.19F;
			this.textBox66.Name = "textBox66";
			this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
			this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox66.Text = "123.5%";
			this.textBox66.Top = 0.152F;
			this.textBox66.Width = 0.6600001F;
			this.textBox104.Height = 0.15F;
			this.textBox104.Left = 10.93F;
			this.textBox104.Name = "textBox104";
			this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
			this.textBox104.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
			this.textBox104.Text = ".";
			this.textBox104.Top = 0F;
			this.textBox104.Width = 0.08300021F;
			this.textBox105.Height = 0.14F;
			this.textBox105.Left = 10.93F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
			this.textBox105.Text = ".";
			this.textBox105.Top = 0.152F;
			this.textBox105.Width = 0.08300021F;
			this.textBox176.CanShrink = true;
			this.textBox176.DataField = "DescuentoGlobalPorImporte";
			this.textBox176.Height = 0.15F;
			this.textBox176.Left = 5.611F;
			this.textBox176.Name = "textBox176";
			this.textBox176.OutputFormat = resources.GetString("textBox176.OutputFormat");
			this.textBox176.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox176.SummaryGroup = "groupSucursal";
			this.textBox176.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox176.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox176.Text = "1234567";
			this.textBox176.Top = 0F;
			this.textBox176.Width = 0.545F;
			this.textBox184.CanShrink = true;
			this.textBox184.DataField = "TotalCantidadKilos";
			this.textBox184.Height = 0.15F;
			this.textBox184.Left = 1.934F;
			this.textBox184.Name = "textBox184";
			this.textBox184.OutputFormat = resources.GetString("textBox184.OutputFormat");
			this.textBox184.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox184.SummaryGroup = "groupSucursal";
			this.textBox184.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox184.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox184.Text = "1234567";
			this.textBox184.Top = 0.152F;
			this.textBox184.Width = 0.918F;
			this.label29.Height = 0.15F;
			this.label29.HyperLink = null;
			this.label29.Left = 1.182F;
			this.label29.Name = "label29";
			this.label29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label29.Text = "Total Kilos:";
			this.label29.Top = 0.152F;
			this.label29.Width = 0.739F;
			controls = new DataDynamics.ActiveReports.ARControl[] {
            this.txtSerie,
            this.textBox52,
            this.textBox55,
            this.textBox56};
			this.groupDocumento.Controls.AddRange(controls);
			this.groupDocumento.DataField = "DocumentoClave";
			this.groupDocumento.Height = 0.14F;
			this.groupDocumento.Name = "groupDocumento";
			this.txtSerie.DataField = "DocumentoClave";
			this.txtSerie.Height = 0.14F;
			this.txtSerie.Left = 0.55F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
			this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 0F;
			this.txtSerie.Width = 0.249F;
			this.textBox52.DataField = "DocumentoNombre";
			this.textBox52.Height = 0.14F;
			this.textBox52.Left = 0.9300001F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 7.497F;
			this.textBox55.DataField = "SucursalClave";
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 0.29F;
			this.textBox55.Name = "textBox55";
			this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox55.Text = null;
			this.textBox55.Top = 0F;
			this.textBox55.Width = 0.24F;
			this.textBox56.DataField = "EmpresaClave";
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 0F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox56.Text = null;
			this.textBox56.Top = 0F;
			this.textBox56.Width = 0.28F;
			this.groupFooterDocumento.CanShrink = true;
			controls = new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox10,
            this.textBox45,
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox50,
            this.textBox51,
            this.label4,
            this.txtRegistrosDoc,
            this.label9,
            this.textBox57,
            this.textBox58,
            this.textBox59,
            this.textBox60,
            this.textBox61,
            this.textBox100,
            this.textBox101,
            this.textBox171,
            this.textBox187,
            this.label32};
			this.groupFooterDocumento.Controls.AddRange(controls);
			this.groupFooterDocumento.Height = 0.4040833F;
			this.groupFooterDocumento.Name = "groupFooterDocumento";
			this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
			this.groupFooterDocumento.BeforePrint += new System.EventHandler(this.groupFooterDocumento_BeforePrint);
			this.lblTotalDocumento.Height = 0.15F;
			this.lblTotalDocumento.HyperLink = null;
			this.lblTotalDocumento.Left = 1.182F;
			this.lblTotalDocumento.Name = "lblTotalDocumento";
			this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.lblTotalDocumento.Text = "Total Tipo Comprobante.";
			this.lblTotalDocumento.Top = 0F;
			this.lblTotalDocumento.Width = 1.68F;
			this.textBox42.CanShrink = true;
			this.textBox42.DataField = "EmpresaClave";
			this.textBox42.Height = 0.15F;
			this.textBox42.Left = 0F;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox42.Text = "123";
			this.textBox42.Top = 0F;
			this.textBox42.Width = 0.28F;
			this.textBox43.CanShrink = true;
			this.textBox43.DataField = "DocumentoClave";
			this.textBox43.Height = 0.15F;
			this.textBox43.Left = 0.55F;
			this.textBox43.Name = "textBox43";
			this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox43.Text = "12";
			this.textBox43.Top = 0F;
			this.textBox43.Width = 0.249F;
			this.textBox44.CanShrink = true;
			this.textBox44.DataField = "SucursalClave";
			this.textBox44.Height = 0.15F;
			this.textBox44.Left = 0.29F;
			this.textBox44.Name = "textBox44";
			this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox44.Text = "123";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.24F;
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "SubTotal";
			this.textBox10.Height = 0.15F;
			this.textBox10.Left = 4.827F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox10.SummaryGroup = "groupDocumento";
			this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.7700001F;
			this.textBox45.DataField = "IVA";
			this.textBox45.Height = 0.15F;
			this.textBox45.Left = 6.882F;
			this.textBox45.Name = "textBox45";
			this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
			this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox45.SummaryGroup = "groupDocumento";
			this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox45.Text = "123456789012345\r\n";
			this.textBox45.Top = 0F;
			this.textBox45.Width = 0.66F;
			this.textBox47.DataField = "IEPSTrasladado";
			this.textBox47.Height = 0.15F;
			this.textBox47.Left = 6.19F;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox47.SummaryGroup = "groupDocumento";
			this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox47.Text = "123456789012345";
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.6600001F;
			this.textBox48.DataField = "ImpuestoLocal";
			this.textBox48.Height = 0.15F;
			this.textBox48.Left = 7.582F;
			this.textBox48.Name = "textBox48";
			this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox48.SummaryGroup = "groupDocumento";
			this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Text = "123456789012345";
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.66F;
			this.textBox49.DataField = "ISRRetenido";
			this.textBox49.Height = 0.15F;
			this.textBox49.Left = 8.282001F;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox49.SummaryGroup = "groupDocumento";
			this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox49.Text = "123456789012345";
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.66F;
			this.textBox50.DataField = "IVARetenido";
			this.textBox50.Height = 0.15F;
			this.textBox50.Left = 9.014001F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox50.SummaryGroup = "groupDocumento";
			this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox50.Text = "123456789012345";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 0.66F;
			this.textBox51.CanShrink = true;
			this.textBox51.DataField = "Total";
			this.textBox51.Height = 0.15F;
			this.textBox51.Left = 9.740001F;
			this.textBox51.Name = "textBox51";
			this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
			this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox51.SummaryGroup = "groupDocumento";
			this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox51.Text = null;
			this.textBox51.Top = 0F;
			this.textBox51.Width = 0.8400016F;
			this.label4.Height = 0.1F;
			this.label4.HyperLink = null;
			this.label4.Left = 0F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; d" +
    "do-char-set: 1";
			this.label4.Text = "";
			this.label4.Top = 0.302F;
			this.label4.Width = 10.2F;
			this.txtRegistrosDoc.CanShrink = true;
			this.txtRegistrosDoc.DataField = "Id";
			this.txtRegistrosDoc.DistinctField = "Id";
			this.txtRegistrosDoc.Height = 0.15F;
			this.txtRegistrosDoc.Left = 3.677F;
			this.txtRegistrosDoc.Name = "txtRegistrosDoc";
			this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosDoc.SummaryGroup = "groupDocumento";
			this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosDoc.Text = null;
			this.txtRegistrosDoc.Top = 0F;
			this.txtRegistrosDoc.Width = 0.386F;
			this.label9.Height = 0.15F;
			this.label9.HyperLink = null;
			this.label9.Left = 3F;
			this.label9.Name = "label9";
			this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label9.Text = "Registros: ";
			this.label9.Top = 0F;
			this.label9.Width = 0.67F;
			this.textBox57.Height = 0.14F;
			this.textBox57.Left = 6.19F;
			this.textBox57.Name = "textBox57";
			this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
			this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox57.Text = "123.5%";
			this.textBox57.Top = 0.152F;
			this.textBox57.Width = 0.6600001F;
			this.textBox58.Height = 0.14F;
			this.textBox58.Left = 6.882F;
			this.textBox58.Name = "textBox58";
			this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
			this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox58.Text = "123.5%";
			this.textBox58.Top = 0.152F;
			this.textBox58.Width = 0.66F;
			this.textBox59.Height = 0.14F;
			this.textBox59.Left = 7.582F;
			this.textBox59.Name = "textBox59";
			this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox59.Text = "123.5%";
			this.textBox59.Top = 0.152F;
			this.textBox59.Width = 0.66F;
			this.textBox60.Height = 0.14F;
			this.textBox60.Left = 8.282001F;
			this.textBox60.Name = "textBox60";
			this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
			this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox60.Text = "123.5%";
			this.textBox60.Top = 0.152F;
			this.textBox60.Width = 0.66F;
			this.textBox61.Height = 0.14F;
			this.textBox61.Left = 9.014001F;
			this.textBox61.Name = "textBox61";
			this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
			this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox61.Text = "123.5%";
			this.textBox61.Top = 0.152F;
			this.textBox61.Width = 0.66F;
			this.textBox100.Height = 0.15F;
			this.textBox100.Left = 10.93F;
			this.textBox100.Name = "textBox100";
			this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
			this.textBox100.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
			this.textBox100.Text = ".";
			this.textBox100.Top = 0F;
			this.textBox100.Width = 0.08300021F;
			this.textBox101.Height = 0.14F;
			this.textBox101.Left = 10.93F;
			this.textBox101.Name = "textBox101";
			this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
			this.textBox101.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align" +
    ": left; ddo-char-set: 1";
			this.textBox101.Text = ".";
			this.textBox101.Top = 0.152F;
			this.textBox101.Width = 0.08300021F;
			this.textBox171.CanShrink = true;
			this.textBox171.DataField = "DescuentoGlobalPorImporte";
			this.textBox171.Height = 0.15F;
			this.textBox171.Left = 5.611F;
			this.textBox171.Name = "textBox171";
			this.textBox171.OutputFormat = resources.GetString("textBox171.OutputFormat");
			this.textBox171.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox171.SummaryGroup = "groupDocumento";
			this.textBox171.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox171.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox171.Text = "1234567";
			this.textBox171.Top = 0F;
			this.textBox171.Width = 0.545F;
			this.textBox187.CanShrink = true;
			this.textBox187.DataField = "TotalCantidadKilos";
			this.textBox187.Height = 0.15F;
			this.textBox187.Left = 1.934F;
			this.textBox187.Name = "textBox187";
			this.textBox187.OutputFormat = resources.GetString("textBox187.OutputFormat");
			this.textBox187.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox187.SummaryGroup = "groupDocumento";
			this.textBox187.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox187.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox187.Text = "1234567";
			this.textBox187.Top = 0.152F;
			this.textBox187.Width = 0.918F;
			this.label32.Height = 0.15F;
			this.label32.HyperLink = null;
			this.label32.Left = 1.182F;
			this.label32.Name = "label32";
			this.label32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label32.Text = "Total Kilos:";
			this.label32.Top = 0.152F;
			this.label32.Width = 0.739F;
			this.groupEtiquetas.CanGrow = false;
			this.groupEtiquetas.CanShrink = true;
			controls = new DataDynamics.ActiveReports.ARControl[] {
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
            this.textBox99,
            this.textBox111,
            this.lblCpra,
            this.textBox169};
			this.groupEtiquetas.Controls.AddRange(controls);
			this.groupEtiquetas.Height = 0.1697777F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
			this.groupEtiquetas.BeforePrint += new System.EventHandler(this.groupEtiquetas_BeforePrint);
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.155F;
			this.textBox21.Left = 1.694F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = "Fecha";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.4000001F;
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.155F;
			this.lblClienteClave.Left = 2.12F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Proveedor";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.5450002F;
        }
    }
}
