/*
 * Configures report controls, data bindings and per-group subtotals that restart at each group
 * header.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptMovimientosInventario : DataDynamics.ActiveReports.ActiveReport
	{
		private void InitializeComponentPart2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventario));
			txtPolizaTipo.Top = 0.2155f;
			txtPolizaTipo.Visible = false;
			txtPolizaTipo.Width = 0.4300001f;
			txtPolizaClave.DataField = "miClave";
			txtPolizaClave.Height = 0.15f;
			txtPolizaClave.Left = 3.132f;
			txtPolizaClave.Name = "txtPolizaClave";
			txtPolizaClave.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			txtPolizaClave.Text = null;
			txtPolizaClave.Top = 0.365f;
			txtPolizaClave.Visible = false;
			txtPolizaClave.Width = 0.4300001f;
			txtDocumentoNumero.DataField = "DocuNumero";
			txtDocumentoNumero.Height = 0.15f;
			txtDocumentoNumero.Left = 4.332f;
			txtDocumentoNumero.Name = "txtDocumentoNumero";
			txtDocumentoNumero.OutputFormat = resources.GetString("txtDocumentoNumero.OutputFormat");
			txtDocumentoNumero.Style = "font-family: Courier New; font-size: 7pt; white-space: inherit; ddo-char-set: 1";
			txtDocumentoNumero.Text = "\r\n";
			txtDocumentoNumero.Top = 0.365f;
			txtDocumentoNumero.Visible = false;
			txtDocumentoNumero.Width = 0.6300001f;
			txtDocumentoSerie.DataField = "DocuSerie";
			txtDocumentoSerie.Height = 0.15f;
			txtDocumentoSerie.Left = 4.332f;
			txtDocumentoSerie.Name = "txtDocumentoSerie";
			txtDocumentoSerie.OutputFormat = resources.GetString("txtDocumentoSerie.OutputFormat");
			txtDocumentoSerie.Style = "font-family: Courier New; font-size: 7pt; white-space: inherit; ddo-char-set: 1";
			txtDocumentoSerie.Text = "\r\n";
			txtDocumentoSerie.Top = 0.2155f;
			txtDocumentoSerie.Visible = false;
			txtDocumentoSerie.Width = 0.6300001f;
			textBox5.CanGrow = false;
			textBox5.DataField = ".";
			textBox5.Height = 0.13f;
			textBox5.Left = 10.848f;
			textBox5.Name = "textBox5";
			textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox5.Text = "\r\n.";
			textBox5.Top = 0f;
			textBox5.Width = 0.09499991f;
			txtReferencia.DataField = "Referencia";
			txtReferencia.Height = 0.15f;
			txtReferencia.Left = 5.082001f;
			txtReferencia.Name = "txtReferencia";
			txtReferencia.OutputFormat = resources.GetString("txtReferencia.OutputFormat");
			txtReferencia.Style = "font-family: Courier New; font-size: 7pt; white-space: inherit; ddo-char-set: 1";
			txtReferencia.Text = "\r\n";
			txtReferencia.Top = 0.216f;
			txtReferencia.Visible = false;
			txtReferencia.Width = 0.9219995f;
			textBox48.CanGrow = false;
			textBox48.DataField = "=(FechaCancelado = null? \"\" : \"Canc\"";
			textBox48.Height = 0.13f;
			textBox48.Left = 5.142999f;
			textBox48.Name = "textBox48";
			textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
			textBox48.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
			textBox48.Text = "\r\n";
			textBox48.Top = 0f;
			textBox48.Width = 0.26f;
			textBox39.CanGrow = false;
			textBox39.DataField = "CentrodeCostos";
			textBox39.Height = 0.13f;
			textBox39.Left = 4.491f;
			textBox39.Name = "textBox39";
			textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
			textBox39.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
			textBox39.Text = "\r\n";
			textBox39.Top = 7.45058E-09f;
			textBox39.Width = 0.57f;
			textBox42.CanGrow = false;
			textBox42.DataField = "uniAbreviacion";
			textBox42.Height = 0.13f;
			textBox42.Left = 7.683001f;
			textBox42.Name = "textBox42";
			textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			textBox42.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
			textBox42.Text = "\r\n";
			textBox42.Top = 0f;
			textBox42.Width = 0.26f;
			txtTotalArticuloAbono.DataField = "ImporteAbono";
			txtTotalArticuloAbono.Height = 0.13f;
			txtTotalArticuloAbono.Left = 9.426001f;
			txtTotalArticuloAbono.Name = "txtTotalArticuloAbono";
			txtTotalArticuloAbono.OutputFormat = resources.GetString("txtTotalArticuloAbono.OutputFormat");
			txtTotalArticuloAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalArticuloAbono.SummaryGroup = "groupHeaderArticulo";
			txtTotalArticuloAbono.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalArticuloAbono.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalArticuloAbono.Text = null;
			txtTotalArticuloAbono.Top = 0.113f;
			txtTotalArticuloAbono.Width = 0.9679995f;
			lblTotalArticuloAbono.Height = 0.13f;
			lblTotalArticuloAbono.Left = 6.3f;
			lblTotalArticuloAbono.Name = "lblTotalArticuloAbono";
			lblTotalArticuloAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalArticuloAbono.Text = "Salidas:";
			lblTotalArticuloAbono.Top = 0.113f;
			lblTotalArticuloAbono.Width = 0.5930004f;
			txtTotalArticuloCargo.DataField = "ImporteCargo";
			txtTotalArticuloCargo.Height = 0.13f;
			txtTotalArticuloCargo.Left = 9.426001f;
			txtTotalArticuloCargo.Name = "txtTotalArticuloCargo";
			txtTotalArticuloCargo.OutputFormat = resources.GetString("txtTotalArticuloCargo.OutputFormat");
			txtTotalArticuloCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalArticuloCargo.SummaryGroup = "groupHeaderArticulo";
			txtTotalArticuloCargo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalArticuloCargo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalArticuloCargo.Text = null;
			txtTotalArticuloCargo.Top = 2.980232E-08f;
			txtTotalArticuloCargo.Width = 0.9679995f;
			lblTotalArticuloCargo.Height = 0.13f;
			lblTotalArticuloCargo.Left = 6.3f;
			lblTotalArticuloCargo.Name = "lblTotalArticuloCargo";
			lblTotalArticuloCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalArticuloCargo.Text = "Entradas:";
			lblTotalArticuloCargo.Top = 7.450581E-09f;
			lblTotalArticuloCargo.Width = 0.5930004f;
			this.groupHeaderCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			lblCuenta,
			txtHeaderCuenta,
			txtNombreCuentaH,
			textBox26});
			this.groupHeaderCuenta.Height = 0.17f;
			this.groupHeaderCuenta.Name = "groupHeaderCuenta";
			this.groupHeaderCuenta.Visible = false;
			lblCuenta.Height = 0.13f;
			lblCuenta.HyperLink = null;
			lblCuenta.Left = 0f;
			lblCuenta.Name = "lblCuenta";
			lblCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			lblCuenta.Text = "Cuenta:";
			lblCuenta.Top = 0.03f;
			lblCuenta.Width = 0.71f;
			txtHeaderCuenta.DataField = "CuenClave";
			txtHeaderCuenta.Height = 0.13f;
			txtHeaderCuenta.Left = 0.7600001f;
			txtHeaderCuenta.MultiLine = false;
			txtHeaderCuenta.Name = "txtHeaderCuenta";
			txtHeaderCuenta.OutputFormat = resources.GetString("txtHeaderCuenta.OutputFormat");
			txtHeaderCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
    "-char-set: 1";
			txtHeaderCuenta.Text = null;
			txtHeaderCuenta.Top = 0.03f;
			txtHeaderCuenta.Width = 0.341f;
			txtNombreCuentaH.DataField = "CuenNombre";
			txtNombreCuentaH.Height = 0.13f;
			txtNombreCuentaH.Left = 1.115f;
			txtNombreCuentaH.Name = "txtNombreCuentaH";
			txtNombreCuentaH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			txtNombreCuentaH.Text = null;
			txtNombreCuentaH.Top = 0.03f;
			txtNombreCuentaH.Width = 6.318f;
			textBox26.CanGrow = false;
			textBox26.DataField = ".";
			textBox26.Height = 0.13f;
			textBox26.Left = 7.517999f;
			textBox26.Name = "textBox26";
			textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox26.Text = "\r\n.";
			textBox26.Top = 0.03f;
			textBox26.Width = 0.09499992f;
			this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			lblTotalCta,
			lblTotalCtaCargos,
			lblTotalCtaAbonos,
			txtTotalCtaAbonos,
			txtTotalCtaCargos,
			txtTotalCtaNumAbonos,
			txtTotalCtaNumCargos,
			textBox16,
			textBox17,
			txtTotalCtaCantidadEntradas,
			txtTotalCtaCantidadSalidas});
			this.groupFooterCuenta.Height = 0.26f;
			this.groupFooterCuenta.Name = "groupFooterCuenta";
			this.groupFooterCuenta.Visible = false;
			this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
			lblTotalCta.Height = 0.13f;
			lblTotalCta.HyperLink = null;
			lblTotalCta.Left = 0f;
			lblTotalCta.MultiLine = false;
			lblTotalCta.Name = "lblTotalCta";
			lblTotalCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			lblTotalCta.Text = "Total Cuenta: ";
			lblTotalCta.Top = 0f;
			lblTotalCta.Width = 3.169f;
			lblTotalCtaCargos.Height = 0.13f;
			lblTotalCtaCargos.Left = 6.3f;
			lblTotalCtaCargos.Name = "lblTotalCtaCargos";
			lblTotalCtaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalCtaCargos.Text = "Entradas:\r\n";
			lblTotalCtaCargos.Top = 7.450581E-09f;
			lblTotalCtaCargos.Width = 0.5930004f;
			lblTotalCtaAbonos.Height = 0.13f;
			lblTotalCtaAbonos.Left = 6.3f;
			lblTotalCtaAbonos.Name = "lblTotalCtaAbonos";
			lblTotalCtaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalCtaAbonos.Text = "Salidas:\r\n";
			lblTotalCtaAbonos.Top = 0.11f;
			lblTotalCtaAbonos.Width = 0.5930004f;
			txtTotalCtaAbonos.DataField = "ImporteAbono";
			txtTotalCtaAbonos.Height = 0.13f;
			txtTotalCtaAbonos.Left = 9.426001f;
			txtTotalCtaAbonos.Name = "txtTotalCtaAbonos";
			txtTotalCtaAbonos.OutputFormat = resources.GetString("txtTotalCtaAbonos.OutputFormat");
			txtTotalCtaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalCtaAbonos.SummaryGroup = "groupHeaderCuenta";
			txtTotalCtaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalCtaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalCtaAbonos.Text = null;
			txtTotalCtaAbonos.Top = 0.11f;
			txtTotalCtaAbonos.Width = 0.9679995f;
			txtTotalCtaCargos.DataField = "ImporteCargo";
			txtTotalCtaCargos.Height = 0.13f;
			txtTotalCtaCargos.Left = 9.426001f;
			txtTotalCtaCargos.Name = "txtTotalCtaCargos";
			txtTotalCtaCargos.OutputFormat = resources.GetString("txtTotalCtaCargos.OutputFormat");
			txtTotalCtaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalCtaCargos.SummaryGroup = "groupHeaderCuenta";
			txtTotalCtaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalCtaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalCtaCargos.Text = null;
			txtTotalCtaCargos.Top = 2.980232E-08f;
			txtTotalCtaCargos.Width = 0.9679995f;
			txtTotalCtaNumAbonos.Height = 0.13f;
			txtTotalCtaNumAbonos.Left = 7.03f;
			txtTotalCtaNumAbonos.Name = "txtTotalCtaNumAbonos";
			txtTotalCtaNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalCtaNumAbonos.Text = null;
			txtTotalCtaNumAbonos.Top = 0.11f;
			txtTotalCtaNumAbonos.Width = 0.5080003f;
			txtTotalCtaNumCargos.Height = 0.13f;
			txtTotalCtaNumCargos.Left = 7.03f;
			txtTotalCtaNumCargos.Name = "txtTotalCtaNumCargos";
			txtTotalCtaNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalCtaNumCargos.Text = null;
			txtTotalCtaNumCargos.Top = 2.235174E-08f;
			txtTotalCtaNumCargos.Width = 0.5080003f;
			textBox16.CanGrow = false;
			textBox16.DataField = ".";
			textBox16.Height = 0.13f;
			textBox16.Left = 10.687f;
			textBox16.Name = "textBox16";
			textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox16.Text = "\r\n.";
			textBox16.Top = 7.450581E-09f;
			textBox16.Width = 0.09499979f;
			textBox17.CanGrow = false;
			textBox17.DataField = ".";
			textBox17.Height = 0.13f;
			textBox17.Left = 10.687f;
			textBox17.Name = "textBox17";
			textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox17.Text = "\r\n.";
			textBox17.Top = 0.11f;
			textBox17.Width = 0.09499979f;
			txtTotalCtaCantidadEntradas.CanGrow = false;
			txtTotalCtaCantidadEntradas.Height = 0.13f;
			txtTotalCtaCantidadEntradas.Left = 7.980999f;
			txtTotalCtaCantidadEntradas.Name = "txtTotalCtaCantidadEntradas";
			txtTotalCtaCantidadEntradas.OutputFormat = resources.GetString("txtTotalCtaCantidadEntradas.OutputFormat");
			txtTotalCtaCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalCtaCantidadEntradas.SummaryGroup = "groupHeaderCuenta";
			txtTotalCtaCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalCtaCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalCtaCantidadEntradas.Text = "\r\n";
			txtTotalCtaCantidadEntradas.Top = 4.440892E-15f;
			txtTotalCtaCantidadEntradas.Width = 0.57f;
			txtTotalCtaCantidadSalidas.CanGrow = false;
			txtTotalCtaCantidadSalidas.Height = 0.13f;
			txtTotalCtaCantidadSalidas.Left = 7.980999f;
			txtTotalCtaCantidadSalidas.Name = "txtTotalCtaCantidadSalidas";
			txtTotalCtaCantidadSalidas.OutputFormat = resources.GetString("txtTotalCtaCantidadSalidas.OutputFormat");
			txtTotalCtaCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalCtaCantidadSalidas.SummaryGroup = "groupHeaderCuenta";
			txtTotalCtaCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalCtaCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalCtaCantidadSalidas.Text = "\r\n";
			txtTotalCtaCantidadSalidas.Top = 0.13f;
			txtTotalCtaCantidadSalidas.Width = 0.57f;
			this.groupHeaderArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			lblHeaderArticulo,
			txtHeaderArticuloClave,
			txtHeaderArticuloNombre,
			textBox28,
			textBox50});
			this.groupHeaderArticulo.Height = 0.17f;
			this.groupHeaderArticulo.Name = "groupHeaderArticulo";
			this.groupHeaderArticulo.Visible = false;
			lblHeaderArticulo.Height = 0.13f;
			lblHeaderArticulo.Left = 1.192093E-07f;
			lblHeaderArticulo.Name = "lblHeaderArticulo";
			lblHeaderArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; d" +
    "do-char-set: 1";
			lblHeaderArticulo.Text = "Artículo/Serv.:";
			lblHeaderArticulo.Top = 0.03f;
			lblHeaderArticulo.Width = 0.8899999f;
			txtHeaderArticuloClave.DataField = "ArtSerClave";
			txtHeaderArticuloClave.Height = 0.13f;
			txtHeaderArticuloClave.Left = 0.9670001f;
			txtHeaderArticuloClave.Name = "txtHeaderArticuloClave";
			txtHeaderArticuloClave.OutputFormat = resources.GetString("txtHeaderArticuloClave.OutputFormat");
			txtHeaderArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; whi" +
    "te-space: inherit; ddo-char-set: 1";
			txtHeaderArticuloClave.Text = "000000000000001";
			txtHeaderArticuloClave.Top = 0.03f;
			txtHeaderArticuloClave.Width = 1.229f;
			txtHeaderArticuloNombre.DataField = "ArtSerNombre";
			txtHeaderArticuloNombre.Height = 0.13f;
			txtHeaderArticuloNombre.Left = 2.196f;
			txtHeaderArticuloNombre.Name = "txtHeaderArticuloNombre";
			txtHeaderArticuloNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; " +
    "ddo-char-set: 1";
			txtHeaderArticuloNombre.Text = "\r\n";
			txtHeaderArticuloNombre.Top = 0.03f;
			txtHeaderArticuloNombre.Width = 5.237f;
			textBox28.CanGrow = false;
			textBox28.DataField = ".";
			textBox28.Height = 0.13f;
			textBox28.Left = 9.068001f;
			textBox28.Name = "textBox28";
			textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox28.Text = "\r\n.";
			textBox28.Top = -1.862645E-09f;
			textBox28.Width = 0.09499992f;
			textBox50.CanGrow = false;
			textBox50.DataField = "uniAbreviacion";
			textBox50.Height = 0.13f;
			textBox50.Left = 7.682999f;
			textBox50.Name = "textBox50";
			textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			textBox50.Style = "font-family: Arial; font-size: 7.5pt; ddo-char-set: 1";
			textBox50.Text = "\r\n";
			textBox50.Top = 0f;
			textBox50.Width = 0.26f;
			this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			lblTotalArticuloCargo,
			lblTotalArticuloAbono,
			txtTotalArticuloAbono,
			txtTotalArticuloCargo,
			txtTotalArticuloNumCargos,
			txtTotalArticuloNumAbonos,
			lblTotalArticulo,
			textBox14,
			textBox15,
			txtTotalArticuloCantidadEntradas,
			txtTotalArticuloCantidadSalida});
			this.groupFooterArticulo.Height = 0.25f;
			this.groupFooterArticulo.Name = "groupFooterArticulo";
			this.groupFooterArticulo.Visible = false;
			this.groupFooterArticulo.Format += new System.EventHandler(this.groupFooterArticulo_Format);
			txtTotalArticuloNumCargos.Height = 0.13f;
			txtTotalArticuloNumCargos.Left = 7.03f;
			txtTotalArticuloNumCargos.Name = "txtTotalArticuloNumCargos";
			txtTotalArticuloNumCargos.OutputFormat = resources.GetString("txtTotalArticuloNumCargos.OutputFormat");
			txtTotalArticuloNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalArticuloNumCargos.SummaryGroup = "groupHeaderArticulo";
			txtTotalArticuloNumCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalArticuloNumCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalArticuloNumCargos.Text = null;
			txtTotalArticuloNumCargos.Top = 2.235174E-08f;
			txtTotalArticuloNumCargos.Width = 0.5080003f;
			txtTotalArticuloNumAbonos.Height = 0.13f;
			txtTotalArticuloNumAbonos.Left = 7.03f;
			txtTotalArticuloNumAbonos.Name = "txtTotalArticuloNumAbonos";
			txtTotalArticuloNumAbonos.OutputFormat = resources.GetString("txtTotalArticuloNumAbonos.OutputFormat");
			txtTotalArticuloNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalArticuloNumAbonos.SummaryGroup = "groupHeaderArticulo";
			txtTotalArticuloNumAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalArticuloNumAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalArticuloNumAbonos.Text = null;
			txtTotalArticuloNumAbonos.Top = 0.113f;
			txtTotalArticuloNumAbonos.Width = 0.5080003f;
			lblTotalArticulo.Height = 0.13f;
			lblTotalArticulo.HyperLink = null;
			lblTotalArticulo.Left = 0f;
			lblTotalArticulo.MultiLine = false;
			lblTotalArticulo.Name = "lblTotalArticulo";
			lblTotalArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			lblTotalArticulo.Text = "Total Articulo: ";
			lblTotalArticulo.Top = 0f;
			lblTotalArticulo.Width = 3.169f;
			textBox14.CanGrow = false;
			textBox14.DataField = ".";
			textBox14.Height = 0.13f;
			textBox14.Left = 10.687f;
			textBox14.Name = "textBox14";
			textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox14.Text = "\r\n.";
			textBox14.Top = 7.450581E-09f;
			textBox14.Width = 0.09499979f;
			textBox15.CanGrow = false;
			textBox15.DataField = ".";
			textBox15.Height = 0.13f;
			textBox15.Left = 10.687f;
			textBox15.Name = "textBox15";
			textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox15.Text = "\r\n.";
			textBox15.Top = 0.11f;
			textBox15.Width = 0.09499979f;
			txtTotalArticuloCantidadEntradas.CanGrow = false;
			txtTotalArticuloCantidadEntradas.Height = 0.13f;
			txtTotalArticuloCantidadEntradas.Left = 7.980999f;
			txtTotalArticuloCantidadEntradas.Name = "txtTotalArticuloCantidadEntradas";
			txtTotalArticuloCantidadEntradas.OutputFormat = resources.GetString("txtTotalArticuloCantidadEntradas.OutputFormat");
			txtTotalArticuloCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalArticuloCantidadEntradas.SummaryGroup = "groupHeaderArticulo";
			txtTotalArticuloCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalArticuloCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalArticuloCantidadEntradas.Text = "\r\n";
			txtTotalArticuloCantidadEntradas.Top = 4.440892E-15f;
			txtTotalArticuloCantidadEntradas.Width = 0.57f;
			txtTotalArticuloCantidadSalida.CanGrow = false;
			txtTotalArticuloCantidadSalida.Height = 0.13f;
			txtTotalArticuloCantidadSalida.Left = 7.980999f;
			txtTotalArticuloCantidadSalida.Name = "txtTotalArticuloCantidadSalida";
			txtTotalArticuloCantidadSalida.OutputFormat = resources.GetString("txtTotalArticuloCantidadSalida.OutputFormat");
			txtTotalArticuloCantidadSalida.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalArticuloCantidadSalida.SummaryGroup = "groupHeaderArticulo";
			txtTotalArticuloCantidadSalida.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalArticuloCantidadSalida.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalArticuloCantidadSalida.Text = "\r\n";
			txtTotalArticuloCantidadSalida.Top = 0.11f;
			txtTotalArticuloCantidadSalida.Width = 0.57f;
			this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			lblEmpresa,
			txtClaveEmpresaH,
			txtNombreEmpresaH,
			textBox22});
			this.groupHeaderEmpresa.Height = 0.17f;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			this.groupHeaderEmpresa.Visible = false;
			lblEmpresa.Height = 0.13f;
			lblEmpresa.HyperLink = null;
			lblEmpresa.Left = 0f;
			lblEmpresa.Name = "lblEmpresa";
			lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			lblEmpresa.Text = "Empresa:";
			lblEmpresa.Top = 0.03f;
			lblEmpresa.Width = 0.71f;
			txtClaveEmpresaH.DataField = "EmpresaClave";
			txtClaveEmpresaH.Height = 0.13f;
			txtClaveEmpresaH.Left = 0.7600001f;
			txtClaveEmpresaH.Name = "txtClaveEmpresaH";
			txtClaveEmpresaH.OutputFormat = resources.GetString("txtClaveEmpresaH.OutputFormat");
			txtClaveEmpresaH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
    "-char-set: 1";
			txtClaveEmpresaH.Text = null;
			txtClaveEmpresaH.Top = 0.03f;
			txtClaveEmpresaH.Width = 0.341f;
			txtNombreEmpresaH.DataField = "EmpresaNombre";
			txtNombreEmpresaH.Height = 0.13f;
			txtNombreEmpresaH.Left = 1.115f;
			txtNombreEmpresaH.Name = "txtNombreEmpresaH";
			txtNombreEmpresaH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			txtNombreEmpresaH.Text = null;
			txtNombreEmpresaH.Top = 0.03f;
			txtNombreEmpresaH.Width = 6.318f;
			textBox22.CanGrow = false;
			textBox22.DataField = ".";
			textBox22.Height = 0.13f;
			textBox22.Left = 7.517999f;
			textBox22.Name = "textBox22";
			textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox22.Text = "\r\n.";
			textBox22.Top = 0.03f;
			textBox22.Width = 0.09499992f;
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			lblTotalEmp,
			txtTotalEmpAbonos,
			txtTotalEmpCargos,
			txtTotalEmpNumAbonos,
			txtTotalEmpNumCargos,
			textBox20,
			textBox21,
			lblTotalEmpCargos,
			lblTotalEmpAbonos,
			txtTotalEmpCantidadEntradas,
			txtTotalEmpCantidadSalidas});
			this.groupFooterEmpresa.Height = 0.3229167f;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Visible = false;
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			lblTotalEmp.Height = 0.15f;
			lblTotalEmp.HyperLink = null;
			lblTotalEmp.Left = 0f;
			lblTotalEmp.MultiLine = false;
			lblTotalEmp.Name = "lblTotalEmp";
			lblTotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			lblTotalEmp.Text = "Total Empresa:";
			lblTotalEmp.Top = 0f;
			lblTotalEmp.Width = 3.167f;
			txtTotalEmpAbonos.DataField = "ImporteAbono";
			txtTotalEmpAbonos.Height = 0.13f;
			txtTotalEmpAbonos.Left = 9.426001f;
			txtTotalEmpAbonos.Name = "txtTotalEmpAbonos";
			txtTotalEmpAbonos.OutputFormat = resources.GetString("txtTotalEmpAbonos.OutputFormat");
			txtTotalEmpAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalEmpAbonos.SummaryGroup = "groupHeaderEmpresa";
			txtTotalEmpAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalEmpAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalEmpAbonos.Text = null;
			txtTotalEmpAbonos.Top = 0.11f;
			txtTotalEmpAbonos.Width = 0.9679995f;
			txtTotalEmpCargos.DataField = "ImporteCargo";
			txtTotalEmpCargos.Height = 0.13f;
			txtTotalEmpCargos.Left = 9.426001f;
			txtTotalEmpCargos.Name = "txtTotalEmpCargos";
			txtTotalEmpCargos.OutputFormat = resources.GetString("txtTotalEmpCargos.OutputFormat");
			txtTotalEmpCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalEmpCargos.SummaryGroup = "groupHeaderEmpresa";
			txtTotalEmpCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalEmpCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalEmpCargos.Text = null;
			txtTotalEmpCargos.Top = 2.980232E-08f;
			txtTotalEmpCargos.Width = 0.9679995f;
			txtTotalEmpNumAbonos.Height = 0.13f;
			txtTotalEmpNumAbonos.Left = 7.03f;
			txtTotalEmpNumAbonos.Name = "txtTotalEmpNumAbonos";
			txtTotalEmpNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalEmpNumAbonos.Text = null;
			txtTotalEmpNumAbonos.Top = 0.11f;
			txtTotalEmpNumAbonos.Width = 0.5080003f;
			txtTotalEmpNumCargos.Height = 0.13f;
			txtTotalEmpNumCargos.Left = 7.03f;
			txtTotalEmpNumCargos.Name = "txtTotalEmpNumCargos";
			txtTotalEmpNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalEmpNumCargos.Text = null;
			txtTotalEmpNumCargos.Top = 2.235174E-08f;
			txtTotalEmpNumCargos.Width = 0.5080003f;
			textBox20.CanGrow = false;
			textBox20.DataField = ".";
			textBox20.Height = 0.13f;
			textBox20.Left = 10.687f;
			textBox20.Name = "textBox20";
			textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox20.Text = "\r\n.";
			textBox20.Top = 7.450581E-09f;
			textBox20.Width = 0.09499979f;
			textBox21.CanGrow = false;
			textBox21.DataField = ".";
			textBox21.Height = 0.13f;
			textBox21.Left = 10.687f;
			textBox21.Name = "textBox21";
			textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
    "-char-set: 1";
			textBox21.Text = "\r\n.";
			textBox21.Top = 0.11f;
			textBox21.Width = 0.09499979f;
			lblTotalEmpCargos.Height = 0.13f;
			lblTotalEmpCargos.Left = 6.3f;
			lblTotalEmpCargos.Name = "lblTotalEmpCargos";
			lblTotalEmpCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalEmpCargos.Text = "Entradas:\r\n";
			lblTotalEmpCargos.Top = 7.450581E-09f;
			lblTotalEmpCargos.Width = 0.5930004f;
			lblTotalEmpAbonos.Height = 0.13f;
			lblTotalEmpAbonos.Left = 6.3f;
			lblTotalEmpAbonos.Name = "lblTotalEmpAbonos";
			lblTotalEmpAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalEmpAbonos.Text = "Salidas:\r\n";
			lblTotalEmpAbonos.Top = 0.11f;
			lblTotalEmpAbonos.Width = 0.5930004f;
			txtTotalEmpCantidadEntradas.CanGrow = false;
			txtTotalEmpCantidadEntradas.Height = 0.13f;
			txtTotalEmpCantidadEntradas.Left = 7.980999f;
			txtTotalEmpCantidadEntradas.Name = "txtTotalEmpCantidadEntradas";
			txtTotalEmpCantidadEntradas.OutputFormat = resources.GetString("txtTotalEmpCantidadEntradas.OutputFormat");
			txtTotalEmpCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalEmpCantidadEntradas.SummaryGroup = "groupHeaderEmpresa";
			txtTotalEmpCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalEmpCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalEmpCantidadEntradas.Text = "\r\n";
			txtTotalEmpCantidadEntradas.Top = 7.450581E-09f;
			txtTotalEmpCantidadEntradas.Width = 0.57f;
			txtTotalEmpCantidadSalidas.CanGrow = false;
			txtTotalEmpCantidadSalidas.Height = 0.13f;
			txtTotalEmpCantidadSalidas.Left = 7.980999f;
			txtTotalEmpCantidadSalidas.Name = "txtTotalEmpCantidadSalidas";
			txtTotalEmpCantidadSalidas.OutputFormat = resources.GetString("txtTotalEmpCantidadSalidas.OutputFormat");
			txtTotalEmpCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			txtTotalEmpCantidadSalidas.SummaryGroup = "groupHeaderEmpresa";
			txtTotalEmpCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			txtTotalEmpCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			txtTotalEmpCantidadSalidas.Text = "\r\n";
			txtTotalEmpCantidadSalidas.Top = 0.15f;
			txtTotalEmpCantidadSalidas.Width = 0.57f;
			lblTotalCargos.Height = 0.13f;
			lblTotalCargos.Left = 6.308f;
			lblTotalCargos.Name = "lblTotalCargos";
			lblTotalCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalCargos.Text = "Entradas:\r\n";
			lblTotalCargos.Top = 7.450581E-09f;
			lblTotalCargos.Width = 0.5930004f;
			lblTotalAbonos.Height = 0.13f;
			lblTotalAbonos.Left = 6.308f;
			lblTotalAbonos.Name = "lblTotalAbonos";
			lblTotalAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo" +
    "-char-set: 1";
			lblTotalAbonos.Text = "Salidas:\r\n";
			lblTotalAbonos.Top = 0.135f;
			lblTotalAbonos.Width = 0.5930004f;
			this.reportHeader1.Height = 0f;
			this.reportHeader1.Name = "reportHeader1";
			this.reportFooterResumen.CanShrink = true;
			this.reportFooterResumen.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			label12,
			txtRFCta,
			txtRFImporte,
			txtRFNombre,
			label15,
			label23,
			label24,
			label14,
			label17,
			txtClaveConcepto,
			txtNombreConcepto,
			label18,
			txtInporteConcepto,
			label19,
			line1,
			label1,
			txtTotalRegistros,
			textBox27,
			textBox29,
			textBox30,
			textBox32,
			txtEntradaSalidasCuenta,
			label2,
			textBox36,
			textBox37,
			textBox38});
			this.reportFooterResumen.Height = 1.771167f;
			this.reportFooterResumen.Name = "reportFooterResumen";
			label12.Height = 0.15f;
			label12.HyperLink = null;
			label12.Left = 1.225001f;
			label12.Name = "label12";
			label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underli" +
    "ne; ddo-char-set: 1";
			label12.Text = "Resumen de Cuentas:";
			label12.Top = 0.105f;
			label12.Width = 4.487f;
			txtRFCta.Height = 0.13f;
			txtRFCta.Left = 1.225f;
			txtRFCta.Name = "txtRFCta";
			txtRFCta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			txtRFCta.Text = null;
			txtRFCta.Top = 0.399f;
			txtRFCta.Width = 0.4420001f;
			txtRFImporte.Height = 0.13f;
			txtRFImporte.Left = 4.603f;
			txtRFImporte.Name = "txtRFImporte";
			txtRFImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
			txtRFImporte.Text = null;
			txtRFImporte.Top = 0.399f;
			txtRFImporte.Width = 1.109001f;
			txtRFNombre.Height = 0.13f;
			txtRFNombre.Left = 1.709f;
			txtRFNombre.Name = "txtRFNombre";
			txtRFNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
    "-char-set: 1";
			txtRFNombre.Text = null;
			txtRFNombre.Top = 0.399f;
			txtRFNombre.Width = 2.148f;
			label15.Height = 0.15f;
			label15.HyperLink = null;
			label15.Left = 1.225f;
			label15.Name = "label15";
			label15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underli" +
    "ne; ddo-char-set: 1";
			label15.Text = "Cuenta";
			label15.Top = 0.2350001f;
			label15.Width = 0.4420001f;
			label23.Height = 0.15f;
			label23.HyperLink = null;
			label23.Left = 1.709f;
			label23.Name = "label23";
			label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underli" +
    "ne; ddo-char-set: 1";
			label23.Text = "Nombre";
			label23.Top = 0.2350001f;
			label23.Width = 2.148f;
			label24.Height = 0.15f;
			label24.HyperLink = null;
			label24.Left = 4.603f;
			label24.Name = "label24";
			label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			label24.Text = "Importe";
			label24.Top = 0.2350001f;
			label24.Width = 1.109001f;
			label14.Height = 0.15f;
			label14.HyperLink = null;
			label14.Left = 1.225001f;
			label14.Name = "label14";
			label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underli" +
    "ne; ddo-char-set: 1";
			label14.Text = "Resumen por Concepto";
			label14.Top = 0.6890001f;
			label14.Width = 4.487f;
			label17.Height = 0.15f;
			label17.HyperLink = null;
			label17.Left = 1.225f;
			label17.Name = "label17";
			label17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underli" +
    "ne; ddo-char-set: 1";
			label17.Text = "Clave";
			label17.Top = 0.839f;
			label17.Width = 0.442f;
			txtClaveConcepto.Height = 0.13f;
			txtClaveConcepto.Left = 1.225f;
			txtClaveConcepto.Name = "txtClaveConcepto";
			txtClaveConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			txtClaveConcepto.Text = null;
			txtClaveConcepto.Top = 1.003f;
			txtClaveConcepto.Width = 0.442f;
			txtNombreConcepto.Height = 0.13f;
			txtNombreConcepto.Left = 1.709f;
			txtNombreConcepto.Name = "txtNombreConcepto";
			txtNombreConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo" +
    "-char-set: 1";
			txtNombreConcepto.Text = null;
			txtNombreConcepto.Top = 1.003f;
			txtNombreConcepto.Width = 2.852f;
			label18.Height = 0.15f;
			label18.HyperLink = null;
			label18.Left = 1.709f;
			label18.Name = "label18";
			label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underli" +
    "ne; ddo-char-set: 1";
			label18.Text = "Nombre";
			label18.Top = 0.839f;
			label18.Width = 2.852f;
			txtInporteConcepto.Height = 0.13f;
			txtInporteConcepto.Left = 4.603f;
			txtInporteConcepto.Name = "txtInporteConcepto";
			txtInporteConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
			txtInporteConcepto.Text = null;
		}
	}
}
