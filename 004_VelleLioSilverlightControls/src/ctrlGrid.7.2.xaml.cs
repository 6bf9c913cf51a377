/*
 * Builds and refreshes the cell controls of a Silverlight grid from the records in FuenteDatos,
 * placing one control per cell in grdBase by row and column. For each column in Columnas a value
 * is read from the record, either by key when the record is an ExpandoObject or through
 * Tools.ObtenerValorPropiedad, and shown as a TextBlock, Image, CajaCheck or Etiqueta depending on
 * TipoColumna. DibujarCeldas and the CrearCelda methods create the controls with names such as
 * txtCelda_2_0. ColocarValoresCeldas and AsignarValorCeldasRenglon later find them again by those
 * names, so they must run after the cells exist. In editor mode with AgregaRenglonAutomatico, the
 * row whose index equals the record count is an extra row whose cells are blanked or hidden, and
 * IniciarGrid and EliminarRenglon reset, redraw or shrink the grid around that data.
 */
namespace VelleLio.Silverlight.Controls
{
    #region Librererias

    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls.Core;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    #endregion Librererias

    /// <summary>
    /// Clase <see cref="ctrlGrid"/> que contiene el control de grid de la aplicación.
    /// </summary>
    public partial class ctrlGrid : UserControl
    {
        #region Propiedades

        /// <summary>
        /// Obtiene o establece el indice de la columna hasta la cual se combinará la celda.
        /// </summary>
        public int NumeroColumnasCombinar { get; set; }

        /// <summary>
        /// Obteiens o establece un valor para indica si se cumple un criterio para combinar la celda.
        /// </summary>
        public bool CumpleCondicionCombinarCelda { get; set; }

        /// <summary>
        /// Obtiene o establece si el grid estará habilitado.
        /// </summary>
        public bool Habilitar { get; set; }

        /// <summary>
        /// Obtiene o establece si se cancelará la edición de los datos.
        /// </summary>
        public bool CancelarEdicion { get; set; }

        /// <summary>
        /// Obtiene o establece si el grid se colocará en modo Editor.
        /// </summary>
        public bool EsEditor { get; set; }

        /// <summary>
        /// Obtiene o establece el alto del encabezado del grid.
        /// </summary>
        public double AltoEncabezado { get; set; }

        /// <summary>
        /// Obtiene o establece la lista de columnas del grid.
        /// </summary>
        public ListaColumnaGrid Columnas { get; set; }

        /// <summary>
        /// Obtiene o establece la lista de datos.
        /// </summary>
        public IEnumerable FuenteDatos { get; set; }

        /// <summary>
        /// Obtiene o establece si el grid agrega un renglon automaticamente.
        /// </summary>
        public bool AgregaRenglonAutomatico { get; set; }

        #endregion Propiedades

        #region Colocar Valores

