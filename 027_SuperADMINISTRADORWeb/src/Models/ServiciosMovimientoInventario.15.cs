/*
 * Builds an .xls report of amounts per destination from a list of dynamic rows and saves it in an
 * "ArchivosExcelCostosPorDestino" folder under the application base directory. A first pass over
 * the rows collects each distinct destination key with its name, and these names become one header
 * column each, between the three article columns and a final total column. A second pass keeps
 * running per-line and grand sums of ImporteAbono and writes a "LINEA" / "LIN/SUBLIN" header block
 * and an article row. It then writes a "SUBTOTAL:" row and a "TOTAL GENERAL:" row, and saves the
 * workbook.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.IO;
using System.Web.Mvc;

using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Bytescout.XLS;
using Bytescout.XLS.Constants;
using Spring.Context;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {

        /// <summary>
        /// Nothing is returned; the only result is the file written to disk. The rows are read
        /// through dynamic, so each one must expose odaClave, odaNombre, odaCantidadAsociada,
        /// ArtSerClave, ArtSerNombre, uniAbreviacion, LineaImpresion, LineaClave, LineaNombre and
        /// ImporteAbono. A missing member fails at run time, not at compile time.
        /// </summary>
        private static void GenerarExcelParaDestinosEnTabla(IList<Object> lista)
        {
            #region Carga Lista de Proveeduria
            // This explicit cast throws InvalidCastException when the list passed in is any
            // IList<Object> other than a List<Object>. The cast is a reference conversion, so
            // listaPropuesta and lista are the same object.
            List<Object> listaPropuesta = (List<Object>)lista;

            // These three lists run in parallel: index i of each holds the key, the name and the
            // odaCantidadAsociada of one destination. Their order is the order in which each key
            // is first met in the input.
            List<Int32> listaClavesDestino = new List<Int32>();
            List<String> listaNombresDestino = new List<String>();
            List<Decimal> listaImporteDestino = new List<Decimal>();

            // The first pass only registers destinations. Nothing is written to the sheet here.
            foreach (dynamic item in listaPropuesta)
            {
                // Each row also fills a DetalleMovimientosInventariosColumnaDestino with its
                // article key, name and unit and with empty destination lists. The object is local
                // to this iteration.
                DetalleMovimientosInventariosColumnaDestino destino = new DetalleMovimientosInventariosColumnaDestino();

                Int32 destinoClave = item.odaClave; //Columna destinos Clave
                String destinoNombre = item.odaNombre; //Columna destinos Nombre
                Decimal destinoCantidad = item.odaCantidadAsociada;

                // Duplicates are skipped, so the first row seen for a key decides its name and
                // quantity. For example, rows with keys 5, 8, 5 give listaClavesDestino [5, 8],
                // and the name from the first row with key 5 is kept.
                if (listaClavesDestino.IndexOf(destinoClave) == -1)
                {
                    listaClavesDestino.Add(destinoClave);
                    listaNombresDestino.Add(destinoNombre);
                    listaImporteDestino.Add(destinoCantidad);
                }

                destino.ArticuloClave = item.ArtSerClave;
                destino.ArticuloNombre = item.ArtSerNombre;
                destino.UnidadNombre = item.uniAbreviacion;
                destino.ClaveDestino = new List<Int32>();
                destino.NombreDestino = new List<String>();
                destino.ImporteGasto = new List<Decimal>();

            }
            #endregion

            #region GeneracionDeProducto Preproducto Excel con Spreadsheet

            // The database service is looked up by name in the Spring application context and cast
            // to IServiciosBaseDatos. The cast throws if the object registered under
            // "ServiciosBaseDatos" has another type.
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos ServicioBDD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // NombresDestino ends up as the same list object as listaNombresDestino, so its Count
            // always equals listaClavesDestino.Count. That is why later code uses either count for
            // the total column.
            List<String> NombresDestino = new List<String>();

            NombresDestino = listaNombresDestino;

            // This is the Excel number format for every numeric cell: thousands separators and two
            // decimals, so 1234.5 shows as 1,234.50.
            string CompColumFormat = "#,###,###,##0.00";

            // The file name carries only the current day (ddMMyyyy), so every run on the same day
            // targets the same path.
            string NombreArchivo = "Costos por Destino Alterno Al " + DateTime.Now.ToString("ddMMyyyy") + ".xls";

            // The folder is created on first use, so the SaveAs below never lacks its parent
            // directory.
            string RutaArchivo = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelCostosPorDestino";
            if (!System.IO.Directory.Exists(RutaArchivo))
            {
                System.IO.Directory.CreateDirectory(RutaArchivo);
            }

            RutaArchivo = RutaArchivo + "\\" + NombreArchivo;

            // An existing file with the same name is deleted first, so a second run on the same
            // day replaces the earlier report.
            if (File.Exists(RutaArchivo))
                File.Delete(RutaArchivo);

            // The workbook has a single sheet. Row 0 holds the headers and data rows start below
            // it.
            Bytescout.XLS.XLSDocument report = new Bytescout.XLS.XLSDocument();
            Worksheet sheet = report.WorkBook.Worksheets.Add("COSTOS POR DESTINO");
            // This width applies to every column not sized explicitly later.
            sheet.DefaultColumnWidth = 5000;

            sheet.Cell(0, 0).Value = "Código";
            sheet.Cell(0, 1).Value = "Descripción";
            sheet.Cell(0, 2).Value = "Unidad";
            // Header styling covers columns 0 through Count+3, which is the three fixed columns,
            // one column per destination and the total column. With 2 destinations, columns 0 to 5
            // are styled.
            for (int c = 0; c <= NombresDestino.Count + 3; c++)
            {
                sheet.Cell(0, c).Type = CellType.STRING;
                sheet.Cell(0, c).FontColor = Color.DarkBlue;
                sheet.Cell(0, c).Font = new Font("Arial", 12, FontStyle.Bold);
                sheet.Cell(0, c).FillPattern = PatternStyle.Solid;
                sheet.Cell(0, c).FillPatternForeColor = Color.LightGray;
                sheet.Cell(0, c).RightBorderStyle = LineStyle.Thick;
                sheet.Cell(0, c).LeftBorderStyle = LineStyle.Thick;
                sheet.Cell(0, c).TopBorderStyle = LineStyle.Thick;
                sheet.Cell(0, c).BottomBorderStyle = LineStyle.Thick;
                // Only the destination columns get a name here. With 2 destinations, c = 3 takes
                // NombresDestino[0] and c = 4 takes NombresDestino[1], while c = 5 is left for the
                // total label written just after the loop.
                if (c > 2 && c < NombresDestino.Count + 3)
                {
                    sheet.Cell(0, c).Value = NombresDestino[c - 3];
                    sheet.Cell(0, c).AlignmentHorizontal = AlignmentHorizontal.Center;
                }
            }
            // The total column always sits right after the last destination column. With no
            // destinations at all, it lands in column 3.
            sheet.Cell(0, NombresDestino.Count + 3).Value = "Total Cantidad Vendida";
            sheet.Cell(0, NombresDestino.Count + 3).AlignmentHorizontal = AlignmentHorizontal.Center;

            // With an empty list, no body rows are written and the saved file holds only the
            // header row.
            if (lista.Count > 0)
            {
                // contRows is the next sheet row to write. It starts at 1 because row 0 holds the
                // headers.
                int contRows = 1;

                int contCantidad = 1;

                // esPrimero is true only until the first header block is written, so the first row
                // always opens a block.
                bool esPrimero = true;

                // rubroAnterior holds the LineaImpresion of the last header block written and is
                // compared with each row's value to spot a new line.
                string rubroAnterior = String.Empty;

                bool esPrimercategoria = false;

                string LineasImpresion = string.Empty;
                // The rubro* sums are per-line subtotals and are reset after each SUBTOTAL row
                // inside the loop. In the subtotal rows, the switch places them in this order, one
                // per destination column.
                Decimal rubroCantidad = 0;
                Decimal rubroImporteAbono = 0;
                Decimal rubroVenta = 0;
                Decimal rubroBonificado = 0;
                Decimal rubroCodigos = 0;
                Decimal rubroBonificaciones = 0;
                Decimal rubroReduccion = 0;
                Decimal rubroCosto = 0;
                Decimal rubroUtilidadPorcentual = 0;
                Decimal rubroDesCalVenta = 0;
                Decimal rubroDescuentoPorcentual = 0;
                Decimal rubroFletePorcentual = 0;
                Decimal rubroID = 0;
                Decimal rubroDescuentos = 0;
                Decimal rubroised = 0;
                Decimal rubroIEPS = 0;
                Decimal rubroCostoArribo = 0;
                Decimal rubroImpAlimentos = 0;
                Decimal rubroIVA = 0;
                Decimal rubroSubTotal = 0;
                Decimal rubroTotalVendido = 0;

                // TotalCantidadVendidas is the per-line amount written under the total column of a
                // SUBTOTAL row. It is reset together with the rubro sums.
                Decimal TotalCantidadVendidas = 0;

                // The total* sums are never reset, so they cover every row processed, and they
                // feed the TOTAL GENERAL row.
                Decimal totalCantidad = 0;
                Decimal totalImporteAbono = 0;
                Decimal totalVenta = 0;
                Decimal totalBonificado = 0;
                Decimal totalCodigos = 0;
                Decimal totalBonificaciones = 0;
                Decimal totalReduccion = 0;
                Decimal totalCosto = 0;
                Decimal totalUtilidadPorcentual = 0;
                Decimal totalDesCalVenta = 0;
                Decimal totalDescuentoPorcentual = 0;
                Decimal totalFletePorcentual = 0;
                Decimal totalID = 0;
                Decimal totalDescuentos = 0;
                Decimal totalised = 0;
                Decimal totalIEPS = 0;

                Decimal TotalGeneral = 0;
                Decimal TotalGeneralCantidadVendidas = 0;

                // Both lines set the width of column 1, and the second assignment, 100, is the one
                // that remains.
                sheet.Columns[1].Width = 300;
                sheet.Columns[1].Width = 100;

                // The second pass walks the same rows again, this time to fill the body of the
                // sheet.
                foreach (dynamic item in lista)
                {
                    // A SUBTOTAL row is written before handling the current row only when its
                    // LineaImpresion differs from the previous one and rubroTotalVendido is not
                    // zero.
                    if (LineasImpresion != item.LineaImpresion && rubroTotalVendido != 0)
                    {
                        // Both the new and the previous LineaImpresion must be non-empty. A null
                        // or empty line on either side skips the subtotal and keeps the running
                        // sums going.
                        if (!String.IsNullOrEmpty(item.LineaImpresion) && !String.IsNullOrEmpty(LineasImpresion))
                        {
                            sheet.Cell(contRows, 1).FontColor = Color.DarkBlue;
                            sheet.Cell(contRows, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                            sheet.Cell(contRows, 0).Value = "";
                            sheet.Cell(contRows, 1).Value = "SUBTOTAL:";

                            sheet.Cell(contRows, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                            sheet.Cell(contRows, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                            sheet.Cell(contRows, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                            // contCantidad counts destination columns from 1, so the nth
                            // destination column receives the nth rubro sum in the switch below.
                            contCantidad = 1;
                            for (int c = 3; c <= NombresDestino.Count + 2; c++)
                            {
                                sheet.Cell(contRows, c).AlignmentHorizontal = AlignmentHorizontal.Right;
                                sheet.Cell(contRows, c).NumberFormat = CompColumFormat;
                                sheet.Cell(contRows, c).FontColor = Color.DarkBlue;
                                sheet.Cell(contRows, c).Font = new Font("Arial", 12, FontStyle.Bold);

                                // The switch maps position to sum. With 3 destinations, columns 3,
                                // 4 and 5 get rubroCantidad, rubroImporteAbono and rubroVenta.
                                // Positions past 20 hit default, and their cells keep their style
                                // but get no value.
                                switch (contCantidad)
                                {
                                    case 1:
                                        // Each decimal is turned into a double by formatting it
                                        // and parsing the text back. Both steps use the current
                                        // culture, so the decimal separator matches on both sides.
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroCantidad.ToString());
                                        break;
                                    case 2:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroImporteAbono.ToString());
                                        break;
                                    case 3:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroVenta.ToString());
                                        break;
                                    case 4:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroBonificado.ToString());
                                        break;
                                    case 5:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroCodigos.ToString());
                                        break;
                                    case 6:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroBonificaciones.ToString());
                                        break;
                                    case 7:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroReduccion.ToString());
                                        break;
                                    case 8:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroCosto.ToString());
                                        break;
                                    case 9:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroUtilidadPorcentual.ToString());
                                        break;
                                    case 10:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroDesCalVenta.ToString());
                                        break;
                                    case 11:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroDescuentoPorcentual.ToString());
                                        break;
                                    case 12:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroFletePorcentual.ToString());
                                        break;
                                    case 13:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroID.ToString());
                                        break;
                                    case 14:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroDescuentos.ToString());
                                        break;
                                    case 15:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroised.ToString());
                                        break;
                                    case 16:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroIEPS.ToString());
                                        break;
                                    case 17:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroCostoArribo.ToString());
                                        break;
                                    case 18:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroImpAlimentos.ToString());
                                        break;
                                    case 19:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroIVA.ToString());
                                        break;
                                    case 20:
                                        sheet.Cell(contRows, c).Value = Double.Parse(rubroSubTotal.ToString());
                                        break;
                                    default:
                                        break;
                                }
                                contCantidad++;
                            }


                            // The line's TotalCantidadVendidas goes in the total column at index
                            // Count+3, the same column as the "Total Cantidad Vendida" header.
                            sheet.Cell(contRows, listaClavesDestino.Count + 3).FontColor = Color.DarkBlue;
                            sheet.Cell(contRows, listaClavesDestino.Count + 3).Font = new Font("Arial", 12, FontStyle.Bold);
                            sheet.Cell(contRows, listaClavesDestino.Count + 3).NumberFormat = CompColumFormat;
                            sheet.Cell(contRows, listaClavesDestino.Count + 3).Value = Double.Parse(TotalCantidadVendidas.ToString());

                            // Moving past the subtotal row and clearing the sums must happen
                            // together, so the next line starts from zero on a fresh row.
                            contRows++;
                            TotalCantidadVendidas = 0;
                            rubroCantidad = 0;
                            rubroImporteAbono = 0;
                            rubroVenta = 0;
                            rubroBonificado = 0;
                            rubroCodigos = 0;
                            rubroBonificaciones = 0;
                            rubroReduccion = 0;
                            rubroCosto = 0;
                            rubroUtilidadPorcentual = 0;
                            rubroDesCalVenta = 0;
                            rubroDescuentoPorcentual = 0;
                            rubroFletePorcentual = 0;
                            rubroID = 0;
                            rubroDescuentos = 0;
                            rubroised = 0;
                            rubroIEPS = 0;
                            rubroCostoArribo = 0;
                            rubroImpAlimentos = 0;
                            rubroIVA = 0;
                            rubroSubTotal = 0;
                            rubroTotalVendido = 0;
                        }
                    }

                    // This remembers the current row's line for the change test at the top of the
                    // next iteration.
                    LineasImpresion = item.LineaImpresion;

                    // Every per-line and grand sum adds the same ImporteAbono of the current row.
                    // So, for example, rows of 10 and 5 leave each of these sums at 15.
                    rubroCantidad += item.ImporteAbono;
                    rubroImporteAbono += item.ImporteAbono;
                    rubroVenta += item.ImporteAbono;
                    rubroBonificado += item.ImporteAbono;
                    rubroCodigos += item.ImporteAbono;
                    rubroBonificaciones += item.ImporteAbono;
                    rubroReduccion += item.ImporteAbono;
                    rubroCosto += item.ImporteAbono;
                    rubroUtilidadPorcentual += item.ImporteAbono;
                    rubroDesCalVenta += item.ImporteAbono;
                    rubroDescuentoPorcentual += item.ImporteAbono;
                    rubroFletePorcentual += item.ImporteAbono;
                    rubroID += item.ImporteAbono;
                    rubroDescuentos += item.ImporteAbono;
                    rubroised += item.ImporteAbono;
                    rubroIEPS += item.ImporteAbono;
                    TotalCantidadVendidas += item.ImporteAbono;
                    totalCantidad += item.ImporteAbono;
                    totalImporteAbono += item.ImporteAbono;
                    totalVenta += item.ImporteAbono;
                    totalBonificado += item.ImporteAbono;
                    totalCodigos += item.ImporteAbono;
                    totalBonificaciones += item.ImporteAbono;
                    totalReduccion += item.ImporteAbono;
                    totalCosto += item.ImporteAbono;
                    totalUtilidadPorcentual += item.ImporteAbono;
                    totalDesCalVenta += item.ImporteAbono;
                    totalDescuentoPorcentual += item.ImporteAbono;
                    totalFletePorcentual += item.ImporteAbono;
                    totalID += item.ImporteAbono;
                    totalDescuentos += item.ImporteAbono;
                    totalised += item.ImporteAbono;
                    totalIEPS += item.ImporteAbono;
                    TotalGeneralCantidadVendidas += item.ImporteAbono;

                    // A row starts a new category when its LineaImpresion differs from that of the
                    // last header block written.
                    esPrimercategoria = rubroAnterior != item.LineaImpresion;
                    // A header block is written for the first row, while no block has yet been
                    // recorded, or when the category changes.
                    if (esPrimero || rubroAnterior == string.Empty || esPrimercategoria)
                    {
                        esPrimero = false;
                        // contRows is advanced before the "LINEA" row is written, so one row is
                        // left blank above each block. On the first block that is row 1, with
                        // LINEA on row 2.
                        contRows++;
                        sheet.Cell(contRows, 0).FontColor = Color.DarkBlue;
                        sheet.Cell(contRows, 0).Font = new Font("Arial", 12, FontStyle.Bold);
                        sheet.Cell(contRows, 0).Value = "LINEA :  ";
                        sheet.Cell(contRows, 1).FontColor = Color.DarkBlue;
                        sheet.Cell(contRows, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                        // The line key is zero-padded to three characters, so LineaClave 7 prints
                        // as "007" before the line name.
                        sheet.Cell(contRows, 1).Value = (item.LineaClave.ToString().PadLeft(3, '0') + " " + item.LineaNombre);

                        sheet.Cell(contRows, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                        sheet.Cell(contRows, 1).AlignmentHorizontal = AlignmentHorizontal.Left;

                        contRows++;

                        sheet.Cell(contRows, 0).FontColor = Color.DarkBlue;
                        sheet.Cell(contRows, 0).Font = new Font("Arial", 12, FontStyle.Bold);
                        sheet.Cell(contRows, 0).Value = "LIN/SUBLIN :  ";
                        sheet.Cell(contRows, 1).FontColor = Color.DarkBlue;
                        sheet.Cell(contRows, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                        sheet.Cell(contRows, 1).Value = (item.LineaImpresion + " " + item.LineaNombre);
                        sheet.Cell(contRows, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                        sheet.Cell(contRows, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                        contRows++;

                        // Recording the line here is what the esPrimercategoria test compares
                        // against on later rows.
                        rubroAnterior = item.LineaImpresion;

                        sheet.Cell(contRows, 2).NumberFormat = CompColumFormat;
                        // The article row takes the row's key, name and unit in columns 0 to 2,
                        // right under the two header rows.
                        sheet.Cell(contRows, 0).Value = item.ArtSerClave;
                        sheet.Cell(contRows, 1).Value = item.ArtSerNombre;
                        sheet.Cell(contRows, 2).Value = item.uniAbreviacion;

                        sheet.Cell(contRows, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                        sheet.Cell(contRows, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                        sheet.Cell(contRows, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                        // The amount column is the destination's index in listaClavesDestino plus
                        // 4. Index 0 gives column 4 and index 1 gives column 5, and a key not in
                        // the list (IndexOf -1) would give column 3.
                        contCantidad = listaClavesDestino.IndexOf(item.odaClave) + 4;
                        sheet.Cell(contRows, contCantidad).AlignmentHorizontal = AlignmentHorizontal.Right;
                        sheet.Cell(contRows, contCantidad).NumberFormat = CompColumFormat;

                        // Only this row's own ImporteAbono goes in the cell. The running sums were
                        // already updated above.
                        sheet.Cell(contRows, contCantidad).Value = Double.Parse(item.ImporteAbono.ToString());

                        // This break leaves the foreach as soon as a header block and its article
                        // row are written, and control goes on to the closing SUBTOTAL below.
                        break;
                    }
                }

                // The closing subtotal prints whatever is still in the rubro sums. With a single
                // input row, the rows run LINEA 2, LIN/SUBLIN 3, article 4 and this SUBTOTAL at 5.
                contRows++;
                sheet.Cell(contRows, 1).FontColor = Color.DarkBlue;
                sheet.Cell(contRows, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                sheet.Cell(contRows, 0).Value = "";
                sheet.Cell(contRows, 1).Value = "SUBTOTAL:";

                sheet.Cell(contRows, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                sheet.Cell(contRows, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                sheet.Cell(contRows, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                // This block repeats the in-loop subtotal layout: contCantidad restarts at 1, and
                // the destination columns are filled left to right from the rubro sums.
                contCantidad = 1;
                for (int c = 3; c <= NombresDestino.Count + 2; c++)
                {
                    sheet.Cell(contRows, c).AlignmentHorizontal = AlignmentHorizontal.Right;
                    sheet.Cell(contRows, c).NumberFormat = CompColumFormat;
                    sheet.Cell(contRows, c).FontColor = Color.DarkBlue;
                    sheet.Cell(contRows, c).Font = new Font("Arial", 12, FontStyle.Bold);

                    // Positions 1 to 20 map to the rubro sums in the order they are declared, and
                    // any position past 20 leaves its cell empty.
                    switch (contCantidad)
                    {
                        case 1:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroCantidad.ToString());
                            break;
                        case 2:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroImporteAbono.ToString());
                            break;
                        case 3:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroVenta.ToString());
                            break;
                        case 4:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroBonificado.ToString());
                            break;
                        case 5:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroCodigos.ToString());
                            break;
                        case 6:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroBonificaciones.ToString());
                            break;
                        case 7:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroReduccion.ToString());
                            break;
                        case 8:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroCosto.ToString());
                            break;
                        case 9:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroUtilidadPorcentual.ToString());
                            break;
                        case 10:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroDesCalVenta.ToString());
                            break;
                        case 11:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroDescuentoPorcentual.ToString());
                            break;
                        case 12:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroFletePorcentual.ToString());
                            break;
                        case 13:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroID.ToString());
                            break;
                        case 14:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroDescuentos.ToString());
                            break;
                        case 15:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroised.ToString());
                            break;
                        case 16:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroIEPS.ToString());
                            break;
                        case 17:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroCostoArribo.ToString());
                            break;
                        case 18:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroImpAlimentos.ToString());
                            break;
                        case 19:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroIVA.ToString());
                            break;
                        case 20:
                            sheet.Cell(contRows, c).Value = Double.Parse(rubroSubTotal.ToString());
                            break;
                        default:
                            break;
                    }
                    contCantidad++;
                }

                // The final per-line TotalCantidadVendidas goes under the total column, the same
                // column as the header and the in-loop subtotals.
                sheet.Cell(contRows, listaClavesDestino.Count + 3).FontColor = Color.DarkBlue;
                sheet.Cell(contRows, listaClavesDestino.Count + 3).Font = new Font("Arial", 12, FontStyle.Bold);
                sheet.Cell(contRows, listaClavesDestino.Count + 3).NumberFormat = CompColumFormat;
                sheet.Cell(contRows, listaClavesDestino.Count + 3).Value = Double.Parse(TotalCantidadVendidas.ToString());
                // Together these two lines advance three rows, leaving two blank rows between the
                // last SUBTOTAL and TOTAL GENERAL. Following the earlier example, SUBTOTAL on row
                // 5 puts TOTAL GENERAL on row 8.
                contRows = contRows + 2;
                contRows++;

                sheet.Cell(contRows, 1).FontColor = Color.DarkBlue;
                sheet.Cell(contRows, 1).Font = new Font("Arial", 12, FontStyle.Bold);
                sheet.Cell(contRows, 0).Value = "";
                sheet.Cell(contRows, 1).Value = "TOTAL GENERAL:";
                sheet.Cell(contRows, 2).FontColor = Color.DarkBlue;
                sheet.Cell(contRows, 2).Font = new Font("Arial", 12, FontStyle.Bold);
                sheet.Cell(contRows, 2).NumberFormat = CompColumFormat;
                // Unlike the subtotal rows, the TOTAL GENERAL row also writes a number in column
                // 2, taken from TotalGeneral.
                sheet.Cell(contRows, 2).Value = Double.Parse(TotalGeneral.ToString());

                sheet.Cell(contRows, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                sheet.Cell(contRows, 1).AlignmentHorizontal = AlignmentHorizontal.Left;
                sheet.Cell(contRows, 2).AlignmentHorizontal = AlignmentHorizontal.Right;

                // The grand totals follow the same position-to-sum scheme, with contCantidad
                // restarting at 1, for each destination column.
                contCantidad = 1;
                for (int c = 3; c <= NombresDestino.Count + 2; c++)
                {
                    sheet.Cell(contRows, c).AlignmentHorizontal = AlignmentHorizontal.Right;
                    sheet.Cell(contRows, c).NumberFormat = CompColumFormat;
                    sheet.Cell(contRows, c).FontColor = Color.DarkBlue;
                    sheet.Cell(contRows, c).Font = new Font("Arial", 12, FontStyle.Bold);

                    // Only 16 total* sums exist, so with more than 16 destinations the extra
                    // columns of this row get formatting but no value.
                    switch (contCantidad)
                    {
                        case 1:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalCantidad.ToString());
                            break;
                        case 2:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalImporteAbono.ToString());
                            break;
                        case 3:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalVenta.ToString());
                            break;
                        case 4:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalBonificado.ToString());
                            break;
                        case 5:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalCodigos.ToString());
                            break;
                        case 6:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalBonificaciones.ToString());
                            break;
                        case 7:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalReduccion.ToString());
                            break;
                        case 8:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalCosto.ToString());
                            break;
                        case 9:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalUtilidadPorcentual.ToString());
                            break;
                        case 10:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalDesCalVenta.ToString());
                            break;
                        case 11:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalDescuentoPorcentual.ToString());
                            break;
                        case 12:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalFletePorcentual.ToString());
                            break;
                        case 13:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalID.ToString());
                            break;
                        case 14:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalDescuentos.ToString());
                            break;
                        case 15:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalised.ToString());
                            break;
                        case 16:
                            sheet.Cell(contRows, c).Value = Double.Parse(totalIEPS.ToString());
                            break;
                        default:
                            break;
                    }
                    contCantidad++;
                }
                // The total column here shows TotalGeneralCantidadVendidas, the sum of
                // ImporteAbono over every row processed, since it is never reset.
                sheet.Cell(contRows, listaClavesDestino.Count + 3).FontColor = Color.DarkBlue;
                sheet.Cell(contRows, listaClavesDestino.Count + 3).Font = new Font("Arial", 12, FontStyle.Bold);
                sheet.Cell(contRows, listaClavesDestino.Count + 3).NumberFormat = CompColumFormat;
                sheet.Cell(contRows, listaClavesDestino.Count + 3).Value = Double.Parse(TotalGeneralCantidadVendidas.ToString());
                contRows = contRows + 2;
            }

            // The file is written only at this point, so an exception anywhere above leaves no new
            // report on disk (any earlier file of the same name was already deleted). Dispose
            // releases the document after it is saved.
            report.SaveAs(RutaArchivo);
            report.Dispose();

            #endregion
        }
    }
}
