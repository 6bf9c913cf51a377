/*
 * Lays out an ActiveReports budget report per account. Each detail row shows twelve monthly
 * amounts in two lines of six (Importe01–06 above, Importe07–12 below) and the row Total. Rows are
 * grouped by company, branch, account Id and cost center, and the column titles repeat on every
 * page. Total is subtotaled per company and per branch, with a grand total in the report footer.
 * The constructor uses the parameters to turn the company and branch levels on or off, and their
 * Format handlers then apply visibility and page breaks.
 */
#region

using System;
using System.ComponentModel;
using System.Resources;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    ///     Summary description for rptPresupuestoContabilidadDetalle.
    /// </summary>
    public class rptPresupuestoContabilidadDetalle : ActiveReport
    {
        private Detail detail;
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private GroupHeader ghEmpresa;
        private GroupFooter gfEmpresa;
        private GroupHeader ghSucursal;
        private GroupFooter gfSucursal;
        private GroupHeader ghCuenta;
        private GroupFooter gfCuenta;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox5;
        private TextBox textBox9;
        private TextBox txtEmpresaNombre;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox40;
        private TextBox textBox4;
        private TextBox textBox11;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox28;
        private TextBox textBox6;
        private TextBox textBox23;
        private TextBox textBox29;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox textBox39;
        private TextBox textBox41;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox7;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox textBox46;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox49;
        private GroupHeader ghCentro;
        private TextBox textBox8;
        private GroupFooter gfCentro;
        private Line lnCuenta;
        private TextBox textBox10;

        /// <summary>
        /// Parameters from the caller; the Format handlers read their page-break flags on every
        /// group change.
        /// </summary>
        private rptVerificadorPresupuestosUI _parametros;
        private bool _empresaSucursal;
        private string _nombreEmpresa;

        #region Metodos

        public rptPresupuestoContabilidadDetalle(rptVerificadorPresupuestosUI parametros, string nombreEmpresa)
        {
            InitializeComponent();

            _parametros = parametros;
            // Only Orden 1 turns on the company and branch levels; any other value hides those
            // headers and footers.
            _empresaSucursal = parametros.Orden == 1;
            _nombreEmpresa = nombreEmpresa;

            ghEmpresa.Visible = _empresaSucursal;
            gfEmpresa.Visible = _empresaSucursal;
            // An empty DataField keeps a hidden level from starting new groups, so its subtotal
            // and header never break the data.
            ghEmpresa.DataField = _empresaSucursal ? "EmpresaId" : "";

            ghSucursal.Visible = _empresaSucursal;
            gfSucursal.Visible = _empresaSucursal;
            ghSucursal.DataField = _empresaSucursal ? "SucursalId" : "";

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Diseño

        /// <summary>
        /// Sections are added outer to inner and their footers in reverse, which sets the nesting.
        /// Number formats for the amount boxes are read from the class resources.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(rptPresupuestoContabilidadDetalle));
            detail = new Detail();
            textBox11 = new TextBox();
            textBox6 = new TextBox();
            textBox23 = new TextBox();
            textBox29 = new TextBox();
            textBox34 = new TextBox();
            textBox35 = new TextBox();
            textBox37 = new TextBox();
            textBox38 = new TextBox();
            textBox39 = new TextBox();
            textBox41 = new TextBox();
            textBox42 = new TextBox();
            textBox43 = new TextBox();
            textBox7 = new TextBox();
            ghTitulos = new GroupHeader();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            textBox5 = new TextBox();
            textBox28 = new TextBox();
            textBox44 = new TextBox();
            textBox45 = new TextBox();
            textBox46 = new TextBox();
            textBox47 = new TextBox();
            textBox48 = new TextBox();
            textBox49 = new TextBox();
            gfTitulos = new GroupFooter();
            reportHeader1 = new ReportHeader();
            reportFooter1 = new ReportFooter();
            textBox20 = new TextBox();
            textBox21 = new TextBox();
            ghEmpresa = new GroupHeader();
            textBox9 = new TextBox();
            txtEmpresaNombre = new TextBox();
            gfEmpresa = new GroupFooter();
            textBox18 = new TextBox();
            textBox19 = new TextBox();
            ghSucursal = new GroupHeader();
            textBox12 = new TextBox();
            textBox13 = new TextBox();
            textBox14 = new TextBox();
            gfSucursal = new GroupFooter();
            textBox16 = new TextBox();
            textBox17 = new TextBox();
            ghCuenta = new GroupHeader();
            textBox4 = new TextBox();
            textBox40 = new TextBox();
            gfCuenta = new GroupFooter();
            ghCentro = new GroupHeader();
            gfCentro = new GroupFooter();
            textBox8 = new TextBox();
            lnCuenta = new Line();
            textBox10 = new TextBox();
            ((ISupportInitialize)textBox11).BeginInit();
            ((ISupportInitialize)textBox6).BeginInit();
            ((ISupportInitialize)textBox23).BeginInit();
            ((ISupportInitialize)textBox29).BeginInit();
            ((ISupportInitialize)textBox34).BeginInit();
            ((ISupportInitialize)textBox35).BeginInit();
            ((ISupportInitialize)textBox37).BeginInit();
            ((ISupportInitialize)textBox38).BeginInit();
            ((ISupportInitialize)textBox39).BeginInit();
            ((ISupportInitialize)textBox41).BeginInit();
            ((ISupportInitialize)textBox42).BeginInit();
            ((ISupportInitialize)textBox43).BeginInit();
            ((ISupportInitialize)textBox7).BeginInit();
            ((ISupportInitialize)textBox1).BeginInit();
            ((ISupportInitialize)textBox2).BeginInit();
            ((ISupportInitialize)textBox3).BeginInit();
            ((ISupportInitialize)textBox5).BeginInit();
            ((ISupportInitialize)textBox28).BeginInit();
            ((ISupportInitialize)textBox44).BeginInit();
            ((ISupportInitialize)textBox45).BeginInit();
            ((ISupportInitialize)textBox46).BeginInit();
            ((ISupportInitialize)textBox47).BeginInit();
            ((ISupportInitialize)textBox48).BeginInit();
            ((ISupportInitialize)textBox49).BeginInit();
            ((ISupportInitialize)textBox20).BeginInit();
            ((ISupportInitialize)textBox21).BeginInit();
            ((ISupportInitialize)textBox9).BeginInit();
            ((ISupportInitialize)txtEmpresaNombre).BeginInit();
            ((ISupportInitialize)textBox18).BeginInit();
            ((ISupportInitialize)textBox19).BeginInit();
            ((ISupportInitialize)textBox12).BeginInit();
            ((ISupportInitialize)textBox13).BeginInit();
            ((ISupportInitialize)textBox14).BeginInit();
            ((ISupportInitialize)textBox16).BeginInit();
            ((ISupportInitialize)textBox17).BeginInit();
            ((ISupportInitialize)textBox4).BeginInit();
            ((ISupportInitialize)textBox40).BeginInit();
            ((ISupportInitialize)textBox8).BeginInit();
            ((ISupportInitialize)textBox10).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // detail
            // 
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new ARControl[]
            {
                textBox11,
                textBox6,
                textBox23,
                textBox29,
                textBox34,
                textBox35,
                textBox37,
                textBox38,
                textBox39,
                textBox41,
                textBox42,
                textBox43,
                textBox7
            });
            detail.Height = 0.3f;
            detail.Name = "detail";
            detail.Format += new EventHandler(detail_Format);
            // 
            // textBox11
            // 
            textBox11.DataField = "Importe01";
            textBox11.Height = 0.14f;
            textBox11.Left = 0.01999998f;
            textBox11.Name = "textBox11";
            textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            textBox11.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox11.Text = null;
            textBox11.Top = 0f;
            textBox11.Width = 1.1f;
            // 
            // textBox6
            // 
            textBox6.DataField = "Importe07";
            textBox6.Height = 0.14f;
            textBox6.Left = 0.02f;
            textBox6.Name = "textBox6";
            textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            textBox6.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox6.Text = null;
            textBox6.Top = 0.16f;
            textBox6.Width = 1.1f;
            // 
            // textBox23
            // 
            textBox23.DataField = "Importe02";
            textBox23.Height = 0.14f;
            textBox23.Left = 1.14f;
            textBox23.Name = "textBox23";
            textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            textBox23.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox23.Text = null;
            textBox23.Top = 0f;
            textBox23.Width = 1.1f;
            // 
            // textBox29
            // 
            textBox29.DataField = "Importe08";
            textBox29.Height = 0.14f;
            textBox29.Left = 1.14f;
            textBox29.Name = "textBox29";
            textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            textBox29.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox29.Text = null;
            textBox29.Top = 0.16f;
            textBox29.Width = 1.1f;
            // 
            // textBox34
            // 
            textBox34.DataField = "Importe03";
            textBox34.Height = 0.14f;
            textBox34.Left = 2.26f;
            textBox34.Name = "textBox34";
            textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            textBox34.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox34.Text = null;
            textBox34.Top = 0f;
            textBox34.Width = 1.1f;
            // 
            // textBox35
            // 
            textBox35.DataField = "Importe09";
            textBox35.Height = 0.14f;
            textBox35.Left = 2.26f;
            textBox35.Name = "textBox35";
            textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            textBox35.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox35.Text = null;
            textBox35.Top = 0.16f;
            textBox35.Width = 1.1f;
            // 
            // textBox37
            // 
            textBox37.DataField = "Importe04";
            textBox37.Height = 0.14f;
            textBox37.Left = 3.38f;
            textBox37.Name = "textBox37";
            textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            textBox37.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox37.Text = null;
            textBox37.Top = 0f;
            textBox37.Width = 1.1f;
            // 
            // textBox38
            // 
            textBox38.DataField = "Importe10";
            textBox38.Height = 0.14f;
            textBox38.Left = 3.38f;
            textBox38.Name = "textBox38";
            textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            textBox38.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox38.Text = null;
            textBox38.Top = 0.16f;
            textBox38.Width = 1.1f;
            // 
            // textBox39
            // 
            textBox39.DataField = "Importe05";
            textBox39.Height = 0.14f;
            textBox39.Left = 4.502f;
            textBox39.Name = "textBox39";
            textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            textBox39.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox39.Text = null;
            textBox39.Top = 0f;
            textBox39.Width = 1.098f;
            // 
            // textBox41
            // 
            textBox41.DataField = "Importe11";
            textBox41.Height = 0.14f;
            textBox41.Left = 4.502f;
            textBox41.Name = "textBox41";
            textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            textBox41.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox41.Text = null;
            textBox41.Top = 0.16f;
            textBox41.Width = 1.098f;
            // 
            // textBox42
            // 
            textBox42.DataField = "Importe06";
            textBox42.Height = 0.14f;
            textBox42.Left = 5.62f;
            textBox42.Name = "textBox42";
            textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            textBox42.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox42.Text = null;
            textBox42.Top = 0f;
            textBox42.Width = 1.1f;
            // 
            // textBox43
            // 
            textBox43.DataField = "Importe12";
            textBox43.Height = 0.14f;
            textBox43.Left = 5.62f;
            textBox43.Name = "textBox43";
            textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            textBox43.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox43.Text = null;
            textBox43.Top = 0.16f;
            textBox43.Width = 1.1f;
            // 
            // textBox7
            // 
            textBox7.DataField = "Total";
            textBox7.Height = 0.14f;
            textBox7.Left = 6.74f;
            textBox7.Name = "textBox7";
            textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            textBox7.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox7.Text = null;
            textBox7.Top = 0.16f;
            textBox7.Width = 1.1f;
            // 
            // ghTitulos
            // 
            ghTitulos.Controls.AddRange(new ARControl[]
            {
                textBox1,
                textBox2,
                textBox3,
                textBox5,
                textBox28,
                textBox44,
                textBox45,
                textBox46,
                textBox47,
                textBox48,
                textBox49,
                textBox10
            });
            ghTitulos.Height = 0.3625f;
            ghTitulos.Name = "ghTitulos";
            ghTitulos.RepeatStyle = RepeatStyle.OnPage;
            // 
            // textBox1
            // 
            textBox1.Height = 0.14f;
            textBox1.Left = 0.02f;
            textBox1.Name = "textBox1";
            textBox1.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            textBox1.Text = "Emp";
            textBox1.Top = 0.02f;
            textBox1.Width = 0.281f;
            // 
            // textBox2
            // 
            textBox2.Height = 0.14f;
            textBox2.Left = 0.321f;
            textBox2.Name = "textBox2";
            textBox2.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            textBox2.Text = "Suc";
            textBox2.Top = 0.02f;
            textBox2.Width = 0.281f;
            // 
            // textBox3
            // 
            textBox3.Height = 0.14f;
            textBox3.Left = 0.622f;
            textBox3.Name = "textBox3";
            textBox3.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
            textBox3.Text = "Año";
            textBox3.Top = 0.02f;
            textBox3.Width = 0.281f;
            // 
            // textBox5
            // 
            textBox5.Height = 0.14f;
            textBox5.Left = 0.923f;
            textBox5.Name = "textBox5";
            textBox5.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline";
            textBox5.Text = "Cuenta";
            textBox5.Top = 0.02f;
            textBox5.Width = 1f;
            // 
            // textBox28
            // 
            textBox28.Height = 0.14f;
            textBox28.Left = 6.74f;
            textBox28.Name = "textBox28";
            textBox28.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            textBox28.Text = "Total";
            textBox28.Top = 0.18f;
            textBox28.Width = 1.1f;
            // 
            // textBox44
            // 
            textBox44.Height = 0.14f;
            textBox44.Left = 0.01999998f;
            textBox44.Name = "textBox44";
            textBox44.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            textBox44.Text = "Enero / Julio";
            textBox44.Top = 0.18f;
            textBox44.Width = 1.1f;
            // 
            // textBox45
            // 
            textBox45.Height = 0.14f;
            textBox45.Left = 1.14f;
            textBox45.Name = "textBox45";
            textBox45.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            textBox45.Text = "Febrero / Agosto";
            textBox45.Top = 0.18f;
            textBox45.Width = 1.1f;
            // 
            // textBox46
            // 
            textBox46.Height = 0.14f;
            textBox46.Left = 2.26f;
            textBox46.Name = "textBox46";
            textBox46.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            textBox46.Text = "Marzo / Septiembre";
            textBox46.Top = 0.18f;
            textBox46.Width = 1.1f;
            // 
            // textBox47
            // 
            textBox47.Height = 0.14f;
            textBox47.Left = 3.38f;
            textBox47.Name = "textBox47";
            textBox47.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            textBox47.Text = "Abril / Octubre";
            textBox47.Top = 0.18f;
            textBox47.Width = 1.1f;
            // 
            // textBox48
            // 
            textBox48.Height = 0.14f;
            textBox48.Left = 4.5f;
            textBox48.Name = "textBox48";
            textBox48.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            textBox48.Text = "Mayo / Noviembre";
            textBox48.Top = 0.18f;
            textBox48.Width = 1.1f;
            // 
            // textBox49
            // 
            textBox49.Height = 0.14f;
            textBox49.Left = 5.62f;
            textBox49.Name = "textBox49";
            textBox49.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
            textBox49.Text = "Junio / Diciembre";
            textBox49.Top = 0.18f;
            textBox49.Width = 1.1f;
            // 
            // gfTitulos
            // 
            gfTitulos.Height = 0f;
            gfTitulos.Name = "gfTitulos";
            // 
            // reportHeader1
            // 
            reportHeader1.Height = 0f;
            reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            reportFooter1.Controls.AddRange(new ARControl[]
            {
                textBox20,
                textBox21
            });
            reportFooter1.Height = 0.3f;
            reportFooter1.Name = "reportFooter1";
            // 
            // textBox20
            // 
            textBox20.DataField = "Total";
            textBox20.Height = 0.14f;
            textBox20.Left = 6.74f;
            textBox20.Name = "textBox20";
            textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            textBox20.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox20.SummaryType = SummaryType.GrandTotal;
            textBox20.Text = null;
            textBox20.Top = 0.05f;
            textBox20.Width = 1.1f;
            // 
            // textBox21
            // 
            textBox21.Height = 0.14f;
            textBox21.Left = 0.01999998f;
            textBox21.Name = "textBox21";
            textBox21.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            textBox21.Text = "Total: ";
            textBox21.Top = 0.05000002f;
            textBox21.Width = 6.7f;
            // 
            // ghEmpresa
            // 
            ghEmpresa.Controls.AddRange(new ARControl[]
            {
                textBox9,
                txtEmpresaNombre
            });
            ghEmpresa.DataField = "EmpresaId";
            ghEmpresa.Height = 0.25f;
            ghEmpresa.Name = "ghEmpresa";
            ghEmpresa.Format += new EventHandler(ghEmpresa_Format);
            // 
            // textBox9
            // 
            textBox9.DataField = "EmpresaClave";
            textBox9.Height = 0.14f;
            textBox9.Left = 0.02000004f;
            textBox9.Name = "textBox9";
            textBox9.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            textBox9.Text = null;
            textBox9.Top = 0.02f;
            textBox9.Width = 0.281f;
            // 
            // txtEmpresaNombre
            // 
            txtEmpresaNombre.DataField = "EmpresaNombre";
            txtEmpresaNombre.Height = 0.14f;
            txtEmpresaNombre.Left = 0.321f;
            txtEmpresaNombre.Name = "txtEmpresaNombre";
            txtEmpresaNombre.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
            txtEmpresaNombre.Text = null;
            txtEmpresaNombre.Top = 0.02f;
            txtEmpresaNombre.Width = 7.519f;
            // 
            // gfEmpresa
            // 
            gfEmpresa.Controls.AddRange(new ARControl[]
            {
                textBox18,
                textBox19
            });
            gfEmpresa.Height = 0.3f;
            gfEmpresa.Name = "gfEmpresa";
            // 
            // textBox18
            // 
            textBox18.DataField = "Total";
            textBox18.Height = 0.14f;
            textBox18.Left = 6.74f;
            textBox18.Name = "textBox18";
            textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            textBox18.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox18.SummaryGroup = "ghEmpresa";
            textBox18.SummaryType = SummaryType.SubTotal;
            textBox18.Text = null;
            textBox18.Top = 0.05f;
            textBox18.Width = 1.1f;
            // 
            // textBox19
            // 
            textBox19.DataField = "=\"Total Empresa \" + EmpresaNombre + \": \"";
            textBox19.Height = 0.14f;
            textBox19.Left = 0.01999998f;
            textBox19.Name = "textBox19";
            textBox19.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            textBox19.Text = "Total Empresa: ";
            textBox19.Top = 0.05000002f;
            textBox19.Width = 6.7f;
            // 
            // ghSucursal
            // 
            ghSucursal.Controls.AddRange(new ARControl[]
            {
                textBox12,
                textBox13,
                textBox14
            });
            ghSucursal.DataField = "SucursalId";
            ghSucursal.Height = 0.25f;
            ghSucursal.Name = "ghSucursal";
            ghSucursal.Format += new EventHandler(ghSucursal_Format);
            // 
            // textBox12
            // 
            textBox12.DataField = "EmpresaClave";
            textBox12.Height = 0.14f;
            textBox12.Left = 0.0200001f;
            textBox12.Name = "textBox12";
            textBox12.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            textBox12.Text = null;
            textBox12.Top = 0.02f;
            textBox12.Width = 0.281f;
            // 
            // textBox13
            // 
            textBox13.DataField = "SucursalNombre";
            textBox13.Height = 0.14f;
            textBox13.Left = 0.622f;
            textBox13.Name = "textBox13";
            textBox13.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
            textBox13.Text = null;
            textBox13.Top = 0.02f;
            textBox13.Width = 7.218f;
            // 
            // textBox14
            // 
            textBox14.DataField = "SucursalClave";
            textBox14.Height = 0.14f;
            textBox14.Left = 0.321f;
            textBox14.Name = "textBox14";
            textBox14.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
            textBox14.Text = null;
            textBox14.Top = 0.02f;
            textBox14.Width = 0.281f;
            // 
            // gfSucursal
            // 
            gfSucursal.Controls.AddRange(new ARControl[]
            {
                textBox16,
                textBox17
            });
            gfSucursal.Height = 0.3f;
            gfSucursal.Name = "gfSucursal";
            // 
            // textBox16
            // 
            textBox16.DataField = "Total";
            textBox16.Height = 0.14f;
            textBox16.Left = 6.74f;
            textBox16.Name = "textBox16";
            textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            textBox16.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            textBox16.SummaryGroup = "ghSucursal";
            textBox16.SummaryType = SummaryType.SubTotal;
            textBox16.Text = null;
            textBox16.Top = 0.05f;
            textBox16.Width = 1.1f;
            // 
            // textBox17
            // 
            textBox17.DataField = "=\"Total Sucursal \" + SucursalNombre + \": \"";
            textBox17.Height = 0.14f;
            textBox17.Left = 0.01999998f;
            textBox17.Name = "textBox17";
            textBox17.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            textBox17.Text = "Total Sucursal: ";
            textBox17.Top = 0.05000001f;
            textBox17.Width = 6.7f;
            // 
            // ghCuenta
            // 
            ghCuenta.Controls.AddRange(new ARControl[]
            {
                textBox8,
                textBox4,
                textBox40,
                lnCuenta
            });
            ghCuenta.DataField = "Id";
            ghCuenta.Height = 0.25f;
            ghCuenta.Name = "ghCuenta";
            // 
            // textBox4
            // 
            textBox4.DataField = "Cuenta";
            textBox4.Height = 0.14f;
            textBox4.Left = 0.321f;
            textBox4.Name = "textBox4";
            textBox4.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
            textBox4.Text = null;
            textBox4.Top = 0.05f;
            textBox4.Width = 4.159f;
            // 
            // textBox40
            // 
            textBox40.DataField = "Anio";
            textBox40.Height = 0.14f;
            textBox40.Left = 0.01999998f;
            textBox40.Name = "textBox40";
            textBox40.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
            textBox40.Text = null;
            textBox40.Top = 0.05f;
            textBox40.Width = 0.281f;
            // 
            // gfCuenta
            // 
            gfCuenta.Height = 0f;
            gfCuenta.Name = "gfCuenta";
            // 
            // ghCentro
            // 
            ghCentro.DataField = "CentroCostoId";
            ghCentro.Height = 0.1979167f;
            ghCentro.Name = "ghCentro";
            // 
            // gfCentro
            // 
            gfCentro.Height = 0f;
            gfCentro.Name = "gfCentro";
            // 
            // textBox8
            // 
            textBox8.DataField = "Centro";
            textBox8.Height = 0.14f;
            textBox8.Left = 4.5f;
            textBox8.Name = "textBox8";
            textBox8.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
            textBox8.Text = null;
            textBox8.Top = 0.05f;
            textBox8.Width = 3.339999f;
            // 
            // lnCuenta
            // 
            lnCuenta.Height = 0f;
            lnCuenta.Left = 0.01999998f;
            lnCuenta.LineWeight = 1f;
            lnCuenta.Name = "lnCuenta";
            lnCuenta.Top = 0.19f;
            lnCuenta.Width = 7.82f;
            lnCuenta.X1 = 0.01999998f;
            lnCuenta.X2 = 7.84f;
            lnCuenta.Y1 = 0.19f;
            lnCuenta.Y2 = 0.19f;
            // 
            // textBox10
            // 
            textBox10.Height = 0.14f;
            textBox10.Left = 5.62f;
            textBox10.Name = "textBox10";
            textBox10.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline";
            textBox10.Text = "Centro ICG";
            textBox10.Top = 0.02f;
            textBox10.Width = 2.22f;
            // 
            // rptPresupuestoContabilidadDetalle
            // 
            MasterReport = false;
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 8.1f;
            Sections.Add(reportHeader1);
            Sections.Add(ghTitulos);
            Sections.Add(ghEmpresa);
            Sections.Add(ghSucursal);
            Sections.Add(ghCuenta);
            Sections.Add(ghCentro);
            Sections.Add(detail);
            Sections.Add(gfCentro);
            Sections.Add(gfCuenta);
            Sections.Add(gfSucursal);
            Sections.Add(gfEmpresa);
            Sections.Add(gfTitulos);
            Sections.Add(reportFooter1);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((ISupportInitialize)textBox11).EndInit();
            ((ISupportInitialize)textBox6).EndInit();
            ((ISupportInitialize)textBox23).EndInit();
            ((ISupportInitialize)textBox29).EndInit();
            ((ISupportInitialize)textBox34).EndInit();
            ((ISupportInitialize)textBox35).EndInit();
            ((ISupportInitialize)textBox37).EndInit();
            ((ISupportInitialize)textBox38).EndInit();
            ((ISupportInitialize)textBox39).EndInit();
            ((ISupportInitialize)textBox41).EndInit();
            ((ISupportInitialize)textBox42).EndInit();
            ((ISupportInitialize)textBox43).EndInit();
            ((ISupportInitialize)textBox7).EndInit();
            ((ISupportInitialize)textBox1).EndInit();
            ((ISupportInitialize)textBox2).EndInit();
            ((ISupportInitialize)textBox3).EndInit();
            ((ISupportInitialize)textBox5).EndInit();
            ((ISupportInitialize)textBox28).EndInit();
            ((ISupportInitialize)textBox44).EndInit();
            ((ISupportInitialize)textBox45).EndInit();
            ((ISupportInitialize)textBox46).EndInit();
            ((ISupportInitialize)textBox47).EndInit();
            ((ISupportInitialize)textBox48).EndInit();
            ((ISupportInitialize)textBox49).EndInit();
            ((ISupportInitialize)textBox20).EndInit();
            ((ISupportInitialize)textBox21).EndInit();
            ((ISupportInitialize)textBox9).EndInit();
            ((ISupportInitialize)txtEmpresaNombre).EndInit();
            ((ISupportInitialize)textBox18).EndInit();
            ((ISupportInitialize)textBox19).EndInit();
            ((ISupportInitialize)textBox12).EndInit();
            ((ISupportInitialize)textBox13).EndInit();
            ((ISupportInitialize)textBox14).EndInit();
            ((ISupportInitialize)textBox16).EndInit();
            ((ISupportInitialize)textBox17).EndInit();
            ((ISupportInitialize)textBox4).EndInit();
            ((ISupportInitialize)textBox40).EndInit();
            ((ISupportInitialize)textBox8).EndInit();
            ((ISupportInitialize)textBox10).EndInit();
            ((ISupportInitialize)this).EndInit();
        }

        #endregion

        #region Eventos

        private void detail_Format(object sender, EventArgs e)
        {
        }

        #endregion

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_empresaSucursal)
            {
                // Hides the company header when its bound name equals the name given to the
                // constructor. The page-break option below applies only while the header is shown.
                ghEmpresa.Visible = txtEmpresaNombre.Text != _nombreEmpresa;
                if (ghEmpresa.Visible)
                {
                    ghEmpresa.NewPage = _parametros.SaltoEmpresa ? NewPage.Before : NewPage.None;
                }
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            if (_empresaSucursal)
            {
                // The branch header starts a new page only when SaltoSucursal is set.
                ghSucursal.NewPage = _parametros.SaltoSucursal ? NewPage.Before : NewPage.None;
            }
        }

    }
}
