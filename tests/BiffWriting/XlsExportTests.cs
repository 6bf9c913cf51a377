/*
 * Checks that workbooks built with Bytescout.XLS, in the same way the reports build them, read
 * back with ExcelDataReader as the same sheet names, cell values and column layout. Each test
 * instance writes to its own temporary .xls path, and Dispose deletes that file. ReadBack opens
 * the file, walks every sheet with NextResult, and collects each row's values and, on request,
 * each sheet's column widths. The tests cover formatted headers, typed number cells, a wider first
 * column, a second sheet holding a formula, and text that starts with "=" but must stay text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Bytescout.XLS;
using Bytescout.XLS.Constants;
using ExcelDataReader;
using Xunit;

namespace SuperADMINISTRADOR.Tests.BiffWriting
{
    public class XlsExportTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, and the GUID in the name keeps each test's file
        /// apart, so Dispose removes only its own file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "sa-xls-" + Guid.NewGuid().ToString("N") + ".xls");

        public void Dispose()
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>Each sheet read back as its name and rows of cell values.</summary>
        private List<KeyValuePair<string, List<object[]>>> ReadBack(List<double[]> columnWidths = null)
        {
            var sheets = new List<KeyValuePair<string, List<object[]>>>();
            using (var stream = File.OpenRead(path))
            using (var reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                // The do/while reads the first sheet before calling NextResult, so a one-sheet
                // workbook still yields one entry.
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.GetValue(i);
                        rows.Add(row);
                    }
                    // Widths are gathered once per sheet, one per field, in sheet order, so
                    // widths[0] holds the first sheet's columns.
                    if (columnWidths != null)
                    {
                        var widths = new double[reader.FieldCount];
                        for (int i = 0; i < widths.Length; i++)
                            widths[i] = reader.GetColumnWidth(i);
                        columnWidths.Add(widths);
                    }
                    sheets.Add(new KeyValuePair<string, List<object[]>>(reader.Name, rows));
                } while (reader.NextResult());
            }
            return sheets;
        }

        [Fact]
        public void AnExportWrittenLikeTheReportsReadsBackWithItsTextsNumbersAndColumnWidth()
        {
            // The calls 027's Excel exports make: header row with font, colour, border and fill,
            // number cells typed and formatted, a wider first column.
            var doc = new XLSDocument();
            Worksheet sheet = doc.WorkBook.Worksheets.Add("COSTO DE VENTAS");
            sheet.DefaultColumnWidth = 5000;
            sheet.Columns[0].Width = 250;
            string[] headers = { "ARTICULO", "CANTIDAD", "IMPORTE" };
            for (int i = 0; i < headers.Length; i++)
            {
                sheet.Cell(0, i).Value = headers[i];
                sheet.Cell(0, i).Type = CellType.String;
                sheet.Cell(0, i).Font = new Font("Arial", 12f, FontStyle.Bold);
                sheet.Cell(0, i).FontColor = Color.DarkBlue;
                sheet.Cell(0, i).AlignmentHorizontal = AlignmentHorizontal.Centered;
                sheet.Cell(0, i).BottomBorderStyle = LineStyle.Thick;
                sheet.Cell(0, i).FillPattern = PatternStyle.SolidPattern;
                sheet.Cell(0, i).FillPatternForeColor = Color.LightGray;
            }
            object[][] lines = { new object[] { "TORNILLO 1/4", 12.0, 1530.75 }, new object[] { "TUERCA", 3.0, 0.5 } };
            for (int r = 0; r < lines.Length; r++)
            {
                sheet.Cell(r + 1, 0).AlignmentHorizontal = AlignmentHorizontal.Left;
                sheet.Cell(r + 1, 0).Value = lines[r][0];
                for (int c = 1; c < 3; c++)
                {
                    sheet.Cell(r + 1, c).Type = CellType.Number;
                    sheet.Cell(r + 1, c).NumberFormat = "#,##0.00";
                    sheet.Cell(r + 1, c).AlignmentHorizontal = AlignmentHorizontal.AH_RIGHT;
                    // Parsing the boxed value's text stores every number as a double, which is
                    // what the read-back rows are compared against: 12.0 rather than 12.
                    sheet.Cell(r + 1, c).Value = double.Parse(lines[r][c].ToString());
                }
            }
            doc.SaveAs(path);
            // SaveAs writes the file and Dispose releases the document before ReadBack opens the
            // same path.
            doc.Dispose();

            var widths = new List<double[]>();
            var sheets = ReadBack(widths);
            Assert.Equal("COSTO DE VENTAS", sheets[0].Key);
            var rows = sheets[0].Value;
            Assert.Equal(new object[] { "ARTICULO", "CANTIDAD", "IMPORTE" }, rows[0]);
            Assert.Equal(new object[] { "TORNILLO 1/4", 12.0, 1530.75 }, rows[1]);
            Assert.Equal(new object[] { "TUERCA", 3.0, 0.5 }, rows[2]);
            // 250 pixels is far wider than the sheet default of 5000/256 characters.
            Assert.True(widths[0][0] > widths[0][1], "first column " + widths[0][0] + " vs " + widths[0][1]);
        }

        [Fact]
        public void ASecondWorksheetAndAFormulaLandOnTheirSheetAndCell()
        {
            var doc = new XLSDocument();
            Worksheet first = doc.WorkBook.Worksheets.Add("EXISTENCIAS POR SUCURSAL");
            first.Cell(0, 0).Value = "primera";
            Worksheet second = doc.WorkBook.Worksheets.Add("MOVIMIENTOS INVENTARIOS");
            second.Cell(1, 1).Value = 10.0;
            second.Cell(2, 1).Value = 32.0;
            // Assigning text that parses as a formula makes a formula cell, and Formula returns
            // the same text. B2:B3 covers the values at rows 1 and 2, and the result lands at B4,
            // that is, row 3, column 1.
            second.Cell(3, 1).Value = "=SUM(B2:B3)";
            Assert.Equal("=SUM(B2:B3)", second.Cell(3, 1).Formula);
            doc.SaveAs(path);

            var sheets = ReadBack();
            Assert.Equal("EXISTENCIAS POR SUCURSAL", sheets[0].Key);
            Assert.Equal("MOVIMIENTOS INVENTARIOS", sheets[1].Key);
            // The first sheet holds the single row written to A1.
            Assert.Single(sheets[0].Value);
            var rows = sheets[1].Value;
            // Row 0 of the second sheet is empty but still counts, so cells at rows 1 to 3 give
            // four rows. In row 3 only column 1 holds a value.
            Assert.Equal(4, rows.Count);
            Assert.Equal(10.0, rows[1][1]);
            Assert.Equal(32.0, rows[2][1]);
            // The formula record stands at B4 of the second sheet (its cached result is numeric).
            Assert.IsType<double>(rows[3][1]);
            Assert.Null(rows[3][0]);
        }

        [Fact]
        public void TextThatStartsWithEqualsButIsNoFormulaIsKeptAsText()
        {
            var doc = new XLSDocument();
            Worksheet sheet = doc.WorkBook.Worksheets.Add("NOTAS");
            // The unclosed parenthesis keeps this from parsing as a formula, so the cell type must
            // be LABEL and the file must keep the exact text.
            sheet.Cell(0, 0).Value = "=(sin cerrar";
            doc.SaveAs(path);

            Assert.Equal(CellType.LABEL, sheet.Cell(0, 0).Type);
            Assert.Equal("=(sin cerrar", ReadBack()[0].Value[0][0]);
        }
    }
}
