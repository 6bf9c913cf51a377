/*
 * Builds an inventory-movements spreadsheet from a list of dynamic records and saves it with the
 * Bytescout XLS library into a folder under the application base directory. Records whose
 * FechaCancelado is not null are skipped. The default layout writes one 16-column detail row per
 * record. When esOtroFormato is true, a 10-column summary instead groups consecutive records by
 * CatNombre and writes one row per group with the summed ImporteAbono. Any file already saved
 * under today's name is deleted first. An empty list leaves no file behind.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Objects.Factory;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using ClosedXML.Excel;
using System.IO;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {

        /// <summary>
        /// Each element of lista is read through dynamic binding, so every property used below
        /// (Fecha, FechaCancelado, Cantidad, ImporteAbono, CatNombre and others) must exist at run
        /// time or the call throws a binder exception.
        /// </summary>
        public void ExportarMovimientosdeInventariosaEXCEL(List<Object> lista, int ordenadoDespuesPor2, bool esOtroFormato = false)
        {
            // Resolves the object registered as "ServiciosBaseDatos" from the Spring context
            // registry; the cast throws if that object does not implement IServiciosBaseDatos.
            IApplicationContext contextR = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)((IObjectFactory)contextR).GetObject("ServiciosBaseDatos");
            // Excel number format with thousands separators and two decimals, e.g. 1234567.5 is
            // shown as 1,234,567.50.
            string strFormatoCuenta = "#,###,###,##0.00";

            // The name carries only the current day (ddMMyyyy), so every export made on the same
            // day targets the same file.
            string nombre = "Movimientos de Inventarios Al " + System.DateTime.Now.ToString("ddMMyyyy") + ".xls";
            string ruta = System.AppDomain.CurrentDomain.BaseDirectory + @"ArchivosExcelMovInv";
            // The folder is created on first use so SaveAs below has a directory to write into.
            if (!System.IO.Directory.Exists(ruta))
            {
                System.IO.Directory.CreateDirectory(ruta);
            }
            ruta = ruta + @"\" + nombre;
            // Deleting the previous file means that when lista is empty, no file exists
            // afterwards, because neither branch saves in that case.
            if (System.IO.File.Exists(ruta))
            {
                System.IO.File.Delete(ruta);
            }


            // Chooses between the per-record detail layout and the grouped summary layout; both
            // write into a sheet with the same name.
            if (!esOtroFormato)
            {
                Bytescout.XLS.XLSDocument doc;
                Bytescout.XLS.Worksheet r;
                doc = new Bytescout.XLS.XLSDocument();
                r = doc.WorkBook.Worksheets.Add("MOVIMIENTOS INVENTARIOS");
                r.Cell(0, 0).Value = "Folio";
                r.Cell(0, 1).Value = "Fecha";
                r.Cell(0, 2).Value = "Cuenta";
                r.Cell(0, 3).Value = "Destino Principal";
                r.Cell(0, 4).Value = "Destino Alterno";
                r.Cell(0, 5).Value = "Concepto";
                r.Cell(0, 6).Value = "Articulo";
                r.Cell(0, 7).Value = "Unidad";
                r.Cell(0, 8).Value = "Linea";
                r.Cell(0, 9).Value = "SubLinea";
                r.Cell(0, 10).Value = "Actividad";
                r.Cell(0, 11).Value = "Cantidad";
                r.Cell(0, 12).Value = "CantidadDos";
                r.Cell(0, 13).Value = "Cto/Unitario";
                r.Cell(0, 14).Value = "Importe";

                r.Cell(0, 15).Value = "Semana";


                // The loop covers columns 0 through 15 inclusive, matching the 16 header cells
                // written above.
                for (int i = 0; i <= 15; i++)
                {

                    r.Cell(0, i).Type = Bytescout.XLS.Constants.CellType.Text;
                    r.Cell(0, i).FontColor = System.Drawing.Color.DarkBlue;
                    r.Cell(0, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    r.Cell(0, i).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
                    r.Cell(0, i).FillPatternForeColor = System.Drawing.Color.LightGray;
                    r.Cell(0, i).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;

                }

                #region detalle

                // The sheet is filled and saved only when the list has at least one element; a
                // list holding only cancelled records still produces a file with the header row
                // alone.
                if (lista.Count > 0)
                {

                    // renglon is the next data row; row 0 holds the headers, and the counter
                    // advances only for written records, so skipped cancelled records leave no
                    // gaps.
                    int renglon = 1;

                    // Columns 0 and 15 keep the library's default width.
                    r.Columns[1].Width = 100;
                    r.Columns[2].Width = 150;
                    r.Columns[3].Width = 150;
                    r.Columns[4].Width = 150;
                    r.Columns[5].Width = 150;
                    r.Columns[6].Width = 300;
                    r.Columns[7].Width = 80;
                    r.Columns[8].Width = 100;
                    r.Columns[9].Width = 100;
                    r.Columns[10].Width = 100;

                    r.Columns[11].Width = 100;
                    r.Columns[12].Width = 100;
                    r.Columns[13].Width = 100;
                    r.Columns[14].Width = 80;


                    foreach (dynamic ii in lista)
                    {
                        // Only records that have not been cancelled are written.
                        if (ii.FechaCancelado == null)
                        {
                            r.Cell(renglon, 0).Value = ii.miClave;
                            // The date is stored as dd/MM/yyyy text, not as an Excel date value,
                            // so the sheet sorts it as a string.
                            r.Cell(renglon, 1).Value = ((DateTime)ii.Fecha).ToString("dd/MM/yyyy");
                            r.Cell(renglon, 2).Value = ii.CuenNombre;
                            r.Cell(renglon, 3).Value = ii.odNombre;
                            r.Cell(renglon, 4).Value = ii.odaNombre;
                            r.Cell(renglon, 5).Value = ii.ConcNombre;
                            r.Cell(renglon, 6).Value = ii.ArtSerNombre;
                            r.Cell(renglon, 7).Value = ii.uniAbreviacion;
                            r.Cell(renglon, 8).Value = ii.paNombre;
                            r.Cell(renglon, 9).Value = ii.LineaNombre;
                            r.Cell(renglon, 10).Value = ii.actNombre;
                            r.Cell(renglon, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 9).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 10).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            r.Cell(renglon, 11).Type = Bytescout.XLS.Constants.CellType.Number;
                            r.Cell(renglon, 12).Type = Bytescout.XLS.Constants.CellType.Number;
                            r.Cell(renglon, 13).Type = Bytescout.XLS.Constants.CellType.Number;
                            r.Cell(renglon, 14).Type = Bytescout.XLS.Constants.CellType.Number;
                            r.Cell(renglon, 11).NumberFormat = strFormatoCuenta;
                            r.Cell(renglon, 12).NumberFormat = strFormatoCuenta;
                            r.Cell(renglon, 13).NumberFormat = strFormatoCuenta;
                            // Each numeric field is converted through its string form with
                            // Double.Parse, which accepts any numeric type the record holds
                            // because both steps use the current culture; a null field fails at
                            // ToString.
                            r.Cell(renglon, 11).Value = Double.Parse(ii.Cantidad.ToString());
                            r.Cell(renglon, 12).Value = Double.Parse(ii.CantidadDos.ToString());
                            r.Cell(renglon, 13).Value = Double.Parse(ii.CostoUnitario.ToString());
                            // Exactly "A" selects the credit amount; any other value, including
                            // null, writes ImporteCargo.
                            if (ii.CargoAbono == "A")
                            {
                                r.Cell(renglon, 14).Value = Double.Parse(ii.ImporteAbono.ToString());
                            }
                            else
                            {
                                r.Cell(renglon, 14).Value = Double.Parse(ii.ImporteCargo.ToString());
                            }

                            #region Semana


                            // A fixed en-US culture makes the week number independent of the
                            // server's culture: its rule starts week 1 on January 1 with weeks
                            // beginning Sunday, so a date such as December 31 can fall in week 53.
                            System.Globalization.CultureInfo norwCulture = new System.Globalization.CultureInfo("en-US");
                            System.Globalization.Calendar cal = norwCulture.Calendar;
                            System.Globalization.CalendarWeekRule rule = norwCulture.DateTimeFormat.CalendarWeekRule;
                            System.DayOfWeek firstDayOfWeek = norwCulture.DateTimeFormat.FirstDayOfWeek;


                            // The week number is written from the record's own Fecha, once per
                            // detail row.
                            r.Cell(renglon, 15).Value = cal.GetWeekOfYear((DateTime)ii.Fecha, rule, firstDayOfWeek);


                            #endregion


                            r.Cell(renglon, 11).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            r.Cell(renglon, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            r.Cell(renglon, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            r.Cell(renglon, 14).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            r.Cell(renglon, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            renglon += 1;
                        }
                    }
                    #endregion
                    // The file is written only here and the document is disposed right after;
                    // SaveAs must come first.
                    doc.SaveAs(ruta);
                    doc.Dispose();

                }

            }
            else
            {

                Bytescout.XLS.XLSDocument doc;
                Bytescout.XLS.Worksheet r;
                doc = new Bytescout.XLS.XLSDocument();
                r = doc.WorkBook.Worksheets.Add("MOVIMIENTOS INVENTARIOS");
                // Summary headers; columns 4 to 7 are always written as empty strings below.
                r.Cell(0, 0).Value = "Año";
                r.Cell(0, 1).Value = "Mes";
                r.Cell(0, 2).Value = "Semana";
                r.Cell(0, 3).Value = "Presentación";
                r.Cell(0, 4).Value = "Pdto";
                r.Cell(0, 5).Value = "P";
                r.Cell(0, 6).Value = "Cta n1";
                r.Cell(0, 7).Value = "Cta n2";
                r.Cell(0, 8).Value = "Cta n3";
                r.Cell(0, 9).Value = "Importe";


                for (int i = 0; i <= 9; i++)
                {

                    r.Cell(0, i).Type = Bytescout.XLS.Constants.CellType.Text;
                    r.Cell(0, i).FontColor = System.Drawing.Color.DarkBlue;
                    r.Cell(0, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    r.Cell(0, i).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
                    r.Cell(0, i).FillPatternForeColor = System.Drawing.Color.LightGray;
                    r.Cell(0, i).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    r.Cell(0, i).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;

                }

                // As in the detail layout, an empty list writes nothing.
                if (lista.Count > 0)
                {


                    int renglon = 1;

                    r.Columns[1].Width = 100;
                    r.Columns[2].Width = 100;
                    r.Columns[3].Width = 200;
                    r.Columns[4].Width = 100;
                    r.Columns[5].Width = 50;
                    r.Columns[6].Width = 200;
                    r.Columns[7].Width = 200;
                    r.Columns[8].Width = 200;
                    r.Columns[9].Width = 100;

                    // MiCuenta holds the CatNombre of the current group, SumaCuenta its running
                    // total, and cuentas whether a group row has been started and not yet closed
                    // with its total.
                    string MiCuenta = "";
                    double SumaCuenta = 0;
                    int cuentas = 0;
                    foreach (dynamic ii in lista)
                    {
                        if (ii.FechaCancelado == null)
                        {


                            // Groups are runs of consecutive records with the same CatNombre, so
                            // the list must already be ordered by it; a name that reappears later
                            // starts a second group.
                            if (MiCuenta != ii.CatNombre)
                            {


                                // Closes the previous group by writing its total in column 9 of
                                // its own row, then moves to a new row. Trace: A(10), A(5), B(3)
                                // gives row 1 for A with 15 and row 2 for B with 3.
                                if (cuentas > 0)
                                {
                                    r.Cell(renglon, 9).NumberFormat = strFormatoCuenta;
                                    r.Cell(renglon, 9).Value = Double.Parse(SumaCuenta.ToString());
                                    SumaCuenta = 0;
                                    cuentas = 0;
                                    renglon++;
                                }



                                // Same fixed en-US week rule as the detail layout, applied once
                                // per group.
                                System.Globalization.CultureInfo norwCulture = new System.Globalization.CultureInfo("en-US");
                                System.Globalization.Calendar cal = norwCulture.Calendar;
                                System.Globalization.CalendarWeekRule rule = norwCulture.DateTimeFormat.CalendarWeekRule;
                                System.DayOfWeek firstDayOfWeek = norwCulture.DateTimeFormat.FirstDayOfWeek;



                                // Year is padded to four digits and month to two, both as text,
                                // e.g. March becomes "03".
                                r.Cell(renglon, 0).Value = ((DateTime)ii.Fecha).Year.ToString().PadLeft(4, '0');
                                r.Cell(renglon, 1).Value = ((DateTime)ii.Fecha).Month.ToString().PadLeft(2, '0');
                                // Year, month, week and odaNombre come from the first record of
                                // the group only; later records in the same run add only their
                                // amount.
                                r.Cell(renglon, 2).Value = cal.GetWeekOfYear((DateTime)ii.Fecha, rule, firstDayOfWeek);

                                r.Cell(renglon, 3).Value = ii.odaNombre;
                                r.Cell(renglon, 4).Value = "";
                                r.Cell(renglon, 5).Value = "";
                                r.Cell(renglon, 6).Value = "";
                                r.Cell(renglon, 7).Value = "";
                                r.Cell(renglon, 8).Value = ii.CatNombre;
                                // Marks a group as open so the next change of CatNombre writes its
                                // total before starting a new row.
                                cuentas++;

                                r.Cell(renglon, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                                r.Cell(renglon, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                                r.Cell(renglon, 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                                r.Cell(renglon, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                                r.Cell(renglon, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                                r.Cell(renglon, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                                r.Cell(renglon, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                                r.Cell(renglon, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                                r.Cell(renglon, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                                r.Cell(renglon, 9).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                                MiCuenta = ii.CatNombre;
                                // The summary adds ImporteAbono for every record, whatever its
                                // CargoAbono value, unlike the detail layout.
                                SumaCuenta += Double.Parse(ii.ImporteAbono.ToString());



                            }
                            else
                            {
                                // Records continuing the current group only add to the running
                                // total; no row is written for them.
                                MiCuenta = ii.CatNombre;
                                SumaCuenta += Double.Parse(ii.ImporteAbono.ToString());
                            }

                        }

                    }
                    // The last group never meets a change of CatNombre, so its total is written
                    // here on the current row; if every record was cancelled this writes 0 in row
                    // 1.
                    r.Cell(renglon, 9).NumberFormat = strFormatoCuenta;
                    r.Cell(renglon, 9).Value = Double.Parse(SumaCuenta.ToString());

                    // As in the detail layout, the document is saved and disposed only when the
                    // list has elements.
                    doc.SaveAs(ruta);
                    doc.Dispose();

                }




            }






        }

    }

}
