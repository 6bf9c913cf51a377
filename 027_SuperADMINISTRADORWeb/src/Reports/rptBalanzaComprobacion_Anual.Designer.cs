namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBalanzaComprobacion_Anual.
    /// </summary>
    public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
    {
		private void InitializeComponentPart3()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanzaComprobacion_Anual));
            DataDynamics.ActiveReports.ARControl[] controls;
            this.txtTOTALSA06.Height = 0.14F;
            this.txtTOTALSA06.Left = 6.175001F;
            this.txtTOTALSA06.Name = "txtTOTALSA06";
            this.txtTOTALSA06.OutputFormat = resources.GetString("txtTOTALSA06.OutputFormat");
            this.txtTOTALSA06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA06.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA06.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTOTALSA06.Text = null;
            this.txtTOTALSA06.Top = 0.5799999F;
            this.txtTOTALSA06.Width = 0.4830001F;
            this.txtTOTALSA05.DataField = "S05";
            this.txtTOTALSA05.Height = 0.14F;
            this.txtTOTALSA05.Left = 5.672001F;
            this.txtTOTALSA05.Name = "txtTOTALSA05";
            this.txtTOTALSA05.OutputFormat = resources.GetString("txtTOTALSA05.OutputFormat");
            this.txtTOTALSA05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA05.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA05.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTOTALSA05.Text = null;
            this.txtTOTALSA05.Top = 0.5799999F;
            this.txtTOTALSA05.Width = 0.4829996F;
            this.txtTOTALSA04.DataField = "S04";
            this.txtTOTALSA04.Height = 0.14F;
            this.txtTOTALSA04.Left = 5.169F;
            this.txtTOTALSA04.Name = "txtTOTALSA04";
            this.txtTOTALSA04.OutputFormat = resources.GetString("txtTOTALSA04.OutputFormat");
            this.txtTOTALSA04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA04.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA04.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTOTALSA04.Text = null;
            this.txtTOTALSA04.Top = 0.5799999F;
            this.txtTOTALSA04.Width = 0.4830001F;
            this.txtTOTALSA01.DataField = "S01";
            this.txtTOTALSA01.Height = 0.14F;
            this.txtTOTALSA01.Left = 3.594F;
            this.txtTOTALSA01.Name = "txtTOTALSA01";
            this.txtTOTALSA01.OutputFormat = resources.GetString("txtTOTALSA01.OutputFormat");
            this.txtTOTALSA01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA01.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA01.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTOTALSA01.Text = null;
            this.txtTOTALSA01.Top = 0.5799999F;
            this.txtTOTALSA01.Width = 0.5050002F;
            this.txtTOTALSA02.DataField = "S02";
            this.txtTOTALSA02.Height = 0.14F;
            this.txtTOTALSA02.Left = 4.119F;
            this.txtTOTALSA02.Name = "txtTOTALSA02";
            this.txtTOTALSA02.OutputFormat = resources.GetString("txtTOTALSA02.OutputFormat");
            this.txtTOTALSA02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA02.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA02.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTOTALSA02.Text = null;
            this.txtTOTALSA02.Top = 0.5799999F;
            this.txtTOTALSA02.Width = 0.5049995F;
            this.txtTOTALSA03.DataField = "S03";
            this.txtTOTALSA03.Height = 0.14F;
            this.txtTOTALSA03.Left = 4.644F;
            this.txtTOTALSA03.Name = "txtTOTALSA03";
            this.txtTOTALSA03.OutputFormat = resources.GetString("txtTOTALSA03.OutputFormat");
            this.txtTOTALSA03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA03.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA03.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTOTALSA03.Text = null;
            this.txtTOTALSA03.Top = 0.5799999F;
            this.txtTOTALSA03.Width = 0.5049995F;
            this.txtTOTALSA00.DataField = "S00";
            this.txtTOTALSA00.Height = 0.14F;
            this.txtTOTALSA00.Left = 2.714999F;
            this.txtTOTALSA00.Name = "txtTOTALSA00";
            this.txtTOTALSA00.OutputFormat = resources.GetString("txtTOTALSA00.OutputFormat");
            this.txtTOTALSA00.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA00.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA00.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTOTALSA00.Text = null;
            this.txtTOTALSA00.Top = 0.58F;
            this.txtTOTALSA00.Width = 0.4549999F;
            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 0.03800007F;
            this.textBox119.Name = "textBox119";
            this.textBox119.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox119.Text = "Deudoras:";
            this.textBox119.Top = 0.4199999F;
            this.textBox119.Width = 2.657F;
            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 0.03800007F;
            this.textBox120.Name = "textBox120";
            this.textBox120.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox120.Text = "Acreedoras:";
            this.textBox120.Top = 0.5799999F;
            this.textBox120.Width = 2.657F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox7,
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox6,
            this.textBox15,
            this.textBox16,
            this.textBox114};
            this.groupHeader1.Controls.AddRange(controls);
            this.groupHeader1.Height = 0.4045F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 9.884001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox1.Text = "T O T A L";
            this.textBox1.Top = 0.06200001F;
            this.textBox1.Width = 0.4830001F;
            this.textBox2.CanGrow = false;
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 9.35F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox2.Text = "DICIEMBRE";
            this.textBox2.Top = 0.06200001F;
            this.textBox2.Width = 0.5140009F;
            this.textBox3.CanGrow = false;
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 8.785001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox3.Text = "NOVIEMBRE";
            this.textBox3.Top = 0.06200001F;
            this.textBox3.Width = 0.5449994F;
            this.textBox4.CanGrow = false;
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 8.282001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox4.Text = "OCTUBRE";
            this.textBox4.Top = 0.06200001F;
            this.textBox4.Width = 0.4829996F;
            this.textBox5.CanGrow = false;
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 7.685F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox5.Text = "SEPTIEMBRE";
            this.textBox5.Top = 0.06200001F;
            this.textBox5.Width = 0.5769997F;
            this.textBox7.CanGrow = false;
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 7.182F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox7.Text = "AGOSTO";
            this.textBox7.Top = 0.06200001F;
            this.textBox7.Width = 0.4829996F;
            this.textBox8.CanGrow = false;
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 6.679F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox8.Text = "JULIO";
            this.textBox8.Top = 0.06200001F;
            this.textBox8.Width = 0.4829996F;
            this.textBox9.CanGrow = false;
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 6.175999F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox9.Text = "JUNIO";
            this.textBox9.Top = 0.06200001F;
            this.textBox9.Width = 0.4830006F;
            this.textBox10.CanGrow = false;
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 5.672999F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox10.Text = "MAYO";
            this.textBox10.Top = 0.06200001F;
            this.textBox10.Width = 0.4829996F;
            this.textBox11.CanGrow = false;
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 5.17F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox11.Text = "ABRIL";
            this.textBox11.Top = 0.06200001F;
            this.textBox11.Width = 0.4829996F;
            this.textBox12.CanGrow = false;
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 3.595F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox12.Text = "ENERO";
            this.textBox12.Top = 0.06200001F;
            this.textBox12.Width = 0.5050001F;
            this.textBox13.CanGrow = false;
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 4.119999F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox13.Text = "FEBRERO";
            this.textBox13.Top = 0.06200001F;
            this.textBox13.Width = 0.5049999F;
            this.textBox14.CanGrow = false;
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 4.644999F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox14.Text = "MARZO";
            this.textBox14.Top = 0.06200001F;
            this.textBox14.Width = 0.5049999F;
            this.textBox6.CanGrow = false;
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.202F;
            this.textBox6.Left = 2.716F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.textBox6.Text = "Saldo    Anterior";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.4850001F;
            this.textBox15.CanGrow = false;
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.202F;
            this.textBox15.Left = 2.234F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: center; text-" +
                "decoration: none";
            this.textBox15.Text = "Deudora  Acreedora";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.4619999F;
            this.textBox16.CanGrow = false;
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 0.039F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: left; text-de" +
                "coration: none";
            this.textBox16.Text = "Cuenta";
            this.textBox16.Top = 0.06200001F;
            this.textBox16.Width = 2.154F;
            this.textBox114.Height = 0.14F;
            this.textBox114.Left = 10.386F;
            this.textBox114.Name = "textBox114";
            this.textBox114.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox114.Text = "r";
            this.textBox114.Top = 0.062F;
            this.textBox114.Width = 0.07200035F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.txtTOTALD01,
            this.txtTOTALD11,
            this.txtTOTALD10,
            this.txtTOTALD09,
            this.txtTOTALD08,
            this.txtTOTALD07,
            this.txtTOTALD06,
            this.txtTOTALD05,
            this.txtTOTALD04,
            this.txtTOTALD12,
            this.txtTOTALD02,
            this.txtTOTALD03,
            this.txtTOTALDTotal,
            this.txtTOTALH12,
            this.txtTOTALH11,
            this.txtTOTALH10,
            this.txtTOTALH09,
            this.txtTOTALH08,
            this.txtTOTALH07,
            this.txtTOTALH06,
            this.txtTOTALH05,
            this.txtTOTALH04,
            this.txtTOTALH01,
            this.txtTOTALH02,
            this.txtTOTALH03,
            this.txtTOTALHTotal,
            this.txtTOTALSD12,
            this.txtTOTALSD11,
            this.txtTOTALSD10,
            this.txtTOTALSD09,
            this.txtTOTALSD08,
            this.txtTOTALSD07,
            this.txtTOTALSD06,
            this.txtTOTALSD05,
            this.txtTOTALSD04,
            this.txtTOTALSD01,
            this.txtTOTALSD02,
            this.txtTOTALSD03,
            this.textBox101,
            this.textBox102,
            this.textBox103,
            this.textBox104,
            this.txtTOTALSD00,
            this.txtTOTALSA12,
            this.txtTOTALSA11,
            this.txtTOTALSA10,
            this.txtTOTALSA09,
            this.txtTOTALSA08,
            this.txtTOTALSA07,
            this.txtTOTALSA06,
            this.txtTOTALSA05,
            this.txtTOTALSA04,
            this.txtTOTALSA01,
            this.txtTOTALSA02,
            this.txtTOTALSA03,
            this.txtTOTALSA00,
            this.textBox119,
            this.textBox120,
            this.textBox128,
            this.textBox129,
            this.textBox130,
            this.textBox131};
            this.groupFooter1.Controls.AddRange(controls);
            this.groupFooter1.Height = 0.72F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 10.386F;
            this.textBox128.Name = "textBox128";
            this.textBox128.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox128.Text = "r";
            this.textBox128.Top = 0.09999999F;
            this.textBox128.Width = 0.07200035F;
            this.textBox129.Height = 0.14F;
            this.textBox129.Left = 10.386F;
            this.textBox129.Name = "textBox129";
            this.textBox129.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox129.Text = "r";
            this.textBox129.Top = 0.26F;
            this.textBox129.Width = 0.07200035F;
            this.textBox130.Height = 0.14F;
            this.textBox130.Left = 9.884001F;
            this.textBox130.Name = "textBox130";
            this.textBox130.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox130.Text = "r";
            this.textBox130.Top = 0.42F;
            this.textBox130.Width = 0.07200035F;
            this.textBox131.Height = 0.14F;
            this.textBox131.Left = 9.884001F;
            this.textBox131.Name = "textBox131";
            this.textBox131.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox131.Text = "r";
            this.textBox131.Top = 0.58F;
            this.textBox131.Width = 0.07200035F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtEmpresaNombre,
            this.txtEmpresaId,
            this.textBox115};
            this.ghEmpresa.Controls.AddRange(controls);
            this.ghEmpresa.Height = 0.18F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            this.textBox17.DataField = "EmpresaClave";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 0.03900002F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.207F;
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.266F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 7.751F;
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.03900002F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 0.89F;
            this.txtEmpresaId.Width = 0.207F;
            this.textBox115.Height = 0.14F;
            this.textBox115.Left = 8.037001F;
            this.textBox115.Name = "textBox115";
            this.textBox115.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox115.Text = "r";
            this.textBox115.Top = 0F;
            this.textBox115.Width = 0.07200035F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtEmpresaD12,
            this.txtEmpresaD11,
            this.txtEmpresaD10,
            this.txtEmpresaD09,
            this.txtEmpresaD08,
            this.txtEmpresaD07,
            this.txtEmpresaD06,
            this.txtEmpresaD05,
            this.txtEmpresaD04,
            this.txtEmpresaD01,
            this.txtEmpresaD02,
            this.txtEmpresaD03,
            this.textBox81,
            this.txtEmpresaH12,
            this.txtEmpresaH11,
            this.txtEmpresaH10,
            this.txtEmpresaH09,
            this.txtEmpresaH08,
            this.txtEmpresaH07,
            this.txtEmpresaH06,
            this.txtEmpresaH05,
            this.txtEmpresaH04,
            this.txtEmpresaH01,
            this.txtEmpresaH02,
            this.txtEmpresaH03,
            this.textBox94,
            this.textBox111,
            this.textBox112,
            this.textBox125,
            this.textBox126,
            this.txtEmpresaSD12,
            this.txtEmpresaSD11,
            this.txtEmpresaSD10,
            this.txtEmpresaSD09,
            this.txtEmpresaSD08,
            this.txtEmpresaSD07,
            this.txtEmpresaSD06,
            this.txtEmpresaSD05,
            this.txtEmpresaSD04,
            this.txtEmpresaSD01,
            this.txtEmpresaSD02,
            this.txtEmpresaSD03,
            this.textBox95,
            this.textBox96,
            this.textBox97,
            this.textBox98,
            this.txtEmpresaSA00,
            this.txtEmpresaSA01,
            this.txtEmpresaSA02,
            this.txtEmpresaSA03,
            this.txtEmpresaSA04,
            this.txtEmpresaSA05,
            this.txtEmpresaSA06,
            this.txtEmpresaSA07,
            this.txtEmpresaSA08,
            this.txtEmpresaSA09,
            this.txtEmpresaSA10,
            this.txtEmpresaSA11,
            this.txtEmpresaSA12,
            this.textBox137,
            this.txtEmpresaSD00};
            this.gfEmpresa.Controls.AddRange(controls);
            this.gfEmpresa.Height = 0.7283333F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            this.textBox24.DataField = "= \"Total Empresa \" + EmpresaNombre + \":\"";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 0.039F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none";
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 3.131002F;
            this.txtEmpresaD12.DataField = "D12";
            this.txtEmpresaD12.Height = 0.12F;
            this.txtEmpresaD12.Left = 9.35F;
            this.txtEmpresaD12.Name = "txtEmpresaD12";
            this.txtEmpresaD12.OutputFormat = resources.GetString("txtEmpresaD12.OutputFormat");
            this.txtEmpresaD12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD12.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD12.Text = null;
            this.txtEmpresaD12.Top = 0F;
            this.txtEmpresaD12.Width = 0.5140009F;
            this.txtEmpresaD11.DataField = "D11";
            this.txtEmpresaD11.Height = 0.12F;
            this.txtEmpresaD11.Left = 8.785F;
            this.txtEmpresaD11.Name = "txtEmpresaD11";
            this.txtEmpresaD11.OutputFormat = resources.GetString("txtEmpresaD11.OutputFormat");
            this.txtEmpresaD11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD11.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD11.Text = null;
            this.txtEmpresaD11.Top = 0F;
            this.txtEmpresaD11.Width = 0.5449994F;
            this.txtEmpresaD10.DataField = "D10";
            this.txtEmpresaD10.Height = 0.12F;
            this.txtEmpresaD10.Left = 8.282F;
            this.txtEmpresaD10.Name = "txtEmpresaD10";
            this.txtEmpresaD10.OutputFormat = resources.GetString("txtEmpresaD10.OutputFormat");
            this.txtEmpresaD10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD10.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD10.Text = null;
            this.txtEmpresaD10.Top = 0F;
            this.txtEmpresaD10.Width = 0.4829996F;
            this.txtEmpresaD09.DataField = "D09";
            this.txtEmpresaD09.Height = 0.12F;
            this.txtEmpresaD09.Left = 7.685F;
            this.txtEmpresaD09.Name = "txtEmpresaD09";
            this.txtEmpresaD09.OutputFormat = resources.GetString("txtEmpresaD09.OutputFormat");
            this.txtEmpresaD09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD09.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD09.Text = null;
            this.txtEmpresaD09.Top = 0F;
            this.txtEmpresaD09.Width = 0.5770006F;
            this.txtEmpresaD08.DataField = "D08";
            this.txtEmpresaD08.Height = 0.12F;
            this.txtEmpresaD08.Left = 7.182F;
            this.txtEmpresaD08.Name = "txtEmpresaD08";
            this.txtEmpresaD08.OutputFormat = resources.GetString("txtEmpresaD08.OutputFormat");
            this.txtEmpresaD08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD08.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD08.Text = null;
            this.txtEmpresaD08.Top = 0F;
            this.txtEmpresaD08.Width = 0.4829996F;
            this.txtEmpresaD07.DataField = "D07";
            this.txtEmpresaD07.Height = 0.12F;
            this.txtEmpresaD07.Left = 6.679F;
            this.txtEmpresaD07.Name = "txtEmpresaD07";
            this.txtEmpresaD07.OutputFormat = resources.GetString("txtEmpresaD07.OutputFormat");
            this.txtEmpresaD07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD07.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD07.Text = null;
            this.txtEmpresaD07.Top = 0F;
            this.txtEmpresaD07.Width = 0.4829996F;
            this.txtEmpresaD06.DataField = "D06";
            this.txtEmpresaD06.Height = 0.12F;
            this.txtEmpresaD06.Left = 6.176F;
            this.txtEmpresaD06.Name = "txtEmpresaD06";
            this.txtEmpresaD06.OutputFormat = resources.GetString("txtEmpresaD06.OutputFormat");
            this.txtEmpresaD06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD06.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD06.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD06.Text = null;
            this.txtEmpresaD06.Top = 0F;
            this.txtEmpresaD06.Width = 0.4830006F;
            this.txtEmpresaD05.DataField = "D05";
            this.txtEmpresaD05.Height = 0.12F;
            this.txtEmpresaD05.Left = 5.672999F;
            this.txtEmpresaD05.Name = "txtEmpresaD05";
            this.txtEmpresaD05.OutputFormat = resources.GetString("txtEmpresaD05.OutputFormat");
            this.txtEmpresaD05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD05.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD05.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD05.Text = null;
            this.txtEmpresaD05.Top = 0F;
            this.txtEmpresaD05.Width = 0.4829996F;
            this.txtEmpresaD04.DataField = "D04";
            this.txtEmpresaD04.Height = 0.12F;
            this.txtEmpresaD04.Left = 5.170001F;
            this.txtEmpresaD04.Name = "txtEmpresaD04";
            this.txtEmpresaD04.OutputFormat = resources.GetString("txtEmpresaD04.OutputFormat");
            this.txtEmpresaD04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD04.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD04.Text = null;
            this.txtEmpresaD04.Top = 0F;
            this.txtEmpresaD04.Width = 0.4829996F;
            this.txtEmpresaD01.DataField = "D01";
            this.txtEmpresaD01.Height = 0.12F;
            this.txtEmpresaD01.Left = 3.594999F;
            this.txtEmpresaD01.Name = "txtEmpresaD01";
            this.txtEmpresaD01.OutputFormat = resources.GetString("txtEmpresaD01.OutputFormat");
            this.txtEmpresaD01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD01.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD01.Text = null;
            this.txtEmpresaD01.Top = 0F;
            this.txtEmpresaD01.Width = 0.5050011F;
            this.txtEmpresaD02.DataField = "D02";
            this.txtEmpresaD02.Height = 0.12F;
            this.txtEmpresaD02.Left = 4.12F;
            this.txtEmpresaD02.Name = "txtEmpresaD02";
            this.txtEmpresaD02.OutputFormat = resources.GetString("txtEmpresaD02.OutputFormat");
            this.txtEmpresaD02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD02.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD02.Text = null;
            this.txtEmpresaD02.Top = 0F;
            this.txtEmpresaD02.Width = 0.5049999F;
            this.txtEmpresaD03.DataField = "D03";
            this.txtEmpresaD03.Height = 0.12F;
            this.txtEmpresaD03.Left = 4.644999F;
            this.txtEmpresaD03.Name = "txtEmpresaD03";
            this.txtEmpresaD03.OutputFormat = resources.GetString("txtEmpresaD03.OutputFormat");
            this.txtEmpresaD03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaD03.SummaryGroup = "ghEmpresa";
            this.txtEmpresaD03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaD03.Text = null;
            this.txtEmpresaD03.Top = 0F;
            this.txtEmpresaD03.Width = 0.5049999F;
            this.textBox81.DataField = "TAD";
            this.textBox81.Height = 0.12F;
            this.textBox81.Left = 9.884F;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox81.SummaryGroup = "ghEmpresa";
            this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox81.Text = null;
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.4830001F;
            this.txtEmpresaH12.DataField = "H12";
            this.txtEmpresaH12.Height = 0.12F;
            this.txtEmpresaH12.Left = 9.35F;
            this.txtEmpresaH12.Name = "txtEmpresaH12";
            this.txtEmpresaH12.OutputFormat = resources.GetString("txtEmpresaH12.OutputFormat");
            this.txtEmpresaH12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH12.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH12.Text = null;
            this.txtEmpresaH12.Top = 0.14F;
            this.txtEmpresaH12.Width = 0.5140018F;
            this.txtEmpresaH11.DataField = "H11";
            this.txtEmpresaH11.Height = 0.12F;
            this.txtEmpresaH11.Left = 8.785F;
            this.txtEmpresaH11.Name = "txtEmpresaH11";
            this.txtEmpresaH11.OutputFormat = resources.GetString("txtEmpresaH11.OutputFormat");
            this.txtEmpresaH11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH11.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH11.Text = null;
            this.txtEmpresaH11.Top = 0.14F;
            this.txtEmpresaH11.Width = 0.5449994F;
            this.txtEmpresaH10.DataField = "H10";
            this.txtEmpresaH10.Height = 0.12F;
            this.txtEmpresaH10.Left = 8.282F;
            this.txtEmpresaH10.Name = "txtEmpresaH10";
            this.txtEmpresaH10.OutputFormat = resources.GetString("txtEmpresaH10.OutputFormat");
            this.txtEmpresaH10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH10.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH10.Text = null;
            this.txtEmpresaH10.Top = 0.14F;
            this.txtEmpresaH10.Width = 0.4829996F;
            this.txtEmpresaH09.DataField = "H09";
            this.txtEmpresaH09.Height = 0.12F;
            this.txtEmpresaH09.Left = 7.685F;
            this.txtEmpresaH09.Name = "txtEmpresaH09";
            this.txtEmpresaH09.OutputFormat = resources.GetString("txtEmpresaH09.OutputFormat");
            this.txtEmpresaH09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH09.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH09.Text = null;
            this.txtEmpresaH09.Top = 0.14F;
            this.txtEmpresaH09.Width = 0.5770006F;
            this.txtEmpresaH08.DataField = "H08";
            this.txtEmpresaH08.Height = 0.12F;
            this.txtEmpresaH08.Left = 7.182F;
            this.txtEmpresaH08.Name = "txtEmpresaH08";
            this.txtEmpresaH08.OutputFormat = resources.GetString("txtEmpresaH08.OutputFormat");
            this.txtEmpresaH08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH08.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH08.Text = null;
            this.txtEmpresaH08.Top = 0.14F;
            this.txtEmpresaH08.Width = 0.4829996F;
            this.txtEmpresaH07.DataField = "H07";
            this.txtEmpresaH07.Height = 0.12F;
            this.txtEmpresaH07.Left = 6.679001F;
            this.txtEmpresaH07.Name = "txtEmpresaH07";
            this.txtEmpresaH07.OutputFormat = resources.GetString("txtEmpresaH07.OutputFormat");
            this.txtEmpresaH07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH07.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH07.Text = null;
            this.txtEmpresaH07.Top = 0.14F;
            this.txtEmpresaH07.Width = 0.4829996F;
            this.txtEmpresaH06.DataField = "H06";
            this.txtEmpresaH06.Height = 0.12F;
            this.txtEmpresaH06.Left = 6.176001F;
            this.txtEmpresaH06.Name = "txtEmpresaH06";
            this.txtEmpresaH06.OutputFormat = resources.GetString("txtEmpresaH06.OutputFormat");
            this.txtEmpresaH06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH06.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH06.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH06.Text = null;
            this.txtEmpresaH06.Top = 0.14F;
            this.txtEmpresaH06.Width = 0.4830006F;
            this.txtEmpresaH05.DataField = "H05";
            this.txtEmpresaH05.Height = 0.12F;
            this.txtEmpresaH05.Left = 5.673001F;
            this.txtEmpresaH05.Name = "txtEmpresaH05";
            this.txtEmpresaH05.OutputFormat = resources.GetString("txtEmpresaH05.OutputFormat");
            this.txtEmpresaH05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH05.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH05.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH05.Text = null;
            this.txtEmpresaH05.Top = 0.14F;
            this.txtEmpresaH05.Width = 0.4829996F;
            this.txtEmpresaH04.DataField = "H04";
            this.txtEmpresaH04.Height = 0.12F;
            this.txtEmpresaH04.Left = 5.170001F;
            this.txtEmpresaH04.Name = "txtEmpresaH04";
            this.txtEmpresaH04.OutputFormat = resources.GetString("txtEmpresaH04.OutputFormat");
            this.txtEmpresaH04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH04.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH04.Text = null;
            this.txtEmpresaH04.Top = 0.14F;
            this.txtEmpresaH04.Width = 0.4829996F;
            this.txtEmpresaH01.DataField = "H01";
            this.txtEmpresaH01.Height = 0.12F;
            this.txtEmpresaH01.Left = 3.594999F;
            this.txtEmpresaH01.Name = "txtEmpresaH01";
            this.txtEmpresaH01.OutputFormat = resources.GetString("txtEmpresaH01.OutputFormat");
            this.txtEmpresaH01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH01.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH01.Text = null;
            this.txtEmpresaH01.Top = 0.14F;
            this.txtEmpresaH01.Width = 0.5050002F;
            this.txtEmpresaH02.DataField = "H02";
            this.txtEmpresaH02.Height = 0.12F;
            this.txtEmpresaH02.Left = 4.120002F;
            this.txtEmpresaH02.Name = "txtEmpresaH02";
            this.txtEmpresaH02.OutputFormat = resources.GetString("txtEmpresaH02.OutputFormat");
            this.txtEmpresaH02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH02.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH02.Text = null;
            this.txtEmpresaH02.Top = 0.14F;
            this.txtEmpresaH02.Width = 0.5049999F;
            this.txtEmpresaH03.DataField = "H03";
            this.txtEmpresaH03.Height = 0.12F;
            this.txtEmpresaH03.Left = 4.645001F;
            this.txtEmpresaH03.Name = "txtEmpresaH03";
            this.txtEmpresaH03.OutputFormat = resources.GetString("txtEmpresaH03.OutputFormat");
            this.txtEmpresaH03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaH03.SummaryGroup = "ghEmpresa";
            this.txtEmpresaH03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaH03.Text = null;
            this.txtEmpresaH03.Top = 0.14F;
            this.txtEmpresaH03.Width = 0.5049999F;
            this.textBox94.DataField = "TAH";
            this.textBox94.Height = 0.12F;
            this.textBox94.Left = 9.884F;
            this.textBox94.Name = "textBox94";
            this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
            this.textBox94.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox94.SummaryGroup = "ghEmpresa";
            this.textBox94.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox94.Text = null;
            this.textBox94.Top = 0.14F;
            this.textBox94.Width = 0.4830011F;
            this.textBox111.Height = 0.12F;
            this.textBox111.Left = 3.201F;
            this.textBox111.Name = "textBox111";
            this.textBox111.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: left; text" +
                "-decoration: none";
            this.textBox111.Text = "DEBE";
            this.textBox111.Top = 0F;
            this.textBox111.Width = 0.3739998F;
            this.textBox112.Height = 0.12F;
            this.textBox112.Left = 3.201F;
            this.textBox112.Name = "textBox112";
            this.textBox112.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: left; text" +
                "-decoration: none";
            this.textBox112.Text = "HABER";
            this.textBox112.Top = 0.14F;
            this.textBox112.Width = 0.3739998F;
            this.textBox125.Height = 0.12F;
            this.textBox125.Left = 10.386F;
            this.textBox125.Name = "textBox125";
            this.textBox125.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox125.Text = "r";
            this.textBox125.Top = 0F;
            this.textBox125.Width = 0.07200035F;
            this.textBox126.Height = 0.12F;
            this.textBox126.Left = 10.386F;
            this.textBox126.Name = "textBox126";
            this.textBox126.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-ali" +
                "gn: left; text-decoration: none";
            this.textBox126.Text = "r";
            this.textBox126.Top = 0.14F;
            this.textBox126.Width = 0.07200035F;
            this.txtEmpresaSD12.DataField = "S12";
            this.txtEmpresaSD12.Height = 0.12F;
            this.txtEmpresaSD12.Left = 9.35F;
            this.txtEmpresaSD12.Name = "txtEmpresaSD12";
            this.txtEmpresaSD12.OutputFormat = resources.GetString("txtEmpresaSD12.OutputFormat");
            this.txtEmpresaSD12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSD12.Text = null;
            this.txtEmpresaSD12.Top = 0.28F;
            this.txtEmpresaSD12.Width = 0.5139999F;
            this.txtEmpresaSD11.DataField = "S11";
            this.txtEmpresaSD11.Height = 0.12F;
            this.txtEmpresaSD11.Left = 8.785001F;
            this.txtEmpresaSD11.Name = "txtEmpresaSD11";
            this.txtEmpresaSD11.OutputFormat = resources.GetString("txtEmpresaSD11.OutputFormat");
            this.txtEmpresaSD11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSD11.Text = null;
            this.txtEmpresaSD11.Top = 0.28F;
            this.txtEmpresaSD11.Width = 0.5450001F;
            this.txtEmpresaSD10.DataField = "S10";
            this.txtEmpresaSD10.Height = 0.12F;
            this.txtEmpresaSD10.Left = 8.282001F;
            this.txtEmpresaSD10.Name = "txtEmpresaSD10";
            this.txtEmpresaSD10.OutputFormat = resources.GetString("txtEmpresaSD10.OutputFormat");
            this.txtEmpresaSD10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSD10.Text = null;
            this.txtEmpresaSD10.Top = 0.28F;
            this.txtEmpresaSD10.Width = 0.4820004F;
            this.txtEmpresaSD09.DataField = "S09";
            this.txtEmpresaSD09.Height = 0.12F;
            this.txtEmpresaSD09.Left = 7.685F;
            this.txtEmpresaSD09.Name = "txtEmpresaSD09";
            this.txtEmpresaSD09.OutputFormat = resources.GetString("txtEmpresaSD09.OutputFormat");
            this.txtEmpresaSD09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSD09.Text = null;
            this.txtEmpresaSD09.Top = 0.28F;
            this.txtEmpresaSD09.Width = 0.5769997F;
            this.txtEmpresaSD08.DataField = "S08";
        }
    }
}
