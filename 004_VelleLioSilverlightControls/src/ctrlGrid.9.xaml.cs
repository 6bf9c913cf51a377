/*
 * Builds and manages the cells and the editing row of a grid user control whose rows come from
 * FuenteDatos, an enumerable that is read by position and changed through reflected Insert,
 * RemoveAt and Remove calls. The cell builders place checkbox, text and image elements into
 * grdBase by Grid row and column. They name each element with a prefix plus its row and column, so
 * handlers such as fecha_lost_focus can parse the position back out of the name. IniciarGrid
 * resets the search state, can append a trailing blank row, and then redraws headers and rows; the
 * add, delete and edit methods call it or each other to keep the drawn rows in step with the
 * source. Editing lays a single _editor panel over the chosen row and snapshots the record through
 * a JSON round trip, and TerminarEdicion removes the panel, drops the automatic trailing row and
 * reassigns FuenteDatos.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

using System.Threading;
using System.Windows.Browser;
using System.Windows.Printing;
using System.Windows.Controls.Primitives;
using System.Reflection;
using System.Windows.Interactivity;
using System.Windows.AutomationPeers;
using VelleLio.Silverlight;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
	public partial class ctrlGrid : UserControl
	{
        #region Manejo de eventos

        /// <summary>
        /// Writes a date control's value back into the bound record when the control loses focus,
        /// then notifies nv. The row and column are parsed from the sender's name as
        /// prefix_row_col, where the row is a 1-based grid row; a name of "x_3_2" gives item index
        /// 2 and column 2. A name without two numeric parts after underscores makes the indexing or
        /// Int32.Parse throw.
        /// </summary>
        private void fecha_lost_focus(object sender, EventArgs e)
        {
            ctrlFecha auxCaptura = (ctrlFecha)sender;
            var auxtotalRenglon = Int32.Parse(((FrameworkElement)sender).Name.Split('_')[1]) - 1;
            var auxcol = Int32.Parse(((FrameworkElement)sender).Name.Split('_')[2]);
            Object entidad = null;
            // The write only happens when the column has a mapped property and a source exists;
            // otherwise entidad stays null in the notification.
            if (!String.IsNullOrEmpty(this.Columnas[auxcol].PropiedadMapeo) && this.FuenteDatos != null)
            {
                // Cast().ToList() copies the whole source into a new list on each call, so access
                // by position works for any IEnumerable and not only for lists.
                var auxitem = this.FuenteDatos.Cast<Object>().ToList()[auxtotalRenglon];
                entidad = auxitem;
                // ExpandoObject records are matched by type name and written through their
                // dictionary key; any other record is written through a reflected property setter,
                // which throws if the property is missing or cannot take the Fecha value.
                if (auxitem.GetType().ToString().Equals("System.Dynamic.ExpandoObject"))
                    ((IDictionary<String, Object>)auxitem)[this.Columnas[auxcol].PropiedadMapeo] = auxCaptura.Fecha;
                else
                    auxitem.GetType().GetProperty(this.Columnas[auxcol].PropiedadMapeo).SetValue(auxitem, auxCaptura.Fecha, null);
            }

            // nv is raised even when nothing was written, with the row given as a zero-based data
            // index.
            if (nv != null)
                nv(new Object[] { auxtotalRenglon, auxcol, auxCaptura, entidad }, new EventArgs());
        }

        /// <summary>
        /// Adds a checkbox to the cell and names it chk_row_col.
        /// </summary>
        private void CrearCeldaCheckBox(int renglon, int numCol, Boolean valor, string propiedadMapeo, Boolean habilitar = true, Boolean ocultar = false)
        {
            CajaCheck cc = new CajaCheck { Name = String.Format("chk_{0}_{1}", renglon, numCol), Etiqueta = "", WidthEtiqueta = 0, IsChecked = valor, IsEnabled = habilitar, Visibility= ocultar? Visibility.Collapsed : Visibility.Visible};
            // In editor mode with automatic rows, row number equal to the record count is the
            // trailing blank row, so its checkbox is hidden; with 3 records, row 3 is collapsed.
            if ((renglon == this.ObtenerTotalRegistros()) && this.EsEditor && this.AgregaRenglonAutomatico)
                cc.Visibility = Visibility.Collapsed;
            // The closures capture this cell's name, row and column, so each forward or back
            // navigation event passed to nx or ny carries its own coordinates.
            cc.OnControlAdelante += delegate(object s, EventArgs a)
            {
                if (nx != null)
                    nx.Invoke(new object[] { ((FrameworkElement)cc).Name, renglon, numCol }, a);
            };
            cc.OnControlAtras += delegate(object s, EventArgs a)
            {
                if (ny != null)
                    ny.Invoke(new object[] { ((FrameworkElement)cc).Name, renglon, numCol }, a);
            };
            cc.Click += new EventHandler(check_Click);
            cc.HorizontalAlignment = HorizontalAlignment.Center;
            cc.SetValue(Grid.RowProperty, renglon);
            cc.SetValue(Grid.ColumnProperty, numCol);
            grdBase.Children.Add(cc);
        }

        /// <summary>
        /// Adds a text cell named txtCelda_row_col that shows the record's value, optionally
        /// formatted, with tooltips and a per-cell notification through oc.
        /// </summary>
        private void CrearCeldaTexto(int renglon, int numCol, ColumnaGrid col, Object valorPropiedad, Object registro, Boolean ocultar)
        {
            TextBlock tbCelda = new TextBlock { Name = String.Format("txtCelda_{0}_{1}", renglon, numCol), Height = this.AltoEncabezado, FontFamily = new System.Windows.Media.FontFamily("Tahoma"), FontSize = 11, TextAlignment=col.Alineacion, Visibility = ocultar? Visibility.Collapsed : Visibility.Visible };
            if (!Habilitar) tbCelda.Foreground = new SolidColorBrush(Colors.Gray);
            // Button-down events are marked handled so routed handlers further up do not react;
            // the cell's own actions run on the button-up handlers wired next.
            tbCelda.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            tbCelda.MouseLeftButtonUp += new MouseButtonEventHandler(tbCelda_MouseLeftButtonUp);
            tbCelda.MouseRightButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            tbCelda.MouseRightButtonUp += new MouseButtonEventHandler(tbCelda_MouseRightButtonUp);
            tbCelda.MouseEnter += new MouseEventHandler(row_MouseEnter);
            tbCelda.MouseLeave += new MouseEventHandler(row_MouseLeave);
            tbCelda.SetValue(Grid.RowProperty, renglon);
            tbCelda.SetValue(Grid.ColumnProperty, numCol);
            // Text always gets a leading space, and carriage returns become spaces to keep one
            // line. With Formato set, only Decimal, Int32, Int64 and DateTime values are
            // formatted; for example Decimal 1234.5 with "N2" shows " 1,234.50" under an en-US
            // culture, and any other type shows only the space. A null value leaves Text empty.
            String valorConvertido;
            if (valorPropiedad != null)
            {
                if (!String.IsNullOrEmpty(col.Formato))
                {
                    valorConvertido = String.Empty;
                    switch (valorPropiedad.GetType().Name)
                    {
                        case "decimal":
                        case "Decimal":
                            valorConvertido = ((Decimal)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                        case "int":
                        case "Int32":
                            valorConvertido = ((Int32)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                        case "Int64":
                            valorConvertido = ((Int64)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                        case "DateTime":
                            valorConvertido = ((DateTime)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                    }

                    tbCelda.Text = String.Format(" {0}", valorConvertido);
                }
                else
                    tbCelda.Text = String.Format(" {0}", valorPropiedad.ToString().Replace("\r", " "));
            }
            // Si es el último renglón, borrar el contenido
            if (this.EsEditor && renglon.Equals(this.ObtenerTotalRegistros()) && this.AgregaRenglonAutomatico)
                tbCelda.Text = String.Empty;
                
            // Cargar Tooltip
            if (col.ColocarToolTipAutomatico && valorPropiedad != null && !String.IsNullOrEmpty(valorPropiedad.ToString()))
                ToolTipService.SetToolTip(tbCelda, valorPropiedad.ToString());

            // Cargar Tooltip
            if (!String.IsNullOrEmpty(col.PropiedadMapeoToolTip))
            {
                // Runs after the automatic tooltip, so a value mapped through
                // PropiedadMapeoToolTip replaces it; a null mapped value keeps the earlier
                // tooltip.
                Object tooltip = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad(this.Columnas[numCol].PropiedadMapeoToolTip, registro);
                if (tooltip != null)
                    ToolTipService.SetToolTip(tbCelda, tooltip.ToString());
            }

            // In editor mode, oc is raised for rows up to total-1 always, and for the last row
            // only when no automatic blank row exists. With 4 records and automatic rows, rows 1
            // to 3 notify and row 4 does not. The handler receives the TextBlock before it is
            // added to the grid.
            if (this.oc != null)
            {
                if (this.EsEditor)
                {
                    if (renglon <= this.ObtenerTotalRegistros() - 1)
                        this.oc(new Object[] { renglon, numCol, valorPropiedad, tbCelda, registro }, new EventArgs());
                    else if (!this.AgregaRenglonAutomatico)
                        this.oc(new Object[] { renglon, numCol, valorPropiedad, tbCelda, registro }, new EventArgs());
                     }
                else
                    this.oc(new Object[] { renglon, numCol, valorPropiedad, tbCelda, registro }, new EventArgs());
            }

            // The span comes from grid-level state rather than from the column, so it applies to
            // whatever cell is being built while both values are set.
            if (this.CumpleCondicionCombinarCelda && this.NumeroColumnasCombinar > 0)
            {
                tbCelda.SetValue(Grid.ColumnSpanProperty, this.NumeroColumnasCombinar);
            }
            // Added last, so changes the oc handler makes to the TextBlock are in place when it
            // enters the grid.
            grdBase.Children.Add(tbCelda);

        }

        /// <summary>
        /// Builds an image cell whose URI is the string value prefixed with "../" or, for
        /// enumRutasImagen.Servidor, with ServerUri(); a value "img/ok.png" becomes ServerUri() +
        /// "img/ok.png". The column's static ToolTipImagen is set first and is replaced by a mapped
        /// tooltip when one is found.
        /// </summary>
        private void CrearCeldaImagen(int renglon, int numCol, Object valorPropiedad, enumRutasImagen ruta, Object registro = null, Boolean ocultar = false)
        {
            String rutaImagen = "../";
            if (ruta.Equals(enumRutasImagen.Servidor))
                rutaImagen = VelleLio.Silverlight.Base.Tools.ServerUri();

            Image imgControl = new Image { Name = String.Format("img_{0}_{1}_imagenrenglon", renglon, numCol), Cursor = Cursors.Hand, Source = new BitmapImage(new Uri(String.Format("{0}{1}",rutaImagen,valorPropiedad.ToString()), UriKind.RelativeOrAbsolute)), Visibility = ocultar? Visibility.Collapsed : Visibility.Visible };
            if (!String.IsNullOrEmpty(this.Columnas[numCol].ToolTipImagen))
                ToolTipService.SetToolTip(imgControl, this.Columnas[numCol].ToolTipImagen);

            // Cargar Tooltip
            if (!String.IsNullOrEmpty(this.Columnas[numCol].PropiedadMapeoToolTip))
            {
                Object tooltip = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad(this.Columnas[numCol].PropiedadMapeoToolTip, registro);
                if (tooltip != null)
                    ToolTipService.SetToolTip(imgControl, tooltip.ToString());
            }

            // Button-down is marked handled; the click action runs in imagen_MouseLeftButtonUp.
            imgControl.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            imgControl.MouseLeftButtonUp += new MouseButtonEventHandler(imagen_MouseLeftButtonUp);
            imgControl.SetValue(Grid.RowProperty, renglon);
            imgControl.SetValue(Grid.ColumnProperty, numCol);
            grdBase.Children.Add(imgControl);
        }

        /// <summary>
        /// Empties both header grids and the body, but leaves FuenteDatos and the _editor reference
        /// untouched.
        /// </summary>
        public void LimpiarGrid()
        {
            this.grdEncabezados.Children.Clear();
            this.grdEncabezados2.Children.Clear();
            grdBase.Children.Clear();
        }

		/// <summary>
        /// Inicializa el grid
        /// </summary>
		/// <param name="agregarRenglon">Indica si se agrega el renglón al iniciar el Grid</param>
		/// <param name="eliminarEditor">Indica si se elimina la edición en curso</param>
		/// <param name="callback">EventHandler que realiza la creación de todas las filas</param>
        public void IniciarGrid(Boolean agregarRenglon = true, Boolean eliminarEditor = false, EventHandler callback = null, Boolean esUltimoRenglon = false)
        {
            // Resets the search position and text, so the next search starts again from the first
            // row.
            this._ultimoIndiceEncontrado = 0;
            this._ultimaLocalizacion = "";
            this.txtLocalizarDatoGrid.Text = "";
            // The editor panel is discarded only on request; otherwise IniciarEdicion reuses the
            // same _editor instance.
            if (this._editor != null && eliminarEditor)
            {
                this._editor.Children.Clear();
                this._editor = null;
            }
            
            this.CancelarEdicion = false;

			// Appends a blank record without starting an edit, selecting or drawing it;
			// AgregarRenglon does nothing outside editor mode or without a source.
			if (agregarRenglon)
            this.AgregarRenglon(null,false,null, false,false);

            this.Focus();

            // When only the last row is being redrawn, the headers are kept and only
            // DibujarRenglones runs, with the callback passed on.
            if (!esUltimoRenglon)
                this.DibujarColumnas();
            this.DibujarRenglones(callback, esUltimoRenglon);

            // Sizes the grid at 18 per record plus 50, so 10 records give 230. The vertical
            // scrollbar is disabled because the whole grid is then shown.
            if (AutoHeigth)
            {
                this.grdBase.Height = (this.ObtenerTotalRegistros() * 18) + 50;
                this.Height = this.bdrGridPrincipal.Height = this.scroll.Height = this.grdBase.Height;
                this.grdBase.UpdateLayout();
                this.bdrGridPrincipal.UpdateLayout();
                this.scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                this.scroll.UpdateLayout();
                this.UpdateLayout();
            }

            // Selection lists are cleared after the redraw, so positions from the previous drawing
            // do not carry over.
            _objetosSeleccionados.Clear();
            _posicionesSeleccionadas.Clear();
        }

        /// <summary>
        /// Obtiene el total de registros en el grid
        /// </summary>
        /// <returns></returns>
        public int ObtenerTotalRegistros(){
            // Reads the reflected Count property first and then Length, which covers lists and
            // arrays; any other source, or a null one, counts as 0. The value is cast to int.
            if (FuenteDatos != null)
            {
                if (FuenteDatos.GetType().GetProperty("Count") != null)
                    return (int)FuenteDatos.GetType().GetProperty("Count").GetValue(FuenteDatos, null);

                if (FuenteDatos.GetType().GetProperty("Length") != null)
                    return (int)FuenteDatos.GetType().GetProperty("Length").GetValue(FuenteDatos, null);
            }

            return 0;
        }

        /// <summary>
        /// Retorna el control cabecera de la columna
        /// </summary>
        /// <param name="columna"></param>
        /// <returns></returns>
        public UIElement ObtenerControlColumna(Int32 columna)
        {
            // Indexes the editor's children directly by the column number and returns null before
            // any editor exists.
            if (_editor != null)
                return _editor.Children[columna];
            else
                return null;
        }

		/// <summary>
        /// Método para eliminar un renglón del grid
        /// </summary>
		/// <param name="pos">Renglon a eliminar</param>
		/// <param name="iniciar">Dibujar columnas</param>
		/// <param name="preguntar">Preguntar si se desea eliminar el renglón</param>
		/// <param name="lanzarEvento">Lanzar el evento de eliminación</param>
        public void EliminarRenglon(int pos, Boolean iniciar = false, Boolean preguntar = false, Boolean lanzarEvento = true)
        {
            // pos is a zero-based data index. With confirmation, the alert only appears when pos
            // is in range. Removal then happens later in the alert callback, through
            // AccionEliminarRenglon and only when PuedeEliminarRenglon is true, so this method
            // returns before the user answers.
            if (FuenteDatos != null){
				int numRegistros = this.ObtenerTotalRegistros();
                if (numRegistros >= 1 && pos >= 0){
					if (preguntar && this.PreguntarEliminar){
						if (pos <= numRegistros -1){
							String final = Etiquetas.Eliminar;
							CajaAlerta.Mostrar(final, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNoCancelar, delegate(Object s, EventArgs a)
							{
								// Only the Si button continues; nj gets the item before it is
								// removed.
								if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                {
									var item = this.FuenteDatos.Cast<Object>().ToList()[pos];
									//Lanzar evento
									if (nj != null)
										nj(item, new EventArgs());           
                                    if (PuedeEliminarRenglon)
                                        this.AccionEliminarRenglon(pos, iniciar, item);
								}
							});                            
						}
					}
					else
					{
						// Without confirmation, the item is captured for the nk notification
						// before the reflected RemoveAt. The source type must expose RemoveAt, and
						// an out-of-range pos throws at the ToList index.
						var item = this.FuenteDatos.Cast<Object>().ToList()[pos];
						((MethodBase)this.FuenteDatos.GetType().GetMethod("RemoveAt")).Invoke(this.FuenteDatos, new Object[] { pos });
						// Refrescar grid
						if (iniciar){
                            if (!this.Basico)
                            {
                                // Redrawing with AgregaRenglonAutomatico appends the trailing
                                // blank row again when automatic rows are on.
                                IniciarGrid(this.AgregaRenglonAutomatico);
                            }else
                            {
                                IniciarGrid(this.AgregaRenglonAutomatico);
                            }
                        }

                        // nk is raised only when lanzarEvento is true; TerminarEdicion passes
                        // false when it drops the blank row.
                        if (nk != null)
						{
							if (lanzarEvento)
                                nk(item, new EventArgs());
                        }
					}
				}
            }
		}

		/// <summary>
        /// Se implementa para realizar las acciones para eliminar un renglón
        /// </summary>
        /// <param name="pos">Renglon a eliminar</param>
        /// <param name="iniciar">Dibujar columnas</param>
        /// <param name="renglonEliminado">Objeto</param>
        public void AccionEliminarRenglon(int pos, Boolean iniciar, Object renglonEliminado)
        {
            // In single selection, the record at pos is removed. In multiselect, every object in
            // _objetosSeleccionados is removed by reference through Remove, pos is ignored, and
            // both selection lists are cleared.
            if (!MultiSelect)
                ((MethodBase)this.FuenteDatos.GetType().GetMethod("RemoveAt")).Invoke(this.FuenteDatos, new Object[] { pos });
            else
            {
                foreach (var item in _objetosSeleccionados)
                    ((MethodBase)this.FuenteDatos.GetType().GetMethod("Remove")).Invoke(this.FuenteDatos, new Object[] { item });

                _posicionesSeleccionadas.Clear();
                _objetosSeleccionados.Clear();
            }

			// Redraws with IniciarGrid(false), so no blank row is appended here.
			if (iniciar)
								IniciarGrid(false);

			if (nk != null)
                   nk(renglonEliminado, new EventArgs());
              
			// Marks the page toolbar and PManager as modified after the deletion.
			if (Paginabase != null && Paginabase.ObtenerBarraBotones() != null) Paginabase.ObtenerBarraBotones().ModificarBarra(true);

            if (PManager != null)
                PManager.ModificarEntidad = true;
        }

		/// <summary>
        /// Método para agregar un renglón
        /// </summary>
        /// <param name="pos">Renglón en donde se insertará</param>
        /// <param name="iniciarEdicion">Iniciar edición</param>
        /// <param name="objetoInsertar">Objeto a insertar</param>
		/// <param name="seleccionar">Indica si el renglón a insertar se selecciona</param>
		/// <param name="dibujarRenglon">Indica si se dibuja el renglon despues de haberlo insertado</param>
        public void AgregarRenglon(int? pos = null, Boolean iniciarEdicion = true, Object objetoInsertar = null, Boolean seleccionar = true, Boolean dibujarRenglon = false)
        {
            // Inserts a record only in editor mode with a source. A given pos is a zero-based
            // insertion index, and a negative pos inserts nothing. A null object is replaced by a
            // new TipoEntidadCaptura instance created with Activator.CreateInstance.
            if (this.EsEditor && this.FuenteDatos != null)
            {
				if (pos != null)
				{
					if (pos >= 0)
					{
						if (objetoInsertar == null)
							FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new Object[] { (int)pos, Activator.CreateInstance(this.TipoEntidadCaptura) });
						else
							FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new Object[] { (int)pos, objetoInsertar });

						if (seleccionar)
							this.SeleccionarRenglon((int)pos, false, false, false);
					}
				}
				else
				{
				   // With no pos, the record is appended at index equal to the current count.
				   int posicion = this.ObtenerTotalRegistros();
					// Agregar el renglon
					if (objetoInsertar == null)
						FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new Object[] { posicion, Activator.CreateInstance(this.TipoEntidadCaptura) });
					else
						FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new Object[] { posicion, objetoInsertar });

					// Dibujar el nuevo renglon
					if (dibujarRenglon)
					{
						// The grid row is posicion + 1, and esPar is true when that row number is
						// odd; posicion 2 gives row 3 and true.
						Boolean esPar = !((posicion + 1) % 2 == 0);
						this.DibujarRenglon(posicion + 1, esPar, this.FuenteDatos.Cast<Object>().ToList()[posicion]);
					}

					// Seleccionar el renglon si asi se desea
					if (seleccionar)
						this.SeleccionarRenglon(posicion, false, false, false);
				}

                // Edición
                if (iniciarEdicion)
                {
					// With no pos, the edit targets row number equal to the new count, which is
					// the appended record's 1-based grid row; a given pos is passed unchanged.
					if (pos == null)
						pos = this.ObtenerTotalRegistros();

                    this.IniciarEdicion((int)pos);
                }
            }
        }

        /// <summary>
        /// Método para terminar una edición
        /// </summary>
        public void TerminarEdicion(Boolean esOrdenado = false)
        {
            // Runs only while an edit is open; the panel leaves the grid but _editor keeps its
            // reference.
            if (EsEditor && EsEdicion)
            {
                this.Focus();
                this.grdBase.Children.Remove(_editor);

                // Terminar edición y quitar del último elemento
                EsEdicion = false;
                
                // When the selected row is the last row and there is more than one, the original
                // record is not restored unless esOrdenado is set.
                Boolean removerEditor = true;
                if (this.IndiceSeleccionado.Equals(this.ObtenerTotalRegistros()) && this.ObtenerTotalRegistros() > 1)
                    removerEditor = false;

                // The trailing automatic row is removed without raising nk.
                if (this.AgregaRenglonAutomatico)
                    this.EliminarRenglon(this.ObtenerTotalRegistros() - 1, false, false, false);
                
                // Copied after the blank row is removed, so the indices below refer to the
                // remaining records.
                IList<Object> datosOrdenados = this.FuenteDatos.Cast<Object>().ToList();
                if (removerEditor || esOrdenado)
                {
                    // Replaces the selected row's entry (1-based row, so index - 1) in the copied
                    // list with the JSON snapshot taken when editing began, so the row gets back
                    // its pre-edit values.
                    if (datosOrdenados.Count > 0 && this.IndiceSeleccionado > 0 && this.IndiceSeleccionado - 1 < datosOrdenados.Count && this.AgregaRenglonAutomatico)
                        datosOrdenados[this.IndiceSeleccionado-1] = _registroOriginal;
                }

                // IndiceRenglonInsertado is a 1-based row whose record is dropped from the copy;
                // -1 means none and is restored afterward.
                if (this.IndiceRenglonInsertado >= 0)
                    datosOrdenados.Remove(datosOrdenados[this.IndiceRenglonInsertado-1]);

                this.IndiceRenglonInsertado = -1;

                // ToList built a new list, so FuenteDatos ends up as a different collection: typed
                // by ObtenerDatosCasteados when TipoEntidadCapturaLista is set, otherwise a
                // List<Object>. oa is raised after the reassignment.
                if (this.TipoEntidadCapturaLista != null)
                    this.FuenteDatos = (IEnumerable)this.ObtenerDatosCasteados(datosOrdenados);
                else
                    this.FuenteDatos = datosOrdenados;

                if (this.oa != null)
                    this.oa(this, new EventArgs());
            }
        }

        /// <summary>
        /// Método para retornar un objeto una de sus propiedades
        /// </summary>
        /// <param name="name">Nombre de la propiedad a localizar</param>
        /// <returns></returns>
        public Object FindByName(String name)
        {
            // Looks the name up in grdBase's name scope, which holds the cell names built above.
            return this.grdBase.FindName(name);
        }

        /// <summary>
        /// Método para editar una entidad
        /// </summary>
        /// <param name="numRenglon">Número de renglón a editar</param>
        public void IniciarEdicion(int numRenglon = 1)
        {            
            // Nothing happens while the grid is disabled or while the search box is enabled.
            if (!this.Habilitar) return;
            if (this.txtLocalizarDatoGrid.IsEnabled) return;

            // numRenglon is a 1-based grid row found through its Border named renglon_n; a missing
            // row does nothing.
            var renglonExistente = (Border)this.grdBase.FindName(String.Format("renglon_{0}", numRenglon));
            if (renglonExistente != null)
            {
                if (EsEditor)
                {
                    // An editor already in the grid means an edit is open, so the call does
                    // nothing.
                    if (!this.grdBase.Children.Contains(_editor))
                    {
                        // Seleccionar el renglon y los demás deseleccionar
                        if (this.ItemSeleccionado == null)
                            this.SeleccionarRenglon(numRenglon);

                        this.IndiceSeleccionado = numRenglon;
                        
                        // Every other selected row is deselected, leaving only the edited one.
                        foreach (int pos in _posicionesSeleccionadas)
                            if (pos != numRenglon)
                                DeSeleccionarRenglon(pos);
                            
                        
                        // One row past MaximoRenglones is not editable: with a maximum of 5, row 6
                        // ends editing and is only selected.
                        if (this.MaximoRenglones > 0 && numRenglon.Equals(this.MaximoRenglones + 1))
                        {
                            this.TerminarEdicion();
                            this.SeleccionarRenglon(numRenglon);
                            return;
                        }
                        else
                        {
                            this.CrearRenglonEditor();
                            this.grdBase.Children.Add(_editor);
                            this.LimpiarRenglonEditor();
                            this.AsignarValoresEditor(null);

                            // Deep copies the selected record through JSON into a
                            // TipoEntidadCaptura; TerminarEdicion writes this copy back to restore
                            // the row.
                            this._registroOriginal = JsonManager.ConvertJsonToObject(TipoEntidadCaptura, JsonManager.ConvertObjectToJSON(this.ItemSeleccionado));

                            this.EsEdicion = true;
                            // A z-index of 9999 and a span over all columns lay the editor over
                            // every cell of the row.
                            Canvas.SetZIndex(_editor, 9999);
                            _editor.Visibility = Visibility.Visible;
                            _editor.SetValue(Grid.RowProperty, numRenglon);
                            _editor.SetValue(Grid.ColumnSpanProperty, this.Columnas.Count);


                            this.scroll.ScrollIntoView((Border)this.grdBase.FindName(String.Format("renglon_{0}", numRenglon)));
                            if (this.np != null)
                                this.np(numRenglon, new EventArgs());

                            // On the last row (beyond row 1), the editor is prefilled from an
                            // earlier record. With automatic rows it uses index - 2, the last real
                            // record above the blank row; otherwise it uses the selected row's own
                            // record. With 5 rows and a blank row 5, item index 3 is used.
                            if (ProponerUltimoRenglon && this.IndiceSeleccionado == this.ObtenerTotalRegistros() && this.IndiceSeleccionado > 1)
                            {
                                if (this.AgregaRenglonAutomatico)
                                    this.AsignarValoresEditor(this.FuenteDatos.Cast<Object>().ToList()[this.IndiceSeleccionado - 2]);
                                else
                                    this.AsignarValoresEditor(this.FuenteDatos.Cast<Object>().ToList()[this.IndiceSeleccionado - 1]);
                            }


                            this.EnviarFocoPrimercolumnaEditor();

							// _validarLostFocusControlEditor is set only 500 ms after the editor
							// opens, so it is not yet true when the focus change just above
							// happens.
							int milisegundos = 500;
							VelleLio.Silverlight.Base.Tools.Timer(milisegundos, delegate(Object sss, EventArgs aaa)
							{
								_validarLostFocusControlEditor = true;
							});
                        }
                    }
                }
                else if (AplicaNavegacionEnter)
                    this.SeleccionarRenglon(numRenglon + 1);
            }
            
        }

        /// <summary>
        /// Método para posicionar el puntero en la primera columna del editor
        /// </summary>
        public void EnviarFocoPrimercolumnaEditor()
        {
            // The counter advances for every child, Etiqueta included, but an Etiqueta never
            // matches. Only a non-Etiqueta child at position IndiceColumnaPrimerEditor receives
            // Foco(1); if that position holds an Etiqueta, no control gets focus.
            int auxiliar = 0;
            foreach (UIElement ctrl in _editor.Children)
            {
                if (!ctrl.GetType().Equals(typeof(Etiqueta)) && auxiliar.Equals(IndiceColumnaPrimerEditor))
                {
                    // ctrlNivel is initialised before it takes focus. Foco is called dynamically,
                    // so a child without a Foco(int) method throws at runtime.
                    if (ctrl.GetType().Equals(typeof(ctrlNivel)))
                    {
                        ((ctrlNivel)ctrl).InicializarCaptura();
                        ((dynamic)ctrl).Foco(1);
                    }else
                        ((dynamic)ctrl).Foco(1);

                    break;
                }
                auxiliar++;
            }
        }

        /// <summary>
        /// Casts the editor control of the column to CajaTexto, so any other control type throws.
        /// It copies the column's company and branch ids and the filter before loading the
        /// catalogue with the callback; it does nothing when no editor exists.
        /// </summary>
        public void CargarCatalogoTextoLista(int col, EventHandler cb = null, String filtro = "")
        {
            CajaTexto auxCaja = (CajaTexto)this.ObtenerControlColumna(col);
            if (auxCaja != null)
            {
                auxCaja.IdEmpresa = this.Columnas[col].IdEmpresa;
                auxCaja.IdSucursal = this.Columnas[col].IdSucursal;
                auxCaja.FiltroCatalogo = filtro;
                auxCaja.CargarCatalogo(cb);
            }
        }

        /// <summary>
        /// Returns a new vertical gradient brush on each call. The start point (0,1) is offset 0 at
        /// the bottom with #DCD9D9, and the end point (0,0) is offset 1 at the top with #EEEEEE.
        /// </summary>
        public LinearGradientBrush ObtenerColorFondoEditor()
        {
            LinearGradientBrush myBrush = new LinearGradientBrush();
            myBrush.StartPoint = new Point(0, 1);
            myBrush.EndPoint = new Point(0, 0);
            myBrush.GradientStops = new GradientStopCollection();
            var stop1 = new GradientStop();
            var stop2 = new GradientStop();

            stop1.Color = Base.Tools.ObtenerColorPorHexa("#EEEEEE");
            stop1.Offset = 1.0;

            stop2.Color = Base.Tools.ObtenerColorPorHexa("#DCD9D9");
            stop2.Offset = 0.0;

            myBrush.GradientStops.Add(stop1);
            myBrush.GradientStops.Add(stop2);
            return myBrush;
        }

        #endregion
	}
}
