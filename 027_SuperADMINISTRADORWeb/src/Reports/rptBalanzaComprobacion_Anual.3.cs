/*
 * Positions, binds and formats the report's monthly D, H and S amount boxes and their running
 * grand-total rows.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptBalanzaComprobacion_Anual.
	/// </summary>
	public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
	{

		#region ActiveReport Designer generated code
        /// <summary>
        /// Each OutputFormat is read from the class's resources by control name, for example
        /// "txtS12.OutputFormat".
        /// </summary>
        private void InitializeComponentPart2()
        {

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanzaComprobacion_Anual));
            this.txtH03.Width = 0.5049999f;
            // 
            // txtHTotal
            // 
            this.txtHTotal.DataField = "TAH";
            this.txtHTotal.Height = 0.12f;
            this.txtHTotal.Left = 9.884001f;
            this.txtHTotal.Name = "txtHTotal";
            this.txtHTotal.OutputFormat = resources.GetString("txtHTotal.OutputFormat");
            this.txtHTotal.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtHTotal.Text = null;
            this.txtHTotal.Top = 0.15f;
            this.txtHTotal.Width = 0.4830011f;
            // 
            // txtS12
            // 
            this.txtS12.DataField = "S12";
            this.txtS12.Height = 0.12f;
            this.txtS12.Left = 9.349999f;
            this.txtS12.Name = "txtS12";
            this.txtS12.OutputFormat = resources.GetString("txtS12.OutputFormat");
            this.txtS12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS12.Text = null;
            this.txtS12.Top = 0.29f;
            this.txtS12.Width = 0.5139999f;
            // 
            // txtS11
            // 
            this.txtS11.DataField = "S11";
            this.txtS11.Height = 0.12f;
            this.txtS11.Left = 8.785f;
            this.txtS11.Name = "txtS11";
            this.txtS11.OutputFormat = resources.GetString("txtS11.OutputFormat");
            this.txtS11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS11.Text = null;
            this.txtS11.Top = 0.29f;
            this.txtS11.Width = 0.5449989f;
            // 
            // txtS10
            // 
            this.txtS10.DataField = "S10";
            this.txtS10.Height = 0.12f;
            this.txtS10.Left = 8.282f;
            this.txtS10.Name = "txtS10";
            this.txtS10.OutputFormat = resources.GetString("txtS10.OutputFormat");
            this.txtS10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS10.Text = null;
            this.txtS10.Top = 0.29f;
            this.txtS10.Width = 0.4829996f;
            // 
            // txtS09
            // 
            this.txtS09.DataField = "S09";
            this.txtS09.Height = 0.12f;
            this.txtS09.Left = 7.684999f;
            this.txtS09.Name = "txtS09";
            this.txtS09.OutputFormat = resources.GetString("txtS09.OutputFormat");
            this.txtS09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS09.Text = null;
            this.txtS09.Top = 0.29f;
            this.txtS09.Width = 0.5770006f;
            // 
            // txtS08
            // 
            this.txtS08.DataField = "S08";
            this.txtS08.Height = 0.12f;
            this.txtS08.Left = 7.182001f;
            this.txtS08.Name = "txtS08";
            this.txtS08.OutputFormat = resources.GetString("txtS08.OutputFormat");
            this.txtS08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS08.Text = null;
            this.txtS08.Top = 0.29f;
            this.txtS08.Width = 0.4829996f;
            // 
            // txtS07
            // 
            this.txtS07.DataField = "S07";
            this.txtS07.Height = 0.12f;
            this.txtS07.Left = 6.679001f;
            this.txtS07.Name = "txtS07";
            this.txtS07.OutputFormat = resources.GetString("txtS07.OutputFormat");
            this.txtS07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS07.Text = null;
            this.txtS07.Top = 0.29f;
            this.txtS07.Width = 0.4829996f;
            // 
            // txtS06
            // 
            this.txtS06.DataField = "S06";
            this.txtS06.Height = 0.12f;
            this.txtS06.Left = 6.176001f;
            this.txtS06.Name = "txtS06";
            this.txtS06.OutputFormat = resources.GetString("txtS06.OutputFormat");
            this.txtS06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS06.Text = null;
            this.txtS06.Top = 0.29f;
            this.txtS06.Width = 0.4829996f;
            // 
            // txtS05
            // 
            this.txtS05.DataField = "S05";
            this.txtS05.Height = 0.12f;
            this.txtS05.Left = 5.673f;
            this.txtS05.Name = "txtS05";
            this.txtS05.OutputFormat = resources.GetString("txtS05.OutputFormat");
            this.txtS05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS05.Text = null;
            this.txtS05.Top = 0.29f;
            this.txtS05.Width = 0.4829996f;
            // 
            // txtS04
            // 
            this.txtS04.DataField = "S04";
            this.txtS04.Height = 0.12f;
            this.txtS04.Left = 5.170001f;
            this.txtS04.Name = "txtS04";
            this.txtS04.OutputFormat = resources.GetString("txtS04.OutputFormat");
            this.txtS04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS04.Text = null;
            this.txtS04.Top = 0.29f;
            this.txtS04.Width = 0.4830001f;
            // 
            // txtS01
            // 
            this.txtS01.DataField = "S01";
            this.txtS01.Height = 0.12f;
            this.txtS01.Left = 3.595f;
            this.txtS01.Name = "txtS01";
            this.txtS01.OutputFormat = resources.GetString("txtS01.OutputFormat");
            this.txtS01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS01.Text = null;
            this.txtS01.Top = 0.29f;
            this.txtS01.Width = 0.5050002f;
            // 
            // txtS02
            // 
            this.txtS02.DataField = "S02";
            this.txtS02.Height = 0.12f;
            this.txtS02.Left = 4.120001f;
            this.txtS02.Name = "txtS02";
            this.txtS02.OutputFormat = resources.GetString("txtS02.OutputFormat");
            this.txtS02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS02.Text = null;
            this.txtS02.Top = 0.29f;
            this.txtS02.Width = 0.5050002f;
            // 
            // txtS03
            // 
            this.txtS03.DataField = "S03";
            this.txtS03.Height = 0.12f;
            this.txtS03.Left = 4.645f;
            this.txtS03.Name = "txtS03";
            this.txtS03.OutputFormat = resources.GetString("txtS03.OutputFormat");
            this.txtS03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS03.Text = null;
            this.txtS03.Top = 0.29f;
            this.txtS03.Width = 0.5049999f;
            // 
            // tl_CuentaContableNombre
            // 
            this.tl_CuentaContableNombre.DataField = "CuentaContableNombre";
            this.tl_CuentaContableNombre.Height = 0.12f;
            this.tl_CuentaContableNombre.Left = 0.039f;
            this.tl_CuentaContableNombre.Name = "tl_CuentaContableNombre";
            this.tl_CuentaContableNombre.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.tl_CuentaContableNombre.Text = null;
            this.tl_CuentaContableNombre.Top = 0.15f;
            this.tl_CuentaContableNombre.Width = 3.131f;
            // 
            // tl_Debe
            // 
            this.tl_Debe.Height = 0.12f;
            this.tl_Debe.Left = 3.201f;
            this.tl_Debe.Name = "tl_Debe";
            this.tl_Debe.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none";
            this.tl_Debe.Text = "DEBE";
            this.tl_Debe.Top = 0f;
            this.tl_Debe.Width = 0.3740008f;
            // 
            // tl_Haber
            // 
            this.tl_Haber.Height = 0.12f;
            this.tl_Haber.Left = 3.201f;
            this.tl_Haber.Name = "tl_Haber";
            this.tl_Haber.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none";
            this.tl_Haber.Text = "HABER";
            this.tl_Haber.Top = 0.15f;
            this.tl_Haber.Width = 0.3740008f;
            // 
            // tl_Saldo
            // 
            this.tl_Saldo.Height = 0.12f;
            this.tl_Saldo.Left = 3.201f;
            this.tl_Saldo.Name = "tl_Saldo";
            this.tl_Saldo.Style = "font-family: Arial; font-size: 6pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none";
            this.tl_Saldo.Text = "SALDO";
            this.tl_Saldo.Top = 0.29f;
            this.tl_Saldo.Width = 0.3739998f;
            // 
            // tl_CuentaContableNaturaleza
            // 
            this.tl_CuentaContableNaturaleza.DataField = "CuentaContableNaturaleza";
            this.tl_CuentaContableNaturaleza.Height = 0.12f;
            this.tl_CuentaContableNaturaleza.Left = 2.234f;
            this.tl_CuentaContableNaturaleza.Name = "tl_CuentaContableNaturaleza";
            this.tl_CuentaContableNaturaleza.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.tl_CuentaContableNaturaleza.Text = null;
            this.tl_CuentaContableNaturaleza.Top = 0f;
            this.tl_CuentaContableNaturaleza.Width = 0.462f;
            // 
            // txtS00
            // 
            this.txtS00.DataField = "S00";
            this.txtS00.Height = 0.12f;
            this.txtS00.Left = 2.696f;
            this.txtS00.Name = "txtS00";
            this.txtS00.OutputFormat = resources.GetString("txtS00.OutputFormat");
            this.txtS00.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtS00.Text = null;
            this.txtS00.Top = 0.29f;
            this.txtS00.Width = 0.474f;
            // 
            // textBox117
            // 
            this.textBox117.Height = 0.12f;
            this.textBox117.Left = 10.386f;
            this.textBox117.Name = "textBox117";
            this.textBox117.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox117.Text = "r";
            this.textBox117.Top = 0f;
            this.textBox117.Width = 0.07200035f;
            // 
            // textBox118
            // 
            this.textBox118.Height = 0.12f;
            this.textBox118.Left = 10.386f;
            this.textBox118.Name = "textBox118";
            this.textBox118.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox118.Text = "r";
            this.textBox118.Top = 0.15f;
            this.textBox118.Width = 0.07200035f;
            // 
            // textBox121
            // 
            this.textBox121.Height = 0.12f;
            this.textBox121.Left = 9.884001f;
            this.textBox121.Name = "textBox121";
            this.textBox121.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox121.Text = "r";
            this.textBox121.Top = 0.29f;
            this.textBox121.Width = 0.07200035f;
            // 
            // txtCuentaContableNivel
            // 
            this.txtCuentaContableNivel.DataField = "CuentaContableNivel";
            this.txtCuentaContableNivel.Height = 0.12f;
            this.txtCuentaContableNivel.Left = 2.234f;
            this.txtCuentaContableNivel.Name = "txtCuentaContableNivel";
            this.txtCuentaContableNivel.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.txtCuentaContableNivel.Text = null;
            this.txtCuentaContableNivel.Top = 1.557f;
            this.txtCuentaContableNivel.Visible = false;
            this.txtCuentaContableNivel.Width = 0.462f;
            // 
            // lnNivel1
            // 
            this.lnNivel1.Height = 0F;
            this.lnNivel1.Left = 0.041f;
            this.lnNivel1.LineWeight = 1f;
            this.lnNivel1.Name = "lnNivel1";
            this.lnNivel1.Top = 0.57f;
            this.lnNivel1.Width = 10.326f;
            this.lnNivel1.X1 = 10.367f;
            this.lnNivel1.X2 = 0.041f;
            this.lnNivel1.Y1 = 0.57f;
            this.lnNivel1.Y2 = 0.57f;
            // 
            // txtTOTALD12
            // 
            this.txtTOTALD12.DataField = "D12";
            this.txtTOTALD12.Height = 0.14f;
            this.txtTOTALD12.Left = 9.349001f;
            this.txtTOTALD12.Name = "txtTOTALD12";
            this.txtTOTALD12.OutputFormat = resources.GetString("txtTOTALD12.OutputFormat");
            this.txtTOTALD12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD12.Text = null;
            this.txtTOTALD12.Top = 0.1F;
            this.txtTOTALD12.Width = 0.5140002f;
            // 
            // txtTOTALD11
            // 
            this.txtTOTALD11.DataField = "D11";
            this.txtTOTALD11.Height = 0.14f;
            this.txtTOTALD11.Left = 8.784f;
            this.txtTOTALD11.Name = "txtTOTALD11";
            this.txtTOTALD11.OutputFormat = resources.GetString("txtTOTALD11.OutputFormat");
            this.txtTOTALD11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD11.Text = null;
            this.txtTOTALD11.Top = 0.1F;
            this.txtTOTALD11.Width = 0.5450003f;
            // 
            // txtTOTALD10
            // 
            this.txtTOTALD10.DataField = "D10";
            this.txtTOTALD10.Height = 0.14f;
            this.txtTOTALD10.Left = 8.281f;
            this.txtTOTALD10.Name = "txtTOTALD10";
            this.txtTOTALD10.OutputFormat = resources.GetString("txtTOTALD10.OutputFormat");
            this.txtTOTALD10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD10.Text = null;
            this.txtTOTALD10.Top = 0.1F;
            this.txtTOTALD10.Width = 0.483f;
            // 
            // txtTOTALD09
            // 
            this.txtTOTALD09.DataField = "D09";
            this.txtTOTALD09.Height = 0.14f;
            this.txtTOTALD09.Left = 7.684f;
            this.txtTOTALD09.Name = "txtTOTALD09";
            this.txtTOTALD09.OutputFormat = resources.GetString("txtTOTALD09.OutputFormat");
            this.txtTOTALD09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD09.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD09.Text = null;
            this.txtTOTALD09.Top = 0.1F;
            this.txtTOTALD09.Width = 0.5769995f;
            // 
            // txtTOTALD08
            // 
            this.txtTOTALD08.DataField = "D08";
            this.txtTOTALD08.Height = 0.14f;
            this.txtTOTALD08.Left = 7.181f;
            this.txtTOTALD08.Name = "txtTOTALD08";
            this.txtTOTALD08.OutputFormat = resources.GetString("txtTOTALD08.OutputFormat");
            this.txtTOTALD08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD08.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD08.Text = null;
            this.txtTOTALD08.Top = 0.1F;
            this.txtTOTALD08.Width = 0.4830001f;
            // 
            // txtTOTALD07
            // 
            this.txtTOTALD07.DataField = "D07";
            this.txtTOTALD07.Height = 0.14f;
            this.txtTOTALD07.Left = 6.678f;
            this.txtTOTALD07.Name = "txtTOTALD07";
            this.txtTOTALD07.OutputFormat = resources.GetString("txtTOTALD07.OutputFormat");
            this.txtTOTALD07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD07.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD07.Text = null;
            this.txtTOTALD07.Top = 0.1F;
            this.txtTOTALD07.Width = 0.4829996f;
            // 
            // txtTOTALD06
            // 
            this.txtTOTALD06.DataField = "D06";
            this.txtTOTALD06.Height = 0.14f;
            this.txtTOTALD06.Left = 6.175f;
            this.txtTOTALD06.Name = "txtTOTALD06";
            this.txtTOTALD06.OutputFormat = resources.GetString("txtTOTALD06.OutputFormat");
            this.txtTOTALD06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD06.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD06.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD06.Text = null;
            this.txtTOTALD06.Top = 0.1F;
            this.txtTOTALD06.Width = 0.4830001f;
            // 
            // txtTOTALD05
            // 
            this.txtTOTALD05.DataField = "D05";
            this.txtTOTALD05.Height = 0.14f;
            this.txtTOTALD05.Left = 5.672f;
            this.txtTOTALD05.Name = "txtTOTALD05";
            this.txtTOTALD05.OutputFormat = resources.GetString("txtTOTALD05.OutputFormat");
            this.txtTOTALD05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD05.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD05.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD05.Text = null;
            this.txtTOTALD05.Top = 0.1F;
            this.txtTOTALD05.Width = 0.4829996f;
            // 
            // txtTOTALD04
            // 
            this.txtTOTALD04.DataField = "D04";
            this.txtTOTALD04.Height = 0.14f;
            this.txtTOTALD04.Left = 5.169f;
            this.txtTOTALD04.Name = "txtTOTALD04";
            this.txtTOTALD04.OutputFormat = resources.GetString("txtTOTALD04.OutputFormat");
            this.txtTOTALD04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD04.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD04.Text = null;
            this.txtTOTALD04.Top = 0.1F;
            this.txtTOTALD04.Width = 0.4830001f;
            // 
            // txtTOTALD01
            // 
            this.txtTOTALD01.DataField = "D01";
            this.txtTOTALD01.Height = 0.14f;
            this.txtTOTALD01.Left = 3.594f;
            this.txtTOTALD01.Name = "txtTOTALD01";
            this.txtTOTALD01.OutputFormat = resources.GetString("txtTOTALD01.OutputFormat");
            this.txtTOTALD01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD01.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD01.Text = null;
            this.txtTOTALD01.Top = 0.1F;
            this.txtTOTALD01.Width = 0.5050002f;
            // 
            // txtTOTALD02
            // 
            this.txtTOTALD02.DataField = "D02";
            this.txtTOTALD02.Height = 0.14f;
            this.txtTOTALD02.Left = 4.119f;
            this.txtTOTALD02.Name = "txtTOTALD02";
            this.txtTOTALD02.OutputFormat = resources.GetString("txtTOTALD02.OutputFormat");
            this.txtTOTALD02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD02.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD02.Text = null;
            this.txtTOTALD02.Top = 0.1F;
            this.txtTOTALD02.Width = 0.5049995f;
            // 
            // txtTOTALD03
            // 
            this.txtTOTALD03.DataField = "D03";
            this.txtTOTALD03.Height = 0.14f;
            this.txtTOTALD03.Left = 4.644f;
            this.txtTOTALD03.Name = "txtTOTALD03";
            this.txtTOTALD03.OutputFormat = resources.GetString("txtTOTALD03.OutputFormat");
            this.txtTOTALD03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALD03.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALD03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALD03.Text = null;
            this.txtTOTALD03.Top = 0.1F;
            this.txtTOTALD03.Width = 0.5049995f;
            // 
            // txtTOTALDTotal
            // 
            this.txtTOTALDTotal.Height = 0.14f;
            this.txtTOTALDTotal.Left = 9.883001f;
            this.txtTOTALDTotal.Name = "txtTOTALDTotal";
            this.txtTOTALDTotal.OutputFormat = resources.GetString("txtTOTALDTotal.OutputFormat");
            this.txtTOTALDTotal.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALDTotal.Text = null;
            this.txtTOTALDTotal.Top = 0.1F;
            this.txtTOTALDTotal.Width = 0.483f;
            // 
            // txtTOTALH12
            // 
            this.txtTOTALH12.DataField = "H12";
            this.txtTOTALH12.Height = 0.14f;
            this.txtTOTALH12.Left = 9.349001f;
            this.txtTOTALH12.Name = "txtTOTALH12";
            this.txtTOTALH12.OutputFormat = resources.GetString("txtTOTALH12.OutputFormat");
            this.txtTOTALH12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH12.Text = null;
            this.txtTOTALH12.Top = 0.26F;
            this.txtTOTALH12.Width = 0.5140002f;
            // 
            // txtTOTALH11
            // 
            this.txtTOTALH11.DataField = "H11";
            this.txtTOTALH11.Height = 0.14f;
            this.txtTOTALH11.Left = 8.784f;
            this.txtTOTALH11.Name = "txtTOTALH11";
            this.txtTOTALH11.OutputFormat = resources.GetString("txtTOTALH11.OutputFormat");
            this.txtTOTALH11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH11.Text = null;
            this.txtTOTALH11.Top = 0.26F;
            this.txtTOTALH11.Width = 0.5450004f;
            // 
            // txtTOTALH10
            // 
            this.txtTOTALH10.DataField = "H10";
            this.txtTOTALH10.Height = 0.14f;
            this.txtTOTALH10.Left = 8.281f;
            this.txtTOTALH10.Name = "txtTOTALH10";
            this.txtTOTALH10.OutputFormat = resources.GetString("txtTOTALH10.OutputFormat");
            this.txtTOTALH10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH10.Text = null;
            this.txtTOTALH10.Top = 0.26F;
            this.txtTOTALH10.Width = 0.4829996f;
            // 
            // txtTOTALH09
            // 
            this.txtTOTALH09.DataField = "H09";
            this.txtTOTALH09.Height = 0.14f;
            this.txtTOTALH09.Left = 7.684f;
            this.txtTOTALH09.Name = "txtTOTALH09";
            this.txtTOTALH09.OutputFormat = resources.GetString("txtTOTALH09.OutputFormat");
            this.txtTOTALH09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH09.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH09.Text = null;
            this.txtTOTALH09.Top = 0.26F;
            this.txtTOTALH09.Width = 0.5769995f;
            // 
            // txtTOTALH08
            // 
            this.txtTOTALH08.DataField = "H08";
            this.txtTOTALH08.Height = 0.14f;
            this.txtTOTALH08.Left = 7.181f;
            this.txtTOTALH08.Name = "txtTOTALH08";
            this.txtTOTALH08.OutputFormat = resources.GetString("txtTOTALH08.OutputFormat");
            this.txtTOTALH08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH08.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH08.Text = null;
            this.txtTOTALH08.Top = 0.26F;
            this.txtTOTALH08.Width = 0.4830001f;
            // 
            // txtTOTALH07
            // 
            this.txtTOTALH07.DataField = "H07";
            this.txtTOTALH07.Height = 0.14f;
            this.txtTOTALH07.Left = 6.678001f;
            this.txtTOTALH07.Name = "txtTOTALH07";
            this.txtTOTALH07.OutputFormat = resources.GetString("txtTOTALH07.OutputFormat");
            this.txtTOTALH07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH07.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH07.Text = null;
            this.txtTOTALH07.Top = 0.26F;
            this.txtTOTALH07.Width = 0.4829996f;
            // 
            // txtTOTALH06
            // 
            this.txtTOTALH06.DataField = "H06";
            this.txtTOTALH06.Height = 0.14f;
            this.txtTOTALH06.Left = 6.175002f;
            this.txtTOTALH06.Name = "txtTOTALH06";
            this.txtTOTALH06.OutputFormat = resources.GetString("txtTOTALH06.OutputFormat");
            this.txtTOTALH06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH06.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH06.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH06.Text = null;
            this.txtTOTALH06.Top = 0.26F;
            this.txtTOTALH06.Width = 0.4830001f;
            // 
            // txtTOTALH05
            // 
            this.txtTOTALH05.DataField = "H05";
            this.txtTOTALH05.Height = 0.14f;
            this.txtTOTALH05.Left = 5.672001f;
            this.txtTOTALH05.Name = "txtTOTALH05";
            this.txtTOTALH05.OutputFormat = resources.GetString("txtTOTALH05.OutputFormat");
            this.txtTOTALH05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH05.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH05.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH05.Text = null;
            this.txtTOTALH05.Top = 0.26F;
            this.txtTOTALH05.Width = 0.4829996f;
            // 
            // txtTOTALH04
            // 
            this.txtTOTALH04.DataField = "H04";
            this.txtTOTALH04.Height = 0.14f;
            this.txtTOTALH04.Left = 5.169001f;
            this.txtTOTALH04.Name = "txtTOTALH04";
            this.txtTOTALH04.OutputFormat = resources.GetString("txtTOTALH04.OutputFormat");
            this.txtTOTALH04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH04.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH04.Text = null;
            this.txtTOTALH04.Top = 0.26F;
            this.txtTOTALH04.Width = 0.4830001f;
            // 
            // txtTOTALH01
            // 
            this.txtTOTALH01.DataField = "H01";
            this.txtTOTALH01.Height = 0.14f;
            this.txtTOTALH01.Left = 3.594001f;
            this.txtTOTALH01.Name = "txtTOTALH01";
            this.txtTOTALH01.OutputFormat = resources.GetString("txtTOTALH01.OutputFormat");
            this.txtTOTALH01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH01.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH01.Text = null;
            this.txtTOTALH01.Top = 0.26F;
            this.txtTOTALH01.Width = 0.5050002f;
            // 
            // txtTOTALH02
            // 
            this.txtTOTALH02.DataField = "H02";
            this.txtTOTALH02.Height = 0.14f;
            this.txtTOTALH02.Left = 4.119002f;
            this.txtTOTALH02.Name = "txtTOTALH02";
            this.txtTOTALH02.OutputFormat = resources.GetString("txtTOTALH02.OutputFormat");
            this.txtTOTALH02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH02.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH02.Text = null;
            this.txtTOTALH02.Top = 0.26F;
            this.txtTOTALH02.Width = 0.5049995f;
            // 
            // txtTOTALH03
            // 
            this.txtTOTALH03.DataField = "H03";
            this.txtTOTALH03.Height = 0.14f;
            this.txtTOTALH03.Left = 4.644001f;
            this.txtTOTALH03.Name = "txtTOTALH03";
            this.txtTOTALH03.OutputFormat = resources.GetString("txtTOTALH03.OutputFormat");
            this.txtTOTALH03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALH03.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALH03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALH03.Text = null;
            this.txtTOTALH03.Top = 0.26F;
            this.txtTOTALH03.Width = 0.5049995f;
            // 
            // txtTOTALHTotal
            // 
            this.txtTOTALHTotal.DataField = "TAH";
            this.txtTOTALHTotal.Height = 0.14f;
            this.txtTOTALHTotal.Left = 9.883001f;
            this.txtTOTALHTotal.Name = "txtTOTALHTotal";
            this.txtTOTALHTotal.OutputFormat = resources.GetString("txtTOTALHTotal.OutputFormat");
            this.txtTOTALHTotal.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALHTotal.Text = null;
            this.txtTOTALHTotal.Top = 0.26F;
            this.txtTOTALHTotal.Width = 0.4830011f;
            // 
            // txtTOTALSD12
            // 
            this.txtTOTALSD12.DataField = "S12";
            this.txtTOTALSD12.Height = 0.14f;
            this.txtTOTALSD12.Left = 9.349001f;
            this.txtTOTALSD12.Name = "txtTOTALSD12";
            this.txtTOTALSD12.OutputFormat = resources.GetString("txtTOTALSD12.OutputFormat");
            this.txtTOTALSD12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD12.Text = null;
            this.txtTOTALSD12.Top = 0.4199998F;
            this.txtTOTALSD12.Width = 0.5140002f;
            // 
            // txtTOTALSD11
            // 
            this.txtTOTALSD11.DataField = "S11";
            this.txtTOTALSD11.Height = 0.14f;
            this.txtTOTALSD11.Left = 8.784f;
            this.txtTOTALSD11.Name = "txtTOTALSD11";
            this.txtTOTALSD11.OutputFormat = resources.GetString("txtTOTALSD11.OutputFormat");
            this.txtTOTALSD11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD11.Text = null;
            this.txtTOTALSD11.Top = 0.4199998F;
            this.txtTOTALSD11.Width = 0.5450004f;
            // 
            // txtTOTALSD10
            // 
            this.txtTOTALSD10.DataField = "S10";
            this.txtTOTALSD10.Height = 0.14f;
            this.txtTOTALSD10.Left = 8.281f;
            this.txtTOTALSD10.Name = "txtTOTALSD10";
            this.txtTOTALSD10.OutputFormat = resources.GetString("txtTOTALSD10.OutputFormat");
            this.txtTOTALSD10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD10.Text = null;
            this.txtTOTALSD10.Top = 0.4199998F;
            this.txtTOTALSD10.Width = 0.4829996f;
            // 
            // txtTOTALSD09
            // 
            this.txtTOTALSD09.DataField = "S09";
            this.txtTOTALSD09.Height = 0.14f;
            this.txtTOTALSD09.Left = 7.684f;
            this.txtTOTALSD09.Name = "txtTOTALSD09";
            this.txtTOTALSD09.OutputFormat = resources.GetString("txtTOTALSD09.OutputFormat");
            this.txtTOTALSD09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD09.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD09.Text = null;
            this.txtTOTALSD09.Top = 0.4199998F;
            this.txtTOTALSD09.Width = 0.5769995f;
            // 
            // txtTOTALSD08
            // 
            this.txtTOTALSD08.DataField = "S08";
            this.txtTOTALSD08.Height = 0.14f;
            this.txtTOTALSD08.Left = 7.181f;
            this.txtTOTALSD08.Name = "txtTOTALSD08";
            this.txtTOTALSD08.OutputFormat = resources.GetString("txtTOTALSD08.OutputFormat");
            this.txtTOTALSD08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD08.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD08.Text = null;
            this.txtTOTALSD08.Top = 0.4199998F;
            this.txtTOTALSD08.Width = 0.4830001f;
            // 
            // txtTOTALSD07
            // 
            this.txtTOTALSD07.DataField = "S07";
            this.txtTOTALSD07.Height = 0.14f;
            this.txtTOTALSD07.Left = 6.678002f;
            this.txtTOTALSD07.Name = "txtTOTALSD07";
            this.txtTOTALSD07.OutputFormat = resources.GetString("txtTOTALSD07.OutputFormat");
            this.txtTOTALSD07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD07.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD07.Text = null;
            this.txtTOTALSD07.Top = 0.4199998F;
            this.txtTOTALSD07.Width = 0.4829996f;
            // 
            // txtTOTALSD06
            // 
            this.txtTOTALSD06.DataField = "S06";
            this.txtTOTALSD06.Height = 0.14f;
            this.txtTOTALSD06.Left = 6.175002f;
            this.txtTOTALSD06.Name = "txtTOTALSD06";
            this.txtTOTALSD06.OutputFormat = resources.GetString("txtTOTALSD06.OutputFormat");
            this.txtTOTALSD06.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD06.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD06.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD06.Text = null;
            this.txtTOTALSD06.Top = 0.4199998F;
            this.txtTOTALSD06.Width = 0.4830001f;
            // 
            // txtTOTALSD05
            // 
            this.txtTOTALSD05.DataField = "S05";
            this.txtTOTALSD05.Height = 0.14f;
            this.txtTOTALSD05.Left = 5.672001f;
            this.txtTOTALSD05.Name = "txtTOTALSD05";
            this.txtTOTALSD05.OutputFormat = resources.GetString("txtTOTALSD05.OutputFormat");
            this.txtTOTALSD05.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD05.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD05.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD05.Text = null;
            this.txtTOTALSD05.Top = 0.4199998F;
            this.txtTOTALSD05.Width = 0.4829996f;
            // 
            // txtTOTALSD04
            // 
            this.txtTOTALSD04.DataField = "S04";
            this.txtTOTALSD04.Height = 0.14f;
            this.txtTOTALSD04.Left = 5.169001f;
            this.txtTOTALSD04.Name = "txtTOTALSD04";
            this.txtTOTALSD04.OutputFormat = resources.GetString("txtTOTALSD04.OutputFormat");
            this.txtTOTALSD04.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD04.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD04.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD04.Text = null;
            this.txtTOTALSD04.Top = 0.4199998F;
            this.txtTOTALSD04.Width = 0.4830001f;
            // 
            // txtTOTALSD01
            // 
            this.txtTOTALSD01.DataField = "S01";
            this.txtTOTALSD01.Height = 0.14f;
            this.txtTOTALSD01.Left = 3.594001f;
            this.txtTOTALSD01.Name = "txtTOTALSD01";
            this.txtTOTALSD01.OutputFormat = resources.GetString("txtTOTALSD01.OutputFormat");
            this.txtTOTALSD01.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD01.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD01.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD01.Text = null;
            this.txtTOTALSD01.Top = 0.4199998F;
            this.txtTOTALSD01.Width = 0.5050002f;
            // 
            // txtTOTALSD02
            // 
            this.txtTOTALSD02.DataField = "S02";
            this.txtTOTALSD02.Height = 0.14f;
            this.txtTOTALSD02.Left = 4.119002f;
            this.txtTOTALSD02.Name = "txtTOTALSD02";
            this.txtTOTALSD02.OutputFormat = resources.GetString("txtTOTALSD02.OutputFormat");
            this.txtTOTALSD02.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD02.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD02.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD02.Text = null;
            this.txtTOTALSD02.Top = 0.4199998F;
            this.txtTOTALSD02.Width = 0.5049995f;
            // 
            // txtTOTALSD03
            // 
            this.txtTOTALSD03.DataField = "S03";
            this.txtTOTALSD03.Height = 0.14f;
            this.txtTOTALSD03.Left = 4.644001f;
            this.txtTOTALSD03.Name = "txtTOTALSD03";
            this.txtTOTALSD03.OutputFormat = resources.GetString("txtTOTALSD03.OutputFormat");
            this.txtTOTALSD03.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD03.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD03.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD03.Text = null;
            this.txtTOTALSD03.Top = 0.4199998F;
            this.txtTOTALSD03.Width = 0.5049995f;
            // 
            // textBox101
            // 
            this.textBox101.Height = 0.14f;
            this.textBox101.Left = 0.03800007f;
            this.textBox101.Name = "textBox101";
            this.textBox101.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox101.Text = "G r a n  T O T A L";
            this.textBox101.Top = 0.1F;
            this.textBox101.Width = 3.132F;
            // 
            // textBox102
            // 
            this.textBox102.Height = 0.14f;
            this.textBox102.Left = 3.201f;
            this.textBox102.Name = "textBox102";
            this.textBox102.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox102.Text = "DEBE";
            this.textBox102.Top = 0.1F;
            this.textBox102.Width = 0.3729997f;
            // 
            // textBox103
            // 
            this.textBox103.Height = 0.14f;
            this.textBox103.Left = 3.201f;
            this.textBox103.Name = "textBox103";
            this.textBox103.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox103.Text = "HABER";
            this.textBox103.Top = 0.26F;
            this.textBox103.Width = 0.3729997f;
            // 
            // textBox104
            // 
            this.textBox104.Height = 0.14f;
            this.textBox104.Left = 3.201f;
            this.textBox104.Name = "textBox104";
            this.textBox104.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox104.Text = "SALDO";
            this.textBox104.Top = 0.4199998F;
            this.textBox104.Width = 0.3729997f;
            // 
            // txtTOTALSD00
            // 
            this.txtTOTALSD00.DataField = "S00";
            this.txtTOTALSD00.Height = 0.14f;
            this.txtTOTALSD00.Left = 2.715f;
            this.txtTOTALSD00.Name = "txtTOTALSD00";
            this.txtTOTALSD00.OutputFormat = resources.GetString("txtTOTALSD00.OutputFormat");
            this.txtTOTALSD00.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSD00.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSD00.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSD00.Text = null;
            this.txtTOTALSD00.Top = 0.4199999F;
            this.txtTOTALSD00.Width = 0.4549983f;
            // 
            // txtTOTALSA12
            // 
            this.txtTOTALSA12.DataField = "S12";
            this.txtTOTALSA12.Height = 0.14f;
            this.txtTOTALSA12.Left = 9.348997f;
            this.txtTOTALSA12.Name = "txtTOTALSA12";
            this.txtTOTALSA12.OutputFormat = resources.GetString("txtTOTALSA12.OutputFormat");
            this.txtTOTALSA12.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSA12.Text = null;
            this.txtTOTALSA12.Top = 0.5799999F;
            this.txtTOTALSA12.Width = 0.5140002f;
            // 
            // txtTOTALSA11
            // 
            this.txtTOTALSA11.DataField = "S11";
            this.txtTOTALSA11.Height = 0.14f;
            this.txtTOTALSA11.Left = 8.783997f;
            this.txtTOTALSA11.Name = "txtTOTALSA11";
            this.txtTOTALSA11.OutputFormat = resources.GetString("txtTOTALSA11.OutputFormat");
            this.txtTOTALSA11.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSA11.Text = null;
            this.txtTOTALSA11.Top = 0.5799999F;
            this.txtTOTALSA11.Width = 0.5450004f;
            // 
            // txtTOTALSA10
            // 
            this.txtTOTALSA10.DataField = "S10";
            this.txtTOTALSA10.Height = 0.14f;
            this.txtTOTALSA10.Left = 8.280998f;
            this.txtTOTALSA10.Name = "txtTOTALSA10";
            this.txtTOTALSA10.OutputFormat = resources.GetString("txtTOTALSA10.OutputFormat");
            this.txtTOTALSA10.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSA10.Text = null;
            this.txtTOTALSA10.Top = 0.5799999F;
            this.txtTOTALSA10.Width = 0.4829996f;
            // 
            // txtTOTALSA09
            // 
            this.txtTOTALSA09.DataField = "S09";
            this.txtTOTALSA09.Height = 0.14f;
            this.txtTOTALSA09.Left = 7.683999f;
            this.txtTOTALSA09.Name = "txtTOTALSA09";
            this.txtTOTALSA09.OutputFormat = resources.GetString("txtTOTALSA09.OutputFormat");
            this.txtTOTALSA09.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA09.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA09.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSA09.Text = null;
            this.txtTOTALSA09.Top = 0.5799999F;
            this.txtTOTALSA09.Width = 0.5769995f;
            // 
            // txtTOTALSA08
            // 
            this.txtTOTALSA08.DataField = "S08";
            this.txtTOTALSA08.Height = 0.14f;
            this.txtTOTALSA08.Left = 7.180998f;
            this.txtTOTALSA08.Name = "txtTOTALSA08";
            this.txtTOTALSA08.OutputFormat = resources.GetString("txtTOTALSA08.OutputFormat");
            this.txtTOTALSA08.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA08.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA08.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSA08.Text = null;
            this.txtTOTALSA08.Top = 0.5799999F;
            this.txtTOTALSA08.Width = 0.4830001f;
            // 
            // txtTOTALSA07
            // 
            this.txtTOTALSA07.DataField = "S07";
            this.txtTOTALSA07.Height = 0.14f;
            this.txtTOTALSA07.Left = 6.678001f;
            this.txtTOTALSA07.Name = "txtTOTALSA07";
            this.txtTOTALSA07.OutputFormat = resources.GetString("txtTOTALSA07.OutputFormat");
            this.txtTOTALSA07.Style = "font-family: Arial; font-size: 6pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSA07.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTOTALSA07.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTOTALSA07.Text = null;
            this.txtTOTALSA07.Top = 0.5799999F;
            this.txtTOTALSA07.Width = 0.4829996f;
            // 
            // txtTOTALSA06
            // 
            this.txtTOTALSA06.DataField = "S06";
        }

        #endregion

    }
}
