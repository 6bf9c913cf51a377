/*
 * Writes an inventory list to an .xls workbook with one quantity column per branch, taking the
 * column headings from the first element of the list. Rows are grouped under line, sub-line or
 * category headings according to an order code. A SUBTOTAL row is inserted whenever the group
 * changes, and the sheet ends with a last SUBTOTAL and a TOTAL GENERAL row. Running per-column
 * accumulators are shared across the row loop: some reset at each subtotal and one keeps growing
 * to the end. The file is saved under a fixed folder in the application base directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;

using Bytescout.XLS;

using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using NHibernate.Util;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Spring.Context;
using Spring.Context.Support;

using System.IO;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo :
        ServiciosBarraBotones<ArticuloCosteo, long>,
        IServiciosArticuloCosteo
    {
        /// <summary>
        /// Only lista[0].NombreEncabezado sets the header count N, so every element must expose
        /// properties C1_ExistenciaRender through CN_ExistenciaRender. ordenadoDespuesPor2 picks
        /// the grouping: 1 and 2 group by print line, 3 by category key, and 4 prints category
        /// headings. noMostrarCostoeImportes leaves out the Costo and Importe headers and data
        /// cells. Nothing is returned; the output is the saved file.
        /// </summary>
        public void ExportarExistenciasPorSucursalEnColumnaAEXCEL(List<ArticuloExistenciaPorColumna> lista, 
                                                                  int ordenadoDespuesPor2, 
                                                                  bool noMostrarCostoeImportes = false)
        {
            IApplicationContext contextNH = ContextRegistry.GetContext();
            // The explicit cast throws if the object registered as "ServiciosBaseDatos" does not
            // implement IServiciosBaseDatos.
            IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)contextNH.GetObject("ServiciosBaseDatos");

            // Thousands separators and two decimals, so 1234.5 is shown as 1,234.50.
            var nummerFormat = "#,###,###,##0.00";
            List<string> columnasTabla = new List<string>();
            // Stays 0 when the list is empty, so every loop bounded by it runs zero times.
            var numeroTermibaEncabezado = 0;
            if (lista.Count > 0)
            {
                // Sizes the accumulator lists as the N branch slots plus five extra slots. With
                // three branch headings it is 8, and slots 5, 6 and 7 later hold Total Existencia,
                // Costo and Importe.
                numeroTermibaEncabezado = lista[0].NombreEncabezado.Count + 5;

                columnasTabla.Add("Empresa");
                columnasTabla.Add("Cuenta");

                columnasTabla.Add("Código");
                columnasTabla.Add("Descripción");
                columnasTabla.Add("Codigo Prov.");
                columnasTabla.Add("Unidad/Medida");
                columnasTabla.Add("Peso En Kilos");
                // Branch headings sit between Peso En Kilos and Total Existencia, so with N
                // branches they fill columns 7 to N+6. Their order must match the C1..CN
                // properties read for each row.
                columnasTabla.AddRange(lista[0].NombreEncabezado);
                columnasTabla.Add("Total Existencia");
                // When costs are hidden the header ends at Total Existencia, column N+7.
                if (!noMostrarCostoeImportes) 
                {
                    columnasTabla.Add("Costo");
                    columnasTabla.Add("Importe");
                }
            }

            // The date is written as day, month and four-digit year with no separators, so two
            // exports on the same day share one file name.
            var nombreArchivo = "Existencias por Sucursal en Columna Al " + DateTime.Now.ToString("ddMMyyyy") + ".xls";
            var rutaArchivo = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelExistenciasSucursalEnColumna";
            if (!Directory.Exists(rutaArchivo))
            {
                Directory.CreateDirectory(rutaArchivo);
            }
            // Joins the folder and the name with a backslash, giving a Windows-style path.
            rutaArchivo = rutaArchivo + "\\" +nombreArchivo;

            // The old file is removed before anything is written. For an empty list it is still
            // deleted, but no new file is saved because SaveAs runs only in the non-empty branch.
            if (File.Exists(rutaArchivo))
            {
                File.Delete(rutaArchivo);
            }

            var book = new XLSDocument();
            var dataSheet = book.WorkBook.Worksheets.Add("EXISTENCIAS POR SUCURSAL");
            // Row 0 is the header. For an empty list columnasTabla is empty and no header cell is
            // written.
            for (var col = 0; col <= columnasTabla.Count - 1; col++) 
            {
                dataSheet.Cell(0, col).Value = columnasTabla[col];
                dataSheet.Cell(0, col).Type = Bytescout.XLS.Constants.CellType.SingleLine;
                dataSheet.Cell(0, col).FontColor = Color.DarkBlue;
                dataSheet.Cell(0, col).Font = new Font("Arial", 12, FontStyle.Bold);
                dataSheet.Cell(0, col).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
                dataSheet.Cell(0, col).FillPatternForeColor = Color.LightGray;
                dataSheet.Cell(0, col).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                dataSheet.Cell(0, col).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                dataSheet.Cell(0, col).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                dataSheet.Cell(0, col).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                dataSheet.Cell(0, col).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
            }

            if (lista.Count > 0)
            {
                // Every write increments fila before use, so the first written row is 2 and row 1
                // stays blank under the header.
                int fila = 1;
                int contadorSubtotales = 1;
                int ordenDespuesPor2 = ordenadoDespuesPor2;
                // nombreLineaSubLineaCategoria holds the value shown in the last group heading. It
                // starts empty, so a first row whose compared field is also empty gets no heading.
                bool noSeEncuentraCategoria = true, escribir = false;
                string nombreLineaSubLineaCategoria = string.Empty, nombreCategoria = string.Empty;
                bool imprimirNombreCategoria = false;
                string lineaAnterior = string.Empty;
                // Starts at 0. Because the category subtotal check needs both keys to be non-zero,
                // the change away from this initial value never emits a subtotal.
                int categoriaanterior = 0;
                int categoria = 0;
                // listaSubtotal holds the current group's sums and is cleared after each SUBTOTAL
                // row. listaSubtotalGENERAL is never cleared inside the loop, so it holds the
                // grand total.
                List<decimal> listaSubtotal = new List<decimal>();
                List<decimal> listaSubtotalAcumulado = new List<decimal>();
                List<decimal> listaSubtotalGENERALAcumulado = new List<decimal>();
                List<decimal> listaSubtotalGENERAL = new List<decimal>();
                // ttotalExistencia sums only the branch quantities of the current group. A value
                // of 0 blocks a SUBTOTAL row, so a group whose branch quantities are all zero is
                // folded into the next group's subtotal.
                decimal ttotalExistencia = 0,
                ttotalCosto = 0,
                ttotalImporte = 0;

                // Adds one zero slot per accumulator and widens columns 5 to N+9, which covers the
                // branch, total and cost columns.
                for (int j = 0; j <= numeroTermibaEncabezado - 1; j++)
                {
                    listaSubtotal.Add(0);
                    listaSubtotalAcumulado.Add(0);
                    listaSubtotalGENERAL.Add(0);
                    dataSheet.Columns[j + 5].Width = 140;
                }
                // These widths come after the loop; columns 0 and 1 keep the default width.
                dataSheet.Columns[2].Width = 100;
                dataSheet.Columns[3].Width = 340;
                dataSheet.Columns[4].Width = 140;

                foreach (ArticuloExistenciaPorColumna reporte in lista)
                {
                    //Subtotales
                    if (lineaAnterior != reporte.LineaImpresion && ttotalExistencia != 0)
                    {
                        // An empty line code on either side suppresses the subtotal, so its rows
                        // roll into the neighbouring group's sums.
                        if (!string.IsNullOrEmpty(reporte.LineaImpresion) && !string.IsNullOrEmpty(lineaAnterior))
                        {
                            // The order code is checked with IsMemberOf against 1 and 2, so this
                            // block adds nothing for orders 3 and 4.
                            if (IsMemberOf(new[] { 1, 2 }, ordenDespuesPor2))
                            {
                                fila++;
                                dataSheet.Cell(fila, 1).FontColor = Color.DarkBlue;
                                dataSheet.Cell(fila, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                                dataSheet.Cell(fila, 0).Value = "";
                                dataSheet.Cell(fila, 1).Value = "SUBTOTAL:";
                                dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                                dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;

                                for (int j = 0; j <= numeroTermibaEncabezado - 1; j++)
                                {
                                    dataSheet.Cell(fila, j + 5).FontColor = Color.DarkBlue;
                                    dataSheet.Cell(fila, j + 5).Font = new Font("Arial", 12, FontStyle.Bold);
                                    dataSheet.Cell(fila, j + 5).NumberFormat = nummerFormat;
                                    // Subtotal slot j is printed at column j+5, which puts slots
                                    // N+2 to N+4 under Total Existencia, Costo and Importe.
                                    dataSheet.Cell(fila, j + 5).Value = Convert.ToDouble(listaSubtotal[j]);
                                    dataSheet.Cell(fila, j + 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                                }
                                // Moves past the subtotal row. The next heading or data row
                                // increments again, so one blank row separates them.
                                fila++;

                                ttotalExistencia = 0;
                                for (var j = 0; j <= numeroTermibaEncabezado - 1; j++)
                                {
                                    listaSubtotal[j] = 0;
                                }
                                ttotalExistencia = 0;
                            }
                        }
                    }
                    // Must be updated after the comparison above, which needs the previous row's
                    // line code.
                    lineaAnterior = reporte.LineaImpresion;

                    //Subtotales
                    if (categoriaanterior != reporte.CategoriaClave)
                    {
                        if (ttotalExistencia != 0)
                        {
                            // A key of 0 on either side suppresses the subtotal, matching the
                            // empty-string rule for line codes.
                            if (reporte.CategoriaClave != 0 && categoriaanterior != 0)
                            {
                                if (IsMemberOf(new[] { 3 }, ordenDespuesPor2))
                                {
                                    fila++;
                                    dataSheet.Cell(fila, 1).FontColor = Color.DarkBlue;
                                    dataSheet.Cell(fila, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                                    dataSheet.Cell(fila, 0).Value = "";
                                    dataSheet.Cell(fila, 1).Value = "SUBTOTAL:";
                                    dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                                    dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;

                                    for (int j = 0; j <= numeroTermibaEncabezado - 1; j++)
                                    {
                                        dataSheet.Cell(fila, j + 5).FontColor = Color.DarkBlue;
                                        dataSheet.Cell(fila, j + 5).Font = new Font("Arial", 12, FontStyle.Bold);
                                        dataSheet.Cell(fila, j + 5).NumberFormat = nummerFormat;
                                        dataSheet.Cell(fila, j + 5).Value = Convert.ToDouble(listaSubtotal[j]);
                                        dataSheet.Cell(fila, j + 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                                    }
                                    fila++;

                                    ttotalExistencia = 0;
                                    for (var j = 0; j <= numeroTermibaEncabezado - 1; j++)
                                    {
                                        listaSubtotal[j] = 0;
                                    }
                                    ttotalExistencia = 0;
                                }
                            }
                        }
                    }
                    categoriaanterior = reporte.CategoriaClave;


                    // Chooses the field compared with the last heading value: print line for 1 and
                    // 2, category name for 3, provider name for 4. For any other code the flag
                    // keeps its earlier value and no heading block runs.
                    if (IsMemberOf(new[] { 1, 2 }, ordenDespuesPor2))
                    {
                        noSeEncuentraCategoria = (nombreLineaSubLineaCategoria != reporte.LineaImpresion);
                    }
                    else if (IsMemberOf(new[] { 3 }, ordenDespuesPor2))
                    {
                        noSeEncuentraCategoria = (nombreLineaSubLineaCategoria != reporte.CategoriaNombre);
                    }
                    else if (IsMemberOf(new[] { 4 }, ordenDespuesPor2))
                    {
                        noSeEncuentraCategoria = (nombreLineaSubLineaCategoria != reporte.ProveedorNombre);
                    }



                    // Emits the group heading before the first data row of a new group.
                    if (IsMemberOf(new[] { 1, 2 }, ordenDespuesPor2) && noSeEncuentraCategoria)
                    {
                        // Order 1 adds a LINEA row above LIN/SUBLIN; order 2 prints only
                        // LIN/SUBLIN.
                        if (ordenDespuesPor2 == 1)
                        {
                            fila++;
                            dataSheet.Cell(fila, 0).FontColor = Color.DarkBlue;
                            dataSheet.Cell(fila, 0).Font = new Font("Arial", 12, FontStyle.Bold);
                            dataSheet.Cell(fila, 0).Value = "LINEA :  ";
                            dataSheet.Cell(fila, 1).FontColor = Color.DarkBlue;
                            dataSheet.Cell(fila, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                            // Pads the line key to three digits, so a key of 7 is shown as "007 "
                            // followed by the line name.
                            dataSheet.Cell(fila, 1).Value = reporte.LineaClave.ToString().PadLeft(3, '0') + " " + reporte.LineaNombre;
                            dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                        }
                        fila++;
                        dataSheet.Cell(fila, 0).FontColor = Color.DarkBlue;
                        dataSheet.Cell(fila, 0).Font = new Font("Arial", 12, FontStyle.Bold);
                        dataSheet.Cell(fila, 0).Value = "LIN/SUBLIN :  ";
                        dataSheet.Cell(fila, 1).FontColor = Color.DarkBlue;
                        dataSheet.Cell(fila, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                        dataSheet.Cell(fila, 1).Value = reporte.LineaImpresion + " " + reporte.LineaImpresionNombre;
                        dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                        dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;

                        // Leaves a blank row between the heading and the first data row, because
                        // the data row increments again.
                        fila++;
                        // Records the line so that later rows of the same line print no heading.
                        nombreLineaSubLineaCategoria = reporte.LineaImpresion;
                    }//si se encuenrta categoria o linea nueva
                    else if (IsMemberOf(new[] { 3, 4 }, ordenDespuesPor2) && noSeEncuentraCategoria)
                    {
                        fila++;
                        dataSheet.Cell(fila, 0).FontColor = Color.DarkBlue;
                        dataSheet.Cell(fila, 0).Font = new Font("Arial", 12, FontStyle.Bold);
                        dataSheet.Cell(fila, 0).Value = "CATEGORIA :  ";
                        dataSheet.Cell(fila, 1).FontColor = Color.DarkBlue;
                        dataSheet.Cell(fila, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                        dataSheet.Cell(fila, 1).Value = reporte.CategoriaNombre;
                        dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                        dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;

                        fila++;
                        // Always stores the category name, including under order 4.
                        nombreLineaSubLineaCategoria = reporte.CategoriaNombre;
                    } //Lo mismo aplica para el Ordenamiento por Categoria (3) y por Proveedor (4)

                    // Columns 0 to 6 hold the identification fields, and numeric columns start at
                    // 7.
                    fila++;
                    dataSheet.Cell(fila, 0).Value = reporte.IdEmpresaClave;
                    dataSheet.Cell(fila, 1).Value = reporte.IdCuentaInventarioClave;
                    dataSheet.Cell(fila, 2).Value = reporte.ArticuloClave;
                    dataSheet.Cell(fila, 3).Value = reporte.ArticuloNombre;
                    dataSheet.Cell(fila, 4).Value = reporte.CodigoEspecialProveedor;
                    dataSheet.Cell(fila, 5).Value = reporte.UnidadMedidaNombre;
                    dataSheet.Cell(fila, 6).Value = reporte.PesoEnKilosRender;
                    dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                    dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                    dataSheet.Cell(fila, 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                    dataSheet.Cell(fila, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                    dataSheet.Cell(fila, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                    dataSheet.Cell(fila, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                    dataSheet.Cell(fila, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    // j runs from 0 to N-1, reading property C(j+1) and writing column j+7. With
                    // N=3, C1 to C3 land in columns 7, 8 and 9.
                    for (var j = 0; j <= numeroTermibaEncabezado - 6; j++)
                    {
                        decimal dSuma = 0;
                        // The property name is built at runtime. If a Cn_ExistenciaRender property
                        // is missing, GetProperty returns null and GetValue throws.
                        object oSuma = reporte.GetType().GetProperty("C" + (j + 1) + "_ExistenciaRender").GetValue(reporte, null);
                        if (oSuma != null)
                            dSuma = Decimal.Parse(oSuma.ToString());
                        dataSheet.Cell(fila, j + 7).Value = dSuma;
                        dataSheet.Cell(fila, j + 7).Type = Bytescout.XLS.Constants.CellType.Number;
                        dataSheet.Cell(fila, j + 7).NumberFormat = nummerFormat;
                        dataSheet.Cell(fila, j + 7).Value = Convert.ToDouble(dSuma);
                        dataSheet.Cell(fila, j + 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;

                        // Adds the same quantity to the group, running and grand accumulators at
                        // branch slot j.
                        listaSubtotal[j] = listaSubtotal[j] + dSuma;
                        listaSubtotalAcumulado[j] = listaSubtotalAcumulado[j] + dSuma;
                        listaSubtotalGENERAL[j] = listaSubtotalGENERAL[j] + dSuma;

                        // Adds the quantity to the group's guard total, which makes the subtotal
                        // checks fire.
                        ttotalExistencia = ttotalExistencia + dSuma;
                        ttotalCosto = ttotalCosto + dSuma;
                        ttotalImporte = ttotalImporte + dSuma;
                    }

                    // Total Existencia goes to column N+7, for example column 10 when there are
                    // three branches.
                    dataSheet.Cell(fila, numeroTermibaEncabezado + 2).Value = reporte.TotalExistencia;
                    dataSheet.Cell(fila, numeroTermibaEncabezado + 2).Type = Bytescout.XLS.Constants.CellType.Number;
                    dataSheet.Cell(fila, numeroTermibaEncabezado + 2).NumberFormat = nummerFormat;
                    // The total is converted to text and back to double, so this parse also
                    // follows the current culture.
                    dataSheet.Cell(fila, numeroTermibaEncabezado + 2).Value = Convert.ToDouble(reporte.TotalExistencia.ToString());
                    dataSheet.Cell(fila, numeroTermibaEncabezado + 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    // Cost and amount cells go to columns N+8 and N+9 only when costs are shown.
                    if (!noMostrarCostoeImportes)
                    {
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 3).Value = reporte.Costo;
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 3).Type = Bytescout.XLS.Constants.CellType.Number;
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 3).NumberFormat = nummerFormat;
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 3).Value = Convert.ToDouble(reporte.Costo.ToString());
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;

                        dataSheet.Cell(fila, numeroTermibaEncabezado + 4).Value = reporte.ImporteACosto;
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 4).Type = Bytescout.XLS.Constants.CellType.Number;
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 4).NumberFormat = nummerFormat;
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 4).Value = Convert.ToDouble(reporte.ImporteACosto.ToString());
                        dataSheet.Cell(fila, numeroTermibaEncabezado + 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    }
                    // The row total, cost and amount go into the last three slots, N+2 to N+4.
                    // With three branches these are slots 5, 6 and 7, printed at columns 10, 11
                    // and 12.
                    listaSubtotal[numeroTermibaEncabezado - 3] = listaSubtotal[numeroTermibaEncabezado - 3] + reporte.TotalExistencia;
                    listaSubtotal[numeroTermibaEncabezado - 2] = listaSubtotal[numeroTermibaEncabezado - 2] + reporte.Costo;
                    listaSubtotal[numeroTermibaEncabezado - 1] = listaSubtotal[numeroTermibaEncabezado - 1] + reporte.ImporteACosto;

                    listaSubtotalAcumulado[numeroTermibaEncabezado - 3] = listaSubtotalAcumulado[numeroTermibaEncabezado - 3] + reporte.TotalExistencia;
                    listaSubtotalAcumulado[numeroTermibaEncabezado - 2] = listaSubtotalAcumulado[numeroTermibaEncabezado - 2] + reporte.Costo;
                    listaSubtotalAcumulado[numeroTermibaEncabezado - 1] = listaSubtotalAcumulado[numeroTermibaEncabezado - 1] + reporte.ImporteACosto;


                    listaSubtotalGENERAL[numeroTermibaEncabezado - 3] = listaSubtotalGENERAL[numeroTermibaEncabezado - 3] + reporte.TotalExistencia;
                    listaSubtotalGENERAL[numeroTermibaEncabezado - 2] = listaSubtotalGENERAL[numeroTermibaEncabezado - 2] + reporte.Costo;
                    listaSubtotalGENERAL[numeroTermibaEncabezado - 1] = listaSubtotalGENERAL[numeroTermibaEncabezado - 1] + reporte.ImporteACosto;
                }

                // This closing SUBTOTAL covers the last group. It is written for any order code
                // and even if that group summed zero.
                fila++;
                dataSheet.Cell(fila, 1).FontColor = Color.DarkBlue;
                dataSheet.Cell(fila, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                dataSheet.Cell(fila, 0).Value = "";
                dataSheet.Cell(fila, 1).Value = "SUBTOTAL:";
                dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;

                for (var j = 0; j <= numeroTermibaEncabezado - 1; j++)
                {
                    decimal dSuma = 0;
                    // listaSubtotal holds decimals, so the boxed value is never null, and the
                    // parse turns its text back into the same number.
                    object oSuma = listaSubtotal[j];
                    if (oSuma != null)
                        dSuma = Decimal.Parse(oSuma.ToString());
                    dataSheet.Cell(fila, j + 5).FontColor = Color.DarkBlue;
                    dataSheet.Cell(fila, j + 5).Font = new Font("Arial", 12, FontStyle.Bold);
                    dataSheet.Cell(fila, j + 5).NumberFormat = nummerFormat;
                    dataSheet.Cell(fila, j + 5).Value = Convert.ToDouble(dSuma);
                    dataSheet.Cell(fila, j + 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    // Clears each slot as it is printed. This has no effect on TOTAL GENERAL,
                    // which reads its own list.
                    listaSubtotal[j] = 0;
                }

                // Together with the next increment, this leaves two blank rows above TOTAL
                // GENERAL.
                fila = fila + 2;

                fila++;
                dataSheet.Cell(fila, 1).FontColor = Color.DarkBlue;
                dataSheet.Cell(fila, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                dataSheet.Cell(fila, 0).Value = "";
                // The grand total row uses the same slot-to-column layout as the subtotals,
                // placing slot j at column j+5.
                dataSheet.Cell(fila, 1).Value = "TOTAL GENERAL:";
                dataSheet.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                dataSheet.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;

                // listaSubtotalGENERAL was never cleared during the loop, so each slot sums every
                // row of the list.
                for (var j = 0; j <= numeroTermibaEncabezado - 1; j++)
                {
                    decimal dSuma = 0;
                    object oSuma = listaSubtotalGENERAL[j];
                    if (oSuma != null)
                        dSuma = Decimal.Parse(oSuma.ToString());
                    dataSheet.Cell(fila, j + 5).FontColor = Color.DarkBlue;
                    dataSheet.Cell(fila, j + 5).Font = new Font("Arial", 12, FontStyle.Bold);
                    dataSheet.Cell(fila, j + 5).NumberFormat = nummerFormat;
                    dataSheet.Cell(fila, j + 5).Value = Convert.ToDouble(dSuma);
                    dataSheet.Cell(fila, j + 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    listaSubtotalGENERAL[j] = 0;
                }
                fila = fila + 2;

                // The workbook is saved only when the list has rows, and it is disposed
                // immediately after saving.
                book.SaveAs(rutaArchivo);
                book.Dispose();
            }

        }

    }
}
