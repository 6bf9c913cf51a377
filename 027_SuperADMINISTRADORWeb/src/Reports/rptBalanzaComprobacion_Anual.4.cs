/*
 * Lays out the balance rows and the branch group sections: the header shows branch keys and name,
 * and the footer's debit and credit boxes subtotal per branch.
 */
#region Using directives
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptBalanzaComprobacion_Anual.
	/// </summary>
	public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReports Designer generated code
        /// <summary>
        /// Each OutputFormat is read from this class's resources under the control name plus
        /// ".OutputFormat".
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanzaComprobacion_Anual));
            // 
            // txtEmpresaSD08
            // 
            this.txtEmpresaSD08.Height = 0.12F;
            this.txtEmpresaSD08.Left = 7.182F;
            this.txtEmpresaSD08.Name = "txtEmpresaSD08";
            this.txtEmpresaSD08.OutputFormat = resources.GetString("txtEmpresaSD08.OutputFormat");
            this.txtEmpresaSD08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD08.Text = null;
            this.txtEmpresaSD08.Top = 0.28F;
            this.txtEmpresaSD08.Width = 0.4829998F;
            // 
            // txtEmpresaSD07
            // 
            this.txtEmpresaSD07.DataField = "S07";
            this.txtEmpresaSD07.Height = 0.12F;
            this.txtEmpresaSD07.Left = 6.679F;
            this.txtEmpresaSD07.Name = "txtEmpresaSD07";
            this.txtEmpresaSD07.OutputFormat = resources.GetString("txtEmpresaSD07.OutputFormat");
            this.txtEmpresaSD07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD07.Text = null;
            this.txtEmpresaSD07.Top = 0.28F;
            this.txtEmpresaSD07.Width = 0.4829993F;
            // 
            // txtEmpresaSD06
            // 
            this.txtEmpresaSD06.DataField = "S06";
            this.txtEmpresaSD06.Height = 0.12F;
            this.txtEmpresaSD06.Left = 6.176F;
            this.txtEmpresaSD06.Name = "txtEmpresaSD06";
            this.txtEmpresaSD06.OutputFormat = resources.GetString("txtEmpresaSD06.OutputFormat");
            this.txtEmpresaSD06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD06.Text = null;
            this.txtEmpresaSD06.Top = 0.28F;
            this.txtEmpresaSD06.Width = 0.4830003F;
            // 
            // txtEmpresaSD05
            // 
            this.txtEmpresaSD05.DataField = "S05";
            this.txtEmpresaSD05.Height = 0.12F;
            this.txtEmpresaSD05.Left = 5.673F;
            this.txtEmpresaSD05.Name = "txtEmpresaSD05";
            this.txtEmpresaSD05.OutputFormat = resources.GetString("txtEmpresaSD05.OutputFormat");
            this.txtEmpresaSD05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD05.Text = null;
            this.txtEmpresaSD05.Top = 0.28F;
            this.txtEmpresaSD05.Width = 0.4829998F;
            // 
            // txtEmpresaSD04
            // 
            this.txtEmpresaSD04.DataField = "S04";
            this.txtEmpresaSD04.Height = 0.12F;
            this.txtEmpresaSD04.Left = 5.17F;
            this.txtEmpresaSD04.Name = "txtEmpresaSD04";
            this.txtEmpresaSD04.OutputFormat = resources.GetString("txtEmpresaSD04.OutputFormat");
            this.txtEmpresaSD04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD04.Text = null;
            this.txtEmpresaSD04.Top = 0.28F;
            this.txtEmpresaSD04.Width = 0.4829998F;
            // 
            // txtEmpresaSD01
            // 
            this.txtEmpresaSD01.DataField = "S01";
            this.txtEmpresaSD01.Height = 0.12F;
            this.txtEmpresaSD01.Left = 3.593F;
            this.txtEmpresaSD01.Name = "txtEmpresaSD01";
            this.txtEmpresaSD01.OutputFormat = resources.GetString("txtEmpresaSD01.OutputFormat");
            this.txtEmpresaSD01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD01.Text = null;
            this.txtEmpresaSD01.Top = 0.28F;
            this.txtEmpresaSD01.Width = 0.5050002F;
            // 
            // txtEmpresaSD02
            // 
            this.txtEmpresaSD02.DataField = "S02";
            this.txtEmpresaSD02.Height = 0.12F;
            this.txtEmpresaSD02.Left = 4.12F;
            this.txtEmpresaSD02.Name = "txtEmpresaSD02";
            this.txtEmpresaSD02.OutputFormat = resources.GetString("txtEmpresaSD02.OutputFormat");
            this.txtEmpresaSD02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD02.Text = null;
            this.txtEmpresaSD02.Top = 0.28F;
            this.txtEmpresaSD02.Width = 0.5049996F;
            // 
            // txtEmpresaSD03
            // 
            this.txtEmpresaSD03.DataField = "S03";
            this.txtEmpresaSD03.Height = 0.12F;
            this.txtEmpresaSD03.Left = 4.645F;
            this.txtEmpresaSD03.Name = "txtEmpresaSD03";
            this.txtEmpresaSD03.OutputFormat = resources.GetString("txtEmpresaSD03.OutputFormat");
            this.txtEmpresaSD03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD03.Text = null;
            this.txtEmpresaSD03.Top = 0.28F;
            this.txtEmpresaSD03.Width = 0.5049992F;
            // 
            // textBox95
            // 
            this.textBox95.Height = 0.12F;
            this.textBox95.Left = 3.201F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox95.Text = "SALDO";
            this.textBox95.Top = 0.28F;
            this.textBox95.Width = 0.3739998F;
            // 
            // textBox96
            // 
            this.textBox96.Height = 0.12F;
            this.textBox96.Left = 9.884F;
            this.textBox96.Name = "textBox96";
            this.textBox96.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox96.Text = "r";
            this.textBox96.Top = 0.28F;
            this.textBox96.Width = 0.07200035F;
            // 
            // textBox97
            // 
            this.textBox97.Height = 0.1199999F;
            this.textBox97.Left = 0.03900004F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox97.Text = "Deudoras:";
            this.textBox97.Top = 0.2800001F;
            this.textBox97.Width = 2.657F;
            // 
            // textBox98
            // 
            this.textBox98.Height = 0.1199999F;
            this.textBox98.Left = 0.04100061F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox98.Text = "Acreedoras:";
            this.textBox98.Top = 0.42F;
            this.textBox98.Width = 2.657F;
            // 
            // txtEmpresaSA00
            // 
            this.txtEmpresaSA00.DataField = "S00";
            this.txtEmpresaSA00.Height = 0.1199999F;
            this.txtEmpresaSA00.Left = 2.717999F;
            this.txtEmpresaSA00.Name = "txtEmpresaSA00";
            this.txtEmpresaSA00.OutputFormat = resources.GetString("txtEmpresaSA00.OutputFormat");
            this.txtEmpresaSA00.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA00.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtEmpresaSA00.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEmpresaSA00.Text = null;
            this.txtEmpresaSA00.Top = 0.4200001F;
            this.txtEmpresaSA00.Width = 0.4520018F;
            // 
            // txtEmpresaSA01
            // 
            this.txtEmpresaSA01.DataField = "S01";
            this.txtEmpresaSA01.Height = 0.12F;
            this.txtEmpresaSA01.Left = 3.592002F;
            this.txtEmpresaSA01.Name = "txtEmpresaSA01";
            this.txtEmpresaSA01.OutputFormat = resources.GetString("txtEmpresaSA01.OutputFormat");
            this.txtEmpresaSA01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA01.Text = null;
            this.txtEmpresaSA01.Top = 0.42F;
            this.txtEmpresaSA01.Width = 0.5050002F;
            // 
            // txtEmpresaSA02
            // 
            this.txtEmpresaSA02.DataField = "S02";
            this.txtEmpresaSA02.Height = 0.1199999F;
            this.txtEmpresaSA02.Left = 4.120002F;
            this.txtEmpresaSA02.Name = "txtEmpresaSA02";
            this.txtEmpresaSA02.OutputFormat = resources.GetString("txtEmpresaSA02.OutputFormat");
            this.txtEmpresaSA02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA02.Text = null;
            this.txtEmpresaSA02.Top = 0.42F;
            this.txtEmpresaSA02.Width = 0.5049992F;
            // 
            // txtEmpresaSA03
            // 
            this.txtEmpresaSA03.DataField = "S03";
            this.txtEmpresaSA03.Height = 0.1199999F;
            this.txtEmpresaSA03.Left = 4.645001F;
            this.txtEmpresaSA03.Name = "txtEmpresaSA03";
            this.txtEmpresaSA03.OutputFormat = resources.GetString("txtEmpresaSA03.OutputFormat");
            this.txtEmpresaSA03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA03.Text = null;
            this.txtEmpresaSA03.Top = 0.42F;
            this.txtEmpresaSA03.Width = 0.5049992F;
            // 
            // txtEmpresaSA04
            // 
            this.txtEmpresaSA04.DataField = "S04";
            this.txtEmpresaSA04.Height = 0.1199999F;
            this.txtEmpresaSA04.Left = 5.170001F;
            this.txtEmpresaSA04.Name = "txtEmpresaSA04";
            this.txtEmpresaSA04.OutputFormat = resources.GetString("txtEmpresaSA04.OutputFormat");
            this.txtEmpresaSA04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA04.Text = null;
            this.txtEmpresaSA04.Top = 0.42F;
            this.txtEmpresaSA04.Width = 0.4829998F;
            // 
            // txtEmpresaSA05
            // 
            this.txtEmpresaSA05.DataField = "S05";
            this.txtEmpresaSA05.Height = 0.1199999F;
            this.txtEmpresaSA05.Left = 5.673003F;
            this.txtEmpresaSA05.Name = "txtEmpresaSA05";
            this.txtEmpresaSA05.OutputFormat = resources.GetString("txtEmpresaSA05.OutputFormat");
            this.txtEmpresaSA05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA05.Text = null;
            this.txtEmpresaSA05.Top = 0.42F;
            this.txtEmpresaSA05.Width = 0.4829998F;
            // 
            // txtEmpresaSA06
            // 
            this.txtEmpresaSA06.DataField = "S06";
            this.txtEmpresaSA06.Height = 0.1199999F;
            this.txtEmpresaSA06.Left = 6.176001F;
            this.txtEmpresaSA06.Name = "txtEmpresaSA06";
            this.txtEmpresaSA06.OutputFormat = resources.GetString("txtEmpresaSA06.OutputFormat");
            this.txtEmpresaSA06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA06.Text = null;
            this.txtEmpresaSA06.Top = 0.42F;
            this.txtEmpresaSA06.Width = 0.4830003F;
            // 
            // txtEmpresaSA07
            // 
            this.txtEmpresaSA07.DataField = "S07";
            this.txtEmpresaSA07.Height = 0.1199999F;
            this.txtEmpresaSA07.Left = 6.679002F;
            this.txtEmpresaSA07.Name = "txtEmpresaSA07";
            this.txtEmpresaSA07.OutputFormat = resources.GetString("txtEmpresaSA07.OutputFormat");
            this.txtEmpresaSA07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA07.Text = null;
            this.txtEmpresaSA07.Top = 0.42F;
            this.txtEmpresaSA07.Width = 0.4829993F;
            // 
            // txtEmpresaSA08
            // 
            this.txtEmpresaSA08.DataField = "S08";
            this.txtEmpresaSA08.Height = 0.1199999F;
            this.txtEmpresaSA08.Left = 7.182F;
            this.txtEmpresaSA08.Name = "txtEmpresaSA08";
            this.txtEmpresaSA08.OutputFormat = resources.GetString("txtEmpresaSA08.OutputFormat");
            this.txtEmpresaSA08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA08.Text = null;
            this.txtEmpresaSA08.Top = 0.42F;
            this.txtEmpresaSA08.Width = 0.4830008F;
            // 
            // txtEmpresaSA09
            // 
            this.txtEmpresaSA09.DataField = "S09";
            this.txtEmpresaSA09.Height = 0.1199999F;
            this.txtEmpresaSA09.Left = 7.685F;
            this.txtEmpresaSA09.Name = "txtEmpresaSA09";
            this.txtEmpresaSA09.OutputFormat = resources.GetString("txtEmpresaSA09.OutputFormat");
            this.txtEmpresaSA09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA09.Text = null;
            this.txtEmpresaSA09.Top = 0.42F;
            this.txtEmpresaSA09.Width = 0.5769987F;
            // 
            // txtEmpresaSA10
            // 
            this.txtEmpresaSA10.DataField = "S10";
            this.txtEmpresaSA10.Height = 0.1199999F;
            this.txtEmpresaSA10.Left = 8.282001F;
            this.txtEmpresaSA10.Name = "txtEmpresaSA10";
            this.txtEmpresaSA10.OutputFormat = resources.GetString("txtEmpresaSA10.OutputFormat");
            this.txtEmpresaSA10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA10.Text = null;
            this.txtEmpresaSA10.Top = 0.42F;
            this.txtEmpresaSA10.Width = 0.4820004F;
            // 
            // txtEmpresaSA11
            // 
            this.txtEmpresaSA11.DataField = "S11";
            this.txtEmpresaSA11.Height = 0.1199999F;
            this.txtEmpresaSA11.Left = 8.785001F;
            this.txtEmpresaSA11.Name = "txtEmpresaSA11";
            this.txtEmpresaSA11.OutputFormat = resources.GetString("txtEmpresaSA11.OutputFormat");
            this.txtEmpresaSA11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA11.Text = null;
            this.txtEmpresaSA11.Top = 0.42F;
            this.txtEmpresaSA11.Width = 0.545001F;
            // 
            // txtEmpresaSA12
            // 
            this.txtEmpresaSA12.DataField = "S12";
            this.txtEmpresaSA12.Height = 0.1199999F;
            this.txtEmpresaSA12.Left = 9.35F;
            this.txtEmpresaSA12.Name = "txtEmpresaSA12";
            this.txtEmpresaSA12.OutputFormat = resources.GetString("txtEmpresaSA12.OutputFormat");
            this.txtEmpresaSA12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSA12.Text = null;
            this.txtEmpresaSA12.Top = 0.42F;
            this.txtEmpresaSA12.Width = 0.5140002F;
            // 
            // textBox137
            // 
            this.textBox137.Height = 0.1199999F;
            this.textBox137.Left = 9.885F;
            this.textBox137.Name = "textBox137";
            this.textBox137.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox137.Text = "r";
            this.textBox137.Top = 0.4200001F;
            this.textBox137.Width = 0.07200035F;
            // 
            // txtEmpresaSD00
            // 
            this.txtEmpresaSD00.DataField = "S00";
            this.txtEmpresaSD00.Height = 0.12F;
            this.txtEmpresaSD00.Left = 2.718F;
            this.txtEmpresaSD00.Name = "txtEmpresaSD00";
            this.txtEmpresaSD00.OutputFormat = resources.GetString("txtEmpresaSD00.OutputFormat");
            this.txtEmpresaSD00.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtEmpresaSD00.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtEmpresaSD00.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEmpresaSD00.Text = null;
            this.txtEmpresaSD00.Top = 0.28F;
            this.txtEmpresaSD00.Width = 0.4520001F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.txtSucursalNombre,
            this.textBox19,
            this.txtSucursalId,
            this.textBox116});
            this.ghSucursal.Height = 0.18F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox18
            // 
            this.textBox18.DataField = "EmpresaClave";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.03899998F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.207F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.14F;
            this.txtSucursalNombre.Left = 0.493F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-de" +
                "coration: none";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Width = 7.524F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "SucursalClave";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0.266F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.207F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.14F;
            this.txtSucursalId.Left = 0.03899997F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 0.952F;
            this.txtSucursalId.Width = 0.207F;
            // 
            // textBox116
            // 
            this.textBox116.Height = 0.14F;
            this.textBox116.Left = 8.037001F;
            this.textBox116.Name = "textBox116";
            this.textBox116.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox116.Text = "r";
            this.textBox116.Top = 0F;
            this.textBox116.Width = 0.07200035F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.txtSucursalD12,
            this.txtSucursalD11,
            this.txtSucursalD10,
            this.txtSucursalD09,
            this.txtSucursalD08,
            this.txtSucursalD07,
            this.txtSucursalD06,
            this.txtSucursalD05,
            this.txtSucursalD04,
            this.txtSucursalD01,
            this.txtSucursalD02,
            this.txtSucursalD03,
            this.textBox35,
            this.txtSucursalH12,
            this.txtSucursalH11,
            this.txtSucursalH10,
            this.txtSucursalH09,
            this.txtSucursalH08,
            this.txtSucursalH07,
            this.txtSucursalH06,
            this.txtSucursalH05,
            this.txtSucursalH04,
            this.txtSucursalH01,
            this.txtSucursalH02,
            this.txtSucursalH03,
            this.textBox48,
            this.txtSucursalSD12,
            this.txtSucursalSD11,
            this.txtSucursalSD10,
            this.txtSucursalSD09,
            this.txtSucursalSD08,
            this.txtSucursalSD07,
            this.txtSucursalSD06,
            this.txtSucursalSD05,
            this.txtSucursalSD04,
            this.txtSucursalSD01,
            this.txtSucursalSD02,
            this.txtSucursalSD03,
            this.textBox66,
            this.textBox67,
            this.textBox68,
            this.textBox122,
            this.textBox123,
            this.textBox124,
            this.textBox132,
            this.textBox133,
            this.txtSucursalSA00,
            this.txtSucursalSA01,
            this.txtSucursalSA02,
            this.txtSucursalSA03,
            this.txtSucursalSA04,
            this.txtSucursalSA05,
            this.txtSucursalSA06,
            this.txtSucursalSA07,
            this.txtSucursalSA08,
            this.txtSucursalSA09,
            this.txtSucursalSA10,
            this.txtSucursalSA11,
            this.txtSucursalSA12,
            this.textBox147,
            this.txtSucursalSD00});
            this.gfSucursal.Height = 0.72F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // textBox20
            // 
            this.textBox20.DataField = "= \"Total Sucursal \" + SucursalNombre + \":\"";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 0.039F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 3.131F;
            // 
            // txtSucursalD12
            // 
            this.txtSucursalD12.DataField = "D12";
            this.txtSucursalD12.Height = 0.12F;
            this.txtSucursalD12.Left = 9.349998F;
            this.txtSucursalD12.Name = "txtSucursalD12";
            this.txtSucursalD12.OutputFormat = resources.GetString("txtSucursalD12.OutputFormat");
            this.txtSucursalD12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD12.SummaryGroup = "ghSucursal";
            this.txtSucursalD12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD12.Text = null;
            this.txtSucursalD12.Top = 0F;
            this.txtSucursalD12.Width = 0.5140009F;
            // 
            // txtSucursalD11
            // 
            this.txtSucursalD11.DataField = "D11";
            this.txtSucursalD11.Height = 0.12F;
            this.txtSucursalD11.Left = 8.784998F;
            this.txtSucursalD11.Name = "txtSucursalD11";
            this.txtSucursalD11.OutputFormat = resources.GetString("txtSucursalD11.OutputFormat");
            this.txtSucursalD11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD11.SummaryGroup = "ghSucursal";
            this.txtSucursalD11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD11.Text = null;
            this.txtSucursalD11.Top = 0F;
            this.txtSucursalD11.Width = 0.5449994F;
            // 
            // txtSucursalD10
            // 
            this.txtSucursalD10.DataField = "D10";
            this.txtSucursalD10.Height = 0.12F;
            this.txtSucursalD10.Left = 8.281998F;
            this.txtSucursalD10.Name = "txtSucursalD10";
            this.txtSucursalD10.OutputFormat = resources.GetString("txtSucursalD10.OutputFormat");
            this.txtSucursalD10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD10.SummaryGroup = "ghSucursal";
            this.txtSucursalD10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD10.Text = null;
            this.txtSucursalD10.Top = 0F;
            this.txtSucursalD10.Width = 0.4829996F;
            // 
            // txtSucursalD09
            // 
            this.txtSucursalD09.DataField = "D09";
            this.txtSucursalD09.Height = 0.12F;
            this.txtSucursalD09.Left = 7.684999F;
            this.txtSucursalD09.Name = "txtSucursalD09";
            this.txtSucursalD09.OutputFormat = resources.GetString("txtSucursalD09.OutputFormat");
            this.txtSucursalD09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD09.SummaryGroup = "ghSucursal";
            this.txtSucursalD09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD09.Text = null;
            this.txtSucursalD09.Top = 0F;
            this.txtSucursalD09.Width = 0.5770006F;
            // 
            // txtSucursalD08
            // 
            this.txtSucursalD08.DataField = "D08";
            this.txtSucursalD08.Height = 0.12F;
            this.txtSucursalD08.Left = 7.181999F;
            this.txtSucursalD08.Name = "txtSucursalD08";
            this.txtSucursalD08.OutputFormat = resources.GetString("txtSucursalD08.OutputFormat");
            this.txtSucursalD08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD08.SummaryGroup = "ghSucursal";
            this.txtSucursalD08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD08.Text = null;
            this.txtSucursalD08.Top = 0F;
            this.txtSucursalD08.Width = 0.4829996F;
            // 
            // txtSucursalD07
            // 
            this.txtSucursalD07.DataField = "D07";
            this.txtSucursalD07.Height = 0.12F;
            this.txtSucursalD07.Left = 6.679F;
            this.txtSucursalD07.Name = "txtSucursalD07";
            this.txtSucursalD07.OutputFormat = resources.GetString("txtSucursalD07.OutputFormat");
            this.txtSucursalD07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD07.SummaryGroup = "ghSucursal";
            this.txtSucursalD07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD07.Text = null;
            this.txtSucursalD07.Top = 0F;
            this.txtSucursalD07.Width = 0.4829996F;
            // 
            // txtSucursalD06
            // 
            this.txtSucursalD06.DataField = "D06";
            this.txtSucursalD06.Height = 0.12F;
            this.txtSucursalD06.Left = 6.176F;
            this.txtSucursalD06.Name = "txtSucursalD06";
            this.txtSucursalD06.OutputFormat = resources.GetString("txtSucursalD06.OutputFormat");
            this.txtSucursalD06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD06.SummaryGroup = "ghSucursal";
            this.txtSucursalD06.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD06.Text = null;
            this.txtSucursalD06.Top = 0F;
            this.txtSucursalD06.Width = 0.4830006F;
            // 
            // txtSucursalD05
            // 
            this.txtSucursalD05.DataField = "D05";
            this.txtSucursalD05.Height = 0.12F;
            this.txtSucursalD05.Left = 5.672999F;
            this.txtSucursalD05.Name = "txtSucursalD05";
            this.txtSucursalD05.OutputFormat = resources.GetString("txtSucursalD05.OutputFormat");
            this.txtSucursalD05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD05.SummaryGroup = "ghSucursal";
            this.txtSucursalD05.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD05.Text = null;
            this.txtSucursalD05.Top = 0F;
            this.txtSucursalD05.Width = 0.4829996F;
            // 
            // txtSucursalD04
            // 
            this.txtSucursalD04.DataField = "D04";
            this.txtSucursalD04.Height = 0.12F;
            this.txtSucursalD04.Left = 5.170001F;
            this.txtSucursalD04.Name = "txtSucursalD04";
            this.txtSucursalD04.OutputFormat = resources.GetString("txtSucursalD04.OutputFormat");
            this.txtSucursalD04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD04.SummaryGroup = "ghSucursal";
            this.txtSucursalD04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD04.Text = null;
            this.txtSucursalD04.Top = 0F;
            this.txtSucursalD04.Width = 0.4829996F;
            // 
            // txtSucursalD01
            // 
            this.txtSucursalD01.DataField = "D01";
            this.txtSucursalD01.Height = 0.12F;
            this.txtSucursalD01.Left = 3.594998F;
            this.txtSucursalD01.Name = "txtSucursalD01";
            this.txtSucursalD01.OutputFormat = resources.GetString("txtSucursalD01.OutputFormat");
            this.txtSucursalD01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD01.SummaryGroup = "ghSucursal";
            this.txtSucursalD01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD01.Text = null;
            this.txtSucursalD01.Top = 0F;
            this.txtSucursalD01.Width = 0.5050011F;
            // 
            // txtSucursalD02
            // 
            this.txtSucursalD02.DataField = "D02";
            this.txtSucursalD02.Height = 0.12F;
            this.txtSucursalD02.Left = 4.120001F;
            this.txtSucursalD02.Name = "txtSucursalD02";
            this.txtSucursalD02.OutputFormat = resources.GetString("txtSucursalD02.OutputFormat");
            this.txtSucursalD02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD02.SummaryGroup = "ghSucursal";
            this.txtSucursalD02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD02.Text = null;
            this.txtSucursalD02.Top = 0F;
            this.txtSucursalD02.Width = 0.5049999F;
            // 
            // txtSucursalD03
            // 
            this.txtSucursalD03.DataField = "D03";
            this.txtSucursalD03.Height = 0.12F;
            this.txtSucursalD03.Left = 4.644999F;
            this.txtSucursalD03.Name = "txtSucursalD03";
            this.txtSucursalD03.OutputFormat = resources.GetString("txtSucursalD03.OutputFormat");
            this.txtSucursalD03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalD03.SummaryGroup = "ghSucursal";
            this.txtSucursalD03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalD03.Text = null;
            this.txtSucursalD03.Top = 0F;
            this.txtSucursalD03.Width = 0.5049999F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "TAD";
            this.textBox35.Height = 0.12F;
            this.textBox35.Left = 9.883999F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox35.SummaryGroup = "ghSucursal";
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.4830001F;
            // 
            // txtSucursalH12
            // 
            this.txtSucursalH12.DataField = "H12";
            this.txtSucursalH12.Height = 0.12F;
            this.txtSucursalH12.Left = 9.35F;
            this.txtSucursalH12.Name = "txtSucursalH12";
            this.txtSucursalH12.OutputFormat = resources.GetString("txtSucursalH12.OutputFormat");
            this.txtSucursalH12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH12.SummaryGroup = "ghSucursal";
            this.txtSucursalH12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH12.Text = null;
            this.txtSucursalH12.Top = 0.15F;
            this.txtSucursalH12.Width = 0.5140018F;
            // 
            // txtSucursalH11
            // 
            this.txtSucursalH11.DataField = "H11";
            this.txtSucursalH11.Height = 0.12F;
            this.txtSucursalH11.Left = 8.785F;
            this.txtSucursalH11.Name = "txtSucursalH11";
            this.txtSucursalH11.OutputFormat = resources.GetString("txtSucursalH11.OutputFormat");
            this.txtSucursalH11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH11.SummaryGroup = "ghSucursal";
            this.txtSucursalH11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH11.Text = null;
            this.txtSucursalH11.Top = 0.15F;
            this.txtSucursalH11.Width = 0.5449994F;
            // 
            // txtSucursalH10
            // 
            this.txtSucursalH10.DataField = "H10";
            this.txtSucursalH10.Height = 0.12F;
            this.txtSucursalH10.Left = 8.282F;
            this.txtSucursalH10.Name = "txtSucursalH10";
            this.txtSucursalH10.OutputFormat = resources.GetString("txtSucursalH10.OutputFormat");
            this.txtSucursalH10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH10.SummaryGroup = "ghSucursal";
            this.txtSucursalH10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH10.Text = null;
            this.txtSucursalH10.Top = 0.15F;
            this.txtSucursalH10.Width = 0.4829996F;
            // 
            // txtSucursalH09
            // 
            this.txtSucursalH09.DataField = "H09";
            this.txtSucursalH09.Height = 0.12F;
            this.txtSucursalH09.Left = 7.685001F;
            this.txtSucursalH09.Name = "txtSucursalH09";
            this.txtSucursalH09.OutputFormat = resources.GetString("txtSucursalH09.OutputFormat");
            this.txtSucursalH09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH09.SummaryGroup = "ghSucursal";
            this.txtSucursalH09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH09.Text = null;
            this.txtSucursalH09.Top = 0.15F;
            this.txtSucursalH09.Width = 0.5770006F;
            // 
            // txtSucursalH08
            // 
            this.txtSucursalH08.DataField = "H08";
            this.txtSucursalH08.Height = 0.12F;
            this.txtSucursalH08.Left = 7.182001F;
            this.txtSucursalH08.Name = "txtSucursalH08";
            this.txtSucursalH08.OutputFormat = resources.GetString("txtSucursalH08.OutputFormat");
            this.txtSucursalH08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH08.SummaryGroup = "ghSucursal";
            this.txtSucursalH08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH08.Text = null;
            this.txtSucursalH08.Top = 0.15F;
            this.txtSucursalH08.Width = 0.4829996F;
            // 
            // txtSucursalH07
            // 
            this.txtSucursalH07.DataField = "H07";
            this.txtSucursalH07.Height = 0.12F;
            this.txtSucursalH07.Left = 6.679003F;
            this.txtSucursalH07.Name = "txtSucursalH07";
            this.txtSucursalH07.OutputFormat = resources.GetString("txtSucursalH07.OutputFormat");
            this.txtSucursalH07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH07.SummaryGroup = "ghSucursal";
            this.txtSucursalH07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH07.Text = null;
            this.txtSucursalH07.Top = 0.15F;
            this.txtSucursalH07.Width = 0.4829996F;
            // 
            // txtSucursalH06
            // 
            this.txtSucursalH06.DataField = "H06";
            this.txtSucursalH06.Height = 0.12F;
            this.txtSucursalH06.Left = 6.176003F;
            this.txtSucursalH06.Name = "txtSucursalH06";
            this.txtSucursalH06.OutputFormat = resources.GetString("txtSucursalH06.OutputFormat");
            this.txtSucursalH06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH06.SummaryGroup = "ghSucursal";
            this.txtSucursalH06.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH06.Text = null;
            this.txtSucursalH06.Top = 0.15F;
            this.txtSucursalH06.Width = 0.4830006F;
            // 
            // txtSucursalH05
            // 
            this.txtSucursalH05.DataField = "H05";
            this.txtSucursalH05.Height = 0.12F;
            this.txtSucursalH05.Left = 5.673003F;
            this.txtSucursalH05.Name = "txtSucursalH05";
            this.txtSucursalH05.OutputFormat = resources.GetString("txtSucursalH05.OutputFormat");
            this.txtSucursalH05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH05.SummaryGroup = "ghSucursal";
            this.txtSucursalH05.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH05.Text = null;
            this.txtSucursalH05.Top = 0.15F;
            this.txtSucursalH05.Width = 0.4829996F;
            // 
            // txtSucursalH04
            // 
            this.txtSucursalH04.DataField = "H04";
            this.txtSucursalH04.Height = 0.12F;
            this.txtSucursalH04.Left = 5.170004F;
            this.txtSucursalH04.Name = "txtSucursalH04";
            this.txtSucursalH04.OutputFormat = resources.GetString("txtSucursalH04.OutputFormat");
            this.txtSucursalH04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH04.SummaryGroup = "ghSucursal";
            this.txtSucursalH04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH04.Text = null;
            this.txtSucursalH04.Top = 0.15F;
            this.txtSucursalH04.Width = 0.4829996F;
            // 
            // txtSucursalH01
            // 
            this.txtSucursalH01.DataField = "H01";
            this.txtSucursalH01.Height = 0.12F;
            this.txtSucursalH01.Left = 3.595001F;
            this.txtSucursalH01.Name = "txtSucursalH01";
            this.txtSucursalH01.OutputFormat = resources.GetString("txtSucursalH01.OutputFormat");
            this.txtSucursalH01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH01.SummaryGroup = "ghSucursal";
            this.txtSucursalH01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH01.Text = null;
            this.txtSucursalH01.Top = 0.15F;
            this.txtSucursalH01.Width = 0.5050002F;
            // 
            // txtSucursalH02
            // 
            this.txtSucursalH02.DataField = "H02";
            this.txtSucursalH02.Height = 0.12F;
            this.txtSucursalH02.Left = 4.120004F;
            this.txtSucursalH02.Name = "txtSucursalH02";
            this.txtSucursalH02.OutputFormat = resources.GetString("txtSucursalH02.OutputFormat");
            this.txtSucursalH02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH02.SummaryGroup = "ghSucursal";
            this.txtSucursalH02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH02.Text = null;
            this.txtSucursalH02.Top = 0.15F;
            this.txtSucursalH02.Width = 0.5049999F;
            // 
            // txtSucursalH03
            // 
            this.txtSucursalH03.DataField = "H03";
            this.txtSucursalH03.Height = 0.12F;
            this.txtSucursalH03.Left = 4.645003F;
            this.txtSucursalH03.Name = "txtSucursalH03";
            this.txtSucursalH03.OutputFormat = resources.GetString("txtSucursalH03.OutputFormat");
            this.txtSucursalH03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalH03.SummaryGroup = "ghSucursal";
            this.txtSucursalH03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalH03.Text = null;
            this.txtSucursalH03.Top = 0.15F;
            this.txtSucursalH03.Width = 0.5049999F;
            // 
            // textBox48
            // 
            this.textBox48.DataField = "TAH";
            this.textBox48.Height = 0.12F;
            this.textBox48.Left = 9.884001F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox48.SummaryGroup = "ghSucursal";
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = null;
            this.textBox48.Top = 0.15F;
            this.textBox48.Width = 0.4830011F;
            // 
            // txtSucursalSD12
            // 
            this.txtSucursalSD12.DataField = "S12";
            this.txtSucursalSD12.Height = 0.12F;
            this.txtSucursalSD12.Left = 9.35F;
            this.txtSucursalSD12.Name = "txtSucursalSD12";
            this.txtSucursalSD12.OutputFormat = resources.GetString("txtSucursalSD12.OutputFormat");
            this.txtSucursalSD12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD12.Text = null;
            this.txtSucursalSD12.Top = 0.29F;
            this.txtSucursalSD12.Width = 0.5139999F;
            // 
            // txtSucursalSD11
            // 
            this.txtSucursalSD11.DataField = "S11";
            this.txtSucursalSD11.Height = 0.12F;
            this.txtSucursalSD11.Left = 8.785F;
            this.txtSucursalSD11.Name = "txtSucursalSD11";
            this.txtSucursalSD11.OutputFormat = resources.GetString("txtSucursalSD11.OutputFormat");
            this.txtSucursalSD11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD11.Text = null;
            this.txtSucursalSD11.Top = 0.29F;
            this.txtSucursalSD11.Width = 0.5449989F;
            // 
            // txtSucursalSD10
            // 
            this.txtSucursalSD10.DataField = "S10";
            this.txtSucursalSD10.Height = 0.12F;
            this.txtSucursalSD10.Left = 8.282F;
            this.txtSucursalSD10.Name = "txtSucursalSD10";
            this.txtSucursalSD10.OutputFormat = resources.GetString("txtSucursalSD10.OutputFormat");
            this.txtSucursalSD10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD10.Text = null;
            this.txtSucursalSD10.Top = 0.29F;
            this.txtSucursalSD10.Width = 0.4829996F;
            // 
            // txtSucursalSD09
            // 
            this.txtSucursalSD09.DataField = "S09";
            this.txtSucursalSD09.Height = 0.12F;
            this.txtSucursalSD09.Left = 7.685001F;
            this.txtSucursalSD09.Name = "txtSucursalSD09";
            this.txtSucursalSD09.OutputFormat = resources.GetString("txtSucursalSD09.OutputFormat");
            this.txtSucursalSD09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD09.Text = null;
            this.txtSucursalSD09.Top = 0.29F;
            this.txtSucursalSD09.Width = 0.5770006F;
            // 
            // txtSucursalSD08
            // 
            this.txtSucursalSD08.DataField = "S08";
            this.txtSucursalSD08.Height = 0.12F;
            this.txtSucursalSD08.Left = 7.182001F;
            this.txtSucursalSD08.Name = "txtSucursalSD08";
            this.txtSucursalSD08.OutputFormat = resources.GetString("txtSucursalSD08.OutputFormat");
            this.txtSucursalSD08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD08.Text = null;
            this.txtSucursalSD08.Top = 0.29F;
            this.txtSucursalSD08.Width = 0.4829996F;
            // 
            // txtSucursalSD07
            // 
            this.txtSucursalSD07.DataField = "S07";
            this.txtSucursalSD07.Height = 0.12F;
            this.txtSucursalSD07.Left = 6.679002F;
            this.txtSucursalSD07.Name = "txtSucursalSD07";
            this.txtSucursalSD07.OutputFormat = resources.GetString("txtSucursalSD07.OutputFormat");
            this.txtSucursalSD07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD07.Text = null;
            this.txtSucursalSD07.Top = 0.29F;
            this.txtSucursalSD07.Width = 0.4829996F;
            // 
            // txtSucursalSD06
            // 
            this.txtSucursalSD06.DataField = "S06";
            this.txtSucursalSD06.Height = 0.12F;
            this.txtSucursalSD06.Left = 6.176002F;
            this.txtSucursalSD06.Name = "txtSucursalSD06";
            this.txtSucursalSD06.OutputFormat = resources.GetString("txtSucursalSD06.OutputFormat");
            this.txtSucursalSD06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD06.Text = null;
            this.txtSucursalSD06.Top = 0.29F;
            this.txtSucursalSD06.Width = 0.4829996F;
            // 
            // txtSucursalSD05
            // 
            this.txtSucursalSD05.DataField = "S05";
            this.txtSucursalSD05.Height = 0.12F;
            this.txtSucursalSD05.Left = 5.673F;
            this.txtSucursalSD05.Name = "txtSucursalSD05";
            this.txtSucursalSD05.OutputFormat = resources.GetString("txtSucursalSD05.OutputFormat");
            this.txtSucursalSD05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD05.Text = null;
            this.txtSucursalSD05.Top = 0.29F;
            this.txtSucursalSD05.Width = 0.4829996F;
            // 
            // txtSucursalSD04
            // 
            this.txtSucursalSD04.DataField = "S04";
            this.txtSucursalSD04.Height = 0.12F;
            this.txtSucursalSD04.Left = 5.170001F;
            this.txtSucursalSD04.Name = "txtSucursalSD04";
            this.txtSucursalSD04.OutputFormat = resources.GetString("txtSucursalSD04.OutputFormat");
            this.txtSucursalSD04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD04.Text = null;
            this.txtSucursalSD04.Top = 0.29F;
            this.txtSucursalSD04.Width = 0.4830001F;
            // 
            // txtSucursalSD01
            // 
            this.txtSucursalSD01.DataField = "S01";
            this.txtSucursalSD01.Height = 0.12F;
            this.txtSucursalSD01.Left = 3.595F;
            this.txtSucursalSD01.Name = "txtSucursalSD01";
            this.txtSucursalSD01.OutputFormat = resources.GetString("txtSucursalSD01.OutputFormat");
            this.txtSucursalSD01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtSucursalSD01.Text = null;
            this.txtSucursalSD01.Top = 0.29F;
            this.txtSucursalSD01.Width = 0.5050002F;
            // 
            // txtSucursalSD02
            // 
            this.txtSucursalSD02.DataField = "S02";
            this.txtSucursalSD02.Height = 0.12F;
            this.txtSucursalSD02.Left = 4.120001F;
            this.txtSucursalSD02.Name = "txtSucursalSD02";
            this.txtSucursalSD02.OutputFormat = resources.GetString("txtSucursalSD02.OutputFormat");
        }
		#endregion
	}
}
