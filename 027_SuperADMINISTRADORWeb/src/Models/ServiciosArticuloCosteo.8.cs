/*
 * Builds an .xls workbook from a list of movement records, each with a previous balance, up to
 * twenty quantity fields and a current balance, and saves it in a folder under the application's
 * base directory. The method walks the list once, in the order given. It prints sucursal and
 * grouping headers when the grouping key changes, one detail row per record, and a bold subtotal
 * row when a group closes. Three accumulator tiers (group, sucursal, general) take each record
 * only after any pending subtotal has been flushed. After the loop it writes the last group's
 * subtotal, a sucursal total and a general total, then saves the file.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using VelleLio.Base;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Bytescout.XLS;
using Bytescout.XLS.Constants;
using System.Drawing;
using System.IO;
using System.Web;


namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosArticuloCosteoClass
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, Int64>, IServiciosArticuloCosteo
    {
       #region ExportarControlGlobalaEXCEL
        /// <summary>
        /// Expects the rows already ordered by sucursal and grouping key. Groups are found only by
        /// comparing each record with the previous one, so rows of one group that are not adjacent
        /// form separate groups with separate subtotals. Nothing is returned; the result is the
        /// .xls file on disk. An empty list still produces a workbook with just the title row, and
        /// a null list throws at lista.Count.
        /// </summary>
        public void ExportarControlGlobalaEXCEL(List<EntradasySalidasConSaldosEnColumna> lista)
        {
            // Gets the Spring application context and takes the object registered as
            // "ServiciosBaseDatos". The explicit cast throws if the registered object does not
            // implement IServiciosBaseDatos.
            IApplicationContext Contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBD = (IServiciosBaseDatos)Contexto.GetObject("ServiciosBaseDatos");
            
            // Column titles for the movement columns come from the first record only, so every
            // later record must carry its quantities in the same column order. With an empty list
            // the title list stays empty, which puts Saldo Actual in column 3.
            List<String> NombreEncabezado = new List<String>();
            if (lista.Count > 0)
            {
                NombreEncabezado = lista[0].NombreEncabezado;
            }
            // Excel number format used for every numeric cell: thousands separators and exactly
            // two decimals. For example, 1234567.891 is shown as 1,234,567.89, and the stored
            // value keeps its full precision.
            string Formato = "#,###,###,##0.00";
            // The date part uses ddMMyyyy, which is eight digits with no separators. Every export
            // made on the same calendar day therefore gets the same file name.
            string strNombreExcel = "Control Global  Al " + DateTime.Now.ToString("ddMMyyyy") + ".xls";
            // The export folder sits under the application domain's base directory and is joined
            // to it by plain string concatenation.
            string strRutaExcel = AppDomain.CurrentDomain.BaseDirectory;
            strRutaExcel = strRutaExcel + "ArchivosExcelControlGlobal";

            // Creates the export folder on first use, so SaveAs at the end has a directory to
            // write into.
            if (!Directory.Exists(strRutaExcel))
            {
                Directory.CreateDirectory(strRutaExcel);
            }

            // A backslash is inserted before the file name. An existing file with the same name,
            // meaning an earlier export from the same day, is deleted first, so the new workbook
            // replaces it.
            strRutaExcel = strRutaExcel + "\\" + strNombreExcel;
            if (File.Exists(strRutaExcel) == true)
            {
                File.Delete(strRutaExcel);
            }

            #region Declaracion Libro Excel

            // In-memory workbook. Every cell below is written through Hoja.Cell(row, column), with
            // row 0 as the title row.
            XLSDocument Documento = new XLSDocument();
            // The only worksheet; all titles, headers, details and totals go on it.
            Bytescout.XLS.Worksheet Hoja = Documento.WorkBook.Worksheets.Add("CONTROL GLOBAL POR IMPORTES");
            // Default width for every column of the sheet. Column 1 is set separately once data
            // rows begin.
            Hoja.DefaultColumnWidth = 5000;
            // Fixed leading columns: 0 is the article code, 1 the description and 2 the previous
            // balance. Movement columns follow from column 3, and the current balance closes each
            // row.
            Hoja.Cell(0, 0).Value = "Código";
            Hoja.Cell(0, 1).Value = "Descripción";
            Hoja.Cell(0, 2).Value = "Saldo Anterior";
            // Styles every title cell from column 0 through column Count+3 inclusive. With four
            // titles the loop runs i = 0..7: columns 3..6 get the four titles, and column 7 is the
            // Saldo Actual cell written after the loop.
            for (int i = 0; i <= NombreEncabezado.Count + 3; i++)
            {
                Hoja.Cell(0, i).Type = CellType.String;
                Hoja.Cell(0, i).FontColor = Color.DarkBlue;
                Hoja.Cell(0, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                Hoja.Cell(0, i).FillPattern = PatternStyle.Solid;
                Hoja.Cell(0, i).FillPatternForeColor = Color.LightGray;
                Hoja.Cell(0, i).RightBorderStyle = LineStyle.Thick;
                Hoja.Cell(0, i).LeftBorderStyle = LineStyle.Thick;
                Hoja.Cell(0, i).TopBorderStyle = LineStyle.Thick;
                Hoja.Cell(0, i).BottomBorderStyle = LineStyle.Thick;

                // Only columns 3..Count+2 map to a title. i-3 turns the sheet column into an index
                // into NombreEncabezado, so column 3 takes title 0 and column 6 takes title 3.
                if (i > 2 && i < NombreEncabezado.Count + 3)
                {
                    Hoja.Cell(0, i).Value = NombreEncabezado[i - 3];
                    Hoja.Cell(0, i).AlignmentHorizontal = AlignmentHorizontal.Centered;
                }
            }
            // Written after the loop, which only styles this cell. Its column index Count+3 is the
            // same one used for the current balance in every detail, subtotal and total row.
            Hoja.Cell(0, NombreEncabezado.Count + 3).Value = "Saldo Actual";
            Hoja.Cell(0, NombreEncabezado.Count + 3).AlignmentHorizontal = AlignmentHorizontal.Centered;

            #endregion

            #region Asignacion Datos Excel
            // Everything below, including all total rows, runs only when there is at least one
            // record. Otherwise the workbook is saved with just the title row.
            if (lista.Count > 0)
            {
                // Next sheet row to write. Each section moves it itself: detail rows and line
                // subtotals advance by one after writing, and other totals advance by two after
                // writing. Header blocks advance by one before their first row, which leaves blank
                // spacer rows between blocks.
                int iFilaExcel = 1;
                // Position of the value being written among the twenty quantity fields. It is
                // reset to 1 before each row's column loop, so sheet column 3 takes field 1,
                // column 4 takes field 2, and so on.
                int iFasExcel = 1;
                // Selects the grouping. The {1,2} branches group and subtotal by LineaImpresion;
                // the {3,4} branches group by category and close sucursal groups. It is set to 1,
                // which selects the line grouping.
                int iOpcionSeleccion = 1;


                // True until the first header block is printed. It forces the sucursal and group
                // headers for the first record regardless of the other tests.
                bool blncabecera = true;
                // Key of the group whose header was printed last: LineaImpresion in line grouping,
                // the category name in category grouping. Empty means no header key is stored.
                string sOrdenImpresion = string.Empty;
                // Name of the sucursal whose header was printed last. It is compared by name, not
                // by IdSucursalClave.
                string sSucursalAnterior = string.Empty;
                string sIdCategoria = string.Empty;
                // Recomputed for each record as whether its grouping key differs from
                // sOrdenImpresion. Together with blncabecera, it decides whether a new header
                // block is printed.
                bool blCambioOrdenImpresion = false;
                // LineaImpresion of the previous record. It detects where a line group ends, so
                // that group's subtotal is written before the next record's headers and detail.
                string sLinea = string.Empty;

                // Previous record's IdCategoriaClave, and below it the previous IdSucursalClave. A
                // value of 0 means no earlier record, and the change tests treat 0 as nothing to
                // close.
                int iIdCategoriaClaveAnterior = 0;
                int iIdSucursalAnterior = 0;

                //Acumulador de Entradas 
                decimal dcAcum1 = 0;
                // Group-tier accumulators for quantity fields 1..20. They feed the SUBTOTAL rows
                // and are cleared each time a line or category subtotal is written.
                decimal dcAcum2 = 0;
                decimal dcAcum3 = 0;
                decimal dcAcum4 = 0;
                decimal dcAcum5 = 0;
                decimal dcAcum6 = 0;
                decimal dcAcum7 = 0;
                decimal dcAcum8 = 0;
                decimal dcAcum9 = 0;
                decimal dcAcum10 = 0;
                decimal dcAcum11 = 0;
                decimal dcAcum12 = 0;
                decimal dcAcum13 = 0;
                decimal dcAcum14 = 0;
                decimal dcAcum15 = 0;
                decimal dcAcum16 = 0;
                decimal dcAcum17 = 0;
                decimal dcAcum18 = 0;
                decimal dcAcum19 = 0;
                decimal dcAcum20 = 0;

                // Group sums of the previous and current balances. They are printed in columns 2
                // and Count+3 of each SUBTOTAL row and cleared together with the quantity sums.
                decimal dcAcumTotalSaldoAnterior = 0;
                decimal dcAcumTotalSaldoActual = 0;

                // Running sum of all twenty quantities plus both balances for the open group. It
                // is never printed; it is only tested against zero to decide whether a group has
                // anything to subtotal.
                decimal dcAcumEnt = 0;
                //termina

                //Acumulador Sucursal
                decimal dcAcumSucursal1 = 0;
                // Sucursal-tier accumulators with the same layout. They feed the SUBTOTAL SUCURSAL
                // and TOTAL SUCURSAL rows and are cleared only in the {3,4} sucursal-change
                // branch.
                decimal dcAcumSucursal2 = 0;
                decimal dcAcumSucursal3 = 0;
                decimal dcAcumSucursal4 = 0;
                decimal dcAcumSucursal5 = 0;
                decimal dcAcumSucursal6 = 0;
                decimal dcAcumSucursal7 = 0;
                decimal dcAcumSucursal8 = 0;
                decimal dcAcumSucursal9 = 0;
                decimal dcAcumSucursal10 = 0;
                decimal dcAcumSucursal11 = 0;
                decimal dcAcumSucursal12 = 0;
                decimal dcAcumSucursal13 = 0;
                decimal dcAcumSucursal14 = 0;
                decimal dcAcumSucursal15 = 0;
                decimal dcAcumSucursal16 = 0;
                decimal dcAcumSucursal17 = 0;
                decimal dcAcumSucursal18 = 0;
                decimal dcAcumSucursal19 = 0;
                decimal dcAcumSucursal20 = 0;

                decimal dcAcumTotalSaldoAnteriorSucursal = 0;
                decimal dcAcumTotalSaldoActualSucursal = 0;

                // Sucursal counterpart of dcAcumEnt: the zero test that gates the sucursal
                // subtotal.
                decimal dcAcumEntSucursal = 0;
                //Termina

                //Acumulador General
                decimal dcAcumGral1 = 0;
                // General-tier accumulators. They are added to for every record and no branch
                // clears them, so they cover the whole list and feed the TOTAL GENERAL row.
                decimal dcAcumGral2 = 0;
                decimal dcAcumGral3 = 0;
                decimal dcAcumGral4 = 0;
                decimal dcAcumGral5 = 0;
                decimal dcAcumGral6 = 0;
                decimal dcAcumGral7 = 0;
                decimal dcAcumGral8 = 0;
                decimal dcAcumGral9 = 0;
                decimal dcAcumGral10 = 0;
                decimal dcAcumGral11 = 0;
                decimal dcAcumGral12 = 0;
                decimal dcAcumGral13 = 0;
                decimal dcAcumGral14 = 0;
                decimal dcAcumGral15 = 0;
                decimal dcAcumGral16 = 0;
                decimal dcAcumGral17 = 0;
                decimal dcAcumGral18 = 0;
                decimal dcAcumGral19 = 0;
                decimal dcAcumGral20 = 0;

                decimal dcAcumTotalSaldoAnteriorGral = 0;
                decimal dcAcumTotalSaldoActualGral = 0;

                decimal dcAcumEntGral = 0;
                //Termina

                #region Ciclo lista
                Hoja.Columns[1].Width = 500;
                // Per record the order is fixed. First close a line group, then a category group,
                // then a sucursal group. Next add the record to all three tiers, print headers if
                // the key changed, and finally print the detail row. Closing before adding keeps
                // the new record out of the previous group's subtotal.
                foreach (var acm in lista)
                {
                    // A line group closes when LineaImpresion changes and the open group has a
                    // nonzero dcAcumEnt. On the first record dcAcumEnt is still 0, so no empty
                    // subtotal appears. A group whose values cancel out (for example C1 = 5, C2 =
                    // -5 and both balances 0) also has dcAcumEnt 0, so no subtotal is written and
                    // its sums flow into the next group.
                    if ((sLinea != acm.LineaImpresion) && dcAcumEnt != 0)
                    {
                       
                        // Both the old and the new line codes must be non-empty. When either is
                        // empty nothing is written and the accumulators are not cleared, so the
                        // next subtotal includes the rows of both groups.
                        if (!string.IsNullOrEmpty(acm.LineaImpresion) && !string.IsNullOrEmpty(sLinea))
                        {
                            // Line subtotals belong to the {1,2} grouping; with iOpcionSeleccion
                            // at 1 this branch is the active one.
                            if (IsMemberOf(new int[] {1,2}, iOpcionSeleccion))
                            {
                                Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                                // SUBTOTAL row layout: column 0 blank, label in column 1,
                                // previous-balance sum in column 2, quantity sums from column 3,
                                // current-balance sum in column Count+3. It goes on iFilaExcel,
                                // the row right after the last detail row, with no spacer before
                                // it.
                                Hoja.Cell(iFilaExcel, 0).Value = "";
                                Hoja.Cell(iFilaExcel, 1).Value = "SUBTOTAL:";

                                Hoja.Cell(iFilaExcel, 2).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 2).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                Hoja.Cell(iFilaExcel, 2).NumberFormat = Formato;
                                // The decimal becomes a double by formatting it with the current
                                // culture and parsing the text back with the same culture. For
                                // example, 1234.50m gives the text 1234.50, then the double
                                // 1234.5.
                                Hoja.Cell(iFilaExcel, 2).Value = double.Parse(dcAcumTotalSaldoAnterior.ToString());

                              


                                Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                                Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                                Hoja.Cell(iFilaExcel, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                                // Restart the field counter so column 3 receives dcAcum1.
                                iFasExcel = 1;
                                // Covers only the movement columns, 3 through Count+2. With four
                                // titles that is columns 3..6, holding dcAcum1..dcAcum4.
                                for (int i = 3; i <= NombreEncabezado.Count + 2; i++)
                                {
                                    Hoja.Cell(iFilaExcel, i).AlignmentHorizontal = AlignmentHorizontal.Right;
                                    Hoja.Cell(iFilaExcel, i).NumberFormat = Formato;

                                    Hoja.Cell(iFilaExcel, i).FontColor = Color.DarkBlue;

                                    Hoja.Cell(iFilaExcel, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                    // Maps the field position to its accumulator. Positions 1..20
                                    // have a case; a position above 20 matches none, and that cell
                                    // keeps its formatting with no value.
                                    switch (iFasExcel)
                                    {
                                        case 1:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum1.ToString());
                                            break;
                                        case 2:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum2.ToString());
                                            break;
                                        case 3:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum3.ToString());
                                            break;
                                        case 4:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum4.ToString());
                                            break;
                                        case 5:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum5.ToString());
                                            break;
                                        case 6:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum6.ToString());
                                            break;
                                        case 7:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum7.ToString());
                                            break;
                                        case 8:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum8.ToString());
                                            break;
                                        case 9:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum9.ToString());
                                            break;
                                        case 10:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum10.ToString());
                                            break;
                                        case 11:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum11.ToString());
                                            break;
                                        case 12:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum12.ToString());
                                            break;
                                        case 13:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum13.ToString());
                                            break;
                                        case 14:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum14.ToString());
                                            break;
                                        case 15:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum15.ToString());
                                            break;
                                        case 16:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum16.ToString());
                                            break;
                                        case 17:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum17.ToString());
                                            break;
                                        case 18:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum18.ToString());
                                            break;
                                        case 19:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum19.ToString());
                                            break;
                                        case 20:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum20.ToString());
                                            break;
                                    }

                                    iFasExcel += 1;
                                }
                                // The current-balance sum goes in the same column as the Saldo
                                // Actual title.
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).NumberFormat = Formato;
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Value = double.Parse(dcAcumTotalSaldoActual.ToString());

                                // Advance one row, then clear the group tier while the sucursal
                                // and general tiers keep running. The next header block's own
                                // increment leaves one blank row under this subtotal.
                                iFilaExcel += 1;
                                dcAcumTotalSaldoAnterior = 0;
                                dcAcumTotalSaldoActual = 0;
                                //Limpiar Acumuladores
                                dcAcum1 = 0;
                                dcAcum2 = 0;
                                dcAcum3 = 0;
                                dcAcum4 = 0;
                                dcAcum5 = 0;
                                dcAcum6 = 0;
                                dcAcum7 = 0;
                                dcAcum8 = 0;
                                dcAcum9 = 0;
                                dcAcum10 = 0;
                                dcAcum11 = 0;
                                dcAcum12 = 0;
                                dcAcum13 = 0;
                                dcAcum14 = 0;
                                dcAcum15 = 0;
                                dcAcum16 = 0;
                                dcAcum17 = 0;
                                dcAcum18 = 0;
                                dcAcum19 = 0;
                                dcAcum20 = 0;
                                // Clearing dcAcumEnt marks the group as empty. The category test
                                // below then sees 0 and cannot print a second subtotal for the
                                // same rows.
                                dcAcumEnt = 0;
                            }
                        }
                    }

                    // Stored after the line test and before the header logic, so the next record
                    // compares against this one whichever branch ran.
                    sLinea = acm.LineaImpresion;
                    // A category group closes when IdCategoriaClave changes and the open group is
                    // nonzero. It shares the dcAcum tier with the line subtotal, so line and
                    // category are alternative groupings chosen by iOpcionSeleccion, not nested
                    // levels.
                    if (iIdCategoriaClaveAnterior != acm.IdCategoriaClave && dcAcumEnt != 0)
                    {
                        // A 0 on either side suppresses the subtotal and leaves the sums running.
                        // That includes the start of the list, where the previous key is still 0.
                        if (acm.IdCategoriaClave != 0 && iIdCategoriaClaveAnterior != 0)
                        {
                            if (IsMemberOf(new int[] {3,4}, iOpcionSeleccion))
                            {
                                // Category subtotals add a spacer row before and two rows after,
                                // unlike the line subtotal, which sits directly under the details.
                                iFilaExcel += 1;
                                Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                                Hoja.Cell(iFilaExcel, 0).Value = "";
                                Hoja.Cell(iFilaExcel, 1).Value = "SUBTOTAL:";

                                Hoja.Cell(iFilaExcel, 2).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 2).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                Hoja.Cell(iFilaExcel, 2).NumberFormat = Formato;
                                Hoja.Cell(iFilaExcel, 2).Value = double.Parse(dcAcumTotalSaldoAnterior.ToString());
                                Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                                Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                                Hoja.Cell(iFilaExcel, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                                iFasExcel = 1;
                                for (int i = 3; i <= NombreEncabezado.Count + 2; i++)
                                {
                                    Hoja.Cell(iFilaExcel, i).AlignmentHorizontal = AlignmentHorizontal.Right;
                                    Hoja.Cell(iFilaExcel, i).NumberFormat = Formato;

                                    Hoja.Cell(iFilaExcel, i).FontColor = Color.DarkBlue;

                                    Hoja.Cell(iFilaExcel, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                    // Same mapping as the line subtotal: column i receives the
                                    // group-tier sum for field i-2.
                                    switch (iFasExcel)
                                    {
                                        case 1:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum1.ToString());
                                            break;
                                        case 2:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum2.ToString());
                                            break;
                                        case 3:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum3.ToString());
                                            break;
                                        case 4:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum4.ToString());
                                            break;
                                        case 5:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum5.ToString());
                                            break;
                                        case 6:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum6.ToString());
                                            break;
                                        case 7:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum7.ToString());
                                            break;
                                        case 8:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum8.ToString());
                                            break;
                                        case 9:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum9.ToString());
                                            break;
                                        case 10:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum10.ToString());
                                            break;
                                        case 11:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum11.ToString());
                                            break;
                                        case 12:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum12.ToString());
                                            break;
                                        case 13:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum13.ToString());
                                            break;
                                        case 14:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum14.ToString());
                                            break;
                                        case 15:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum15.ToString());
                                            break;
                                        case 16:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum16.ToString());
                                            break;
                                        case 17:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum17.ToString());
                                            break;
                                        case 18:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum18.ToString());
                                            break;
                                        case 19:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum19.ToString());
                                            break;
                                        case 20:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum20.ToString());
                                            break;
                                    }

                                    iFasExcel += 1;
                                }
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).NumberFormat = Formato;
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Value = double.Parse(dcAcumTotalSaldoActual.ToString());

                                // Two rows: past the subtotal row plus one spacer.
                                iFilaExcel += 2;
                                dcAcumTotalSaldoAnterior = 0;
                                dcAcumTotalSaldoActual = 0;
                                //Limpiar Acumuladores
                                dcAcum1 = 0;
                                dcAcum2 = 0;
                                dcAcum3 = 0;
                                dcAcum4 = 0;
                                dcAcum5 = 0;
                                dcAcum6 = 0;
                                dcAcum7 = 0;
                                dcAcum8 = 0;
                                dcAcum9 = 0;
                                dcAcum10 = 0;
                                dcAcum11 = 0;
                                dcAcum12 = 0;
                                dcAcum13 = 0;
                                dcAcum14 = 0;
                                dcAcum15 = 0;
                                dcAcum16 = 0;
                                dcAcum17 = 0;
                                dcAcum18 = 0;
                                dcAcum19 = 0;
                                dcAcum20 = 0;
                                dcAcumEnt = 0;
                            }
                        }
                    }

                    // Stored after the category test, so the next record is compared with this
                    // one.
                    iIdCategoriaClaveAnterior = acm.IdCategoriaClave;

                    // A sucursal group closes when IdSucursalClave changes and the sucursal tier
                    // is nonzero. It writes SUBTOTAL SUCURSAL from the sucursal accumulators.
                    if (iIdSucursalAnterior != acm.IdSucursalClave && dcAcumEntSucursal != 0)
                    {
                        // This guard reads acm.IdSucursal, while the change test above reads
                        // IdSucursalClave. The value kept in iIdSucursalAnterior is the
                        // IdSucursalClave, and 0 there means no record has been seen yet.
                        if (acm.IdSucursal != 0 && iIdSucursalAnterior != 0)
                        {
                            // Only the {3,4} grouping closes sucursal groups. In the line grouping
                            // the sucursal tier is never cleared and ends up covering every
                            // record.
                            if (IsMemberOf(new int[] {3,4}, iOpcionSeleccion))
                            {
                                iFilaExcel += 1;
                                Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                                Hoja.Cell(iFilaExcel, 0).Value = "";
                                // The label sets this row apart from the group SUBTOTAL rows,
                                // which use the same layout.
                                Hoja.Cell(iFilaExcel, 1).Value = "SUBTOTAL SUCURSAL:";

                                Hoja.Cell(iFilaExcel, 2).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 2).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                Hoja.Cell(iFilaExcel, 2).NumberFormat = Formato;
                                Hoja.Cell(iFilaExcel, 2).Value = double.Parse(dcAcumTotalSaldoAnteriorSucursal.ToString());
                                Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                                Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                                Hoja.Cell(iFilaExcel, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                                iFasExcel = 1;
                                for (int i = 3; i <= NombreEncabezado.Count + 2; i++)
                                {
                                    Hoja.Cell(iFilaExcel, i).AlignmentHorizontal = AlignmentHorizontal.Right;
                                    Hoja.Cell(iFilaExcel, i).NumberFormat = Formato;

                                    Hoja.Cell(iFilaExcel, i).FontColor = Color.DarkBlue;

                                    Hoja.Cell(iFilaExcel, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                    // Sucursal-tier values, mapped to columns the same way as the
                                    // group tier: column i takes field i-2.
                                    switch (iFasExcel)
                                    {
                                        case 1:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal1.ToString());
                                            break;
                                        case 2:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal2.ToString());
                                            break;
                                        case 3:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal3.ToString());
                                            break;
                                        case 4:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal4.ToString());
                                            break;
                                        case 5:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal5.ToString());
                                            break;
                                        case 6:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal6.ToString());
                                            break;
                                        case 7:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal7.ToString());
                                            break;
                                        case 8:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal8.ToString());
                                            break;
                                        case 9:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal9.ToString());
                                            break;
                                        case 10:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal10.ToString());
                                            break;
                                        case 11:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal11.ToString());
                                            break;
                                        case 12:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal12.ToString());
                                            break;
                                        case 13:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal13.ToString());
                                            break;
                                        case 14:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal14.ToString());
                                            break;
                                        case 15:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal15.ToString());
                                            break;
                                        case 16:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal16.ToString());
                                            break;
                                        case 17:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal17.ToString());
                                            break;
                                        case 18:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal18.ToString());
                                            break;
                                        case 19:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal19.ToString());
                                            break;
                                        case 20:
                                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal20.ToString());
                                            break;
                                    }

                                    iFasExcel += 1;
                                }
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).NumberFormat = Formato;
                                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Value = double.Parse(dcAcumTotalSaldoActualSucursal.ToString());

                                // Advance past the subtotal and a spacer, then clear only the
                                // sucursal tier; the general tier keeps running.
                                iFilaExcel += 2;
                                dcAcumTotalSaldoAnteriorSucursal = 0;
                                dcAcumTotalSaldoActualSucursal = 0;
                                //Limpiar Acumuladores
                                dcAcumSucursal1 = 0;
                                dcAcumSucursal2 = 0;
                                dcAcumSucursal3 = 0;
                                dcAcumSucursal4 = 0;
                                dcAcumSucursal5 = 0;
                                dcAcumSucursal6 = 0;
                                dcAcumSucursal7 = 0;
                                dcAcumSucursal8 = 0;
                                dcAcumSucursal9 = 0;
                                dcAcumSucursal10 = 0;
                                dcAcumSucursal11 = 0;
                                dcAcumSucursal12 = 0;
                                dcAcumSucursal13 = 0;
                                dcAcumSucursal14 = 0;
                                dcAcumSucursal15 = 0;
                                dcAcumSucursal16 = 0;
                                dcAcumSucursal17 = 0;
                                dcAcumSucursal18 = 0;
                                dcAcumSucursal19 = 0;
                                dcAcumSucursal20 = 0;
                                dcAcumEntSucursal = 0;
                            }
                        }
                    }

                    // Remember this record's IdSucursalClave for the next comparison.
                    iIdSucursalAnterior = acm.IdSucursalClave;

                    #region Totales X Linea
                    //Acumulador de Entradas
                    dcAcum1 = dcAcum1 + acm.C1_Cantidad;
                    // The record is added only after all closing tests, so it starts the new
                    // group's sums rather than ending the old one's. All twenty fields are added,
                    // even when fewer titles exist.
                    dcAcum2 = dcAcum2 + acm.C2_Cantidad;
                    dcAcum3 = dcAcum3 + acm.C3_Cantidad;
                    dcAcum4 = dcAcum4 + acm.C4_Cantidad;
                    dcAcum5 = dcAcum5 + acm.C5_Cantidad;
                    dcAcum6 = dcAcum6 + acm.C6_Cantidad;
                    dcAcum7 = dcAcum7 + acm.C7_Cantidad;
                    dcAcum8 = dcAcum8 + acm.C8_Cantidad;
                    dcAcum9 = dcAcum9 + acm.C9_Cantidad;
                    dcAcum10 = dcAcum10 + acm.C10_Cantidad;
                    dcAcum11 = dcAcum11 + acm.C11_Cantidad;
                    dcAcum12 = dcAcum12 + acm.C12_Cantidad;
                    dcAcum13 = dcAcum13 + acm.C13_Cantidad;
                    dcAcum14 = dcAcum14 + acm.C14_Cantidad;
                    dcAcum15 = dcAcum15 + acm.C15_Cantidad;
                    dcAcum16 = dcAcum16 + acm.C16_Cantidad;
                    dcAcum17 = dcAcum17 + acm.C17_Cantidad;
                    dcAcum18 = dcAcum18 + acm.C18_Cantidad;
                    dcAcum19 = dcAcum19 + acm.C19_Cantidad;
                    dcAcum20 = dcAcum20 + acm.C20_Cantidad;

                    // Balances are summed per group for columns 2 and Count+3 of the subtotal row.
                    dcAcumTotalSaldoAnterior = dcAcumTotalSaldoAnterior + acm.SaldoAnterior;
                    dcAcumTotalSaldoActual = dcAcumTotalSaldoActual + acm.SaldoActual;

                    // Marker sum for the zero tests. For example, C1 = 10, C3 = -4, SaldoAnterior
                    // = 100 and SaldoActual = 106, with all else 0, gives 212. The group is
                    // nonzero and will be closed with a subtotal.
                    dcAcumEnt += acm.C1_Cantidad + acm.C2_Cantidad + acm.C3_Cantidad + acm.C4_Cantidad + acm.C5_Cantidad + acm.C6_Cantidad + acm.C7_Cantidad + acm.C8_Cantidad + acm.C9_Cantidad + acm.C10_Cantidad +
                    acm.C11_Cantidad + acm.C12_Cantidad + acm.C13_Cantidad + acm.C14_Cantidad + acm.C15_Cantidad + acm.C16_Cantidad + acm.C17_Cantidad + acm.C18_Cantidad + acm.C19_Cantidad + acm.C20_Cantidad +
                    acm.SaldoAnterior + acm.SaldoActual;

                    //termina
                    #endregion

                    #region Totales x Sucursal // linea
                    //Acumulador Sucursal
                    dcAcumSucursal1 = dcAcumSucursal1 + acm.C1_Cantidad;
                    // Same additions into the sucursal tier.
                    dcAcumSucursal2 = dcAcumSucursal2 + acm.C2_Cantidad;
                    dcAcumSucursal3 = dcAcumSucursal3 + acm.C3_Cantidad;
                    dcAcumSucursal4 = dcAcumSucursal4 + acm.C4_Cantidad;
                    dcAcumSucursal5 = dcAcumSucursal5 + acm.C5_Cantidad;
                    dcAcumSucursal6 = dcAcumSucursal6 + acm.C6_Cantidad;
                    dcAcumSucursal7 = dcAcumSucursal7 + acm.C7_Cantidad;
                    dcAcumSucursal8 = dcAcumSucursal8 + acm.C8_Cantidad;
                    dcAcumSucursal9 = dcAcumSucursal9 + acm.C9_Cantidad;
                    dcAcumSucursal10 = dcAcumSucursal10 + acm.C10_Cantidad;
                    dcAcumSucursal11 = dcAcumSucursal11 + acm.C11_Cantidad;
                    dcAcumSucursal12 = dcAcumSucursal12 + acm.C12_Cantidad;
                    dcAcumSucursal13 = dcAcumSucursal13 + acm.C13_Cantidad;
                    dcAcumSucursal14 = dcAcumSucursal14 + acm.C14_Cantidad;
                    dcAcumSucursal15 = dcAcumSucursal15 + acm.C15_Cantidad;
                    dcAcumSucursal16 = dcAcumSucursal16 + acm.C16_Cantidad;
                    dcAcumSucursal17 = dcAcumSucursal17 + acm.C17_Cantidad;
                    dcAcumSucursal18 = dcAcumSucursal18 + acm.C18_Cantidad;
                    dcAcumSucursal19 = dcAcumSucursal19 + acm.C19_Cantidad;
                    dcAcumSucursal20 = dcAcumSucursal20 + acm.C20_Cantidad;

                    dcAcumTotalSaldoAnteriorSucursal = dcAcumTotalSaldoAnteriorSucursal + acm.SaldoAnterior;
                    dcAcumTotalSaldoActualSucursal = dcAcumTotalSaldoActualSucursal + acm.SaldoActual;

                    // Sucursal marker sum, built exactly like dcAcumEnt.
                    dcAcumEntSucursal += acm.C1_Cantidad + acm.C2_Cantidad + acm.C3_Cantidad + acm.C4_Cantidad + acm.C5_Cantidad + acm.C6_Cantidad + acm.C7_Cantidad + acm.C8_Cantidad + acm.C9_Cantidad + acm.C10_Cantidad +
                    acm.C11_Cantidad + acm.C12_Cantidad + acm.C13_Cantidad + acm.C14_Cantidad + acm.C15_Cantidad + acm.C16_Cantidad + acm.C17_Cantidad + acm.C18_Cantidad + acm.C19_Cantidad + acm.C20_Cantidad +
                    acm.SaldoAnterior + acm.SaldoActual;
                        
                    //termina
                    #endregion

                    #region Totales Generales
                    //Acumulador General
                    dcAcumGral1 = dcAcumGral1 + acm.C1_Cantidad;
                    // Same additions into the general tier, which no branch clears.
                    dcAcumGral2 = dcAcumGral2 + acm.C2_Cantidad;
                    dcAcumGral3 = dcAcumGral3 + acm.C3_Cantidad;
                    dcAcumGral4 = dcAcumGral4 + acm.C4_Cantidad;
                    dcAcumGral5 = dcAcumGral5 + acm.C5_Cantidad;
                    dcAcumGral6 = dcAcumGral6 + acm.C6_Cantidad;
                    dcAcumGral7 = dcAcumGral7 + acm.C7_Cantidad;
                    dcAcumGral8 = dcAcumGral8 + acm.C8_Cantidad;
                    dcAcumGral9 = dcAcumGral9 + acm.C9_Cantidad;
                    dcAcumGral10 = dcAcumGral10 + acm.C10_Cantidad;
                    dcAcumGral11 = dcAcumGral11 + acm.C11_Cantidad;
                    dcAcumGral12 = dcAcumGral12 + acm.C12_Cantidad;
                    dcAcumGral13 = dcAcumGral13 + acm.C13_Cantidad;
                    dcAcumGral14 = dcAcumGral14 + acm.C14_Cantidad;
                    dcAcumGral15 = dcAcumGral15 + acm.C15_Cantidad;
                    dcAcumGral16 = dcAcumGral16 + acm.C16_Cantidad;
                    dcAcumGral17 = dcAcumGral17 + acm.C17_Cantidad;
                    dcAcumGral18 = dcAcumGral18 + acm.C18_Cantidad;
                    dcAcumGral19 = dcAcumGral19 + acm.C19_Cantidad;
                    dcAcumGral20 = dcAcumGral20 + acm.C20_Cantidad;

                    dcAcumTotalSaldoAnteriorGral = dcAcumTotalSaldoAnteriorGral + acm.SaldoAnterior;
                    dcAcumTotalSaldoActualGral = dcAcumTotalSaldoActualGral + acm.SaldoActual;

                    dcAcumEntGral += acm.C1_Cantidad + acm.C2_Cantidad + acm.C3_Cantidad + acm.C4_Cantidad + acm.C5_Cantidad + acm.C6_Cantidad + acm.C7_Cantidad + acm.C8_Cantidad + acm.C9_Cantidad + acm.C10_Cantidad +
                    acm.C11_Cantidad + acm.C12_Cantidad + acm.C13_Cantidad + acm.C14_Cantidad + acm.C15_Cantidad + acm.C16_Cantidad + acm.C17_Cantidad + acm.C18_Cantidad + acm.C19_Cantidad + acm.C20_Cantidad +
                    acm.SaldoAnterior + acm.SaldoActual;

                    //termina
                    #endregion

                    
                    if (IsMemberOf(new int[] {1,2}, iOpcionSeleccion))
                    {
                        // In line grouping the header key is LineaImpresion, the same value that
                        // closes line groups above.
                        blCambioOrdenImpresion = (sOrdenImpresion != acm.LineaImpresion);
                    }
                    else if (IsMemberOf(new int[] {3,4}, iOpcionSeleccion))
                    {
                        // In category grouping the header key is the category name, while the
                        // category subtotal is triggered by IdCategoriaClave. Headers and
                        // subtotals line up only when name and key change together.
                        blCambioOrdenImpresion = (sOrdenImpresion != acm.IdCategoriaNombre);
                    }

                    // Headers are printed for the first record, when no key is stored, or when the
                    // key differs from the last printed one. A record with an empty LineaImpresion
                    // leaves sOrdenImpresion empty, so the following record prints its headers
                    // again even if its key is unchanged.
                    if (blncabecera || sOrdenImpresion == string.Empty || blCambioOrdenImpresion)
                    {
                        // The sucursal header is only considered inside a header block, so a
                        // sucursal change that does not coincide with a key change prints no
                        // sucursal header.
                        if (blncabecera || sSucursalAnterior != acm.IdSucursalNombre)
                        {
                            // A record with no sucursal name skips the sucursal header and leaves
                            // sSucursalAnterior unchanged.
                            if (!string.IsNullOrEmpty(acm.IdSucursalNombre))
                            {
                                iFilaExcel += 1;

                                Hoja.Cell(iFilaExcel, 0).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                Hoja.Cell(iFilaExcel, 0).Value = "SUCURSAL : ";

                                Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                                Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                                // The custom numeric format "000 -" pads the key to three digits
                                // followed by a space and a hyphen. So 7 prints as "007 -",
                                // immediately followed by the name.
                                Hoja.Cell(iFilaExcel, 1).Value = acm.IdSucursalClave.ToString("000 -") + acm.IdSucursalNombre;
                                Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                                Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;

                                // Stored by name; the next header block compares names, not keys.
                                sSucursalAnterior = acm.IdSucursalNombre;
                            }
                        }

                        // Cleared here, after the sucursal check, so that check still sees the
                        // first-record flag.
                        blncabecera = false;
                        // Line grouping prints two header rows: LINEA with the line key and name,
                        // then LIN/SUBLIN with LineaImpresion and its name. The detail row starts
                        // on the row after them.
                        if (IsMemberOf(new int[] {1,2}, iOpcionSeleccion))//Linea
                        {
                            iFilaExcel += 1;
                            Hoja.Cell(iFilaExcel, 0).FontColor = Color.DarkBlue;
                            Hoja.Cell(iFilaExcel, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            Hoja.Cell(iFilaExcel, 0).Value = "LINEA :  ";

                            Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                            Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            // The line key is left-padded with zeros to three characters: 5
                            // becomes "005" and 42 becomes "042". Longer keys are left as they
                            // are.
                            Hoja.Cell(iFilaExcel, 1).Value = acm.LineaClave.ToString().PadLeft(3, '0') + " " + acm.LineaNombre;
                            Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                            Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                            iFilaExcel += 1;

                            Hoja.Cell(iFilaExcel, 0).FontColor = Color.DarkBlue;
                            Hoja.Cell(iFilaExcel, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            Hoja.Cell(iFilaExcel, 0).Value = "LIN/SUBLIN :  ";

                            Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                            Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            // The value shown is the same LineaImpresion used to detect line
                            // changes and stored as the header key below.
                            Hoja.Cell(iFilaExcel, 1).Value = acm.LineaImpresion + " " + acm.LineaImpresionNombre;
                            Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                            Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                            iFilaExcel += 1;
                            // Remember the printed key; the next record compares against it
                            // through blCambioOrdenImpresion.
                            sOrdenImpresion = acm.LineaImpresion;
                        }
                        else if (IsMemberOf(new int[] {3,4}, iOpcionSeleccion))//Categoria
                        {
                            // Category grouping prints a single CATEGORIA header row with the
                            // category name.
                            iFilaExcel += 1;
                            Hoja.Cell(iFilaExcel, 0).FontColor = Color.DarkBlue;
                            Hoja.Cell(iFilaExcel, 0).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            Hoja.Cell(iFilaExcel, 0).Value = "CATEGORIA :  ";

                            Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                            Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            Hoja.Cell(iFilaExcel, 1).Value = acm.IdCategoriaNombre;
                            Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                            Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                            iFilaExcel += 1;
                            // In category grouping the stored header key is the name.
                            sOrdenImpresion = acm.IdCategoriaNombre;
                        }

                    }

                    // Detail row: code, name and previous balance in columns 0..2.
                    Hoja.Cell(iFilaExcel, 2).NumberFormat = Formato;
                    Hoja.Cell(iFilaExcel, 0).Value = acm.ArticuloClave;
                    Hoja.Cell(iFilaExcel, 1).Value = acm.ArticuloNombre;
                    Hoja.Cell(iFilaExcel, 2).Value = double.Parse(acm.SaldoAnterior.ToString());
                    Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                    Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                    Hoja.Cell(iFilaExcel, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                    iFasExcel = 1;
                    // Quantities C1..C20 go to columns 3..Count+2 in order. With four titles only
                    // C1..C4 appear here, although all twenty were added to the accumulators and
                    // to the marker sums.
                    for (int i = 3; i <= NombreEncabezado.Count + 2; i++)
                    {
                        Hoja.Cell(iFilaExcel, i).AlignmentHorizontal = AlignmentHorizontal.Right;
                        Hoja.Cell(iFilaExcel, i).NumberFormat = Formato;
                        // Reads the record's own field for the position; positions above 20 have
                        // no case.
                        switch (iFasExcel)
                        {
                            case 1:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C1_Cantidad.ToString());
                                break;
                            case 2:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C2_Cantidad.ToString());
                                break;
                            case 3:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C3_Cantidad.ToString());
                                break;
                            case 4:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C4_Cantidad.ToString());
                                break;
                            case 5:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C5_Cantidad.ToString());
                                break;
                            case 6:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C6_Cantidad.ToString());
                                break;
                            case 7:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C7_Cantidad.ToString());
                                break;
                            case 8:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C8_Cantidad.ToString());
                                break;
                            case 9:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C9_Cantidad.ToString());
                                break;
                            case 10:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C10_Cantidad.ToString());
                                break;
                            case 11:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C11_Cantidad.ToString());
                                break;
                            case 12:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C12_Cantidad.ToString());
                                break;
                            case 13:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C13_Cantidad.ToString());
                                break;
                            case 14:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C14_Cantidad.ToString());
                                break;
                            case 15:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C15_Cantidad.ToString());
                                break;
                            case 16:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C16_Cantidad.ToString());
                                break;
                            case 17:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C17_Cantidad.ToString());
                                break;
                            case 18:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C18_Cantidad.ToString());
                                break;
                            case 19:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C19_Cantidad.ToString());
                                break;
                            case 20:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(acm.C20_Cantidad.ToString());
                                break;
                        }

                        iFasExcel += 1;
                    }
                    // Current balance goes under the Saldo Actual column.
                    Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).NumberFormat = Formato;
                    Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Value = double.Parse(acm.SaldoActual.ToString());
                    // The next record, subtotal or total starts on the following row.
                    iFilaExcel += 1;
                }
                #endregion

                #region Totales General
                // After the loop the last group has not been closed, because closing only happens
                // when a later record differs. This block writes it from the dcAcum tier,
                // including any sums carried over unclosed. The set covers 1..7, so it runs for
                // both groupings, and the label stays SUBTOTAL.
                if (IsMemberOf(new int[] {1,2,3,4,5,6,7}, iOpcionSeleccion))//Linea, Categoria, saldos
                {
                    // Starts one row down, leaving a spacer. For three records in lines L1, L1, L2
                    // under one sucursal, the details land on rows 5, 6 and 11, the L1 subtotal on
                    // row 7, and this final subtotal on row 13.
                    iFilaExcel += 1;
                    Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                    Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                    Hoja.Cell(iFilaExcel, 0).Value = "";
                    Hoja.Cell(iFilaExcel, 1).Value = "SUBTOTAL:";

                    Hoja.Cell(iFilaExcel, 2).FontColor = Color.DarkBlue;
                    Hoja.Cell(iFilaExcel, 2).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    Hoja.Cell(iFilaExcel, 2).NumberFormat = Formato;
                    // Group-tier balance sum for the last open group.
                    Hoja.Cell(iFilaExcel, 2).Value = double.Parse(dcAcumTotalSaldoAnterior.ToString());
                    Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                    Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                    Hoja.Cell(iFilaExcel, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                    iFasExcel = 1;
                    for (int i = 3; i <= NombreEncabezado.Count + 2; i++)
                    {
                        Hoja.Cell(iFilaExcel, i).AlignmentHorizontal = AlignmentHorizontal.Right;
                        Hoja.Cell(iFilaExcel, i).NumberFormat = Formato;

                        Hoja.Cell(iFilaExcel, i).FontColor = Color.DarkBlue;

                        Hoja.Cell(iFilaExcel, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                        switch (iFasExcel)
                        {
                            case 1:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum1.ToString());
                                break;
                            case 2:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum2.ToString());
                                break;
                            case 3:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum3.ToString());
                                break;
                            case 4:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum4.ToString());
                                break;
                            case 5:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum5.ToString());
                                break;
                            case 6:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum6.ToString());
                                break;
                            case 7:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum7.ToString());
                                break;
                            case 8:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum8.ToString());
                                break;
                            case 9:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum9.ToString());
                                break;
                            case 10:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum10.ToString());
                                break;
                            case 11:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum11.ToString());
                                break;
                            case 12:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum12.ToString());
                                break;
                            case 13:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum13.ToString());
                                break;
                            case 14:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum14.ToString());
                                break;
                            case 15:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum15.ToString());
                                break;
                            case 16:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum16.ToString());
                                break;
                            case 17:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum17.ToString());
                                break;
                            case 18:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum18.ToString());
                                break;
                            case 19:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum19.ToString());
                                break;
                            case 20:
                                Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcum20.ToString());
                                break;
                        }

                        iFasExcel += 1;
                    }
                    Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).FontColor = Color.DarkBlue;
                    Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).NumberFormat = Formato;
                    Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Value = double.Parse(dcAcumTotalSaldoActual.ToString());

                    // Skip past this row and a spacer.
                    iFilaExcel += 2;
                }

                #region TotalSucursal
                // Written unconditionally from the sucursal tier. In line grouping that tier is
                // never cleared, so these figures match the general totals. In category grouping
                // they cover only the records since the last sucursal subtotal. In the
                // three-record example this row is 16.
                iFilaExcel += 1;
                Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                Hoja.Cell(iFilaExcel, 0).Value = "";
                Hoja.Cell(iFilaExcel, 1).Value = "TOTAL SUCURSAL:";

                Hoja.Cell(iFilaExcel, 2).FontColor = Color.DarkBlue;
                Hoja.Cell(iFilaExcel, 2).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                Hoja.Cell(iFilaExcel, 2).NumberFormat = Formato;
                // Previous-balance sum of the sucursal tier.
                Hoja.Cell(iFilaExcel, 2).Value = double.Parse(dcAcumTotalSaldoAnteriorSucursal.ToString());
                Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                Hoja.Cell(iFilaExcel, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                iFasExcel = 1;
                for (int i = 3; i <= NombreEncabezado.Count + 2; i++)
                {
                    Hoja.Cell(iFilaExcel, i).AlignmentHorizontal = AlignmentHorizontal.Right;
                    Hoja.Cell(iFilaExcel, i).NumberFormat = Formato;
                    
                    Hoja.Cell(iFilaExcel, i).FontColor = Color.DarkBlue;

                    Hoja.Cell(iFilaExcel, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    switch (iFasExcel)
                    {
                        case 1:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal1.ToString());
                            break;
                        case 2:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal2.ToString());
                            break;
                        case 3:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal3.ToString());
                            break;
                        case 4:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal4.ToString());
                            break;
                        case 5:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal5.ToString());
                            break;
                        case 6:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal6.ToString());
                            break;
                        case 7:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal7.ToString());
                            break;
                        case 8:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal8.ToString());
                            break;
                        case 9:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal9.ToString());
                            break;
                        case 10:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal10.ToString());
                            break;
                        case 11:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal11.ToString());
                            break;
                        case 12:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal12.ToString());
                            break;
                        case 13:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal13.ToString());
                            break;
                        case 14:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal14.ToString());
                            break;
                        case 15:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal15.ToString());
                            break;
                        case 16:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal16.ToString());
                            break;
                        case 17:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal17.ToString());
                            break;
                        case 18:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal18.ToString());
                            break;
                        case 19:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal19.ToString());
                            break;
                        case 20:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumSucursal20.ToString());
                            break;
                    }

                    iFasExcel += 1;
                }
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).FontColor = Color.DarkBlue;
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).NumberFormat = Formato;
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Value = double.Parse(dcAcumTotalSaldoActualSucursal.ToString());

                // Move past the row and a spacer before the general total.
                iFilaExcel += 2;
                #endregion

                // TOTAL GENERAL uses the general tier, which is never cleared, so it sums every
                // record in the list. In the three-record example it lands on row 19.
                iFilaExcel += 1;
                Hoja.Cell(iFilaExcel, 1).FontColor = Color.DarkBlue;
                Hoja.Cell(iFilaExcel, 1).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);

                Hoja.Cell(iFilaExcel, 0).Value = "";
                Hoja.Cell(iFilaExcel, 1).Value = "TOTAL GENERAL:";

                Hoja.Cell(iFilaExcel, 2).FontColor = Color.DarkBlue;
                Hoja.Cell(iFilaExcel, 2).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                Hoja.Cell(iFilaExcel, 2).NumberFormat = Formato;
                // Previous-balance sum over all records.
                Hoja.Cell(iFilaExcel, 2).Value = double.Parse(dcAcumTotalSaldoAnteriorGral.ToString());
                Hoja.Cell(iFilaExcel, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                Hoja.Cell(iFilaExcel, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                Hoja.Cell(iFilaExcel, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                iFasExcel = 1;
                for (int i = 3; i <= NombreEncabezado.Count + 2; i++)
                {
                    Hoja.Cell(iFilaExcel, i).AlignmentHorizontal = AlignmentHorizontal.Right;
                    Hoja.Cell(iFilaExcel, i).NumberFormat = Formato;

                    Hoja.Cell(iFilaExcel, i).FontColor = Color.DarkBlue;

                    Hoja.Cell(iFilaExcel, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    switch (iFasExcel)
                    {
                        case 1:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral1.ToString());
                            break;
                        case 2:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral2.ToString());
                            break;
                        case 3:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral3.ToString());
                            break;
                        case 4:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral4.ToString());
                            break;
                        case 5:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral5.ToString());
                            break;
                        case 6:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral6.ToString());
                            break;
                        case 7:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral7.ToString());
                            break;
                        case 8:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral8.ToString());
                            break;
                        case 9:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral9.ToString());
                            break;
                        case 10:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral10.ToString());
                            break;
                        case 11:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral11.ToString());
                            break;
                        case 12:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral12.ToString());
                            break;
                        case 13:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral13.ToString());
                            break;
                        case 14:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral14.ToString());
                            break;
                        case 15:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral15.ToString());
                            break;
                        case 16:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral16.ToString());
                            break;
                        case 17:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral17.ToString());
                            break;
                        case 18:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral18.ToString());
                            break;
                        case 19:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral19.ToString());
                            break;
                        case 20:
                            Hoja.Cell(iFilaExcel, i).Value = double.Parse(dcAcumGral20.ToString());
                            break;
                    }

                    iFasExcel += 1;
                }
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).FontColor = Color.DarkBlue;
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).NumberFormat = Formato;
                Hoja.Cell(iFilaExcel, NombreEncabezado.Count + 3).Value = double.Parse(dcAcumTotalSaldoActualGral.ToString());

                iFilaExcel += 2;
                #endregion
            }

            #endregion

            // Writes the workbook to the path prepared at the top; the earlier delete has freed
            // that name.
            Documento.SaveAs(strRutaExcel);
            // Releases the workbook after it has been saved.
            Documento.Dispose();

        }
       #endregion
	}   
	#endregion
}
