/*
 * Decides, while an ActiveReports inventory listing runs, which group sections, totals and columns
 * appear on the page. DataInitialize sets the number format for every existence box from
 * _numeroDecimalesFormato. It also switches the group bands on or off according to _ordenamiento,
 * and drops the detail band when _contenidoTD is 2. Each group footer's BeforePrint compares its
 * existence total text with the total of an inner group and hides the footer when the two match,
 * recording its choice in the shared string flag OcultarTotalesCuentaSucursalEmpresa. Every footer
 * handler ends with OcultarColumnas, which hides cost and amount controls when
 * noMostrarColumnasCosto reads "TRUE" and then calls CambioNombreCorto to move the remaining
 * columns left.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioListadoInventarioCosteado : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// The account footer repeats the inner group when their formatted existence texts are
        /// equal, so it is hidden then. Orderings 1 and 2 compare against the line total and
        /// ordering 3 against the category total. Under any other ordering, such as 4, the shared
        /// flag is not assigned here and keeps whatever value an earlier handler left. Because text
        /// is compared, two amounts that format alike under the current decimal format count as
        /// equal.
        /// </summary>
        private void groupFooterCuentaInventario_BeforePrint(object sender, EventArgs e)
        {
            int cont = 0;
            if (_ordenamiento == 1 || _ordenamiento == 2)
            {
                if (this.txtExistenciaCuentaInventario.Text == this.txtExistenciaLinea.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
                else
                {
                    OcultarTotalesCuentaSucursalEmpresa = "false";
                }
            }
            else if (_ordenamiento == 3)
            {
                if (this.txtExistenciaCuentaInventario.Text == this.txtExistenciaCategoria.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
                else
                {
                    OcultarTotalesCuentaSucursalEmpresa = "false";
                }
            }

            #region Footers CuentaInventario

            // bool.Parse accepts only "true" or "false", ignoring case and surrounding whitespace;
            // any other string in the flag throws FormatException.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterCuentaInventario.Visible = false;
                this.txtExistenciaCuentaInventario.Visible = false;
                this.lblTotalCuenta.Visible = false;
                this.txtExistenciaConver1CU.Visible = false;
                this.txtImporteCuentaInventario.Visible = false;
                this.txtTotalCuentaInventario.Visible = false;
            }
            else
            {
                this.groupFooterCuentaInventario.Visible = true;
                this.txtExistenciaCuentaInventario.Visible = true;
                this.txtExistenciaConver1CU.Visible = true;
                this.lblTotalCuenta.Visible = true;
                this.txtImporteCuentaInventario.Visible = true;
                this.txtTotalCuentaInventario.Visible = true;
                // This flag is only ever set to "true" in this file; nothing here sets it back, so
                // once the account footer has printed it stays true.
                ImprimioFooterCuentaInventario = "true";
                cont++;
            }

            #endregion Footers CuentaInventario

            // Runs after the show branch so that amount controls such as
            // txtImporteCuentaInventario, just made visible, are hidden again when costs must not
            // appear; calling it first would let them reappear.
            OcultarColumnas();
        }

        /// <summary>
        /// The flag is reset to "false" first, so under every ordering except 3 the branch footer
        /// is always shown regardless of what an earlier footer decided.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            int cont = 0;

            if (_ordenamiento == 3)
            {
                // A hidden category total means there is nothing to compare against, so the branch
                // footer stays visible; only a visible, equal category total hides it.
                if (this.txtExistenciaCategoria.Visible)
                {
                    if (this.txtExistenciaSucursal.Text == this.txtExistenciaCategoria.Text)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                    else
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "false";
                    }

                }
                else
                {
                    OcultarTotalesCuentaSucursalEmpresa = "false";
                }


            }

            #region Footers Sucursal

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterSucursal.Visible = false;
                this.txtExistenciaConver1SU.Visible = false;
                this.lblTotalSucursal.Visible = false;
                this.txtExistenciaSucursal.Visible = false;
                this.txtImporteSucursal.Visible = false;
                this.txtTotalSucursal.Visible = false;
            }
            else
            {
                this.groupFooterSucursal.Visible = true;
                this.txtExistenciaSucursal.Visible = true;
                this.lblTotalSucursal.Visible = true;
                this.txtExistenciaConver1SU.Visible = true;
                this.txtImporteSucursal.Visible = true;
                this.txtTotalSucursal.Visible = true;
                // Set only on the shown branch, like the account flag, so it marks that at least
                // one branch footer was printed.
                ImprimioFooterSucursal = "true";
                cont++;
            }

            #endregion Footers Sucursal
            OcultarColumnas();
        }

        /// <summary>
        /// Compares the company total with the branch total under every ordering; for example with
        /// a single branch both boxes show the same text, such as "1,250.5", and the company footer
        /// is hidden as a duplicate.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            int cont = 0;
            if (this.txtExistenciaSucursal.Text == this.txtExistenciaEmpresa.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            else
            {
                OcultarTotalesCuentaSucursalEmpresa = "false";
            }

            #region Footers Empresa

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterEmpresa.Visible = false;
                this.txtExistenciaConver1EM.Visible = false;
                this.lblTotalEmpresa.Visible = false;
                this.txtExistenciaEmpresa.Visible = false;
                this.txtImporteEmpresa.Visible = false;
                this.txtTotalEmpresa.Visible = false;
            }
            else
            {
                this.groupFooterEmpresa.Visible = true;
                this.txtExistenciaEmpresa.Visible = true;
                this.lblTotalEmpresa.Visible = true;
                this.txtExistenciaConver1EM.Visible = true;
                this.txtImporteEmpresa.Visible = true;
                this.txtTotalEmpresa.Visible = true;
                ImprimioFooterEmpresa = "true";
                cont++;
            }

            #endregion Footers Empresa
            OcultarColumnas();
        }

        /// <summary>
        /// Sets the baseline before data is read: company group off, line group and peso cost and
        /// amount columns on, before the ordering-specific changes below.
        /// </summary>
        private void rptMovimientosInventarioListadoInventarioCosteado_DataInitialize(object sender, EventArgs e)
        {
            this.groupEmpresa.Visible = false;
            this.groupLinea.Visible = true;
            this.groupFooterLinea.Visible = true;
            this.lblCostoMNX.Visible = true;
            this.lblImporteMNX.Visible = true;
            this.txtImporteMNX.Visible = true;
            this.txtCostoMNX.Visible = true;


            #region FormatoDecimales

            // Builds the existence format by appending one '#' per allowed decimal. With
            // _numeroDecimalesFormato = 2, the 8-character "###,##0." is padded to width 10,
            // giving "###,##0.##": thousand separators and up to two optional decimals. With 0 the
            // string is left unchanged.
            string formato = "###,##0.";
            formato = formato.PadRight(formato.Length + _numeroDecimalesFormato, '#');

            this.txtExistencia.OutputFormat = formato;
            this.txtExistenciaCategoria.OutputFormat = formato;
            this.txtExistenciaArticulo.OutputFormat = formato;
            this.txtExistenciaCuentaInventario.OutputFormat = formato;
            this.txtExistenciaEmpresa.OutputFormat = formato;
            this.txtExistenciaLinea.OutputFormat = formato;
            this.txtExistenciaProveedor.OutputFormat = formato;
            this.txtExistenciaSubLinea.OutputFormat = formato;
            this.txtExistenciaSucursal.OutputFormat = formato;
            this.txtExistenciaConver1CA.OutputFormat = formato;
            this.txtExistenciaConver1CU.OutputFormat = formato;
            this.txtExistenciaConver1EM.OutputFormat = formato;
            this.txtExistenciaConver1LI.OutputFormat = formato;
            this.txtExistenciaConver1SL.OutputFormat = formato;
            this.txtExistenciaConver1SU.OutputFormat = formato;

            #endregion FormatoDecimales

            // Orderings 1 and 2 hide category and provider groups; 3 hides line, sub-line and
            // provider; 4 hides line, sub-line and category. Cases 1 to 3 also clear the DataField
            // of the groups they hide, while case 4 only hides them. Any other value keeps the
            // baseline set above.
            switch (_ordenamiento)
            {
                case 1: //Art-Suc
                    this.groupCategoria.Visible = false;
                    this.groupFooterCategoria.Visible = false;
                    this.groupHeaderProveedor.Visible = false;
                    this.groupHeaderProveedor.DataField = "";
                    this.groupFooterProveedor.Visible = false;
                    break;

                case 2: //Suc-Art
                    this.groupCategoria.Visible = false;
                    this.groupFooterCategoria.Visible = false;
                    this.groupHeaderProveedor.Visible = false;
                    this.groupHeaderProveedor.DataField = "";
                    this.groupFooterProveedor.Visible = false;
                    break;

                case 3: //Cat-Art
                    this.groupLinea.Visible = false;
                    this.groupLinea.DataField = "";
                    this.groupSubLinea.DataField = "";
                    this.groupSubLinea.Visible = false;
                    this.groupFooterLinea.Visible = false;
                    this.groupFooterSubLinea.Visible = false;
                    this.groupHeaderProveedor.Visible = false;
                    this.groupHeaderProveedor.DataField = "";
                    this.groupFooterProveedor.Visible = false;
                    break;

                case 4: //Prov-Art
                    this.groupLinea.Visible = false;
                    this.groupSubLinea.Visible = false;
                    this.groupFooterLinea.Visible = false;
                    this.groupFooterSubLinea.Visible = false;
                    this.groupCategoria.Visible = false;
                    this.groupFooterCategoria.Visible = false;


                    break;
            }
            //quitarDetail
            if (_contenidoTD == 2) // o Totales en lugar de Datalle
            {
                // With detail hidden only the group header and footer totals print, one summary
                // block per group instead of one row per record.
                this.detail.Visible = false;
            }

        }

        /// <summary>
        /// Reapplied each time the line group formats, so visibility follows the ordering: ordering
        /// 1 shows line and sub-line, ordering 2 shows only sub-line, and any other ordering shows
        /// neither.
        /// </summary>
        private void groupLinea_Format(object sender, EventArgs e)
        {
            if (_ordenamiento == 1 || _ordenamiento == 2)
            {
                if (_ordenamiento == 1)
                {
                    this.groupSubLinea.Visible = true;
                    this.groupFooterSubLinea.Visible = true;
                    this.groupLinea.Visible = true;
                    this.groupFooterLinea.Visible = true;
                }
                else
                {
                    this.groupSubLinea.Visible = true;
                    this.groupFooterSubLinea.Visible = true;
                    this.groupLinea.Visible = false;
                    this.groupFooterLinea.Visible = false;
                }

            }
            else
            {
                this.groupSubLinea.Visible = false;
                this.groupFooterSubLinea.Visible = false;
                this.groupLinea.Visible = false;
                this.groupFooterLinea.Visible = false;
            }

        }

        /// <summary>
        /// Applies the same line and sub-line visibility rule as groupLinea_Format, restoring that
        /// state after every account group is printed.
        /// </summary>
        private void groupCuentaInventario_AfterPrint(object sender, EventArgs e)
        {
            if (_ordenamiento == 1 || _ordenamiento == 2)
            {
                if (_ordenamiento == 1)
                {
                    this.groupSubLinea.Visible = true;
                    this.groupFooterSubLinea.Visible = true;
                    this.groupLinea.Visible = true;
                    this.groupFooterLinea.Visible = true;
                }
                else
                {
                    this.groupSubLinea.Visible = true;
                    this.groupFooterSubLinea.Visible = true;
                    this.groupLinea.Visible = false;
                    this.groupFooterLinea.Visible = false;
                }
            }
            else
            {
                this.groupSubLinea.Visible = false;
                this.groupFooterSubLinea.Visible = false;
                this.groupLinea.Visible = false;
                this.groupFooterLinea.Visible = false;
            }
        }

        /// <summary>
        /// Takes no action; the detail band prints as designed apart from the visibility set
        /// elsewhere.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes no action; the label band prints as designed.
        /// </summary>
        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows every article footer control unconditionally before OcultarColumnas, so the only
        /// controls hidden here are the article amounts when costs are suppressed.
        /// </summary>
        private void groupFooterArticulo_BeforePrint(object sender, EventArgs e)
        {
            int cont = 0;

            this.groupFooterArticulo.Visible = true;
            this.txtExistenciaArticulo.Visible = true;
            this.grupoArticulolblTotal.Visible = true;
            this.txtImporteMXArticulo.Visible = true;
            this.txtImporteUSDArticulo.Visible = true;
            this.txtClaveArticuloGrupoArticulo.Visible = true;
            cont++;

            OcultarColumnas();
        }

        /// <summary>
        /// Records in the shared flag whether the detail existence equals the article total, but
        /// the article footer is shown either way. The flag is not read in this handler, only by
        /// later handlers that parse it, such as the account footer under ordering 4.
        /// </summary>
        private void groupFooterArticulo_Format(object sender, EventArgs e)
        {
            int cont = 0;
            if (this.txtExistencia.Text == this.txtExistenciaArticulo.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            else
            {
                OcultarTotalesCuentaSucursalEmpresa = "false";
            }

            this.groupFooterArticulo.Visible = true;
            this.txtExistenciaArticulo.Visible = true;
            this.grupoArticulolblTotal.Visible = true;
            this.txtImporteMXArticulo.Visible = true;
            this.txtImporteUSDArticulo.Visible = true;
            this.txtClaveArticuloGrupoArticulo.Visible = true;
            cont++;


            OcultarColumnas();
        }

        /// <summary>
        /// Swaps in the short name and shifted layout before any section formats, so the first page
        /// already has the narrower columns. ToUpper makes the check case-insensitive, so "true"
        /// and "True" both match.
        /// </summary>
        private void rptMovimientosInventarioListadoInventarioCosteado_ReportStart(object sender, EventArgs e)
        {
            if (noMostrarColumnasCosto.ToUpper() == "TRUE")
            {
                CambioNombreCorto();
            }
        }

        /// <summary>
        /// Only hides controls and never shows them; making totals visible again is left to the
        /// footer handlers, which call this last so their show branches cannot override it.
        /// </summary>
        private void OcultarColumnas()
        {
            if (noMostrarColumnasCosto.ToUpper() == "TRUE")
            {
                //Columnas
                this.lblCostoMNX.Visible = false;
                this.lblCostoUSD.Visible = false;
                this.lblImporteMNX.Visible = false;
                this.lblImporteUSD.Visible = false;
                // Column headers for peso and dollar cost and amount plus suggested price; each
                // has a matching detail box hidden just below, so headers and values disappear
                // together.
                this.lblPrecioSugerido.Visible = false;

                //Detail
                this.txtCostoMNX.Visible = false;
                this.txtCostoUSD.Visible = false;
                this.txtImporteMNX.Visible = false;
                this.txtImporteUSD.Visible = false;
                this.txtPrecioSugerido.Visible = false;

                //Articulo
                this.txtImporteMXArticulo.Visible = false;
                this.txtImporteUSDArticulo.Visible = false;

                //Conversiones


                this.txtExistenciaConver1CA.Visible = false;
                this.txtExistenciaConver1CU.Visible = false;
                this.txtExistenciaConver1EM.Visible = false;
                this.txtExistenciaConver1LI.Visible = false;
                this.txtExistenciaConver1SL.Visible = false;
                this.txtExistenciaConver1SU.Visible = false;

                //Footers

                this.txtImporteCategoria.Visible = false;
                this.txtImporteCuentaInventario.Visible = false;
                this.txtImporteEmpresa.Visible = false;
                this.txtImporteLinea.Visible = false;
                this.txtImporteSubLinea.Visible = false;
                this.txtImporteSucursal.Visible = false;

                // Called on every footer print, but it writes fixed values, so repeated calls
                // leave the layout unchanged.
                CambioNombreCorto();
            }


        }

        /// <summary>
        /// Rebinds txtNombreCorto to the ArticuloNombreCorto field and sets its label text. It
        /// shrinks both to 1 x 0.125 inches, the ActiveReports unit, and moves existence, unit and
        /// serial columns left into the space freed by the hidden cost columns.
        /// </summary>
        private void CambioNombreCorto()
        {
            this.lblNombreCorto.Text = "Nombre Corto";
            this.txtNombreCorto.DataField = "ArticuloNombreCorto";
            this.lblNombreCorto.Size = new System.Drawing.SizeF(1.000F, 0.125F);
            this.txtNombreCorto.Size = new System.Drawing.SizeF(1.000F, 0.125F);
            // All existence boxes share X = 4.620 so header, detail and every group total stay in
            // one column; Y = 0 keeps each at the top of its own section.
            this.lblExistencia.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistencia.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaArticulo.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaCategoria.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaCuentaInventario.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaEmpresa.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaLinea.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaProveedor.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaSubLinea.Location = new System.Drawing.PointF(4.620F, 0F);
            this.txtExistenciaSucursal.Location = new System.Drawing.PointF(4.620F, 0F);
            // Unit of measure at 5.234 and serial at 5.589 follow the existence column from left
            // to right; moving only some of these would overlap columns.
            this.lblUnidadMEdida.Location = new System.Drawing.PointF(5.234F, 0F);
            this.txtUnidadMedida1.Location = new System.Drawing.PointF(5.234F, 0F);
            this.lblSerieArticulo.Location = new System.Drawing.PointF(5.589F, 0F);
            this.txtSerieArticulo.Location = new System.Drawing.PointF(5.589F, 0F);
        }

        /// <summary>
        /// No resources of its own are released; disposal is passed straight to the ActiveReports
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
    }
}
