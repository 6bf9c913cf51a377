/*
 * Writes a cost-of-sales report to an .xls workbook on disk from a list of per-article accumulated
 * rows, using the Bytescout XLS library. The single method writes a styled header row, then walks
 * the list once in its given order. For each article it writes group header rows (branch,
 * line/subline or category) when the relevant key changes, and subtotal rows when the previous
 * group closes, before the article's own detail row. Three sets of running decimal sums (current
 * group, current branch, whole report) are updated only after any subtotal for the previous group
 * has been written, so each article counts toward the group it opens. Group breaks are found only
 * by comparing each article with the one before it, so an unsorted list gives repeated headers and
 * split subtotals.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Bytescout.XLS;
using Constants = Bytescout.XLS.Constants;
using System.Drawing;
using System.IO;
using System.Web;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, System.Int64>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Parameters: mensual switches columns 2 to 4 from account, article key and name to level,
        /// print-line name and unit. sinSubTotalesExcel removes the line/category headers and their
        /// subtotal rows, but branch rows and totals still appear. ordenadoDespuesPor2 picks the
        /// grouping: 1 and 2 group by LineaImpresion (1 also prints a LINEA row), 3 and 4 group by
        /// category, and 1 through 7 get a closing SUBTOTAL row. Nothing is returned; the workbook
        /// is saved to a fixed folder under the application base directory.
        /// </summary>
        public void ExportarCostodeVentasaEXCEL(List<ArticuloCostoVentaAcumulado> lista, bool mensual, bool sinSubTotalesExcel,int ordenadoDespuesPor2)
        {
            // Resolves the ServiciosBaseDatos object from the Spring application context by name;
            // the explicit cast throws InvalidCastException if the registered object does not
            // implement IServiciosBaseDatos.
            IApplicationContext ctx;
            ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servienciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Excel number mask set on every numeric cell written below: thousands separators and
            // two decimals, so 1234567.891 displays as 1,234,567.89 while the cell keeps the full
            // value.
            string Texto = "#,###,###,##0.00";

            // The file name carries only the day, month and year from DateTime.Now in ddMMyyyy
            // form, so two exports on the same day map to the same path and the later one replaces
            // the earlier.
            string Archivo = "Costo de Ventas Al " + DateTime.Now.ToString("ddMMyyyy") + ".xls";
            // Output folder sits directly under the application's base directory; CreateDirectory
            // is only called when the folder is missing, so later runs reuse it.
            string direccion = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelCostosdeVentas";
            if (!Directory.Exists(direccion))
            {
                //Si no existe directorio, creamos el directorio
                Directory.CreateDirectory(direccion);
            }


            // Folder and file are joined with a backslash, which assumes Windows-style paths.
            direccion = direccion + "\\" + Archivo;
            // An existing file of the same name is deleted first so SaveAs at the end writes a
            // fresh workbook; if the file is locked, File.Delete throws and no workbook is
            // written.
            if (File.Exists(direccion))
            {
                File.Delete(direccion);
            }

            // One workbook with one worksheet; every cell below is addressed by zero-based (row,
            // column) on this sheet.
            XLSDocument xls = new XLSDocument();
            Worksheet sheet_formats =
            xls.WorkBook.Worksheets.Add("COSTO DE VENTAS");

            // Row 0 is the column header; columns 0 to 4 hold identifying text and columns 5 to 11
            // the numeric measures.
            sheet_formats.Cell(0, 0).Value = "Empresa";
            sheet_formats.Cell(0, 1).Value = "Sucural";
            sheet_formats.Cell(0, 2).Value = "Cuenta";
            sheet_formats.Cell(0, 3).Value = "Artículo";
            sheet_formats.Cell(0, 4).Value = "Descripción";
            // Monthly mode relabels columns 2 to 4 to match the different values the detail rows
            // write there in the mensual branch inside the loop.
            if (mensual)
            {
                sheet_formats.Cell(0, 2).Value = "Tipo";
                sheet_formats.Cell(0, 3).Value = "Descripcion";
                sheet_formats.Cell(0, 4).Value = "Unidad";
            }

            sheet_formats.Cell(0, 5).Value = "Cantidad";
            sheet_formats.Cell(0, 6).Value = "Importe";
            sheet_formats.Cell(0, 7).Value = "Cto/Unitario";
            sheet_formats.Cell(0, 8).Value = "Cto/Promedio";
            sheet_formats.Cell(0, 9).Value = "Costo Venta";
            sheet_formats.Cell(0, 10).Value = "Utilidad Bruta";
            sheet_formats.Cell(0, 11).Value = " % ";

            //Formato de la cabecera
            for (int c = 0; c <= 11; c++)
            {
                // Header styling is applied cell by cell across the 12 columns 0 through 11: bold
                // 12 pt Arial in dark blue, solid light gray fill, hairline borders on all four
                // sides, centered text.
                sheet_formats.Cell(0, c).Type = Constants.CellType.String;
                sheet_formats.Cell(0, c).FontColor = Color.DarkBlue;
                sheet_formats.Cell(0, c).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);

                sheet_formats.Cell(0, c).FillPattern = Constants.PatternStyle.Solid;
                sheet_formats.Cell(0, c).FillPatternForeColor = Color.LightGray;

                sheet_formats.Cell(0, c).RightBorderStyle = Constants.LineStyle.Hair;
                sheet_formats.Cell(0, c).LeftBorderStyle = Constants.LineStyle.Hair;
                sheet_formats.Cell(0, c).TopBorderStyle = Constants.LineStyle.Hair;
                sheet_formats.Cell(0, c).BottomBorderStyle = Constants.LineStyle.Hair;

                sheet_formats.Cell(0, c).AlignmentHorizontal = Constants.AlignmentHorizontal.Centered;
            }
            // With an empty list only the styled header row is written; the save below still runs,
            // so the file is created either way.
            if (lista.Count > 0)
            {
                #region procesado de informacion
                // row is the next free worksheet row; starting at 1, and each header or subtotal
                // block stepping it before and after writing, leaves blank spacer rows between
                // blocks. For ordering 1 the first article gives a blank row 1, branch header at
                // 2, blank 3, LINEA at 4, LIN/SUBLIN at 5 and the detail at 6.
                int row = 1;
                // Grouping selector copied from the parameter and not changed inside the loop.
                int ordenado = ordenadoDespuesPor2;
                // valor is true only until the first article passes through the header block,
                // which forces the branch header (and line/category header) for that first article
                // regardless of the comparisons.
                bool valor = true;
                // linea holds the key of the last printed line or category header and
                // sucursalnombre the name of the last printed branch header; both start empty so
                // the first comparisons differ.
                string linea = string.Empty, sucursalnombre = string.Empty;
                // bandera records whether the current article's grouping key differs from linea;
                // it is recomputed only for orderings 1 to 4, otherwise it keeps its starting
                // value false.
                bool bandera = false;
                // Previous article's LineaImpresion, used to detect the end of a line group; empty
                // means no previous article yet.
                string ordenSecundario = string.Empty;
                // subtotal2 holds the previous article's category key and subtotal3 its branch
                // key; 0 doubles as "no previous article", so a real key of 0 never triggers a
                // break.
                int subtotal2 = 0, subtotal3 = 0;
                #region variables para el calculo de los subtotales
                // Group sums for the current line or category, cleared after each SUBTOTAL row and
                // after each branch total.
                decimal subtotal1cantidad = 0, subtotal1importe = 0, subtotal1costopromedio = 0, subtotal1Ccostounitario = 0, subtotal1costoventa = 0, subtotal1Utilidadbruta = 0, subtotal1Porcentaje = 0;
                // Branch sums since the last TOTAL SUCURSAL row, cleared only when a branch total
                // is written.
                decimal subtotal2cantidad = 0, subtotal2importe = 0, subtotal2costopromedio = 0, subtotal2Ccostounitario = 0, subtotal2costoventa = 0, subtotal2Utilidadbruta = 0, subtotal2Porcentaje = 0;
                // Report-wide sums, never cleared, printed as TOTAL GENERAL at the end. From all
                // three sets only quantity, sales amount, cost of sales and gross profit are
                // printed; the percent column is recomputed from the printed sums.
                decimal subtotalGcantidad = 0, subtotalGimporte = 0, subtotalGcostopromedio = 0, subtotalGcostounitarioo = 0, subtotalGcostoventa = 0, subtotalGUtilidadbruta = 0, subtotalGPorcentaje = 0;
                #endregion
                // Widens the description column, which is column 3 in monthly mode and column 4
                // otherwise.
                if (mensual)
                {
                    sheet_formats.Columns[3].Width = 200;
                }
                else
                {
                    sheet_formats.Columns[4].Width = 200;
                }
                // Numeric columns 5 to 11 share one width.
                sheet_formats.Columns[5].Width = 100;
                sheet_formats.Columns[6].Width = 100;
                sheet_formats.Columns[7].Width = 100;
                sheet_formats.Columns[8].Width = 100;
                sheet_formats.Columns[9].Width = 100;
                sheet_formats.Columns[10].Width = 100;
                sheet_formats.Columns[11].Width = 100;

                // Per article the order is: close the previous line/category group, close the
                // previous branch, add the article to the sums, print any new headers, then write
                // its detail row. Closing before adding keeps each article out of the subtotal of
                // the group it follows.
                foreach (var Articulo in lista)
                {
                    #region primer agrupado
                    // Line and category subtotal rows are only produced when subtotals are
                    // enabled.
                    if (!sinSubTotalesExcel)
                    {
                        // A line group closes when LineaImpresion differs from the previous
                        // article's and the group's cost-of-sales sum is non-zero; a group whose
                        // cost of sales nets to zero gets no SUBTOTAL row and its sums carry into
                        // the next group.
                        if (ordenSecundario != Articulo.LineaImpresion && subtotal1costoventa != 0)
                        {
                            // Both the new and the previous line keys must be non-empty, so the
                            // first article and articles without a print line never close a group
                            // here.
                            if (!string.IsNullOrEmpty(Articulo.LineaImpresion) && !string.IsNullOrEmpty(ordenSecundario))
                            {
                                // Only orderings 1 and 2, the set passed to IsMemberOf here,
                                // subtotal by line; for other orderings a line change is ignored
                                // at this point.
                                if (IsMemberOf(new[] { 1, 2 }, ordenado))
                                {
                                    // Steps one row so the SUBTOTAL block sits below a blank line;
                                    // only columns 5, 6, 9, 10 and 11 are filled, so the unit and
                                    // average cost columns 7 and 8 stay empty in subtotal rows.
                                    row = row + 1;
                                    sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 0).Value = string.Empty;
                                    sheet_formats.Cell(row, 1).Value = "SUBTOTAL:";
                                    sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                    sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                                    sheet_formats.Cell(row, 5).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 5).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 5).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 5).Value = double.Parse(subtotal1cantidad.ToString());
                                    sheet_formats.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    sheet_formats.Cell(row, 6).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 6).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 6).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 6).Value = double.Parse(subtotal1importe.ToString());
                                    sheet_formats.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    sheet_formats.Cell(row, 9).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 9).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 9).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 9).Value = double.Parse(subtotal1costoventa.ToString());
                                    sheet_formats.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    sheet_formats.Cell(row, 10).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 10).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 10).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 10).Value = double.Parse(subtotal1Utilidadbruta.ToString());
                                    sheet_formats.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    // Margin percent is recomputed from the summed gross profit
                                    // and sales amount rather than by adding per-article percents:
                                    // profit 250 on sales 1000 gives 25. Zero sales yields 0,
                                    // which keeps the decimal division from throwing
                                    // DivideByZeroException.
                                    var subtotaltemp = subtotal1importe != 0 ? (subtotal1Utilidadbruta / subtotal1importe) * 100 : 0;

                                    sheet_formats.Cell(row, 11).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 11).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 11).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 11).Value = double.Parse(subtotaltemp.ToString());
                                    sheet_formats.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    // Moves past the subtotal and clears only the group sums;
                                    // branch and report sums keep accumulating.
                                    row = row + 1;
                                    subtotal1cantidad = 0;
                                    subtotal1importe = 0;
                                    subtotal1costopromedio = 0;
                                    subtotal1Ccostounitario = 0;
                                    subtotal1costoventa = 0;
                                    subtotal1Utilidadbruta = 0;
                                    subtotal1Porcentaje = 0;
                                }

                            }
                        }
                        // Recorded even when no subtotal was written, so the next comparison is
                        // always against this article.
                        ordenSecundario = Articulo.LineaImpresion;
                        // Category break follows the same rules as the line break but is keyed by
                        // IdCategoriaClave, with 0 meaning no category or no previous article.
                        if (subtotal2 != Articulo.IdCategoriaClave && subtotal1costoventa != 0)
                        {
                            if (Articulo.IdCategoriaClave != 0 && subtotal2 != 0)
                            {
                                // Only orderings 3 and 4 subtotal by category; in orderings 1 and
                                // 2 a category change inside a line produces no row.
                                if (IsMemberOf(new[] { 3, 4 }, ordenado))
                                {
                                    row = row + 1;
                                    sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 0).Value = string.Empty;
                                    sheet_formats.Cell(row, 1).Value = "SUBTOTAL:";
                                    sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                    sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                                    sheet_formats.Cell(row, 5).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 5).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 5).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 5).Value = double.Parse(subtotal1cantidad.ToString());
                                    sheet_formats.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    sheet_formats.Cell(row, 6).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 6).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 6).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 6).Value = double.Parse(subtotal1importe.ToString());
                                    sheet_formats.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    sheet_formats.Cell(row, 9).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 9).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 9).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 9).Value = double.Parse(subtotal1costoventa.ToString());
                                    sheet_formats.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    sheet_formats.Cell(row, 10).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 10).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 10).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 10).Value = double.Parse(subtotal1Utilidadbruta.ToString());
                                    sheet_formats.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    var subtotaltemp = subtotal1importe != 0 ? (subtotal1Utilidadbruta / subtotal1importe) * 100 : 0;

                                    sheet_formats.Cell(row, 11).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 11).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 11).NumberFormat = Texto;
                                    sheet_formats.Cell(row, 11).Value = double.Parse(subtotaltemp.ToString());
                                    sheet_formats.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                                    // Same reset as the line subtotal: group sums only.
                                    row = row + 1;
                                    subtotal1cantidad = 0;
                                    subtotal1importe = 0;
                                    subtotal1costopromedio = 0;
                                    subtotal1Ccostounitario = 0;
                                    subtotal1costoventa = 0;
                                    subtotal1Utilidadbruta = 0;
                                    subtotal1Porcentaje = 0;
                                }
                            }
                        }

                        subtotal2 = Articulo.IdCategoriaClave;
                    }
                    #endregion
                    #region segundo agrupado
                    // The branch break runs whether or not subtotals are enabled; it fires when
                    // IdSucursalClave changes and the branch's cost-of-sales sum is non-zero.
                    if (subtotal3 != Articulo.IdSucursalClave && subtotal2costoventa != 0)
                    {
                        // The new article's IdSucursal must be non-zero and a previous branch key
                        // must exist, so the first article never triggers a branch total.
                        if (Articulo.IdSucursal != 0 && subtotal3 != 0)
                        {
                            // Writes TOTAL SUCURSAL from the branch sums, with the same column
                            // layout and percent rule as the group subtotals.
                            row = row + 1;
                            sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                            sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                            sheet_formats.Cell(row, 0).Value = string.Empty;
                            sheet_formats.Cell(row, 1).Value = "TOTAL SUCURSAL:";
                            sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                            sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                            sheet_formats.Cell(row, 5).FontColor = Color.DarkBlue;
                            sheet_formats.Cell(row, 5).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                            sheet_formats.Cell(row, 5).NumberFormat = Texto;
                            sheet_formats.Cell(row, 5).Value = double.Parse(subtotal2cantidad.ToString());
                            sheet_formats.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                            sheet_formats.Cell(row, 6).FontColor = Color.DarkBlue;
                            sheet_formats.Cell(row, 6).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                            sheet_formats.Cell(row, 6).NumberFormat = Texto;
                            sheet_formats.Cell(row, 6).Value = double.Parse(subtotal2importe.ToString());
                            sheet_formats.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                            sheet_formats.Cell(row, 9).FontColor = Color.DarkBlue;
                            sheet_formats.Cell(row, 9).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                            sheet_formats.Cell(row, 9).NumberFormat = Texto;
                            sheet_formats.Cell(row, 9).Value = double.Parse(subtotal2costoventa.ToString());
                            sheet_formats.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                            sheet_formats.Cell(row, 10).FontColor = Color.DarkBlue;
                            sheet_formats.Cell(row, 10).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                            sheet_formats.Cell(row, 10).NumberFormat = Texto;
                            sheet_formats.Cell(row, 10).Value = double.Parse(subtotal2Utilidadbruta.ToString());
                            sheet_formats.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                            var subtotaltemp = subtotal2importe != 0 ? (subtotal2Utilidadbruta / subtotal2importe) * 100 : 0;

                            sheet_formats.Cell(row, 11).FontColor = Color.DarkBlue;
                            sheet_formats.Cell(row, 11).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                            sheet_formats.Cell(row, 11).NumberFormat = Texto;
                            sheet_formats.Cell(row, 11).Value = double.Parse(subtotaltemp.ToString());
                            sheet_formats.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                            // Clears both group and branch sums, so a line or category group
                            // spanning a branch change starts over; its partial subtotal is
                            // printed only if its own key also changed above.
                            row = row + 1;
                            subtotal1cantidad = 0;
                            subtotal1importe = 0;
                            subtotal1costopromedio = 0;
                            subtotal1Ccostounitario = 0;
                            subtotal1costoventa = 0;
                            subtotal1Utilidadbruta = 0;
                            subtotal1Porcentaje = 0;

                            subtotal2cantidad = 0;
                            subtotal2importe = 0;
                            subtotal2costopromedio = 0;
                            subtotal2Ccostounitario = 0;
                            subtotal2costoventa = 0;
                            subtotal2Utilidadbruta = 0;
                            subtotal2Porcentaje = 0;
                        }
                    }
                    // Previous branch key, recorded even when no total was written.
                    subtotal3 = Articulo.IdSucursalClave;
                    #endregion

                    #region agregar los valores a los subtotales
                    // Articles whose ConceptoEntradaSalidaClave is 40 are subtracted from the sums
                    // instead of added; a row of 10 units followed by a row of 3 units with
                    // concept 40 leaves a quantity sum of 7.
                    if (Articulo.ConceptoEntradaSalidaClave != 40)
                    {
                        // Group sums; the average cost, last purchase cost and percent sums are
                        // kept but not printed anywhere.
                        subtotal1cantidad = subtotal1cantidad + Articulo.Cantidad;
                        subtotal1importe = subtotal1importe + Articulo.ImporteVenta;
                        subtotal1costopromedio = subtotal1costopromedio + Articulo.CostoPromedio;
                        subtotal1Ccostounitario = subtotal1Ccostounitario + Articulo.CostoUltimaCompra;
                        subtotal1costoventa = subtotal1costoventa + Articulo.CostoVenta;
                        subtotal1Utilidadbruta = subtotal1Utilidadbruta + Articulo.UtilidadBruta;
                        subtotal1Porcentaje = subtotal1Porcentaje + Articulo.Porcentaje;


                        subtotal2cantidad = subtotal2cantidad + Articulo.Cantidad;
                        subtotal2importe = subtotal2importe + Articulo.ImporteVenta;
                        subtotal2costopromedio = subtotal2costopromedio + Articulo.CostoPromedio;
                        subtotal2Ccostounitario = subtotal2Ccostounitario + Articulo.CostoUltimaCompra;
                        subtotal2costoventa = subtotal2costoventa + Articulo.CostoVenta;
                        subtotal2Utilidadbruta = subtotal2Utilidadbruta + Articulo.UtilidadBruta;

                        subtotal2Porcentaje = subtotal2Porcentaje + Articulo.Porcentaje;

                        // Report-wide sums, printed once in TOTAL GENERAL.
                        subtotalGcantidad = subtotalGcantidad + Articulo.Cantidad;
                        subtotalGimporte = subtotalGimporte + Articulo.ImporteVenta;
                        subtotalGcostopromedio = subtotalGcostopromedio + Articulo.CostoPromedio;
                        subtotalGcostounitarioo = subtotalGcostounitarioo + Articulo.CostoUltimaCompra;
                        subtotalGcostoventa = subtotalGcostoventa + Articulo.CostoVenta;
                        subtotalGUtilidadbruta = subtotalGUtilidadbruta + Articulo.UtilidadBruta;
                        subtotalGPorcentaje = subtotalGPorcentaje + Articulo.Porcentaje;
                    }
                    else
                    {
                        // Subtraction mirrors the addition blocks above for the three sets of
                        // sums.
                        subtotal1cantidad = subtotal1cantidad - Articulo.Cantidad;
                        subtotal1importe = subtotal1importe - Articulo.ImporteVenta;
                        subtotal1costopromedio = subtotal1costopromedio - Articulo.CostoPromedio;
                        subtotal1Ccostounitario = subtotal1Ccostounitario - Articulo.CostoUltimaCompra;
                        subtotal1costoventa = subtotal1costoventa - Articulo.CostoVenta;
                        subtotal1Utilidadbruta = subtotal1Utilidadbruta - Articulo.UtilidadBruta;
                        subtotal1Porcentaje = subtotal1Porcentaje - Articulo.Porcentaje;


                        subtotal2cantidad = subtotal2cantidad - Articulo.Cantidad;
                        subtotal2importe = subtotal2importe - Articulo.ImporteVenta;
                        subtotal2costopromedio = subtotal2costopromedio - Articulo.CostoPromedio;
                        subtotal2Ccostounitario = subtotal2Ccostounitario - Articulo.CostoUltimaCompra;
                        subtotal2costoventa = subtotal2costoventa - Articulo.CostoVenta;
                        subtotal2Utilidadbruta = subtotal2Utilidadbruta - Articulo.UtilidadBruta;

                        subtotal2Porcentaje = subtotal2Porcentaje + Articulo.Porcentaje;

                        subtotalGcantidad = subtotalGcantidad - Articulo.Cantidad;
                        subtotalGimporte = subtotalGimporte - Articulo.ImporteVenta;
                        subtotalGcostopromedio = subtotalGcostopromedio - Articulo.CostoPromedio;
                        subtotalGcostounitarioo = subtotalGcostounitarioo - Articulo.CostoUltimaCompra;
                        subtotalGcostoventa = subtotalGcostoventa - Articulo.CostoVenta;
                        subtotalGUtilidadbruta = subtotalGUtilidadbruta - Articulo.UtilidadBruta;

                        subtotalGPorcentaje = subtotalGPorcentaje - Articulo.Porcentaje;
                    }
                    #endregion
                    // bandera compares the last printed header key with the article's grouping
                    // key: LineaImpresion for orderings 1 and 2, the category name for 3 and 4.
                    // Category headers compare by name, while the category subtotal above compares
                    // by key.
                    if (IsMemberOf(new[] { 1, 2 }, ordenado))
                    {
                        bandera = linea != Articulo.LineaImpresion;
                    }
                    else if (IsMemberOf(new[] { 3, 4 }, ordenado))
                    {
                        bandera = linea != Articulo.IdCategoriaNombre;
                    }
                    // The header block runs for the first article, whenever no line/category
                    // header has been printed yet (linea empty), or when the grouping key changed.
                    // With subtotals off or an ordering outside 1 to 4, linea is never set, so
                    // this block runs for every article and only the branch-name check limits
                    // output.
                    if (valor || linea == string.Empty || bandera)
                    {
                        // A branch header is written on the first article or when the branch name
                        // differs from the last printed one; the check sits inside the header
                        // block, so a branch change under an unchanged line or category prints no
                        // new branch header.
                        if (valor || sucursalnombre != Articulo.IdSucursalNombre)
                        {
                            // Articles with an empty branch name print no branch header, and
                            // sucursalnombre keeps the previous name.
                            if (!string.IsNullOrEmpty(Articulo.IdSucursalNombre))
                            {
                                row = row + 1;
                                sheet_formats.Cell(row, 0).FontColor = Color.DarkBlue;
                                sheet_formats.Cell(row, 0).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                sheet_formats.Cell(row, 0).Value = "SUCURSAL : ";

                                sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                                sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                // The custom numeric format "000 -" pads the branch key to three
                                // digits followed by a space and hyphen, and the name is appended
                                // directly: key 7 becomes "007 -" followed by the name.
                                sheet_formats.Cell(row, 1).Value = Articulo.IdSucursalClave.ToString("000 -") + Articulo.IdSucursalNombre;

                                sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                                sucursalnombre = Articulo.IdSucursalNombre;
                                row = row + 1;
                            }
                        }
                        // From here on only the comparisons decide whether headers print.
                        valor = false;
                        # region 1ro bandera
                        // Line and category headers belong to the subtotal layout, so they are
                        // suppressed together with the subtotals.
                        if (!sinSubTotalesExcel)
                        {
                            #region 2do lineaimpresion
                            if (IsMemberOf(new[] { 1, 2 }, ordenado))
                            {
                                // Ordering 1 adds a LINEA row above the LIN/SUBLIN row; ordering 2
                                // shows only LIN/SUBLIN.
                                if (ordenado == 1)
                                {
                                    row = row + 1;
                                    sheet_formats.Cell(row, 0).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 0).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    sheet_formats.Cell(row, 0).Value = "LINEA :  ";

                                    sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                                    sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                    // Line key left-padded with zeros to three characters: 5
                                    // becomes "005"; a key of three or more characters is
                                    // unchanged.
                                    sheet_formats.Cell(row, 1).Value = Articulo.LineaClave.ToString().PadLeft(3, '0') + " " + Articulo.LineaNombre;

                                    sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                    sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                }

                                // LIN/SUBLIN row shows the print-line key and name; the increment
                                // after it leaves a blank row before the first detail row.
                                row = row + 1;
                                sheet_formats.Cell(row, 0).FontColor = Color.DarkBlue;
                                sheet_formats.Cell(row, 0).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                sheet_formats.Cell(row, 0).Value = "LIN/SUBLIN :  ";

                                sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                                sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                sheet_formats.Cell(row, 1).Value = Articulo.LineaImpresion + " " + Articulo.LineaImpresionNombre;

                                sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                row = row + 1;

                                // Remembers the printed line key so the next header appears only
                                // when LineaImpresion changes.
                                linea = Articulo.LineaImpresion;
                            }
                            #endregion
                            #region 2do categoria
                            else if (IsMemberOf(new[] { 3, 4 }, ordenado))
                            {
                                // Category header for orderings 3 and 4, showing the category name
                                // only.
                                row = row + 1;
                                sheet_formats.Cell(row, 0).FontColor = Color.DarkBlue;
                                sheet_formats.Cell(row, 0).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                sheet_formats.Cell(row, 0).Value = "CATEGORIA :  ";

                                sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                                sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                                sheet_formats.Cell(row, 1).Value = Articulo.IdCategoriaNombre;

                                sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                                row = row + 1;

                                // Remembers the category by name; the category subtotal above
                                // compares IdCategoriaClave instead.
                                linea = Articulo.IdCategoriaNombre;
                            }
                            #endregion
                        }
                        #endregion
                    }

                    // Detail row: identifying keys in columns 0 to 4, written at the current row
                    // after any header or subtotal rows.
                    sheet_formats.Cell(row, 0).Value = Articulo.IdEmpresaClave;
                    sheet_formats.Cell(row, 1).Value = Articulo.IdSucursalClave;
                    sheet_formats.Cell(row, 2).Value = Articulo.IdCuentaInventarioClave;
                    sheet_formats.Cell(row, 3).Value = Articulo.ArticuloClave;
                    sheet_formats.Cell(row, 4).Value = Articulo.ArticuloNombre;
                    // Monthly mode overwrites columns 2 to 4 with level key, print-line name and
                    // unit name, matching the relabeled header.
                    if (mensual)
                    {
                        sheet_formats.Cell(row, 2).Value = Articulo.NivelClave;
                        sheet_formats.Cell(row, 3).Value = Articulo.LineaImpresionNombre;
                        sheet_formats.Cell(row, 4).Value = Articulo.UnidadNombre;
                    }

                    sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    sheet_formats.Cell(row, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    sheet_formats.Cell(row, 3).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                    sheet_formats.Cell(row, 4).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                    // Numeric cells are typed as numbers, given the two-decimal mask and
                    // right-aligned below.
                    sheet_formats.Cell(row, 5).Type = Constants.CellType.Number;
                    sheet_formats.Cell(row, 6).Type = Constants.CellType.Number;
                    sheet_formats.Cell(row, 7).Type = Constants.CellType.Number;
                    sheet_formats.Cell(row, 8).Type = Constants.CellType.Number;
                    sheet_formats.Cell(row, 9).Type = Constants.CellType.Number;
                    sheet_formats.Cell(row, 10).Type = Constants.CellType.Number;
                    sheet_formats.Cell(row, 11).Type = Constants.CellType.Number;


                    sheet_formats.Cell(row, 5).NumberFormat = Texto;
                    sheet_formats.Cell(row, 6).NumberFormat = Texto;
                    sheet_formats.Cell(row, 7).NumberFormat = Texto;
                    sheet_formats.Cell(row, 8).NumberFormat = Texto;
                    sheet_formats.Cell(row, 9).NumberFormat = Texto;
                    sheet_formats.Cell(row, 10).NumberFormat = Texto;
                    sheet_formats.Cell(row, 11).NumberFormat = Texto;


                    // Each decimal reaches the cell as a double by formatting it to text and
                    // parsing it back under the current culture.
                    sheet_formats.Cell(row, 5).Value = double.Parse(Articulo.Cantidad.ToString());
                    sheet_formats.Cell(row, 6).Value = double.Parse(Articulo.ImporteVenta.ToString());
                    sheet_formats.Cell(row, 7).Value = double.Parse(Articulo.CostoUnitario.ToString());
                    sheet_formats.Cell(row, 8).Value = double.Parse(Articulo.CostoPromedio.ToString());
                    sheet_formats.Cell(row, 9).Value = double.Parse(Articulo.CostoVenta.ToString());
                    sheet_formats.Cell(row, 10).Value = double.Parse(Articulo.UtilidadBruta.ToString());
                    // Column 11 shows the article's own Porcentaje as supplied, not recomputed
                    // from its amounts.
                    sheet_formats.Cell(row, 11).Value = double.Parse(Articulo.Porcentaje.ToString());

                    sheet_formats.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    sheet_formats.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    sheet_formats.Cell(row, 7).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    sheet_formats.Cell(row, 8).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    sheet_formats.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    sheet_formats.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    sheet_formats.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;


                    // The next detail row or block starts on the following row.
                    row = row + 1;
                }

                // After the loop the still-open last group is closed: orderings 1 to 7 with
                // subtotals enabled get a final SUBTOTAL from the group sums. For orderings 5 to 7
                // no group subtotals were written, so this row covers everything since the last
                // branch total.
                if (IsMemberOf(new[] { 1, 2, 3, 4, 5, 6, 7 }, ordenado))
                {
                    if (!sinSubTotalesExcel)
                    {
                        #region totales
                        row = row + 1;
                        sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                        sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                        sheet_formats.Cell(row, 0).Value = string.Empty;
                        sheet_formats.Cell(row, 1).Value = "SUBTOTAL:";
                        sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                        sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                        sheet_formats.Cell(row, 5).FontColor = Color.DarkBlue;
                        sheet_formats.Cell(row, 5).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                        sheet_formats.Cell(row, 5).NumberFormat = Texto;
                        sheet_formats.Cell(row, 5).Value = double.Parse(subtotal1cantidad.ToString());
                        sheet_formats.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                        sheet_formats.Cell(row, 6).FontColor = Color.DarkBlue;
                        sheet_formats.Cell(row, 6).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                        sheet_formats.Cell(row, 6).NumberFormat = Texto;
                        sheet_formats.Cell(row, 6).Value = double.Parse(subtotal1importe.ToString());
                        sheet_formats.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                        sheet_formats.Cell(row, 9).FontColor = Color.DarkBlue;
                        sheet_formats.Cell(row, 9).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                        sheet_formats.Cell(row, 9).NumberFormat = Texto;
                        sheet_formats.Cell(row, 9).Value = double.Parse(subtotal1costoventa.ToString());
                        sheet_formats.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                        sheet_formats.Cell(row, 10).FontColor = Color.DarkBlue;
                        sheet_formats.Cell(row, 10).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                        sheet_formats.Cell(row, 10).NumberFormat = Texto;
                        sheet_formats.Cell(row, 10).Value = double.Parse(subtotal1Utilidadbruta.ToString());
                        sheet_formats.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                        var subtotaltemp = subtotal1importe != 0 ? (subtotal1Utilidadbruta / subtotal1importe) * 100 : 0;

                        sheet_formats.Cell(row, 11).FontColor = Color.DarkBlue;
                        sheet_formats.Cell(row, 11).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                        sheet_formats.Cell(row, 11).NumberFormat = Texto;
                        sheet_formats.Cell(row, 11).Value = double.Parse(subtotaltemp.ToString());
                        sheet_formats.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                        // The two-row step leaves a blank row before the branch total.
                        row = row + 2;
                        #endregion
                    }
                }

                // The last branch total is written unconditionally, even with subtotals disabled
                // or an ordering outside 1 to 7, from the branch sums since the last TOTAL
                // SUCURSAL row.
                row = row + 1;

                sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 0).Value = string.Empty;
                sheet_formats.Cell(row, 1).Value = "TOTAL SUCURSAL:";
                sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                sheet_formats.Cell(row, 5).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 5).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 5).NumberFormat = Texto;
                sheet_formats.Cell(row, 5).Value = double.Parse(subtotal2cantidad.ToString());
                sheet_formats.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                sheet_formats.Cell(row, 6).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 6).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 6).NumberFormat = Texto;
                sheet_formats.Cell(row, 6).Value = double.Parse(subtotal2importe.ToString());
                sheet_formats.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                sheet_formats.Cell(row, 9).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 9).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 9).NumberFormat = Texto;
                sheet_formats.Cell(row, 9).Value = double.Parse(subtotal2costoventa.ToString());
                sheet_formats.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                sheet_formats.Cell(row, 10).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 10).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 10).NumberFormat = Texto;
                sheet_formats.Cell(row, 10).Value = double.Parse(subtotal2Utilidadbruta.ToString());
                sheet_formats.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                // Same percent rule as the subtotals, applied to the branch sums.
                var subtotaltemp2 = subtotal2importe != 0 ? (subtotal2Utilidadbruta / subtotal2importe) * 100 : 0;

                sheet_formats.Cell(row, 11).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 11).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 11).NumberFormat = Texto;
                sheet_formats.Cell(row, 11).Value = double.Parse(subtotaltemp2.ToString());
                sheet_formats.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                // Together with the next increment, leaves two blank rows before TOTAL GENERAL.
                row = row + 2;

                row = row + 1;

                sheet_formats.Cell(row, 1).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 1).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 0).Value = string.Empty;
                // TOTAL GENERAL uses the report-wide sums, which are never cleared, so it is the
                // net of every article with concept 40 rows subtracted.
                sheet_formats.Cell(row, 1).Value = "TOTAL GENERAL:";
                sheet_formats.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;
                sheet_formats.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Left;

                sheet_formats.Cell(row, 5).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 5).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 5).NumberFormat = Texto;
                sheet_formats.Cell(row, 5).Value = double.Parse(subtotalGcantidad.ToString());
                sheet_formats.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                sheet_formats.Cell(row, 6).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 6).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 6).NumberFormat = Texto;
                sheet_formats.Cell(row, 6).Value = double.Parse(subtotalGimporte.ToString());
                sheet_formats.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                sheet_formats.Cell(row, 9).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 9).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 9).NumberFormat = Texto;
                sheet_formats.Cell(row, 9).Value = double.Parse(subtotalGcostoventa.ToString());
                sheet_formats.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                sheet_formats.Cell(row, 10).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 10).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 10).NumberFormat = Texto;
                sheet_formats.Cell(row, 10).Value = double.Parse(subtotalGUtilidadbruta.ToString());
                sheet_formats.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                // Overall margin: summed gross profit over summed sales times 100, or 0 when total
                // sales net to zero.
                var subtotaltemp3 = subtotalGimporte != 0 ? (subtotalGUtilidadbruta / subtotalGimporte) * 100 : 0;

                sheet_formats.Cell(row, 11).FontColor = Color.DarkBlue;
                sheet_formats.Cell(row, 11).Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                sheet_formats.Cell(row, 11).NumberFormat = Texto;
                sheet_formats.Cell(row, 11).Value = double.Parse(subtotaltemp3.ToString());
                sheet_formats.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;

                row = row + 2;
                #endregion
            }
            // Saves the workbook to the path built above, after any same-named file was deleted at
            // the start.
            xls.SaveAs(direccion);
            // Releases the workbook's resources; it must not be used after this point.
            xls.Dispose();
        }

    }
}
