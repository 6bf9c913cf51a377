/*
 * Configures ActiveReports text boxes: positions, styles, bound fields and per-group subtotals.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosComprasTotalesSQL
	{
		/// <summary>
		/// Summary boxes reset per SummaryGroup; DCount boxes count distinct IdDetalle or IdCompra
		/// values.
		/// </summary>
		private void InitializeComponentPart5()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosComprasTotalesSQL));
            this.textBox28.CanGrow = false;
            this.textBox28.DataField = ".";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.525001F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.08300035F;
            // 
            // textBox29
            // 
            this.textBox29.CanGrow = false;
            this.textBox29.DataField = ".";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 7.525001F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0.143F;
            this.textBox29.Width = 0.08300035F;
            // 
            // textBox30
            // 
            this.textBox30.CanGrow = false;
            this.textBox30.DataField = ".";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 7.525001F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0.29F;
            this.textBox30.Width = 0.08300035F;
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.DataField = ".";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 7.525001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0.434F;
            this.textBox31.Width = 0.08300035F;
            // 
            // textBox32
            // 
            this.textBox32.CanGrow = false;
            this.textBox32.DataField = ".";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 7.525001F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 0.582F;
            this.textBox32.Width = 0.08300035F;
            // 
            // textBox33
            // 
            this.textBox33.CanGrow = false;
            this.textBox33.DataField = ".";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 7.525001F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = 0.724F;
            this.textBox33.Width = 0.08300035F;
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.DataField = ".";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 7.525001F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0.874F;
            this.textBox38.Width = 0.08300035F;
            // 
            // textBox81
            // 
            this.textBox81.CanShrink = true;
            this.textBox81.DataField = "TotalKilos";
            this.textBox81.Height = 0.13F;
            this.textBox81.Left = 2.041F;
            this.textBox81.MultiLine = false;
            this.textBox81.Name = "textBox81";
            this.textBox81.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
                "tical-align: middle; ddo-char-set: 1";
            this.textBox81.SummaryGroup = "groupHeaderComprador";
            this.textBox81.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox81.Text = "123456789012";
            this.textBox81.Top = 0.304F;
            this.textBox81.Width = 0.788F;
            // 
            // textBox119
            // 
            this.textBox119.CanShrink = true;
            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 1.366F;
            this.textBox119.Name = "textBox119";
            this.textBox119.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox119.Text = "Total Kilos:";
            this.textBox119.Top = 0.304F;
            this.textBox119.Width = 0.6580001F;
            // 
            // groupHeaderSerie
            // 
            this.groupHeaderSerie.Height = 0F;
            this.groupHeaderSerie.Name = "groupHeaderSerie";
            // 
            // groupFooterSerie
            // 
            this.groupFooterSerie.Height = 0F;
            this.groupFooterSerie.Name = "groupFooterSerie";
            // 
            // groupVehiculo
            // 
            this.groupVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox132,
            this.textBox134,
            this.textBox135,
            this.textBox136});
            this.groupVehiculo.Height = 0.14F;
            this.groupVehiculo.Name = "groupVehiculo";
            this.groupVehiculo.Visible = false;
            // 
            // textBox132
            // 
            this.textBox132.DataField = "VehiculoNombre";
            this.textBox132.Height = 0.14F;
            this.textBox132.Left = 1.019F;
            this.textBox132.Name = "textBox132";
            this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox132.Text = null;
            this.textBox132.Top = 0F;
            this.textBox132.Width = 7.17F;
            // 
            // textBox134
            // 
            this.textBox134.DataField = "SucursalClave";
            this.textBox134.Height = 0.14F;
            this.textBox134.Left = 0.278F;
            this.textBox134.Name = "textBox134";
            this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
            this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox134.Text = null;
            this.textBox134.Top = 0F;
            this.textBox134.Width = 0.223F;
            // 
            // textBox135
            // 
            this.textBox135.DataField = "EmpresaClave";
            this.textBox135.Height = 0.14F;
            this.textBox135.Left = 0F;
            this.textBox135.MultiLine = false;
            this.textBox135.Name = "textBox135";
            this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
            this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox135.Text = null;
            this.textBox135.Top = 0F;
            this.textBox135.Width = 0.263F;
            // 
            // textBox136
            // 
            this.textBox136.DataField = "VehiculoClave";
            this.textBox136.Height = 0.14F;
            this.textBox136.Left = 0.571F;
            this.textBox136.Name = "textBox136";
            this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
            this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox136.Text = null;
            this.textBox136.Top = 0F;
            this.textBox136.Width = 0.243F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox137,
            this.textBox138,
            this.textBox140,
            this.textBox141,
            this.textBox142,
            this.textBox143,
            this.textBox144,
            this.textBox147,
            this.textBox149,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154,
            this.textBox155,
            this.textBox156,
            this.textBox157,
            this.textBox165,
            this.textBox166,
            this.textBox167,
            this.textBox168,
            this.textBox169,
            this.textBox172,
            this.textBox173,
            this.textBox174,
            this.textBox175,
            this.textBox176,
            this.textBox177,
            this.textBox178,
            this.textBox179,
            this.textBox180});
            this.groupFooter1.Height = 1.164F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // textBox137
            // 
            this.textBox137.CanShrink = true;
            this.textBox137.Height = 0.14F;
            this.textBox137.Left = 0.829F;
            this.textBox137.Name = "textBox137";
            this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox137.Text = "Total Sucursal.";
            this.textBox137.Top = 0F;
            this.textBox137.Width = 1.127F;
            // 
            // textBox138
            // 
            this.textBox138.CanShrink = true;
            this.textBox138.Height = 0.14F;
            this.textBox138.Left = 6.659999F;
            this.textBox138.Name = "textBox138";
            this.textBox138.OutputFormat = resources.GetString("textBox138.OutputFormat");
            this.textBox138.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox138.SummaryGroup = "groupSucursal";
            this.textBox138.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox138.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox138.Text = null;
            this.textBox138.Top = 0.434F;
            this.textBox138.Width = 0.851F;
            // 
            // textBox140
            // 
            this.textBox140.CanShrink = true;
            this.textBox140.Height = 0.14F;
            this.textBox140.Left = 3.393F;
            this.textBox140.Name = "textBox140";
            this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox140.Text = "I.V.A.:";
            this.textBox140.Top = 0.434F;
            this.textBox140.Width = 1.376F;
            // 
            // textBox141
            // 
            this.textBox141.CanShrink = true;
            this.textBox141.Height = 0.14F;
            this.textBox141.Left = 6.659999F;
            this.textBox141.Name = "textBox141";
            this.textBox141.OutputFormat = resources.GetString("textBox141.OutputFormat");
            this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox141.Text = null;
            this.textBox141.Top = 0.29F;
            this.textBox141.Width = 0.851F;
            // 
            // textBox142
            // 
            this.textBox142.CanShrink = true;
            this.textBox142.Height = 0.14F;
            this.textBox142.Left = 6.659999F;
            this.textBox142.Name = "textBox142";
            this.textBox142.OutputFormat = resources.GetString("textBox142.OutputFormat");
            this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox142.Text = null;
            this.textBox142.Top = 0.582F;
            this.textBox142.Width = 0.851F;
            // 
            // textBox143
            // 
            this.textBox143.CanShrink = true;
            this.textBox143.Height = 0.14F;
            this.textBox143.Left = 3.397F;
            this.textBox143.Name = "textBox143";
            this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox143.Text = "I.E.P.S.:";
            this.textBox143.Top = 0.29F;
            this.textBox143.Width = 1.376F;
            // 
            // textBox144
            // 
            this.textBox144.CanShrink = true;
            this.textBox144.Height = 0.14F;
            this.textBox144.Left = 3.401F;
            this.textBox144.Name = "textBox144";
            this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox144.Text = "ISR Retenido:";
            this.textBox144.Top = 0.582F;
            this.textBox144.Width = 1.376F;
            // 
            // textBox147
            // 
            this.textBox147.CanShrink = true;
            this.textBox147.Height = 0.14F;
            this.textBox147.Left = 6.659999F;
            this.textBox147.Name = "textBox147";
            this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
            this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox147.Text = null;
            this.textBox147.Top = 0.724F;
            this.textBox147.Width = 0.851F;
            // 
            // textBox149
            // 
            this.textBox149.CanShrink = true;
            this.textBox149.Height = 0.14F;
            this.textBox149.Left = 3.393F;
            this.textBox149.Name = "textBox149";
            this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox149.Text = "IVA Retenido:";
            this.textBox149.Top = 0.724F;
            this.textBox149.Width = 1.376F;
            // 
            // textBox150
            // 
            this.textBox150.CanShrink = true;
            this.textBox150.Height = 0.14F;
            this.textBox150.Left = 3.163F;
            this.textBox150.Name = "textBox150";
            this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox150.Text = "Renglones:";
            this.textBox150.Top = 0F;
            this.textBox150.Width = 0.628F;
            // 
            // textBox151
            // 
            this.textBox151.CanShrink = true;
            this.textBox151.Height = 0.14F;
            this.textBox151.Left = 3.397F;
            this.textBox151.Name = "textBox151";
            this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox151.Text = "Total:";
            this.textBox151.Top = 0.874F;
            this.textBox151.Width = 1.376F;
            // 
            // textBox152
            // 
            this.textBox152.CanShrink = true;
            this.textBox152.DataField = "IdDetalle";
            this.textBox152.DistinctField = "IdDetalle";
            this.textBox152.Height = 0.14F;
            this.textBox152.Left = 3.817F;
            this.textBox152.Name = "textBox152";
            this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox152.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox152.SummaryGroup = "groupVehiculo";
            this.textBox152.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox152.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox152.Text = null;
            this.textBox152.Top = 0F;
            this.textBox152.Width = 0.386F;
            // 
            // textBox153
            // 
            this.textBox153.CanShrink = true;
            this.textBox153.DataField = "TotalProrra";
            this.textBox153.Height = 0.14F;
            this.textBox153.Left = 6.49F;
            this.textBox153.Name = "textBox153";
            this.textBox153.OutputFormat = resources.GetString("textBox153.OutputFormat");
            this.textBox153.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox153.SummaryGroup = "groupVehiculo";
            this.textBox153.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox153.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox153.Text = null;
            this.textBox153.Top = 0.874F;
            this.textBox153.Width = 1.018F;
            // 
            // textBox154
            // 
            this.textBox154.CanShrink = true;
            this.textBox154.DataField = "SubtotalProrra";
            this.textBox154.Height = 0.14F;
            this.textBox154.Left = 6.49F;
            this.textBox154.Name = "textBox154";
            this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
            this.textBox154.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox154.SummaryGroup = "groupVehiculo";
            this.textBox154.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox154.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox154.Text = null;
            this.textBox154.Top = 0F;
            this.textBox154.Width = 1.018F;
            // 
            // textBox155
            // 
            this.textBox155.CanShrink = true;
            this.textBox155.Height = 0.14F;
            this.textBox155.Left = 3.397F;
            this.textBox155.Name = "textBox155";
            this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox155.Text = "Descuento Global:";
            this.textBox155.Top = 0.143F;
            this.textBox155.Width = 1.376F;
            // 
            // textBox156
            // 
            this.textBox156.CanShrink = true;
            this.textBox156.DataField = "DescuentoGlobalPorImporte";
            this.textBox156.Height = 0.14F;
            this.textBox156.Left = 6.659999F;
            this.textBox156.Name = "textBox156";
            this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
            this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox156.SummaryGroup = "groupVehiculo";
            this.textBox156.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox156.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox156.Text = null;
            this.textBox156.Top = 0.143F;
            this.textBox156.Width = 0.851F;
            // 
            // textBox157
            // 
            this.textBox157.CanShrink = true;
            this.textBox157.Height = 0.14F;
            this.textBox157.Left = 4.216F;
            this.textBox157.Name = "textBox157";
            this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox157.Text = "Subtotal:";
            this.textBox157.Top = 0F;
            this.textBox157.Width = 0.5529999F;
            // 
            // textBox165
            // 
            this.textBox165.CanShrink = true;
            this.textBox165.DataField = "Sucursal.Clave";
            this.textBox165.Height = 0.14F;
            this.textBox165.Left = 0.278F;
            this.textBox165.Name = "textBox165";
            this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
            this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox165.Text = "123";
            this.textBox165.Top = 0F;
            this.textBox165.Width = 0.223F;
            // 
            // textBox166
            // 
            this.textBox166.CanShrink = true;
            this.textBox166.DataField = "Empresa.Clave";
            this.textBox166.Height = 0.14F;
            this.textBox166.Left = 0F;
            this.textBox166.Name = "textBox166";
            this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
            this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox166.Text = "123";
            this.textBox166.Top = 0F;
            this.textBox166.Width = 0.263F;
            // 
            // textBox167
            // 
            this.textBox167.CanShrink = true;
            this.textBox167.Height = 0.14F;
            this.textBox167.Left = 1.981F;
            this.textBox167.Name = "textBox167";
            this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox167.Text = "Comprobantes:";
            this.textBox167.Top = 0F;
            this.textBox167.Width = 0.869F;
            // 
            // textBox168
            // 
            this.textBox168.CanShrink = true;
            this.textBox168.DataField = "IdCompra";
            this.textBox168.DistinctField = "IdCompra";
            this.textBox168.Height = 0.14F;
            this.textBox168.Left = 2.874F;
            this.textBox168.Name = "textBox168";
            this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox168.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox168.SummaryGroup = "groupVehiculo";
            this.textBox168.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox168.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox168.Text = null;
            this.textBox168.Top = 0F;
            this.textBox168.Width = 0.2730001F;
            // 
            // textBox172
            // 
            this.textBox172.CanGrow = false;
            this.textBox172.DataField = ".";
            this.textBox172.Height = 0.14F;
            this.textBox172.Left = 7.525F;
            this.textBox172.Name = "textBox172";
            this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
            this.textBox172.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox172.Text = null;
            this.textBox172.Top = 0F;
            this.textBox172.Width = 0.08300035F;
            // 
            // textBox173
            // 
            this.textBox173.CanGrow = false;
            this.textBox173.DataField = ".";
            this.textBox173.Height = 0.14F;
            this.textBox173.Left = 7.525F;
            this.textBox173.Name = "textBox173";
            this.textBox173.OutputFormat = resources.GetString("textBox173.OutputFormat");
            this.textBox173.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox173.Text = null;
            this.textBox173.Top = 0.143F;
            this.textBox173.Width = 0.08300035F;
            // 
            // textBox174
            // 
            this.textBox174.CanGrow = false;
            this.textBox174.DataField = ".";
            this.textBox174.Height = 0.14F;
            this.textBox174.Left = 7.525F;
            this.textBox174.Name = "textBox174";
            this.textBox174.OutputFormat = resources.GetString("textBox174.OutputFormat");
            this.textBox174.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox174.Text = null;
            this.textBox174.Top = 0.29F;
            this.textBox174.Width = 0.08300035F;
            // 
            // textBox175
            // 
            this.textBox175.CanGrow = false;
            this.textBox175.DataField = ".";
            this.textBox175.Height = 0.14F;
            this.textBox175.Left = 7.525F;
            this.textBox175.Name = "textBox175";
            this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
            this.textBox175.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox175.Text = null;
            this.textBox175.Top = 0.434F;
            this.textBox175.Width = 0.08300035F;
            // 
            // textBox176
            // 
            this.textBox176.CanGrow = false;
            this.textBox176.DataField = ".";
            this.textBox176.Height = 0.14F;
            this.textBox176.Left = 7.525F;
            this.textBox176.Name = "textBox176";
            this.textBox176.OutputFormat = resources.GetString("textBox176.OutputFormat");
            this.textBox176.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox176.Text = null;
            this.textBox176.Top = 0.582F;
            this.textBox176.Width = 0.08300035F;
            // 
            // textBox177
            // 
            this.textBox177.CanGrow = false;
            this.textBox177.DataField = ".";
            this.textBox177.Height = 0.14F;
            this.textBox177.Left = 7.525F;
            this.textBox177.Name = "textBox177";
            this.textBox177.OutputFormat = resources.GetString("textBox177.OutputFormat");
            this.textBox177.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox177.Text = null;
            this.textBox177.Top = 0.724F;
            this.textBox177.Width = 0.08300035F;
            // 
            // textBox178
            // 
            this.textBox178.CanGrow = false;
            this.textBox178.DataField = ".";
            this.textBox178.Height = 0.14F;
            this.textBox178.Left = 7.525F;
            this.textBox178.Name = "textBox178";
            this.textBox178.OutputFormat = resources.GetString("textBox178.OutputFormat");
            this.textBox178.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox178.Text = null;
            this.textBox178.Top = 0.874F;
            this.textBox178.Width = 0.08300035F;
            // 
            // textBox179
            // 
            this.textBox179.CanShrink = true;
            this.textBox179.DataField = "TotalKilos";
            this.textBox179.Height = 0.13F;
            this.textBox179.Left = 2.041F;
            this.textBox179.MultiLine = false;
            this.textBox179.Name = "textBox179";
            this.textBox179.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
                "tical-align: middle; ddo-char-set: 1";
            this.textBox179.SummaryGroup = "groupVehiculo";
            this.textBox179.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox179.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox179.Text = "123456789012";
            this.textBox179.Top = 0.304F;
            this.textBox179.Width = 0.788F;
            // 
            // textBox180
            // 
            this.textBox180.CanShrink = true;
            this.textBox180.Height = 0.14F;
            this.textBox180.Left = 1.366F;
            this.textBox180.Name = "textBox180";
            this.textBox180.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox180.Text = "Total Kilos:";
            this.textBox180.Top = 0.304F;
            this.textBox180.Width = 0.6580001F;
            // 
            // textBox128
            // 
            this.textBox128.CanShrink = true;
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 1.366F;
            this.textBox128.Name = "textBox128";
            this.textBox128.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox128.Text = "Total Kilos:";
            this.textBox128.Top = 0.29F;
            this.textBox128.Width = 0.6580001F;
            // 
            // groupHeaderDocumento
            // 
            this.groupHeaderDocumento.CanGrow = false;
            this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
            this.groupHeaderDocumento.Height = 0.141F;
            this.groupHeaderDocumento.Name = "groupHeaderDocumento";
            this.groupHeaderDocumento.Visible = false;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.263F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.278F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.223F;
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "DocumentoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.571F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.243F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "DocumentoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 1.019F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.157F;
            // 
            // groupFooterDocumento
            // 
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.txtDocIVA,
            this.lblDocIVA,
            this.txtDocIEPS,
            this.txtDocISRRet,
            this.lblDocIEPS,
            this.lblDocISRRet,
            this.txtDocIVARet,
            this.lblDocIVARet,
            this.textBox379,
            this.lblDocTotalGlobal,
            this.txtDocTotalGlobal,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtSubTotalGlobalDoc,
            this.lblDocDescGlobal,
            this.txtDocDescGlobal,
            this.textBox121,
            this.textBox89,
            this.txtComprobantesDoc,
            this.txtCantidadDoc,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox53,
            this.textBox59});
            this.groupFooterDocumento.Height = 1.164F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Visible = false;
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            // 
            // textBox353
            // 
            this.textBox353.CanShrink = true;
            this.textBox353.Height = 0.14F;
            this.textBox353.Left = 0.829F;
            this.textBox353.Name = "textBox353";
            this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox353.Text = "Total Comprobante.\r\n";
            this.textBox353.Top = 0F;
            this.textBox353.Width = 1.147F;
            // 
            // txtDocIVA
            // 
            this.txtDocIVA.CanShrink = true;
            this.txtDocIVA.Height = 0.14F;
            this.txtDocIVA.Left = 6.66F;
            this.txtDocIVA.Name = "txtDocIVA";
            this.txtDocIVA.OutputFormat = resources.GetString("txtDocIVA.OutputFormat");
            this.txtDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIVA.SummaryGroup = "groupHeaderDocumento";
            this.txtDocIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocIVA.Text = null;
            this.txtDocIVA.Top = 0.434F;
            this.txtDocIVA.Width = 0.851F;
            // 
            // lblDocIVA
            // 
            this.lblDocIVA.CanShrink = true;
            this.lblDocIVA.Height = 0.14F;
            this.lblDocIVA.Left = 3.401F;
            this.lblDocIVA.Name = "lblDocIVA";
            this.lblDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocIVA.Text = "I.V.A.:";
            this.lblDocIVA.Top = 0.434F;
            this.lblDocIVA.Width = 1.376F;
            // 
            // txtDocIEPS
            // 
            this.txtDocIEPS.CanShrink = true;
            this.txtDocIEPS.Height = 0.14F;
            this.txtDocIEPS.Left = 6.66F;
            this.txtDocIEPS.Name = "txtDocIEPS";
            this.txtDocIEPS.OutputFormat = resources.GetString("txtDocIEPS.OutputFormat");
            this.txtDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIEPS.Text = null;
            this.txtDocIEPS.Top = 0.29F;
            this.txtDocIEPS.Width = 0.851F;
            // 
            // txtDocISRRet
            // 
            this.txtDocISRRet.CanShrink = true;
            this.txtDocISRRet.Height = 0.14F;
            this.txtDocISRRet.Left = 6.66F;
            this.txtDocISRRet.Name = "txtDocISRRet";
            this.txtDocISRRet.OutputFormat = resources.GetString("txtDocISRRet.OutputFormat");
            this.txtDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocISRRet.Text = null;
            this.txtDocISRRet.Top = 0.582F;
            this.txtDocISRRet.Width = 0.851F;
            // 
            // lblDocIEPS
            // 
            this.lblDocIEPS.CanShrink = true;
            this.lblDocIEPS.Height = 0.14F;
            this.lblDocIEPS.Left = 3.401F;
            this.lblDocIEPS.Name = "lblDocIEPS";
            this.lblDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocIEPS.Text = "I.E.P.S.:";
            this.lblDocIEPS.Top = 0.29F;
            this.lblDocIEPS.Width = 1.376F;
            // 
            // lblDocISRRet
            // 
            this.lblDocISRRet.CanShrink = true;
            this.lblDocISRRet.Height = 0.14F;
            this.lblDocISRRet.Left = 3.401F;
            this.lblDocISRRet.Name = "lblDocISRRet";
            this.lblDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocISRRet.Text = "ISR Retenido:";
            this.lblDocISRRet.Top = 0.582F;
            this.lblDocISRRet.Width = 1.376F;
            // 
            // txtDocIVARet
            // 
            this.txtDocIVARet.CanShrink = true;
            this.txtDocIVARet.Height = 0.14F;
            this.txtDocIVARet.Left = 6.66F;
            this.txtDocIVARet.Name = "txtDocIVARet";
            this.txtDocIVARet.OutputFormat = resources.GetString("txtDocIVARet.OutputFormat");
            this.txtDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIVARet.Text = null;
            this.txtDocIVARet.Top = 0.724F;
            this.txtDocIVARet.Width = 0.851F;
            // 
            // lblDocIVARet
            // 
            this.lblDocIVARet.CanShrink = true;
            this.lblDocIVARet.Height = 0.14F;
            this.lblDocIVARet.Left = 3.401F;
            this.lblDocIVARet.Name = "lblDocIVARet";
            this.lblDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocIVARet.Text = "IVA Retenido:";
            this.lblDocIVARet.Top = 0.724F;
            this.lblDocIVARet.Width = 1.376F;
            // 
            // textBox379
            // 
            this.textBox379.CanShrink = true;
            this.textBox379.Height = 0.14F;
            this.textBox379.Left = 3.173F;
            this.textBox379.Name = "textBox379";
            this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox379.Text = "Renglones:";
            this.textBox379.Top = 0F;
            this.textBox379.Width = 0.628F;
            // 
            // lblDocTotalGlobal
            // 
            this.lblDocTotalGlobal.CanShrink = true;
            this.lblDocTotalGlobal.Height = 0.14F;
            this.lblDocTotalGlobal.Left = 3.397F;
            this.lblDocTotalGlobal.Name = "lblDocTotalGlobal";
            this.lblDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocTotalGlobal.Text = "Total:";
            this.lblDocTotalGlobal.Top = 0.8740001F;
            this.lblDocTotalGlobal.Width = 1.376F;
            // 
            // txtDocTotalGlobal
            // 
            this.txtDocTotalGlobal.CanShrink = true;
            this.txtDocTotalGlobal.Height = 0.14F;
            this.txtDocTotalGlobal.Left = 6.49F;
            this.txtDocTotalGlobal.Name = "txtDocTotalGlobal";
            this.txtDocTotalGlobal.OutputFormat = resources.GetString("txtDocTotalGlobal.OutputFormat");
            this.txtDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocTotalGlobal.SummaryGroup = "groupHeaderDocumento";
            this.txtDocTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocTotalGlobal.Text = null;
            this.txtDocTotalGlobal.Top = 0.874F;
            this.txtDocTotalGlobal.Width = 1.018F;
            // 
            // txtRegistrosDoc
            // 
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "IdDetalle";
            this.txtRegistrosDoc.DistinctField = "IdDetalle";
            this.txtRegistrosDoc.Height = 0.14F;
            this.txtRegistrosDoc.Left = 3.827F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 0F;
            this.txtRegistrosDoc.Width = 0.3760003F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "DocuClave";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 0.571F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox34.Text = "12";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.213F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Sucursal.Clave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.278F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox35.Text = "123";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.223F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Empresa.Clave";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox36.Text = "123";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.263F;
            // 
            // txtSubTotalGlobalDoc
            // 
            this.txtSubTotalGlobalDoc.CanShrink = true;
            this.txtSubTotalGlobalDoc.Height = 0.14F;
            this.txtSubTotalGlobalDoc.Left = 6.49F;
            this.txtSubTotalGlobalDoc.Name = "txtSubTotalGlobalDoc";
            this.txtSubTotalGlobalDoc.OutputFormat = resources.GetString("txtSubTotalGlobalDoc.OutputFormat");
            this.txtSubTotalGlobalDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubTotalGlobalDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtSubTotalGlobalDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalDoc.Text = null;
            this.txtSubTotalGlobalDoc.Top = 0F;
            this.txtSubTotalGlobalDoc.Width = 1.018F;
            // 
            // lblDocDescGlobal
            // 
            this.lblDocDescGlobal.CanShrink = true;
            this.lblDocDescGlobal.Height = 0.14F;
            this.lblDocDescGlobal.Left = 3.401F;
            this.lblDocDescGlobal.Name = "lblDocDescGlobal";
            this.lblDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocDescGlobal.Text = "Descuento Global:";
            this.lblDocDescGlobal.Top = 0.143F;
            this.lblDocDescGlobal.Width = 1.376F;
            // 
            // txtDocDescGlobal
            // 
            this.txtDocDescGlobal.CanShrink = true;
            this.txtDocDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtDocDescGlobal.Height = 0.14F;
            this.txtDocDescGlobal.Left = 6.66F;
            this.txtDocDescGlobal.Name = "txtDocDescGlobal";
            this.txtDocDescGlobal.OutputFormat = resources.GetString("txtDocDescGlobal.OutputFormat");
            this.txtDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocDescGlobal.SummaryGroup = "groupHeaderDocumento";
            this.txtDocDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocDescGlobal.Text = null;
            this.txtDocDescGlobal.Top = 0.143F;
            this.txtDocDescGlobal.Width = 0.851F;
            // 
            // textBox121
            // 
            this.textBox121.CanShrink = true;
            this.textBox121.Height = 0.14F;
            this.textBox121.Left = 4.216F;
            this.textBox121.Name = "textBox121";
            this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox121.Text = "Subtotal:";
            this.textBox121.Top = 0F;
            this.textBox121.Width = 0.553F;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 2.001F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox89.Text = "Comprobantes:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.869F;
            // 
            // txtComprobantesDoc
            // 
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdCompra";
            this.txtComprobantesDoc.DistinctField = "IdCompra";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 2.884F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.2730001F;
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.525001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.08300035F;
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = ".";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.525001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.143F;
            this.textBox13.Width = 0.08300035F;
            // 
            // textBox14
            // 
            this.textBox14.CanGrow = false;
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.525001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.29F;
            this.textBox14.Width = 0.08300035F;
            // 
            // textBox15
            // 
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = ".";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 7.525001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.434F;
            this.textBox15.Width = 0.08300035F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = ".";
		}
	}
}
