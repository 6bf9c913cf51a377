/*
 * Lays out an ActiveReports listing of articles (key, name, sale unit, the CodigosExtras value
 * under a "Codigo de Barras" caption, and last cost), grouped by company and branch, with an
 * optional extra grouping by line, category or supplier. The constructor stores the extra
 * parameters, and ReportStart later turns one inner group on and the others off based on the first
 * parameter. While the report prints, Format handlers compare the per-group record counts and hide
 * a footer whenever its count would just repeat an inner footer's count. The company header is
 * kept invisible at zero height, but it still breaks on ClaveEmpresa.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NHibernate;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Contabilidad;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptArticulosEspecialCodigoBarras : DataDynamics.ActiveReports.ActiveReport
	{
        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaLineaSubLinea = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        private string OcultarExistenciaActual = string.Empty;
        private string OcultarCostoUnitario = string.Empty;
        /// <summary>
        /// Holds the first extra parameter, which ReportStart reads as a code: "3" groups by line,
        /// "4" by category, "5" by supplier, and any other value (including empty) adds no inner
        /// grouping.
        /// </summary>
        private string _ordenadoPrimeroPor = string.Empty;
        private string _ordenadoDespuesPor1 = string.Empty;
        private string _ordenadoDespuesPor2 = string.Empty;
        
        int IdEmpresa = 0;
        string _claveArticulo = string.Empty;

        NHibernate.ISession db;

        /// <summary>
        /// ParametrosExtras must not be null, because its Length is read. With fewer than three
        /// entries, all three ordering fields stay empty, so ReportStart takes its final branch and
        /// prints only the company and branch groups.
        /// </summary>
        public rptArticulosEspecialCodigoBarras(string[] ParametrosExtras, ISession db, int IdEmpresa)
        {
            this.InitializeComponent();
            this.db = db;
            this.IdEmpresa = IdEmpresa;

            if (ParametrosExtras.Length >= 3)
            {
                _ordenadoPrimeroPor = ParametrosExtras[0];
                _ordenadoDespuesPor1 = ParametrosExtras[1];
                _ordenadoDespuesPor2 = ParametrosExtras[2];
            }

            // Height 0 as well as Visible false keeps the company header from taking any space.
            // Its DataField is left set, so the company group still breaks and its footer count
            // still resets.
            groupHeaderEmpresa.Visible = false;
            groupHeaderEmpresa.Height = 0;
        }

        /// <summary>
        /// Applies the same hiding again when data binding starts, so the company header stays
        /// collapsed even if the designer settings were reapplied after construction.
        /// </summary>
        private void rptArticulosLineasCategoria_DataInitialize(object sender, EventArgs e)
		{
            groupHeaderEmpresa.Visible = false;
            groupHeaderEmpresa.Height = 0;
		}
         
        /// <summary>
        /// Each branch clears the DataField of the groups it turns off. Hiding a header alone would
        /// still split the data into groups and reset their counts. For example, "4" keeps
        /// ClaveCategoria as the category break, while the line and supplier groups get empty
        /// fields, no height and hidden footers.
        /// </summary>
        private void rptArticulosLineasCategoria_ReportStart(object sender, EventArgs e)
        {
            if (_ordenadoPrimeroPor == "3")
            {
                groupFooterLinea.Visible = true;
                
                groupHeaderLinea.DataField = "LineaImpresion";
                groupHeaderLinea.Visible = true;

                groupFooterCategoria.Visible = false;
                groupHeaderCategoria.DataField = "";
                groupHeaderCategoria.Visible = false;

                groupHeaderProveedor.DataField = "";
                groupHeaderProveedor.Visible = false;
                groupHeaderProveedor.Height = 0f;

                groupFooterProveedor.Visible = false;
            }
            else if (_ordenadoPrimeroPor == "4")
            {
                groupFooterCategoria.Visible = true;
                groupHeaderCategoria.DataField = "ClaveCategoria";
                groupHeaderCategoria.Visible = true;

                groupHeaderProveedor.DataField = "";
                groupHeaderProveedor.Visible = false;
                groupHeaderProveedor.Height = 0f;

                groupFooterProveedor.Visible = false;
                groupFooterLinea.Visible = false;

                groupHeaderLinea.DataField = "";
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.Height = 0f;
            }
            else if (_ordenadoPrimeroPor == "5")
            {
                groupFooterCategoria.Visible = false;
                groupHeaderCategoria.DataField = "";
                groupHeaderCategoria.Visible = false;

                groupFooterProveedor.Visible = true;
                groupHeaderProveedor.DataField = "ClaveProveedor";
                groupHeaderProveedor.Visible = true;

                groupFooterLinea.Visible = false;
                groupHeaderLinea.DataField = "";
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.Height = 0f;
            }
            else
            {
                groupFooterCategoria.Visible = false;
                groupHeaderCategoria.DataField = "";
                groupHeaderCategoria.Visible = false;

                groupFooterProveedor.Visible = false;
                groupHeaderProveedor.DataField = "";
                groupHeaderProveedor.Visible = false;

                groupFooterLinea.Visible = false;
                groupHeaderLinea.DataField = "";
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.Height = 0f;
            }
        }

        private void groupFooterSLinea_Format(object sender, EventArgs e)
        {
        }

        private void groupFooterLinea_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Compares the formatted count text, so the OutputFormat resource decides the match. A
        /// category holding exactly one article shows no footer; 2 or more shows it.
        /// </summary>
        private void groupFooterCategoria_Format(object sender, EventArgs e)
        {
            if (txtTotalRegistrosCategoria.Text == "1")
            {
                groupFooterCategoria.Visible = false;
            }
            else
            {
                groupFooterCategoria.Visible = true;
            }
        }

        /// <summary>
        /// When the inner group's count equals the branch count, for example category 12 and branch
        /// 12, one inner group covers the whole branch, and the branch footer would repeat the same
        /// number. For codes other than "3" and "4", Visible is left as it already was.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            if (_ordenadoPrimeroPor == "4")
            {
                if (txtTotalRegistrosCategoria.Text == txtTotalRegistrosSucursal.Text)
                {
                    groupFooterSucursal.Visible = false;
                }
                else
                {
                    groupFooterSucursal.Visible = true;
                }
            }
            else if (_ordenadoPrimeroPor == "3")
            {
                if (txtTotalRegistrosLinea.Text == txtTotalRegistrosSucursal.Text)
                {
                    groupFooterSucursal.Visible = false;
                }
                else
                {
                    groupFooterSucursal.Visible = true;
                }
            }
        }

        /// <summary>
        /// Hides the company total when it equals the branch total, which happens when the
        /// company's articles all fall in a single branch.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            if (txtTotalRegistrosEmpresa.Text == txtTotalRegistrosSucursal.Text)
            {
                groupFooterEmpresa.Visible = false;
            }
            else
            {
                groupFooterEmpresa.Visible = true;
            }
        }

        private void groupHeaderEmpresa_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No resources are released here beyond what the base report disposes.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// The order in which sections are added sets the nesting: company, branch, supplier,
		/// category, line, detail, then the footers in reverse. Each footer count uses
		/// SummaryFunc.Count over Clave with SummaryRunning.Group, so it restarts at every break of
		/// the group named in SummaryGroup.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptArticulosEspecialCodigoBarras));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtArticuloNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloClave = new DataDynamics.ActiveReports.TextBox();
            this.txtProveedorNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaAlta = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeaderEtiqueta = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.lblProveedorNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.lblUnidadVenta = new DataDynamics.ActiveReports.TextBox();
            this.lblFechaAlta = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalRegistrosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalRegistrosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRegistrosProveedor = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRegistrosCategoria = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRegistrosLinea = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAlta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProveedorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnidadVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFechaAlta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosLinea)).BeginInit();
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
            this.txtArticuloNombre,
            this.txtArticuloClave,
            this.txtProveedorNombre,
            this.textBox5,
            this.txtUnidadVenta,
            this.txtFechaAlta});
            this.detail.Height = 0.151F;
            this.detail.Name = "detail";
            // 
            // txtArticuloNombre
            // 
            this.txtArticuloNombre.CanShrink = true;
            this.txtArticuloNombre.DataField = "Nombre";
            this.txtArticuloNombre.Height = 0.151F;
            this.txtArticuloNombre.Left = 1.095F;
            this.txtArticuloNombre.Name = "txtArticuloNombre";
            this.txtArticuloNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtArticuloNombre.Text = null;
            this.txtArticuloNombre.Top = 3.725291E-09F;
            this.txtArticuloNombre.Width = 3.291F;
            // 
            // txtArticuloClave
            // 
            this.txtArticuloClave.CanShrink = true;
            this.txtArticuloClave.DataField = "Clave";
            this.txtArticuloClave.Height = 0.151F;
            this.txtArticuloClave.Left = 0F;
            this.txtArticuloClave.Name = "txtArticuloClave";
            this.txtArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtArticuloClave.Text = null;
            this.txtArticuloClave.Top = 0F;
            this.txtArticuloClave.Width = 1.062F;
            // 
            // txtProveedorNombre
            // 
            this.txtProveedorNombre.CanShrink = true;
            this.txtProveedorNombre.DataField = "Costo";
            this.txtProveedorNombre.Height = 0.151F;
            this.txtProveedorNombre.Left = 7.186F;
            this.txtProveedorNombre.Name = "txtProveedorNombre";
            this.txtProveedorNombre.OutputFormat = resources.GetString("txtProveedorNombre.OutputFormat");
            this.txtProveedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtProveedorNombre.Text = null;
            this.txtProveedorNombre.Top = 0F;
            this.txtProveedorNombre.Width = 1.156F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 8.318F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = ".";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.04399919F;
            // 
            // txtUnidadVenta
            // 
            this.txtUnidadVenta.CanShrink = true;
            this.txtUnidadVenta.DataField = "UnidadMedidaUno.Nombre";
            this.txtUnidadVenta.Height = 0.151F;
            this.txtUnidadVenta.Left = 4.469F;
            this.txtUnidadVenta.Name = "txtUnidadVenta";
            this.txtUnidadVenta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtUnidadVenta.Text = null;
            this.txtUnidadVenta.Top = 0F;
            this.txtUnidadVenta.Width = 1.052973F;
            // 
            // txtFechaAlta
            // 
            this.txtFechaAlta.CanShrink = true;
            this.txtFechaAlta.DataField = "CodigosExtras";
            this.txtFechaAlta.Height = 0.151F;
            this.txtFechaAlta.Left = 5.599986F;
            this.txtFechaAlta.MultiLine = false;
            this.txtFechaAlta.Name = "txtFechaAlta";
            this.txtFechaAlta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtFechaAlta.Text = null;
            this.txtFechaAlta.Top = 8.381902E-09F;
            this.txtFechaAlta.Width = 1.377014F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0.25F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupHeaderEtiqueta
            // 
            this.groupHeaderEtiqueta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblArticuloServicioClave,
            this.lblArticuloServicioDescripcion,
            this.lblProveedorNombre,
            this.textBox18,
            this.lblUnidadVenta,
            this.lblFechaAlta});
            this.groupHeaderEtiqueta.Height = 0.151F;
            this.groupHeaderEtiqueta.Name = "groupHeaderEtiqueta";
            // 
            // lblArticuloServicioClave
            // 
            this.lblArticuloServicioClave.CanShrink = true;
            this.lblArticuloServicioClave.Height = 0.151F;
            this.lblArticuloServicioClave.Left = 0F;
            this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
            this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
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
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 3.725291E-09F;
            this.lblArticuloServicioDescripcion.Width = 3.291F;
            // 
            // lblProveedorNombre
            // 
            this.lblProveedorNombre.CanShrink = true;
            this.lblProveedorNombre.Height = 0.151F;
            this.lblProveedorNombre.Left = 7.186F;
            this.lblProveedorNombre.Name = "lblProveedorNombre";
            this.lblProveedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.lblProveedorNombre.Text = "Costo Ult. Compra";
            this.lblProveedorNombre.Top = 0F;
            this.lblProveedorNombre.Width = 1.156F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 8.318001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.04399919F;
            // 
            // lblUnidadVenta
            // 
            this.lblUnidadVenta.CanShrink = true;
            this.lblUnidadVenta.Height = 0.151F;
            this.lblUnidadVenta.Left = 4.469F;
            this.lblUnidadVenta.Name = "lblUnidadVenta";
            this.lblUnidadVenta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.lblUnidadVenta.Text = "U/M Venta";
            this.lblUnidadVenta.Top = 0F;
            this.lblUnidadVenta.Width = 1.052973F;
            // 
            // lblFechaAlta
            // 
            this.lblFechaAlta.CanShrink = true;
            this.lblFechaAlta.Height = 0.151F;
            this.lblFechaAlta.Left = 5.599987F;
            this.lblFechaAlta.MultiLine = false;
            this.lblFechaAlta.Name = "lblFechaAlta";
            this.lblFechaAlta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.lblFechaAlta.Text = "Codigo de Barras";
            this.lblFechaAlta.Top = 8.381902E-09F;
            this.lblFechaAlta.Width = 1.377013F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtClaveEmpresa,
            this.textBox11,
            this.textBox1});
            this.groupHeaderEmpresa.DataField = "ClaveEmpresa";
            this.groupHeaderEmpresa.Height = 0.151F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            this.groupHeaderEmpresa.Format += new System.EventHandler(this.groupHeaderEmpresa_Format);
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "Empresa.Nombre";
            this.textBox2.Height = 0.125F;
            this.textBox2.Left = 1.544F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 3.725291E-09F;
            this.textBox2.Width = 6.116F;
            // 
            // txtClaveEmpresa
            // 
            this.txtClaveEmpresa.CanShrink = true;
            this.txtClaveEmpresa.DataField = "Empresa.Clave";
            this.txtClaveEmpresa.Height = 0.125F;
            this.txtClaveEmpresa.Left = 1.228F;
            this.txtClaveEmpresa.Name = "txtClaveEmpresa";
            this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
            this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.txtClaveEmpresa.Text = "123";
            this.txtClaveEmpresa.Top = 0F;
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
            this.textBox11.Top = 3.725291E-09F;
            this.textBox11.Width = 0.04399919F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.151F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Empresa:";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.812F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalRegistrosEmpresa,
            this.lblTotalEmpresa});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // txtTotalRegistrosEmpresa
            // 
            this.txtTotalRegistrosEmpresa.CanShrink = true;
            this.txtTotalRegistrosEmpresa.DataField = "Clave";
            this.txtTotalRegistrosEmpresa.Height = 0.125F;
            this.txtTotalRegistrosEmpresa.Left = 1.806F;
            this.txtTotalRegistrosEmpresa.Name = "txtTotalRegistrosEmpresa";
            this.txtTotalRegistrosEmpresa.OutputFormat = resources.GetString("txtTotalRegistrosEmpresa.OutputFormat");
            this.txtTotalRegistrosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalRegistrosEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalRegistrosEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtTotalRegistrosEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalRegistrosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalRegistrosEmpresa.Text = "123";
            this.txtTotalRegistrosEmpresa.Top = 0F;
            this.txtTotalRegistrosEmpresa.Width = 0.4169999F;
            // 
            // lblTotalEmpresa
            // 
            this.lblTotalEmpresa.CanShrink = true;
            this.lblTotalEmpresa.Height = 0.151F;
            this.lblTotalEmpresa.Left = 0F;
            this.lblTotalEmpresa.Name = "lblTotalEmpresa";
            this.lblTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.lblTotalEmpresa.Text = "Registros Empresa:";
            this.lblTotalEmpresa.Top = 0F;
            this.lblTotalEmpresa.Width = 1.41F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.textBox3,
            this.textBox12,
            this.textBox6});
            this.groupHeaderSucursal.DataField = "ClaveSucursal";
            this.groupHeaderSucursal.Height = 0.151F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.DataField = "Sucursal.Clave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 1.266F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.txtClaveSucursal.Text = "123";
            this.txtClaveSucursal.Top = 3.725291E-09F;
            this.txtClaveSucursal.Width = 0.234F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "Sucursal.Nombre";
            this.textBox3.Height = 0.125F;
            this.textBox3.Left = 1.544F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 3.725291E-09F;
            this.textBox3.Width = 6.116F;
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
            this.textBox12.Top = 3.725291E-09F;
            this.textBox12.Width = 0.04399919F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.151F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Sucursal:";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.812F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalRegistrosSucursal,
            this.lblTotalSucursal});
            this.groupFooterSucursal.Height = 0.25F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // txtTotalRegistrosSucursal
            // 
            this.txtTotalRegistrosSucursal.CanShrink = true;
            this.txtTotalRegistrosSucursal.DataField = "Clave";
            this.txtTotalRegistrosSucursal.Height = 0.125F;
            this.txtTotalRegistrosSucursal.Left = 1.806F;
            this.txtTotalRegistrosSucursal.Name = "txtTotalRegistrosSucursal";
            this.txtTotalRegistrosSucursal.OutputFormat = resources.GetString("txtTotalRegistrosSucursal.OutputFormat");
            this.txtTotalRegistrosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalRegistrosSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalRegistrosSucursal.SummaryGroup = "groupHeaderSucursal";
            this.txtTotalRegistrosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalRegistrosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalRegistrosSucursal.Text = "123";
            this.txtTotalRegistrosSucursal.Top = 0F;
            this.txtTotalRegistrosSucursal.Width = 0.4170001F;
            // 
            // lblTotalSucursal
            // 
            this.lblTotalSucursal.CanShrink = true;
            this.lblTotalSucursal.Height = 0.151F;
            this.lblTotalSucursal.Left = 0F;
            this.lblTotalSucursal.Name = "lblTotalSucursal";
            this.lblTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.lblTotalSucursal.Text = "Registros Sucursal:";
            this.lblTotalSucursal.Top = 0F;
            this.lblTotalSucursal.Width = 1.41F;
            // 
            // groupHeaderProveedor
            // 
            this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox33,
            this.textBox35,
            this.textBox36,
            this.textBox37});
            this.groupHeaderProveedor.DataField = "ClaveProveedor";
            this.groupHeaderProveedor.Height = 0.151F;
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
                "coration: underline; ddo-char-set: 1";
            this.textBox33.Text = "Proveedor:";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.812F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Proveedor.Clave";
            this.textBox35.Height = 0.125F;
            this.textBox35.Left = 0.96F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox35.Text = "5120";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.54F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Proveedor.Nombre";
            this.textBox36.Height = 0.125F;
            this.textBox36.Left = 1.574F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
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
            this.textBox37.Top = 3.725291E-09F;
            this.textBox37.Width = 0.04399919F;
            // 
            // groupFooterProveedor
            // 
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.txtTotalRegistrosProveedor});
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
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox38.Text = "Registros Proveedor:";
            this.textBox38.Top = 9.313229E-10F;
            this.textBox38.Width = 1.41F;
            // 
            // txtTotalRegistrosProveedor
            // 
            this.txtTotalRegistrosProveedor.CanShrink = true;
            this.txtTotalRegistrosProveedor.DataField = "Clave";
            this.txtTotalRegistrosProveedor.Height = 0.125F;
            this.txtTotalRegistrosProveedor.Left = 1.695F;
            this.txtTotalRegistrosProveedor.Name = "txtTotalRegistrosProveedor";
            this.txtTotalRegistrosProveedor.OutputFormat = resources.GetString("txtTotalRegistrosProveedor.OutputFormat");
            this.txtTotalRegistrosProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalRegistrosProveedor.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalRegistrosProveedor.SummaryGroup = "groupHeaderProveedor";
            this.txtTotalRegistrosProveedor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalRegistrosProveedor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalRegistrosProveedor.Text = "5120";
            this.txtTotalRegistrosProveedor.Top = 0F;
            this.txtTotalRegistrosProveedor.Width = 0.5280001F;
            // 
            // groupHeaderCategoria
            // 
            this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox29,
            this.textBox32,
            this.textBox34});
            this.groupHeaderCategoria.DataField = "ClaveCategoria";
            this.groupHeaderCategoria.Height = 0.151F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "Categoria.Clave";
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 0.96F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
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
                "coration: underline; ddo-char-set: 1";
            this.textBox29.Text = "Categoria:";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.812F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.DataField = "Categoria.Nombre";
            this.textBox32.Height = 0.125F;
            this.textBox32.Left = 1.574F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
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
            this.textBox34.Top = 3.725291E-09F;
            this.textBox34.Width = 0.04399919F;
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCategoria,
            this.txtTotalRegistrosCategoria});
            this.groupFooterCategoria.Height = 0.25F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.Format += new System.EventHandler(this.groupFooterCategoria_Format);
            // 
            // lblTotalCategoria
            // 
            this.lblTotalCategoria.CanShrink = true;
            this.lblTotalCategoria.Height = 0.151F;
            this.lblTotalCategoria.Left = 0F;
            this.lblTotalCategoria.Name = "lblTotalCategoria";
            this.lblTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.lblTotalCategoria.Text = "Registros Categoria:";
            this.lblTotalCategoria.Top = 0F;
            this.lblTotalCategoria.Width = 1.41F;
            // 
            // txtTotalRegistrosCategoria
            // 
            this.txtTotalRegistrosCategoria.CanShrink = true;
            this.txtTotalRegistrosCategoria.DataField = "Clave";
            this.txtTotalRegistrosCategoria.Height = 0.125F;
            this.txtTotalRegistrosCategoria.Left = 1.5F;
            this.txtTotalRegistrosCategoria.Name = "txtTotalRegistrosCategoria";
            this.txtTotalRegistrosCategoria.OutputFormat = resources.GetString("txtTotalRegistrosCategoria.OutputFormat");
            this.txtTotalRegistrosCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalRegistrosCategoria.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalRegistrosCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtTotalRegistrosCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalRegistrosCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalRegistrosCategoria.Text = "1";
            this.txtTotalRegistrosCategoria.Top = 0F;
            this.txtTotalRegistrosCategoria.Width = 0.7230001F;
            // 
            // groupHeaderLinea
            // 
            this.groupHeaderLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox8,
            this.textBox13,
            this.textBox20});
            this.groupHeaderLinea.DataField = "LineaImpresion";
            this.groupHeaderLinea.Height = 0.151F;
            this.groupHeaderLinea.Name = "groupHeaderLinea";
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "LineaImpresion ";
            this.textBox7.Height = 0.125F;
            this.textBox7.Left = 0.62F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "5120";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.88F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "NombreLinea";
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 1.544F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 3.725291E-09F;
            this.textBox8.Width = 6.116F;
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
            this.textBox13.Width = 0.04399919F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.151F;
            this.textBox20.Left = 0F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Linea:";
            this.textBox20.Top = 3.725291E-09F;
            this.textBox20.Width = 0.62F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtTotalRegistrosLinea});
            this.groupFooterLinea.Height = 0.25F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.151F;
            this.textBox26.Left = 0F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox26.SummaryGroup = "groupHeaderLinea";
            this.textBox26.Text = "Registros Linea:";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 1.41F;
            // 
            // txtTotalRegistrosLinea
            // 
            this.txtTotalRegistrosLinea.CanShrink = true;
            this.txtTotalRegistrosLinea.DataField = "Clave";
            this.txtTotalRegistrosLinea.Height = 0.125F;
            this.txtTotalRegistrosLinea.Left = 1.5F;
            this.txtTotalRegistrosLinea.Name = "txtTotalRegistrosLinea";
            this.txtTotalRegistrosLinea.OutputFormat = resources.GetString("txtTotalRegistrosLinea.OutputFormat");
            this.txtTotalRegistrosLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalRegistrosLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalRegistrosLinea.SummaryGroup = "groupHeaderLinea";
            this.txtTotalRegistrosLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalRegistrosLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalRegistrosLinea.Text = "1";
            this.txtTotalRegistrosLinea.Top = 0F;
            this.txtTotalRegistrosLinea.Width = 0.7230001F;
            // 
            // rptArticulosEspecialCodigoBarras
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.712001F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiqueta);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderProveedor);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.groupHeaderLinea);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterProveedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norm" +
                        "al; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptArticulosLineasCategoria_ReportStart);
            this.DataInitialize += new System.EventHandler(this.rptArticulosLineasCategoria_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaAlta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProveedorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnidadVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFechaAlta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistrosLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
        private PageHeader pageHeader;
        private Detail detail;

        private PageFooter pageFooter;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        /// <summary>
        /// Holds the column captions that sit above all the data groups. They line up by Left and
        /// Width with the detail text boxes below them.
        /// </summary>
        private GroupHeader groupHeaderEtiqueta;
        private GroupFooter groupFooterEtiquetas;
        private TextBox lblArticuloServicioClave;
        private TextBox lblArticuloServicioDescripcion;
        private TextBox lblProveedorNombre;
        private TextBox textBox18;
        private TextBox lblUnidadVenta;
        private TextBox lblFechaAlta;
        private TextBox txtArticuloNombre;
        private TextBox txtArticuloClave;
        private TextBox txtProveedorNombre;
        private TextBox textBox5;
        private TextBox txtUnidadVenta;
        private TextBox txtFechaAlta;
        private GroupHeader groupHeaderEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupHeaderSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupHeaderProveedor;
        private GroupFooter groupFooterProveedor;
        private GroupHeader groupHeaderCategoria;
        private GroupFooter groupFooterCategoria;
        private GroupHeader groupHeaderLinea;
        private GroupFooter groupFooterLinea;
        private TextBox textBox2;
        private TextBox txtClaveEmpresa;
        private TextBox textBox11;
        private TextBox textBox1;
        private TextBox txtClaveSucursal;
        private TextBox textBox3;
        private TextBox textBox12;
        private TextBox textBox6;
        private TextBox textBox33;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox27;
        private TextBox textBox29;
        private TextBox textBox32;
        private TextBox textBox34;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox13;
        private TextBox textBox20;
        /// <summary>
        /// The Text of these total boxes is read by the footer Format handlers, so changing their
        /// DataField, summary settings or OutputFormat changes which footers get hidden.
        /// </summary>
        private TextBox lblTotalCategoria;
        private TextBox txtTotalRegistrosCategoria;
        private TextBox textBox38;
        private TextBox txtTotalRegistrosProveedor;
        private TextBox txtTotalRegistrosSucursal;
        private TextBox lblTotalSucursal;
        private TextBox txtTotalRegistrosEmpresa;
        private TextBox lblTotalEmpresa;
        private TextBox textBox26;
        private TextBox txtTotalRegistrosLinea;
	}
}
