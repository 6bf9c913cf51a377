/*
 * Handles row selection, editor write-back, the right-click menu and column sorting for a grid
 * whose rows are Border elements named "renglon_N" inside grdBase, with N counted from 1. Row
 * click handlers read the row number from the clicked TextBlock's name and pass it to
 * SeleccionarRenglon. That method keeps the highlight, the parallel lists _posicionesSeleccionadas
 * and _objetosSeleccionados, IndiceSeleccionado and the help text in step. Sorting reads each
 * item's key by reflection, reassigns FuenteDatos with the reordered list (rebuilt as
 * TipoEntidadCapturaLista when that is set), and raises nb before and nc after.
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
using VelleLio.Silverlight.Controls.Core;
using System.Reflection;
using System.ComponentModel;
using VelleLio.Silverlight.Base;
using System.Threading;
using System.Windows.Media.Imaging;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
        /// <summary>
        /// Copies the inline editor values back into ItemSeleccionado. Child i of _editor is paired
        /// with Columnas[i], so the children must be in column order. Does nothing when no item is
        /// selected.
        /// </summary>
        private void AsignarValoresEditoresRgistro()
        {
            if (ItemSeleccionado != null)
            {
                int i = 0;
                foreach (UIElement ctrl in _editor.Children)
                {
                    // Etiqueta labels are skipped but still advance i, so each label takes up one
                    // column slot.
                    if (!ctrl.GetType().Equals(typeof(Etiqueta)))
                    {
                        if (ctrl.GetType().Equals(typeof(CajaTexto)))
                        {
                            CajaTexto txt = (CajaTexto)ctrl;
                            if (!string.IsNullOrEmpty(Columnas[i].PropiedadMapeo))
                            {
                                // Conversion errors from SetearValorPropiedad are shown in an
                                // alert instead of thrown, so the remaining editors are still
                                // written.
                                try
                                {
                                    Tools.SetearValorPropiedad(Columnas[i].PropiedadMapeo, ItemSeleccionado, txt.Text);
                                }
                                catch (Exception ex)
                                {
                                    CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar);
                                }
                            }
                        }
                        else if (ctrl.GetType().Equals(typeof(ctrlFecha)))
                        {
                            ctrlFecha cbo = (ctrlFecha)ctrl;
                            if (!string.IsNullOrEmpty(Columnas[i].PropiedadMapeo))
                            {
                                // Set directly by reflection with no error handling, so
                                // PropiedadMapeo must name a property that GetProperty finds on
                                // the item's own type.
                                ItemSeleccionado.GetType().GetProperty(Columnas[i].PropiedadMapeo).SetValue(ItemSeleccionado, cbo.Fecha, null);
                            }
                        }
                        else if (ctrl.GetType().Equals(typeof(ComboText)))
                        {
                            ComboText combo = (ComboText)ctrl;
                            if (!string.IsNullOrEmpty(Columnas[i].PropiedadMapeo))
                            {
                                // Only a SelectedId above zero counts as a selection; the id is
                                // passed as a string for SetearValorPropiedad to convert.
                                if (combo.SelectedId > 0)
                                {
                                    try
                                    {
                                        Tools.SetearValorPropiedad(Columnas[i].PropiedadMapeo, ItemSeleccionado, combo.SelectedId.ToString());
                                    }
                                    catch (Exception ex)
                                    {
                                        CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar);
                                    }
                                }
                                else
                                {
                                    // With no selection, the first segment of the mapping path is
                                    // set to null. For example, "Cliente.Id" clears the whole
                                    // "Cliente" property rather than just the id.
                                    ItemSeleccionado.GetType().GetProperty(Columnas[i].PropiedadMapeo.Split('.')[0]).SetValue(ItemSeleccionado, null, null);
                                }
                            }
                        }
                        else if (ctrl.GetType().Equals(typeof(CajaCheck)))
                        {
                            CajaCheck chk = (CajaCheck)ctrl;
                            // Unlike the other editors, there is no empty-mapping check here;
                            // IsChecked is assigned as is.
                            ItemSeleccionado.GetType().GetProperty(Columnas[i].PropiedadMapeo).SetValue(ItemSeleccionado, chk.IsChecked, null);
                        }
                    }
                    // Incremented for every child, labels included, to keep the column pairing.
                    i++;
                }
            }
        }
        /// <summary>
        /// Left-click handler for a row cell. The row number is the second underscore-separated
        /// part of the sender's Name, so "celda_5" gives row 5. The row is selected as a click, so
        /// it is not scrolled. On a double click nd is raised with 2 and editing starts; on a
        /// single click nd is raised with 1.
        /// </summary>
        private void ClicRenglonGrid(object sender, MouseButtonEventArgs e)
        {
            TextBlock lbl = (TextBlock)sender;
            int numRenglon = int.Parse(lbl.Name.Split('_')[1]);
            SeleccionarRenglon(numRenglon, true);
            if (MouseButtonHelper.IsDoubleClick(sender, e))
            {
                if (nd != null)
                {
                    nd(2, new EventArgs());
                }
                // AplicaNavegacionEnter is false only while IniciarEdicion runs, then set to true
                // regardless of its earlier value.
                this.AplicaNavegacionEnter = false;
                IniciarEdicion(IndiceSeleccionado);
                this.AplicaNavegacionEnter = true;
            }
            else
            {
                if (nd != null)
                {
                    nd(1, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Right-click handler. Selecting with esClicDerecho keeps an existing multi-selection when
        /// the clicked row is already in it, and otherwise collapses the selection to this row
        /// before the menu opens.
        /// </summary>
        private void ClicDerechoRenglonGrid(object sender, MouseButtonEventArgs e)
        {
            // Seleccionamos renglon
            TextBlock lbl = (TextBlock)sender;
            int numRenglon = int.Parse(lbl.Name.Split('_')[1]);
            bool clickDerecho = true;
            SeleccionarRenglon(numRenglon, true, false, clickDerecho);
            // Mostramos el menu
            MostrarMenu(e);

            // ne receives the row number in place of the sender.
            if (ne != null)
            {
                ne(numRenglon, e);
            }
        }
        /// <summary>
        /// The menu is built once and cached in _menu. PuedeEliminarRenglon and MultiSelect are
        /// read only on that first build, so later changes to them do not change the items, and the
        /// click handler is attached only once.
        /// </summary>
        private void MostrarMenu(MouseButtonEventArgs e)
        {
            if (ManejaContextMenu)
            {
                if (_menu == null)
                {
                    _menu = new MenuClickDerecho()
                    {
                        Visibility = Visibility.Visible,
                        Fondo = null,
                        FocoItem = null,
                        Items = {
                        new ClickDerechoItem(){ Nombre="copiar", Texto="Copiar", Icono = new Image(){ Source= new BitmapImage(new Uri("../Content/imagenes/copiar.png", UriKind.Relative))}},
                        new ClickDerechoItem(){ Nombre="pegar", Habilitado=false, Texto="Pegar", Icono = new Image(){ Source= new BitmapImage(new Uri("../Content/imagenes/pegar.png", UriKind.Relative))}},
                        new ClickDerechoItem(){ Nombre="insertar", Texto="Insertar", Icono = new Image(){ Source= new BitmapImage(new Uri("../Content/imagenes/table_add.png", UriKind.Relative))}},
                        }
                    };
                    if (PuedeEliminarRenglon)
                    {
                        _menu.Items.Add(new ClickDerechoItem() { Nombre = "eliminar", Texto = "Eliminar", Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/table_delete.png", UriKind.Relative)) } });
                    }
                    if (MultiSelect)
                    {
                        _menu.Items.Add(new ClickDerechoItem() { Nombre = "seleccionaTodos", Texto = "Selecciona todo", Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/insertar_renglon.png", UriKind.Relative)) } });
                        _menu.Items.Add(new ClickDerechoItem() { Nombre = "deseleccionaTodos", Texto = "Selecciona ninguno", Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/borrar_renglon.png", UriKind.Relative)) } });
                    }

                    _menu.ClickMenu += new EventHandler(_menu_ClickMenu);
                }
                // Indices are 1-based, so an index equal to the record count means the last row.
                // In that case menu item 1 is disabled; otherwise it is enabled.
                if (IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                {
                    _menu.HabilitarMenu(1, false);
                }
                else
                {
                    _menu.HabilitarMenu(1, true);
                }

                // GetPosition(null) gives coordinates relative to the application root, not to the
                // grid.
                _menu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
                // While editing, the menu is positioned but not shown.
                if (!EsEdicion) { _menu.Mostrar(true); }
            }
        }
        /// <summary>
        /// Computes a scroll offset that places row numR about half a screen below the top. Rows
        /// are assumed to be 18 px high, and two rows are taken off the visible count. Example:
        /// ActualHeight 360 gives 18 rows per screen and a half of 9. Row 30 gives 30*18-18 = 522,
        /// minus 9*18 = 162, so 360. Row 10 is within the first screen and gives 0.
        /// </summary>
        private double GetVerticalOffset(FrameworkElement child, ScrollViewer scrollViewer, int numR)
        {
            int totalRenglones = ObtenerTotalRegistros();
            int hPorRenglon = 18;
            double renglonesPorPantalla = Math.Abs(this.ActualHeight / hPorRenglon) - 2;
            double renglonesPorMostrar = renglonesPorPantalla / 2;
            double result = ((numR * hPorRenglon) - (double)hPorRenglon);
            if (numR > renglonesPorPantalla)
            {
                result = result - (renglonesPorMostrar * hPorRenglon);
            }
            else
            {
                result = 0.0;
            }
            // Clamped so the offset is never negative.
            if (result < 0)
            {
                return 0.0;
            }
            else
            {
                return result;
            }


        }
        /// <summary>
        /// Central selection routine, used by clicks, sorting and Foco. It returns at once when the
        /// grid is disabled or not selectable. It hides the menu and closes any open edit. It then
        /// updates highlights, the selection lists, IndiceSeleccionado and the help text. Row
        /// numbers are 1-based.
        /// </summary>
        public void SeleccionarRenglon(int numRenglon, bool esclickRenglon = false, bool centrar = false, bool esClicDerecho = false, bool esSeleccionarTodo = false, bool mandarFoco = true, bool noDesmarcarAnteriores = false)
        {
            if (!Habilitar || !PuedeSeleccionarRenglon) { return; }
            AsignarAyuda();

            if (_menu != null)
            {
                _menu.Mostrar(false);
            }
            // ng receives {new row, previous row} before IndiceSeleccionado changes, and only when
            // the row actually changes.
            if (numRenglon != IndiceSeleccionado)
            {
                if (ng != null)
                {
                    ng(new object[] { numRenglon, IndiceSeleccionado }, new EventArgs());
                }
            }
            // The edit is closed even when the requested row does not exist.
            TerminarEdicion(false);
            Border bord = (Border)grdBase.FindName(string.Format("renglon_{0}", numRenglon));
            if (bord != null)
            {

                // Single-select mode: clear the lists and unhighlight the previous row, so the
                // branch further down for an already-selected row is never reached.
                if (!MultiSelect)
                {
                    _objetosSeleccionados.Clear();
                    _posicionesSeleccionadas.Clear();
                    DeSeleccionarRenglon(IndiceSeleccionado);
                }
                else
                {
                    // A plain click replaces the multi-selection. Ctrl alone is compared exactly,
                    // so Ctrl combined with another modifier counts as a plain click. Select-all
                    // and right-click keep the existing rows.
                    if (Keyboard.Modifiers != ModifierKeys.Control && !esSeleccionarTodo && !esClicDerecho)
                    {
                        foreach (int renglonSe in _posicionesSeleccionadas)
                        {
                            if (renglonSe != numRenglon)
                            {
                                DeSeleccionarRenglon(renglonSe);
                            }
                        }
                        _objetosSeleccionados.Clear();
                        _posicionesSeleccionadas.Clear();
                        DeSeleccionarRenglon(IndiceSeleccionado);
                    }
                }

                if (numRenglon == 1)
                {
                    bord.BorderThickness = new Thickness(1);
                }
                else
                {
                    bord.BorderThickness = new Thickness(1, 1, 1, 1);
                }


                // Red border for the selected row. The background is replaced only when it is one
                // of the two listed colour values, so a row with any other background keeps it.
                bord.BorderBrush = new SolidColorBrush(Colors.Red);
                if (((SolidColorBrush)bord.Background).Color.ToString() == "#FFF8FBFD" || ((SolidColorBrush)bord.Background).Color.ToString() == "#00FFFFFF")
                {
                    bord.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#A3E1FF"));
                }

                // Selections that do not come from a row click scroll the row into view; with
                // centrar, the offset from GetVerticalOffset is applied after that.
                if (!esclickRenglon)
                {
                    scroll.ScrollIntoView(bord);
                    if (centrar)
                    {
                        this.scroll.ScrollToVerticalOffset(GetVerticalOffset(bord, scroll, numRenglon));
                    }
                }
                // Focus a control del grid que ocultara con el visible=false la seleccion del renglon
                // para que no me aparezca por pantalla
                if (mandarFoco)
                {
                    txtFocoGRID.Focus();
                }
                // The grid itself takes focus after the hidden text box, whether or not mandarFoco
                // was set.
                this.Focus();


                // ItemSeleccionado is read only after this assignment, and the help text is
                // refreshed again with the new index.
                IndiceSeleccionado = numRenglon;
                AsignarAyuda();

                // The row is not yet selected. A normal selection adds it. A right-click
                // unhighlights every other row and leaves this row as the only selection.
                if (!_posicionesSeleccionadas.Contains(numRenglon))
                {
                    if (!esClicDerecho)
                    {
                        _posicionesSeleccionadas.Add(numRenglon);
                        _objetosSeleccionados.Add(ItemSeleccionado);
                    }
                    else
                    {
                        foreach (int renglonSe in _posicionesSeleccionadas)
                        {
                            if (renglonSe != numRenglon)
                            {
                                DeSeleccionarRenglon(renglonSe);
                            }
                        }
                        _posicionesSeleccionadas.Clear();
                        _objetosSeleccionados.Clear();
                        _posicionesSeleccionadas.Add(numRenglon);
                        _objetosSeleccionados.Add(ItemSeleccionado);

                    }
                }
                else
                {
                    // The row is already selected. In multi-select mode, Ctrl,
                    // noDesmarcarAnteriores or select-all toggles it off, except on a right-click,
                    // which leaves it selected.
                    if (MultiSelect)
                    {
                        if (Keyboard.Modifiers == ModifierKeys.Control || noDesmarcarAnteriores || esSeleccionarTodo)
                        {
                            if (!esClicDerecho)
                            {
                                _objetosSeleccionados.Remove(ItemSeleccionado);
                                _posicionesSeleccionadas.Remove(numRenglon);
                                DeSeleccionarRenglon(numRenglon);
                            }
                        }
                    }
                }
            }
            // Selecting row 0 raises ob whether or not a matching Border exists.
            if (numRenglon.Equals(0))
            {
                if (ob != null)
                {
                    ob(this, new EventArgs());

                }
            }

        }
        /// <summary>
        /// Writes TextoAyuda into a help text block. When Principal is set, the target is its
        /// "txtAyudaSuperADMINISTRADOR". Otherwise it is the "txtAyudaPopup" of the nearest
        /// "dpPopup" DockPanel ancestor, and the text is skipped if neither is found.
        /// </summary>
        private void AsignarAyuda()
        {
            if (Principal != null)
            {
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyuda;
            }
            else
            {
                DockPanel dpPopup = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                if (dpPopup != null && dpPopup.FindName("txtAyudaPopup") != null)
                {
                    ((ctrlBloqueTexto)dpPopup.FindName("txtAyudaPopup")).Text = TextoAyuda;
                }
            }
        }
        /// <summary>
        /// Restores a row's normal look: a grey border without a top edge. Negative numbers and
        /// missing rows are ignored. The background is reset only when it is one of the three
        /// listed values: odd rows get Color1 and even rows Color2, so row 3 gets Color1 and row 4
        /// gets Color2.
        /// </summary>
        public void DeSeleccionarRenglon(int numRenglon)
        {
            if (numRenglon >= 0)
            {
                Border bord = (Border)grdBase.FindName(string.Format("renglon_{0}", numRenglon));

                if (bord != null)
                {
                    bord.BorderThickness = new Thickness(1, 0, 1, 1);
                    bord.BorderBrush = new SolidColorBrush(Colors.LightGray);
                    if (((SolidColorBrush)bord.Background).Color.ToString() == "#FFF8FBFD" || ((SolidColorBrush)bord.Background).Color.ToString() == "#00FFFFFF" || ((SolidColorBrush)bord.Background).Color.ToString() == "#FFA3E1FF")
                    {
                        if (numRenglon % 2 != 0)
                        {
                            bord.Background = new SolidColorBrush(Color1);
                        }
                        else
                        {
                            bord.Background = new SolidColorBrush(Color2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sorts FuenteDatos by the given column, with segundaColumna as an optional tie-break in
        /// the same direction. The default orden is the enum's zero value, which is Ascending.
        /// Nothing happens while there is no data source.
        /// </summary>
        public void OrdenarPorColumna(int numeroColumna, ListSortDirection orden = new ListSortDirection(), int segundaColumna = -1)
        {
            if (FuenteDatos != null)
            {
                // The trailing automatic empty row is removed first so that it is not sorted in
                // among the data.
                if (EsEditor && AgregaRenglonAutomatico)
                {
                    // antes eliminamos el renglon vacio
                    EliminarRenglon(this.ObtenerTotalRegistros() - 1, false, false, false);
                }
                if (nb != null)
                {
                    nb(this, new EventArgs());
                }

                int numeroRenglon = numeroColumna;
                string ordenarPor = Columnas[numeroRenglon].PropiedadMapeo;

                // When the column has a Render and OrdenarPorRender is set, the rendered property
                // is used as the sort key.
                if (!string.IsNullOrEmpty(Columnas[numeroRenglon].Render) && Columnas[numeroRenglon].OrdenarPorRender)
                {
                    ordenarPor = Columnas[numeroRenglon].Render;
                }
                string ordenarPorDespues = "";
                if (segundaColumna >= 0)
                {
                    ordenarPorDespues = Columnas[segundaColumna].PropiedadMapeo;
                }

                // Entra para ordenar
                IEnumerable<object> registros = FuenteDatos.Cast<object>();
                if (orden.Equals(ListSortDirection.Ascending))
                {
                    if (string.IsNullOrEmpty(ordenarPorDespues))
                    {
                        registros = registros.OrderBy(p => Tools.ObtenerValorPropiedad(ordenarPor, p));
                    }
                    else
                    {
                        registros = registros.OrderBy(p => Tools.ObtenerValorPropiedad(ordenarPor, p)).ThenBy(p => Tools.ObtenerValorPropiedad(ordenarPorDespues, p));
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(ordenarPorDespues))
                    {
                        registros = registros.OrderByDescending(p => Tools.ObtenerValorPropiedad(ordenarPor, p));
                    }
                    else
                    {
                        registros = registros.OrderByDescending(p => Tools.ObtenerValorPropiedad(ordenarPor, p)).ThenByDescending(p => Tools.ObtenerValorPropiedad(ordenarPorDespues, p));
                    }
                }

                // The sorted sequence is turned into a list and assigned back. When
                // TipoEntidadCapturaLista is set, it is first rebuilt into that collection type.
                if (TipoEntidadCapturaLista != null)
                {
                    FuenteDatos = (IEnumerable)ObtenerDatosCasteados(registros.Cast<object>().ToList());
                }
                else
                {
                    FuenteDatos = registros.Cast<object>().ToList();
                }
                // Records the sort key; the header icon then follows _direccionOrdenado.
                _campoOrdenado = ordenarPor;
                CambiarImagenOrdenColumna(numeroRenglon, _direccionOrdenado);
                if (nc != null)
                {
                    nc(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Header click handler. The new thread only queues the work on the UI dispatcher, so the
        /// sort runs on the UI thread after this handler returns. Repeated clicks on the same
        /// column alternate ascending and descending.
        /// </summary>
        private void OrdenarPorColumna(object sender)
        {
            new System.Threading.Thread(delegate()
              {
                  Deployment.Current.Dispatcher.BeginInvoke(() =>
              {
                  bool noCambio = true;
                  if (FuenteDatos != null)
                  {
                      #region Se obtiene registros campo y control de ultimo ordendo
                      // Keeps the selected item's Id as a string so the same item can be selected
                      // again after reordering. This happens only when the item type has an Id
                      // property.
                      string fc = "";
                      if (ItemSeleccionado != null)
                      {
                          if (ItemSeleccionado.GetType().GetProperty("Id") != null)
                              fc = Tools.ObtenerValorPropiedad("Id", ItemSeleccionado).ToString();
                      }
                      int numeroColumna = 0;
                      // The column number comes from the sender's Name: the second part for
                      // TextBlock or Etiqueta, the third for a Border (for example "enc_col_3"
                      // gives 3). Any other sender type falls back to column 0.
                      if (sender.GetType() == typeof(TextBlock) || sender.GetType() == typeof(Etiqueta))
                      {
                          numeroColumna = int.Parse(Tools.ObtenerValorPropiedad("Name", sender).ToString().Split('_')[1]);
                      }
                      else if (sender.GetType() == typeof(Border))
                      {
                          numeroColumna = int.Parse(Tools.ObtenerValorPropiedad("Name", sender).ToString().Split('_')[2]);
                      }
                      if (!Columnas[numeroColumna].EsOrdenable)
                      {
                          // Returning here ends only the queued work; nothing is sorted and no
                          // events are raised for columns that cannot be sorted.
                          return;
                      }
                      // Switching columns clears the remembered direction, so a new column always
                      // starts ascending.
                      if (_ultimoOrdenadoColumna != numeroColumna)
                      {
                          _ultimoOrdenado = null;
                      }
                      _ultimoOrdenadoColumna = numeroColumna;

                      // Si es editor, se termina la edicion, ie se queja si trata de ordenar con el editor activo
                      if (EsEditor)
                      {
                          TerminarEdicion(true);
                      }
                      EliminarRenglonInsertado();
                      if (EsEditor && AgregaRenglonAutomatico)
                      {
                          // antes eliminamos el renglon vacio
                          EliminarRenglon(this.ObtenerTotalRegistros() - 1, false, false, false);
                      }
                      if (nb != null)
                      {
                          nb(this, new EventArgs());
                      }

                      string ordenarPor = Columnas[numeroColumna].PropiedadMapeo;

                      if (!string.IsNullOrEmpty(Columnas[numeroColumna].Render) && Columnas[numeroColumna].OrdenarPorRender)
                      {
                          ordenarPor = Columnas[numeroColumna].Render;
                      }
                      #endregion

                      // Entra para ordenar
                      IEnumerable<object> registros = FuenteDatos.Cast<object>();
                      // Direction cycle per column: none goes to Ascending, Ascending goes to
                      // Descending, and Descending goes to Ascending.
                      if (!_ultimoOrdenado.HasValue)
                      {
                          // Ordenando ascendente
                          registros = registros.OrderBy(p => Tools.ObtenerValorPropiedad(ordenarPor, p));
                          _direccionOrdenado = ListSortDirection.Ascending;
                          _ultimoOrdenado = _direccionOrdenado;
                      }
                      else
                      {
                          if (_ultimoOrdenado.Equals(ListSortDirection.Ascending))
                          {
                              // Ordenando descendente, si ya estaba ascendente anteriormente en la misma columna
                              registros = registros.OrderByDescending(p => Tools.ObtenerValorPropiedad(ordenarPor, p));
                              noCambio = true;
                              _direccionOrdenado = ListSortDirection.Descending;
                              _ultimoOrdenado = _direccionOrdenado;
                          }
                          else
                          {
                              // Ordenando ascendente, si estaba descendente o se selecciono columna diferente
                              registros = registros.OrderBy(p => Tools.ObtenerValorPropiedad(ordenarPor, p));
                              _direccionOrdenado = ListSortDirection.Ascending;
                              _ultimoOrdenado = _direccionOrdenado;
                              noCambio = true;
                          }
                      }
                      // noCambio starts true and is only ever set to true, so the sorted list is
                      // always assigned.
                      if (noCambio)
                      {
                          if (TipoEntidadCapturaLista != null)
                          {
                              FuenteDatos = (IEnumerable)ObtenerDatosCasteados(registros.Cast<object>().ToList());
                          }
                          else
                          {
                              FuenteDatos = registros.Cast<object>().ToList();
                          }
                      }
                      // Control de renglon donde se quedo
                      if (!string.IsNullOrEmpty(fc) && FuenteDatos != null)
                      {
                          // Finds the first item whose Id string matches the saved one. Position
                          // nr is 0-based and rows are 1-based, hence nr + 1. The row is centred
                          // with centrar.
                          int nr = 0;
                          foreach (var item in FuenteDatos)
                          {
                              if (Tools.ObtenerValorPropiedad("Id", item).ToString() == fc)
                              {
                                  SeleccionarRenglon(nr + 1, false, true);
                                  break;
                              }
                              nr++;
                          }
                      }
                      _campoOrdenado = ordenarPor;
                      CambiarImagenOrdenColumna(numeroColumna, _ultimoOrdenado);
                      if (nc != null)
                      {
                          nc(this, new EventArgs());
                      }
                      // ordeno is set only after a sort has fully completed.
                      ordeno = true;
                  }
              });
              })
            .Start();
        }

        /// <summary>
        /// IndiceRenglonInsertado is a 1-based row, with -1 meaning none. For example, 4 removes
        /// the element at list position 3 through the collection's public Remove method, found by
        /// reflection, then resets the index to -1.
        /// </summary>
        public void EliminarRenglonInsertado()
        {
            if (IndiceRenglonInsertado >= 0)
            {
                FuenteDatos.GetType().GetMethod("Remove").Invoke(FuenteDatos, new object[] { FuenteDatos.Cast<object>().ToList()[IndiceRenglonInsertado - 1] });
                IndiceRenglonInsertado = -1;
            }
        }

        /// <summary>
        /// _noNavegarFoco stays true for a fixed 150 ms whatever milisegundos is. After
        /// milisegundos, row 1 is selected if there is data; otherwise only the help text is
        /// refreshed.
        /// </summary>
        public void Foco(int milisegundos = 150)
        {
            _noNavegarFoco = true;
            Tools.TimerUnaSolaVez(150, (s, a) =>
            {
                _noNavegarFoco = false;
            });
            Tools.TimerUnaSolaVez(milisegundos, (s, a) =>
            {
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
        /// Builds a TipoEntidadCapturaLista through its parameterless constructor and calls its Add
        /// method, found by reflection, for each item in order. The type therefore needs that
        /// constructor and an Add method that accepts the items.
        /// </summary>
        public object ObtenerDatosCasteados(IList<object> lista)
        {

            object obj2 = Activator.CreateInstance(TipoEntidadCapturaLista);
            foreach (var item in lista)
            {
                obj2.GetType().GetMethod("Add").Invoke(obj2, new object[] { item });
            }
            return obj2;

        }
    }
}
