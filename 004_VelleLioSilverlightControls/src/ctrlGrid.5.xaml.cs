/*
 * Adds row colouring, record insertion, busy and message overlays, column-width persistence,
 * uniqueness checks, sort-arrow images and data retrieval to the ctrlGrid partial class. Cells,
 * rows, header labels and sort images are found by name through FindName, using patterns such as
 * renglon_{row}, txtCelda_{row}_{column}, txt_{column} and imgOrd_{column}, so these methods
 * depend on the drawing code having registered those names. Column widths live in Columnas and are
 * written to isolated storage under the control's Name, then read back only when the saved column
 * count still matches. The data source is reached through reflection (Insert, RemoveAt), so
 * FuenteDatos must expose those methods by name at run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core.Converters;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Core.Events;


namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Grid Editar en la misma línea
    /// Este control tiene la facultad de editar un renglon de los datos mostrados en el. Este cuenta con diferentes controles de proposito general
    /// para facilitar la institución de datos. Se le puede personalizar las columnas de un objetos de datos, ya sea colección, lista, tabla.
    /// Se le pude definir un ancho determinado de forma jerarquica ( Normal, Minima y Maxima ) , mediante el método PersonalizarColumnasGrid
    /// </summary>
    public partial class ctrlGrid
    {
        #region EVENTOS

        /// <summary>
        /// Handlers are combined into the field named in the accessors; nothing in this file raises
        /// this event.
        /// </summary>
        public event EventHandler TerminoEdicionRenglon
        {
            add { oa += value; }
            remove { oa -= value; }
        }

        public event EventHandler OnControlAtras
        {
            add { ob += value; }
            remove { ob -= value; }
        }

        public event EventHandler AntesDibujarCelda
        {
            add { oc += value; }
            remove { oc -= value; }
        }

        public event EventHandler MouseOverRow
        {
            add { od += value; }
            remove { od -= value; }
        }

        public event EventHandler MouseLeaveRow
        {
            add { oe += value; }
            remove { oe -= value; }
        }

        /// <summary>
        /// Handlers go into the field of, which InsertarRegistro invokes after a record is
        /// inserted, with FuenteDatos as sender and an empty EventArgs.
        /// </summary>
        public event EventHandler DespuesInsertarRegistro
        {
            add { of += value; }
            remove { of -= value; }
        }
        #endregion
        #region METODOS
        /// <summary>
        /// Envia un eveneto del scroll abajo
        /// </summary>
        public void EnviarScrollAbajo()
        {
            // Using the full extent height as the offset moves the view to the last row.
            scroll.ScrollToVerticalOffset(scroll.ExtentHeight);
        }

        /// <summary>
        /// Cambia el color de un renglon
        /// </summary>
        /// <param name="Fondo">Color de fondo del renglon</param>
        /// <param name="Letra">Color de la Letra</param>
        /// <param name="indiceRenglon">Indice del renglon</param>
        public void CambiarColorRenglon(Color fondo, Color letra, int indiceRenglon = 0)
        {
            CambiarColor(fondo, letra, indiceRenglon);
        }

        /// <summary>
        /// Cambia el color de un renglon de formato hexadecimal, Si se envian vacios coloca el formato por defecto
        /// </summary>
        /// <param name="Fondo">Color de fondo del renglon</param>
        /// <param name="Letra">Color de la Letra</param>
        /// <param name="indiceRenglon">Indice del renglon</param>
        public void CambiarColorRenglon(string fondo = "", string letra = "", int indiceRenglon = 0)
        {
            // Both colours must be given to apply them; if only one is empty, neither branch runs
            // and the row keeps its colours, but focus still moves to txtFocoGRID.
            if (!string.IsNullOrEmpty(fondo) && !string.IsNullOrEmpty(letra))
            {
                Color colorFondo = Tools.ObtenerColorPorHexa(fondo);
                Color colorLetra = Tools.ObtenerColorPorHexa(letra);
                CambiarColor(colorFondo, colorLetra, indiceRenglon);
            }
            // Two empty strings restore the default look: a transparent background and black text.
            if (string.IsNullOrEmpty(fondo) && string.IsNullOrEmpty(letra))
            {
                CambiarColor(Colors.Transparent, Colors.Black, indiceRenglon);
            }
            // Focus goes back to the hidden text box so the grid's shortcut keys stay active after
            // the colour change.
            txtFocoGRID.Focus();
        }

        private void CambiarColor(Color fondo, Color letra, int indiceRenglon)
        {
            // Without a data source no rows are drawn, so there is nothing to look up.
            if ((IEnumerable)GetValue(_fuenteDatos) != null)
            {
                Border border = (Border)grdBase.FindName(string.Format("renglon_{0}", indiceRenglon));
                if (border != null)
                {
                    border.Background = new SolidColorBrush(fondo);
                    // cont counts every column, not only text ones, so the cell name
                    // txtCelda_{row}_{cont} matches the column's position. For example, the third
                    // column is index 2 even when column 1 is a combo.
                    int cont = 0;
                    foreach (ColumnaGrid col in Columnas)
                    {
                        // Only text columns get the new foreground colour. Other column types keep
                        // theirs.
                        if (col.TipoColumna == enumTipoColumna.Texto)
                        {
                            try
                            {
                                TextBlock texto =
                                    (TextBlock)grdBase.FindName(string.Format("txtCelda_{0}_{1}", indiceRenglon, cont));
                                if (texto != null)
                                {
                                    texto.Foreground = new SolidColorBrush(letra);
                                }
                            }
                            catch
                            {
                            }
                        }
                        cont++;
                    }
                }
            }
        }

        /// <summary>
        /// Inserta un registro al grid, en un indice determinado, el indice es la posicion que deseas que sea insertado
        /// </summary>
        /// <param name="indiceInsertar">Indice de posicion de insercion del registro</param>
        /// <param name="proponerRegistro">Proponer Valores del registro anterior</param>
        /// <param name="objInsertar">Objeto especifico a insertar</param>
        public void InsertarRegistro(int indiceInsertar, bool proponerRegistro = true, object objInsertar = null)
        {
            if (FuenteDatos != null)
            {
                // Insert is found by reflection, so FuenteDatos must have a public method named
                // Insert taking (int, item). A new instance of TipoEntidadCaptura is created when
                // no object is passed.
                FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos,
                                                                 new object[]
                                                                     {
                                                                         indiceInsertar,
                                                                         (objInsertar == null)
                                                                             ? Activator.CreateInstance(
                                                                                 TipoEntidadCaptura)
                                                                             : objInsertar
                                                                     });
                if (indiceInsertar == 1)
                {
                    ProponerUltimoRenglon = false;
                }
                // The grid is rebuilt before editing starts, so the new item already has a drawn
                // row when the editor is placed on it.
                IniciarGrid(false, true, null, false);
                // Editor row numbers are one above data positions. Inserting at data position 2
                // opens the editor on row 3.
                IniciarEdicion(indiceInsertar + 1);
                // At position 0 there is no previous record, so no values are proposed.
                if (indiceInsertar > 0)
                {
                    if (proponerRegistro)
                    {
                        // The values of the item just before the new one are copied into the
                        // editor. Inserting at 2 copies from item 1.
                        AsignarValoresEditor(FuenteDatos.Cast<object>().ToList()[indiceInsertar - 1]);
                    }
                }
                ProponerUltimoRenglon = true;
                EsRenglonInsertado = true;
                // The insert is recorded with the same one-based row number that was used to start
                // editing.
                IndiceRenglonInsertado = indiceInsertar + 1;

                if (of != null)
                {
                    of(FuenteDatos, new EventArgs());
                }
            }
        }


        /// <summary>
        /// Activa el indicador de ocupado
        /// </summary>
        public void ActivarBusy()
        {
            b_grid.IsBusy = true;
        }

        /// <summary>
        /// Desactiva el indicador de ocupado
        /// </summary>
        public void DesActivarBusy()
        {
            b_grid.IsBusy = false;
        }

        /// <summary>
        /// Muestra u oculta un mensaje encima del renglon
        /// </summary>
        /// <param name="mostrar">Indica si se muestra el mensaje</param>
        /// <param name="mensaje">Mensaje a mostrar</param>
        /// <param name="color">Opcional - Color del mensaje, por defecto queda Blanco</param>
        public void MostrarMensaje(bool mostrar, string mensaje = "", SolidColorBrush color = null)
        {
            if (_bdrMensaje != null)
            {
                if (!mostrar)
                {
                    _bdrMensaje.Visibility = Visibility.Collapsed;
                    // Hiding returns early and leaves the old text in place; it is overwritten the
                    // next time the message is shown.
                    return;
                }
                _bdrMensaje.Visibility = Visibility.Visible;
                ((TextBlock)((Grid)_bdrMensaje.Child).Children[0]).Text = mensaje;
                if (color != null)
                {
                    _bdrMensaje.Background = color;
                }
                else
                {
                    _bdrMensaje.Background = new SolidColorBrush(Colors.White);
                }
            }
        }

        /// <summary>
        /// Envia el foco a la caja texto de control de de busqueda de todos los eventos, para poder utilizar las teclas rapidas ( Que se quedan activas )
        /// </summary>
        public void EnviarFocoBusqueda()
        {
            txtFocoGRID.Focus();
        }

        /// <summary>
        /// Activa o desactiva el habilitar del grid
        /// </summary>
        /// <param name="habilita"></param>
        public void ActivarHabilitar(bool habilita)
        {
            // The flag is false only while Habilitar is assigned, so any code that checks it
            // during that assignment sees false; it is restored right after.
            _lanzaEventoHabilitar = false;
            Habilitar = habilita;
            _lanzaEventoHabilitar = true;
        }

        #endregion


        #region METODOS PRIVADOS
        private void ActualizarAnchoColumnaSplitter(object sender)
        {
            // An open edit is ended before resizing, because the editor row is thrown away and
            // rebuilt at the end of this method.
            if (EsEdicion)
            {
                TerminarEdicion(false);
            }
            // The column index comes from the splitter's name, minus one. A splitter named split_3
            // gives "3" after the underscore, so index 2.
            int indicePadre =
                int.Parse(
                    ((GridSplitter)sender).Name.Split(new char[] { '_' })[1]) - 1;
            // The header column already has the dragged width, so the body grid copies it to keep
            // both aligned.
            grdBase.ColumnDefinitions[indicePadre].Width =
                grdEncabezados.ColumnDefinitions[indicePadre].Width;


            if (grdEncabezados.FindName("txt_" + (indicePadre)) != null)
            {
                // The header label may be a plain TextBlock or an Etiqueta, so its type is checked
                // before the cast that sets its width.
                if (grdEncabezados.FindName("txt_" + (indicePadre)).GetType().Equals(typeof(TextBlock)))
                {
                    ((TextBlock)grdEncabezados.FindName("txt_" + (indicePadre))).Width =
                    grdEncabezados.ColumnDefinitions[indicePadre].Width.Value;
                    ((TextBlock)grdEncabezados.FindName("txt_" + (indicePadre))).UpdateLayout();
                }
                else
                {
                    ((Etiqueta)grdEncabezados.FindName("txt_" + (indicePadre))).Width =
                    grdEncabezados.ColumnDefinitions[indicePadre].Width.Value;
                    ((Etiqueta)grdEncabezados.FindName("txt_" + (indicePadre))).UpdateLayout();
                }
                // Columnas stores the new width, which is the value that is saved and used when
                // the editor is rebuilt.
                Columnas[indicePadre].Width = grdEncabezados.ColumnDefinitions[indicePadre].Width.Value;
            }

            // Each row index up to the body grid's row count is tried; rows without a text cell in
            // this column return null and are skipped.
            for (int indexCamp = 0; indexCamp < grdBase.RowDefinitions.Count; indexCamp++)
            {
                if (grdBase.FindName(string.Format("txtCelda_{0}_{1}", indexCamp, indicePadre)) != null)
                {
                    ((TextBlock)grdBase.FindName(string.Format("txtCelda_{0}_{1}", indexCamp, indicePadre))).Width =
                        grdEncabezados.ColumnDefinitions[indicePadre].Width.Value;
                }
            }
            GrabarConfiguracionColumnasIsolatedStorage();
            // Clearing _editor makes CrearRenglonEditor build a new editor row that uses the new
            // column widths.
            _editor = null;
            CrearRenglonEditor();
            grdBase.UpdateLayout();
        }

        private void ObtenerConfiguracionColumnasIsolatedStorage()
        {
            // Nothing is read in design mode or when GrabarConfiguracion is off, so the widths set
            // in code remain.
            if (
                !DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual)
                && GrabarConfiguracion
                )
            {
                string configColumnas = string.Empty;
                string nombrePantalla = Name;
                if (!string.IsNullOrEmpty(nombrePantalla))
                {
                    // Slashes and pipes are removed from the name before it is used as the storage
                    // key, the same cleaning GrabarConfiguracionColumnasIsolatedStorage applies
                    // before saving.
                    nombrePantalla = nombrePantalla.Replace("/", "").Replace("|", "");
                    configColumnas = IsolatedStorage.LeerArchivo(nombrePantalla);
                    if (!string.IsNullOrEmpty(configColumnas))
                    {
                        string[] arrayCols = configColumnas.Split(new char[] { '|' });
                        int indiceCol = 0;
                        // Saved widths are used only when their count equals the current column
                        // count; otherwise the whole record is ignored.
                        if (arrayCols.Length.Equals(Columnas.Count))
                        {
                            foreach (var col in arrayCols)
                            {
                                // Each entry has the form index,width. Only the width is read, and
                                // it is applied by position, so "0,120|1,80" sets column 0 to 120
                                // and column 1 to 80.
                                Columnas[indiceCol].Width = double.Parse(col.Split(new char[] { ',' })[1]);
                                indiceCol++;
                            }
                        }
                    }
                }
            }
        }


        private void GrabarConfiguracionColumnasIsolatedStorage()
        {
            if (GrabarConfiguracion)
            {
                string nombrePantalla = Name;
                string configColumnas = string.Empty;
                int indiceCol = 0;
                if (!string.IsNullOrEmpty(nombrePantalla))
                {
                    foreach (ColumnaGrid col in Columnas)
                    {
                        // Each column adds "index,width|". Three columns of widths 100, 80 and 120
                        // give "0,100|1,80|2,120|".
                        configColumnas += string.Format("{0},{1}|", indiceCol, col.Width);
                        indiceCol++;
                    }
                    if (!string.IsNullOrEmpty(configColumnas))
                    {
                        // The trailing pipe is removed, so a split on '|' yields exactly one entry
                        // per column when the config is read back.
                        configColumnas = configColumnas.Substring(0, configColumnas.Length - 1);
                    }
                    IsolatedStorage.BorrarArchivo(nombrePantalla);
                    nombrePantalla = nombrePantalla.Replace("/", "").Replace("|", "");
                    IsolatedStorage.GrabarArchivo(configColumnas, nombrePantalla);
                }
            }
        }

        private string ObtenerNombrePantalla()
        {
            if (Principal != null)
            {
                // The screen name is the text of the second child of the selected tab's header
                // Grid inside tabPanelPrincipal. With no Principal, an empty string is returned.
                TabControl tab = (TabControl)Principal.FindName("tabPanelPrincipal");
                Grid grd = (Grid)((TabItem)tab.SelectedItem).Header;
                string nombrePantalla = ((TextBlock)grd.Children[1]).Text;
                return nombrePantalla;
            }
            return string.Empty;
        }

        private void HabilitarControl(bool habilitar)
        {
            IniciarGrid(false, true, null, false);
        }

        private bool ValidarUnicoTodosRegistros()
        {
            var retorno = true;
            // Columns are checked in order, and the first duplicate stops the loop with false.
            for (var numCol = 0; numCol < Columnas.Count; numCol++)
            {
                if (!ValidarUnico(ObtenerControlColumna(numCol)))
                {
                    return false;
                }
            }

            return retorno;
        }

        private bool ValidarUnico(UIElement col)
        {
            if (col != null)
            {
                // When a duplicate error is already pending, this call only clears the flag and
                // returns true without comparing again.
                if (!_hayErrorCampoUnico)
                {
                    var totalRenglon = ObtenerTotalRegistros();
                    var valorComparado = string.Empty;
                    if (col.GetType().Equals(typeof(CajaTexto)))
                    {
                        valorComparado = ((CajaTexto)col).Text;
                    }
                    else if (col.GetType().Equals(typeof(ComboText)))
                    {
                        valorComparado =
                            ((ComboText)col).SelectedId.ToString();
                    }

                    // Only columns that have a mapped property and the Unico flag, and whose
                    // control holds a non-empty value, are checked.
                    if (!string.IsNullOrEmpty(Columnas[ObtenerNumeroColumna(col)].PropiedadMapeo) &&
                        !string.IsNullOrEmpty(valorComparado) &&
                        Columnas[ObtenerNumeroColumna(col)].Unico)
                    {
                        for (var existente = 0; existente < totalRenglon; existente++)
                        {
                            // The selected row (IndiceSeleccionado is one-based) and the last row
                            // are skipped. With 5 rows and row 2 selected, items 0, 2 and 3 are
                            // compared.
                            if (existente != (IndiceSeleccionado - 1) && (existente < (totalRenglon - 1)))
                            {
                                var itemDatos = FuenteDatos.Cast<object>().ToList()[existente];
                                // Values are compared after lower-casing and trimming both sides,
                                // so " ABC" and "abc " count as duplicates; a match counts only
                                // while a row is being edited.
                                if (Tools.ObtenerValorPropiedad(Columnas[ObtenerNumeroColumna(col)].PropiedadMapeo,
                                                                itemDatos, false) != null &&
                                    Tools.ObtenerValorPropiedad(Columnas[ObtenerNumeroColumna(col)].PropiedadMapeo,
                                                                itemDatos, false).ToString().ToLower().TrimStart().
                                        TrimEnd().Equals(
                                            valorComparado.ToLower().TrimStart().TrimEnd()) &&
                                    EsEdicion)
                                {
                                    _hayErrorCampoUnico = true;
                                    // The second flag keeps repeated checks from stacking alerts
                                    // while one is open. Closing the alert refocuses the control
                                    // and clears both flags.
                                    if (!_existeMensajeCampoExistente)
                                    {
                                        _existeMensajeCampoExistente = true;
                                        string mensaje = string.Format("El campo {0} ya existe",
                                                  Columnas[ObtenerNumeroColumna(col)].Encabezado);
                                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Botones_Aceptar,
                                            (s, a) => { ((dynamic)col).Foco(150); _hayErrorCampoUnico = false; _existeMensajeCampoExistente = false; });
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    _hayErrorCampoUnico = false;
                }
            }
            return true;
        }
        
        private void CambiarImagenOrdenColumna(int col, ListSortDirection? orden)
        {
            // Every sort image is reset first, so only the sorted column shows an arrow.
            OcultarImagenesOrden();
            Image imgOrd = ObtenerImagenOrdenado(col);
            if (imgOrd != null)
            {
                // A null direction hides the column's image instead of choosing an arrow.
                if (orden.HasValue)
                {
                    imgOrd.Visibility = Visibility.Visible;
                    imgOrd.Stretch = Stretch.Uniform;
                    if (orden.Equals(ListSortDirection.Ascending))
                    {
                        imgOrd.Source =
                            new System.Windows.Media.Imaging.BitmapImage(
                                new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_desc.png",
                                        UriKind.Relative));
                    }
                    else
                    {
                        imgOrd.Source =
                            new System.Windows.Media.Imaging.BitmapImage(
                                new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_asc.png",
                                        UriKind.Relative));
                    }
                }
                else
                {
                    imgOrd.Visibility = Visibility.Collapsed;
                }
            }
        }
        private void OcultarImagenesOrden()
        {
            for (int indexCol = 0; indexCol < Columnas.Count; indexCol++)
            {
                // Every column index must have an imgOrd_{index} image registered in grdBase,
                // because the lookup result is used directly.
                ObtenerImagenOrdenado(indexCol).Source =
                    new System.Windows.Media.Imaging.BitmapImage(
                        new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_clean.png",
                                UriKind.Relative));
            }
        }
        private Image ObtenerImagenOrdenado(int col)
        {
            return ((Image)grdBase.FindName(string.Format("imgOrd_{0}", col)));
        }
        #endregion

        #region METODOS PUBLICOS
        public object ObtenerListaDatos()
        {
            // In editor mode a clone is returned, so changes made by the caller do not reach the
            // grid's own source.
            if (EsEditor)
            {
                object lista = default(object);
                if (FuenteDatos != null)
                {
                    lista = Tools.Clonar<object>(FuenteDatos);
                    // When the grid adds a trailing row automatically, the clone's last item is
                    // removed through RemoveAt, using the total row count minus one.
                    if (AgregaRenglonAutomatico)
                    {
                        lista.GetType().GetMethod("RemoveAt").Invoke(lista, new object[] { ObtenerTotalRegistros() - 1 });
                    }
                }
                return lista;
            }
            else
            {
                if (FuenteDatos != null)
                {
                    // A generic List is passed through ObtenerDatosCasteados; any other source
                    // type is returned as it is.
                    if (FuenteDatos.GetType().Name == "List`1")
                    {
                        return ObtenerDatosCasteados(FuenteDatos.Cast<object>().ToList());
                    }
                    else
                    {
                        return FuenteDatos;
                    }
                }
                else if (TipoEntidadCapturaLista != null)
                {
                    return Activator.CreateInstance(TipoEntidadCapturaLista);
                }
                return null;
            }
        }
        #endregion
    }
}
