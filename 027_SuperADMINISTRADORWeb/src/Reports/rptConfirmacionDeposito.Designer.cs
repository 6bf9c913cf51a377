namespace SuperADMINISTRADOR.Web.Reports
{
	partial class rptConfirmacionDeposito
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		public DataDynamics.ActiveReports.Picture Logotipo;
		private DataDynamics.ActiveReports.Label lblSerieFolio;
		private DataDynamics.ActiveReports.TextBox txtSerieFolio;
		private DataDynamics.ActiveReports.Label lblFecha;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		private DataDynamics.ActiveReports.Label lblSucursal;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.Label lblCliente;
		private DataDynamics.ActiveReports.TextBox txtCliente;
		private DataDynamics.ActiveReports.Label lblCuenta;
		private DataDynamics.ActiveReports.TextBox txtCuenta;
		private DataDynamics.ActiveReports.Label lblFormaPago;
		private DataDynamics.ActiveReports.TextBox txtFormaPago;
		private DataDynamics.ActiveReports.Label lblImporte;
		private DataDynamics.ActiveReports.TextBox txtImporte;
		private DataDynamics.ActiveReports.Label lblUsuario;
		private DataDynamics.ActiveReports.TextBox txtUsuario;
		private DataDynamics.ActiveReports.Label lblUsuarioConfirma;
		private DataDynamics.ActiveReports.TextBox txtUsuarioConfirma;
		private DataDynamics.ActiveReports.Label lblFechaRespuesta;
		private DataDynamics.ActiveReports.TextBox txtFechaRespuesta;
		private DataDynamics.ActiveReports.Label lblRespuesta;
		private DataDynamics.ActiveReports.TextBox txtRespuesta;
		private DataDynamics.ActiveReports.Label lblObservaciones;
		private DataDynamics.ActiveReports.TextBox txtObservaciones;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtTitulo;
		private DataDynamics.ActiveReports.TextBox txtFechaReporte;
		private DataDynamics.ActiveReports.Line line1;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.Logotipo = new DataDynamics.ActiveReports.Picture();
			this.lblSerieFolio = new DataDynamics.ActiveReports.Label();
			this.txtSerieFolio = new DataDynamics.ActiveReports.TextBox();
			this.lblFecha = new DataDynamics.ActiveReports.Label();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.lblSucursal = new DataDynamics.ActiveReports.Label();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.lblCliente = new DataDynamics.ActiveReports.Label();
			this.txtCliente = new DataDynamics.ActiveReports.TextBox();
			this.lblCuenta = new DataDynamics.ActiveReports.Label();
			this.txtCuenta = new DataDynamics.ActiveReports.TextBox();
			this.lblFormaPago = new DataDynamics.ActiveReports.Label();
			this.txtFormaPago = new DataDynamics.ActiveReports.TextBox();
			this.lblImporte = new DataDynamics.ActiveReports.Label();
			this.txtImporte = new DataDynamics.ActiveReports.TextBox();
			this.lblUsuario = new DataDynamics.ActiveReports.Label();
			this.txtUsuario = new DataDynamics.ActiveReports.TextBox();
			this.lblUsuarioConfirma = new DataDynamics.ActiveReports.Label();
			this.txtUsuarioConfirma = new DataDynamics.ActiveReports.TextBox();
			this.lblFechaRespuesta = new DataDynamics.ActiveReports.Label();
			this.txtFechaRespuesta = new DataDynamics.ActiveReports.TextBox();
			this.lblRespuesta = new DataDynamics.ActiveReports.Label();
			this.txtRespuesta = new DataDynamics.ActiveReports.TextBox();
			this.lblObservaciones = new DataDynamics.ActiveReports.Label();
			this.txtObservaciones = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtTitulo = new DataDynamics.ActiveReports.TextBox();
			this.txtFechaReporte = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.Logotipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFormaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFormaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsuario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsuarioConfirma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsuarioConfirma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFechaRespuesta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaRespuesta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRespuesta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRespuesta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblObservaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaReporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.line1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// Logotipo
			// 
			this.Logotipo.Height = 0.8F;
			this.Logotipo.Left = 0F;
			this.Logotipo.Name = "Logotipo";
			this.Logotipo.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
			this.Logotipo.Top = 0F;
			this.Logotipo.Width = 1.8F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaRender";
			this.txtEmpresa.Height = 0.25F;
			this.txtEmpresa.Left = 1.9F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-size: 12pt; font-weight: bold; text-align: center";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 4F;
			// 
			// txtTitulo
			// 
			this.txtTitulo.Height = 0.25F;
			this.txtTitulo.Left = 1.9F;
			this.txtTitulo.Name = "txtTitulo";
			this.txtTitulo.Style = "font-size: 11pt; font-weight: bold; text-align: center";
			this.txtTitulo.Text = "CONFIRMACIÓN DE DEPÓSITO";
			this.txtTitulo.Top = 0.3F;
			this.txtTitulo.Width = 4F;
			// 
			// txtFechaReporte
			// 
			this.txtFechaReporte.DataField = "FechaReporte";
			this.txtFechaReporte.Height = 0.2F;
			this.txtFechaReporte.Left = 5.9F;
			this.txtFechaReporte.Name = "txtFechaReporte";
			this.txtFechaReporte.Style = "font-size: 8pt; text-align: right";
			this.txtFechaReporte.Text = null;
			this.txtFechaReporte.Top = 0F;
			this.txtFechaReporte.Width = 1.6F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.9F;
			this.line1.Width = 7.5F;
			this.line1.X1 = 0F;
			this.line1.X2 = 7.5F;
			this.line1.Y1 = 0.9F;
			this.line1.Y2 = 0.9F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.Logotipo,
				this.txtEmpresa,
				this.txtTitulo,
				this.txtFechaReporte,
				this.line1,
				this.lblSerieFolio,
				this.txtSerieFolio,
				this.lblFecha,
				this.txtFecha,
				this.lblSucursal,
				this.txtSucursal,
				this.lblCliente,
				this.txtCliente,
				this.lblCuenta,
				this.txtCuenta,
				this.lblFormaPago,
				this.txtFormaPago,
				this.lblImporte,
				this.txtImporte,
				this.lblUsuario,
				this.txtUsuario,
				this.lblUsuarioConfirma,
				this.txtUsuarioConfirma,
				this.lblFechaRespuesta,
				this.txtFechaRespuesta,
				this.lblRespuesta,
				this.txtRespuesta,
				this.lblObservaciones,
				this.txtObservaciones});
			this.detail.Height = 4.2F;
			this.detail.Name = "detail";
			// 
			// lblSerieFolio
			// 
			this.lblSerieFolio.Height = 0.2F;
			this.lblSerieFolio.HyperLink = null;
			this.lblSerieFolio.Left = 0F;
			this.lblSerieFolio.Name = "lblSerieFolio";
			this.lblSerieFolio.Style = "font-size: 9pt; font-weight: bold";
			this.lblSerieFolio.Text = "Folio:";
			this.lblSerieFolio.Top = 1.05F;
			this.lblSerieFolio.Width = 1.5F;
			// 
			// txtSerieFolio
			// 
			this.txtSerieFolio.DataField = "SerieFolioRender";
			this.txtSerieFolio.Height = 0.2F;
			this.txtSerieFolio.Left = 1.55F;
			this.txtSerieFolio.Name = "txtSerieFolio";
			this.txtSerieFolio.Style = "font-size: 9pt";
			this.txtSerieFolio.Text = null;
			this.txtSerieFolio.Top = 1.05F;
			this.txtSerieFolio.Width = 5.95F;
			// 
			// lblFecha
			// 
			this.lblFecha.Height = 0.2F;
			this.lblFecha.HyperLink = null;
			this.lblFecha.Left = 0F;
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Style = "font-size: 9pt; font-weight: bold";
			this.lblFecha.Text = "Fecha:";
			this.lblFecha.Top = 1.3F;
			this.lblFecha.Width = 1.5F;
			// 
			// txtFecha
			// 
			this.txtFecha.DataField = "Fecha";
			this.txtFecha.Height = 0.2F;
			this.txtFecha.Left = 1.55F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = "dd/MM/yyyy";
			this.txtFecha.Style = "font-size: 9pt";
			this.txtFecha.Text = null;
			this.txtFecha.Top = 1.3F;
			this.txtFecha.Width = 5.95F;
			// 
			// lblSucursal
			// 
			this.lblSucursal.Height = 0.2F;
			this.lblSucursal.HyperLink = null;
			this.lblSucursal.Left = 0F;
			this.lblSucursal.Name = "lblSucursal";
			this.lblSucursal.Style = "font-size: 9pt; font-weight: bold";
			this.lblSucursal.Text = "Sucursal:";
			this.lblSucursal.Top = 1.55F;
			this.lblSucursal.Width = 1.5F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "SucursalRender";
			this.txtSucursal.Height = 0.2F;
			this.txtSucursal.Left = 1.55F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-size: 9pt";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 1.55F;
			this.txtSucursal.Width = 5.95F;
			// 
			// lblCliente
			// 
			this.lblCliente.Height = 0.2F;
			this.lblCliente.HyperLink = null;
			this.lblCliente.Left = 0F;
			this.lblCliente.Name = "lblCliente";
			this.lblCliente.Style = "font-size: 9pt; font-weight: bold";
			this.lblCliente.Text = "Cliente:";
			this.lblCliente.Top = 1.8F;
			this.lblCliente.Width = 1.5F;
			// 
			// txtCliente
			// 
			this.txtCliente.DataField = "ClienteRender";
			this.txtCliente.Height = 0.2F;
			this.txtCliente.Left = 1.55F;
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.Style = "font-size: 9pt";
			this.txtCliente.Text = null;
			this.txtCliente.Top = 1.8F;
			this.txtCliente.Width = 5.95F;
			// 
			// lblCuenta
			// 
			this.lblCuenta.Height = 0.2F;
			this.lblCuenta.HyperLink = null;
			this.lblCuenta.Left = 0F;
			this.lblCuenta.Name = "lblCuenta";
			this.lblCuenta.Style = "font-size: 9pt; font-weight: bold";
			this.lblCuenta.Text = "Cuenta:";
			this.lblCuenta.Top = 2.05F;
			this.lblCuenta.Width = 1.5F;
			// 
			// txtCuenta
			// 
			this.txtCuenta.DataField = "CuentaRender";
			this.txtCuenta.Height = 0.2F;
			this.txtCuenta.Left = 1.55F;
			this.txtCuenta.Name = "txtCuenta";
			this.txtCuenta.Style = "font-size: 9pt";
			this.txtCuenta.Text = null;
			this.txtCuenta.Top = 2.05F;
			this.txtCuenta.Width = 5.95F;
			// 
			// lblFormaPago
			// 
			this.lblFormaPago.Height = 0.2F;
			this.lblFormaPago.HyperLink = null;
			this.lblFormaPago.Left = 0F;
			this.lblFormaPago.Name = "lblFormaPago";
			this.lblFormaPago.Style = "font-size: 9pt; font-weight: bold";
			this.lblFormaPago.Text = "Forma de pago:";
			this.lblFormaPago.Top = 2.3F;
			this.lblFormaPago.Width = 1.5F;
			// 
			// txtFormaPago
			// 
			this.txtFormaPago.DataField = "FormaPagoRender";
			this.txtFormaPago.Height = 0.2F;
			this.txtFormaPago.Left = 1.55F;
			this.txtFormaPago.Name = "txtFormaPago";
			this.txtFormaPago.Style = "font-size: 9pt";
			this.txtFormaPago.Text = null;
			this.txtFormaPago.Top = 2.3F;
			this.txtFormaPago.Width = 5.95F;
			// 
			// lblImporte
			// 
			this.lblImporte.Height = 0.2F;
			this.lblImporte.HyperLink = null;
			this.lblImporte.Left = 0F;
			this.lblImporte.Name = "lblImporte";
			this.lblImporte.Style = "font-size: 9pt; font-weight: bold";
			this.lblImporte.Text = "Importe:";
			this.lblImporte.Top = 2.55F;
			this.lblImporte.Width = 1.5F;
			// 
			// txtImporte
			// 
			this.txtImporte.DataField = "Importe";
			this.txtImporte.Height = 0.2F;
			this.txtImporte.Left = 1.55F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = "$#,##0.00";
			this.txtImporte.Style = "font-size: 9pt";
			this.txtImporte.Text = null;
			this.txtImporte.Top = 2.55F;
			this.txtImporte.Width = 5.95F;
			// 
			// lblUsuario
			// 
			this.lblUsuario.Height = 0.2F;
			this.lblUsuario.HyperLink = null;
			this.lblUsuario.Left = 0F;
			this.lblUsuario.Name = "lblUsuario";
			this.lblUsuario.Style = "font-size: 9pt; font-weight: bold";
			this.lblUsuario.Text = "Solicitó:";
			this.lblUsuario.Top = 2.8F;
			this.lblUsuario.Width = 1.5F;
			// 
			// txtUsuario
			// 
			this.txtUsuario.DataField = "UsuarioRender";
			this.txtUsuario.Height = 0.2F;
			this.txtUsuario.Left = 1.55F;
			this.txtUsuario.Name = "txtUsuario";
			this.txtUsuario.Style = "font-size: 9pt";
			this.txtUsuario.Text = null;
			this.txtUsuario.Top = 2.8F;
			this.txtUsuario.Width = 5.95F;
			// 
			// lblUsuarioConfirma
			// 
			this.lblUsuarioConfirma.Height = 0.2F;
			this.lblUsuarioConfirma.HyperLink = null;
			this.lblUsuarioConfirma.Left = 0F;
			this.lblUsuarioConfirma.Name = "lblUsuarioConfirma";
			this.lblUsuarioConfirma.Style = "font-size: 9pt; font-weight: bold";
			this.lblUsuarioConfirma.Text = "Confirmó:";
			this.lblUsuarioConfirma.Top = 3.05F;
			this.lblUsuarioConfirma.Width = 1.5F;
			// 
			// txtUsuarioConfirma
			// 
			this.txtUsuarioConfirma.DataField = "UsuarioConfirmaRender";
			this.txtUsuarioConfirma.Height = 0.2F;
			this.txtUsuarioConfirma.Left = 1.55F;
			this.txtUsuarioConfirma.Name = "txtUsuarioConfirma";
			this.txtUsuarioConfirma.Style = "font-size: 9pt";
			this.txtUsuarioConfirma.Text = null;
			this.txtUsuarioConfirma.Top = 3.05F;
			this.txtUsuarioConfirma.Width = 5.95F;
			// 
			// lblFechaRespuesta
			// 
			this.lblFechaRespuesta.Height = 0.2F;
			this.lblFechaRespuesta.HyperLink = null;
			this.lblFechaRespuesta.Left = 0F;
			this.lblFechaRespuesta.Name = "lblFechaRespuesta";
			this.lblFechaRespuesta.Style = "font-size: 9pt; font-weight: bold";
			this.lblFechaRespuesta.Text = "Fecha respuesta:";
			this.lblFechaRespuesta.Top = 3.3F;
			this.lblFechaRespuesta.Width = 1.5F;
			// 
			// txtFechaRespuesta
			// 
			this.txtFechaRespuesta.DataField = "FechaRespuesta";
			this.txtFechaRespuesta.Height = 0.2F;
			this.txtFechaRespuesta.Left = 1.55F;
			this.txtFechaRespuesta.Name = "txtFechaRespuesta";
			this.txtFechaRespuesta.OutputFormat = "dd/MM/yyyy HH:mm";
			this.txtFechaRespuesta.Style = "font-size: 9pt";
			this.txtFechaRespuesta.Text = null;
			this.txtFechaRespuesta.Top = 3.3F;
			this.txtFechaRespuesta.Width = 5.95F;
			// 
			// lblRespuesta
			// 
			this.lblRespuesta.Height = 0.2F;
			this.lblRespuesta.HyperLink = null;
			this.lblRespuesta.Left = 0F;
			this.lblRespuesta.Name = "lblRespuesta";
			this.lblRespuesta.Style = "font-size: 9pt; font-weight: bold";
			this.lblRespuesta.Text = "Respuesta:";
			this.lblRespuesta.Top = 3.55F;
			this.lblRespuesta.Width = 1.5F;
			// 
			// txtRespuesta
			// 
			this.txtRespuesta.DataField = "Respuesta";
			this.txtRespuesta.Height = 0.2F;
			this.txtRespuesta.Left = 1.55F;
			this.txtRespuesta.Name = "txtRespuesta";
			this.txtRespuesta.Style = "font-size: 9pt";
			this.txtRespuesta.Text = null;
			this.txtRespuesta.Top = 3.55F;
			this.txtRespuesta.Width = 5.95F;
			// 
			// lblObservaciones
			// 
			this.lblObservaciones.Height = 0.2F;
			this.lblObservaciones.HyperLink = null;
			this.lblObservaciones.Left = 0F;
			this.lblObservaciones.Name = "lblObservaciones";
			this.lblObservaciones.Style = "font-size: 9pt; font-weight: bold";
			this.lblObservaciones.Text = "Observaciones:";
			this.lblObservaciones.Top = 3.8F;
			this.lblObservaciones.Width = 1.5F;
			// 
			// txtObservaciones
			// 
			this.txtObservaciones.DataField = "Observaciones";
			this.txtObservaciones.Height = 0.2F;
			this.txtObservaciones.Left = 1.55F;
			this.txtObservaciones.Name = "txtObservaciones";
			this.txtObservaciones.Style = "font-size: 9pt";
			this.txtObservaciones.Text = null;
			this.txtObservaciones.Top = 3.8F;
			this.txtObservaciones.Width = 5.95F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// rptConfirmacionDeposito
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.Margins.Right = 0.5F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.5F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.ShowParameterUI = false;
			((System.ComponentModel.ISupportInitialize)(this.Logotipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFormaPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFormaPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsuario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsuarioConfirma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsuarioConfirma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFechaRespuesta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaRespuesta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRespuesta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRespuesta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblObservaciones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaReporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.line1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
