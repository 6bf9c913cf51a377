namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptCedulaDepreciacionAnual
    {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtT1;
        private DataDynamics.ActiveReports.TextBox txtT2;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtActivoFijoLineaImpresion;
        private DataDynamics.ActiveReports.TextBox txtActivoFijoNombre;
        private DataDynamics.ActiveReports.TextBox txtPolizaAdquisicion;
        private DataDynamics.ActiveReports.TextBox txtPolizaBaja;
        private DataDynamics.ActiveReports.TextBox txtImporteDeducible;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtDepreciacionAnual;
        private DataDynamics.ActiveReports.TextBox txtMeses;
        private DataDynamics.ActiveReports.TextBox txtDepreciacionMeses;
        private DataDynamics.ActiveReports.TextBox txtDepreciacionMesesActualizada;
        private DataDynamics.ActiveReports.TextBox txtINPCMedio;
        private DataDynamics.ActiveReports.TextBox txtINPCAdquisicion;
        private DataDynamics.ActiveReports.TextBox txtFactor;
        private DataDynamics.ActiveReports.TextBox txtDepreciacionEjercicioAnterior;
        private DataDynamics.ActiveReports.TextBox txtDepreciacionEjercicioActual;
        private DataDynamics.ActiveReports.TextBox txtPorDepreciar;
        private DataDynamics.ActiveReports.TextBox txtMesesMedio;
        private DataDynamics.ActiveReports.TextBox txtFechaAdquisicion;
        private DataDynamics.ActiveReports.TextBox txtFechaBaja;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox txtActivoFijoNivel;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox txtTotalRegistros;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox txtTotalValorTotal;
        private DataDynamics.ActiveReports.TextBox txtTotalDepreciacionMeses;
        private DataDynamics.ActiveReports.TextBox txtTotalDepreciacionMesesActualizada;
        private DataDynamics.ActiveReports.TextBox txtTotalDepreciacionEjercicioAnterior;
        private DataDynamics.ActiveReports.TextBox txtTotalDepreciacionEjercicioActual;
        private DataDynamics.ActiveReports.TextBox txtTotalPorDepreciar;
        private DataDynamics.ActiveReports.TextBox txtTotalDif;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox txtBaja1;
        private DataDynamics.ActiveReports.TextBox txtBaja5;
        private DataDynamics.ActiveReports.TextBox txtBaja2;
        private DataDynamics.ActiveReports.TextBox txtBaja6;
        private DataDynamics.ActiveReports.TextBox txtBaja4;
        private DataDynamics.ActiveReports.TextBox txtBaja8;
        private DataDynamics.ActiveReports.TextBox txtBaja3;
        private DataDynamics.ActiveReports.TextBox txtBaja7;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox txtRF1;
        private DataDynamics.ActiveReports.TextBox txtRF5;
        private DataDynamics.ActiveReports.TextBox txtRF2;
        private DataDynamics.ActiveReports.TextBox txtRF6;
        private DataDynamics.ActiveReports.TextBox txtRF4;
        private DataDynamics.ActiveReports.TextBox txtRF8;
        private DataDynamics.ActiveReports.TextBox txtRF3;
        private DataDynamics.ActiveReports.TextBox txtRF7;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
        private DataDynamics.ActiveReports.Label lblFecha;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox txtN;
        private DataDynamics.ActiveReports.TextBox txtM;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.TextBox txtNombreReporte;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCedulaDepreciacionAnual));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtActivoFijoLineaImpresion = new DataDynamics.ActiveReports.TextBox();
            this.txtActivoFijoNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtPolizaAdquisicion = new DataDynamics.ActiveReports.TextBox();
            this.txtPolizaBaja = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteDeducible = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtDepreciacionAnual = new DataDynamics.ActiveReports.TextBox();
            this.txtMeses = new DataDynamics.ActiveReports.TextBox();
            this.txtDepreciacionMeses = new DataDynamics.ActiveReports.TextBox();
            this.txtDepreciacionMesesActualizada = new DataDynamics.ActiveReports.TextBox();
            this.txtINPCMedio = new DataDynamics.ActiveReports.TextBox();
            this.txtINPCAdquisicion = new DataDynamics.ActiveReports.TextBox();
            this.txtFactor = new DataDynamics.ActiveReports.TextBox();
            this.txtDepreciacionEjercicioAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtDepreciacionEjercicioActual = new DataDynamics.ActiveReports.TextBox();
            this.txtPorDepreciar = new DataDynamics.ActiveReports.TextBox();
            this.txtMesesMedio = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaAdquisicion = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaBaja = new DataDynamics.ActiveReports.TextBox();
            this.txtActivoFijoNivel = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja1 = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja5 = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja2 = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja6 = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja4 = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja8 = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja3 = new DataDynamics.ActiveReports.TextBox();
            this.txtBaja7 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtT1 = new DataDynamics.ActiveReports.TextBox();
            this.txtT2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRegistros = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalValorTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDepreciacionMeses = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDepreciacionMesesActualizada = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDepreciacionEjercicioAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDepreciacionEjercicioActual = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPorDepreciar = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDif = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF1 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF5 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF2 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF6 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF4 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF8 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF3 = new DataDynamics.ActiveReports.TextBox();
            this.txtRF7 = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.txtNombreReporte = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivoFijoLineaImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivoFijoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaAdquisicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaBaja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteDeducible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionAnual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionMeses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionMesesActualizada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINPCMedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINPCAdquisicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionEjercicioAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionEjercicioActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDepreciar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesesMedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAdquisicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaBaja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivoFijoNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalValorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionMeses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionMesesActualizada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionEjercicioAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionEjercicioActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPorDepreciar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtActivoFijoLineaImpresion,
            this.txtActivoFijoNombre,
            this.txtPolizaAdquisicion,
            this.txtPolizaBaja,
            this.txtImporteDeducible,
            this.textBox26,
            this.textBox27,
            this.txtDepreciacionAnual,
            this.txtMeses,
            this.txtDepreciacionMeses,
            this.txtDepreciacionMesesActualizada,
            this.txtINPCMedio,
            this.txtINPCAdquisicion,
            this.txtFactor,
            this.txtDepreciacionEjercicioAnterior,
            this.txtDepreciacionEjercicioActual,
            this.txtPorDepreciar,
            this.txtMesesMedio,
            this.txtFechaAdquisicion,
            this.txtFechaBaja,
            this.txtActivoFijoNivel,
            this.txtBaja1,
            this.txtBaja5,
            this.txtBaja2,
            this.txtBaja6,
            this.txtBaja4,
            this.txtBaja8,
            this.txtBaja3,
            this.txtBaja7,
            this.line2,
            this.line1});
            this.detail.Height = 1.29F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtActivoFijoLineaImpresion
            // 
            this.txtActivoFijoLineaImpresion.DataField = "ActivoFijoLineaImpresion";
            this.txtActivoFijoLineaImpresion.Height = 0.14F;
            this.txtActivoFijoLineaImpresion.Left = 0F;
            this.txtActivoFijoLineaImpresion.Name = "txtActivoFijoLineaImpresion";
            this.txtActivoFijoLineaImpresion.Style = "font-size: 7.5pt; font-weight: normal";
            this.txtActivoFijoLineaImpresion.Text = null;
            this.txtActivoFijoLineaImpresion.Top = 0F;
            this.txtActivoFijoLineaImpresion.Width = 2.77F;
            // 
            // txtActivoFijoNombre
            // 
            this.txtActivoFijoNombre.DataField = "ActivoFijoNombre";
            this.txtActivoFijoNombre.Height = 0.14F;
            this.txtActivoFijoNombre.Left = 0F;
            this.txtActivoFijoNombre.Name = "txtActivoFijoNombre";
            this.txtActivoFijoNombre.Style = "font-size: 7.5pt; font-weight: normal";
            this.txtActivoFijoNombre.Text = null;
            this.txtActivoFijoNombre.Top = 0.16F;
            this.txtActivoFijoNombre.Width = 2.77F;
            // 
            // txtPolizaAdquisicion
            // 
            this.txtPolizaAdquisicion.DataField = "PolizaAdquisicion";
            this.txtPolizaAdquisicion.Height = 0.14F;
            this.txtPolizaAdquisicion.Left = 3.427F;
            this.txtPolizaAdquisicion.Name = "txtPolizaAdquisicion";
            this.txtPolizaAdquisicion.Style = "font-size: 7.5pt; font-weight: normal; text-align: center";
            this.txtPolizaAdquisicion.Text = null;
            this.txtPolizaAdquisicion.Top = 0F;
            this.txtPolizaAdquisicion.Width = 0.9680001F;
            // 
            // txtPolizaBaja
            // 
            this.txtPolizaBaja.DataField = "PolizaBaja";
            this.txtPolizaBaja.Height = 0.14F;
            this.txtPolizaBaja.Left = 3.427F;
            this.txtPolizaBaja.Name = "txtPolizaBaja";
            this.txtPolizaBaja.Style = "font-size: 7.5pt; font-weight: normal; text-align: center";
            this.txtPolizaBaja.Text = null;
            this.txtPolizaBaja.Top = 0.16F;
            this.txtPolizaBaja.Width = 0.9680007F;
            // 
            // txtImporteDeducible
            // 
            this.txtImporteDeducible.DataField = "ImporteDeducible";
            this.txtImporteDeducible.Height = 0.14F;
            this.txtImporteDeducible.Left = 4.415001F;
            this.txtImporteDeducible.Name = "txtImporteDeducible";
            this.txtImporteDeducible.OutputFormat = resources.GetString("txtImporteDeducible.OutputFormat");
            this.txtImporteDeducible.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtImporteDeducible.Text = null;
            this.txtImporteDeducible.Top = 0F;
            this.txtImporteDeducible.Width = 0.823F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 4.415001F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.textBox26.Text = null;
            this.textBox26.Top = 0.16F;
            this.textBox26.Width = 0.8230007F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 4.415001F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.textBox27.Text = null;
            this.textBox27.Top = 0.3199999F;
            this.textBox27.Width = 0.8230007F;
            // 
            // txtDepreciacionAnual
            // 
            this.txtDepreciacionAnual.DataField = "DepreciacionAnual";
            this.txtDepreciacionAnual.Height = 0.14F;
            this.txtDepreciacionAnual.Left = 5.258001F;
            this.txtDepreciacionAnual.Name = "txtDepreciacionAnual";
            this.txtDepreciacionAnual.OutputFormat = resources.GetString("txtDepreciacionAnual.OutputFormat");
            this.txtDepreciacionAnual.Style = "font-size: 7.5pt; font-weight: normal; text-align: center";
            this.txtDepreciacionAnual.Text = null;
            this.txtDepreciacionAnual.Top = 0F;
            this.txtDepreciacionAnual.Width = 0.4269996F;
            // 
            // txtMeses
            // 
            this.txtMeses.DataField = "Meses";
            this.txtMeses.Height = 0.14F;
            this.txtMeses.Left = 5.258001F;
            this.txtMeses.Name = "txtMeses";
            this.txtMeses.OutputFormat = resources.GetString("txtMeses.OutputFormat");
            this.txtMeses.Style = "font-size: 7.5pt; font-weight: normal; text-align: center";
            this.txtMeses.Text = null;
            this.txtMeses.Top = 0.16F;
            this.txtMeses.Width = 0.4269996F;
            // 
            // txtDepreciacionMeses
            // 
            this.txtDepreciacionMeses.DataField = "DepreciacionMeses";
            this.txtDepreciacionMeses.Height = 0.14F;
            this.txtDepreciacionMeses.Left = 5.705F;
            this.txtDepreciacionMeses.Name = "txtDepreciacionMeses";
            this.txtDepreciacionMeses.OutputFormat = resources.GetString("txtDepreciacionMeses.OutputFormat");
            this.txtDepreciacionMeses.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtDepreciacionMeses.Text = null;
            this.txtDepreciacionMeses.Top = 0.16F;
            this.txtDepreciacionMeses.Width = 0.8230007F;
            // 
            // txtDepreciacionMesesActualizada
            // 
            this.txtDepreciacionMesesActualizada.DataField = "DepreciacionMesesActualizada";
            this.txtDepreciacionMesesActualizada.Height = 0.14F;
            this.txtDepreciacionMesesActualizada.Left = 5.705F;
            this.txtDepreciacionMesesActualizada.Name = "txtDepreciacionMesesActualizada";
            this.txtDepreciacionMesesActualizada.OutputFormat = resources.GetString("txtDepreciacionMesesActualizada.OutputFormat");
            this.txtDepreciacionMesesActualizada.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtDepreciacionMesesActualizada.Text = null;
            this.txtDepreciacionMesesActualizada.Top = 0.3200001F;
            this.txtDepreciacionMesesActualizada.Width = 0.8230007F;
            // 
            // txtINPCMedio
            // 
            this.txtINPCMedio.DataField = "INPCMedio";
            this.txtINPCMedio.Height = 0.14F;
            this.txtINPCMedio.Left = 6.548F;
            this.txtINPCMedio.Name = "txtINPCMedio";
            this.txtINPCMedio.OutputFormat = resources.GetString("txtINPCMedio.OutputFormat");
            this.txtINPCMedio.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtINPCMedio.Text = null;
            this.txtINPCMedio.Top = 0F;
            this.txtINPCMedio.Width = 0.8230007F;
            // 
            // txtINPCAdquisicion
            // 
            this.txtINPCAdquisicion.DataField = "INPCAdquisicion";
            this.txtINPCAdquisicion.Height = 0.14F;
            this.txtINPCAdquisicion.Left = 6.548F;
            this.txtINPCAdquisicion.Name = "txtINPCAdquisicion";
            this.txtINPCAdquisicion.OutputFormat = resources.GetString("txtINPCAdquisicion.OutputFormat");
            this.txtINPCAdquisicion.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtINPCAdquisicion.Text = null;
            this.txtINPCAdquisicion.Top = 0.16F;
            this.txtINPCAdquisicion.Width = 0.8230007F;
            // 
            // txtFactor
            // 
            this.txtFactor.DataField = "Factor";
            this.txtFactor.Height = 0.14F;
            this.txtFactor.Left = 6.548F;
            this.txtFactor.Name = "txtFactor";
            this.txtFactor.OutputFormat = resources.GetString("txtFactor.OutputFormat");
            this.txtFactor.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtFactor.Text = null;
            this.txtFactor.Top = 0.3199999F;
            this.txtFactor.Width = 0.8230007F;
            // 
            // txtDepreciacionEjercicioAnterior
            // 
            this.txtDepreciacionEjercicioAnterior.DataField = "DepreciacionEjercicioAnterior";
            this.txtDepreciacionEjercicioAnterior.Height = 0.14F;
            this.txtDepreciacionEjercicioAnterior.Left = 7.401F;
            this.txtDepreciacionEjercicioAnterior.Name = "txtDepreciacionEjercicioAnterior";
            this.txtDepreciacionEjercicioAnterior.OutputFormat = resources.GetString("txtDepreciacionEjercicioAnterior.OutputFormat");
            this.txtDepreciacionEjercicioAnterior.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtDepreciacionEjercicioAnterior.Text = null;
            this.txtDepreciacionEjercicioAnterior.Top = 0F;
            this.txtDepreciacionEjercicioAnterior.Width = 0.906F;
            // 
            // txtDepreciacionEjercicioActual
            // 
            this.txtDepreciacionEjercicioActual.DataField = "DepreciacionEjercicioActual";
            this.txtDepreciacionEjercicioActual.Height = 0.14F;
            this.txtDepreciacionEjercicioActual.Left = 7.401F;
            this.txtDepreciacionEjercicioActual.Name = "txtDepreciacionEjercicioActual";
            this.txtDepreciacionEjercicioActual.OutputFormat = resources.GetString("txtDepreciacionEjercicioActual.OutputFormat");
            this.txtDepreciacionEjercicioActual.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtDepreciacionEjercicioActual.Text = null;
            this.txtDepreciacionEjercicioActual.Top = 0.16F;
            this.txtDepreciacionEjercicioActual.Width = 0.906F;
            // 
            // txtPorDepreciar
            // 
            this.txtPorDepreciar.DataField = "PorDepreciar";
            this.txtPorDepreciar.Height = 0.14F;
            this.txtPorDepreciar.Left = 7.401F;
            this.txtPorDepreciar.Name = "txtPorDepreciar";
            this.txtPorDepreciar.OutputFormat = resources.GetString("txtPorDepreciar.OutputFormat");
            this.txtPorDepreciar.Style = "font-size: 7.5pt; font-weight: normal; text-align: right";
            this.txtPorDepreciar.Text = null;
            this.txtPorDepreciar.Top = 0.32F;
            this.txtPorDepreciar.Width = 0.906F;
            // 
            // txtMesesMedio
            // 
            this.txtMesesMedio.DataField = "MesesMedio";
            this.txtMesesMedio.Height = 0.14F;
            this.txtMesesMedio.Left = 5.258001F;
            this.txtMesesMedio.Name = "txtMesesMedio";
            this.txtMesesMedio.OutputFormat = resources.GetString("txtMesesMedio.OutputFormat");
            this.txtMesesMedio.Style = "font-size: 7.5pt; font-weight: normal; text-align: center";
            this.txtMesesMedio.Text = null;
            this.txtMesesMedio.Top = 0.32F;
            this.txtMesesMedio.Width = 0.4269996F;
            // 
            // txtFechaAdquisicion
            // 
            this.txtFechaAdquisicion.DataField = "FechaAdquisicion";
            this.txtFechaAdquisicion.Height = 0.14F;
            this.txtFechaAdquisicion.Left = 2.803F;
            this.txtFechaAdquisicion.Name = "txtFechaAdquisicion";
            this.txtFechaAdquisicion.Style = "font-size: 7.5pt; font-weight: normal; text-align: center";
            this.txtFechaAdquisicion.Text = null;
            this.txtFechaAdquisicion.Top = 0F;
            this.txtFechaAdquisicion.Width = 0.6039999F;
            // 
            // txtFechaBaja
            // 
            this.txtFechaBaja.DataField = "FechaBaja";
            this.txtFechaBaja.Height = 0.14F;
            this.txtFechaBaja.Left = 2.803F;
            this.txtFechaBaja.Name = "txtFechaBaja";
            this.txtFechaBaja.Style = "font-size: 7.5pt; font-weight: normal; text-align: center";
            this.txtFechaBaja.Text = null;
            this.txtFechaBaja.Top = 0.16F;
            this.txtFechaBaja.Width = 0.6039999F;
            // 
            // txtActivoFijoNivel
            // 
            this.txtActivoFijoNivel.DataField = "ActivoFijoNivel";
            this.txtActivoFijoNivel.Height = 0.14F;
            this.txtActivoFijoNivel.Left = 0F;
            this.txtActivoFijoNivel.Name = "txtActivoFijoNivel";
            this.txtActivoFijoNivel.Style = "font-size: 8pt; font-weight: normal";
            this.txtActivoFijoNivel.Text = null;
            this.txtActivoFijoNivel.Top = 1.720999F;
            this.txtActivoFijoNivel.Visible = false;
            this.txtActivoFijoNivel.Width = 1.927F;
            // 
            // txtBaja1
            // 
            this.txtBaja1.CanGrow = false;
            this.txtBaja1.CanShrink = true;
            this.txtBaja1.Height = 0.16F;
            this.txtBaja1.Left = 1.093F;
            this.txtBaja1.Name = "txtBaja1";
            this.txtBaja1.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtBaja1.Text = "Valor Total Bajas:";
            this.txtBaja1.Top = 0.62F;
            this.txtBaja1.Width = 1.677F;
            // 
            // txtBaja5
            // 
            this.txtBaja5.CanGrow = false;
            this.txtBaja5.CanShrink = true;
            this.txtBaja5.Height = 0.16F;
            this.txtBaja5.Left = 1.093F;
            this.txtBaja5.Name = "txtBaja5";
            this.txtBaja5.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtBaja5.Text = "Dep. Acum. Bajas:";
            this.txtBaja5.Top = 0.8000002F;
            this.txtBaja5.Width = 1.677F;
            // 
            // txtBaja2
            // 
            this.txtBaja2.CanGrow = false;
            this.txtBaja2.CanShrink = true;
            this.txtBaja2.DataField = "ValorTotalBaja";
            this.txtBaja2.Height = 0.16F;
            this.txtBaja2.Left = 2.823F;
            this.txtBaja2.Name = "txtBaja2";
            this.txtBaja2.OutputFormat = resources.GetString("txtBaja2.OutputFormat");
            this.txtBaja2.Style = "font-size: 7.5pt; text-align: right";
            this.txtBaja2.Text = null;
            this.txtBaja2.Top = 0.62F;
            this.txtBaja2.Width = 1.156F;
            // 
            // txtBaja6
            // 
            this.txtBaja6.CanGrow = false;
            this.txtBaja6.CanShrink = true;
            this.txtBaja6.DataField = "DepreciacionAcumuladaBaja";
            this.txtBaja6.Height = 0.16F;
            this.txtBaja6.Left = 2.823F;
            this.txtBaja6.Name = "txtBaja6";
            this.txtBaja6.OutputFormat = resources.GetString("txtBaja6.OutputFormat");
            this.txtBaja6.Style = "font-size: 7.5pt; text-align: right";
            this.txtBaja6.Text = null;
            this.txtBaja6.Top = 0.8F;
            this.txtBaja6.Width = 1.156F;
            // 
            // txtBaja4
            // 
            this.txtBaja4.CanGrow = false;
            this.txtBaja4.CanShrink = true;
            this.txtBaja4.DataField = "ValorTotalVigente";
            this.txtBaja4.Height = 0.16F;
            this.txtBaja4.Left = 5.278F;
            this.txtBaja4.Name = "txtBaja4";
            this.txtBaja4.OutputFormat = resources.GetString("txtBaja4.OutputFormat");
            this.txtBaja4.Style = "font-size: 7.5pt; text-align: right";
            this.txtBaja4.Text = null;
            this.txtBaja4.Top = 0.62F;
            this.txtBaja4.Width = 1.25F;
            // 
            // txtBaja8
            // 
            this.txtBaja8.CanGrow = false;
            this.txtBaja8.CanShrink = true;
            this.txtBaja8.DataField = "DepreciacionAcumuladaVigente";
            this.txtBaja8.Height = 0.16F;
            this.txtBaja8.Left = 5.278F;
            this.txtBaja8.Name = "txtBaja8";
            this.txtBaja8.OutputFormat = resources.GetString("txtBaja8.OutputFormat");
            this.txtBaja8.Style = "font-size: 7.5pt; text-align: right";
            this.txtBaja8.Text = null;
            this.txtBaja8.Top = 0.8F;
            this.txtBaja8.Width = 1.25F;
            // 
            // txtBaja3
            // 
            this.txtBaja3.CanGrow = false;
            this.txtBaja3.CanShrink = true;
            this.txtBaja3.Height = 0.16F;
            this.txtBaja3.Left = 4.197F;
            this.txtBaja3.Name = "txtBaja3";
            this.txtBaja3.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtBaja3.Text = "Vigentes:";
            this.txtBaja3.Top = 0.62F;
            this.txtBaja3.Width = 1.041F;
            // 
            // txtBaja7
            // 
            this.txtBaja7.CanGrow = false;
            this.txtBaja7.CanShrink = true;
            this.txtBaja7.Height = 0.16F;
            this.txtBaja7.Left = 4.197F;
            this.txtBaja7.Name = "txtBaja7";
            this.txtBaja7.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtBaja7.Text = "Vigentes:";
            this.txtBaja7.Top = 0.8F;
            this.txtBaja7.Width = 1.041F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 1.12F;
            this.line2.Width = 8.307F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.307F;
            this.line2.Y1 = 1.12F;
            this.line2.Y2 = 1.12F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.62F;
            this.line1.Width = 8.306999F;
            this.line1.X1 = 0F;
            this.line1.X2 = 8.306999F;
            this.line1.Y1 = 0.62F;
            this.line1.Y2 = 0.62F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.textBox16,
            this.txtT1,
            this.txtT2,
            this.textBox22,
            this.textBox5,
            this.textBox6});
            this.ghTitulos.Height = 0.5625002F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
            this.textBox1.Text = "Cuenta de Activo";
            this.textBox1.Top = 0.04F;
            this.textBox1.Width = 2.77F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.02F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
            this.textBox2.Text = "D e s c r i p c i o n";
            this.textBox2.Top = 0.2F;
            this.textBox2.Width = 2.77F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.447F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox3.Text = "Póliza";
            this.textBox3.Top = 0.04F;
            this.textBox3.Width = 0.9680002F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 3.447F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox4.Text = "Póliza";
            this.textBox4.Top = 0.2F;
            this.textBox4.Width = 0.9680004F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 4.435F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox9.Text = "Valor Deduc";
            this.textBox9.Top = 0.04F;
            this.textBox9.Width = 0.823F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 4.435F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox10.Text = "Val.No Ded.";
            this.textBox10.Top = 0.2F;
            this.textBox10.Width = 0.8230007F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 4.435F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox11.Text = "Valor Total";
            this.textBox11.Top = 0.3600001F;
            this.textBox11.Width = 0.8230007F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 5.278F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox12.Text = "%Depr.";
            this.textBox12.Top = 0.04F;
            this.textBox12.Width = 0.4269996F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 5.278F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox13.Text = "Meses";
            this.textBox13.Top = 0.2F;
            this.textBox13.Width = 0.4269996F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 5.725F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox14.Text = "Depr.Contab";
            this.textBox14.Top = 0.2F;
            this.textBox14.Width = 0.8230007F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 5.725F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox15.Text = "Depr.Actlz.";
            this.textBox15.Top = 0.3600002F;
            this.textBox15.Width = 0.8230007F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 6.568F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox17.Text = "INPC Medio";
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 0.8230007F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 6.568F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox18.Text = "INPC Adquis";
            this.textBox18.Top = 0.2F;
            this.textBox18.Width = 0.8230007F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 6.568F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox19.Text = "Factor Actz";
            this.textBox19.Top = 0.3600001F;
            this.textBox19.Width = 0.8230007F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 7.421F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox16.Text = "Acum.EjercANT";
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 0.9059997F;
            // 
            // txtT1
            // 
            this.txtT1.Height = 0.14F;
            this.txtT1.Left = 7.421F;
            this.txtT1.Name = "txtT1";
            this.txtT1.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtT1.Text = "Acum.EjercACT";
            this.txtT1.Top = 0.2F;
            this.txtT1.Width = 0.9059997F;
            // 
            // txtT2
            // 
            this.txtT2.Height = 0.14F;
            this.txtT2.Left = 7.421F;
            this.txtT2.Name = "txtT2";
            this.txtT2.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtT2.Text = "Por Depreciar";
            this.txtT2.Top = 0.3600001F;
            this.txtT2.Width = 0.906F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 5.278F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox22.Text = "Medio";
            this.textBox22.Top = 0.3600001F;
            this.textBox22.Width = 0.4269996F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 2.823F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox5.Text = "Aquisición";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 0.6039999F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 2.823F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox6.Text = "B a j a";
            this.textBox6.Top = 0.2F;
            this.textBox6.Width = 0.6039999F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            this.gfTitulos.Format += new System.EventHandler(this.gfTitulos_Format);
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox41,
            this.txtEmpresaNombre});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.2F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // textBox41
            // 
            this.textBox41.DataField = "EmpresaClave";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 0F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-size: 8pt; font-weight: bold";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.2820001F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.302F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-size: 8pt; font-weight: bold";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 7.162F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Height = 0F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox45,
            this.txtTotalRegistros,
            this.textBox46,
            this.txtTotalValorTotal,
            this.txtTotalDepreciacionMeses,
            this.txtTotalDepreciacionMesesActualizada,
            this.txtTotalDepreciacionEjercicioAnterior,
            this.txtTotalDepreciacionEjercicioActual,
            this.txtTotalPorDepreciar,
            this.txtTotalDif,
            this.textBox47,
            this.textBox48,
            this.txtRF1,
            this.txtRF5,
            this.txtRF2,
            this.txtRF6,
            this.txtRF4,
            this.txtRF8,
            this.txtRF3,
            this.txtRF7});
            this.reportFooter1.Height = 1.160417F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 0F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox45.Text = "Total General:";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 2.77F;
            // 
            // txtTotalRegistros
            // 
            this.txtTotalRegistros.Height = 0.14F;
            this.txtTotalRegistros.Left = 3.957F;
            this.txtTotalRegistros.Name = "txtTotalRegistros";
            this.txtTotalRegistros.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalRegistros.Text = "999";
            this.txtTotalRegistros.Top = 0F;
            this.txtTotalRegistros.Width = 0.4379996F;
            // 
            // textBox46
            // 
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 2.823F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox46.Text = "Registros:";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 1.104F;
            // 
            // txtTotalValorTotal
            // 
            this.txtTotalValorTotal.Height = 0.14F;
            this.txtTotalValorTotal.Left = 4.435F;
            this.txtTotalValorTotal.Name = "txtTotalValorTotal";
            this.txtTotalValorTotal.OutputFormat = resources.GetString("txtTotalValorTotal.OutputFormat");
            this.txtTotalValorTotal.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalValorTotal.Text = null;
            this.txtTotalValorTotal.Top = 0F;
            this.txtTotalValorTotal.Width = 0.8230007F;
            // 
            // txtTotalDepreciacionMeses
            // 
            this.txtTotalDepreciacionMeses.Height = 0.14F;
            this.txtTotalDepreciacionMeses.Left = 5.705F;
            this.txtTotalDepreciacionMeses.Name = "txtTotalDepreciacionMeses";
            this.txtTotalDepreciacionMeses.OutputFormat = resources.GetString("txtTotalDepreciacionMeses.OutputFormat");
            this.txtTotalDepreciacionMeses.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalDepreciacionMeses.Text = null;
            this.txtTotalDepreciacionMeses.Top = 0.16F;
            this.txtTotalDepreciacionMeses.Width = 0.8230007F;
            // 
            // txtTotalDepreciacionMesesActualizada
            // 
            this.txtTotalDepreciacionMesesActualizada.Height = 0.14F;
            this.txtTotalDepreciacionMesesActualizada.Left = 5.705F;
            this.txtTotalDepreciacionMesesActualizada.Name = "txtTotalDepreciacionMesesActualizada";
            this.txtTotalDepreciacionMesesActualizada.OutputFormat = resources.GetString("txtTotalDepreciacionMesesActualizada.OutputFormat");
            this.txtTotalDepreciacionMesesActualizada.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalDepreciacionMesesActualizada.Text = null;
            this.txtTotalDepreciacionMesesActualizada.Top = 0.32F;
            this.txtTotalDepreciacionMesesActualizada.Width = 0.8230007F;
            // 
            // txtTotalDepreciacionEjercicioAnterior
            // 
            this.txtTotalDepreciacionEjercicioAnterior.Height = 0.14F;
            this.txtTotalDepreciacionEjercicioAnterior.Left = 7.421F;
            this.txtTotalDepreciacionEjercicioAnterior.Name = "txtTotalDepreciacionEjercicioAnterior";
            this.txtTotalDepreciacionEjercicioAnterior.OutputFormat = resources.GetString("txtTotalDepreciacionEjercicioAnterior.OutputFormat");
            this.txtTotalDepreciacionEjercicioAnterior.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalDepreciacionEjercicioAnterior.Text = null;
            this.txtTotalDepreciacionEjercicioAnterior.Top = 0F;
            this.txtTotalDepreciacionEjercicioAnterior.Width = 0.8859994F;
            // 
            // txtTotalDepreciacionEjercicioActual
            // 
            this.txtTotalDepreciacionEjercicioActual.Height = 0.14F;
            this.txtTotalDepreciacionEjercicioActual.Left = 7.421F;
            this.txtTotalDepreciacionEjercicioActual.Name = "txtTotalDepreciacionEjercicioActual";
            this.txtTotalDepreciacionEjercicioActual.OutputFormat = resources.GetString("txtTotalDepreciacionEjercicioActual.OutputFormat");
            this.txtTotalDepreciacionEjercicioActual.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalDepreciacionEjercicioActual.Text = null;
            this.txtTotalDepreciacionEjercicioActual.Top = 0.16F;
            this.txtTotalDepreciacionEjercicioActual.Width = 0.8859993F;
            // 
            // txtTotalPorDepreciar
            // 
            this.txtTotalPorDepreciar.Height = 0.14F;
            this.txtTotalPorDepreciar.Left = 7.421F;
            this.txtTotalPorDepreciar.Name = "txtTotalPorDepreciar";
            this.txtTotalPorDepreciar.OutputFormat = resources.GetString("txtTotalPorDepreciar.OutputFormat");
            this.txtTotalPorDepreciar.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalPorDepreciar.Text = null;
            this.txtTotalPorDepreciar.Top = 0.32F;
            this.txtTotalPorDepreciar.Width = 0.8859993F;
            // 
            // txtTotalDif
            // 
            this.txtTotalDif.Height = 0.14F;
            this.txtTotalDif.Left = 5.705F;
            this.txtTotalDif.Name = "txtTotalDif";
            this.txtTotalDif.OutputFormat = resources.GetString("txtTotalDif.OutputFormat");
            this.txtTotalDif.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtTotalDif.Text = null;
            this.txtTotalDif.Top = 0.48F;
            this.txtTotalDif.Width = 0.8230001F;
            // 
            // textBox47
            // 
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 0F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox47.Text = "Diferencia Depreciación Actualizada - Contable:";
            this.textBox47.Top = 0.48F;
            this.textBox47.Width = 5.685F;
            // 
            // textBox48
            // 
            this.textBox48.CanGrow = false;
            this.textBox48.CanShrink = true;
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 8.217F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox48.Text = "r";
            this.textBox48.Top = 0.48F;
            this.textBox48.Width = 0.09F;
            // 
            // txtRF1
            // 
            this.txtRF1.CanGrow = false;
            this.txtRF1.CanShrink = true;
            this.txtRF1.Height = 0.16F;
            this.txtRF1.Left = 1.093001F;
            this.txtRF1.Name = "txtRF1";
            this.txtRF1.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtRF1.Text = "Valor Total Bajas:";
            this.txtRF1.Top = 0.791F;
            this.txtRF1.Width = 1.677F;
            // 
            // txtRF5
            // 
            this.txtRF5.CanGrow = false;
            this.txtRF5.CanShrink = true;
            this.txtRF5.Height = 0.16F;
            this.txtRF5.Left = 1.093001F;
            this.txtRF5.Name = "txtRF5";
            this.txtRF5.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtRF5.Text = "Dep. Acum. Bajas:";
            this.txtRF5.Top = 0.971F;
            this.txtRF5.Width = 1.677F;
            // 
            // txtRF2
            // 
            this.txtRF2.CanGrow = false;
            this.txtRF2.CanShrink = true;
            this.txtRF2.DataField = "ValorTotalBaja";
            this.txtRF2.Height = 0.16F;
            this.txtRF2.Left = 2.823001F;
            this.txtRF2.Name = "txtRF2";
            this.txtRF2.OutputFormat = resources.GetString("txtRF2.OutputFormat");
            this.txtRF2.Style = "font-size: 7.5pt; text-align: right";
            this.txtRF2.Text = null;
            this.txtRF2.Top = 0.791F;
            this.txtRF2.Width = 1.156F;
            // 
            // txtRF6
            // 
            this.txtRF6.CanGrow = false;
            this.txtRF6.CanShrink = true;
            this.txtRF6.DataField = "DepreciacionAcumuladaBaja";
            this.txtRF6.Height = 0.16F;
            this.txtRF6.Left = 2.823001F;
            this.txtRF6.Name = "txtRF6";
            this.txtRF6.OutputFormat = resources.GetString("txtRF6.OutputFormat");
            this.txtRF6.Style = "font-size: 7.5pt; text-align: right";
            this.txtRF6.Text = null;
            this.txtRF6.Top = 0.971F;
            this.txtRF6.Width = 1.156F;
            // 
            // txtRF4
            // 
            this.txtRF4.CanGrow = false;
            this.txtRF4.CanShrink = true;
            this.txtRF4.DataField = "ValorTotalVigente";
            this.txtRF4.Height = 0.16F;
            this.txtRF4.Left = 5.278F;
            this.txtRF4.Name = "txtRF4";
            this.txtRF4.OutputFormat = resources.GetString("txtRF4.OutputFormat");
            this.txtRF4.Style = "font-size: 7.5pt; text-align: right";
            this.txtRF4.Text = null;
            this.txtRF4.Top = 0.791F;
            this.txtRF4.Width = 1.25F;
            // 
            // txtRF8
            // 
            this.txtRF8.CanGrow = false;
            this.txtRF8.CanShrink = true;
            this.txtRF8.DataField = "DepreciacionAcumuladaVigente";
            this.txtRF8.Height = 0.16F;
            this.txtRF8.Left = 5.278F;
            this.txtRF8.Name = "txtRF8";
            this.txtRF8.OutputFormat = resources.GetString("txtRF8.OutputFormat");
            this.txtRF8.Style = "font-size: 7.5pt; text-align: right";
            this.txtRF8.Text = null;
            this.txtRF8.Top = 0.971F;
            this.txtRF8.Width = 1.25F;
            // 
            // txtRF3
            // 
            this.txtRF3.CanGrow = false;
            this.txtRF3.CanShrink = true;
            this.txtRF3.Height = 0.16F;
            this.txtRF3.Left = 4.197001F;
            this.txtRF3.Name = "txtRF3";
            this.txtRF3.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtRF3.Text = "Vigentes:";
            this.txtRF3.Top = 0.791F;
            this.txtRF3.Width = 1.041F;
            // 
            // txtRF7
            // 
            this.txtRF7.CanGrow = false;
            this.txtRF7.CanShrink = true;
            this.txtRF7.Height = 0.16F;
            this.txtRF7.Left = 4.197001F;
            this.txtRF7.Name = "txtRF7";
            this.txtRF7.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtRF7.Text = "Vigentes:";
            this.txtRF7.Top = 0.971F;
            this.txtRF7.Width = 1.041F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox43,
            this.textBox44});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.2F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox42
            // 
            this.textBox42.DataField = "SucursalNombre";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.6040001F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-size: 8pt; font-weight: bold";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 6.88F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "EmpresaClave";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-size: 8pt; font-weight: bold";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.2820001F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "SucursalClave";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 0.302F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-size: 8pt; font-weight: bold";
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.2820001F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Height = 0F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreEmpresa,
            this.lblFecha,
            this.label2,
            this.txtN,
            this.txtM,
            this.label1,
            this.txtNombreReporte});
            this.groupHeader1.Height = 0.34F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.CanShrink = true;
            this.txtNombreEmpresa.Height = 0.16F;
            this.txtNombreEmpresa.Left = 0F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = "Nombre de la Empresa";
            this.txtNombreEmpresa.Top = 0.01F;
            this.txtNombreEmpresa.Width = 8.327001F;
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.16F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30:00 p.m.";
            this.lblFecha.Top = 0.009999993F;
            this.lblFecha.Width = 1.4F;
            // 
            // label2
            // 
            this.label2.Height = 0.17F;
            this.label2.HyperLink = null;
            this.label2.Left = 6.954003F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0F;
            this.label2.Width = 0.335F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.17F;
            this.txtN.Left = 7.299004F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0F;
            this.txtN.Width = 0.32F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.17F;
            this.txtM.Left = 7.922F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0F;
            this.txtM.Width = 0.405F;
            // 
            // label1
            // 
            this.label1.Height = 0.17F;
            this.label1.HyperLink = null;
            this.label1.Left = 7.641001F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0F;
            this.label1.Width = 0.207F;
            // 
            // txtNombreReporte
            // 
            this.txtNombreReporte.Height = 0.15F;
            this.txtNombreReporte.Left = 0F;
            this.txtNombreReporte.Name = "txtNombreReporte";
            this.txtNombreReporte.Style = "font-size: 8pt; font-weight: bold; text-align: center";
            this.txtNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.txtNombreReporte.Top = 0.19F;
            this.txtNombreReporte.Width = 8.327001F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // rptCedulaDepreciacionAnual
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.5F;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.814F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtActivoFijoLineaImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivoFijoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaAdquisicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaBaja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteDeducible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionAnual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionMeses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionMesesActualizada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINPCMedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINPCAdquisicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionEjercicioAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepreciacionEjercicioActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDepreciar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesesMedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAdquisicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaBaja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivoFijoNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaja7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalValorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionMeses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionMesesActualizada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionEjercicioAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDepreciacionEjercicioActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPorDepreciar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRF7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
