/*
 * Builds the grid's visuals in two Silverlight Grid panels: grdEncabezados holds one header row,
 * and grdBase holds one 18-pixel row per record of the bound data source. DibujarColumnas must run
 * first. It clears both panels, gives matching widths to header and body columns, and reserves
 * body row 0 as a zero-height placeholder, so records are laid out from row 1. DibujarRenglones
 * walks the whole data source and DibujarUltimoRenglon draws a single record. Both go through
 * DibujarCeldas, which picks a cell control for each column type and names it by row and column,
 * for example chk_3_2. AsignarValorCeldasRenglon later finds those controls by name to refresh
 * their values, and the kct handler, when set, gets each new or updated cell as an object[5] of
 * row, column, value, control and record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public partial class ctrlGrid : UserControl
    {
        #region Metodos
        
        /// <summary>
        /// Rebuilds the header from scratch. Each column gets a sortable bordered header, a text or
        /// hyperlink label with a sort image beside it, and a resize splitter. Matching column
        /// definitions are added to the body grid, and a hidden message box is created that spans
        /// every column.
        /// </summary>
        private void DibujarColumnas()
        {
            // Clearing definitions as well as children means the new column count fully replaces
            // the old one instead of adding to it.
            LimpiarGrid();
            grdEncabezados.ColumnDefinitions.Clear();
            grdEncabezados.RowDefinitions.Clear();
            grdBase.ColumnDefinitions.Clear();
            grdBase.RowDefinitions.Clear();
            bool esColorUno = true;

            // With null or empty Columnas both panels are left empty, and _bdrMensaje is not
            // reassigned.
            if(Columnas != null && Columnas.Count > 0)
            {
                // Runs before any column is built, so the loop below reads Columnas only after
                // this call.
                ObtenerConfiguracionColumnasIsolatedStorage();

                // cont is the zero-based column index. It sets Grid.Column and builds element
                // names such as bdr_encabezado_0 and imgOrd_0.
                int cont = 0;

                foreach (var col in Columnas)
                {
                    UIElement contenedorEncabezado = null;
                    ctrlSeparadorGrid spliter = new ctrlSeparadorGrid();
                    Border bdr = new Border();
                    bdr.Name = string.Format("bdr_encabezado_{0}", cont);
                    bdr.BorderBrush = new SolidColorBrush(Tools.ObtenerColorPorHexa("#AFBCCA"));
                    bdr.Background = ColorEncabezado;
                    // Only the last column drops its right border, so with three columns the right
                    // thicknesses are 1, 1 and 0.
                    bdr.BorderThickness = new Thickness(0, 0, cont.Equals(Columnas.Count - 1) == true ? 0 : 1, 0);
                    bdr.SetValue(Grid.RowProperty, 0);
                    bdr.SetValue(Grid.ColumnProperty, cont);
                    bdr.Cursor = Cursors.Hand;
                    // Marking the press as handled keeps it from bubbling past the header. The
                    // release below does the sorting.
                    bdr.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                    // Sorting happens only when the column allows it and the grid is enabled. The
                    // border itself is passed to OrdenarPorColumna as the sender.
                    bdr.MouseLeftButtonUp += (s, a) =>
                    {
                        if (col.PuedeOrdenar == true)
                        {
                            if (Habilitar == false)
                                return;
                            OrdenarPorColumna(s);
                        }
                    };
                    // The border sits at Z-index 0 so the splitter, set far higher below, always
                    // stays on top of it.
                    Canvas.SetZIndex(bdr, 0);
                    // Hidden headers are collapsed as well as set to height 0, but the row still
                    // gets its AltoEncabezado height below.
                    if (OcultarEncabezados == true)
                    {
                        bdr.Height = 0;
                        bdr.Visibility = Visibility.Collapsed;
                    }
                    grdEncabezados.Children.Add(bdr);
                    // True only on the first column, so each panel gets exactly one row. Body row
                    // 0 is given height 0 as a placeholder, which is why records start at row 1.
                    if (esColorUno == true)
                    {
                        grdBase.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0) });
                        grdEncabezados.RowDefinitions.Add(new RowDefinition { Height = new GridLength(AltoEncabezado) });
                        esColorUno = false;
                    }

                    // Header and body columns get the same width, which keeps each header lined up
                    // over its cells.
                    grdEncabezados.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(col.Width), MinWidth = 0 });
                    grdBase.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(col.Width) });
                    if (col.TipoEncabezado.Equals(enumTipoHeader.textBlock))
                    {
                        // Width minus 8 leaves room for the 8-pixel sort image in the same panel.
                        // A 100-wide column gives a 92-wide label, and a 5-wide column keeps 5.
                        contenedorEncabezado = new TextBlock { Width = col.Width >= 8 ? col.Width - 8 : col.Width, TextAlignment = col.AlineacionEncabezado, Foreground = new SolidColorBrush(Colors.Black), Margin = new Thickness(5, 0, -5, 0), Name = "txt_" + cont, Cursor = Cursors.Hand, Text = col.Encabezado, Height = AltoEncabezado, FontFamily = new FontFamily("Tahoma"), FontSize = 11, };

                        // On a disabled grid the header text turns gray and the hand cursor
                        // becomes an arrow to show it cannot be clicked.
                        if (Habilitar == false)
                        {
                            ((TextBlock)contenedorEncabezado).Foreground = new SolidColorBrush(Colors.Gray);
                            ((TextBlock)contenedorEncabezado).Cursor = Cursors.Arrow;
                       }
                    }
                    else
                    {
                        // A zero width is raised to 8 so the label's col.Width - 8 comes out as 0
                        // rather than negative.
                        if (col.Width == 0)
                            col.Width = 8;
                        // Hyperlink headers take the grid's Habilitar flag, and their click is
                        // routed to ctrlGrid_Hipervinculo_onClick.
                        contenedorEncabezado = new Etiqueta { Habilitar = Habilitar, Margin = new Thickness(5, 0, -5, 0), Name = "txt_" + cont, Height = AltoEncabezado, TextAlignment = col.AlineacionEncabezado, Text = col.Encabezado, EsHipervinculo = true, Width = col.Width - 8 };
                        ((Etiqueta)contenedorEncabezado).Hipervinculo_onClick += new EventHandler(ctrlGrid_Hipervinculo_onClick);
                    }
                    // Sortable columns get a release handler on the label as well as the border,
                    // so a click on either one reacts.
                    if (col.PuedeOrdenar)
                        contenedorEncabezado.MouseLeftButtonUp += new MouseButtonEventHandler(tbencabezado_MouseLeftButtonUp);
                    contenedorEncabezado.MouseEnter += new MouseEventHandler(bdr_EncabezadoMouseEnter);
                    contenedorEncabezado.MouseLeave += new MouseEventHandler(bdr_EncabezadoMouseLeave);
                    if (OcultarEncabezados == true)
                        contenedorEncabezado.Visibility = Visibility.Collapsed;
                    // The horizontal panel keeps the label and the sort image side by side in the
                    // column's full width.
                    StackPanel sp = new StackPanel();
                    sp.Width = col.Width;
                    sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
                    sp.SetValue(Grid.RowProperty, 0);
                    sp.SetValue(Grid.ColumnProperty, cont);
                    sp.Children.Add(contenedorEncabezado);

                    // Every column starts with the sort_clean image. It is named imgOrd_{cont} so
                    // it can be found again by column index.
                    Image _imgOrden = new Image() { Height = AltoEncabezado, Name = string.Format("imgOrd_{0}", cont), Width = 8, Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_clean.png", UriKind.Relative)) };
                    _imgOrden.MouseLeftButtonDown += new MouseButtonEventHandler(imagenOrden_MouseLeftButtonDown);
                    _imgOrden.MouseLeftButtonUp += new MouseButtonEventHandler(imagenOrden_MouseLeftButtonUp);
                    sp.Children.Add(_imgOrden);
                    // The splitter follows the grid's enabled state, so columns cannot be resized
                    // while the grid is disabled.
                    spliter.IsEnabled = Habilitar;
                    spliter.SetValue(Grid.RowProperty, 0);
                    spliter.SetValue(Grid.ColumnProperty, cont);
                    spliter.Height = AltoEncabezado;
                    spliter.Width = 10;
                    spliter.Background = new SolidColorBrush(Colors.Transparent);
                    // It is 10 pixels wide and right-aligned, so it sits on each column's right
                    // edge. Its presses are marked handled so they do not reach the header border.
                    spliter.ShowsPreview = true;
                    spliter.Name = string.Format("spliter_{0}", cont);
                    spliter.HorizontalAlignment = HorizontalAlignment.Right;
                    spliter.VerticalAlignment = VerticalAlignment.Stretch;
                    spliter.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    spliter.MouseLeftButtonUp += splitter_MouseLeftButtonUp;
                    // The very high Z-index keeps the splitter above the border and label, even
                    // though the label panel is added after it.
                    Canvas.SetZIndex(spliter, 66666);
                    grdEncabezados.Children.Add(spliter);
                    grdEncabezados.Children.Add(sp);
                    cont++;
                }
                // Layout is forced before the width is copied, so the header panel takes the
                // control's current Width.
                grdEncabezados.UpdateLayout();
                this.UpdateLayout();
                grdEncabezados.Width = this.Width;
                // The message box starts with empty text inside a white, black-edged border.
                Grid grdMensaje = new Grid() { Margin=new Thickness(4,0,4,0), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
                grdMensaje.Children.Add(new TextBlock() { Text = "", TextAlignment = System.Windows.TextAlignment.Center, VerticalAlignment=System.Windows.VerticalAlignment.Center, HorizontalAlignment=System.Windows.HorizontalAlignment.Center});
                Border bdr2 = new Border() { VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment=HorizontalAlignment.Center, Background = new SolidColorBrush(Colors.White), BorderBrush = new SolidColorBrush(Colors.Black), BorderThickness = new Thickness(2d), CornerRadius=new CornerRadius(3)};
                bdr2.Child = grdMensaje;
                grdEncabezados.Children.Add(bdr2);
                // Spanning every column centres the box across the whole header. It is kept in
                // _bdrMensaje and collapsed until it is needed.
                bdr2.SetValue(Grid.ColumnSpanProperty, Columnas.Count);
                _bdrMensaje = bdr2;
                _bdrMensaje.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Draws every record of the data source, from row 1 down, with alternating colours. It
        /// then resizes the scroll area, creates the editor row and calls the callback. The
        /// callback gets a null sender.
        /// </summary>
        private void DibujarRenglones(EventHandler callback = null, bool esUltimoRenglon = false)
        {
            if (GetValue(_fuenteDatos) != null)
            {
                // The source is read as a plain IEnumerable, so any collection works. Each item is
                // handed on as an object.
                var objetos = ((IEnumerable)GetValue(_fuenteDatos)).Cast<object>();
                // Numbering starts at 1 because body row 0 is the zero-height placeholder added by
                // DibujarColumnas.
                int cont = 1;
                bool esColorUno = true;
                foreach (var obj in objetos)
                {
                    esColorUno = DibujarRenglon(cont, esColorUno, obj);
                    cont++;
                }
            }
            grdBase.UpdateLayout();

            // The scroll area takes the control's height minus 29 pixels. Below 29 pixels its
            // height is left unchanged.
            if (this.ActualHeight >= 29)
                scroll.Height = this.ActualHeight - 29;
            UpdateLayout();
            // The editor row is created only after every record row exists.
            CrearRenglonEditor();
            if (callback != null)
                callback(null, new EventArgs());
        }

        /// <summary>
        /// Adds one record row: a background border across all columns, its cells, and an 18-pixel
        /// row definition. It returns the colour flag flipped for the next row, so Color1 and
        /// Color2 alternate.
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
            grdBase.Children.Add(bdr);


            DibujarCeldas(cont, obj);

            // Row definitions are appended in order, so rows must be drawn in sequence. With
            // definitions 0 to 2 present, drawing row 3 adds definition 3.
            grdBase.RowDefinitions.Add(new RowDefinition { Height = new GridLength(18) });
            return esColorUno;
        }

        /// <summary>
        /// Draws a single record at the given row, then does the same scroll resize, editor row and
        /// callback steps as DibujarRenglones. Nothing is drawn when there is no data source.
        /// </summary>
        private void DibujarUltimoRenglon(int renglon, object registro, EventHandler callback = null)
        {
            if (GetValue(_fuenteDatos) != null)
            {
                // The flag is local and starts true, so this row always gets Color1, whatever
                // colour the row above it has.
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
                grdBase.RowDefinitions.Add(new RowDefinition { Height = new GridLength(18) });
            }
            grdBase.UpdateLayout();

            if (this.ActualHeight >= 29)
                scroll.Height = this.ActualHeight - 29;
            UpdateLayout();
            CrearRenglonEditor();
            if (callback != null)
                callback(null, new EventArgs());
        }

        /// <summary>
        /// Dibujar contenido de las celdas
        /// </summary>
        private void DibujarCeldas(int renglon, object registro)
        {
            // colPosicion is the column index used for each cell's placement and name.
            int colPosicion = 0;
            foreach (var col in Columnas)
            {
                // Render, when set, replaces PropiedadMapeo as the key. ExpandoObject records are
                // read as a string-keyed dictionary, and others through
                // Tools.ObtenerValorPropiedad. Any exception, such as a missing dictionary key, is
                // swallowed, so valPropiedad stays null.
                var valPropiedad = (object)null;
                // se asigna el valor de la propiedad del objeto en la variable valPropiedad
                try
                {
                    valPropiedad = registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject") ? ((System.Collections.Generic.IDictionary<string, object>)registro)[!string.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo] : Tools.ObtenerValorPropiedad(!string.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro, false);
                }
                catch { }

                switch (col.TipoColumna)
                {
                    case enumTipoColumna.textBlock:
                        CrearCeldaTexto(renglon, colPosicion, col, valPropiedad, registro);
                        break;
                    case enumTipoColumna.imagen:
                        {
                            // A null value leaves the image cell empty, and no control is created
                            // for it.
                            if (valPropiedad == null)
                                break;
                            CrearCeldaImagen(renglon, colPosicion, valPropiedad, col.TipoRutaImagen, registro);
                        }
                        break;
                    case enumTipoColumna.checkbox:
                        {
                            // Checkbox cells re-read the value by PropiedadMapeo alone, ignoring
                            // Render, and cast it straight to bool.
                            valPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, false);
                            CrearCeldaCheckBox(renglon, colPosicion, (bool)valPropiedad, col.PropiedadMapeo, col.HabilitarColumnaCheck);
                        }
                        break;
                    case enumTipoColumna.hipervinculo:
                        CrearCeldaHipervinculo(renglon, colPosicion, col, valPropiedad, registro);
                        break;
                    default:
                        break;
                }
                colPosicion++;
            }
        }


        /// <summary>
        /// Refreshes the cell controls already in a row, found by the names the Crear methods gave
        /// them. Unlike DibujarCeldas, a failed value lookup here is not caught.
        /// </summary>
        private void AsignarValorCeldasRenglon(int renglon, object registro)
        {
            int colPosicion = 0;
            foreach (var col in Columnas)
            {
                // The key and lookup rule are the same as in DibujarCeldas: Render if set,
                // otherwise PropiedadMapeo, with ExpandoObject read as a dictionary.
                var valPropiedad = (object)null;
                // se asigna el valor de la propiedad del objeto en la variable valPropiedad
                valPropiedad = registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject") ? ((System.Collections.Generic.IDictionary<string, object>)registro)[!string.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo] : Tools.ObtenerValorPropiedad(!string.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro, false);

                switch (col.TipoColumna)
                {
                    case enumTipoColumna.textBlock:
                        {
                            // A null value leaves the text cell as it was, and kct is not called.
                            if (valPropiedad == null)
                                break;
                            var txt = (TextBlock)grdBase.FindName(string.Format("txtCelda_{0}_{1}", renglon, colPosicion));
                            if (!String.IsNullOrEmpty(col.Formato))
                            {
                                string valor = string.Empty;
                                // Formatting goes by the runtime type's name. Decimal, Int32,
                                // Int64 and DateTime are formatted, and any other type gets an
                                // empty string. With a period separator, decimal 12.5 and format
                                // 0.00 give " 12.50".
                                switch (valPropiedad.GetType().Name)
                                {
                                    case "decimal":
                                    case "Decimal":
                                        valor = ((decimal)valPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "int":
                                    case "Int32":
                                        valor = ((int)valPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "Int64":
                                        valor = ((Int64)valPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    case "DateTime":
                                        valor = ((DateTime)valPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                    default:
                                        break;
                                }
                                // The text always gets a leading space, and carriage returns
                                // become spaces so the value stays on one line.
                                txt.Text = string.Format(" {0}", valor);
                            }
                            else
                                txt.Text = string.Format(" {0}", valPropiedad.ToString().Replace("\r", " "));
                            txt.UpdateLayout();
                            // kct gets the same five-item array as when the cell was created, so
                            // the handler can restyle the refreshed cell.
                            if (kct != null)
                                kct(new object[5] { renglon, colPosicion, valPropiedad, txt, registro }, new EventArgs());
                            break;
                        }
                    case enumTipoColumna.imagen:
                        {
                            // The image is found by name, but only its tooltip is updated. The
                            // tooltip is set only when the column defines ToolTipImagen.
                            var img = (System.Windows.Controls.Image)grdBase.FindName(string.Format("img_{0}_{1}_imagenrenglon", renglon, colPosicion));
                            if (valPropiedad == null)
                                break;
                            if (col.TipoRutaImagen.Equals(enumRutasImagen.url))
                                Tools.ServerUri();

                            if (string.IsNullOrEmpty(Columnas[colPosicion].ToolTipImagen))
                                break;
                            ToolTipService.SetToolTip(img, Columnas[colPosicion].ToolTipImagen);
                        }
                        break;
                    case enumTipoColumna.checkbox:
                        {
                            var controlCheck = (CajaCheck)grdBase.FindName(string.Format("chk_{0}_{1}", renglon, colPosicion));
                            // The checkbox in the row whose index equals ObtenerTotalRegistros()
                            // is hidden when the grid is an editor that adds rows automatically.
                            if ((renglon == ObtenerTotalRegistros()) && (EsEditor) && (AgregaRenglonAutomatico))
                                controlCheck.Visibility = Visibility.Collapsed;
                            // As in DibujarCeldas, the checkbox value is read by PropiedadMapeo
                            // alone and cast to bool.
                            valPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro, false);
                            controlCheck.IsChecked = (bool)valPropiedad;
                            controlCheck.IsEnabled = col.HabilitarColumnaCheck;
                            break;
                        }
                    case enumTipoColumna.hipervinculo:
                        {
                            // Hyperlink cells just take the value's ToString() as their text.
                            var hipervinculo = (Etiqueta)grdBase.FindName(string.Format("hip_{0}_{1}", renglon, colPosicion));
                            hipervinculo.Text = valPropiedad.ToString();
                            break;
                        }
                    default:
                        break;
                }
                colPosicion++;
            }
            grdBase.UpdateLayout();
        }

        /// <summary>
        /// Creates a hyperlink label for a cell, named hip_{row}_{col} and routed to
        /// eti_Hipervinculo_onClick. It then passes the cell to kct when that is set.
        /// </summary>
        private void CrearCeldaHipervinculo(int renglon, int numCol, ColumnaGrid col, object valorPropiedad, object registro)
        {
            // In editor mode, the row whose index equals ObtenerTotalRegistros() shows an empty
            // link whatever the record holds.
            if ((renglon == ObtenerTotalRegistros()) && EsEditor)
            {
                valorPropiedad = "";
            }
                
            // Wrapping is off and the width is the column width, so long text does not grow the
            // 18-pixel row.
            var tx = new Etiqueta() { Name = string.Format("hip_{0}_{1}", renglon, numCol), TextWrapping = TextWrapping.NoWrap, Width = col.Width, TextAlignment = col.Alineacion, Text = valorPropiedad.ToString(), EsHipervinculo = true };
            tx.Hipervinculo_onClick += new EventHandler(eti_Hipervinculo_onClick);
            tx.SetValue(Grid.RowProperty, renglon);
            tx.SetValue(Grid.ColumnProperty, numCol);
            grdBase.Children.Add(tx);
            if (kct != null)
            {
                if (EsEditor)
                {
                    // With a total of 5, rows 1 to 4 always reach kct. Row 5 reaches it only when
                    // AgregaRenglonAutomatico is false, and its value is then the empty string set
                    // above.
                    if (renglon <= ObtenerTotalRegistros() - 1)
                    {
                        kct(new object[5] { renglon, numCol, valorPropiedad, tx, registro }, new EventArgs());
                    }
                    else
                    {
                        if (AgregaRenglonAutomatico == false)
                            kct(new object[5] { renglon, numCol, valorPropiedad, tx, registro }, new EventArgs());
                    }
                }
                else
                {
                    kct(new object[5] { renglon, numCol, valorPropiedad, tx, registro }, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Creates a centered checkbox cell named chk_{row}_{col}, with an empty zero-width label,
        /// wired to check_Click.
        /// </summary>
        private void CrearCeldaCheckBox(int renglon, int numCol, bool valor, string propiedadMapeo, bool habilitar = true)
        {
            var sp = new CajaCheck() { Name = string.Format("chk_{0}_{1}", renglon, numCol), Etiqueta = "", WidthEtiqueta = 0, IsChecked = valor, IsEnabled = habilitar };
            // The automatically added editor row gets no visible checkbox, the same rule
            // AsignarValorCeldasRenglon applies.
            if ((renglon == ObtenerTotalRegistros()) && (EsEditor) && (AgregaRenglonAutomatico))
                sp.Visibility = Visibility.Collapsed;
            sp.Click += new EventHandler(check_Click);
            sp.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            sp.SetValue(Grid.RowProperty, renglon);
            sp.SetValue(Grid.ColumnProperty, numCol);
            
            // A disabled grid disables every checkbox. Otherwise the column's own
            // HabilitarColumnaCheck flag decides.
            if (!Habilitar)
            {
                sp.IsEnabled = false;
            }
            else
            {
                sp.IsEnabled = habilitar;
            }
            grdBase.Children.Add(sp);
        }

        #endregion
    }
}
