/*
 * Holds the grid control's helpers for row coloring, inserting records, column widths, uniqueness
 * checks, sort icons, reading back the data list, writing editor values into the selected item,
 * and handling row clicks. Rows, cells, headers and sort icons are looked up by generated names
 * such as "renglon_{row}", "txtCelda_{row}_{col}", "txt_{col}" and "imgOrd_{col}", so each helper
 * depends on elements having been created under those names. All the helpers share FuenteDatos,
 * Columnas, IndiceSeleccionado, EsEdicion and the editor row _editor. Row numbers used for
 * selection and editing start at 1, while list positions in FuenteDatos start at 0, so the code
 * converts between them with +1 and -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.Primitives;
using System.Reflection;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using System.ComponentModel;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
        #region Medotos públicos
        /// <summary>
        /// Paints one row: its Border gets the background color and only text-type cells get the
        /// foreground color; nothing happens when no data source is bound or the row border is not
        /// found.
        /// </summary>
        private void CambiarColor(Color fondo, Color letra, int indiceRenglon)
        {
            if ((IEnumerable)GetValue(_fuenteDatos) != null)
            {
                Border renglon = (Border)grdBase.FindName(string.Format("renglon_{0}", indiceRenglon));
                if (renglon != null)
                {
                    renglon.Background = new SolidColorBrush(fondo);
                    int numColumna = 0;
                    foreach (var columna in Columnas)
                    {
                        if (columna.TipoColumna == enumTipoColumna.Texto)
                        {
                            // A failed lookup or cast on one cell is ignored, so the remaining
                            // cells are still recolored.
                            try
                            {
                                TextBlock celda = (TextBlock)grdBase.FindName(string.Format("txtCelda_{0}_{1}", indiceRenglon, numColumna));
                                if (celda != null)
                                {
                                    celda.Foreground = new SolidColorBrush(letra);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The counter advances for every column, text or not, so the generated
                        // cell name always matches the column's position in Columnas.
                        numColumna++;
                    }
                }
            }
        }
        /// <summary>
        /// Inserts into FuenteDatos through reflection, so the data source must expose a public
        /// Insert(int, object) method. When no object is given, a new instance of
        /// TipoEntidadCaptura is created, which needs a parameterless constructor. The grid is then
        /// rebuilt and the editor opens on the inserted row, which is numbered indiceInsertar + 1
        /// because grid rows start at 1.
        /// </summary>
        public void InsertarRegistro(int indiceInsertar, bool proponerRegistro = true, object objInsertar = null)
        {
            if (FuenteDatos != null)
            {
                FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new object[] { indiceInsertar, objInsertar == null? Activator.CreateInstance(TipoEntidadCaptura): objInsertar });

                // ProponerUltimoRenglon is false only while the grid is rebuilt and the editor
                // starts for an insert at list position 1; it is set back to true at the end,
                // whatever its earlier value.
                if (indiceInsertar == 1)
                {
                    ProponerUltimoRenglon = false;
                }

                IniciarGrid(false, true);

                IniciarEdicion(indiceInsertar + 1);

                // When inserting at position 0 there is no earlier record, so nothing is proposed.
                // Example: inserting at 2 opens row 3 and copies values from list item 1, the
                // record just before the new one.
                if (indiceInsertar > 0)
                {
                    if (proponerRegistro)
                        AsignarValoresEditor(FuenteDatos.Cast<Object>().ToList()[indiceInsertar - 1]);
                }

                ProponerUltimoRenglon = true;
                // These flags tell the rest of the control that the row being edited is a new one
                // and give its 1-based row number.
                EsRenglonInsertado = true;
                IndiceRenglonInsertado = indiceInsertar + 1;
                if (InsertoRegistro != null)
                {
                    // The event is raised only after the editor is open, with the data source
                    // passed as the sender.
                    InsertoRegistro(FuenteDatos, new EventArgs());
                }
            }

        }
        /// <summary>
        /// Expects _bdrMensaje's child to be a Grid whose first child is a TextBlock. Hiding only
        /// collapses the border and leaves the old text and color in place; showing without a color
        /// resets the background to white.
        /// </summary>
        public void MostrarMensaje(bool mostrar, string mensaje = "", SolidColorBrush color = null)
        {
            if (_bdrMensaje != null)
            {
                if (!mostrar)
                {
                    _bdrMensaje.Visibility = Visibility.Collapsed;

                }
                else
                {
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
        }
        /// <summary>
        /// Handles a finished splitter drag. An open edit is ended first because the editor row is
        /// thrown away and rebuilt at the end. The new header width is then copied to the body
        /// column, the header label, the column model and every cell, and is also saved.
        /// </summary>
        private void ActualizarAnchoColumnaSplitter(Object sender)
        {
            if (EsEdicion)
            {
                TerminarEdicion();
            }
            // The column index is the second '_' segment of the splitter's name; for example, a
            // name such as "x_3" gives column 3.
            int currentCol = int.Parse(((GridSplitter)sender).Name.Split('_')[1]);
            grdBase.ColumnDefinitions[currentCol].Width = grdEncabezados.ColumnDefinitions[currentCol].Width;

            if (grdEncabezados.FindName("txt_" + currentCol) != null)
            {
                // The header element is either a TextBlock or otherwise an Etiqueta, and both get
                // the same width.
                if (grdEncabezados.FindName("txt_" + currentCol).GetType().Equals(typeof(TextBlock)))
                {
                    ((TextBlock)grdEncabezados.FindName("txt_" + currentCol)).Width = grdEncabezados.
                    ColumnDefinitions[currentCol].Width.Value;
                    ((TextBlock)grdEncabezados.FindName("txt_" + currentCol)).UpdateLayout();
                }
                else
                {
                    ((Etiqueta)grdEncabezados.FindName("txt_" + currentCol)).Width = grdEncabezados.
                    ColumnDefinitions[currentCol].Width.Value;
                    ((Etiqueta)grdEncabezados.FindName("txt_" + currentCol)).UpdateLayout();
                }

                Columnas[currentCol].Width = grdEncabezados.
                    ColumnDefinitions[currentCol].Width.Value;
            }
            // The body's row count bounds the row numbers tried, and any row with no cell of that
            // name is skipped.
            for (int i = 0; i < grdBase.RowDefinitions.Count; i++)
            {
                if (grdBase.FindName("txtCelda_" + i + "_" + currentCol) != null)
                {
                    ((TextBlock)grdBase.FindName("txtCelda_" + i + "_" + currentCol)).Width =
                   grdEncabezados.ColumnDefinitions[currentCol].Width.Value;
                }
            }
            // The widths are saved before _editor is cleared, so that CrearRenglonEditor builds a
            // new editor row with the updated widths.
            GrabarConfiguracionColumnasIsolatedStorage();
            _editor = null;
            CrearRenglonEditor();
            grdBase.UpdateLayout();
        }

        /// <summary>
        /// Restores column widths saved under the control's Name, with '/' and '|' removed. This is
        /// skipped in design mode, when GrabarConfiguracion is off, or when the control has no
        /// name.
        /// </summary>
        private void ObtenerConfiguracionColumnasIsolatedStorage()
        {
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                if (GrabarConfiguracion)
                {
                    string strConfiguracion = "";
                    string strNombre = this.Name;
                    if (!string.IsNullOrEmpty(strNombre))
                    {
                        strNombre = strNombre.Replace("/", "").Replace("|", "");

                        strConfiguracion = IsolatedStorage.LeerArchivo(strNombre);

                        if (!string.IsNullOrEmpty(strConfiguracion))
                        {
                            // The stored format is "index,width" pairs joined by '|'. The widths
                            // are applied by position and the stored index is ignored. For
                            // example, "0,120|1,80" sets Columnas[0].Width to 120 and
                            // Columnas[1].Width to 80.
                            string[] propiedades = strConfiguracion.Split('|');
                            int indiceColumna = 0;
                            // A saved entry whose count differs from the current number of columns
                            // is ignored as a whole, so no width is applied to the wrong column.
                            if (propiedades.Length.Equals(Columnas.Count))
                            {
                                foreach (var columna in propiedades)
                                {
                                    Columnas[indiceColumna].Width = double.Parse(columna.ToString().Split(',')[1]);
                                    indiceColumna++;
                                }
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the "index,width|index,width" string that
        /// ObtenerConfiguracionColumnasIsolatedStorage reads, one pair for each column in order.
        /// </summary>
        private void GrabarConfiguracionColumnasIsolatedStorage()
        {
            if (GrabarConfiguracion)
            {
                string strNombre = this.Name;
                string strConfiguracion = "";
                int i = 0;
                if (!string.IsNullOrEmpty(strNombre))
                {
                    foreach (var columna in Columnas)
                    {
                        strConfiguracion += string.Format("{0},{1}|", i, columna.Width);
                        i++;
                    }
                    // The trailing '|' is removed only when the string is not empty; with no
                    // columns, Length - 1 would be -1.
                    if (!string.IsNullOrEmpty(strConfiguracion))
                    {
                        strConfiguracion = strConfiguracion.Substring(0, strConfiguracion.Length - 1);
                    }

                    IsolatedStorage.BorrarArchivo(strNombre);
                    strNombre = strNombre.Replace("/", "").Replace("|", "");
                    IsolatedStorage.GrabarArchivo(strConfiguracion, strNombre);
                }
            }
        }
        /// <summary>
        /// Reads the title of the selected tab in Principal's "tabPanelPrincipal": the tab header
        /// must be a Grid whose second child is a TextBlock. It returns an empty string when
        /// Principal is null.
        /// </summary>
        private string ObtenerNombrePantalla()
        {
            if (Principal != null)
            {
                TabControl tab = (TabControl)Principal.FindName("tabPanelPrincipal");
                Grid pestaniaSeleccionada = (Grid)((TabItem)tab.SelectedItem).Header;
                string Nombre = ((TextBlock)pestaniaSeleccionada.Children[1]).Text;
                return Nombre;

            }
            else
            {
                return string.Empty;
            }


        }

        /// <summary>
        /// Only rebuilds the grid with IniciarGrid(false, true), the same call used after an
        /// insert.
        /// </summary>
        private void HabilitarControl(bool habilitar)
        {
            IniciarGrid(false, true);
        }
        /// <summary>
        /// Checks each column's editor control in turn and stops at the first one that fails
        /// ValidarUnico.
        /// </summary>
        private bool ValidarUnicoTodosRegistros()
        {
            bool existe = true;
            for (int indiceColumna = 0; indiceColumna < Columnas.Count; indiceColumna++)
            {
                if (!ValidarUnico(ObtenerControlColumna(indiceColumna)))
                {
                    return false;
                }
            }
            return existe;
        }
        /// <summary>
        /// Returns false only while editing, and only when the column has a PropiedadMapeo, is
        /// marked Unico, and its editor value matches another record after trimming and ignoring
        /// case. Only CajaTexto text and ComboText SelectedId are read; any other control gives an
        /// empty value and passes.
        /// </summary>
        private bool ValidarUnico(UIElement col)
        {
            if (col != null)
            {
                // After a failure sets _hayErrorCampoUnico, the next call clears the flag and
                // returns true without checking.
                if (!_hayErrorCampoUnico)
                {
                    int totalRegistros = ObtenerTotalRegistros();
                    string valor = string.Empty;

                    if (col.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)col).Text;
                    }

                    if (col.GetType().Equals(typeof(ComboText)))
                    {
                        valor = (((ComboText)col).SelectedId).ToString();
                    }

                    if (!string.IsNullOrEmpty(Columnas[ObtenerNumeroColumna(col)].PropiedadMapeo) &&
                        !string.IsNullOrEmpty(valor))
                    {
                        if (Columnas[ObtenerNumeroColumna(col)].Unico)
                        {
                            for (int i = 0; i < totalRegistros; i++)
                            {
                                // The record being edited is skipped: IndiceSeleccionado is
                                // 1-based, so a selection of 3 skips list item 2.
                                if (i != (IndiceSeleccionado - 1))
                                {
                                    // The last record in the source is never compared.
                                    if (i < (totalRegistros - 1))
                                    {
                                        var registro = FuenteDatos.Cast<Object>().ToList()[i];

                                        if (Tools.ObtenerValorPropiedad(Columnas[ObtenerNumeroColumna(col)].PropiedadMapeo, registro, false) != null)
                                        {
                                            if (Tools.ObtenerValorPropiedad(Columnas[ObtenerNumeroColumna(col)].PropiedadMapeo, registro, false).ToString()
                                                .ToLower().TrimStart().TrimEnd().Equals(valor.ToLower().TrimStart().TrimEnd()))
                                            {
                                                if (EsEdicion)
                                                {
                                                    _hayErrorCampoUnico = true;
                                                    // _existeMensajeCampoExistente keeps repeated
                                                    // failures from stacking alerts; it is cleared when
                                                    // the alert's callback runs.
                                                    if (!_existeMensajeCampoExistente)
                                                    {
                                                        _existeMensajeCampoExistente = true;
                                                        CajaAlerta.Mostrar(
    string.Format("El campo {0} ya existe", Columnas[ObtenerNumeroColumna(col)].Encabezado),
    enumTipoAlerta.Advertencia,
    enumTipoSecuenciaBotones.Vacio,
    (sender, e) =>
    {
        _existeMensajeCampoExistente = false;
    }
    );
                                                    }
                                                    return false;
                                                }
                                            }
                                        }
                                    }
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

        /// <summary>
        /// First resets every column's icon to the cleared image, then shows the ascending or
        /// descending image on the chosen column; a null order collapses that column's icon.
        /// </summary>
        private void CambiarImagenOrdenColumna(int col, ListSortDirection? orden)
        {
            OcultarImagenesOrden();
            Image ord = ObtenerImagenOrdenado(col);

            if (ord != null)
            {
                if (orden != null)
                {
                    ord.Visibility = Visibility.Visible;
                    ord.Stretch = Stretch.UniformToFill;
                    if (orden.Equals(ListSortDirection.Ascending))
                    {
                        ord.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_asc.png", UriKind.Relative));
                    }
                    else
                    {
                        ord.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_desc.png", UriKind.Relative));
                    }
                }
                else
                {
                    ord.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Only swaps each column's sort image for the cleared one and leaves visibility as it is;
        /// every column is expected to have an "imgOrd_{i}" image.
        /// </summary>
        private void OcultarImagenesOrden()
        {
            for (int i = 0; i < Columnas.Count; i++)
            {

                Image img = ObtenerImagenOrdenado(i);
                img.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_clean.png", UriKind.Relative));
            }
        }
        private Image ObtenerImagenOrdenado(int col)
        {
            return (Image)grdBase.FindName(string.Format("imgOrd_{0}", col));
        }
        /// <summary>
        /// In editor mode this returns the result of Tools.Clonar on FuenteDatos. When
        /// AgregaRenglonAutomatico is on, the last entry of that result is removed, at index
        /// ObtenerTotalRegistros() - 1. Outside editor mode the source is returned either as is or
        /// through ObtenerDatosCasteados.
        /// </summary>
        public object ObtenerListaDatos()
        {
            if(EsEditor)
            {
                object listaRegistros = null;
                if (FuenteDatos != null)
                {
                    listaRegistros = Tools.Clonar<object>(FuenteDatos);

                    if (AgregaRenglonAutomatico)
                    {
                        listaRegistros.GetType().GetMethod("RemoveAt").Invoke(listaRegistros, new object[] { (ObtenerTotalRegistros() - 1) });
                    }
                }

                return listaRegistros;
            }
            else
            {
                if (FuenteDatos != null)
                {
                    // The runtime type name is compared, so any generic type named List`1 goes
                    // through ObtenerDatosCasteados and every other type is returned unchanged.
                    if (FuenteDatos.GetType().Name == "List`1")
                    {
                        return ObtenerDatosCasteados(FuenteDatos.Cast<Object>().ToList());
                    }
                    else
                        return FuenteDatos;
                }
                else
                {
                    // With no data source, an empty TipoEntidadCapturaLista instance is returned
                    // if that type is set, and null otherwise.
                    if (TipoEntidadCapturaLista != null)
                    {
                        return Activator.CreateInstance(TipoEntidadCapturaLista);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the editor row's values into ItemSeleccionado. idxFila counts every child,
        /// including Etiqueta labels, so the editor's children must be in the same order as
        /// Columnas.
        /// </summary>
        private void AsignarValoresEditoresRgistro()
        {
            if (ItemSeleccionado != null)
            {
                var idxFila = 0;
                foreach (UIElement control in _editor.Children)
                {
                    if (!control.GetType().Equals(typeof(Etiqueta)))
                    {
                        if (control.GetType().Equals(typeof(CajaTexto)))
                        {
                            var txtValor = (CajaTexto)control;
                            if (!string.IsNullOrEmpty(Columnas[idxFila].PropiedadMapeo))
                            {
                                try
                                {
                                    // Text is passed to Tools.SetearValorPropiedad as a string;
                                    // any exception is shown as an info alert and the loop moves
                                    // on to the next control.
                                    Tools.SetearValorPropiedad(Columnas[idxFila].PropiedadMapeo, ItemSeleccionado, txtValor.Text);
                                }
                                catch (Exception ex)
                                {
                                    CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar);
                                }
                            }
                        }
                        else if (control.GetType().Equals(typeof(ctrlFecha)))
                        {
                            var txtFecha = (ctrlFecha)control;
                            if (!string.IsNullOrEmpty(Columnas[idxFila].PropiedadMapeo))
                            {
                                // Dates are set directly through reflection, so PropiedadMapeo
                                // must name a property declared on the item itself, not a dotted
                                // path.
                                ItemSeleccionado.GetType().GetProperty(Columnas[idxFila].PropiedadMapeo).SetValue(ItemSeleccionado, txtFecha.Fecha, null);
                            }
                        }
                        else if (control.GetType().Equals(typeof(ComboText)))
                        {
                            var cmbId = (ComboText)control;
                            if (!string.IsNullOrEmpty(Columnas[idxFila].PropiedadMapeo))
                            {
                                // A SelectedId above 0 is written as a string. Otherwise the first
                                // segment of the path is set to null; for example, a mapping
                                // "Cliente.Id" nulls the Cliente property.
                                if (cmbId.SelectedId > 0)
                                {
                                    try
                                    {
                                        Tools.SetearValorPropiedad(Columnas[idxFila].PropiedadMapeo, ItemSeleccionado, cmbId.SelectedId.ToString());
                                    }
                                    catch (Exception ex)
                                    {
                                        CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar);
                                    }
                                }
                                else
                                {
                                    ItemSeleccionado.GetType().GetProperty(Columnas[idxFila].PropiedadMapeo.Split('.')[0]).SetValue(ItemSeleccionado, null, null);
                                }
                            }
                        }
                        else
                            if (control.GetType().Equals(typeof(CajaCheck)))
                            {
                                // The check state (IsChecked) is set through reflection on the
                                // property named by PropiedadMapeo.
                                ItemSeleccionado.GetType().GetProperty(Columnas[idxFila].PropiedadMapeo).SetValue(ItemSeleccionado, ((CajaCheck)control).IsChecked, null);
                            }
                    }
                    idxFila++;
                }
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// The second '_' segment of the cell name is the row number in the txtCelda_{row}_{col}
        /// pattern; it is held in col and used to select the row.
        /// </summary>
        private void ClicRenglonGrid(object sender, MouseButtonEventArgs e)
        {
            TextBlock txt = (TextBlock)sender;
            int col = int.Parse(txt.Name.Split('_')[1]);
            SeleccionarRenglon(col);

            if (MouseButtonHelper.IsDoubleClick(sender, e))
            {
                if (ClicRenglon != null)
                {
                    ClicRenglon(enumClickGrid.DobleClick, new EventArgs());
                }
                // During a double-click edit, AplicaNavegacionEnter is off while IniciarEdicion
                // runs and is set back to true afterwards.
                AplicaNavegacionEnter = false;
                IniciarEdicion(IndiceSeleccionado);
                AplicaNavegacionEnter = true;
            }
            else
            {
                if (ClicRenglon != null)
                {
                    ClicRenglon(enumClickGrid.Simple, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Selects the clicked row before the menu opens, then raises ClicDerechoRenglon with the
        /// row number as the sender.
        /// </summary>
        private void ClicDerechoRenglonGrid(object sender, MouseButtonEventArgs e)
        {
            TextBlock txt = (TextBlock)sender;
            int numRenglon = int.Parse(txt.Name.Split('_')[1]);
            SeleccionarRenglon(numRenglon);
            MostrarMenu(e);
            if (ClicDerechoRenglon != null)
            {
                ClicDerechoRenglon(numRenglon, e);
            }
        }

        /// <summary>
        /// The menu is built only once, on first use, with four items, and its click handler is
        /// attached at that point.
        /// </summary>
        private void MostrarMenu(MouseButtonEventArgs e)
        {
            if (ManejaContextMenu)
            {
                if (_menu == null)
                {
                    _menu = new MenuClickDerecho()
                    {
                        Visibility = Visibility.Visible
                    };
                    _menu.Fondo = null;
                    _menu.FocoItem = null;

                    _menu.Items.Add(new ClickDerechoItem { Nombre = "copiar", Texto = "Copiar", Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/copiar.png", UriKind.RelativeOrAbsolute)) } });
                    _menu.Items.Add(new ClickDerechoItem { Nombre = "pegar", Habilitado = false, Texto = "Pegar", Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/pegar.png", UriKind.RelativeOrAbsolute)) } });
                    _menu.Items.Add(new ClickDerechoItem { Nombre = "insertar", Texto = "Insertar", Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/insertar_renglon.png", UriKind.RelativeOrAbsolute)) } });
                    _menu.Items.Add(new ClickDerechoItem { Nombre = "eliminar", Texto = "Eliminar", Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/borrar_renglon.png", UriKind.RelativeOrAbsolute)) } });

                    _menu.ClickMenu += new EventHandler(_menu_ClickMenu);
                }
                // HabilitarMenu(1, …) is called with false when the selected row number equals the
                // record count, that is, on the last row, and with true otherwise.
                if (IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                {
                    _menu.HabilitarMenu(1, false);
                }
                else
                {
                    _menu.HabilitarMenu(1, true);
                }
                // GetPosition(null) gives the point relative to the application root. The menu is
                // positioned even while editing but is shown only when no edit is open.
                _menu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
                if (!EsEdicion)
                {
                    _menu.Mostrar(true);
                }
            }
        }
        /// <summary>
        /// Devuelve la posición en la que debe colocarse el scroll vertical de acuerdo al renglón que se esta colocando al centro
        /// </summary>
        /// <param name="child">Control seleccionado</param>
        /// <param name="scrollViewer">Scroll vertical</param>
        /// <param name="numR">Numero de renglon que se colocará al centro</param>
        private double GetVerticalOffset(FrameworkElement child, ScrollViewer scrollViewer, int numR)
        {
            // Uses a fixed row height of 18. Example: with ActualHeight 200, temp10 = 200 / 18 - 2
            // ≈ 9.11 and v1 ≈ 4.56. For numR = 20, v2 = 20 × 18 - 18 = 342, and 342 - 4.56 × 18 ≈
            // 260. For numR = 5, which is not above 9.11, the offset is 0.
            int numRegistros = ObtenerTotalRegistros();
            int altoRenglon = 18;
            int numR1 = numR;
            double temp10 = Math.Abs(ActualHeight / altoRenglon) - 2;
            double v1 = temp10 / 2;
            double v2 = ((numR * altoRenglon) - altoRenglon);
            if (numR > temp10)
            {
                v2 -= v1 * altoRenglon; //centramos el scroll
            }
            else
            {
                v2 = 0;
            }
            // Negative results are clamped to 0, the top of the scroll range.
            if (v2 < 0)
            {
                return 0;
            }
            else
            {
                return v2;
            }
        }

        #endregion
    }
}
