/*
 * Lays out an ActiveReports report listing each item's stock, its stock in a converted unit, and
 * its minimum, maximum and reorder values. InitializeComponent builds every control and binds each
 * one to a data column by name. It nests group sections from company down to sub-line around the
 * detail band, with the footers in mirrored order. Footer totals are subtotals of Existencia and
 * ExistenciaConver1 that the report engine computes and resets at each group break; no code in
 * this class calculates values.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;
using System.Data;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Column names in the data source must match the DataField strings used below, such as
    /// ArticuloClave, MinimoStock and LineaImpresion. Because the bindings are strings, the
    /// compiler does not catch a renamed column.
    /// </summary>
    public class rptExistenciasconMaximosMinimosyReorden : ActiveReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        /// <summary>
        /// Holds the column headings. Its RepeatStyle prints them on every page, including pages
        /// with no detail rows.
        /// </summary>
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private TextBox lblArticuloServicioClave;
        private TextBox lblArticuloServicioDescripcion;
        private TextBox textBox24;
        private TextBox lblMiinimo;
        private TextBox lblImporteImporteInv;
        private TextBox textBox18;
        private TextBox textBox31;
        private TextBox txtlblExistenciaConver1;
        private TextBox txtLblUnidadMedidaConver1;
        private TextBox textBox1;
        /// <summary>
        /// Bound to MinimoStock and placed at the same Left offset as the Mínimo heading.
        /// </summary>
        private TextBox txtCostoFinal;
        private TextBox txtExistencia;
        /// <summary>
        /// Bound to MaximoStock, under the Máximo heading.
        /// </summary>
        private TextBox txtImporteInventario;
        private TextBox txtArticuloServicio;
        private TextBox textBox4;
        private TextBox textBox16;
        private TextBox txtUnidadMedida1;
        private TextBox txtExistenciaConver1;
        private TextBox txtUnidadMedidaConver1;
        /// <summary>
        /// Bound to PuntodeReOrden, under the ReOrden heading.
        /// </summary>
        private TextBox textBox2;
        /// <summary>
        /// Breaks on IdEmpresaClave but is hidden. Its footer is the only totals footer left
        /// visible, so company totals print and lower-level totals do not.
        /// </summary>
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupHeaderProveedor;
        private GroupFooter groupFooterProveedor;
        private GroupHeader groupCuentaInventario;
        private GroupFooter groupFooterCuenta;
        private GroupHeader groupCategoria;
        private GroupFooter groupFooterCategoria;
        /// <summary>
        /// Apart from the headings, the line and sub-line headers are the only group headers left
        /// visible. The sub-line group breaks on LineaImpresion.
        /// </summary>
        private GroupHeader groupLinea;
        private GroupFooter groupFooterLinea;
        private GroupHeader groupSubLinea;
        private GroupFooter groupFooterSubLinea;
        private TextBox textBox3;
        private TextBox txtClaveEmpresa;
        private TextBox textBox11;
        private TextBox textBox5;
        private TextBox txtClaveSucursal;
        private TextBox textBox6;
        private TextBox textBox12;
        private TextBox textBox7;
        private TextBox textBox33;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox8;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox14;
        private TextBox textBox30;
        private TextBox textBox27;
        private TextBox textBox29;
        private TextBox textBox32;
        private TextBox textBox34;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox13;
        private TextBox textBox20;
        private TextBox textBox15;
        private TextBox textBox17;
        private TextBox textBox19;
        private TextBox textBox28;
        private TextBox txtTotalSubLinea;
        private TextBox txtExistenciaSubLinea;
        private TextBox textBox21;
        private TextBox lblTotalSubLinea;
        private TextBox txtExistenciaConver1SL;
        private TextBox txtTotalLinea;
        private TextBox txtExistenciaLinea;
        private TextBox textBox22;
        private TextBox lblTotalLinea;
        private TextBox txtExistenciaConver1LI;
        private TextBox lblTotalCategoria;
        private TextBox txtTotalCategoria;
        private TextBox txtExistenciaCategoria;
        private TextBox txtExistenciaConver1CA;
        private TextBox txtTotalCuentaInventario;
        private TextBox txtExistenciaCuentaInventario;
        private TextBox textBox23;
        private TextBox lblTotalCuenta;
        private TextBox txtExistenciaConver1CU;
        private TextBox textBox38;
        private TextBox textBox39;
        private TextBox textBox40;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox txtExistenciaSucursal;
        private TextBox txtTotalSucursal;
        private TextBox textBox44;
        private TextBox lblTotalSucursal;
        private TextBox txtExistenciaConver1SU;
        /// <summary>
        /// Sums Existencia over the current company's rows and restarts at the next company; for
        /// example, rows of 3 and 5 print 8.
        /// </summary>
        private TextBox txtExistenciaEmpresa;
        private TextBox txtTotalEmpresa;
        private TextBox textBox45;
        private TextBox lblTotalEmpresa;
        private TextBox txtExistenciaConver1EM;
        private TextBox textBox46;
        private TextBox textBox41;

        /// <summary>
        /// Builds the layout through InitializeComponent; this class assigns no data source.
        /// </summary>
        public rptExistenciasconMaximosMinimosyReorden(string[] ParametrosExtras, ISession db, int IdEmpresa)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code




        /// <summary>
        /// Sections are added headers first (outermost to innermost), then detail, then footers
        /// (innermost to outermost), so each footer closes the group its matching header opened.
        /// Changing this order breaks the nesting and the subtotal resets.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptExistenciasconMaximosMinimosyReorden));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCostoFinal = new DataDynamics.ActiveReports.TextBox();
            this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadMedida1 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadMedidaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.lblMiinimo = new DataDynamics.ActiveReports.TextBox();
            this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.txtlblExistenciaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.txtLblUnidadMedidaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtExistenciaEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1EM = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtExistenciaSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1SU = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1CU = new DataDynamics.ActiveReports.TextBox();
            this.groupCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1CA = new DataDynamics.ActiveReports.TextBox();
            this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1LI = new DataDynamics.ActiveReports.TextBox();
            this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1SL = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedidaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiinimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblExistenciaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblUnidadMedidaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCostoFinal,
            this.txtExistencia,
            this.txtImporteInventario,
            this.txtArticuloServicio,
            this.textBox4,
            this.textBox16,
            this.txtUnidadMedida1,
            this.txtExistenciaConver1,
            this.txtUnidadMedidaConver1,
            this.textBox2,
            this.textBox46});
            this.detail.Height = 0.125F;
            this.detail.Name = "detail";
            // 
            // txtCostoFinal
            // 
            this.txtCostoFinal.DataField = "MinimoStock";
            this.txtCostoFinal.Height = 0.125F;
            this.txtCostoFinal.Left = 6.119F;
            this.txtCostoFinal.Name = "txtCostoFinal";
            this.txtCostoFinal.OutputFormat = resources.GetString("txtCostoFinal.OutputFormat");
            this.txtCostoFinal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCostoFinal.Text = "999,999.99";
            this.txtCostoFinal.Top = 1.955777E-08F;
            this.txtCostoFinal.Width = 0.5890003F;
            // 
            // txtExistencia
            // 
            this.txtExistencia.DataField = "Existencia";
            this.txtExistencia.Height = 0.125F;
            this.txtExistencia.Left = 3.689F;
            this.txtExistencia.Name = "txtExistencia";
            this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
            this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtExistencia.Text = "999.999.99";
            this.txtExistencia.Top = 8.381902E-09F;
            this.txtExistencia.Width = 0.7190146F;
            // 
            // txtImporteInventario
            // 
            this.txtImporteInventario.DataField = "MaximoStock";
            this.txtImporteInventario.Height = 0.125F;
            this.txtImporteInventario.Left = 6.750001F;
            this.txtImporteInventario.Name = "txtImporteInventario";
            this.txtImporteInventario.OutputFormat = resources.GetString("txtImporteInventario.OutputFormat");
            this.txtImporteInventario.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImporteInventario.Text = "99,999,999.99";
            this.txtImporteInventario.Top = 0F;
            this.txtImporteInventario.Width = 0.5580005F;
            // 
            // txtArticuloServicio
            // 
            this.txtArticuloServicio.CanShrink = true;
            this.txtArticuloServicio.DataField = "ArticuloClave";
            this.txtArticuloServicio.Height = 0.125F;
            this.txtArticuloServicio.Left = 0F;
            this.txtArticuloServicio.Name = "txtArticuloServicio";
            this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtArticuloServicio.Text = null;
            this.txtArticuloServicio.Top = 0F;
            this.txtArticuloServicio.Width = 1.062F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "ArticuloNombre";
            this.textBox4.Height = 0.125F;
            this.textBox4.Left = 1.115F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 3.72529E-09F;
            this.textBox4.Width = 1.957F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 8.169992F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 7.45058E-09F;
            this.textBox16.Width = 0.0439992F;
            // 
            // txtUnidadMedida1
            // 
            this.txtUnidadMedida1.CanGrow = false;
            this.txtUnidadMedida1.DataField = "UnidadMedida1";
            this.txtUnidadMedida1.Height = 0.125F;
            this.txtUnidadMedida1.Left = 4.438F;
            this.txtUnidadMedida1.MultiLine = false;
            this.txtUnidadMedida1.Name = "txtUnidadMedida1";
            this.txtUnidadMedida1.OutputFormat = resources.GetString("txtUnidadMedida1.OutputFormat");
            this.txtUnidadMedida1.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: top; whi" +
    "te-space: nowrap; ddo-char-set: 1";
            this.txtUnidadMedida1.Text = "pieza";
            this.txtUnidadMedida1.Top = 8.381902E-09F;
            this.txtUnidadMedida1.Width = 0.3629871F;
            // 
            // txtExistenciaConver1
            // 
            this.txtExistenciaConver1.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1.Height = 0.125F;
            this.txtExistenciaConver1.Left = 4.831F;
            this.txtExistenciaConver1.Name = "txtExistenciaConver1";
            this.txtExistenciaConver1.OutputFormat = resources.GetString("txtExistenciaConver1.OutputFormat");
            this.txtExistenciaConver1.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtExistenciaConver1.Text = "999.999.99";
            this.txtExistenciaConver1.Top = 7.450583E-09F;
            this.txtExistenciaConver1.Width = 0.7590014F;
            // 
            // txtUnidadMedidaConver1
            // 
            this.txtUnidadMedidaConver1.CanGrow = false;
            this.txtUnidadMedidaConver1.DataField = "UnidadMedidaConver1";
            this.txtUnidadMedidaConver1.Height = 0.125F;
            this.txtUnidadMedidaConver1.Left = 5.619987F;
            this.txtUnidadMedidaConver1.MultiLine = false;
            this.txtUnidadMedidaConver1.Name = "txtUnidadMedidaConver1";
            this.txtUnidadMedidaConver1.OutputFormat = resources.GetString("txtUnidadMedidaConver1.OutputFormat");
            this.txtUnidadMedidaConver1.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: top; whi" +
    "te-space: nowrap; ddo-char-set: 1";
            this.txtUnidadMedidaConver1.Text = "pieza";
            this.txtUnidadMedidaConver1.Top = 8.381902E-09F;
            this.txtUnidadMedidaConver1.Width = 0.4360134F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "PuntodeReOrden";
            this.textBox2.Height = 0.125F;
            this.textBox2.Left = 7.365F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox2.Text = "99,999,999.99";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.558F;
            // 
            // textBox46
            // 
            this.textBox46.CanGrow = false;
            this.textBox46.DataField = "IdCuentaInventarioClave";
            this.textBox46.Height = 0.125F;
            this.textBox46.Left = 3.145F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: top; whi" +
    "te-space: nowrap; ddo-char-set: 1";
            this.textBox46.Text = "1160";
            this.textBox46.Top = 9.313217E-10F;
            this.textBox46.Width = 0.4790003F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblArticuloServicioClave,
            this.lblArticuloServicioDescripcion,
            this.textBox24,
            this.lblMiinimo,
            this.lblImporteImporteInv,
            this.textBox18,
            this.textBox31,
            this.txtlblExistenciaConver1,
            this.txtLblUnidadMedidaConver1,
            this.textBox1,
            this.textBox41});
            this.groupEtiquetas.Height = 0.151F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblArticuloServicioClave
            // 
            this.lblArticuloServicioClave.CanShrink = true;
            this.lblArticuloServicioClave.Height = 0.151F;
            this.lblArticuloServicioClave.Left = 0F;
            this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
            this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioClave.Text = "Artículo";
            this.lblArticuloServicioClave.Top = 0F;
            this.lblArticuloServicioClave.Width = 1.062F;
            // 
            // lblArticuloServicioDescripcion
            // 
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 1.095F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 3.72529E-09F;
            this.lblArticuloServicioDescripcion.Width = 1.977F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.151F;
            this.textBox24.Left = 3.689F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Existencia";
            this.textBox24.Top = 8.381902E-09F;
            this.textBox24.Width = 0.6990007F;
            // 
            // lblMiinimo
            // 
            this.lblMiinimo.CanShrink = true;
            this.lblMiinimo.Height = 0.151F;
            this.lblMiinimo.Left = 6.119F;
            this.lblMiinimo.Name = "lblMiinimo";
            this.lblMiinimo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblMiinimo.Text = "Mínimo";
            this.lblMiinimo.Top = 4.656613E-09F;
            this.lblMiinimo.Width = 0.5890006F;
            // 
            // lblImporteImporteInv
            // 
            this.lblImporteImporteInv.CanShrink = true;
            this.lblImporteImporteInv.Height = 0.151F;
            this.lblImporteImporteInv.Left = 6.75F;
            this.lblImporteImporteInv.Name = "lblImporteImporteInv";
            this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblImporteImporteInv.Text = "Máximo";
            this.lblImporteImporteInv.Top = 0F;
            this.lblImporteImporteInv.Width = 0.5580004F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 8.169992F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 2.793967E-09F;
            this.textBox18.Width = 0.0439992F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.151F;
            this.textBox31.Left = 4.477987F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = "U/M1";
            this.textBox31.Top = 8.381902E-09F;
            this.textBox31.Width = 0.3029864F;
            // 
            // txtlblExistenciaConver1
            // 
            this.txtlblExistenciaConver1.CanShrink = true;
            this.txtlblExistenciaConver1.Height = 0.151F;
            this.txtlblExistenciaConver1.Left = 4.870987F;
            this.txtlblExistenciaConver1.Name = "txtlblExistenciaConver1";
            this.txtlblExistenciaConver1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.txtlblExistenciaConver1.Text = "Existencia";
            this.txtlblExistenciaConver1.Top = 7.450583E-09F;
            this.txtlblExistenciaConver1.Width = 0.6990007F;
            // 
            // txtLblUnidadMedidaConver1
            // 
            this.txtLblUnidadMedidaConver1.CanShrink = true;
            this.txtLblUnidadMedidaConver1.Height = 0.151F;
            this.txtLblUnidadMedidaConver1.Left = 5.599987F;
            this.txtLblUnidadMedidaConver1.MultiLine = false;
            this.txtLblUnidadMedidaConver1.Name = "txtLblUnidadMedidaConver1";
            this.txtLblUnidadMedidaConver1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.txtLblUnidadMedidaConver1.Text = "U/M C1";
            this.txtLblUnidadMedidaConver1.Top = 8.381902E-09F;
            this.txtLblUnidadMedidaConver1.Width = 0.4360134F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.151F;
            this.textBox1.Left = 7.365F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "ReOrden";
            this.textBox1.Top = 2.793967E-09F;
            this.textBox1.Width = 0.558F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.Height = 0.151F;
            this.textBox41.Left = 3.145F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox41.Text = "Cuenta Inv.";
            this.textBox41.Top = -6.519259E-09F;
            this.textBox41.Width = 0.4789999F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.txtClaveEmpresa,
            this.textBox11,
            this.textBox5});
            this.groupEmpresa.DataField = "IdEmpresaClave";
            this.groupEmpresa.Height = 0.151F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "IdEmpresaNombre";
            this.textBox3.Height = 0.125F;
            this.textBox3.Left = 1.544F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 3.72529E-09F;
            this.textBox3.Width = 6.116F;
            // 
            // txtClaveEmpresa
            // 
            this.txtClaveEmpresa.CanShrink = true;
            this.txtClaveEmpresa.DataField = "IdEmpresaClave";
            this.txtClaveEmpresa.Height = 0.125F;
            this.txtClaveEmpresa.Left = 1.228F;
            this.txtClaveEmpresa.Name = "txtClaveEmpresa";
            this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
            this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtClaveEmpresa.Text = "123";
            this.txtClaveEmpresa.Top = 3.72529E-09F;
            this.txtClaveEmpresa.Width = 0.272F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 7.690014F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 3.72529E-09F;
            this.textBox11.Width = 0.0439992F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.151F;
            this.textBox5.Left = 0F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox5.Text = "Empresa:";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.812F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtExistenciaEmpresa,
            this.txtTotalEmpresa,
            this.textBox45,
            this.lblTotalEmpresa,
            this.txtExistenciaConver1EM});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // txtExistenciaEmpresa
            // 
            this.txtExistenciaEmpresa.DataField = "Existencia";
            this.txtExistenciaEmpresa.Height = 0.125F;
            this.txtExistenciaEmpresa.Left = 3.649013F;
            this.txtExistenciaEmpresa.Name = "txtExistenciaEmpresa";
            this.txtExistenciaEmpresa.OutputFormat = resources.GetString("txtExistenciaEmpresa.OutputFormat");
            this.txtExistenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaEmpresa.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa.Text = "999.999.99";
            this.txtExistenciaEmpresa.Top = 0F;
            this.txtExistenciaEmpresa.Width = 0.7590014F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.CanShrink = true;
            this.txtTotalEmpresa.DataField = "IdEmpresaClave";
            this.txtTotalEmpresa.Height = 0.125F;
            this.txtTotalEmpresa.Left = 1.228F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalEmpresa.Text = "123";
            this.txtTotalEmpresa.Top = 0F;
            this.txtTotalEmpresa.Width = 0.272F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.125F;
            this.textBox45.Left = 7.95F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox45.Text = ".";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.0439992F;
            // 
            // lblTotalEmpresa
            // 
            this.lblTotalEmpresa.CanShrink = true;
            this.lblTotalEmpresa.Height = 0.151F;
            this.lblTotalEmpresa.Left = 0F;
            this.lblTotalEmpresa.Name = "lblTotalEmpresa";
            this.lblTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.lblTotalEmpresa.Text = "Total Empresa:";
            this.lblTotalEmpresa.Top = 0F;
            this.lblTotalEmpresa.Width = 0.943F;
            // 
            // txtExistenciaConver1EM
            // 
            this.txtExistenciaConver1EM.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1EM.Height = 0.125F;
            this.txtExistenciaConver1EM.Left = 4.831F;
            this.txtExistenciaConver1EM.Name = "txtExistenciaConver1EM";
            this.txtExistenciaConver1EM.OutputFormat = resources.GetString("txtExistenciaConver1EM.OutputFormat");
            this.txtExistenciaConver1EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaConver1EM.SummaryGroup = "groupEmpresa";
            this.txtExistenciaConver1EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1EM.Text = "999.999.99";
            this.txtExistenciaConver1EM.Top = 0F;
            this.txtExistenciaConver1EM.Width = 0.7590014F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.textBox6,
            this.textBox12,
            this.textBox7});
            this.groupSucursal.DataField = "IdSucursalClave";
            this.groupSucursal.Height = 0.151F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.DataField = "IdSucursalClave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 1.266F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtClaveSucursal.Text = "123";
            this.txtClaveSucursal.Top = 3.72529E-09F;
            this.txtClaveSucursal.Width = 0.234F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "IdSucursalNombre";
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 1.544F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 3.72529E-09F;
            this.textBox6.Width = 6.116F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.690014F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = ".";
            this.textBox12.Top = 3.72529E-09F;
            this.textBox12.Width = 0.0439992F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.151F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox7.Text = "Sucursal:";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.812F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtExistenciaSucursal,
            this.txtTotalSucursal,
            this.textBox44,
            this.lblTotalSucursal,
            this.txtExistenciaConver1SU});
            this.groupFooterSucursal.Height = 0.25F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            // 
            // txtExistenciaSucursal
            // 
            this.txtExistenciaSucursal.DataField = "Existencia";
            this.txtExistenciaSucursal.Height = 0.125F;
            this.txtExistenciaSucursal.Left = 3.649013F;
            this.txtExistenciaSucursal.Name = "txtExistenciaSucursal";
            this.txtExistenciaSucursal.OutputFormat = resources.GetString("txtExistenciaSucursal.OutputFormat");
            this.txtExistenciaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaSucursal.SummaryGroup = "groupSucursal";
            this.txtExistenciaSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSucursal.Text = "999.999.99";
            this.txtExistenciaSucursal.Top = 0F;
            this.txtExistenciaSucursal.Width = 0.7590014F;
            // 
            // txtTotalSucursal
            // 
            this.txtTotalSucursal.CanShrink = true;
            this.txtTotalSucursal.DataField = "IdSucursalClave";
            this.txtTotalSucursal.Height = 0.125F;
            this.txtTotalSucursal.Left = 1.266F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.OutputFormat = resources.GetString("txtTotalSucursal.OutputFormat");
            this.txtTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalSucursal.Text = "123";
            this.txtTotalSucursal.Top = 0F;
            this.txtTotalSucursal.Width = 0.234F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.125F;
            this.textBox44.Left = 7.95F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox44.Text = ".";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.0439992F;
            // 
            // lblTotalSucursal
            // 
            this.lblTotalSucursal.CanShrink = true;
            this.lblTotalSucursal.Height = 0.151F;
            this.lblTotalSucursal.Left = 0F;
            this.lblTotalSucursal.Name = "lblTotalSucursal";
            this.lblTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.lblTotalSucursal.Text = "Total Sucursal:";
            this.lblTotalSucursal.Top = 0F;
            this.lblTotalSucursal.Width = 0.943F;
            // 
            // txtExistenciaConver1SU
            // 
            this.txtExistenciaConver1SU.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1SU.Height = 0.125F;
            this.txtExistenciaConver1SU.Left = 4.831F;
            this.txtExistenciaConver1SU.Name = "txtExistenciaConver1SU";
            this.txtExistenciaConver1SU.OutputFormat = resources.GetString("txtExistenciaConver1SU.OutputFormat");
            this.txtExistenciaConver1SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaConver1SU.SummaryGroup = "groupSucursal";
            this.txtExistenciaConver1SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1SU.Text = "999.999.99";
            this.txtExistenciaConver1SU.Top = 0F;
            this.txtExistenciaConver1SU.Width = 0.7590014F;
            // 
            // groupHeaderProveedor
            // 
            this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox33,
            this.textBox35,
            this.textBox36,
            this.textBox37});
            this.groupHeaderProveedor.DataField = "ProveedorClave";
            this.groupHeaderProveedor.Height = 0.25F;
            this.groupHeaderProveedor.Name = "groupHeaderProveedor";
            this.groupHeaderProveedor.Visible = false;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.151F;
            this.textBox33.Left = 0F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox33.Text = "Proveedor:";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.812F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "ProveedorClave";
            this.textBox35.Height = 0.125F;
            this.textBox35.Left = 0.96F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox35.Text = "5120";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.54F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "ProveedorNombre";
            this.textBox36.Height = 0.125F;
            this.textBox36.Left = 1.574F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 6.116F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 7.734F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 3.72529E-09F;
            this.textBox37.Width = 0.0439992F;
            // 
            // groupFooterProveedor
            // 
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.textBox40,
            this.textBox42,
            this.textBox43});
            this.groupFooterProveedor.Height = 0.25F;
            this.groupFooterProveedor.Name = "groupFooterProveedor";
            this.groupFooterProveedor.Visible = false;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.151F;
            this.textBox38.Left = 0F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox38.Text = "Total Proveedor:";
            this.textBox38.Top = 9.313229E-10F;
            this.textBox38.Width = 0.943F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "ProveedorClave";
            this.textBox39.Height = 0.125F;
            this.textBox39.Left = 1.155F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox39.Text = "5120";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.345F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "Existencia";
            this.textBox40.Height = 0.125F;
            this.textBox40.Left = 3.649013F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox40.SummaryGroup = "groupHeaderProveedor";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox40.Text = "999.999.99";
            this.textBox40.Top = 9.313226E-10F;
            this.textBox40.Width = 0.7590014F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.125F;
            this.textBox42.Left = 7.95F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox42.Text = ".";
            this.textBox42.Top = 9.313228E-10F;
            this.textBox42.Width = 0.0439992F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "ExistenciaConver1";
            this.textBox43.Height = 0.125F;
            this.textBox43.Left = 4.831F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox43.SummaryGroup = "groupHeaderProveedor";
            this.textBox43.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox43.Text = "999.999.99";
            this.textBox43.Top = 9.313229E-10F;
            this.textBox43.Width = 0.7590014F;
            // 
            // groupCuentaInventario
            // 
            this.groupCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox25,
            this.textBox26,
            this.textBox14,
            this.textBox30});
            this.groupCuentaInventario.Height = 0.171F;
            this.groupCuentaInventario.Name = "groupCuentaInventario";
            this.groupCuentaInventario.Visible = false;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "IdCuentaInventarioNombre";
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 1.544F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.031F;
            this.textBox8.Width = 6.116F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "IdCuentaInventarioClave";
            this.textBox25.Height = 0.125F;
            this.textBox25.Left = 1.155F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox25.Text = "5120";
            this.textBox25.Top = 0.031F;
            this.textBox25.Width = 0.345F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 7.690014F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = ".";
            this.textBox26.Top = 0.03100001F;
            this.textBox26.Width = 0.0439992F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.151F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta:";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.812F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.151F;
            this.textBox30.Left = 0F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox30.Text = "Cuenta:";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.812F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCuentaInventario,
            this.txtExistenciaCuentaInventario,
            this.textBox23,
            this.lblTotalCuenta,
            this.txtExistenciaConver1CU});
            this.groupFooterCuenta.Height = 0.25F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            // 
            // txtTotalCuentaInventario
            // 
            this.txtTotalCuentaInventario.CanShrink = true;
            this.txtTotalCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.txtTotalCuentaInventario.Height = 0.125F;
            this.txtTotalCuentaInventario.Left = 1.155F;
            this.txtTotalCuentaInventario.Name = "txtTotalCuentaInventario";
            this.txtTotalCuentaInventario.OutputFormat = resources.GetString("txtTotalCuentaInventario.OutputFormat");
            this.txtTotalCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalCuentaInventario.Text = "5120";
            this.txtTotalCuentaInventario.Top = 0F;
            this.txtTotalCuentaInventario.Width = 0.345F;
            // 
            // txtExistenciaCuentaInventario
            // 
            this.txtExistenciaCuentaInventario.DataField = "Existencia";
            this.txtExistenciaCuentaInventario.Height = 0.125F;
            this.txtExistenciaCuentaInventario.Left = 3.649013F;
            this.txtExistenciaCuentaInventario.Name = "txtExistenciaCuentaInventario";
            this.txtExistenciaCuentaInventario.OutputFormat = resources.GetString("txtExistenciaCuentaInventario.OutputFormat");
            this.txtExistenciaCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaCuentaInventario.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario.Text = "999.999.99";
            this.txtExistenciaCuentaInventario.Top = 9.313226E-10F;
            this.txtExistenciaCuentaInventario.Width = 0.7590014F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.125F;
            this.textBox23.Left = 7.95F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = ".";
            this.textBox23.Top = 9.313228E-10F;
            this.textBox23.Width = 0.0439992F;
            // 
            // lblTotalCuenta
            // 
            this.lblTotalCuenta.CanShrink = true;
            this.lblTotalCuenta.Height = 0.151F;
            this.lblTotalCuenta.Left = 0F;
            this.lblTotalCuenta.Name = "lblTotalCuenta";
            this.lblTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.lblTotalCuenta.Text = "Total Cuenta:";
            this.lblTotalCuenta.Top = 9.313229E-10F;
            this.lblTotalCuenta.Width = 0.943F;
            // 
            // txtExistenciaConver1CU
            // 
            this.txtExistenciaConver1CU.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1CU.Height = 0.125F;
            this.txtExistenciaConver1CU.Left = 4.831F;
            this.txtExistenciaConver1CU.Name = "txtExistenciaConver1CU";
            this.txtExistenciaConver1CU.OutputFormat = resources.GetString("txtExistenciaConver1CU.OutputFormat");
            this.txtExistenciaConver1CU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaConver1CU.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaConver1CU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1CU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1CU.Text = "999.999.99";
            this.txtExistenciaConver1CU.Top = 9.313229E-10F;
            this.txtExistenciaConver1CU.Width = 0.7590014F;
            // 
            // groupCategoria
            // 
            this.groupCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox29,
            this.textBox32,
            this.textBox34});
            this.groupCategoria.Height = 0.151F;
            this.groupCategoria.Name = "groupCategoria";
            this.groupCategoria.Visible = false;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "CategoriaClave";
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 0.96F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox27.Text = "5120";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.54F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.151F;
            this.textBox29.Left = 0F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox29.Text = "Categoria:";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.812F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.DataField = "CategoriaNombre";
            this.textBox32.Height = 0.125F;
            this.textBox32.Left = 1.574F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 6.116F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 7.734F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 3.72529E-09F;
            this.textBox34.Width = 0.0439992F;
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCategoria,
            this.txtTotalCategoria,
            this.txtExistenciaCategoria,
            this.txtExistenciaConver1CA});
            this.groupFooterCategoria.Height = 0.25F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.Visible = false;
            // 
            // lblTotalCategoria
            // 
            this.lblTotalCategoria.CanShrink = true;
            this.lblTotalCategoria.Height = 0.151F;
            this.lblTotalCategoria.Left = 0F;
            this.lblTotalCategoria.Name = "lblTotalCategoria";
            this.lblTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.lblTotalCategoria.Text = "Total Categoria:";
            this.lblTotalCategoria.Top = 0F;
            this.lblTotalCategoria.Width = 0.943F;
            // 
            // txtTotalCategoria
            // 
            this.txtTotalCategoria.CanShrink = true;
            this.txtTotalCategoria.DataField = "CategoriaClave";
            this.txtTotalCategoria.Height = 0.125F;
            this.txtTotalCategoria.Left = 0.96F;
            this.txtTotalCategoria.Name = "txtTotalCategoria";
            this.txtTotalCategoria.OutputFormat = resources.GetString("txtTotalCategoria.OutputFormat");
            this.txtTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalCategoria.Text = "1";
            this.txtTotalCategoria.Top = 0F;
            this.txtTotalCategoria.Width = 0.54F;
            // 
            // txtExistenciaCategoria
            // 
            this.txtExistenciaCategoria.DataField = "Existencia";
            this.txtExistenciaCategoria.Height = 0.125F;
            this.txtExistenciaCategoria.Left = 3.649013F;
            this.txtExistenciaCategoria.Name = "txtExistenciaCategoria";
            this.txtExistenciaCategoria.OutputFormat = resources.GetString("txtExistenciaCategoria.OutputFormat");
            this.txtExistenciaCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaCategoria.SummaryGroup = "groupCategoria";
            this.txtExistenciaCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCategoria.Text = "999.999.99";
            this.txtExistenciaCategoria.Top = 0F;
            this.txtExistenciaCategoria.Width = 0.7590014F;
            // 
            // txtExistenciaConver1CA
            // 
            this.txtExistenciaConver1CA.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1CA.Height = 0.125F;
            this.txtExistenciaConver1CA.Left = 4.831F;
            this.txtExistenciaConver1CA.Name = "txtExistenciaConver1CA";
            this.txtExistenciaConver1CA.OutputFormat = resources.GetString("txtExistenciaConver1CA.OutputFormat");
            this.txtExistenciaConver1CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaConver1CA.SummaryGroup = "groupCategoria";
            this.txtExistenciaConver1CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1CA.Text = "999.999.99";
            this.txtExistenciaConver1CA.Top = 0F;
            this.txtExistenciaConver1CA.Width = 0.7590014F;
            // 
            // groupLinea
            // 
            this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox13,
            this.textBox20});
            this.groupLinea.DataField = "LineaClave";
            this.groupLinea.Height = 0.151F;
            this.groupLinea.Name = "groupLinea";
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "LineaClave";
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 0.96F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox9.Text = "5120";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.54F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "LineaNombre";
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 1.544F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 3.72529E-09F;
            this.textBox10.Width = 6.116F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.690014F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = ".";
            this.textBox13.Top = 7.450581E-09F;
            this.textBox13.Width = 0.0439992F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.151F;
            this.textBox20.Left = 0F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox20.Text = "Linea:";
            this.textBox20.Top = 3.72529E-09F;
            this.textBox20.Width = 0.812F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalLinea,
            this.txtExistenciaLinea,
            this.textBox22,
            this.lblTotalLinea,
            this.txtExistenciaConver1LI});
            this.groupFooterLinea.Height = 0.25F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Visible = false;
            // 
            // txtTotalLinea
            // 
            this.txtTotalLinea.CanShrink = true;
            this.txtTotalLinea.DataField = "LineaClave";
            this.txtTotalLinea.Height = 0.125F;
            this.txtTotalLinea.Left = 0.943F;
            this.txtTotalLinea.Name = "txtTotalLinea";
            this.txtTotalLinea.OutputFormat = resources.GetString("txtTotalLinea.OutputFormat");
            this.txtTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalLinea.Text = "5120";
            this.txtTotalLinea.Top = 0F;
            this.txtTotalLinea.Width = 0.557F;
            // 
            // txtExistenciaLinea
            // 
            this.txtExistenciaLinea.DataField = "Existencia";
            this.txtExistenciaLinea.Height = 0.125F;
            this.txtExistenciaLinea.Left = 3.649013F;
            this.txtExistenciaLinea.Name = "txtExistenciaLinea";
            this.txtExistenciaLinea.OutputFormat = resources.GetString("txtExistenciaLinea.OutputFormat");
            this.txtExistenciaLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaLinea.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea.Text = "999.999.99";
            this.txtExistenciaLinea.Top = 1.862646E-09F;
            this.txtExistenciaLinea.Width = 0.7590014F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.125F;
            this.textBox22.Left = 7.95F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 1.862646E-09F;
            this.textBox22.Width = 0.0439992F;
            // 
            // lblTotalLinea
            // 
            this.lblTotalLinea.CanShrink = true;
            this.lblTotalLinea.Height = 0.151F;
            this.lblTotalLinea.Left = 0F;
            this.lblTotalLinea.Name = "lblTotalLinea";
            this.lblTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.lblTotalLinea.Text = "Total Linea:";
            this.lblTotalLinea.Top = 9.313229E-10F;
            this.lblTotalLinea.Width = 0.812F;
            // 
            // txtExistenciaConver1LI
            // 
            this.txtExistenciaConver1LI.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1LI.Height = 0.125F;
            this.txtExistenciaConver1LI.Left = 4.831F;
            this.txtExistenciaConver1LI.Name = "txtExistenciaConver1LI";
            this.txtExistenciaConver1LI.OutputFormat = resources.GetString("txtExistenciaConver1LI.OutputFormat");
            this.txtExistenciaConver1LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaConver1LI.SummaryGroup = "groupLinea";
            this.txtExistenciaConver1LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1LI.Text = "999.999.99";
            this.txtExistenciaConver1LI.Top = 2.793968E-09F;
            this.txtExistenciaConver1LI.Width = 0.7590014F;
            // 
            // groupSubLinea
            // 
            this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox17,
            this.textBox19,
            this.textBox28});
            this.groupSubLinea.DataField = "LineaImpresion";
            this.groupSubLinea.Height = 0.151F;
            this.groupSubLinea.Name = "groupSubLinea";
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "LineaImpresion";
            this.textBox15.Height = 0.125F;
            this.textBox15.Left = 0.96F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox15.Text = "5120";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.54F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "LineaImpresionNombre";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 1.544F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 6.116F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 7.690014F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 3.72529E-09F;
            this.textBox19.Width = 0.0439992F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.151F;
            this.textBox28.Left = 0F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox28.Text = "SubLinea:";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.812F;
            // 
            // groupFooterSubLinea
            // 
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSubLinea,
            this.txtExistenciaSubLinea,
            this.textBox21,
            this.lblTotalSubLinea,
            this.txtExistenciaConver1SL});
            this.groupFooterSubLinea.Height = 0.25F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.Visible = false;
            // 
            // txtTotalSubLinea
            // 
            this.txtTotalSubLinea.CanShrink = true;
            this.txtTotalSubLinea.DataField = "LineaImpresion";
            this.txtTotalSubLinea.Height = 0.125F;
            this.txtTotalSubLinea.Left = 0.96F;
            this.txtTotalSubLinea.Name = "txtTotalSubLinea";
            this.txtTotalSubLinea.OutputFormat = resources.GetString("txtTotalSubLinea.OutputFormat");
            this.txtTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtTotalSubLinea.Text = "5120";
            this.txtTotalSubLinea.Top = 0F;
            this.txtTotalSubLinea.Width = 0.54F;
            // 
            // txtExistenciaSubLinea
            // 
            this.txtExistenciaSubLinea.DataField = "Existencia";
            this.txtExistenciaSubLinea.Height = 0.125F;
            this.txtExistenciaSubLinea.Left = 3.649013F;
            this.txtExistenciaSubLinea.Name = "txtExistenciaSubLinea";
            this.txtExistenciaSubLinea.OutputFormat = resources.GetString("txtExistenciaSubLinea.OutputFormat");
            this.txtExistenciaSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaSubLinea.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea.Text = "999.999.99";
            this.txtExistenciaSubLinea.Top = 1.862645E-09F;
            this.txtExistenciaSubLinea.Width = 0.7590014F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.125F;
            this.textBox21.Left = 7.95F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 1.862645E-09F;
            this.textBox21.Width = 0.0439992F;
            // 
            // lblTotalSubLinea
            // 
            this.lblTotalSubLinea.CanShrink = true;
            this.lblTotalSubLinea.Height = 0.151F;
            this.lblTotalSubLinea.Left = 0F;
            this.lblTotalSubLinea.Name = "lblTotalSubLinea";
            this.lblTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.lblTotalSubLinea.Text = "Total SubLinea:";
            this.lblTotalSubLinea.Top = 9.313222E-10F;
            this.lblTotalSubLinea.Width = 0.943F;
            // 
            // txtExistenciaConver1SL
            // 
            this.txtExistenciaConver1SL.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1SL.Height = 0.125F;
            this.txtExistenciaConver1SL.Left = 4.831F;
            this.txtExistenciaConver1SL.Name = "txtExistenciaConver1SL";
            this.txtExistenciaConver1SL.OutputFormat = resources.GetString("txtExistenciaConver1SL.OutputFormat");
            this.txtExistenciaConver1SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtExistenciaConver1SL.SummaryGroup = "groupSubLinea";
            this.txtExistenciaConver1SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1SL.Text = "999.999.99";
            this.txtExistenciaConver1SL.Top = 2.793967E-09F;
            this.txtExistenciaConver1SL.Width = 0.7590014F;
            // 
            // rptExistenciasconMaximosMinimosyReorden
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.922325F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderProveedor);
            this.Sections.Add(this.groupCuentaInventario);
            this.Sections.Add(this.groupCategoria);
            this.Sections.Add(this.groupLinea);
            this.Sections.Add(this.groupSubLinea);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterProveedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedidaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiinimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblExistenciaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblUnidadMedidaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1EM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1LI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
