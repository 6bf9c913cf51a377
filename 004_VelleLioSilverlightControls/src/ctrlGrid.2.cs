/*
 * Exports the grid's bound rows to an .xls workbook through a save dialog, and also registers the
 * FuenteDatos dependency property and a handler that hides the menu. Exportar walks Columnas once
 * to write a header row, then again for each item in FuenteDatos to build that item's row. Each
 * cell value is turned into Si/No, a number or plain text. The workbook is written only if the
 * user confirms the dialog, and any exception along the way ends up in an alert.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using Lite.ExcelLibrary.SpreadSheet;
using Microsoft.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : System.Windows.Controls.UserControl
    {
        public void Exportar(string nombreArchivo = "")
        {
            try
            {
                // Every character outside the allowed set becomes a space, so "ventas/2" turns
                // into "ventas 2". A null argument makes Regex.Replace throw, which the catch
                // below reports.
                nombreArchivo = Regex.Replace(nombreArchivo, "[^a-zA-Z0-9!@$%^&*()_+=[\\]{}';,.-]", " ");
                ctrlGrid _this = this;
                Workbook lWorkbook = new Workbook();
                Worksheet ws = new Worksheet("SA EXCEL");
                var columnIndex = 0;

                foreach (ColumnaGrid column in _this.Columnas)
                {
                    // The "Id" column is skipped here and in the data loop below, so header
                    // positions and data positions stay aligned.
                    if (column.Encabezado != "Id")
                    {
                        ws.Cells[0, columnIndex] = new Cell(column.Encabezado);

                        ws.Cells[0, columnIndex].Style = new CellStyle
                        {

                            BackColor = System.Windows.Media.Colors.LightGray
                        };
                        columnIndex++;
                    }
                }

                int rowIndex = 1;

                foreach (object dataItem in _this.FuenteDatos)
                {
                    // This is a separate cell counter and not the column position, so skipped "Id"
                    // columns leave no gap in the row.
                    int num = 0;
                    foreach (ColumnaGrid column in _this.Columnas)
                    {
                        if (column.Encabezado.ToString() != "Id")
                        {
                            object valor = "";
                            // Render takes precedence over PropiedadMapeo. If neither is set, the
                            // cell stays an empty string.
                            if (!String.IsNullOrEmpty(column.Render))
                            {
                                valor = Tools.ObtenerValorPropiedad(column.Render, dataItem, false);
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(column.PropiedadMapeo))
                                {
                                    valor = Tools.ObtenerValorPropiedad(column.PropiedadMapeo, dataItem, false);
                                }
                            }

                            // Image columns are always exported blank, whatever their bound value.
                            if (column.TipoColumna == enumTipoColumna.Imagen)
                            {
                                valor = "";
                            }

                            double resultNumero;
                            bool esNumerico = false;
                            if (valor != null)
                            {
                                // The match is on text, ignoring case, so a real bool and a string
                                // "TRUE" both become "Si".
                                if (valor.ToString().ToLower() == "false")
                                {
                                    valor = "No";
                                }
                                else
                                {
                                    if (valor.ToString().ToLower() == "true")
                                    {
                                        valor = "Si";
                                    }
                                }

                                // Any value whose text starts with "0" is kept as text, so "007"
                                // keeps its leading zeros and "0.5" and "0" are not stored as
                                // numbers.
                                if (!valor.ToString().StartsWith("0") && !valor.ToString().StartsWith("0."))
                                {
                                    // Only the success flag is used; the parsed number is thrown
                                    // away and the value is parsed again below. For example,
                                    // "12.5" becomes the double 12.5.
                                    esNumerico = double.TryParse(valor.ToString(), out resultNumero);
                                    resultNumero = 0.0;
                                }
                                else
                                {
                                    esNumerico = false;
                                    resultNumero = 0.0;
                                }
                            }
                            else
                            {
                                valor = "";
                            }

                            if (esNumerico)
                            {
                                valor = double.Parse(valor.ToString());
                            }

                            if (valor == null || valor == DBNull.Value)
                            {
                                ws.Cells[rowIndex, num] = new Cell("");
                            }
                            else if (!esNumerico)
                            {
                                // Non-numeric values, including "Si"/"No", go into the sheet as
                                // strings.
                                ws.Cells[rowIndex, num] = new Cell(valor.ToString());
                            }
                            else
                            {
                                ws.Cells[rowIndex, num] = new Cell(valor);
                            }

                            num++;
                        }
                    }
                    ++rowIndex;
                }

                lWorkbook.Worksheets.Add(ws);

                Stream myStream = new MemoryStream();
                SaveFileDialog sfd = new SaveFileDialog()
                {
                    DefaultExt = "XLS",
                    Filter = "Excel XLS|*.XLS|All files (*.*)|*.*",
                    FilterIndex = 1,
                    DefaultFileName = (String.IsNullOrEmpty(nombreArchivo) ? "Exportar" : nombreArchivo) + ".xls"
                };


                // Silverlight only lets this dialog open from user-initiated code. Otherwise it
                // throws, and the exception reaches the alert in the catch.
                bool? dialogResult = sfd.ShowDialog();
                // When the user cancels, the result is false and nothing is saved.
                if (dialogResult.Value)
                {
                    lWorkbook.Save(((SaveFileDialog)sfd).OpenFile());
                }
            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar("No se exportó la información = " + ex.Message);
            }
        }

        /// <summary>
        /// FuenteDatos starts as null, and every change is routed to
        /// FuenteDatos_PropertyChangedCallback.
        /// </summary>
        public static readonly DependencyProperty _fuenteDatos = DependencyProperty.Register("FuenteDatos",
            typeof(IEnumerable), typeof(ctrlGrid), new PropertyMetadata((object)null, FuenteDatos_PropertyChangedCallback));

        /// <summary>
        /// Hides _menu if one exists, for whatever routed event it is wired to.
        /// </summary>
        private void gk(object s, RoutedEventArgs a)
        {
            if (_menu != null)
            {
                _menu.Mostrar(false);
            }
        }
    }
}
