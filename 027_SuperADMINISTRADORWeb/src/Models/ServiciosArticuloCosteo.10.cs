/*
 * Writes a sales-by-quantity report to an XLS workbook in a folder under the application base
 * directory, using the Bytescout.XLS library. The header row takes its column names from the first
 * item's NombreEncabezado. Each item becomes one detail row, and items are grouped by consecutive
 * LineaImpresion values: every group gets heading rows and a bold subtotal row, and the sheet ends
 * with a grand total row. Grouping only compares each item with the one before it, so the caller's
 * list order decides where group breaks fall. All running sums are locals: subtotals reset after
 * each subtotal row, grand totals run to the end, and the method's only output is the saved file.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.IO;
using System.Transactions;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Linq.Expressions;
using NHibernate;
using System.Configuration.Install;
using Bytescout.XLS;
using Constants = Bytescout.XLS.Constants;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Builds the whole sheet in one pass over lista and saves it before returning. Sheet
        /// columns are fixed as follows: 0 is the article code, 1 the description, 2 the unit, 3 up
        /// to list.Count + 2 hold one quantity column per header name, and list.Count + 3 holds the
        /// row total. For example, with three header names the quantity columns are 3, 4 and 5 and
        /// the total sits in column 6. An empty lista still produces a file that holds only the
        /// header row.
        /// </summary>
        public void ExportarVentaPorCantidadaEXCEL(List<ArticuloVentaPorCantidadEnColumna> lista)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Column names for the dynamic quantity columns. They stay empty when lista is empty,
            // so the header then has only the three fixed labels plus the total label in column 3.
            List<string> list = new List<string>();
            if (lista.Count > 0)
            {
                // Only the first item's header names are read, and every later item is laid out
                // against them. A null NombreEncabezado here would make the list.Count reads below
                // throw.
                list = lista[0].NombreEncabezado;
            }
            // The name is built from the current day as day, month and four-digit year with no
            // separators, so every export made on the same day targets the same file name.
            string nombreArchivo = "Ventas por Cantidad Al " + DateTime.Now.ToString("ddMMyyyy") + ".xls";
            // Plain string concatenation onto BaseDirectory, so the folder is created wherever the
            // running application's base directory points.
            string usuariosPath = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelVentasporCantidad";
            string formatoDobleDecimal = "#,###,###,##0.00";

            // The folder is created on first use so that SaveAs at the end does not fail on a
            // missing directory.
            if (!System.IO.Directory.Exists(usuariosPath))
            {
                System.IO.Directory.CreateDirectory(usuariosPath);
            }

            // A literal backslash joins folder and file name, so the path follows Windows
            // separator rules.
            usuariosPath = usuariosPath + "\\" + nombreArchivo;
            // An existing file for the same day is deleted before the new one is written, so a
            // second export on the same day replaces the first rather than coexisting with it.
            if (System.IO.File.Exists(usuariosPath))
            {
                System.IO.File.Delete(usuariosPath);
            }

            // The document is built entirely in memory; nothing reaches disk until SaveAs is
            // called after all rows are written.
            XLSDocument doc = new XLSDocument();
            // Every cell written below goes to this single worksheet, addressed as (row, column)
            // starting at zero.
            Worksheet worksheet = doc.WorkBook.Worksheets.Add("VENTA POR CANTIDAD");
            worksheet.DefaultColumnWidth = 5000;

            // The three fixed labels are placed before the styling loop; that loop formats columns
            // 0 to 2 but never overwrites their values, because it only assigns values for j
            // greater than 2.
            worksheet.Cell(0, 0).Value = "Código";
            worksheet.Cell(0, 1).Value = "Descripción";
            worksheet.Cell(0, 2).Value = "Unidad";

            // Runs j from 0 through list.Count + 3 inclusive, so it covers the fixed columns,
            // every dynamic column and the total column. With three names, j takes the values 0 to
            // 6, which is seven header cells.
            for (int j = 0; !(j > list.Count + 3); j++)
            {
                // Every header cell is typed as text, including those later filled with the
                // dynamic names.
                worksheet.Cell(0, j).Type = Constants.CellType.Text;
                worksheet.Cell(0, j).FontColor = System.Drawing.Color.DarkBlue;
                worksheet.Cell(0, j).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                // A solid fill combined with the LightGray foreground color gives the header row
                // its gray background.
                worksheet.Cell(0, j).FillPattern = Constants.PatternStyle.PercentSolid;
                worksheet.Cell(0, j).FillPatternForeColor = System.Drawing.Color.LightGray;

                // Thin borders on all four sides outline each header cell, including the total
                // column that is labeled after the loop.
                worksheet.Cell(0, j).RightBorderStyle = Constants.LineStyle.Thin;
                worksheet.Cell(0, j).LeftBorderStyle = Constants.LineStyle.Thin;
                worksheet.Cell(0, j).TopBorderStyle = Constants.LineStyle.Thin;
                worksheet.Cell(0, j).BottomBorderStyle = Constants.LineStyle.Thin;

                // Only the dynamic columns receive a name here. j starts at 3, so list[j - 3] maps
                // column 3 to list[0], column 4 to list[1], and so on. The last j (list.Count + 3)
                // is excluded because it belongs to the total label.
                if (j > 2 && j < list.Count + 3)
                {
                    worksheet.Cell(0, j).Value = list[j - 3];
                    worksheet.Cell(0, j).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                }
            }

            // The total label goes one column past the last dynamic name. Its style was already
            // set by the last pass of the loop above.
            worksheet.Cell(0, list.Count + 3).Value = "Total Cantidad Vendida";
            worksheet.Cell(0, list.Count + 3).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;


            // Every data, subtotal and total row is written only when there is at least one item.
            // Otherwise the document is saved with only the header row.
            if (lista.Count > 0)
            {
                // fila is the next row to write. Row 0 is the header, and group headings advance
                // fila before writing, so row 1 is left blank ahead of the first heading.
                int fila = 1;
                // columna is the 1-based index of the quantity field being written. Each row loop
                // resets it to 1 and raises it by one per dynamic column, so columna always equals
                // j - 2.
                int columna = 1;
                // tipoconsulta is set once and never reassigned, so every IsMemberOf test in this
                // method is evaluated against the value 1.
                int tipoconsulta = 1;
                // inicio forces group heading rows for the first item, whatever the group
                // comparison gives.
                bool inicio = true;
                // Despite its name, LineaImpresionNombre is assigned venta.LineaImpresion at the
                // end of the heading block. The heading test compares against it to detect a new
                // group.
                string LineaImpresionNombre = string.Empty;
                // LineaImpresion holds the previous item's LineaImpresion value, which the
                // subtotal test compares with the current item's.
                string LineaImpresion = string.Empty;
                string ArticuloClave = string.Empty;
                bool melina = false;
                string LineaImpresionNombreComparar = string.Empty;

                // LineaClave holds the previous item's LineaClave value for the second subtotal
                // test. It starts at 0, and that test skips any pair where either side is 0.
                int LineaClave = 0;
                int PredialCuentaClave = 0;

                // Per-group running sums, one for each of the first twenty quantity fields. They
                // are printed on a subtotal row and then zeroed.
                decimal c1Subtotal = 0;
                decimal c2Subtotal = 0;
                decimal c3Subtotal = 0;
                decimal c4Subtotal = 0;
                decimal c5Subtotal = 0;
                decimal c6Subtotal = 0;
                decimal c7Subtotal = 0;
                decimal c8Subtotal = 0;
                decimal c9Subtotal = 0;
                decimal c10Subtotal = 0;
                decimal c11Subtotal = 0;
                decimal c12Subtotal = 0;
                decimal c13Subtotal = 0;
                decimal c14Subtotal = 0;
                decimal c15Subtotal = 0;
                decimal c16Subtotal = 0;
                decimal c17Subtotal = 0;
                decimal c18Subtotal = 0;
                decimal c19Subtotal = 0;
                decimal c20Subtotal = 0;
                decimal c21Subtotal = 0;
                // Running sum of each item's TotalCantidadVendida within the current group,
                // printed in the total column of subtotal rows.
                decimal TotalCantidadVendidaSubtotal = 0;

                // Grand totals, one per quantity field. They are never reset, so they cover every
                // item in lista and feed the final TOTAL GENERAL row.
                decimal c1TotalGeneral = 0;
                decimal c2TotalGeneral = 0;
                decimal c3TotalGeneral = 0;
                decimal c4TotalGeneral = 0;
                decimal c5TotalGeneral = 0;
                decimal c6TotalGeneral = 0;
                decimal c7TotalGeneral = 0;
                decimal c8TotalGeneral = 0;
                decimal c9TotalGeneral = 0;
                decimal c10TotalGeneral = 0;
                decimal c11TotalGeneral = 0;
                decimal c12TotalGeneral = 0;
                decimal c13TotalGeneral = 0;
                decimal c14TotalGeneral = 0;
                decimal c15TotalGeneral = 0;
                decimal c16TotalGeneral = 0;
                decimal c17TotalGeneral = 0;
                decimal c18TotalGeneral = 0;
                decimal c19TotalGeneral = 0;
                decimal c20TotalGeneral = 0;
                decimal c21TotalGeneral = 0;
                // Running sum of every item's TotalCantidadVendida, shown in the total column of
                // the TOTAL GENERAL row.
                decimal TotalCantidadVendidaTotalGeneral = 0;
                decimal TotalCantidadesGeneral = 0;

                // Sum over the current group of all quantity fields plus TotalCantidadVendida. It
                // is only ever tested against zero to decide whether a subtotal row is due, and it
                // is reset together with the other subtotals.
                decimal TOTALSCANTIDADES = 0;

                worksheet.Columns[1].Width = 300;
                worksheet.Columns[1].Width = 100;

                // Each item passes through three steps: a possible subtotal row closing the
                // previous group, a possible heading for a new group, then its own detail row. The
                // order matters, because the subtotal must print sums that do not yet include the
                // current item.
                foreach (ArticuloVentaPorCantidadEnColumna venta in lista)
                {

                    // A subtotal is due when the group value changes and something has been
                    // accumulated. The first item never triggers one, since the sum is still zero.
                    // A group whose quantities sum to zero writes no subtotal row, and its sums
                    // carry into the next group.
                    if (LineaImpresion != venta.LineaImpresion && TOTALSCANTIDADES != 0)
                    {
                        #region Subtotal

                        // Both the old and the new group value must be non-empty. A change from or
                        // to an empty LineaImpresion therefore writes no subtotal row here, and
                        // the sums keep accumulating.
                        if (!String.IsNullOrEmpty(venta.LineaImpresion) && !String.IsNullOrEmpty(LineaImpresion) && IsMemberOf(new int[] { 1, 2 }, tipoconsulta))
                        {
                            worksheet.Cell(fila, 1).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            worksheet.Cell(fila, 0).Value = "";
                            // The subtotal row is written at the current fila, which the previous
                            // detail row already advanced, so it lands directly under the last
                            // detail row of the group.
                            worksheet.Cell(fila, 1).Value = "SUBTOTAL:";
                            worksheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                            worksheet.Cell(fila, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                            worksheet.Cell(fila, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                            // Resets the field index so that column 3 receives c1Subtotal, column
                            // 4 receives c2Subtotal, and so on.
                            columna = 1;
                            // Covers columns 3 through list.Count + 2, which is one cell per
                            // header name. With three names it writes columns 3, 4 and 5 from
                            // c1Subtotal, c2Subtotal and c3Subtotal.
                            for (int j = 3; !(j > list.Count + 2); j++)
                            {
                                worksheet.Cell(fila, j).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                                worksheet.Cell(fila, j).NumberFormat = formatoDobleDecimal;
                                worksheet.Cell(fila, j).FontColor = System.Drawing.Color.DarkBlue;
                                worksheet.Cell(fila, j).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                                // Only columna values 1 to 20 have a case. Any dynamic column past
                                // the twentieth still gets formatting here but no value.
                                switch (columna)
                                {
                                    case 1:
                                        // The decimal is turned into a double by round-tripping
                                        // through text. Both ToString and Double.Parse use the
                                        // current culture, so the decimal separator matches on
                                        // both sides.
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c1Subtotal.ToString());
                                        break;
                                    case 2:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c2Subtotal.ToString());
                                        break;
                                    case 3:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c3Subtotal.ToString());
                                        break;
                                    case 4:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c4Subtotal.ToString());
                                        break;
                                    case 5:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c5Subtotal.ToString());
                                        break;
                                    case 6:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c6Subtotal.ToString());
                                        break;
                                    case 7:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c7Subtotal.ToString());
                                        break;
                                    case 8:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c8Subtotal.ToString());
                                        break;
                                    case 9:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c9Subtotal.ToString());
                                        break;
                                    case 10:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c10Subtotal.ToString());
                                        break;
                                    case 11:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c11Subtotal.ToString());
                                        break;
                                    case 12:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c12Subtotal.ToString());
                                        break;
                                    case 13:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c13Subtotal.ToString());
                                        break;
                                    case 14:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c14Subtotal.ToString());
                                        break;
                                    case 15:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c15Subtotal.ToString());
                                        break;
                                    case 16:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c16Subtotal.ToString());
                                        break;
                                    case 17:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c17Subtotal.ToString());
                                        break;
                                    case 18:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c18Subtotal.ToString());
                                        break;
                                    case 19:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c19Subtotal.ToString());
                                        break;
                                    case 20:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c20Subtotal.ToString());
                                        break;

                                }
                                columna++;
                            }
                            // The total column of the subtotal row shows the group's sum of
                            // TotalCantidadVendida, styled bold in dark blue like the other
                            // subtotal cells.
                            worksheet.Cell(fila, list.Count + 3).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, list.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            worksheet.Cell(fila, list.Count + 3).NumberFormat = formatoDobleDecimal;
                            worksheet.Cell(fila, list.Count + 3).Value = System.Double.Parse(TotalCantidadVendidaSubtotal.ToString());

                            // Moves one row on, so the heading block for the next group, which
                            // advances fila once more itself, leaves a blank row after this
                            // subtotal.
                            fila++;

                            // Every group sum is cleared only after the row has been written. The
                            // current item is added after this block, so it counts toward the new
                            // group.
                            TotalCantidadVendidaSubtotal = 0;

                            c1Subtotal = 0;
                            c2Subtotal = 0;
                            c3Subtotal = 0;
                            c4Subtotal = 0;
                            c5Subtotal = 0;
                            c6Subtotal = 0;
                            c7Subtotal = 0;
                            c8Subtotal = 0;
                            c9Subtotal = 0;
                            c10Subtotal = 0;
                            c11Subtotal = 0;
                            c12Subtotal = 0;
                            c13Subtotal = 0;
                            c14Subtotal = 0;
                            c15Subtotal = 0;
                            c16Subtotal = 0;
                            c17Subtotal = 0;
                            c18Subtotal = 0;
                            c19Subtotal = 0;
                            c20Subtotal = 0;
                            c21Subtotal = 0;
                            // Clearing this sum makes the next break wait until the new group has
                            // accumulated something.
                            TOTALSCANTIDADES = 0;
                        }
                        #endregion
                    }
                    // Stored unconditionally, so the next item is compared with this one even when
                    // no subtotal was written.
                    LineaImpresion = venta.LineaImpresion;
                    // Second grouping rule, keyed on LineaClave rather than LineaImpresion, and
                    // guarded by the IsMemberOf test for 3 and 4. It shares the same sums and
                    // TOTALSCANTIDADES with the first rule, so whichever rule writes a subtotal
                    // first is the one that clears them.
                    if (LineaClave != venta.LineaClave && TOTALSCANTIDADES != 0)
                    {
                        #region Subtotal
                        // A LineaClave of 0 on either side never closes a group here, which also
                        // keeps the initial 0 from triggering a subtotal on the first item.
                        if (venta.LineaClave != 0 && LineaClave != 0 && IsMemberOf(new int[] { 3, 4 }, tipoconsulta))
                        {

                            // Unlike the first rule, this one advances fila before writing, so a
                            // blank row separates the last detail row from the subtotal.
                            fila++;
                            worksheet.Cell(fila, 1).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            worksheet.Cell(fila, 0).Value = "";
                            worksheet.Cell(fila, 1).Value = "SUBTOTAL:";
                            worksheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                            worksheet.Cell(fila, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                            worksheet.Cell(fila, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                            columna = 1;
                            // Same column mapping as the first subtotal: column j receives the sum
                            // for field j - 2.
                            for (int j = 3; !(j > list.Count + 2); j++)
                            {
                                worksheet.Cell(fila, j).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                                worksheet.Cell(fila, j).NumberFormat = formatoDobleDecimal;
                                worksheet.Cell(fila, j).FontColor = System.Drawing.Color.DarkBlue;
                                worksheet.Cell(fila, j).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                                switch (columna)
                                {
                                    case 1:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c1Subtotal.ToString());
                                        break;
                                    case 2:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c2Subtotal.ToString());
                                        break;
                                    case 3:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c3Subtotal.ToString());
                                        break;
                                    case 4:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c4Subtotal.ToString());
                                        break;
                                    case 5:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c5Subtotal.ToString());
                                        break;
                                    case 6:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c6Subtotal.ToString());
                                        break;
                                    case 7:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c7Subtotal.ToString());
                                        break;
                                    case 8:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c8Subtotal.ToString());
                                        break;
                                    case 9:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c9Subtotal.ToString());
                                        break;
                                    case 10:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c10Subtotal.ToString());
                                        break;
                                    case 11:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c11Subtotal.ToString());
                                        break;
                                    case 12:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c12Subtotal.ToString());
                                        break;
                                    case 13:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c13Subtotal.ToString());
                                        break;
                                    case 14:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c14Subtotal.ToString());
                                        break;
                                    case 15:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c15Subtotal.ToString());
                                        break;
                                    case 16:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c16Subtotal.ToString());
                                        break;
                                    case 17:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c17Subtotal.ToString());
                                        break;
                                    case 18:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c18Subtotal.ToString());
                                        break;
                                    case 19:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c19Subtotal.ToString());
                                        break;
                                    case 20:
                                        worksheet.Cell(fila, j).Value = System.Double.Parse(c20Subtotal.ToString());
                                        break;

                                }
                                columna++;
                            }
                            worksheet.Cell(fila, list.Count + 3).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, list.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            worksheet.Cell(fila, list.Count + 3).NumberFormat = formatoDobleDecimal;
                            worksheet.Cell(fila, list.Count + 3).Value = System.Double.Parse(TotalCantidadVendidaSubtotal.ToString());

                            // Leaves a blank row after the subtotal. This rule writes no group
                            // heading of its own, so the next detail row starts two rows down.
                            fila = fila + 2;


                            // The same reset as in the first rule, so the next group's sums start
                            // from zero.
                            TotalCantidadVendidaSubtotal = 0;

                            c1Subtotal = 0;
                            c2Subtotal = 0;
                            c3Subtotal = 0;
                            c4Subtotal = 0;
                            c5Subtotal = 0;
                            c6Subtotal = 0;
                            c7Subtotal = 0;
                            c8Subtotal = 0;
                            c9Subtotal = 0;
                            c10Subtotal = 0;
                            c11Subtotal = 0;
                            c12Subtotal = 0;
                            c13Subtotal = 0;
                            c14Subtotal = 0;
                            c15Subtotal = 0;
                            c16Subtotal = 0;
                            c17Subtotal = 0;
                            c18Subtotal = 0;
                            c19Subtotal = 0;
                            c20Subtotal = 0;
                            c21Subtotal = 0;
                            TOTALSCANTIDADES = 0;
                        }
                        #endregion
                    }
                    // Stored on every item so that the next comparison is always with the item
                    // just before it.
                    LineaClave = venta.LineaClave;

                    // The current item is added to the group sums only after any subtotal for the
                    // previous group has been written, which keeps it out of the closed group.
                    c1Subtotal += venta.C1_CantidadVendida;
                    c2Subtotal += venta.C2_CantidadVendida;
                    c3Subtotal += venta.C3_CantidadVendida;
                    c4Subtotal += venta.C4_CantidadVendida;
                    c5Subtotal += venta.C5_CantidadVendida;
                    c6Subtotal += venta.C6_CantidadVendida;
                    c7Subtotal += venta.C7_CantidadVendida;
                    c8Subtotal += venta.C8_CantidadVendida;
                    c9Subtotal += venta.C9_CantidadVendida;
                    c10Subtotal += venta.C10_CantidadVendida;
                    c11Subtotal += venta.C11_CantidadVendida;
                    c12Subtotal += venta.C12_CantidadVendida;
                    c13Subtotal += venta.C13_CantidadVendida;
                    c14Subtotal += venta.C14_CantidadVendida;
                    c15Subtotal += venta.C15_CantidadVendida;
                    c16Subtotal += venta.C16_CantidadVendida;
                    c17Subtotal += venta.C17_CantidadVendida;
                    c18Subtotal += venta.C18_CantidadVendida;
                    c19Subtotal += venta.C19_CantidadVendida;
                    c20Subtotal += venta.C20_CantidadVendida;
                    c21Subtotal = c21Subtotal;
                    // Adds the item's own total; this matches the value shown in the item's total
                    // column.
                    TotalCantidadVendidaSubtotal += venta.TotalCantidadVendida;
                    // This break-detection sum also includes fields 21 to 24, which have no
                    // subtotal variable of their own. Its value is never printed.
                    TOTALSCANTIDADES += venta.C1_CantidadVendida + venta.C2_CantidadVendida +
                        venta.C3_CantidadVendida + venta.C4_CantidadVendida +
                        venta.C5_CantidadVendida + venta.C6_CantidadVendida +
                        venta.C7_CantidadVendida + venta.C8_CantidadVendida +
                        venta.C9_CantidadVendida + venta.C10_CantidadVendida +
                        venta.C11_CantidadVendida + venta.C12_CantidadVendida +
                        venta.C13_CantidadVendida + venta.C14_CantidadVendida +
                        venta.C15_CantidadVendida + venta.C16_CantidadVendida +
                        venta.C17_CantidadVendida + venta.C18_CantidadVendida +
                        venta.C19_CantidadVendida + venta.C20_CantidadVendida +
                        venta.C21_CantidadVendida + venta.C22_CantidadVendida +
                        venta.C23_CantidadVendida + venta.C24_CantidadVendida +
                        venta.TotalCantidadVendida;

                    // The grand totals are fed from the same fields as the subtotals but are never
                    // cleared, so the last row reflects every item.
                    c1TotalGeneral += venta.C1_CantidadVendida;
                    c2TotalGeneral += venta.C2_CantidadVendida;
                    c3TotalGeneral += venta.C3_CantidadVendida;
                    c4TotalGeneral += venta.C4_CantidadVendida;
                    c5TotalGeneral += venta.C5_CantidadVendida;
                    c6TotalGeneral += venta.C6_CantidadVendida;
                    c7TotalGeneral += venta.C7_CantidadVendida;
                    c8TotalGeneral += venta.C8_CantidadVendida;
                    c9TotalGeneral += venta.C9_CantidadVendida;
                    c10TotalGeneral += venta.C10_CantidadVendida;
                    c11TotalGeneral += venta.C11_CantidadVendida;
                    c12TotalGeneral += venta.C12_CantidadVendida;
                    c13TotalGeneral += venta.C13_CantidadVendida;
                    c14TotalGeneral += venta.C14_CantidadVendida;
                    c15TotalGeneral += venta.C15_CantidadVendida;
                    c16TotalGeneral += venta.C16_CantidadVendida;
                    c17TotalGeneral += venta.C17_CantidadVendida;
                    c18TotalGeneral += venta.C18_CantidadVendida;
                    c19TotalGeneral += venta.C19_CantidadVendida;
                    c20TotalGeneral += venta.C20_CantidadVendida;
                    c21TotalGeneral = c21TotalGeneral;
                    // Running grand sum for the total column of the TOTAL GENERAL row.
                    TotalCantidadVendidaTotalGeneral += venta.TotalCantidadVendida;
                    TotalCantidadesGeneral += venta.C1_CantidadVendida + venta.C2_CantidadVendida +
                        venta.C3_CantidadVendida + venta.C4_CantidadVendida +
                        venta.C5_CantidadVendida + venta.C6_CantidadVendida +
                        venta.C7_CantidadVendida + venta.C8_CantidadVendida +
                        venta.C9_CantidadVendida + venta.C10_CantidadVendida +
                        venta.C11_CantidadVendida + venta.C12_CantidadVendida +
                        venta.C13_CantidadVendida + venta.C14_CantidadVendida +
                        venta.C15_CantidadVendida + venta.C16_CantidadVendida +
                        venta.C17_CantidadVendida + venta.C18_CantidadVendida +
                        venta.C19_CantidadVendida + venta.C20_CantidadVendida +
                        venta.C21_CantidadVendida + venta.C22_CantidadVendida +
                        venta.C23_CantidadVendida + venta.C24_CantidadVendida;

                    // melina decides whether a new group heading is needed. It compares the stored
                    // previous value with the current item's LineaImpresion when tipoconsulta
                    // passes the 1-and-2 test, and with LineaImpresionNombre when it passes the
                    // 3-and-4 test.
                    if (IsMemberOf(new int[] { 1, 2 }, tipoconsulta))
                    {
                        // LineaImpresionNombre holds the previous item's LineaImpresion (it is
                        // assigned at the end of the heading block), so this is true exactly when
                        // the group value changed since the last heading.
                        melina = LineaImpresionNombre != venta.LineaImpresion;
                    }
                    else if (IsMemberOf(new int[] { 3, 4 }, tipoconsulta))
                    {
                        melina = LineaImpresionNombre != venta.LineaImpresionNombre;
                    }

                    // A heading is also forced while no heading has been written yet (inicio) or
                    // while the stored group value is empty, as it is before the first item.
                    if (inicio == true || LineaImpresionNombre == string.Empty || melina == true)
                    {
                        // Cleared even when the branch below does not write anything, so inicio
                        // forces at most one pass through this block.
                        inicio = false;

                        // Headings are only written under the 1-and-2 grouping; otherwise items
                        // run on with no heading rows.
                        if (IsMemberOf(new int[] { 1, 2 }, tipoconsulta))
                        {
                            // Advancing fila before the heading leaves a blank row. Traced from
                            // the start: row 1 stays empty, LINEA goes on row 2, LIN/SUBLIN on row
                            // 3, and the first detail row on row 4.
                            fila++;
                            worksheet.Cell(fila, 0).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            worksheet.Cell(fila, 0).Value = "LINEA :  ";
                            worksheet.Cell(fila, 1).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            // The key is zero-padded on the left to three characters, so 7 prints
                            // as 007. PadLeft never truncates, so 1234 stays 1234.
                            worksheet.Cell(fila, 1).Value = venta.LineaClave.ToString().PadLeft(3, '0') + " " + venta.LineaNombre;
                            worksheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                            worksheet.Cell(fila, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                            // The second heading row shows the group code and its name side by
                            // side in column 1.
                            fila++;
                            worksheet.Cell(fila, 0).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            worksheet.Cell(fila, 0).Value = "LIN/SUBLIN :  ";
                            worksheet.Cell(fila, 1).FontColor = System.Drawing.Color.DarkBlue;
                            worksheet.Cell(fila, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            // Joined with a single space. An empty or null name leaves just the
                            // code followed by a space.
                            worksheet.Cell(fila, 1).Value = venta.LineaImpresion + " " + venta.LineaImpresionNombre;
                            worksheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                            worksheet.Cell(fila, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                            // Moves past the heading so the current item's detail row goes
                            // directly under LIN/SUBLIN.
                            fila++;

                            // Remembers the group just headed. Later items of the same group then
                            // make melina false and add no further headings.
                            LineaImpresionNombre = venta.LineaImpresion;
                        }
                    }

                    worksheet.Cell(fila, 2).NumberFormat = formatoDobleDecimal;
                    // The detail row always goes to the current fila, after any subtotal or
                    // heading rows this item caused.
                    worksheet.Cell(fila, 0).Value = venta.ArticuloClave;
                    worksheet.Cell(fila, 1).Value = venta.ArticuloNombre;
                    worksheet.Cell(fila, 2).Value = venta.UnidaddeMedidaNombreCorto;

                    // Text columns are left-aligned and the unit column right-aligned, the same
                    // layout as the subtotal rows.
                    worksheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    worksheet.Cell(fila, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    worksheet.Cell(fila, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                    // Restarts field numbering so that column 3 takes C1_CantidadVendida.
                    columna = 1;
                    // Same range as the subtotal rows: list.Count cells, with field number j - 2.
                    // With two header names only C1 and C2 are shown, even when later fields hold
                    // values.
                    for (int j = 3; !(j > list.Count + 2); j++)
                    {
                        worksheet.Cell(fila, j).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                        worksheet.Cell(fila, j).NumberFormat = formatoDobleDecimal;

                        // Fields past C20 have no case, so a header with more than twenty names
                        // leaves the extra cells of detail rows blank.
                        switch (columna)
                        {
                            case 1:
                                // Written as a double through the same text round trip as the
                                // subtotals, and displayed with formatoDobleDecimal, so 1234.5
                                // shows as 1,234.50.
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C1_CantidadVendida.ToString());
                                break;
                            case 2:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C2_CantidadVendida.ToString());
                                break;
                            case 3:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C3_CantidadVendida.ToString());
                                break;
                            case 4:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C4_CantidadVendida.ToString());
                                break;
                            case 5:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C5_CantidadVendida.ToString());
                                break;
                            case 6:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C6_CantidadVendida.ToString());
                                break;
                            case 7:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C7_CantidadVendida.ToString());
                                break;
                            case 8:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C8_CantidadVendida.ToString());
                                break;
                            case 9:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C9_CantidadVendida.ToString());
                                break;
                            case 10:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C10_CantidadVendida.ToString());
                                break;
                            case 11:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C11_CantidadVendida.ToString());
                                break;
                            case 12:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C12_CantidadVendida.ToString());
                                break;
                            case 13:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C13_CantidadVendida.ToString());
                                break;
                            case 14:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C14_CantidadVendida.ToString());
                                break;
                            case 15:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C15_CantidadVendida.ToString());
                                break;
                            case 16:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C16_CantidadVendida.ToString());
                                break;
                            case 17:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C17_CantidadVendida.ToString());
                                break;
                            case 18:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C18_CantidadVendida.ToString());
                                break;
                            case 19:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C19_CantidadVendida.ToString());
                                break;
                            case 20:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(venta.C20_CantidadVendida.ToString());
                                break;
                        }
                        columna++;
                    }
                    // The item's own TotalCantidadVendida goes in the total column, independent of
                    // how many quantity columns are shown.
                    worksheet.Cell(fila, list.Count + 3).NumberFormat = formatoDobleDecimal;
                    worksheet.Cell(fila, list.Count + 3).Value = System.Double.Parse(venta.TotalCantidadVendida.ToString());

                    // One row per item. After the last item, fila points to the row just below the
                    // last detail row.
                    fila++;

                }

                // Closes the last group, which the loop never closes because no later item
                // triggers a change. The test covers tipoconsulta values 1 through 7, so this row
                // is written whenever the method reaches here with tipoconsulta at 1.
                if (IsMemberOf(new int[] { 1, 2, 3, 4, 5, 6, 7 }, tipoconsulta))
                {


                    // Skips one row first, so a blank row separates the last detail row from this
                    // final subtotal, unlike in-loop subtotals of the first rule, which sit
                    // directly under their group.
                    fila++;
                    worksheet.Cell(fila, 1).FontColor = System.Drawing.Color.DarkBlue;
                    worksheet.Cell(fila, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    worksheet.Cell(fila, 0).Value = "";
                    worksheet.Cell(fila, 1).Value = "SUBTOTAL:";
                    worksheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    worksheet.Cell(fila, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    worksheet.Cell(fila, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    // Prints the sums still held for the last group. Nothing has cleared them
                    // since its last item, so they are always current here, even when they are all
                    // zero.
                    columna = 1;
                    for (int j = 3; !(j > list.Count + 2); j++)
                    {
                        worksheet.Cell(fila, j).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                        worksheet.Cell(fila, j).NumberFormat = formatoDobleDecimal;
                        worksheet.Cell(fila, j).FontColor = System.Drawing.Color.DarkBlue;
                        worksheet.Cell(fila, j).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                        switch (columna)
                        {
                            case 1:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c1Subtotal.ToString());
                                break;
                            case 2:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c2Subtotal.ToString());
                                break;
                            case 3:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c3Subtotal.ToString());
                                break;
                            case 4:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c4Subtotal.ToString());
                                break;
                            case 5:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c5Subtotal.ToString());
                                break;
                            case 6:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c6Subtotal.ToString());
                                break;
                            case 7:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c7Subtotal.ToString());
                                break;
                            case 8:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c8Subtotal.ToString());
                                break;
                            case 9:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c9Subtotal.ToString());
                                break;
                            case 10:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c10Subtotal.ToString());
                                break;
                            case 11:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c11Subtotal.ToString());
                                break;
                            case 12:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c12Subtotal.ToString());
                                break;
                            case 13:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c13Subtotal.ToString());
                                break;
                            case 14:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c14Subtotal.ToString());
                                break;
                            case 15:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c15Subtotal.ToString());
                                break;
                            case 16:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c16Subtotal.ToString());
                                break;
                            case 17:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c17Subtotal.ToString());
                                break;
                            case 18:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c18Subtotal.ToString());
                                break;
                            case 19:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c19Subtotal.ToString());
                                break;
                            case 20:
                                worksheet.Cell(fila, j).Value = System.Double.Parse(c20Subtotal.ToString());
                                break;
                        }
                        columna++;
                    }
                    worksheet.Cell(fila, list.Count + 3).FontColor = System.Drawing.Color.DarkBlue;
                    worksheet.Cell(fila, list.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    worksheet.Cell(fila, list.Count + 3).NumberFormat = formatoDobleDecimal;
                    // Last group's sum of TotalCantidadVendida in the total column.
                    worksheet.Cell(fila, list.Count + 3).Value = System.Double.Parse(TotalCantidadVendidaSubtotal.ToString());

                    // Together with the fila++ that follows, this leaves two blank rows between
                    // the final subtotal and TOTAL GENERAL.
                    fila = fila + 2;
                }

                // Moves on to the grand total row. If the final subtotal was on row r, TOTAL
                // GENERAL lands on row r + 3.
                fila++;
                worksheet.Cell(fila, 1).FontColor = System.Drawing.Color.DarkBlue;
                worksheet.Cell(fila, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                worksheet.Cell(fila, 0).Value = "";
                // Label for the grand total row, styled like the subtotal labels so both kinds of
                // total row look alike.
                worksheet.Cell(fila, 1).Value = "TOTAL GENERAL:";
                worksheet.Cell(fila, 2).FontColor = System.Drawing.Color.DarkBlue;
                worksheet.Cell(fila, 2).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                worksheet.Cell(fila, 2).NumberFormat = formatoDobleDecimal;
                worksheet.Cell(fila, 2).Value = System.Double.Parse(c21TotalGeneral.ToString());
                worksheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                worksheet.Cell(fila, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                worksheet.Cell(fila, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                // Same column mapping as every other row: column j shows the grand total of field
                // j - 2.
                columna = 1;
                for (int j = 3; !(j > list.Count + 2); j++)
                {
                    worksheet.Cell(fila, j).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(fila, j).NumberFormat = formatoDobleDecimal;
                    worksheet.Cell(fila, j).FontColor = System.Drawing.Color.DarkBlue;
                    worksheet.Cell(fila, j).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                    // Cases run only from 1 to 20, matching the detail rows, so grand totals exist
                    // only for columns that can show a value.
                    switch (columna)
                    {
                        case 1:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c1TotalGeneral.ToString());
                            break;
                        case 2:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c2TotalGeneral.ToString());
                            break;
                        case 3:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c3TotalGeneral.ToString());
                            break;
                        case 4:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c4TotalGeneral.ToString());
                            break;
                        case 5:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c5TotalGeneral.ToString());
                            break;
                        case 6:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c6TotalGeneral.ToString());
                            break;
                        case 7:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c7TotalGeneral.ToString());
                            break;
                        case 8:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c8TotalGeneral.ToString());
                            break;
                        case 9:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c9TotalGeneral.ToString());
                            break;
                        case 10:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c10TotalGeneral.ToString());
                            break;
                        case 11:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c11TotalGeneral.ToString());
                            break;
                        case 12:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c12TotalGeneral.ToString());
                            break;
                        case 13:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c13TotalGeneral.ToString());
                            break;
                        case 14:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c14TotalGeneral.ToString());
                            break;
                        case 15:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c15TotalGeneral.ToString());
                            break;
                        case 16:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c16TotalGeneral.ToString());
                            break;
                        case 17:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c17TotalGeneral.ToString());
                            break;
                        case 18:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c18TotalGeneral.ToString());
                            break;
                        case 19:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c19TotalGeneral.ToString());
                            break;
                        case 20:
                            worksheet.Cell(fila, j).Value = System.Double.Parse(c20TotalGeneral.ToString());
                            break;
                    }
                    columna++;
                }
                worksheet.Cell(fila, list.Count + 3).FontColor = System.Drawing.Color.DarkBlue;
                worksheet.Cell(fila, list.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                worksheet.Cell(fila, list.Count + 3).NumberFormat = formatoDobleDecimal;
                // The grand total of TotalCantidadVendida over all items in lista, in the same
                // column as each row's own total.
                worksheet.Cell(fila, list.Count + 3).Value = System.Double.Parse(TotalCantidadVendidaTotalGeneral.ToString());

                // Advances past the last written row. Nothing else is written after this point.
                fila = fila + 2;
            }

            // Writes the workbook to the dated path. Any existing file there was already deleted
            // above, so this creates a fresh file.
            doc.SaveAs(usuariosPath);
            // Releases the in-memory document once the file has been saved; the document cannot be
            // used after this call.
            doc.Dispose();
        }

    }
}
