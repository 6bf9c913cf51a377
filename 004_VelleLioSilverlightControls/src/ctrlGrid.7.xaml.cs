/*
 * Builds the visual layout of a list control: header grids with column definitions, bordered
 * header cells, header labels, sort images and column splitters, then body rows in grdBase with
 * alternating backgrounds. DibujarColumnas has to run before any row drawing, because the row
 * methods rely on the column definitions it puts in grdBase and on Columnas.Count for each row
 * border's ColumnSpan. It also adds a zero-height row 0 to grdBase, which is why data rows are
 * numbered from 1. The row methods share grdBase, scroll, Color1/Color2 and Basico. After drawing,
 * they resize scroll and call CrearRenglonEditor, then an optional callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ClassAutomatica;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls.Ventanas;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Detalle;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Json;
using System.Windows.Resources;

namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// <para>Elemento para desplegar datos en forma de lista, recibe diferentes datos y los despliega en columnas "ListaCampos", "ListaEncabezado" e "ItemsSource" son los principales.</para>
    /// </summary>
    /// <example>
    /// Ejemplo de como usar:
    /// Xaml: <code lang="c#">&lt;ctrlGrid:ctrlGrid Name="ctrlGrid1"&gt;&lt;/ctrlGrid:ctrlGrid&gt;</code>
    /// Cs:   <code lang="c#">ctrlGrid1.FuenteDatos = resultado.ResultObject;</code>
    /// </example>
    public partial class ctrlGrid : UserControl
    {
        #region Metodos
        /// <summary>
        /// <para>Dibujamos las columnas conforme a la lista proporcionada para mostrar</para>
        /// </summary>
        private void DibujarColumnas()
        {
            // All three grids are cleared first so that a redraw replaces the previous columns and
            // rows instead of adding to them.
            this.LimpiarGrid();
            grdEncabezados.ColumnDefinitions.Clear();
            grdEncabezados.RowDefinitions.Clear();

            grdEncabezados2.ColumnDefinitions.Clear();
            grdEncabezados2.RowDefinitions.Clear();
            grdBase.ColumnDefinitions.Clear();
            grdBase.RowDefinitions.Clear();
            bool heightRow = true;
            

            // When Columnas is null or empty nothing is drawn, and the grids stay cleared.
            if (Columnas != null && Columnas.Count > 0)
            {
                // Runs before either header section and the column loop are built.
                ObtenerConfiguracionColumnasIsolatedStorage();
                int num_col = 0;
                #region Encabezado 2

                // The second header band is made visible only when Encabezado has items; otherwise
                // its visibility is left as it was.
                if (Encabezado != null && Encabezado.Count > 0)
                {
                    scrollEncabezado2.Visibility = System.Windows.Visibility.Visible;
                    grdEncabezados2.Height = 18;
                    int posCol2 = 0;
                    foreach (ColumnaGrid col2 in Encabezado)
                    {
                        Border bdr = new Border();
                        bdr.Name = string.Format("bdr_encabezado2_{0}", posCol2);
                        bdr.BorderBrush = new SolidColorBrush(Tools.ObtenerColorPorHexa("#AFBCCA"));
                        bdr.Background = ColorEncabezado;
                        // The right border is dropped only at the position equal to the last index
                        // of Columnas; for example, with 4 columns, position 3 gets thickness 0
                        // and positions 0 to 2 get 1.
                        bdr.BorderThickness = new Thickness(0, 0, posCol2.Equals(Columnas.Count - 1) ? 0 : 1, 0);
                        bdr.SetValue(Grid.RowProperty, 0);
                        bdr.SetValue(Grid.ColumnProperty, posCol2);
                        Canvas.SetZIndex(bdr, 0);
                        grdEncabezados2.Children.Add(bdr);
                        grdEncabezados2.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(col2.Width), MinWidth = 0 });
                        UIElement tb = null;
                        // The text is kept 8 pixels narrower than the column to allow for its
                        // 5-pixel left margin, so a width of 100 gives 92. Widths below 8 are used
                        // unchanged so the result never goes negative.
                        tb = new TextBlock()
                        {
                            Width = col2.Width >= 8 ? col2.Width - 8 : col2.Width,
                            TextAlignment = col2.AlineacionEncabezado,
                            Foreground = new SolidColorBrush(Colors.Black),
                            Margin = new Thickness(5, 0, -5, 0),
                            Name = "txtEncabezado2_" + posCol2,
                            Cursor = Cursors.Hand,
                            Text = col2.Encabezado,
                            Height = AltoEncabezado,
                            FontFamily = new FontFamily("Tahoma"),
                            FontSize = 11.0,
                        };
                        
                        Canvas.SetZIndex(tb, 1);
                        tb.SetValue(Grid.RowProperty, 0);
                        tb.SetValue(Grid.ColumnProperty, posCol2);
                        grdEncabezados2.Children.Add(tb);
                       
                        posCol2++;
                    }
                    //Actualizamos el grid
                    grdEncabezados2.UpdateLayout();
                }
                #endregion


                //Recorremos las columnas para dibujarlas conforma se configuren
                foreach (ColumnaGrid col in Columnas)
                {
                    UIElement tb = null;
                    ctrlSeparadorGrid spliter = new ctrlSeparadorGrid();
                    Border bdr = new Border();
                    bdr.Name = string.Format("bdr_encabezado_{0}", num_col);
                    bdr.BorderBrush = new SolidColorBrush(Tools.ObtenerColorPorHexa("#AFBCCA"));
                    bdr.Background = ColorEncabezado;
                    bdr.BorderThickness = new Thickness(0, 0, num_col.Equals(Columnas.Count - 1) ? 0 : 1, 0);
                    bdr.SetValue(Grid.RowProperty, 0);
                    bdr.SetValue(Grid.ColumnProperty, num_col);
                    bdr.Cursor = Cursors.Hand;
                    // The press is marked handled so it does not bubble to parent elements;
                    // sorting happens on release.
                    bdr.MouseLeftButtonDown += (s, a) =>
                    {
                        a.Handled = true;
                    };
                    bdr.MouseLeftButtonUp += (s, a) =>
                    {
                        if (col.PuedeOrdenar)
                        {
                            // Sorting is ignored while the control is disabled, even for sortable
                            // columns.
                            if (!Habilitar) return;
                            OrdenarPorColumna(s);
                        }
                    };
                    Canvas.SetZIndex(bdr, 0);
                    if (OcultarEncabezados)
                    {
                        bdr.Height = 0;
                        bdr.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    grdEncabezados.Children.Add(bdr);
                    // This runs only on the first column. It adds a zero-height row 0 to grdBase
                    // and a header row of AltoEncabezado height, so body rows start at index 1.
                    if (heightRow)
                    {
                        grdBase.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0) });
                        grdEncabezados.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(AltoEncabezado) });
                        heightRow = false;
                    }
                    grdEncabezados.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(col.Width), MinWidth = 0 });
                    grdBase.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(col.Width) });
                    // Columns with no header type get a plain Tahoma TextBlock, greyed out with an
                    // arrow cursor when disabled. Any other type gets a hyperlink-style Etiqueta
                    // that raises ctrlGrid_Hipervinculo_onClick.
                    if (col.TipoEncabezado.Equals(enumTipoHeader.Ninguno))
                    {
                        tb = new TextBlock()
                        {
                            Width = col.Width >= 8 ? col.Width - 8 : col.Width,
                            TextAlignment = col.AlineacionEncabezado,
                            Foreground = new SolidColorBrush(Colors.Black),
                            Margin = new Thickness(5, 0, -5, 0),
                            Name = "txt_" + num_col,
                            Cursor = Cursors.Hand,
                            Text = col.Encabezado,
                            Height = AltoEncabezado,
                            FontFamily = new FontFamily("Tahoma"),
                            FontSize = 11.0,
                        };
                        if (!Habilitar)
                        {
                            ((TextBlock)tb).Foreground = new SolidColorBrush(Colors.Gray);
                            ((TextBlock)tb).Cursor = Cursors.Arrow;
                        }
                    }
                    else
                    {
                        // This runs after the column definitions above were added, so only the
                        // StackPanel width below sees the new width of 8.
                        if (col.Width == 0)
                        {
                            col.Width = 8;
                        }
                        tb = new Etiqueta()
                        {
                            Habilitar = Habilitar,
                            Margin = new Thickness(5, 0, -5, 0),
                            Name = "txt_" + num_col,
                            Height = AltoEncabezado,
                            TextAlignment = col.AlineacionEncabezado,
                            Text = col.Encabezado,
                            EsHipervinculo = true
                        };
                        ((Etiqueta)tb).Hipervinculo_onClick += new EventHandler(ctrlGrid_Hipervinculo_onClick);
                    }
                    // The label gets its own sort handler only for columns that allow sorting; the
                    // hover handlers are wired for every column.
                    if (col.PuedeOrdenar)
                    {
                        tb.MouseLeftButtonUp += new MouseButtonEventHandler(tbencabezado_MouseLeftButtonUp);
                    }
                    tb.MouseEnter += new MouseEventHandler(bdr_EncabezadoMouseEnter);
                    tb.MouseLeave += new MouseEventHandler(bdr_EncabezadoMouseLeave);
                    // With hidden headers, the label is collapsed, just as the border was
                    // collapsed and set to zero height above.
                    if (OcultarEncabezados)
                    {
                        tb.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    // The label and the sort image sit side by side in a horizontal StackPanel
                    // that fills the column's cell in header row 0.
                    var stkp = new StackPanel()
                    {
                        Width = col.Width
                    };
                    stkp.Orientation = Orientation.Horizontal;
                    stkp.SetValue(Grid.RowProperty, 0);
                    stkp.SetValue(Grid.ColumnProperty, num_col);
                    stkp.Children.Add(tb);
                    // Each column gets a sort image named with its column index, starting with the
                    // sort_clean picture and wired to the image press and release handlers.
                    var imagen = new Image()
                    {
                        Height = AltoEncabezado,
                        Name = String.Format("imgOrd_{0}",num_col),
                        Width = 12,
                        Margin = new Thickness(-3, 0, 0, 0),
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_clean.png", UriKind.Relative))
                    };
                    imagen.MouseLeftButtonDown += new MouseButtonEventHandler(imagenOrden_MouseLeftButtonDown);
                    imagen.MouseLeftButtonUp += new MouseButtonEventHandler(imagenOrden_MouseLeftButtonUp);
                    stkp.Children.Add(imagen);
                    // The splitter shares the column's cell, aligned to its left edge with a -3
                    // margin. It is disabled whenever the control is disabled.
                    spliter.IsEnabled = Habilitar;
                    spliter.SetValue(Grid.RowProperty, 0);
                    spliter.SetValue(Grid.ColumnProperty, num_col);
                    spliter.Height = AltoEncabezado;
                    spliter.Width = 12;
                    spliter.Margin = new Thickness(-3, 0, 0, 0);
                    spliter.Background = new SolidColorBrush(Colors.Transparent);
                    spliter.ShowsPreview = true;
                    spliter.Name = String.Format("spliter_{0}", num_col);
                    spliter.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    spliter.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                    // The press is marked handled so it does not bubble to the header border
                    // underneath.
                    spliter.MouseLeftButtonDown += (s, a) =>
                    {
                        a.Handled = true;
                    };
                    spliter.MouseLeftButtonUp += new MouseButtonEventHandler(splitter_MouseLeftButtonUp);
                    // The high Z index keeps the splitter above the border (0) and label content
                    // so it catches mouse input at the column edge.
                    Canvas.SetZIndex(spliter, 66666);
                    grdEncabezados.Children.Add(spliter);
                    grdEncabezados.Children.Add(stkp);
                    num_col++;
                }
                // Layout is refreshed before the header width is set from the control's width.
                grdEncabezados.UpdateLayout();
                this.UpdateLayout();
                grdEncabezados.Width = this.Width;
                // A centred, rounded message box containing an empty TextBlock is placed over the
                // header grid, spanning every column. It is kept in _bdrMensaje and starts
                // collapsed.
                Grid rayaTablaEncabezado = new Grid()
                {
                    Margin = new Thickness(4, 0, 4, 0),
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                };
                rayaTablaEncabezado.Children.Add(new TextBlock()
                {
                    Text = "",
                    TextAlignment = TextAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center
                });
                Border bdrGrid = new Border()
                {
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                    Background = new SolidColorBrush(Colors.White),
                    BorderBrush = new SolidColorBrush(Colors.Black),
                    BorderThickness = new Thickness(2),
                    CornerRadius = new CornerRadius(3)
                };
                bdrGrid.Child = rayaTablaEncabezado;
                grdEncabezados.Children.Add(bdrGrid);
                bdrGrid.SetValue(Grid.ColumnSpanProperty, Columnas.Count);
                _bdrMensaje = bdrGrid;
                _bdrMensaje.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// <para>Dibujamos un renglón conforma al objeto dado</para>
        /// </summary>
        /// <param name="objDibujar">El objeto a dibujar en un renglón</param>
        /// <param name="posicion">La posición del renglón</param>
        private void DibujarUltimoRenglón(object objDibujar, int posicion)
        {
            // esColorUno starts true on every call, so this row's background is Color1.
            bool esColorUno = true;
            // In Basico mode no background border is added; only the cells are drawn.
            if (!Basico)
            {
                Border bdrInternoRow = new Border()
                {
                    Name = string.Format("renglon_{0}", posicion),
                    BorderBrush = new SolidColorBrush(Colors.LightGray),
                    Background = new SolidColorBrush(esColorUno ? Color1 : Color2),
                    BorderThickness = new Thickness(0, 0, 1, 1)
                };
                bdrInternoRow.SetValue(Grid.RowProperty, posicion);
                bdrInternoRow.SetValue(Grid.ColumnSpanProperty, Columnas.Count);
                esColorUno = !esColorUno;
                grdBase.Children.Add(bdrInternoRow);
            }
            // Cells are drawn before the row definition for this position is appended to grdBase.
            DibujarCeldas(posicion, objDibujar);
            grdBase.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(18) });
            grdBase.UpdateLayout();
            // The scroll area is sized to the control height minus 29, for example 229 gives 200.
            // It is skipped below 29 so the height never goes negative.
            if (this.ActualHeight >= 29)
                scroll.Height = this.ActualHeight - 29;
        }

        /// <summary>
        /// Draws one data row at index cont and returns the colour flag for the next row. A true
        /// flag gives Color1 and returns false, and false gives Color2 and returns true, so rows
        /// alternate.
        /// </summary>
        private bool DibujarRenglon(int cont, bool esColorUno, object obj)
        {
            Border bdr = new Border();
            bdr.Name = string.Format("renglon_{0}", cont);
            bdr.BorderBrush = new SolidColorBrush(Colors.LightGray);
            bdr.Background = new SolidColorBrush(Colors.Transparent);
            bdr.BorderThickness = new Thickness(0, 0, 1, 1);
            bdr.SetValue(Grid.RowProperty, cont);
            bdr.SetValue(Grid.ColumnSpanProperty, Columnas.Count);
            if (esColorUno)
            {
                bdr.Background = new SolidColorBrush(Color1);
                esColorUno = false;
            }
            else
            {
                bdr.Background = new SolidColorBrush(Color2);
                esColorUno = true;
            }
            // calculamos el individual para ver si cabe un renglón más
            int ap = Convert.ToInt32(this.ActualHeight) / 18;
            int noMostrar = ap - 1;
            // Outside Basico mode every row is drawn regardless of height.
            if (Basico)
            {
                if (cont < noMostrar)
                    grdBase.Children.Add(bdr);
            }
            else
            {
                grdBase.Children.Add(bdr);
            }
            if (Basico)
            {
                if (cont < noMostrar)
                    DibujarCeldas(cont, obj);
            }
            else
            {
                DibujarCeldas(cont, obj);
            }
            // A row definition is added only when addRow is set, and this also applies to Basico
            // rows that were skipped above.
            if (addRow)
            {
                grdBase.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(18) });
            }
            return esColorUno;
        }

        /// <summary>
        /// Redraws every item of the data source as a row, then resizes the scroll area, builds the
        /// editor row and invokes the callback.
        /// </summary>
        private void DibujarRenglones(EventHandler callback = null, bool esUltimoRenglon = false)
        {
            // With no data source no rows are drawn, but the layout refresh, CrearRenglonEditor
            // and the callback still run.
            if (GetValue(_fuenteDatos) != null)
            {
                // The source is read as a non-generic IEnumerable so any collection can be bound;
                // a value that is not enumerable throws InvalidCastException here.
                IEnumerable<object> lstDatos = ((IEnumerable)GetValue(_fuenteDatos)).Cast<object>();
                // Numbering starts at 1 because row 0 of grdBase is the zero-height row added
                // while drawing columns.
                int cont = 1;
                bool esColorUno = true;
                foreach (object obj in lstDatos)
                {
                    // The returned flag is fed into the next call, so the first item gets Color1,
                    // the second Color2, and so on.
                    esColorUno = DibujarRenglon(cont, esColorUno, obj);
                    cont++;
                }
            }
            grdBase.UpdateLayout();
            if (this.ActualHeight >= 29)
                scroll.Height = this.ActualHeight - 29;
            this.UpdateLayout();
            CrearRenglonEditor();

            // The callback receives a null sender and runs only after layout and the editor row
            // are done.
            if (callback != null) { callback.Invoke(null, new EventArgs()); }
        }

        /// <summary>
        /// Appends a single row at the index the caller passes, without redrawing the existing
        /// rows, then follows the same finishing steps as DibujarRenglones.
        /// </summary>
        private void DibujarUltimoRenglon(int renglon, object registro, EventHandler callback = null)
        {
            if (GetValue(_fuenteDatos) != null)
            {
                // The flag starts true on every call, so the appended row's background is Color1.
                bool esColorUno = true;

                Border bdr = new Border();
                bdr.Name = string.Format("renglon_{0}", renglon);
                bdr.BorderBrush = new SolidColorBrush(Colors.LightGray);
                bdr.Background = new SolidColorBrush(Colors.Transparent);
                bdr.BorderThickness = new Thickness(0, 0, 1, 1);
                bdr.SetValue(Grid.RowProperty, renglon);
                bdr.SetValue(Grid.ColumnSpanProperty, Columnas.Count);
                if (esColorUno)
                {
                    bdr.Background = new SolidColorBrush(Color1);
                    esColorUno = false;
                }
                else
                {
                    bdr.Background = new SolidColorBrush(Color2);
                    esColorUno = true;
                }
                grdBase.Children.Add(bdr);
                DibujarCeldas(renglon, registro);
                // Unlike DibujarRenglon, this always adds the row definition, whatever addRow
                // holds.
                grdBase.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(18) });
            }

            // These steps run even when there is no data source: layout refresh, scroll height,
            // editor row and callback.
            grdBase.UpdateLayout();
            if (this.ActualHeight >= 29)
                scroll.Height = this.ActualHeight - 29;
            this.UpdateLayout();
            CrearRenglonEditor();

            if (callback != null) { callback.Invoke(null, new EventArgs()); }
        }
        #endregion
    }
}
