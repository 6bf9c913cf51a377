/*
 * Event handlers for an ActiveReports report bound to a list of ArticuloCosteo rows, most of them
 * deciding whether a group footer prints and how tall it is. The line, sub-line and company footer
 * handlers compare the text of their entries and exits quantity totals with those of another
 * footer and, when both pairs match, hide the footer with zero height. Otherwise they show it and
 * drop an empty exits or entries row. These handlers share the string field
 * OcultarTotalesCuentaSucursalEmpresa as a "true"/"false" flag, and each resets it to "false"
 * before deciding. DataInitialize resets the row index y and sets the decimal format, and
 * FetchData then uses y to show the company header only on rows whose company differs from
 * IdEmpresa.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosInventarioHistoricoMovimientos.
	/// </summary>
	partial class rptMovimientosInventarioHistoricoMovimientos
	{
		/// <summary>
		/// Runs while the line footer is formatted. It hides the footer when its entries quantity
		/// text equals the sub-line footer's and its exits quantity text equals the article
		/// footer's. For example "10.00"/"10.00" together with "4.00"/"4.00" hides it, and two
		/// empty texts also count as equal. A shown footer starts at 0.25 high and loses one box
		/// height for each empty half. Last, a _parametros with a Length of seven or less hides the
		/// footer, whatever was decided above.
		/// </summary>
		private void groupFooterLinea_Format(object sender, System.EventArgs e)
		{
            // The flag is shared with the other footer handlers, so it is reset before each
            // decision, and bool.Parse below reads only the strings written here.
            OcultarTotalesCuentaSucursalEmpresa = "false";

            if (this.txtTotalLineaEntradasCantidad.Text == this.txtTotalSubLineaEntradasCantidad.Text &&
                this.txtTotalLineaSalidasCantidad.Text == this.txtTotalArticulosSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            // A footer that is already hidden skips this whole block, so in that case only the
            // _parametros check below touches it.
            if (this.groupFooterLinea.Visible)
            {
                if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
                {
                    this.groupFooterLinea.Height = 0;
                    this.groupFooterLinea.Visible = false;
                    this.txtTotalLineaEntradasCantidad.Visible = false;
                    this.txtTotalLineaEntradasImporte.Visible = false;
                    this.txtTotalLineaSalidasCantidad.Visible = false;
                    this.txtTotalLineaSalidasImporte.Visible = false;
                    this.txtFooterClaveLinea.Visible = false;
                    this.txtFooterLabelLinea.Visible = false;
                    this.txtTotalSalidasLinea.Visible = false;
                    this.txtTotalEntradasLinea.Visible = false;
                }
                else
                {
                    this.groupFooterLinea.Visible = true;
                    // Full height for both rows. Each empty half below subtracts the exits amount
                    // box height h, giving 0.25 - h when one half is empty.
                    this.groupFooterLinea.Height = (float)0.250;
                    this.txtTotalLineaEntradasCantidad.Visible = true;
                    this.txtTotalLineaEntradasImporte.Visible = true;
                    this.txtTotalLineaSalidasCantidad.Visible = true;
                    this.txtTotalLineaSalidasImporte.Visible = true;
                    this.txtFooterClaveLinea.Visible = true;
                    this.txtFooterLabelLinea.Visible = true;
                    this.txtTotalSalidasLinea.Visible = true;
                    this.txtTotalEntradasLinea.Visible = true;

                    // An empty exits quantity removes the whole exits row: its quantity, amount
                    // and label boxes.
                    if (string.IsNullOrEmpty(this.txtTotalLineaSalidasCantidad.Text))
                    {
                        this.groupFooterLinea.Height = this.groupFooterLinea.Height - this.txtTotalLineaSalidasImporte.Height;
                        this.txtTotalLineaSalidasCantidad.Visible = false;
                        this.txtTotalLineaSalidasImporte.Visible = false;
                        this.txtTotalSalidasLinea.Visible = false;
                    }
                    // An empty entries quantity removes the entries row and moves the three exits
                    // boxes up to the entries boxes' Y, keeping their X, so a lone exits row
                    // prints where the entries row was.
                    if (string.IsNullOrEmpty(this.txtTotalLineaEntradasCantidad.Text))
                    {
                        this.groupFooterLinea.Height = this.groupFooterLinea.Height - this.txtTotalLineaSalidasImporte.Height;
                        this.txtTotalLineaEntradasCantidad.Visible = false;
                        this.txtTotalLineaEntradasImporte.Visible = false;
                        this.txtTotalEntradasLinea.Visible = false;
                        this.txtTotalLineaSalidasCantidad.Location = new System.Drawing.PointF(this.txtTotalLineaSalidasCantidad.Location.X, this.txtTotalLineaEntradasCantidad.Location.Y);
                        this.txtTotalLineaSalidasImporte.Location = new System.Drawing.PointF(this.txtTotalLineaSalidasImporte.Location.X, this.txtTotalLineaEntradasImporte.Location.Y);
                        this.txtTotalSalidasLinea.Location = new System.Drawing.PointF(this.txtTotalSalidasLinea.Location.X, this.txtTotalEntradasLinea.Location.Y);
                    }
                }
            }

            // This check comes after the match test so that it wins: when _parametros.Length is
            // seven or less, the line footer is hidden even if it was just shown.
            if (!(_parametros.Length > 7))
            {
                this.groupFooterLinea.Height = 0;
                this.groupFooterLinea.Visible = false;
                this.txtTotalLineaEntradasCantidad.Visible = false;
                this.txtTotalLineaEntradasImporte.Visible = false;
                this.txtTotalLineaSalidasCantidad.Visible = false;
                this.txtTotalLineaSalidasImporte.Visible = false;
                this.txtFooterClaveLinea.Visible = false;
                this.txtFooterLabelLinea.Visible = false;
                this.txtTotalSalidasLinea.Visible = false;
                this.txtTotalEntradasLinea.Visible = false;
            }
        }

		/// <summary>
		/// Sets the branch footer's page break and layout before it prints. When saltoHojaSucursal
		/// parses as true, a new page starts after this footer. The shown layout is 0.25 high, and
		/// an empty exits quantity removes the exits row and subtracts the exits amount box height.
		/// An empty entries quantity is not handled here, unlike in the line and sub-line footers.
		/// </summary>
		private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
		{
            OcultarTotalesCuentaSucursalEmpresa = "false";
            
            // bool.Parse accepts only "true" or "false" in any letter case: null throws
            // ArgumentNullException and other text throws FormatException, so saltoHojaSucursal
            // must hold one of them before this footer prints.
            if (bool.Parse(saltoHojaSucursal))
                this.groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;

            if (this.txtTotalSucursalEntradasCantidad.Text == this.txtTotalCuentaEntradasCantidad.Text && this.txtTotalCuentaEntradasCantidad.Visible &&
                this.txtTotalCuentaSalidasCantidad.Text == this.txtTotalSucursalSalidasCantidad.Text && this.txtTotalCuentaSalidasCantidad.Visible)
            {
                OcultarTotalesCuentaSucursalEmpresa = "false";
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterSucursal.Height = 0;
                this.groupFooterSucursal.Visible = false;
                this.txtTotalSucursalEntradasCantidad.Visible = false;
                this.txtTotalSucursalEntradasImporte.Visible = false;
                this.txtTotalSucursalSalidasCantidad.Visible = false;
                this.txtTotalSucursalSalidasImporte.Visible = false;
                this.txtFooterSucursalClave.Visible = false;
                this.txtTotalSalidasSucursal.Visible = false;
                this.txtTotalEntradasSucursal.Visible = false;
            }
            else
            {
                this.groupFooterSucursal.Height = (float)0.25;
                this.groupFooterSucursal.Visible = true;
                this.txtTotalSucursalEntradasCantidad.Visible = true;
                this.txtTotalSucursalEntradasImporte.Visible = true;
                this.txtTotalSucursalSalidasCantidad.Visible = true;
                this.txtTotalSucursalSalidasImporte.Visible = true;
                this.txtFooterSucursalClave.Visible = true;
                this.txtTotalSalidasSucursal.Visible = true;
                this.txtTotalEntradasSucursal.Visible = true;

                if (string.IsNullOrEmpty(this.txtTotalSucursalSalidasCantidad.Text))
                {
                    this.groupFooterSucursal.Height = this.groupFooterSucursal.Height - this.txtTotalSucursalSalidasImporte.Height;
                    this.txtTotalSucursalSalidasCantidad.Visible = false;
                    this.txtTotalSucursalSalidasImporte.Visible = false;
                    this.txtTotalSalidasSucursal.Visible = false;
                }
            }
        }

		/// <summary>
		/// Handles the company footer in two steps: first the page break option, then the match
		/// test against the branch footer's entries and exits quantity texts. When both pairs are
		/// equal, the footer is hidden with zero height. Otherwise it is shown 0.75 high, three
		/// times the other footers, minus the exits amount box height when the exits quantity is
		/// empty.
		/// </summary>
		private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e)
		{
            OcultarTotalesCuentaSucursalEmpresa = "false";

            // The break is set on the company group header as NewPage.Before, not on this footer,
            // and nothing here sets it back once saltoHojaEmpresa has been true.
            if (bool.Parse(saltoHojaEmpresa))
                this.groupEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;


            if (this.txtTotalEmpresaEntradasCantidad.Text == this.txtTotalSucursalEntradasCantidad.Text &&
                this.txtTotalEmpresaSalidasCantidad.Text == this.txtTotalSucursalSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterEmpresa.Height = 0;
                this.groupFooterEmpresa.Visible = false;
                this.txtTotalEmpresaEntradasCantidad.Visible = false;
                this.txtTotalEmpresaEntradasImporte.Visible = false;
                this.txtTotalEmpresaSalidasCantidad.Visible = false;
                this.txtTotalEmpresaSalidasImporte.Visible = false;
                this.txtFooterEmpresaClave.Visible = false;
                this.txtFooterEmpresaLabel.Visible = false;
                this.txtTotalSalidasEmpresa.Visible = false;
                this.txtTotalEntradasEmpresa.Visible = false;
            }
            else
            {
                this.groupFooterEmpresa.Height = (float)0.75;
                this.groupFooterEmpresa.Visible = true;
                this.txtTotalEmpresaEntradasCantidad.Visible = true;
                this.txtTotalEmpresaEntradasImporte.Visible = true;
                this.txtTotalEmpresaSalidasCantidad.Visible = true;
                this.txtTotalEmpresaSalidasImporte.Visible = true;
                this.txtFooterEmpresaClave.Visible = true;
                this.txtFooterEmpresaLabel.Visible = true;
                this.txtTotalSalidasEmpresa.Visible = true;
                this.txtTotalEntradasEmpresa.Visible = true;


                if (string.IsNullOrEmpty(this.txtTotalEmpresaSalidasCantidad.Text))
                {
                    this.groupFooterEmpresa.Height = this.groupFooterEmpresa.Height - this.txtTotalEmpresaSalidasImporte.Height;
                    this.txtTotalEmpresaSalidasCantidad.Visible = false;
                    this.txtTotalEmpresaSalidasImporte.Visible = false;
                    this.txtTotalSalidasEmpresa.Visible = false;
                }
            }
        }

        /// <summary>
        /// Runs once per data row and reads row y of the data source, which must be an
        /// IList&lt;ArticuloCosteo&gt;: a null or other source throws at the casts. The company
        /// header is hidden when the row's company Id equals IdEmpresa and shown otherwise. For
        /// example, with IdEmpresa 5 and rows of companies 5, 5, 7, it is hidden, hidden, shown. y
        /// grows on every call with a non-empty source, even past the last row, and DataInitialize
        /// sets it back to 0.
        /// </summary>
        private void rptMovimientosInventarioHistoricoMovimientos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            if (((System.Collections.IList)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count > 0)
            {
                int renglones = (((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ArticuloCosteo>)(((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as object)).Count);

                // Past the last row nothing is read, and only y advances.
                if (this.y < renglones)
                {
                    // Because renglon is dynamic, IdEmpresa.Id is bound at run time, so a missing
                    // member fails with a RuntimeBinderException when the row is read rather than
                    // at compile time.
                    dynamic renglon = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ArticuloCosteo>)(((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as object))[y];
                    if (this.IdEmpresa == renglon.IdEmpresa.Id)
                    {
                        this.groupEmpresa.Visible = false;
                    }
                    else
                    {
                        this.groupEmpresa.Visible = true;
                    }
                }
                y++;
            }
        }

        private void groupFooterArticuloServicio_BeforePrint(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Sub-line footer: hidden when its entries and exits quantity texts equal the article
        /// footer's, otherwise shown 0.25 high. An empty exits or entries half is removed as in the
        /// line footer, and when entries are empty the exits boxes are moved up.
        /// </summary>
        private void groupFooterSubLinea_BeforePrint(object sender, System.EventArgs e)
        {

            OcultarTotalesCuentaSucursalEmpresa = "false";

            if (this.txtTotalSubLineaEntradasCantidad.Text == this.txtTotalArticulosEntradasCantidad.Text && 
                this.txtTotalSubLineaSalidasCantidad.Text == this.txtTotalArticulosSalidasCantidad.Text) 
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterSubLinea.Height = 0;
                this.groupFooterSubLinea.Visible = false;
                this.txtTotalSubLineaEntradasCantidad.Visible = false;
                this.txtTotalSubLineaEntradasImporte.Visible = false;
                this.txtTotalSubLineaSalidasCantidad.Visible = false;
                this.txtTotalSubLineaSalidasImporte.Visible = false;
                this.txtFooterClaveSubLinea.Visible = false;
                this.txtFooterLabelSubLinea.Visible = false;
                this.txtTotalSalidasSubLinea.Visible = false;
                this.txtTotalEntradasSubLinea.Visible = false;

            }
            else
            {
                this.groupFooterSubLinea.Height = (float)0.25;
                this.groupFooterSubLinea.Visible = true;
                this.txtTotalSubLineaEntradasCantidad.Visible = true;
                this.txtTotalSubLineaEntradasImporte.Visible = true;
                this.txtTotalSubLineaSalidasCantidad.Visible = true;
                this.txtTotalSubLineaSalidasImporte.Visible = true;
                this.txtFooterClaveSubLinea.Visible = true;
                this.txtFooterLabelSubLinea.Visible = true;
                this.txtTotalSalidasSubLinea.Visible = true;
                this.txtTotalEntradasSubLinea.Visible = true;

                if (string.IsNullOrEmpty(this.txtTotalSubLineaSalidasCantidad.Text))
                {
                    this.groupFooterSubLinea.Height = this.groupFooterSubLinea.Height - this.txtTotalSubLineaSalidasImporte.Height;
                    this.txtTotalSubLineaSalidasCantidad.Visible = false;
                    this.txtTotalSubLineaSalidasImporte.Visible = false;
                    this.txtTotalSalidasSubLinea.Visible = false;
                }
                if (string.IsNullOrEmpty(this.txtTotalSubLineaEntradasCantidad.Text))
                {
                    this.groupFooterSubLinea.Height = this.groupFooterSubLinea.Height - this.txtTotalSubLineaSalidasImporte.Height;
                    this.txtTotalSubLineaEntradasCantidad.Visible = false;
                    this.txtTotalSubLineaEntradasImporte.Visible = false;
                    this.txtTotalEntradasSubLinea.Visible = false;
                    this.txtTotalSubLineaSalidasCantidad.Location = new System.Drawing.PointF(this.txtTotalSubLineaSalidasCantidad.Location.X, this.txtTotalSubLineaEntradasCantidad.Location.Y);
                    this.txtTotalSubLineaSalidasImporte.Location = new System.Drawing.PointF(this.txtTotalSubLineaSalidasImporte.Location.X, this.txtTotalSubLineaEntradasImporte.Location.Y);
                    this.txtTotalSalidasSubLinea.Location = new System.Drawing.PointF(this.txtTotalSalidasSubLinea.Location.X, this.txtTotalEntradasSubLinea.Location.Y);
                }
            }
        }

        /// <summary>
        /// Repeats the line footer test of groupFooterLinea_Format before printing, comparing the
        /// entries quantity with the sub-line's and the exits quantity with the article footer's.
        /// Unlike that handler, it has no visibility check, ignores _parametros and leaves
        /// txtFooterLabelLinea as it was.
        /// </summary>
        private void groupFooterLinea_BeforePrint(object sender, System.EventArgs e)
        {

            OcultarTotalesCuentaSucursalEmpresa = "false";

            if (this.txtTotalLineaEntradasCantidad.Text == this.txtTotalSubLineaEntradasCantidad.Text &&
                this.txtTotalLineaSalidasCantidad.Text == this.txtTotalArticulosSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterLinea.Height = 0;
                this.groupFooterLinea.Visible = false;
                this.txtTotalLineaEntradasCantidad.Visible = false;
                this.txtTotalLineaEntradasImporte.Visible = false;
                this.txtTotalLineaSalidasCantidad.Visible = false;
                this.txtTotalLineaSalidasImporte.Visible = false;
                this.txtFooterClaveLinea.Visible = false;
                this.txtTotalSalidasLinea.Visible = false;
                this.txtTotalEntradasLinea.Visible = false;

            }
            else
            {
                this.groupFooterLinea.Visible = true;
                this.groupFooterLinea.Height = (float)0.250;
                this.txtTotalLineaEntradasCantidad.Visible = true;
                this.txtTotalLineaEntradasImporte.Visible = true;
                this.txtTotalLineaSalidasCantidad.Visible = true;
                this.txtTotalLineaSalidasImporte.Visible = true;
                this.txtFooterClaveLinea.Visible = true;
                this.txtTotalSalidasLinea.Visible = true;
                this.txtTotalEntradasLinea.Visible = true;

                if (string.IsNullOrEmpty(this.txtTotalLineaSalidasCantidad.Text))
                {
                    this.groupFooterLinea.Height = this.groupFooterLinea.Height - this.txtTotalLineaSalidasImporte.Height;
                    this.txtTotalLineaSalidasCantidad.Visible = false;
                    this.txtTotalLineaSalidasImporte.Visible = false;
                    this.txtTotalSalidasLinea.Visible = false;
                }
                // This subtracts the same exits amount box height as the exits case, so a footer
                // with both halves empty ends at 0.25 minus twice that height.
                if (string.IsNullOrEmpty(this.txtTotalLineaEntradasCantidad.Text))
                {
                    this.groupFooterLinea.Height = this.groupFooterLinea.Height - this.txtTotalLineaSalidasImporte.Height;
                    this.txtTotalLineaEntradasCantidad.Visible = false;
                    this.txtTotalLineaEntradasImporte.Visible = false;
                    this.txtTotalEntradasLinea.Visible = false;
                    this.txtTotalLineaSalidasCantidad.Location = new System.Drawing.PointF(this.txtTotalLineaSalidasCantidad.Location.X, this.txtTotalLineaEntradasCantidad.Location.Y);
                    this.txtTotalLineaSalidasImporte.Location = new System.Drawing.PointF(this.txtTotalLineaSalidasImporte.Location.X, this.txtTotalLineaEntradasImporte.Location.Y);
                    this.txtTotalSalidasLinea.Location = new System.Drawing.PointF(this.txtTotalSalidasLinea.Location.X, this.txtTotalEntradasLinea.Location.Y);
                }
            }
        }

        /// <summary>
        /// Before the rows are read: FetchData's row index starts again at the first row, and the quantities and
        /// costs print with the number of decimals the long parameter form gives.
        /// </summary>
        private void rptMovimientosInventarioHistoricoMovimientos_DataInitialize(object sender, System.EventArgs e)
        {
            this.y = 0;
            // With _numeroDecimalesFormato 2 this gives "#,##0.00", so 1234.5 prints as 1,234.50.
            // A negative count makes new string throw ArgumentOutOfRangeException.
            string formato = "#,##0." + new string('0', _numeroDecimalesFormato);
            // All five detail boxes listed share this one format, so their decimals always agree.
            foreach (DataDynamics.ActiveReports.TextBox campo in new[] { txtCantidad, txtCostoUnitario, txtCostoFinal, txtExistencia, txtExistenciaAnterior })
            {
                campo.OutputFormat = formato;
            }
        }

        /// <summary>The company header's visibility is decided per row in FetchData; its page break in the company footer.</summary>
        private void groupEmpresa_Format(object sender, System.EventArgs e)
        {
        }

        private void groupEmpresa_BeforePrint(object sender, System.EventArgs e)
        {
        }

        /// <summary>The account footer is laid out in its Format handler, as the article footer is.</summary>
        private void groupFooterCuentaInventario_BeforePrint(object sender, System.EventArgs e)
        {
        }
}
}
