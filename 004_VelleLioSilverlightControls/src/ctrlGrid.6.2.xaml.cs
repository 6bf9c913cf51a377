/*
 * Builds and drives a row-based grid from a list of records. DibujarColumnas lays out header
 * cells, sort images and column splitters in grdEncabezados, and gives grdBase matching column
 * widths. The row methods then add one Border named "renglon_N" per record, with N counted from 1.
 * Selection, deselection and removal all find rows again by that name, and IndiceSeleccionado
 * remembers the current one. Index 0, or an index past the last record, moves focus out of the
 * grid instead. Sorting reorders FuenteDatos by reading property values through reflection and
 * records the field and direction in _campoOrdenado and _direccionOrdenado, which header clicks
 * use to toggle the direction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
        #region "Metodos"

        /// <summary>
        /// Highlights row numRenglon and makes it current. An index with no row border is not an
        /// error: it takes focus backwards (0) or forwards (past the last record).
        /// </summary>
        public void SeleccionarRenglon(int numRenglon,bool esclickRenglon =false,bool centrar = false)
        {
            // Does nothing at all while the grid is disabled or row selection is turned off, not
            // even the focus moves below.
            if (Habilitar && PuedeSeleccionarRenglon)
            {
                AsignarAyuda();

                if (_menu != null)
                {
                    _menu.Mostrar(false);
                }

                // fl is called only when the index really changes. It gets an object array holding
                // the new index first and the previous one second.
                if (numRenglon != IndiceSeleccionado)
                {
                    if (fl != null)
                    {
                        fl(new object[] { numRenglon, IndiceSeleccionado }, new EventArgs());
                    }
                }
                      
                // Any open edit is closed before the highlight moves.
                TerminarEdicion(false);
                // Rows are found by name, so index 0 or an index past the drawn rows returns null,
                // and only the boundary handling further down runs.
                Border br = (Border)grdBase.FindName(String.Format("renglon_{0}", numRenglon));

                if (br != null)
                {
                    // Runs while IndiceSeleccionado still holds the old index, so the previous row
                    // is restored before the new one is marked.
                    DeSeleccionarRenglon(IndiceSeleccionado);

                    // Both branches give a border of 1 on every side.
                    if (numRenglon == 1)
                    {
                        br.BorderThickness = new Thickness(1);
                    }
                    else
                    {
                        br.BorderThickness = new Thickness(1, 1, 1, 1);
                    }

                    br.BorderBrush = new SolidColorBrush(Colors.Red);

                    // Only rows that still show one of the default backgrounds are tinted; a row
                    // with any other background keeps it. Background must be a SolidColorBrush or
                    // the cast fails.
                    if (((SolidColorBrush)br.Background).Color.ToString() == "#FFF8FBFD" || ((SolidColorBrush)br.Background).Color.ToString() == "#00FFFFFF")
                    {
                        br.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#A3E1FF"));
                    }

                    // A selection made by clicking leaves the scroll position alone. Otherwise the
                    // row is brought into view and, with centrar, moved to the offset
                    // GetVerticalOffset computes.
                    if (!esclickRenglon)
                    {
                        scroll.ScrollIntoView(br);

                        if (centrar)
                        {
                            scroll.ScrollToVerticalOffset(GetVerticalOffset(br, scroll, numRenglon));
                        }
                    }

                    Focus();
                    // Set only when a row border was found, so index 0 or past-the-end never
                    // becomes the stored selection.
                    IndiceSeleccionado = numRenglon;
                    AsignarAyuda();
                }
                
                // Leaving backwards: the first control closes its popup, or if none is found asks
                // the page for the previous tab; any other control passes focus to the previous
                // control. ga is called afterwards in every case.
                if (numRenglon.Equals(0))
                {
                    if (this.EsPrimerControl)
                    {
                        Popup ppInicio = (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this.Parent, "");
                        if (ppInicio != null)
                        {
                            ppInicio.Close();
                        }
                        else
                        {
                            if (this.Paginabase != null)
                            {
                                this.Paginabase.NavegarTabAnterior();
                            }
                        }

                    }
                    else
                    {
                        EnviarFocoControlAnterior();
                    }

                    if (ga != null)
                    {
                        ga(this, new EventArgs());
                    }
                }

                // Leaving forwards: the last control sends focus to the page's button bar, or to
                // the popup's button bar when there is no page; otherwise focus goes to the next
                // control.
                if (numRenglon > ObtenerTotalRegistros())
                {
                    if (EsUltimoControl)
                    {
                        if (this.Paginabase != null)
                        {
                            if (this.Paginabase.ObtenerBarraBotones() != null)
                            {
                                this.Paginabase.ObtenerBarraBotones().EnviarFoco();
                            }
                        }
                        else
                        {
                            Popup ppInicio = (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this.Parent, "");

                            if (ppInicio != null)
                            {
                                if (ppInicio.ObtenerBarraBotones() != null)
                                {
                                    ppInicio.ObtenerBarraBotones().EnviarFoco();
                                    // 150 ms after the button bar takes focus, the popup itself is
                                    // given focus again.
                                    Tools.TimerUnaSolaVez(150, (s, ee) => {
                                        ppInicio.EnviarFoco();
                                    });
                                }
                            }
                        }
                    }
                    else
                    {
                        this.EnviarFocoControlSiguiente();
                    }
                }
            }           
        }

        /// <summary>
        /// Writes TextoAyuda into the help text block, either the one on Principal or the one
        /// inside the ancestor DockPanel named "dpPopup". With neither present, nothing is shown.
        /// </summary>
        private void AsignarAyuda()
        {
            if (this.Principal != null)
            {
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyuda;
            }
            else
            {
                DockPanel dp = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel),this, "dpPopup");

                if (dp != null)
                {
                    if(dp.FindName("txtAyudaPopup") != null)
                    {
                        ((ctrlBloqueTexto)dp.FindName("txtAyudaPopup")).Text = TextoAyuda;
                    }
                }
            }
        }

        /// <summary>
        /// Restores a row to its unselected look. Negative indices and unknown rows are ignored.
        /// </summary>
        public void DeSeleccionarRenglon(int numRenglon)
        {
            if (numRenglon >= 0)
            { 
                Border br = (Border)grdBase.FindName(String.Format("renglon_{0}", numRenglon));
                if (br != null)
                {
                    br.BorderThickness = new Thickness(1, 0, 1, 1);
                    br.BorderBrush = new SolidColorBrush(Colors.LightGray);
                    // The highlight colour, with full alpha, is among the values reset here, so a
                    // row tinted by SeleccionarRenglon gets its zebra colour back. Other custom
                    // backgrounds stay.
                    if (((SolidColorBrush)br.Background).Color.ToString() == "#FFF8FBFD" || ((SolidColorBrush)br.Background).Color.ToString() == "#00FFFFFF" || ((SolidColorBrush)br.Background).Color.ToString() == "#FFA3E1FF")
                    {
                        // Parity matches DibujarRenglones: odd rows use Color1 and even rows
                        // Color2, so row 3 gets Color1 and row 4 gets Color2.
                        if (numRenglon % 2 != 0)
                        {
                            br.Background = new SolidColorBrush(Color1);
                        }
                        else
                        {
                            br.Background = new SolidColorBrush(Color2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts FuenteDatos by a column, with an optional second column as tie-breaker, and
        /// replaces the source with the sorted result. When orden is omitted it is
        /// default(ListSortDirection), which is Ascending.
        /// </summary>
        public void OrdenarPorColumna(int numeroColumna, ListSortDirection orden = default(ListSortDirection), int segundaColumna = -1)
        {
            if (FuenteDatos != null)
            {

                // In an editor that adds a blank row automatically, the last record is removed
                // first so it does not take part in the sort.
                if (EsEditor && AgregaRenglonAutomatico)
                {
                    EliminarRenglon(this.ObtenerTotalRegistros() - 1, false, false, false);
                }


                if (fg != null)
                {
                    fg(this, new EventArgs());
                }

                var numColumna = numeroColumna;
                // The sort key is the column's mapped property, unless the column has a Render and
                // OrdenarPorRender is set; then the Render name is used as the property name.
                var ordenarPor = Columnas[numColumna].PropiedadMapeo;

                if (!String.IsNullOrEmpty(Columnas[numColumna].Render))
                {
                    if (Columnas[numColumna].OrdenarPorRender)
                    {
                        ordenarPor = Columnas[numColumna].Render;
                    }
                }

                var ordenarPorDespues = "";

                // The tie-breaker always uses the second column's mapped property, never its
                // Render.
                if (segundaColumna >= 0)
                {
                    ordenarPorDespues = Columnas[segundaColumna].PropiedadMapeo;
                }

                // Values are read from each item's runtime type by property name, so every item
                // must expose that property. Values are compared with the default comparer, so
                // they must be mutually comparable.
                IEnumerable<object> Datos = FuenteDatos?.Cast<object>();
                // One direction applies to both keys: descending uses ThenByDescending for the
                // tie-breaker as well.
                if (orden == ListSortDirection.Ascending)
                {
                    if (String.IsNullOrEmpty(ordenarPorDespues))
                    {
                        Datos = Datos?.OrderBy(x => x.GetType().GetProperty(ordenarPor).GetValue(x, null));
                    }
                    else
                    {
                        Datos = Datos?.OrderBy(x => x.GetType().GetProperty(ordenarPor).GetValue(x, null)).ThenBy(c => c.GetType().GetProperty(ordenarPorDespues).GetValue(c, null));
                    }
                   
                }
                else
                {
                    if (String.IsNullOrEmpty(ordenarPorDespues))
                    {
                        Datos = Datos?.OrderByDescending(x => x.GetType().GetProperty(ordenarPor).GetValue(x, null));
                    }
                    else
                    {
                        Datos = Datos?.OrderByDescending(x => x.GetType().GetProperty(ordenarPor).GetValue(x, null)).ThenByDescending(c => c.GetType().GetProperty(ordenarPorDespues).GetValue(c, null));
                    }
                   
                }

                // When TipoEntidadCapturaLista is set, the sorted items are copied into a new
                // instance of that type; otherwise FuenteDatos becomes a plain list of objects.
                if (this.TipoEntidadCapturaLista != null)
                {
                    FuenteDatos = (IEnumerable)ObtenerDatosCasteados(Datos?.ToList());
                }
                else
                {
                    FuenteDatos = Datos?.ToList(); //ToList para evitar pantallazo de la lista.
                }
                
                // Stores the key that was actually used (the Render name when that applied). The
                // header-click path compares against it to decide whether to toggle.
                _campoOrdenado = ordenarPor;

                // The header icon shows _direccionOrdenado, not the orden argument. The click path
                // sets that field before calling, while a direct call leaves it unchanged.
                CambiarImagenOrdenColumna(numColumna, _direccionOrdenado);

                if (fh != null)
                {
                    fh(this, new EventArgs());
                }
            }

        }

        /// <summary>
        /// Handles a header click by choosing the direction and tie-breaker, then calling the
        /// public overload. All of this runs on a new thread.
        /// </summary>
        private void OrdenarPorColumna(object sender)
        {
            new Thread(() =>
            {
                int numColumna = Convert.ToInt32((sender as Image).GetValue(Grid.ColumnProperty));
                ListSortDirection orden = ListSortDirection.Ascending;
                string[] campos = { };
                int segundaColumna = -1;

                // Column 0 breaks ties on column 1 and column 1 on column 2. Column 0 also starts
                // descending when its mapped property is one of the three listed names.
                if (numColumna.Equals(0))
                {
                    campos = new[] { "PaisId", "EstadoId", "MunicipioId" };
                    segundaColumna = 1;
                }
                if (numColumna.Equals(1))
                {
                    segundaColumna = 2;
                }


                foreach (var campo in campos)
                {
                    if (Columnas[numColumna].PropiedadMapeo.Equals(campo))
                    {
                        orden = ListSortDirection.Descending;
                    }
                }

                // Every sort image, found by the name "imgOrd_N", is reset to the neutral picture
                // before the new direction is drawn.
                int pos = 0;
                foreach (ColumnaGrid columna in Columnas)
                {
                    Image img = (Image)grdEncabezados.FindName(string.Format("imgOrd_{0}", pos));
                    pos++;

                    if (img != null)
                    {
                        img.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_clean.png", UriKind.Relative));
                        img.Cursor = Cursors.Hand;
                    }
                }

                // The direction toggles only when both the clicked column and its tie-breaker map
                // to the field sorted last. For example, Ascending becomes Descending. Otherwise
                // the starting direction chosen above is stored.
                if (Columnas[numColumna].PropiedadMapeo.Equals(_campoOrdenado) && Columnas[segundaColumna].PropiedadMapeo.Equals(_campoOrdenado))
                {
                    if (_direccionOrdenado == ListSortDirection.Ascending)
                    {
                        _direccionOrdenado = ListSortDirection.Descending;
                    }
                    else
                    {
                        _direccionOrdenado = ListSortDirection.Ascending;
                    }

                    orden = _direccionOrdenado;
                }
                else
                {
                    _direccionOrdenado = orden;
                }
               

                OrdenarPorColumna(numColumna, orden, segundaColumna);
            }).Start();
        }

        /// <summary>
        /// Removes the record at IndiceRenglonInsertado, which is a 1-based row number; -1 means
        /// there is none. Row 3 removes the third item (list index 2).
        /// </summary>
        public void EliminarRenglonInsertado()
        {
            if (IndiceRenglonInsertado >= 0)
            {
                IEnumerable lista = FuenteDatos;
                // Remove is found by reflection on the source's runtime type, so that type needs a
                // Remove method that takes the item.
                lista.GetType().GetMethod("Remove").Invoke(lista, new[] { FuenteDatos.Cast<object>().ToList()[IndiceRenglonInsertado - 1] });
                // Resetting to -1 makes a second call a no-op.
                IndiceRenglonInsertado = -1;
            }
        }

        /// <summary>
        /// Siempre será el primer renglon sea que esté o no lleno el grid
        /// </summary>
        public void Foco(int milisegundos = 150)
        {
            // _noNavegarFoco stays true for a fixed 150 ms, whatever milisegundos is.
            _noNavegarFoco = true;

            Tools.TimerUnaSolaVez(150,(s,a)=> {
                _noNavegarFoco = false;            
            });


            // After milisegundos the first row is selected when there is a data source; without
            // one, only the help text is set.
            Tools.TimerUnaSolaVez(milisegundos, (s, a) => {

                if (FuenteDatos != null)
                {
                    SeleccionarRenglon(1);
                }
                else
                {
                    AsignarAyuda();
                }
            });
        }

        /// <summary>
        /// Builds a new TipoEntidadCapturaLista through its parameterless constructor and calls its
        /// Add by reflection once per item, in list order. An empty list gives an empty instance.
        /// </summary>
        public object ObtenerDatosCasteados(IList<object> lista)
        {
            object objeto = Activator.CreateInstance(TipoEntidadCapturaLista);

            foreach (var item in lista)
            {
                objeto.GetType().GetMethod("Add").Invoke(objeto,new[] { item });
            }

            return objeto;
        }

        /// <summary>
        /// Rebuilds the whole header and column layout from Columnas, so the grid and both sets of
        /// definitions are cleared first. With no columns, the grid is left empty.
        /// </summary>
        private void DibujarColumnas()
        {
            bool esPrimerEncabezado = true;

  
            LimpiarGrid();
            grdEncabezados.ColumnDefinitions.Clear();
            grdEncabezados.RowDefinitions.Clear();
            grdBase.ColumnDefinitions.Clear();
            grdBase.RowDefinitions.Clear();

            if (Columnas != null)
            {
                if (Columnas.Count > 0)
                {
                    // Runs before the loop, so any change it makes to Columnas is picked up by the
                    // definitions created below.
                    ObtenerConfiguracionColumnasIsolatedStorage();

                    var c = 0;

                    foreach (var columna in Columnas)
                    {
                        Border bdr = new Border();
                        UIElement elemento = null;
                        ctrlSeparadorGrid splitter = new ctrlSeparadorGrid();

                        #region Cabecera

                        bdr.Name = String.Format("bdr_encabezado_{0}", c);
                        bdr.BorderBrush = new SolidColorBrush(Tools.ObtenerColorPorHexa("#AFBCCA"));


                        bdr.Background = ColorEncabezado;
                        // The last column gets no right-hand divider.
                        bdr.BorderThickness = new Thickness(0, 0, c.Equals(Columnas.Count - 1) ? 0 : 1, 0);
                        bdr.SetValue(Grid.RowProperty, 0);
                        bdr.SetValue(Grid.ColumnProperty, c);
                        bdr.Cursor = Cursors.Hand;
                        // Marking the press as handled keeps it from bubbling to the elements that
                        // contain the header.
                        bdr.MouseLeftButtonDown += (s, a) => { a.Handled = true; };

                        // Releasing the mouse on a header starts a sort, unless the grid is
                        // disabled.
                        bdr.MouseLeftButtonUp +=
                            (s, a) =>
                            {
                                if (!Habilitar)
                                    return;

                                OrdenarPorColumna(s);

                            };
                        Canvas.SetZIndex(bdr, 0);

                        // Hidden headers stay in the visual tree but take up no height.
                        if (OcultarEncabezados)
                        {
                            bdr.Height = 0;
                            bdr.Visibility = Visibility.Collapsed;
                        }

                        grdEncabezados.Children.Add(bdr);

                        // Added only once. The zero-height row 0 in grdBase is why record rows,
                        // and their "renglon_N" names, start at 1.
                        if (esPrimerEncabezado)
                        {
                            grdBase.RowDefinitions.Add(
                                new RowDefinition()
                                {
                                    Height = new GridLength(0),

                                });

                            grdEncabezados.RowDefinitions.Add(
                                new RowDefinition()
                                {
                                    Height = new GridLength(AltoEncabezado),

                                });

                            esPrimerEncabezado = false;
                        }

                        // Both grids get the same width for each column, which keeps the headers
                        // aligned with the cells below them.
                        grdEncabezados.ColumnDefinitions.Add(
                            new ColumnDefinition()
                            {
                                Width = new GridLength(columna.Width),
                                MinWidth = 0
                            }
                            );

                        grdBase.ColumnDefinitions.Add(new ColumnDefinition()
                        {
                            Width = new GridLength(columna.Width)
                        }
                        );

                        // Plain headers lose 8 px for the 8-px-wide sort image: a 100-px column
                        // gets a 92-px text block. Columns narrower than 8 keep their full width.
                        if (columna.TipoEncabezado.Equals(enumTipoHeader.Ninguno))
                        {
                            elemento = new TextBlock
                            {
                                Width = columna.Width >= 8 ? columna.Width - 8 : columna.Width,
                                TextAlignment = columna.AlineacionEncabezado,
                                Foreground = new SolidColorBrush(Colors.Black),
                                Margin = new Thickness(5, 0, -5, 0),
                                Name = "txt_" + c,
                                Cursor = Cursors.Hand,
                                Text = columna.Encabezado,
                                Height = AltoEncabezado,
                                FontFamily = new FontFamily("Tahoma"),
                                FontSize = 11
                            };

                            if (!Habilitar)
                            {
                                ((TextBlock)elemento).Foreground = new SolidColorBrush(Colors.Gray);
                                ((TextBlock)elemento).Cursor = Cursors.Arrow;
                            }
                        }
                        else
                        {
                            // Hyperlink headers change the column object itself, so a zero width
                            // becomes 8 for the stack panel below and for later redraws.
                            if (columna.Width == 0)
                            {
                                columna.Width = 8;
                            }

                            elemento = new Etiqueta
                            {
                                Habilitar = Habilitar,
                                Margin = new Thickness(5, 0, -5, 0),
                                Name = "txt_" + c,
                                Height = AltoEncabezado,
                                TextAlignment = columna.AlineacionEncabezado,
                                Text = columna.Encabezado,
                                EsHipervinculo = true,

                            };

                            ((Etiqueta)elemento).Hipervinculo_onClick += new EventHandler(ctrlGrid_Hipervinculo_onClick);
                        }

                        elemento.MouseLeftButtonUp += tbencabezado_MouseLeftButtonUp;
                        elemento.MouseEnter += bdr_EncabezadoMouseEnter;
                        elemento.MouseLeave += bdr_EncabezadoMouseLeave;

                        if (OcultarEncabezados)
                        {
                            elemento.Visibility = Visibility.Collapsed;
                        }

                        // The label and its sort image share one horizontal panel in the same cell
                        // as the header border.
                        StackPanel stackPanel = new StackPanel();
                        stackPanel.Width = columna.Width;
                        stackPanel.Orientation = Orientation.Horizontal;
                        stackPanel.SetValue(Grid.RowProperty, 0);
                        stackPanel.SetValue(Grid.ColumnProperty, c);
                        stackPanel.Children.Add(elemento);
      
                        var imagenOrden = new Image
                        {
                            Height = AltoEncabezado,
                            Name = "imgOrd_" + c,
                            Width = 8,
                            HorizontalAlignment = HorizontalAlignment.Right,
                            VerticalAlignment = VerticalAlignment.Center,                         
                            Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/imagenes/Grid/sort_clean.png", UriKind.Relative))
                        };

                        imagenOrden.MouseLeftButtonDown += imagenOrden_MouseLeftButtonDown;
                        imagenOrden.MouseLeftButtonUp += imagenOrden_MouseLeftButtonUp;
                        stackPanel.Children.Add(imagenOrden);

                        // Each column gets a 10-px splitter on its right edge that is enabled only
                        // when the grid is. A ZIndex of 66666 keeps it above the header border and
                        // the panel, even though the panel is added after it.
                        splitter.IsEnabled = Habilitar;
                        splitter.SetValue(Grid.RowProperty, 0);
                        splitter.SetValue(Grid.ColumnProperty, c);
                        splitter.Height = AltoEncabezado;
                        splitter.Width = 10;
                        splitter.Background = new SolidColorBrush(Colors.Transparent);
                        splitter.ShowsPreview = true;
                        splitter.Name = string.Format("spliter_{0}", c);
                        splitter.HorizontalAlignment = HorizontalAlignment.Right;
                        splitter.VerticalAlignment = VerticalAlignment.Stretch;
                        splitter.MouseLeftButtonDown += (s, a) => { a.Handled = true; };


                        splitter.MouseLeftButtonUp += splitter_MouseLeftButtonUp;

                        Canvas.SetZIndex(splitter, 66666);
                        grdEncabezados.Children.Add(splitter);


                        grdEncabezados.Children.Add(stackPanel);

                        #endregion

                        c++;
                    }

                    grdEncabezados.UpdateLayout();
                    UpdateLayout();

                    // The header grid takes the control's full width.
                    grdEncabezados.Width = this.Width;
                    // Adds a framed message box that spans every column. It starts collapsed with
                    // empty text and is kept in _bdrMensaje.
                    Grid grdEncabezadoPersistencia = new Grid { Margin = new Thickness(4, 0, 4, 0) };
                    grdEncabezadoPersistencia.HorizontalAlignment = HorizontalAlignment.Center;
                    grdEncabezadoPersistencia.VerticalAlignment = VerticalAlignment.Center;
                   

                    grdEncabezadoPersistencia.Children.Add(new TextBlock()
                    {
                        Text = "",
                        TextAlignment = TextAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center
                    });

                    Border brdEncabezadoPersistencia = new Border
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Background = new SolidColorBrush(Colors.White),
                        BorderBrush = new SolidColorBrush(Colors.Black),
                        BorderThickness = new Thickness(2),
                        CornerRadius = new CornerRadius(3)
                    };

                    brdEncabezadoPersistencia.Child = grdEncabezadoPersistencia;

                    grdEncabezados.Children.Add(brdEncabezadoPersistencia);
                    brdEncabezadoPersistencia.SetValue(Grid.ColumnSpanProperty, Columnas.Count);
                    _bdrMensaje = brdEncabezadoPersistencia;
                    _bdrMensaje.Visibility = Visibility.Collapsed;



                }

               
            }
        }

        /// <summary>
        /// Adds one row border named for posicion, but always at Grid.Row 1 with Color1, because a
        /// and esColorUno are fixed at that point. It then adds an 18-px row definition.
        /// </summary>
        private void DibujarUltimoRenglón(object objDibujar, int posicion)
        {
            int a = 1;
            bool esColorUno = true;

            Border bdr = new Border
            {
                Name = String.Format("renglon_{0}", posicion),
                BorderBrush = new SolidColorBrush(Colors.LightGray),
                Background = new SolidColorBrush(esColorUno ? Color1 : Color2),
                BorderThickness = new Thickness(0, 0, 1, 1)
            };

            bdr.SetValue(Grid.RowProperty, a);
            bdr.SetValue(Grid.ColumnSpanProperty, Columnas.Count);
            esColorUno = !esColorUno;

            grdBase.Children.Add(bdr);
            DibujarCeldas(posicion, objDibujar);
            grdBase.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(18)
            }
            );


            grdBase.UpdateLayout();

            // The scroll area is the control height minus 29 when that is not negative: a height
            // of 229 gives 200.
            if (ActualHeight >= 29)
            {
                scroll.Height = ActualHeight - 29;
            }
        }

        /// <summary>
        /// Adds one record row at grid row cont with its cells. It returns the flipped colour flag
        /// so the caller alternates: row 1 gets Color1 and returns false, then row 2 gets Color2.
        /// </summary>
        private bool DibujarRenglon(int cont, bool esColorUno, object obj)
        {
            Border bdr = new Border();

            bdr.Name = String.Format("renglon_{0}", cont);
            bdr.BorderBrush = new SolidColorBrush(Colors.LightGray);
            // This transparent background is always replaced by the zebra colour below.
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

            grdBase.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(18)
            }
            );

            return esColorUno;

        }

        /// <summary>
        /// Draws every record in FuenteDatos as rows 1..n. A null source draws nothing, but the
        /// resize, the editor row and the callback still run.
        /// </summary>
        private void DibujarRenglones(EventHandler callback = null, bool esUltimoRenglon = false)
        {
            if (FuenteDatos != null)
            {
                IEnumerable<object> objetos = FuenteDatos?.Cast<object>();

                int c = 1;
                bool esColorUno = true;

                foreach (var obj in objetos)
                {
                    esColorUno = DibujarRenglon(c, esColorUno, obj);

                    c++;
                }
            }

            grdBase.UpdateLayout();

            if (ActualHeight >= 29)
            {
                scroll.Height = ActualHeight - 29;
            }
            UpdateLayout();

            CrearRenglonEditor();

            if (callback != null)
            {
                // The callback gets a null sender.
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Adds a single row for one record at the given index and appends one more 18-px row
        /// definition. It always gets Color1, because esColorUno starts true on each call;
        /// DeSeleccionarRenglon later applies the colour that matches the row's parity.
        /// </summary>
        private void DibujarUltimoRenglon(int renglon, object registro, EventHandler callback = null)
        {
            if (FuenteDatos != null)
            {

                bool esColorUno = true;
                Border bdr = new Border();
                bdr.Name = String.Format("renglon_{0}", renglon);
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

                grdBase.RowDefinitions.Add(new RowDefinition()
                {
                    Height = new GridLength(18)
                }
                );
            }

            grdBase.UpdateLayout();

            if (ActualHeight >= 29)
            {
                scroll.Height = ActualHeight - 29;
            }
            UpdateLayout();

            CrearRenglonEditor();

            if (callback != null)
            {
                callback(null, new EventArgs());
            }
           
        }

        #endregion
    }
}