        /// <summary>
        /// Coloca el valor de la propiedad del modelo de datos en su respectiva celda.
        /// </summary>
        /// <param name="renglon">Número de renglon del grid.</param>
        /// <param name="registro">Registro que contiene los valores a colocar.</param>
        private void ColocarValoresCeldas(int renglon, dynamic registro)
        {
            // Writes a record's values into cells that already exist for the given row. It walks
            // Columnas in order, so numCol matches each column's grid index. Every cell is looked
            // up with FindName using the same name pattern the CrearCelda methods gave it, so
            // those controls must have been created first.
            int numCol = 0;

            foreach (ColumnaGrid col in Columnas)
            {
                object valorPropiedad = null;

                // The key is Render when it is set, otherwise PropiedadMapeo. An ExpandoObject is
                // read through its dictionary, where a missing key throws KeyNotFoundException.
                // Any other record type, matched by its full type name, goes through
                // Tools.ObtenerValorPropiedad.
                valorPropiedad = registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject") ?
                                 ((IDictionary<string, object>)registro)[!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo] : Tools.ObtenerValorPropiedad(!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro);

                switch (col.TipoColumna)
                {
                    case enumTipoColumna.Texto:
                        string nombre = string.Format("txtCelda_{0}_{1}", renglon, numCol);
                        TextBlock valor = (TextBlock)grdBase.FindName(nombre);

                        // A null value leaves the cell's text, the gb call and the column span
                        // untouched.
                        if (valorPropiedad != null)
                        {
                            if (!string.IsNullOrEmpty(col.Formato))
                            {
                                var valorFormateado = string.Empty;
                                // The switch uses the runtime type name, such as Decimal, Int32,
                                // Int64 or DateTime. For any other type with a format set,
                                // valorFormateado stays empty and the cell shows only the leading
                                // space.
                                switch (valorPropiedad.GetType().Name)
                                {
                                    case "decimal":
                                    case "Decimal":
                                        // Example: 1234.5m with format N2 gives 1,234.50 under an
                                        // en-US culture. Carriage returns in the result are
                                        // replaced by spaces.
                                        valorFormateado = ((decimal)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;

                                    case "int":
                                    case "Int32":
                                        valorFormateado = ((int)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;

                                    case "Int64":
                                        valorFormateado = ((Int64)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;

                                    case "DateTime":
                                        valorFormateado = ((DateTime)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                                        break;
                                }
                                // Every cell text gets a leading space, so an unformatted value 7
                                // is shown as " 7".
                                valor.Text = string.Format(" {0}", valorFormateado);
                            }
                            else
                            {
                                valor.Text = string.Format(" {0}", valorPropiedad.ToString().Replace("\r", " "));
                            }

                            // gb is called only when it is set. In editor mode it is skipped for
                            // the extra row: with 3 records, rows 0 to 2 always trigger it, while
                            // row 3 triggers it only when AgregaRenglonAutomatico is false.
                            if (this.gb != null)
                            {
                                if (this.EsEditor)
                                {
                                    if (!(renglon > ObtenerTotalRegistros() - 1))
                                        this.gb(new object[] { renglon, numCol, valorPropiedad, valor, registro }, new EventArgs());
                                    else if (!this.AgregaRenglonAutomatico)
                                        this.gb(new object[] { renglon, numCol, valorPropiedad, valor, registro }, new EventArgs());
                                }
                                else
                                {
                                    this.gb(new object[] { renglon, numCol, valorPropiedad, valor, registro }, new EventArgs());
                                }
                            }

                            // The span applies only when both conditions hold. With
                            // NumeroColumnasCombinar at 3, the TextBlock covers its own column and
                            // the next two.
                            if (this.CumpleCondicionCombinarCelda)
                            {
                                if (this.NumeroColumnasCombinar > 0)
                                {
                                    valor.SetValue(Grid.ColumnSpanProperty, this.NumeroColumnasCombinar);
                                }
                            }
                        }

                        break;

                    case enumTipoColumna.Imagen:
                        if (valorPropiedad != null)
                        {
                            // Image paths start with the relative prefix ../ and switch to
                            // Tools.ServerUri() for server images. The joined string is always
                            // built as a relative Uri.
                            string ruta = "../";

                            if ((col.TipoRutaImagen).Equals(enumRutasImagen.Servidor))
                            {
                                ruta = Tools.ServerUri();
                            }

                            string nombreImagen = string.Format("img_{0}_{1}_imagenrenglon", renglon, numCol);
                            Image img = (Image)grdBase.FindName(nombreImagen);

                            // Unlike AsignarValorCeldasRenglon, this refresh replaces the image
                            // source as well as its tooltips.
                            img.Source = new BitmapImage(new Uri(string.Format("{0}{1}", ruta, valorPropiedad.ToString()), UriKind.Relative));

                            // The column's fixed tooltip is set first. It is then replaced by the
                            // mapped property's value when PropiedadMapeoToolTip is set and that
                            // value is not null.
                            if (!string.IsNullOrEmpty(Columnas[numCol].ToolTipImagen))
                            {
                                ToolTipService.SetToolTip(img, Columnas[numCol].ToolTipImagen);
                            }

                            if (!string.IsNullOrEmpty(Columnas[numCol].PropiedadMapeoToolTip))
                            {
                                dynamic nombreMostrar = Tools.ObtenerValorPropiedad(Columnas[numCol].PropiedadMapeoToolTip, registro);
                                if (nombreMostrar != null)
                                {
                                    ToolTipService.SetToolTip(img, nombreMostrar.ToString());
                                }
                            }
                        }

                        break;

                    case enumTipoColumna.Check:
                        string nombreCheck = string.Format("chk_{0}_{1}", renglon, numCol);
                        CajaCheck valorCheck = (CajaCheck)grdBase.FindName(nombreCheck);

                        // Check columns ignore Render and always read PropiedadMapeo, and the
                        // value is unboxed straight to bool.
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro);

                        valorCheck.IsEnabled = col.HabilitarColumnaCheck;
                        valorCheck.IsChecked = (bool)valorPropiedad;

                        // The check box of the extra editor row, whose index equals the record
                        // count, is collapsed. Other rows keep whatever visibility they already
                        // had.
                        if (renglon == ObtenerTotalRegistros() && EsEditor)
                        {
                            if (AgregaRenglonAutomatico)
                            {
                                valorCheck.Visibility = Visibility.Collapsed;
                            }
                        }

                        break;

                    case enumTipoColumna.Hipervinculo:
                        string nombreHipervinculo = string.Format("hip_{0}_{1}", renglon, numCol);
                        Etiqueta valorHipervinculo = (Etiqueta)grdBase.FindName(nombreHipervinculo);

                        // A null value keeps the previous link text.
                        if (valorPropiedad != null)
                        {
                            valorHipervinculo.Text = valorPropiedad.ToString();
                        }

                        // A fixed ToolTipHipervinculo takes precedence. Otherwise the value itself
                        // becomes the tooltip when its text is not empty.
                        if (string.IsNullOrEmpty(col.ToolTipHipervinculo))
                        {
                            if (valorPropiedad != null)
                            {
                                if (!string.IsNullOrEmpty(valorPropiedad.ToString()))
                                {
                                    ToolTipService.SetToolTip(valorHipervinculo, valorPropiedad);
                                }
                            }
                        }
                        else
                        {
                            ToolTipService.SetToolTip(valorHipervinculo, col.ToolTipHipervinculo);
                        }

                        // Same gb rule as the text case, but the Etiqueta is passed as the
                        // control.
                        if (this.gb != null)
                        {
                            if (this.EsEditor)
                            {
                                if (!(renglon > ObtenerTotalRegistros() - 1))
                                    this.gb(new object[] { renglon, numCol, valorPropiedad, valorHipervinculo, registro }, new EventArgs());
                                else if (!this.AgregaRenglonAutomatico)
                                    this.gb(new object[] { renglon, numCol, valorPropiedad, valorHipervinculo, registro }, new EventArgs());
                            }
                            else
                            {
                                this.gb(new object[] { renglon, numCol, valorPropiedad, valorHipervinculo, registro }, new EventArgs());
                            }
                        }
                        break;
                }

                // numCol advances for every column, including any TipoColumna the switch does not
                // handle, so indices stay aligned with the grid columns.
                numCol++;
            }
        }

        #endregion Colocar Valores

        #region Crear Celdas

        /// <summary>
        /// Dibuja las celdas del renglon del grid.
        /// </summary>
        /// <param name="renglon">Número renglon del grid.</param>
        /// <param name="registro">Registro que contiene los valores a colocar.</param>
        private void DibujarCeldas(int renglon, dynamic registro)
        {
            // Creates the controls of one row, one per entry in Columnas, with numCol as the grid
            // column. The CrearCelda methods add the controls to grdBase.
            int numCol = 0;

            foreach (ColumnaGrid col in Columnas)
            {
                object valorPropiedad = null;

                // Same lookup as in ColocarValoresCeldas: Render wins over PropiedadMapeo, and
                // ExpandoObject records are read by dictionary key.
                valorPropiedad = registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject") ?
                                 ((IDictionary<string, object>)registro)[!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo] : Tools.ObtenerValorPropiedad(!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro);

                switch (col.TipoColumna)
                {
                    case enumTipoColumna.Texto:
                        CrearCeldaTexto(renglon, numCol, col, valorPropiedad, registro);

                        break;

                    case enumTipoColumna.Imagen:

                        // No Image is created when the value is null, so that cell stays empty and
                        // no control named img_row_col_imagenrenglon exists for it.
                        if (valorPropiedad != null)
                        {
                            CrearCeldaImagen(renglon, numCol, valorPropiedad, col.TipoRutaImagen, registro);
                        }
                        break;

                    case enumTipoColumna.Check:
                        // The value is read again from PropiedadMapeo, ignoring Render, and
                        // unboxed to bool before CrearCeldaCheckBox receives it. The enabled state
                        // comes from HabilitarColumnaCheck.
                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro);
                        CrearCeldaCheckBox(renglon, numCol, (bool)valorPropiedad, col.PropiedadMapeo, col.HabilitarColumnaCheck);

                        break;

                    case enumTipoColumna.Hipervinculo:
                        CrearCeldaHipervinculo(renglon, numCol, col, valorPropiedad, registro);
                        break;
                }

                numCol++;
            }
        }

        /// <summary>
        /// Asigna los valores del registro a las celdas ya dibujadas de un renglon del grid.
        /// </summary>
        /// <param name="renglon">Número de renglon del grid.</param>
        /// <param name="registro">Registro que contiene los valores a colocar.</param>
        private void AsignarValorCeldasRenglon(int renglon, dynamic registro)
        {
            // Refreshes an already drawn row in place. Unlike ColocarValoresCeldas, it leaves
            // image sources unchanged. It calls gb for every non-null text cell without the
            // editor-row rule. It also forces a layout pass on each text cell and on grdBase.
            int numCol = 0;

            foreach (ColumnaGrid col in Columnas)
            {
                object valorPropiedad = null;

                valorPropiedad = registro.GetType().ToString().Equals("System.Dynamic.ExpandoObject") ?
                                 ((IDictionary<string, object>)registro)[!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo] : Tools.ObtenerValorPropiedad(!String.IsNullOrEmpty(col.Render) ? col.Render : col.PropiedadMapeo, registro);

                switch (col.TipoColumna)
                {
                    case enumTipoColumna.Texto:
                        if (valorPropiedad != null)
                        {
                            TextBlock celda = (TextBlock)grdBase.FindName(string.Format("txtCelda_{0}_{1}", renglon, numCol));
                            string texto = string.Empty;

                            // The is tests match the boxed value directly. A format combined with
                            // any other type, for example a double, leaves texto empty, and the
                            // cell shows a single space.
                            if (string.IsNullOrEmpty(col.Formato))
                                texto = valorPropiedad.ToString();
                            else if (valorPropiedad is decimal)
                                texto = ((decimal)valorPropiedad).ToString(col.Formato);
                            else if (valorPropiedad is int)
                                texto = ((int)valorPropiedad).ToString(col.Formato);
                            else if (valorPropiedad is long)
                                texto = ((long)valorPropiedad).ToString(col.Formato);
                            else if (valorPropiedad is DateTime)
                                texto = ((DateTime)valorPropiedad).ToString(col.Formato);

                            // Carriage returns become spaces after formatting, and the leading
                            // space matches the text written by the other cell methods.
                            celda.Text = string.Format(" {0}", texto.Replace("\r", " "));
                            celda.UpdateLayout();

                            if (this.gb != null)
                            {
                                this.gb(new object[] { renglon, numCol, valorPropiedad, celda, registro }, new EventArgs());
                            }
                        }
                        break;

                    case enumTipoColumna.Imagen:
                        Image imagen = (Image)grdBase.FindName(string.Format("img_{0}_{1}_imagenrenglon", renglon, numCol));

                        // A mapped tooltip takes precedence. The fixed ToolTipImagen is used only
                        // when no mapping is set and the cell value is not null. A mapped value of
                        // null leaves the current tooltip in place.
                        if (!string.IsNullOrEmpty(col.PropiedadMapeoToolTip))
                        {
                            object textoToolTip = Tools.ObtenerValorPropiedad(col.PropiedadMapeoToolTip, registro);
                            if (textoToolTip != null)
                            {
                                ToolTipService.SetToolTip(imagen, textoToolTip.ToString());
                            }
                        }
                        else if (valorPropiedad != null && !string.IsNullOrEmpty(col.ToolTipImagen))
                        {
                            ToolTipService.SetToolTip(imagen, col.ToolTipImagen);
                        }
                        break;

                    case enumTipoColumna.Check:
                        CajaCheck check = (CajaCheck)grdBase.FindName(string.Format("chk_{0}_{1}", renglon, numCol));

                        // The extra editor row's check box is collapsed before its value is set. A
                        // check box collapsed earlier is not made visible again here.
                        if (renglon == ObtenerTotalRegistros() && EsEditor && AgregaRenglonAutomatico)
                        {
                            check.Visibility = Visibility.Collapsed;
                        }

                        valorPropiedad = Tools.ObtenerValorPropiedad(col.PropiedadMapeo, registro);
                        check.IsChecked = (bool)valorPropiedad;
                        check.IsEnabled = col.HabilitarColumnaCheck;
                        break;

                    case enumTipoColumna.Hipervinculo:
                        Etiqueta etiqueta = (Etiqueta)grdBase.FindName(string.Format("hip_{0}_{1}", renglon, numCol));
                        // Unlike ColocarValoresCeldas, a null value clears the link text instead
                        // of keeping it.
                        etiqueta.Text = valorPropiedad != null ? valorPropiedad.ToString() : string.Empty;
                        break;
                }

                numCol++;
            }

            // The final UpdateLayout runs measure and arrange for the whole grid after all cells
            // of the row have changed.
            grdBase.UpdateLayout();
        }

        /// <summary>
        /// Crea el hipervinculo del contenido de una columna.
        /// </summary>
        /// <param name="renglon">Número de renglon del grid.</param>
        /// <param name="numCol">Número de columna del grid.</param>
        /// <param name="col">Información de la columna del grid.</param>
        /// <param name="valorPropiedad">Valor del hipervínculo.</param>
        /// <param name="registro">Registro que contiene los valores a colocar.</param>
        private void CrearCeldaHipervinculo(int renglon, int numCol, ColumnaGrid col, dynamic valorPropiedad, dynamic registro)
        {
            // Creates the link label of one cell. On the extra editor row (row index equal to the
            // record count, with EsEditor and AgregaRenglonAutomatico), the value is replaced by
            // an empty string, so the label is blank and gets no automatic tooltip.
            if (renglon == ObtenerTotalRegistros() && EsEditor && AgregaRenglonAutomatico)
            {
                valorPropiedad = "";
            }

            // The name follows the hip_row_col pattern so ColocarValoresCeldas and
            // AsignarValorCeldasRenglon can find the label. Width and alignment come from the
            // column, and long text wraps.
            Etiqueta valor = new Etiqueta
            {
                Name = string.Format("hip_{0}_{1}", renglon, numCol),
                Width = col.Width,
                TextAlignment = col.Alineacion,
                TextWrapping = TextWrapping.Wrap,
                Text = valorPropiedad != null ? valorPropiedad.ToString() : string.Empty,
                EsHipervinculo = true
            };

            // A fixed ToolTipHipervinculo wins. Otherwise the raw value becomes the tooltip when
            // its text is not empty.
            if (string.IsNullOrEmpty(col.ToolTipHipervinculo))
            {
                if (valorPropiedad != null)
                {
                    if (!string.IsNullOrEmpty(valorPropiedad.ToString()))
                    {
                        ToolTipService.SetToolTip(valor, valorPropiedad);
                    }
                }
            }
            else
            {
                ToolTipService.SetToolTip(valor, col.ToolTipHipervinculo);
            }

            // Every link label shares eti_Hipervinculo_onClick as its click handler.
            valor.Hipervinculo_onClick += new EventHandler(eti_Hipervinculo_onClick);

            // The Row and Column attached properties place the label in its cell of grdBase before
            // it is added.
            valor.SetValue(Grid.RowProperty, renglon);
            valor.SetValue(Grid.ColumnProperty, numCol);
            grdBase.Children.Add(valor);

            // gb follows the same editor-row rule as the text cells: for the extra row it runs
            // only when AgregaRenglonAutomatico is false. It is called after the label is already
            // in grdBase.
            if (this.gb != null)
            {
                if (this.EsEditor)
                {
                    if (!(renglon > ObtenerTotalRegistros() - 1))
                        this.gb(new object[] { renglon, numCol, valorPropiedad, valor, registro }, new EventArgs());
                    else if (!this.AgregaRenglonAutomatico)
                        this.gb(new object[] { renglon, numCol, valorPropiedad, valor, registro }, new EventArgs());
                }
                else
                {
                    this.gb(new object[] { renglon, numCol, valorPropiedad, valor, registro }, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Crea el CheckBox del contenido de una columna.
        /// </summary>
        /// <param name="renglon">Número de renglon del grid.</param>
        /// <param name="numCol">Número de columna del grid.</param>
        /// <param name="valor">Valor del CheckBox.</param>
        /// <param name="propiedadMapeo">Propiedad mapeada de la columna del grid.</param>
        /// <param name="habilitar">Si el CheckBox estará habilitado. Por defecto true.</param>
        private void CrearCeldaCheckBox(int renglon, int numCol, bool valor, string propiedadMapeo, bool habilitar = true)
        {
            // Builds a check box with an empty label of zero width, so only the box shows. The
            // name follows chk_row_col for later lookup, and habilitar sets whether it can be
            // toggled.
            CajaCheck chk = new CajaCheck()
            {
                Name = string.Format("chk_{0}_{1}", renglon, numCol),
                Etiqueta = "",
                WidthEtiqueta = 0d,
                IsChecked = valor,
                IsEnabled = habilitar
            };

            // Collapsed on the extra editor row, where the row index equals the record count. For
            // example, with 5 records, row 5 is that row.
            if (renglon == ObtenerTotalRegistros() && EsEditor)
            {
                if (AgregaRenglonAutomatico)
                {
                    chk.Visibility = Visibility.Collapsed;
                }
            }

            // All check boxes share check_Click and are centered in their cell.
            chk.Click += new EventHandler(check_Click);
            chk.HorizontalAlignment = HorizontalAlignment.Center;
            chk.SetValue(Grid.RowProperty, renglon);
            chk.SetValue(Grid.ColumnProperty, numCol);

            grdBase.Children.Add(chk);
        }

        /// <summary>
        /// Crea el Control de texto del contenido de una celda.
        /// </summary>
        /// <param name="renglon">Número de renglon del grid.</param>
        /// <param name="numCol">Número de columna del grid.</param>
        /// <param name="col">Información de la columna del grid.</param>
        /// <param name="valorPropiedad">Valor de la celda.</param>
        /// <param name="registro">Registro que contiene los valores a colocar.</param>
        private void CrearCeldaTexto(int renglon, int numCol, ColumnaGrid col, dynamic valorPropiedad, dynamic registro)
        {
            // Creates the TextBlock of one cell, named txtCelda_row_col so later refreshes can
            // find it. Its Height is taken from AltoEncabezado, and it uses a fixed Tahoma 11
            // font.
            TextBlock tbCelda = new TextBlock()
            {
                Name = string.Format("txtCelda_{0}_{1}", renglon, numCol),
                Height = this.AltoEncabezado,
                FontFamily = new FontFamily("Tahoma"),
                FontSize = 11,
                TextAlignment = col.Alineacion
            };

            // When Habilitar is false, the text is drawn in gray. The mouse handlers below are
            // still attached.
            if (!Habilitar)
            {
                tbCelda.Foreground = new SolidColorBrush(Colors.Gray);
            }

            // Marking the button-down events as handled stops them from routing to parent
            // elements. The matching button-up events go to tbCelda_MouseLeftButtonUp and
            // tbCelda_MouseRightButtonUp.
            tbCelda.MouseLeftButtonDown += (s, a) => a.Handled = true;
            tbCelda.MouseLeftButtonUp += new MouseButtonEventHandler(tbCelda_MouseLeftButtonUp);

            tbCelda.MouseRightButtonDown += (s, a) => a.Handled = true;
            tbCelda.MouseRightButtonUp += new MouseButtonEventHandler(tbCelda_MouseRightButtonUp);

            // Each text cell raises row_MouseEnter and row_MouseLeave, so hover is tracked through
            // the text cells.
            tbCelda.MouseEnter += new MouseEventHandler(row_MouseEnter);
            tbCelda.MouseLeave += new MouseEventHandler(row_MouseLeave);

            tbCelda.SetValue(Grid.RowProperty, renglon);
            tbCelda.SetValue(Grid.ColumnProperty, numCol);

            // A null value leaves the text empty. A non-null value is formatted by type exactly as
            // in ColocarValoresCeldas, with a leading space and carriage returns turned into
            // spaces.
            if (valorPropiedad != null)
            {
                if (!string.IsNullOrEmpty(col.Formato))
                {
                    var valorFormateado = string.Empty;
                    switch (valorPropiedad.GetType().Name)
                    {
                        case "decimal":
                        case "Decimal":
                            valorFormateado = ((decimal)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;

                        case "int":
                        case "Int32":
                            valorFormateado = ((int)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;

                        case "Int64":
                            valorFormateado = ((Int64)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;

                        case "DateTime":
                            valorFormateado = ((DateTime)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                    }
                    tbCelda.Text = string.Format(" {0}", valorFormateado);
                }
                else
                {
                    tbCelda.Text = string.Format(" {0}", valorPropiedad.ToString().Replace("\r", " "));
                }
            }

            // The extra editor row is blanked after formatting, so any text computed above is
            // discarded for it.
            if (this.EsEditor)
            {
                if (renglon.Equals(ObtenerTotalRegistros()) && this.AgregaRenglonAutomatico)
                {
                    tbCelda.Text = string.Empty;
                }
            }

            // The automatic tooltip shows the raw value's ToString, not the formatted text. For
            // example, a DateTime in a column with format dd/MM/yyyy still shows its default date
            // string in the tooltip.
            if (col.ColocarToolTipAutomatico)
            {
                if (valorPropiedad != null)
                {
                    if (!string.IsNullOrEmpty(valorPropiedad.ToString()))
                    {
                        ToolTipService.SetToolTip(tbCelda, valorPropiedad.ToString());
                    }
                }
            }

            // gb receives the row, column, raw value, the TextBlock and the record before the cell
            // is added to grdBase. On the extra editor row it runs only when
            // AgregaRenglonAutomatico is false.
            if (this.gb != null)
            {
                if (this.EsEditor)
                {
                    if (!(renglon > ObtenerTotalRegistros() - 1))
                        this.gb(new object[] { renglon, numCol, valorPropiedad, tbCelda, registro }, new EventArgs());
                    else if (!this.AgregaRenglonAutomatico)
                        this.gb(new object[] { renglon, numCol, valorPropiedad, tbCelda, registro }, new EventArgs());
                }
                else
                {
                    this.gb(new object[] { renglon, numCol, valorPropiedad, tbCelda, registro }, new EventArgs());
                }
            }

            // The column span is set before the control is added. It applies to every text cell
            // created while CumpleCondicionCombinarCelda is true and NumeroColumnasCombinar is
            // above zero.
            if (this.CumpleCondicionCombinarCelda)
            {
                if (this.NumeroColumnasCombinar > 0)
                {
                    tbCelda.SetValue(Grid.ColumnSpanProperty, this.NumeroColumnasCombinar);
                }
            }
            grdBase.Children.Add(tbCelda);
        }

        /// <summary>
        /// Crea la imagen del contenido de la celda para una columna.
        /// </summary>
        /// <param name="renglon">Número de renglon del grid.</param>
        /// <param name="numCol">Número de columna del grid.</param>
        /// <param name="valorPropiedad">Valor del control imagen.</param>
        /// <param name="ruta">Ruta del <see cref="enumRutasImagen"/> para la obtención de la imagen.</param>
        /// <param name="registro">Registro que contiene los valores a colocar.</param>
        private void CrearCeldaImagen(int renglon, int numCol, dynamic valorPropiedad, enumRutasImagen ruta, dynamic registro = null)
        {
            // Builds the image URI by joining a prefix and the value's text. For example, the
            // value icons/ok.png with a local path gives ../icons/ok.png, always as a relative
            // Uri.
            string rutaImagen = "../";

            if ((ruta).Equals(enumRutasImagen.Servidor))
            {
                rutaImagen = Tools.ServerUri();
            }

            // Named img_row_col_imagenrenglon so ColocarValoresCeldas and
            // AsignarValorCeldasRenglon can find it. It shows a hand cursor over the image.
            Image imagen = new Image
            {
                Name = string.Format("img_{0}_{1}_imagenrenglon", renglon, numCol),
                Cursor = Cursors.Hand,
                Source = new BitmapImage(new Uri(string.Format("{0}{1}", rutaImagen, valorPropiedad.ToString()), UriKind.Relative))
            };

            // Columnas[numCol] must be the same column DibujarCeldas is iterating, so numCol has
            // to be the column's index in Columnas. The mapped tooltip value replaces the fixed
            // ToolTipImagen when it is not null.
            if (!string.IsNullOrEmpty(Columnas[numCol].ToolTipImagen))
            {
                ToolTipService.SetToolTip(imagen, Columnas[numCol].ToolTipImagen);
            }

            if (!string.IsNullOrEmpty(Columnas[numCol].PropiedadMapeoToolTip))
            {
                dynamic nombreMostrar = Tools.ObtenerValorPropiedad(Columnas[numCol].PropiedadMapeoToolTip, registro);
                if (nombreMostrar != null)
                {
                    ToolTipService.SetToolTip(imagen, nombreMostrar.ToString());
                }
            }

            // Left button down is marked handled so it does not route further. The click itself is
            // handled on button up by imagen_MouseLeftButtonUp.
            imagen.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imagen.MouseLeftButtonUp += new MouseButtonEventHandler(imagen_MouseLeftButtonUp);

            imagen.SetValue(Grid.RowProperty, renglon);
            imagen.SetValue(Grid.ColumnProperty, numCol);

            grdBase.Children.Add(imagen);
        }

        /// <summary>
        /// Limpia el grid.
        /// </summary>
        public void LimpiarGrid()
        {
            // Removes every header and body control but keeps Columnas, FuenteDatos and the
            // property values.
            this.grdEncabezados.Children.Clear();
            this.grdBase.Children.Clear();
        }

        /// <summary>
        /// Iniciar el grid.
        /// </summary>
        /// <param name="agregarRenglon">Agregar el renglon de edición.</param>
        /// <param name="eliminarEditor">Eliminar los controles de edición.</param>
        /// <param name="callback">Callback que informa el termino del procesamiento.</param>
        /// <param name="esUltimoRenglon">Indica que el grid se esta iniciando nuevamente sobre el último renglon.</param>
        public void IniciarGrid(bool agregarRenglon = true, bool eliminarEditor = false, EventHandler callback = null, bool esUltimoRenglon = false)
        {
            // Resets _ultimoIndiceEncontrado, _ultimaLocalizacion and the text of
            // txtLocalizarDatoGrid on every start.
            this._ultimoIndiceEncontrado = 0;
            this._ultimaLocalizacion = "";
            this.txtLocalizarDatoGrid.Text = "";

            // The editor's children are cleared and the reference dropped only when eliminarEditor
            // is true. Otherwise an existing _editor is kept across redraws.
            if (this._editor != null && eliminarEditor)
            {
                this._editor.Children.Clear();
                this._editor = null;
            }

            this.CancelarEdicion = false;

            // The order is fixed: AgregarRenglon when asked, then Focus, then DibujarColumnas
            // unless esUltimoRenglon, and finally DibujarRenglones.
            if (agregarRenglon)
            {
                this.AgregarRenglon();
            }

            this.Focus();

            // With esUltimoRenglon the columns are not drawn again. DibujarRenglones still runs
            // and receives the same flag and the callback.
            if (!esUltimoRenglon)
            {
                this.DibujarColumnas();
            }

            this.DibujarRenglones(callback, esUltimoRenglon);
        }

        /// <summary>
        /// Obtiene el total de registros cargados en pantalla.
        /// </summary>
        /// <returns>Total de registros cargados.</returns>
        public int ObtenerTotalRegistros()
        {
            // Counts by reflection. A public Count property is tried first, as on List<T>. Length
            // is tried next, as on arrays, whose Count is only an explicit interface member. A
            // null source, or one exposing neither property, counts as 0.
            if (this.FuenteDatos != null)
            {
                if (this.FuenteDatos.GetType().GetProperty("Count") != null)
                {
                    return (int)this.FuenteDatos.GetType().GetProperty("Count").GetValue(this.FuenteDatos, null);
                }
                else if (this.FuenteDatos.GetType().GetProperty("Length") != null)
                {
                    return (int)this.FuenteDatos.GetType().GetProperty("Length").GetValue(this.FuenteDatos, null);
                }
            }
            return 0;
        }

        /// <summary>
        /// Obtener el control el cual contiene la columna requerida
        /// </summary>
        /// <param name="columna"></param>
        /// <returns></returns>
        public UIElement ObtenerControlColumna(int columna)
        {
            // Returns the child of _editor at the given index, or null when no editor exists. The
            // index must be within the editor's children.
            if (this._editor != null)
            {
                return this._editor.Children[columna];
            }
            return null;
        }

        /// <summary>
        /// Elimina un renglon del grid, si el grid tiene un origen de datos.
        /// </summary>
        /// <param name="pos">Posición del renglon a eliminar.</param>
        /// <param name="iniciar">Indicador para saber si se debe inicar el reglon, util despues de eliminar los registos.</param>
        /// <param name="preguntar">Indicador para saber si se debe preguntar antes de eliminar el renglon.</param>
        public void EliminarRenglon(int pos, bool iniciar = false, bool preguntar = false, bool lanzarEvento = true)
        {
            // Runs only when FuenteDatos is set, holds at least one record and pos is not
            // negative. Otherwise nothing happens.
            if (this.FuenteDatos != null)
            {
                int totalRegistros = ObtenerTotalRegistros();

                if (totalRegistros >= 1)
                {
                    if (!(pos < 0))
                    {
                        // When asking, pos must also be below the record count. Removal waits for
                        // the alert callback, whose first argument converted to bool means
                        // confirmation.
                        if (preguntar)
                        {
                            if (!(pos > totalRegistros - 1))  // Si se marco el renglon.
                            {
                                CajaAlerta.Mostrar(Etiquetas.Eliminar, enumTipoAlerta.SoloTexto, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                                {
                                    if (Convert.ToBoolean(s))
                                    {
                                        // The record is taken before removal so it can still be
                                        // passed to fp afterwards.
                                        Object registroEditar = this.FuenteDatos.Cast<Object>().ToList()[pos];

                                        // RemoveAt is found by reflection, so FuenteDatos must
                                        // expose a public RemoveAt(int) method, as List<T> does.
                                        this.FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(this.FuenteDatos, new object[] { pos });

                                        // With iniciar, the grid restarts with
                                        // AgregaRenglonAutomatico deciding whether AgregarRenglon
                                        // runs. The editor is kept because eliminarEditor is
                                        // false.
                                        if (iniciar)
                                        {
                                            IniciarGrid(this.AgregaRenglonAutomatico, false, null);
                                        }

                                        if (this.fp != null)
                                        {
                                            this.fp(registroEditar, new EventArgs());
                                        }
                                    }
                                });
                            }
                        }
                        else
                        {
                            // Without asking, the record at pos is removed immediately, with no
                            // dialog in between.
                            Object registroEditar = this.FuenteDatos.Cast<Object>().ToList()[pos];

                            this.FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(this.FuenteDatos, new object[] { pos });

                            if (iniciar)
                            {
                                IniciarGrid(this.AgregaRenglonAutomatico, false, null);
                            }

                            // In this branch, fp is also skipped when lanzarEvento is false.
                            if (this.fp != null && lanzarEvento)
                            {
                                this.fp(registroEditar, new EventArgs());
                            }
                        }
                    }
                }
            }
        }

        #endregion Crear Celdas
    }
}
