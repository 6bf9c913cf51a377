/*
 * Lays out a yearly account statement that is grouped by account and by client, with a header
 * block and a client footer that hosts two subreports. The constructor reads a '|'-separated
 * parameter string, and when field 6 is "2" the header binds to Proveedor members instead of
 * Cliente ones. FetchData copies the monthly totals and auxiliary entries of the first
 * EstadodeCuenta in the data source into shared fields. The client footer's Format handler later
 * passes those lists to subRptImportesMensuales and to either subRptAuxiliaresCXP or
 * subRptAuxiliares. The account and general total footers are built but set invisible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Web;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptEstadodeCuentaAnualizado.
	/// </summary>
	public partial class rptEstadodeCuentaAnualizado : DataDynamics.ActiveReports.ActiveReport
	{
        private string _extraParams = String.Empty;
        /// <summary>
        /// Catalogue selector; "2" switches labels, bindings and the auxiliary subreport to the
        /// supplier variant. It stays "" when the parameterless constructor is used.
        /// </summary>
        string TipoCat = "";       
        private string _tipo;

        /// <summary>
        /// Both lists are replaced in FetchData and read in groupFooterCliente_Format, so FetchData
        /// must fire before the footer formats.
        /// </summary>
        IList<SuperADMINISTRADOR.Core.AcumuladoMensualCXC> listAcumMensual = new List<SuperADMINISTRADOR.Core.AcumuladoMensualCXC>();
        IList<SuperADMINISTRADOR.Core.Auxiliar> ListaAuxiliar = new List<SuperADMINISTRADOR.Core.Auxiliar>();

        public rptEstadodeCuentaAnualizado()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
		}

        public rptEstadodeCuentaAnualizado(string extraParams,int tipo)
        {
            _extraParams = extraParams;
            // The string needs at least seven fields or Parametros[6] throws; for example
            // "a|b|c|d|e|f|2" gives _tipo "b" and TipoCat "2".
            string[] Parametros = _extraParams.Split( Convert.ToChar("|") );

            _tipo = Parametros[1];
            TipoCat = Parametros[6];


            // Must run before the DataField reassignments below, because it creates textBox9 and
            // textBox2.
            InitializeComponent();
         
            if (TipoCat == "2")
            {
                textBox9.DataField = "Proveedor.Direccion.DireccionFormatoReporteSilver";
                textBox2.DataField = "Proveedor.Direccion.Telefono";
            }
            
            
        }

        #region ActiveReports Designer generated code





		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
              

			}
			base.Dispose( disposing );
		}
		#region ActiveReports Designer generated code
		private DataDynamics.ActiveReports.PageHeader pageHeader = null;
		private DataDynamics.ActiveReports.Detail detalle = null;
		private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas = null;
		private DataDynamics.ActiveReports.GroupHeader groupCuenta = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta = null;

		private DataDynamics.ActiveReports.GroupHeader groupCliente = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCliente = null;
        private DataDynamics.ActiveReports.TextBox txtCta;
        private DataDynamics.ActiveReports.TextBox txtNombreCliente;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCuenta;
        private DataDynamics.ActiveReports.TextBox txtCargosCuenta;
        private DataDynamics.ActiveReports.TextBox txtAbonosCuenta;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCuenta;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorGeneral;
        private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
        private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualGeneral;
        
        private DataDynamics.ActiveReports.TextBox txtClaveCliente;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.SubReport subRptAuxiliares;
        private DataDynamics.ActiveReports.SubReport subRptMensuales;
		private DataDynamics.ActiveReports.TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox59;
        private TextBox textBox61;
        private TextBox textBox60;
        
		
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEstadodeCuentaAnualizado));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detalle = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
			this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
			this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.txtCta = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.subRptMensuales = new DataDynamics.ActiveReports.SubReport();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.subRptAuxiliares = new DataDynamics.ActiveReports.SubReport();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detalle
            // 
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0F;
            this.detalle.Height = 0F;
            this.detalle.Name = "detalle";
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.01791665F;
            this.pageFooter.Name = "pageFooter";
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.16F;
            this.textBox18.Left = 0.197F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox18.Text = "Formulado por ";
            this.textBox18.Top = 1.207F;
            this.textBox18.Width = 1.02F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.16F;
            this.textBox23.Left = 2.124F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox23.Text = "Revisado por";
            this.textBox23.Top = 1.207F;
            this.textBox23.Width = 1.02F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.16F;
            this.textBox24.Left = 4.125F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox24.Text = "Autorizado por";
            this.textBox24.Top = 1.207F;
            this.textBox24.Width = 1.02F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.16F;
            this.textBox25.Left = 1.490116E-08F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox25.Text = "___________________";
            this.textBox25.Top = 1.047F;
            this.textBox25.Width = 1.437F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.16F;
            this.textBox26.Left = 1.917F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "___________________";
            this.textBox26.Top = 1.047F;
            this.textBox26.Width = 1.437F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.16F;
            this.textBox27.Left = 3.92F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox27.Text = "___________________";
            this.textBox27.Top = 1.047F;
            this.textBox27.Width = 1.437F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Height = 0F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta:";
            this.textBox14.Top = 0.11F;
            this.textBox14.Width = 0.64F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox15.Text = "Cliente:";
            this.textBox15.Top = 0.27F;
            this.textBox15.Width = 0.64F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanGrow = false;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27});
            this.groupFooterEtiquetas.Height = 1.416583F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Visible = false;
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.177F;
            this.lblTotalGeneral.Left = 0.89F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General ";
            this.lblTotalGeneral.Top = 0F;
            this.lblTotalGeneral.Width = 3.336F;
            // 
            // txtSaldoAnteriorGeneral
            // 
            this.txtSaldoAnteriorGeneral.CanShrink = true;
            this.txtSaldoAnteriorGeneral.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorGeneral.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorGeneral.Height = 0.177F;
            this.txtSaldoAnteriorGeneral.Left = 4.246F;
            this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
            this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
            this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtSaldoAnteriorGeneral.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoAnteriorGeneral.Text = null;
            this.txtSaldoAnteriorGeneral.Top = 0F;
            this.txtSaldoAnteriorGeneral.Width = 1.02F;
            // 
            // txtCargosGeneral
            // 
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteCargo";
            this.txtCargosGeneral.Height = 0.177F;
            this.txtCargosGeneral.Left = 5.296F;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0F;
            this.txtCargosGeneral.Width = 1.02F;
            // 
            // txtAbonosGeneral
            // 
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteAbono";
            this.txtAbonosGeneral.Height = 0.177F;
            this.txtAbonosGeneral.Left = 6.336F;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0F;
            this.txtAbonosGeneral.Width = 1.02F;
            // 
            // txtSaldoActualGeneral
            // 
            this.txtSaldoActualGeneral.CanShrink = true;
            this.txtSaldoActualGeneral.Height = 0.177F;
            this.txtSaldoActualGeneral.Left = 7.376F;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtSaldoActualGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0F;
            this.txtSaldoActualGeneral.Width = 0.9200006F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta});
            this.groupFooterCuenta.Height = 0.135F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.177F;
            this.textBox12.Left = 0.89F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 3.336F;
            // 
            // txtSaldoAnteriorCuenta
            // 
            this.txtSaldoAnteriorCuenta.CanShrink = true;
            this.txtSaldoAnteriorCuenta.Height = 0.177F;
            this.txtSaldoAnteriorCuenta.Left = 4.246F;
            this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
            this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
            this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtSaldoAnteriorCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorCuenta.Text = null;
            this.txtSaldoAnteriorCuenta.Top = 0F;
            this.txtSaldoAnteriorCuenta.Width = 1.02F;
            // 
            // txtCargosCuenta
            // 
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteCargo";
            this.txtCargosCuenta.Height = 0.177F;
            this.txtCargosCuenta.Left = 5.296F;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0F;
            this.txtCargosCuenta.Width = 1.02F;
            // 
            // txtAbonosCuenta
            // 
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteAbono";
            this.txtAbonosCuenta.Height = 0.177F;
            this.txtAbonosCuenta.Left = 6.336F;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0F;
            this.txtAbonosCuenta.Width = 1.02F;
            // 
            // txtSaldoActualCuenta
            // 
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.Height = 0.177F;
            this.txtSaldoActualCuenta.Left = 7.376F;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0F;
            this.txtSaldoActualCuenta.Width = 0.9200006F;
            // 
            // groupCliente
            // 
            this.groupCliente.CanGrow = false;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.txtNombreCliente,
            this.txtClaveCliente,
            this.textBox9,
            this.textBox15,
            this.textBox14,
            this.textBox16,
            this.textBox2,
            this.textBox59,
            this.textBox61,
            this.textBox60});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 1.09325F;
            this.groupCliente.Name = "groupCliente";
            // 
            // txtCta
            // 
            this.txtCta.DataField = "CuentaClave";
            this.txtCta.Height = 0.14F;
            this.txtCta.Left = 0.66F;
            this.txtCta.Name = "txtCta";
            this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
            this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtCta.Text = null;
            this.txtCta.Top = 0.11F;
            this.txtCta.Width = 0.5960001F;
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.CanGrow = false;
            this.txtNombreCliente.DataField = "Cliente.Nombre";
            this.txtNombreCliente.Height = 0.14F;
            this.txtNombreCliente.Left = 1.266F;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreCliente.Text = null;
            this.txtNombreCliente.Top = 0.27F;
            this.txtNombreCliente.Width = 5.467F;
            // 
            // txtClaveCliente
            // 
            this.txtClaveCliente.DataField = "Cliente.Clave";
            this.txtClaveCliente.Height = 0.14F;
            this.txtClaveCliente.Left = 0.66F;
            this.txtClaveCliente.Name = "txtClaveCliente";
            this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
            this.txtClaveCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtClaveCliente.Text = null;
            this.txtClaveCliente.Top = 0.27F;
            this.txtClaveCliente.Width = 0.5960001F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.DataField = "Cliente.Direccion.DireccionFormatoReporteSilver";
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 1.266F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.42F;
            this.textBox9.Width = 7.154F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = "CuentaNombre";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 1.266F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.11F;
            this.textBox16.Width = 5.467F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "Cliente.Direccion.Telefono";
            this.textBox2.Height = 0.16F;
            this.textBox2.Left = 1.266F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.572F;
            this.textBox2.Width = 7.154F;
            // 
            // subRptMensuales
            // 
            this.subRptMensuales.CloseBorder = false;
            this.subRptMensuales.Height = 0.5F;
            this.subRptMensuales.Left = 0F;
            this.subRptMensuales.Name = "subRptMensuales";
            this.subRptMensuales.Report = null;
            this.subRptMensuales.ReportName = "Reporte Totales Periodo";
            this.subRptMensuales.Top = 0F;
            this.subRptMensuales.Width = 8.42F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptAuxiliares,
            this.subRptMensuales,
            this.textBox1});
            this.groupFooterCliente.Height = 1.208333F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // subRptAuxiliares
            // 
            this.subRptAuxiliares.CloseBorder = false;
            this.subRptAuxiliares.Height = 0.5F;
            this.subRptAuxiliares.Left = 0F;
            this.subRptAuxiliares.Name = "subRptAuxiliares";
            this.subRptAuxiliares.Report = null;
            this.subRptAuxiliares.ReportName = "Reporte Totales Periodo";
            this.subRptAuxiliares.Top = 0.673F;
            this.subRptAuxiliares.Width = 8.42F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox1.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -  M o v i m i e n t o s  d e l  E j e r c i c i o  - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            this.textBox1.Top = 0.522F;
            this.textBox1.Width = 8.42F;
            // 
            // textBox59
            // 
            this.textBox59.CanGrow = false;
            this.textBox59.DataField = "= Consignado == null ? \"\" : Consignado.Nombre";
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 1.374F;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox59.Text = null;
            this.textBox59.Top = 0.7920001F;
            this.textBox59.Width = 7.046F;
            // 
            // textBox61
            // 
            this.textBox61.DataField = "= Consignado == null ? \"\" : Consignado.Clave";
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 0.732F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox61.Text = null;
            this.textBox61.Top = 0.7920001F;
            this.textBox61.Width = 0.626F;
            // 
            // textBox60
            // 
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 0F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox60.Text = "Consignado:";
            this.textBox60.Top = 0.7920001F;
            this.textBox60.Width = 0.708F;
            // 
            // rptEstadodeCuentaAnualizado
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.535417F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detalle);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptEstadodeCuenta_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptEstadodeCuentaAnualizado_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

        #endregion

        private void rptEstadodeCuenta_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // Each fetched record overwrites both lists with those of element [0], so only the
            // first statement's lists reach the subreports. DataSource must be an IList whose
            // first item is an EstadodeCuenta, or the cast throws.
            this.ListaAuxiliar = ((SuperADMINISTRADOR.Core.EstadodeCuenta)((IList)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[0]).Auxiliar;
            this.listAcumMensual = ((SuperADMINISTRADOR.Core.EstadodeCuenta)((IList)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[0]).Mensuales;
        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (this.DataSource!= null)
            {
                // A new monthly subreport is built on every client footer, bound to the list last
                // set by FetchData.
                subRptImportesMensuales reporte = new subRptImportesMensuales();
                reporte.DataSource = this.listAcumMensual;
                subRptMensuales.Report = reporte; 
                if (TipoCat == "2")
                {
                    if (ListaAuxiliar.Count != 0)
                    {
                        // Mes is treated as 1-based: Mes 3 takes the opening balance from
                        // listAcumMensual[2] and passes index 2. So listAcumMensual needs at least
                        // Mes entries, and when Mes is 0 or less no supplier subreport is
                        // assigned.
                        if (ListaAuxiliar[0].Mes>0)
                        {
                            subRptAuxiliaresCXP reporte2 = new subRptAuxiliaresCXP(TipoCat, listAcumMensual[ListaAuxiliar[0].Mes - 1].SaldoAnterior.ToString(), string.Empty, false, _tipo, true, listAcumMensual, ListaAuxiliar[0].Mes - 1);
                            reporte2.DataSource = this.ListaAuxiliar;
                            this.subRptAuxiliares.Report = reporte2;

                        }
                        
                    }                

                }
                else if (ListaAuxiliar.Count != 0)
                {                    
                    subRptAuxiliares reporte2 = new subRptAuxiliares(_tipo, string.Empty, string.Empty, string.Empty, true, listAcumMensual, ListaAuxiliar[0].Mes - 1);
                    reporte2.DataSource = this.ListaAuxiliar;
                    this.subRptAuxiliares.Report = reporte2;
                }
            }
        }

        /// <summary>
        /// Runs before records are read, so the bindings switched here apply to the whole run.
        /// Address and phone were already rebound in the constructor, while groupCliente still
        /// breaks on ClienteClave.
        /// </summary>
        private void rptEstadodeCuentaAnualizado_DataInitialize(object sender, EventArgs e)
        {
            if (this.DataSource != null)
            {
                if (TipoCat == "2")
                {
                    textBox15.Text = "Proveedor:";
                    txtClaveCliente.DataField = "Proveedor.Clave";
                    txtNombreCliente.DataField = "Proveedor.Nombre";
                }            
            }
        }     

	}
}
