/*
 * Lays out a physical-inventory count sheet. Each row shows an article's key, description and unit
 * beside boxed spaces for the counted quantity and notes, grouped by company, branch, inventory
 * account, line, subline and category. The parameterised constructor copies string options from an
 * array into fields. ReportStart then uses those fields to resize the description and switch whole
 * grouping levels on or off. The group-footer Format handlers turn the page-break flags into
 * NewPage settings on the matching headers, and detail_Format pads short descriptions on each row.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using NHibernate;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Summary description for rptListadoParaTomaInventarioFisico.
    /// </summary>
    public partial class rptListadoParaTomaInventarioFisico : DataDynamics.ActiveReports.ActiveReport
    {
        private ISession db;
        /// <summary>
        /// These page-break flags are each passed to bool.Parse in a footer Format handler, so each
        /// must read "true" or "false" in any case, or formatting throws FormatException; that
        /// includes the empty default left by the parameterless constructor.
        /// </summary>
        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaLineaSubLinea = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        /// <summary>
        /// Compared with the literal "true"; the constructor lowercases the source value, so "True"
        /// also matches.
        /// </summary>
        private string OcultarExistenciaActual = string.Empty;
        private string OcultarCostoUnitario = string.Empty;
        private string _ordenadoPrimeroPor = string.Empty;
        private string _ordenadoDespuesPor1 = string.Empty;
        private string _ordenadoDespuesPor2 = string.Empty;
        private int IdEmpresa = 0;
        private string _claveArticulo = string.Empty;

        public rptListadoParaTomaInventarioFisico()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// ParametrosExtras must hold at least nine entries, since index 8 is read. Positions 0 to
        /// 3 are the page-break flags for subline, inventory account, branch and company, position
        /// 5 drives both hide options, and positions 6 to 8 hold the sort and grouping choices.
        /// Position 5 must not be null, because ToLower is called on it.
        /// </summary>
        public rptListadoParaTomaInventarioFisico(string[] ParametrosExtras, ISession db, int IdEmpresa)
        {
            this.db = db;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            saltoHojaLineaSubLinea = ParametrosExtras[0];
            saltoHojaCuentaInventario=ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarExistenciaActual = ParametrosExtras[5].ToLower();
            OcultarCostoUnitario = ParametrosExtras[5].ToLower();
            saltoHojaEmpresa = ParametrosExtras[3];
            this.IdEmpresa = IdEmpresa;

            // Encabezados Empresa, Sucursal, CuentaInventario, Linea, Categoria
            this.groupHeaderEmpresa.Visible = false;
            // The header is collapsed to zero height as well as hidden, so it leaves no blank
            // space.
            this.groupHeaderEmpresa.Height = 0;
            this.groupHeaderLinea.Visible = false;
            this.groupHeaderLinea.Height = 0;

            this._ordenadoPrimeroPor=ParametrosExtras[6];
            this._ordenadoDespuesPor1 = ParametrosExtras[7];
            this._ordenadoDespuesPor2 = ParametrosExtras[8];
        }

        #region [ActiveReport Events]
        private void rptListado_DataInitialize(object sender, EventArgs e)
        {
            this.groupHeaderEmpresa.Visible = false;
            this.groupHeaderEmpresa.Height = 0;
            this.groupHeaderLinea.Visible = false;
            this.groupHeaderLinea.Height = 0;
        }
        /// <summary>
        /// NewPage is set only after a footer has been formatted, so the break lands before the
        /// next group and never before the first. For example, with "true" and sublines A and B, A
        /// follows the column labels and B starts a new page.
        /// </summary>
        private void groupFooterSublineas_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaLineaSubLinea))
                groupHeaderSubLinea.NewPage = NewPage.Before;
        }
        private void groupFooterLineas_Format(object sender, EventArgs e)
        {
            if (groupHeaderLinea.Visible)
            {
                if (bool.Parse(saltoHojaLineaSubLinea))
                    groupHeaderLinea.NewPage = NewPage.Before;
            }
        }
        private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaCuentaInventario))
                groupHeaderCuentaInventario.NewPage = NewPage.Before;
        }
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaSucursal))
                groupHeaderSucursal.NewPage = NewPage.Before;
        }
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaEmpresa))
                groupHeaderEmpresa.NewPage = NewPage.Before;
        }
        private void rptListadoParaTomaInventarioFisico_ReportStart(object sender, EventArgs e)
        {

            // If both options are "true", the second assignment wins and the description is 4.934
            // wide.
            if (OcultarCostoUnitario == "true")
            {
                this.txtDescripcionArticulo.Size = new SizeF(3.696f, this.txtDescripcionArticulo.Size.Height);
            }

            if (OcultarExistenciaActual == "true")
            {
                this.txtDescripcionArticulo.Size = new SizeF(4.934f, this.txtDescripcionArticulo.Size.Height);
            }

            //Se activa segundo agrupamiento
            if(this._ordenadoDespuesPor2=="1")
            {
                // The value "1" drops the category level; clearing DataField stops grouping by
                // CategoriaClave.
                this.groupFooterCategoria.Visible = false;
                this.groupHeaderCategoria.DataField = "";
                this.groupHeaderCategoria.Visible = false;
            }
            //categoria
            if (this._ordenadoDespuesPor2 == "2")
            {
                // The value "2" groups by category alone and hides the line and subline levels at
                // zero height; any other value keeps the designer's subline and category groups.
                this.groupFooterCategoria.Visible = true;
                this.groupHeaderCategoria.DataField = "CategoriaClave";
                this.groupHeaderCategoria.Visible = true;

                this.groupFooterLineas.Visible = false;
                this.groupHeaderLinea.DataField = "";
                this.groupHeaderLinea.Visible = false;
                this.groupHeaderLinea.Height = 0;

                this.groupFooterSublineas.Visible = false;
                this.groupHeaderSubLinea.DataField = "";
                this.groupHeaderSubLinea.Visible = false;
                this.groupHeaderSubLinea.Height = 0;
            }

            //Se activa primer agrupamiento
            if (this._ordenadoDespuesPor1 != "1")
            {
                // Any value other than "1" removes the inventory-account grouping level.
                this.groupFooterCuentaInventario.Visible = false;
                this.groupHeaderCuentaInventario.DataField = "";
                this.groupHeaderCuentaInventario.Visible = false;
            }

        }
        #endregion

        private void detail_Format(object sender, EventArgs e)
        {
            // With the stock column hidden, the description spans 4.934, so a description under 40
            // characters after trimming gets a long dashed leader. The box cannot grow, so the
            // surplus is clipped at its edge. For example, "TORNILLO" prints as "TORNILLO- - -
            // ..." out to the width, while a 45-character name is only trimmed.
            if (OcultarExistenciaActual == "true" && txtDescripcionArticulo.Text.Trim().Length < 40)
            {
                txtDescripcionArticulo.Text = txtDescripcionArticulo.Text.Trim()+"- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            }
            else
            {
                txtDescripcionArticulo.Text = txtDescripcionArticulo.Text.Trim();
            }
        }


    }
}
