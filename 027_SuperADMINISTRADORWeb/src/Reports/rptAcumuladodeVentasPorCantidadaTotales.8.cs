/*
 * Event handlers for an ActiveReports report that lays out accumulated sales quantities in up to
 * seven named columns, with per-unit-of-measure total rows. ReportStart and the DataInitialize
 * handlers decide which group headers and footers exist, how tall they are and which data fields
 * they group or bind on. They are driven by the string flags noIncluirSubtotales and
 * acumuladoNoDetalle. DataInitialize_1 also takes the column titles from the first record of the
 * data source. groupFooterEmpresa_BeforePrint then hides the inventory-account footer when its
 * total repeats the company total, and fills one totals row per entry in ListaUnidades from the
 * parallel TotalesPorUnidad lists.
 */
using System;
using System.Collections.Generic;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptAcumuladodeVentasPorCantidadaTotales.
    /// </summary>
    public partial class rptAcumuladodeVentasPorCantidadaTotales : ActiveReport
    {
        /// <summary>
        /// Runs before the company footer prints. It decides whether the inventory-account footer
        /// is worth showing and fills up to nine unit-of-measure total rows. A subtotal is hidden
        /// when its text equals the company total's text, so matching depends on both boxes using
        /// the same formatting.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
                // Reset on every call so a hide decision made for one company does not carry over
                // to the next.
                OcultarTotalesCuentaSucursalEmpresa = "false";
                int i = 0;
                // When the account footer is currently showing, compare its grand total with the
                // company's. For example, "1,200" against "1,200" means a single account makes up
                // the whole company, so the account line would only repeat it.
                if (groupFooterCuentaInventario.Visible)
                {
                    if (txtCantidadVendidaCITotal.Text == txtCantidadVendidaETotal.Text)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                else
                {
                    // When the account footer is already hidden, the line total is compared with
                    // the company total instead, using the same equal-text rule.
                    if (txtCantidadVendidaLTotal.Text == txtCantidadVendidaETotal.Text)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                // Either flag being "true" hides the account subtotal. bool.Parse accepts only
                // "true" or "false", ignoring case and surrounding whitespace, and throws on any
                // other text, including null.
                if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || bool.Parse(noIncluirSubtotales))
                {
                    // Every field of the account footer is switched together so a shown footer
                    // never carries a mix of visible and hidden totals.
                    groupFooterCuentaInventario.Visible = false;
                    txtCuentaClaveF.Visible = false;
                    txtCuentaNombreF.Visible = false;

                    txtCantidadVendidaCI1.Visible = false;
                    txtCantidadVendidaCI2.Visible = false;
                    txtCantidadVendidaCI3.Visible = false;
                    txtCantidadVendidaCI4.Visible = false;
                    txtCantidadVendidaCI5.Visible = false;
                    txtCantidadVendidaCI6.Visible = false;
                    txtCantidadVendidaCI7.Visible = false;
                    txtCantidadVendidaCITotal.Visible = false;
                    // Records, as a string, whether the account footer will print in this pass.
                    ImprimioFooterCuenta = "false";
                }
                else
                {
                    // This branch restores visibility, because the same section objects are reused
                    // for every company and a footer hidden earlier would otherwise stay hidden.
                    groupFooterCuentaInventario.Visible = true;
                    txtCuentaClaveF.Visible = true;
                    txtCuentaNombreF.Visible = true;

                    txtCantidadVendidaCI1.Visible = true;
                    txtCantidadVendidaCI2.Visible = true;
                    txtCantidadVendidaCI3.Visible = true;
                    txtCantidadVendidaCI4.Visible = true;
                    txtCantidadVendidaCI5.Visible = true;
                    txtCantidadVendidaCI6.Visible = true;
                    txtCantidadVendidaCI7.Visible = true;
                    txtCantidadVendidaCITotal.Visible = true;
                    ImprimioFooterCuenta = "true";
                    i++;
                }


            #region Unidad de Medida
            // The unit blocks below are cumulative, so three units in ListaUnidades fill rows 1 to
            // 3. Rows past the count are not changed here, and units past the ninth are never
            // printed. Each TotalesPorUnidad list must hold at least as many entries as
            // ListaUnidades, or indexing past its end fails.
            if (ListaUnidades.Count >= 1)//Sum1
            {
                // Row 1 takes the first unit's label and the first entry of each column total
                // list.
                txtUM1.Text = ListaUnidades[0].ToString();
                txtUnidaddeMedida1.Visible = true;
                txtUM1.Visible = true;
                CantidadC1_1.Visible = true;
                CantidadC2_1.Visible = true;
                CantidadC3_1.Visible = true;
                CantidadC4_1.Visible = true;
                CantidadC5_1.Visible = true;
                CantidadC6_1.Visible = true;
                CantidadC7_1.Visible = true;
                txtCantidadVendidaTotal1.Visible = true;


                // With the "###,###,###" format every digit is optional, so 1234567 prints as
                // "1,234,567" and 0 prints as an empty string. Any fraction is rounded away, so
                // 1234.6 prints as "1,235". The group separator follows the current culture.
                CantidadC1_1.Text = TotalesPorUnidadC1[0].ToString("###,###,###");
                CantidadC2_1.Text = TotalesPorUnidadC2[0].ToString("###,###,###");
                CantidadC3_1.Text = TotalesPorUnidadC3[0].ToString("###,###,###");
                CantidadC4_1.Text = TotalesPorUnidadC4[0].ToString("###,###,###");
                CantidadC5_1.Text = TotalesPorUnidadC5[0].ToString("###,###,###");
                CantidadC6_1.Text = TotalesPorUnidadC6[0].ToString("###,###,###");
                CantidadC7_1.Text = TotalesPorUnidadC7[0].ToString("###,###,###");
                // TotalesPorUnidadTTL holds the row total across all columns for the same unit
                // index.
                txtCantidadVendidaTotal1.Text = TotalesPorUnidadTTL[0].ToString("###,###,###");
            }
            // Second unit: same pattern as row 1, using index 1 of every list.
            if (ListaUnidades.Count >= 2)//Sum2
            {
                txtUM2.Text = ListaUnidades[1].ToString();
                txtUnidaddeMedida2.Visible = true;
                txtUM2.Visible = true;
                CantidadC1_2.Visible = true;
                CantidadC2_2.Visible = true;
                CantidadC3_2.Visible = true;
                CantidadC4_2.Visible = true;
                CantidadC5_2.Visible = true;
                CantidadC6_2.Visible = true;
                CantidadC7_2.Visible = true;
                txtCantidadVendidaTotal2.Visible = true;

                CantidadC1_2.Text = TotalesPorUnidadC1[1].ToString("###,###,###");
                CantidadC2_2.Text = TotalesPorUnidadC2[1].ToString("###,###,###");
                CantidadC3_2.Text = TotalesPorUnidadC3[1].ToString("###,###,###");
                CantidadC4_2.Text = TotalesPorUnidadC4[1].ToString("###,###,###");
                CantidadC5_2.Text = TotalesPorUnidadC5[1].ToString("###,###,###");
                CantidadC6_2.Text = TotalesPorUnidadC6[1].ToString("###,###,###");
                CantidadC7_2.Text = TotalesPorUnidadC7[1].ToString("###,###,###");
                txtCantidadVendidaTotal2.Text = TotalesPorUnidadTTL[1].ToString("###,###,###");

            }
            // Third unit, index 2.
            if (ListaUnidades.Count >= 3)//Sum3
            {
                txtUM3.Text = ListaUnidades[2].ToString();
                txtUnidaddeMedida3.Visible = true;
                txtUM3.Visible = true;
                CantidadC1_3.Visible = true;
                CantidadC2_3.Visible = true;
                CantidadC3_3.Visible = true;
                CantidadC4_3.Visible = true;
                CantidadC5_3.Visible = true;
                CantidadC6_3.Visible = true;
                CantidadC7_3.Visible = true;
                txtCantidadVendidaTotal3.Visible = true;

                CantidadC1_3.Text = TotalesPorUnidadC1[2].ToString("###,###,###");
                CantidadC2_3.Text = TotalesPorUnidadC2[2].ToString("###,###,###");
                CantidadC3_3.Text = TotalesPorUnidadC3[2].ToString("###,###,###");
                CantidadC4_3.Text = TotalesPorUnidadC4[2].ToString("###,###,###");
                CantidadC5_3.Text = TotalesPorUnidadC5[2].ToString("###,###,###");
                CantidadC6_3.Text = TotalesPorUnidadC6[2].ToString("###,###,###");
                CantidadC7_3.Text = TotalesPorUnidadC7[2].ToString("###,###,###");
                txtCantidadVendidaTotal3.Text = TotalesPorUnidadTTL[2].ToString("###,###,###");

            }
            // Fourth unit, index 3.
            if (ListaUnidades.Count >= 4)//Sum4
            {
                txtUM4.Text = ListaUnidades[3].ToString();
                txtUnidaddeMedida4.Visible = true;
                txtUM4.Visible = true;
                CantidadC1_4.Visible = true;
                CantidadC2_4.Visible = true;
                CantidadC3_4.Visible = true;
                CantidadC4_4.Visible = true;
                CantidadC5_4.Visible = true;
                CantidadC6_4.Visible = true;
                CantidadC7_4.Visible = true;
                txtCantidadVendidaTotal4.Visible = true;

                CantidadC1_4.Text = TotalesPorUnidadC1[3].ToString("###,###,###");
                CantidadC2_4.Text = TotalesPorUnidadC2[3].ToString("###,###,###");
                CantidadC3_4.Text = TotalesPorUnidadC3[3].ToString("###,###,###");
                CantidadC4_4.Text = TotalesPorUnidadC4[3].ToString("###,###,###");
                CantidadC5_4.Text = TotalesPorUnidadC5[3].ToString("###,###,###");
                CantidadC6_4.Text = TotalesPorUnidadC6[3].ToString("###,###,###");
                CantidadC7_4.Text = TotalesPorUnidadC7[3].ToString("###,###,###");
                txtCantidadVendidaTotal4.Text = TotalesPorUnidadTTL[3].ToString("###,###,###");

            }
            // Fifth unit, index 4.
            if (ListaUnidades.Count >= 5)//Sum5
            {
                txtUM5.Text = ListaUnidades[4].ToString();
                txtUnidaddeMedida5.Visible = true;
                txtUM5.Visible = true;
                CantidadC1_5.Visible = true;
                CantidadC2_5.Visible = true;
                CantidadC3_5.Visible = true;
                CantidadC4_5.Visible = true;
                CantidadC5_5.Visible = true;
                CantidadC6_5.Visible = true;
                CantidadC7_5.Visible = true;
                txtCantidadVendidaTotal5.Visible = true;

                CantidadC1_5.Text = TotalesPorUnidadC1[4].ToString("###,###,###");
                CantidadC2_5.Text = TotalesPorUnidadC2[4].ToString("###,###,###");
                CantidadC3_5.Text = TotalesPorUnidadC3[4].ToString("###,###,###");
                CantidadC4_5.Text = TotalesPorUnidadC4[4].ToString("###,###,###");
                CantidadC5_5.Text = TotalesPorUnidadC5[4].ToString("###,###,###");
                CantidadC6_5.Text = TotalesPorUnidadC6[4].ToString("###,###,###");
                CantidadC7_5.Text = TotalesPorUnidadC7[4].ToString("###,###,###");
                txtCantidadVendidaTotal5.Text = TotalesPorUnidadTTL[4].ToString("###,###,###");
            }
            // Sixth unit, index 5.
            if (ListaUnidades.Count >= 6)//Sum6
            {
                txtUM6.Text = ListaUnidades[5].ToString();
                txtUnidaddeMedida6.Visible = true;
                txtUM6.Visible = true;
                CantidadC1_6.Visible = true;
                CantidadC2_6.Visible = true;
                CantidadC3_6.Visible = true;
                CantidadC4_6.Visible = true;
                CantidadC5_6.Visible = true;
                CantidadC6_6.Visible = true;
                CantidadC7_6.Visible = true;
                txtCantidadVendidaTotal6.Visible = true;

                CantidadC1_6.Text = TotalesPorUnidadC1[5].ToString("###,###,###");
                CantidadC2_6.Text = TotalesPorUnidadC2[5].ToString("###,###,###");
                CantidadC3_6.Text = TotalesPorUnidadC3[5].ToString("###,###,###");
                CantidadC4_6.Text = TotalesPorUnidadC4[5].ToString("###,###,###");
                CantidadC5_6.Text = TotalesPorUnidadC5[5].ToString("###,###,###");
                CantidadC6_6.Text = TotalesPorUnidadC6[5].ToString("###,###,###");
                CantidadC7_6.Text = TotalesPorUnidadC7[5].ToString("###,###,###");
                txtCantidadVendidaTotal6.Text = TotalesPorUnidadTTL[5].ToString("###,###,###");
            }
            // Seventh unit, index 6.
            if (ListaUnidades.Count >= 7)//Sum7
            {
                txtUM7.Text = ListaUnidades[6].ToString();
                txtUnidaddeMedida7.Visible = true;
                txtUM7.Visible = true;
                CantidadC1_7.Visible = true;
                CantidadC2_7.Visible = true;
                CantidadC3_7.Visible = true;
                CantidadC4_7.Visible = true;
                CantidadC5_7.Visible = true;
                CantidadC6_7.Visible = true;
                CantidadC7_7.Visible = true;
                txtCantidadVendidaTotal7.Visible = true;

                CantidadC1_7.Text = TotalesPorUnidadC1[6].ToString("###,###,###");
                CantidadC2_7.Text = TotalesPorUnidadC2[6].ToString("###,###,###");
                CantidadC3_7.Text = TotalesPorUnidadC3[6].ToString("###,###,###");
                CantidadC4_7.Text = TotalesPorUnidadC4[6].ToString("###,###,###");
                CantidadC5_7.Text = TotalesPorUnidadC5[6].ToString("###,###,###");
                CantidadC6_7.Text = TotalesPorUnidadC6[6].ToString("###,###,###");
                CantidadC7_7.Text = TotalesPorUnidadC7[6].ToString("###,###,###");
                txtCantidadVendidaTotal7.Text = TotalesPorUnidadTTL[6].ToString("###,###,###");
            }
            // Eighth unit, index 7.
            if (ListaUnidades.Count >= 8)//Sum8
            {
                txtUM8.Text = ListaUnidades[7].ToString();
                txtUnidaddeMedida8.Visible = true;
                txtUM8.Visible = true;
                CantidadC1_8.Visible = true;
                CantidadC2_8.Visible = true;
                CantidadC3_8.Visible = true;
                CantidadC4_8.Visible = true;
                CantidadC5_8.Visible = true;
                CantidadC6_8.Visible = true;
                CantidadC7_8.Visible = true;
                txtCantidadVendidaTotal8.Visible = true;

                CantidadC1_8.Text = TotalesPorUnidadC1[7].ToString("###,###,###");
                CantidadC2_8.Text = TotalesPorUnidadC2[7].ToString("###,###,###");
                CantidadC3_8.Text = TotalesPorUnidadC3[7].ToString("###,###,###");
                CantidadC4_8.Text = TotalesPorUnidadC4[7].ToString("###,###,###");
                CantidadC5_8.Text = TotalesPorUnidadC5[7].ToString("###,###,###");
                CantidadC6_8.Text = TotalesPorUnidadC6[7].ToString("###,###,###");
                CantidadC7_8.Text = TotalesPorUnidadC7[7].ToString("###,###,###");
                txtCantidadVendidaTotal8.Text = TotalesPorUnidadTTL[7].ToString("###,###,###");
            }
            // Ninth and last unit row, index 8. A tenth unit in ListaUnidades has no row and is
            // ignored.
            if (ListaUnidades.Count >= 9)//Sum9
            {
                txtUM9.Text = ListaUnidades[8].ToString();
                txtUnidaddeMedida9.Visible = true;
                txtUM9.Visible = true;
                CantidadC1_9.Visible = true;
                CantidadC2_9.Visible = true;
                CantidadC3_9.Visible = true;
                CantidadC4_9.Visible = true;
                CantidadC5_9.Visible = true;
                CantidadC6_9.Visible = true;
                CantidadC7_9.Visible = true;
                txtCantidadVendidaTotal9.Visible = true;

                CantidadC1_9.Text = TotalesPorUnidadC1[8].ToString("###,###,###");
                CantidadC2_9.Text = TotalesPorUnidadC2[8].ToString("###,###,###");
                CantidadC3_9.Text = TotalesPorUnidadC3[8].ToString("###,###,###");
                CantidadC4_9.Text = TotalesPorUnidadC4[8].ToString("###,###,###");
                CantidadC5_9.Text = TotalesPorUnidadC5[8].ToString("###,###,###");
                CantidadC6_9.Text = TotalesPorUnidadC6[8].ToString("###,###,###");
                CantidadC7_9.Text = TotalesPorUnidadC7[8].ToString("###,###,###");
                txtCantidadVendidaTotal9.Text = TotalesPorUnidadTTL[8].ToString("###,###,###");
            }
            #endregion

        }

        /// <summary>
        /// Hides the company header and the line group. When noIncluirSubtotales parses as true, it
        /// also hides the sub-line and inventory-account headers and footers, but leaves their
        /// heights unchanged.
        /// </summary>
        private void rptAcumuladodeVentasPorCantidadaTotales_DataInitialize(object sender, EventArgs e)
        {
            groupHeaderEmpresa.Visible = false;
            groupHeaderLinea.Visible = false;
            groupFooterLinea.Visible = false;

            // bool.Parse throws if noIncluirSubtotales holds anything other than "true" or "false"
            // (case-insensitive).
            if (bool.Parse(noIncluirSubtotales))
            {
                groupHeaderLinea.Visible = false;
                groupFooterLinea.Visible = false;

                groupHeaderSubLinea.Visible = false;
                groupFooterSubLinea.Visible = false;

                groupHeaderCuentaInventarios.Visible = false;
                groupFooterCuentaInventario.Visible = false;
            }
        }

        /// <summary>
        /// Sets the report's grouping and labels from acumuladoNoDetalle and noIncluirSubtotales,
        /// then copies column titles from the data. Company and branch headers are hidden and their
        /// data fields cleared, so they no longer start new groups.
        /// </summary>
        private void rptAcumuladodeVentasPorCantidadaTotales_DataInitialize_1(object sender, EventArgs e)
        {
            groupHeaderEmpresa.Visible = false;
            // Setting the height to zero as well as hiding the header keeps it from reserving
            // vertical space.
            groupHeaderEmpresa.Height = 0;
            txtEmpresaClaveH.DataField = "";
            txtEmpresaNombreH.DataField = "";

            groupHeaderSucursal.Visible = false;
            groupHeaderSucursal.DataField = "";


            // This flag is compared as lowered text rather than parsed. Only "false", in any case,
            // selects the per-article layout; any other value, such as "true", selects the
            // per-type summary. A null flag throws at ToLower.
            if (acumuladoNoDetalle.ToLower() == "false")
            {
                // In article detail, the sub-line text boxes are reused to show the article key
                // and name on each row.
                lblTipoEtiquetas.Text = "Articulo";

                txtSubLineaClave.DataField = "ArticuloClave";
                txtSubLineaNombre.DataField = "ArticuloNombre";

                // Subtotals by LineaImpresion are added only when they are not suppressed. The
                // sub-line sections get a small fixed height of 0.125 so they render.
                if (noIncluirSubtotales.ToLower() == "false")
                {
                    groupHeaderSubLinea.DataField = "LineaImpresion";
                    groupHeaderSubLinea.Height = 0.125f;
                    groupHeaderSubLinea.Visible = true;
                    groupFooterSubLinea.Height = 0.125f;
                    groupFooterSubLinea.Visible = true;
                }
            }
            else
            {
                // In the summary layout each row is one LineaImpresion, so the sub-line boxes bind
                // to it. Every intermediate group is collapsed, because grouping on the same field
                // the rows show would only repeat each row.
                lblTipoEtiquetas.Text = "Tipo";
                txtSubLineaClave.DataField = "LineaImpresion";
                txtSubLineaNombre.DataField = "LineaImpresionNombre";

                // Clearing DataField removes the sub-line grouping break, which keeps the
                // zero-height header from splitting the data.
                groupHeaderSubLinea.DataField = "";
                groupHeaderSubLinea.Height = 0;
                groupHeaderSubLinea.Visible = false;
                groupFooterSubLinea.Height = 0;
                groupFooterSubLinea.Visible = false;

                groupHeaderLinea.Height = 0;
                groupHeaderLinea.Visible = false;
                groupFooterLinea.Height = 0;
                groupFooterLinea.Visible = false;

                groupHeaderCuentaInventarios.Height = 0;
                groupHeaderCuentaInventarios.Visible = false;
                groupFooterCuentaInventario.Height = 0;
                groupFooterCuentaInventario.Visible = false;
            }

            // Whichever branch ran, the line group ends up hidden and its header collapsed.
            groupHeaderLinea.Visible = false;
            groupFooterLinea.Visible = false;
            groupHeaderLinea.Height = 0;

            #region Mostrando nombre de las columnas, con base en la cantidad de encabezados
            // dynamic is used only to read Count without knowing the list type. The next line
            // casts to IList<ArticuloVentaPorCantidadEnColumna>, which throws InvalidCastException
            // if the data source is a different collection.
            dynamic origenDatos = ((ActiveReport)sender).DataSource;
            // An empty data source leaves the column titles as they were designed.
            if (origenDatos.Count > 0)
            {
                // Column titles come only from the first record's NombreEncabezado, so later
                // records cannot rename columns.
                ArticuloVentaPorCantidadEnColumna articuloVentaCantidadColumna = ((IList<ArticuloVentaPorCantidadEnColumna>)((ActiveReport)sender).DataSource)[0];
                // The checks are cumulative. Five names fill txtCol1 to txtCol5 and leave txtCol6
                // and txtCol7 unchanged, while names beyond the seventh are ignored. For example,
                // ["Ene","Feb"] sets only the first two titles.
                if (articuloVentaCantidadColumna.NombreEncabezado.Count >= 1)
                {
                    txtCol1.Text = articuloVentaCantidadColumna.NombreEncabezado[0];
                }
                if (articuloVentaCantidadColumna.NombreEncabezado.Count >= 2)
                {
                    txtCol2.Text = articuloVentaCantidadColumna.NombreEncabezado[1];
                }
                if (articuloVentaCantidadColumna.NombreEncabezado.Count >= 3)
                {
                    txtCol3.Text = articuloVentaCantidadColumna.NombreEncabezado[2];
                }
                if (articuloVentaCantidadColumna.NombreEncabezado.Count >= 4)
                {
                    txtCol4.Text = articuloVentaCantidadColumna.NombreEncabezado[3];
                }
                if (articuloVentaCantidadColumna.NombreEncabezado.Count >= 5)
                {
                    txtCol5.Text = articuloVentaCantidadColumna.NombreEncabezado[4];
                }
                if (articuloVentaCantidadColumna.NombreEncabezado.Count >= 6)
                {
                    txtCol6.Text = articuloVentaCantidadColumna.NombreEncabezado[5];
                }
                if (articuloVentaCantidadColumna.NombreEncabezado.Count >= 7)
                {
                    txtCol7.Text = articuloVentaCantidadColumna.NombreEncabezado[6];
                }
               
            }
            #endregion
        }

        /// <summary>
        /// At report start, if noIncluirSubtotales parses as true, this clears the sub-line
        /// grouping field and hides and collapses the sub-line, line and inventory-account headers.
        /// Footers are left to the other handlers.
        /// </summary>
        private void rptAcumuladodeVentasPorCantidadaTotales_ReportStart(object sender, EventArgs e)
        {

            // As elsewhere, bool.Parse throws unless the flag reads "true" or "false".
            if (bool.Parse(noIncluirSubtotales))
            {
                // Emptying the sub-line DataField stops it from grouping, so records are not split
                // into groups that would have no visible header.
                groupHeaderSubLinea.DataField = "";
                groupHeaderSubLinea.Visible = false;
                groupHeaderSubLinea.Height = 0;
                groupHeaderLinea.Visible = false;
                groupHeaderLinea.Height = 0;
                groupHeaderCuentaInventarios.Visible = false;
                groupHeaderCuentaInventarios.Height = 0;
            }
        }
    }
}
