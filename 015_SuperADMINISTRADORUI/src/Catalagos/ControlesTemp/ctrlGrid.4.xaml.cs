/*
 * Builds and maintains the cells and rows of a grid whose rows come from FuenteDatos, a collection
 * reached through reflection (Count or Length, Insert, RemoveAt, Remove). Text and image cells are
 * created per row and column and placed in grdBase using Grid row and column values. IniciarGrid
 * resets search state, optionally adds a row, and redraws columns and rows. The editing flow runs
 * in order: AgregarRenglon inserts into FuenteDatos, IniciarEdicion lays the _editor panel over a
 * row and snapshots the selected item, and TerminarEdicion removes the editor, may restore the
 * snapshot, and reassigns FuenteDatos. Deletions go through EliminarRenglon and AccionEliminar,
 * which can ask for confirmation first and notify handlers and the page's button bar.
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


using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Media.Imaging;
using System.Reflection;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.DatePicker;
using VelleLio.Silverlight.Controls.MonthPicker;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public partial class ctrlGrid : UserControl
    {
        /// <summary>
        /// Builds one text cell as a Border named txtBorder_{row}_{col} that wraps a TextBlock
        /// named txtCelda_{row}_{col}, and adds the Border to grdBase. The text comes from
        /// valorPropiedad, formatted with col.Formato for the types handled below, and the kct
        /// handler can then change it.
        /// </summary>
        private void CrearCeldaTexto(int renglon, int numCol, ColumnaGrid col, Object valorPropiedad, Object registro)
        {
            Border Border = new Border();
            Border.Name = string.Format("txtBorder_{0}_{1}", renglon, numCol);
            Border.SetValue(Grid.RowProperty, renglon);
            Border.SetValue(Grid.ColumnProperty, numCol);

            // The cell height reuses AltoEncabezado, so body cells match the header height.
            var txt = new TextBlock
            {
                Name = string.Format("txtCelda_{0}_{1}", renglon, numCol),
                Height = AltoEncabezado,
                FontFamily = new FontFamily("Tahoma"),
                FontSize = 11,
                TextAlignment = col.Alineacion
            };

            // A disabled grid (Habilitar false) only greys the text; every mouse handler below is
            // still attached.
            if (!Habilitar)
                txt.Foreground = new SolidColorBrush(Colors.Gray);

            // Marking button-down as handled keeps it from bubbling to parent elements; the cell
            // actions run on button-up through tbCelda_MouseLeftButtonUp and
            // tbCelda_MouseRightButtonUp.
            txt.MouseLeftButtonDown += (object s, MouseButtonEventArgs a) => { a.Handled = true; };
            txt.MouseRightButtonDown += (object s, MouseButtonEventArgs a) => { a.Handled = true; };

            txt.MouseLeftButtonUp += tbCelda_MouseLeftButtonUp;
            txt.MouseRightButtonUp += tbCelda_MouseRightButtonUp;
            txt.MouseEnter += row_MouseEnter;
            txt.MouseLeave += row_MouseLeave;
            

            // Layout in grdBase follows the Border's values; these copies record the row and
            // column on the TextBlock itself.
            txt.SetValue(Grid.RowProperty, renglon);
            txt.SetValue(Grid.ColumnProperty, numCol);



            // A null value leaves the text empty and skips the automatic tooltip.
            if (valorPropiedad != null)
            {
                if (!string.IsNullOrEmpty(col.Formato))
                {
                    var valorPropiedadFormateado = string.Empty;
                    // The value is formatted by its runtime type name, and only the cases listed
                    // use col.Formato; any other type leaves valorPropiedadFormateado empty, so
                    // the cell shows a single space.
                    switch (valorPropiedad.GetType().Name)
                    {
                        case "decimal":
                        case "Decimal":
                            // Carriage returns become spaces so the value stays on the single
                            // fixed-height line.
                            valorPropiedadFormateado = ((decimal)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                        case "int":
                        case "Int32":
                            valorPropiedadFormateado = ((int)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                        case "Int64":
                            valorPropiedadFormateado = ((Int64)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                        case "DateTime":
                            valorPropiedadFormateado = ((DateTime)valorPropiedad).ToString(col.Formato).Replace("\r", " ");
                            break;
                    }
                    // The leading space pads the text from the left border. Example: decimal
                    // 1234.5 with Formato "N2", in a culture with comma grouping and a dot
                    // decimal, shows " 1,234.50".
                    txt.Text = string.Format(" {0}", valorPropiedadFormateado);
                }
                else
                {
                    txt.Text = string.Format(" {0}", valorPropiedad.ToString().Replace("\r", " "));
                }
                // Se asigna el tooltip automático solo si el valor de la columna viene dentro del json
                if (col.ColocarToolTipAutomatico && valorPropiedad != null && !string.IsNullOrEmpty(valorPropiedad.ToString()))
                {
                    // The automatic tooltip uses the raw ToString value, not the formatted text.
                    ToolTipService.SetToolTip(txt, valorPropiedad.ToString());
                }
            }
            // Rows are numbered from 1 (AgregarRenglon draws element totalReg at row totalReg +
            // 1), so this is the last record; in an editor with AgregaRenglonAutomatico it is
            // shown blank.
            if (EsEditor && renglon.Equals(ObtenerTotalRegistros()) && AgregaRenglonAutomatico)
            {
                txt.Text = string.Empty;
            }



            #region ToolTip Personalizado
            // Buscamos por propiedad el valor del tooltip
            if (!string.IsNullOrEmpty(Columnas[numCol].PropiedadMapeoToolTip))
            {
                // The property named in PropiedadMapeoToolTip is read from the record. Because
                // this tooltip is set after the automatic one, a non-null value replaces it.
                var valor = Tools.ObtenerValorPropiedad(Columnas[numCol].PropiedadMapeoToolTip, registro);
                if (valor != null)
                {
                    ToolTipService.SetToolTip(txt, valor.ToString());
                }
            }
            #endregion ToolTip Personalizado



            // kct receives an array [row, column, value, TextBlock, record, Border] as sender,
            // which gives it every piece of the cell. In an editor it is called for rows up to
            // count - 1, and for the last row only when AgregaRenglonAutomatico is off. Example:
            // with 5 records and automatic rows on, rows 1 to 4 are passed and row 5 is not.
            if (kct != null)
            {
                if (EsEditor)
                {
                    if (renglon <= ObtenerTotalRegistros() - 1)
                    {
                        kct(new[] { renglon, numCol, valorPropiedad, txt, registro, Border }, new EventArgs());
                    }
                    else
                    {
                        if (!AgregaRenglonAutomatico)
                        {

                            kct(new[] { renglon, numCol, valorPropiedad, txt, registro, Border }, new EventArgs());
                        }
                    }
                }
                else
                {
                    kct(new[] { renglon, numCol, valorPropiedad, txt, registro, Border }, new EventArgs());
                }
                
            }

            // The span is set on the TextBlock when the merge flag holds and
            // NumeroColumnasCombinar is positive.
            if (CumpleCondicionCombinarCelda && NumeroColumnasCombinar > 0)
            {
                txt.SetValue(Grid.ColumnSpanProperty, NumeroColumnasCombinar);
            }

            // The Border is what goes into grdBase; the TextBlock is only its child.
            Border.Child = txt;
            grdBase.Children.Add(Border);
        }

        /// <summary>
        /// Builds an image cell whose source is valorPropiedad appended to a base: "../" for public
        /// images or Tools.ServerUri() for enumRutasImagen.Privada. Example: public value
        /// "img/ok.png" gives "../img/ok.png". valorPropiedad must be non-null because ToString is
        /// called on it.
        /// </summary>
        private void CrearCeldaImagen(int renglon, int numCol, Object valorPropiedad, enumRutasImagen ruta, object registro = null)
        {
            string rutaImgPublica = "../";
            if (ruta.Equals(enumRutasImagen.Privada))
            {
                rutaImgPublica = Tools.ServerUri();
            }



            var img = new Image
            {
                Name = string.Format("img_{0}_{1}_imagenrenglon", renglon, numCol),
                Cursor = Cursors.Hand,
                Source = new BitmapImage(new Uri(string.Format("{0}{1}",rutaImgPublica,valorPropiedad.ToString()), UriKind.RelativeOrAbsolute))
            };
            #region ToolTip Personalizado
            // The fixed ToolTipImagen is set first, and a non-null value from
            // PropiedadMapeoToolTip below overrides it because it is set later.
            if (!string.IsNullOrEmpty(Columnas[numCol].ToolTipImagen))
            {
                ToolTipService.SetToolTip(img, Columnas[numCol].ToolTipImagen);
            }
            //obtener valor a mostrar en tooltip
            if (!string.IsNullOrEmpty(Columnas[numCol].PropiedadMapeoToolTip))
            {
                var valor = Tools.ObtenerValorPropiedad(Columnas[numCol].PropiedadMapeoToolTip, registro);
                if (valor != null)
                {
                    ToolTipService.SetToolTip(img, valor.ToString());
                }
            }
            #endregion ToolTip Personalizado

            // Unlike text cells, only the left button is handled, and the image goes straight into
            // grdBase without a Border; the click action is imagen_MouseLeftButtonUp.
            img.MouseLeftButtonDown += (object s, MouseButtonEventArgs a) => { a.Handled = true; };
            img.MouseLeftButtonUp += imagen_MouseLeftButtonUp;


            img.SetValue(Grid.RowProperty, renglon);
            img.SetValue(Grid.ColumnProperty, numCol);
            grdBase.Children.Add(img);
        }

        /// <summary>
        /// Clears only the visuals of headers and body; FuenteDatos and the _editor field are left
        /// as they are.
        /// </summary>
        public void LimpiarGrid()
        {
            grdEncabezados.Children.Clear();
            grdBase.Children.Clear();
        }


        /// <summary>
        /// Order matters: search state is reset, the editor is optionally discarded, a row is
        /// optionally added, columns are redrawn unless esUltimoRenglon, rows are drawn with the
        /// callback, and the selection collections are cleared last.
        /// </summary>
        public void IniciarGrid(bool agregarRenglon = true, bool eliminarEditor = false,EventHandler callback=null,bool esUltimoRenglon=false,int? pos=null,Object objetoInsertar=null)
        {
            _ultimoIndiceEncontrado = 0;
            _ultimaLocalizacion = "";
            txtLocalizarDatoGrid.Text = "";
            // Without eliminarEditor the existing editor instance is kept for reuse.
            if (_editor != null)
            {
                if (eliminarEditor)
                {
                    _editor.Children.Clear();
                    _editor = null;
                }
            }
            CancelarEdicion = false;
            if (agregarRenglon)
            {
                // The row is added with editing and selection turned off, so initialization
                // neither opens the editor nor moves the selection; AgregarRenglon inserts only
                // when EsEditor is on and FuenteDatos is set.
                AgregarRenglon(pos, false,objetoInsertar,false,false);
            }
            Focus();
            // esUltimoRenglon skips the column redraw and is also passed on to DibujarRenglones.
            if (!esUltimoRenglon)
            {
                DibujarColumnas();
            }
            
            DibujarRenglones(callback,esUltimoRenglon);
            _objetosSeleccionados.Clear();
            _posicionesSeleccionadas.Clear();
        }

        /// <summary>
        /// Reading Count (lists) or Length (arrays) by reflection lets FuenteDatos be any such
        /// collection; the result is 0 when FuenteDatos is null or has neither property.
        /// </summary>
        public int ObtenerTotalRegistros()
        {
            if (FuenteDatos != null)
            {
                if (FuenteDatos.GetType().GetProperty("Count") != null)
                {
                    return (int)FuenteDatos.GetType().GetProperty("Count").GetValue(FuenteDatos, null);
                }
                else if (FuenteDatos.GetType().GetProperty("Length") != null)
                {
                    return (int)FuenteDatos.GetType().GetProperty("Length").GetValue(FuenteDatos, null);
                }
            }
            return 0;
        }

        /// <summary>
        /// The index is a position in _editor.Children, not a data column number; without an editor
        /// the result is null.
        /// </summary>
        public UIElement ObtenerControlColumna(int columna)
        {
            if (_editor != null)
            {
                return _editor.Children[columna];

            }
            return null;
        }

        /// <summary>
        /// pos is a 0-based index into FuenteDatos and must lie within 0..count-1, for example pos
        /// 3 with 3 records does nothing. A null source, an empty source, or PuedeEliminarRenglon
        /// being false also does nothing. A confirmation is asked only when both
        /// PreguntarAlEliminar and preguntar are true, and only that path fires the after-delete
        /// handler kci.
        /// </summary>
        public void EliminarRenglon(int pos, bool iniciar = false, bool preguntar = false, bool lanzarEvento=true)
        {
            if (FuenteDatos != null)
            {
                var totalReg = ObtenerTotalRegistros();
                if (totalReg >= 1 && pos >= 0 && pos <= totalReg - 1 && PuedeEliminarRenglon)
                {
                    if (PreguntarAlEliminar)
                    {
                        if (preguntar)
                        {
                            // The dialog is asynchronous: the method returns right away, and the
                            // deletion runs in the callback only when the sender is the Aceptar
                            // button.
                            CajaAlerta.Mostrar(
                                   Etiquetas.Eliminar,
                                   enumTipoAlerta.Informativo,
                                   enumTipoSecuenciaBotones.Aceptar_Cancelar,
                                   new EventHandler((s, a) =>
                                   {
                                       if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                                       {
                                           AccionEliminar(pos, iniciar,true);
                                       }
                                   }),
                                   "",
                                   "_Aceptar",
                                   "_Si",
                                   "_No",
                                   "_Cancelar",
                                   270,
                                   enumTipoBotonAlerta.Aceptar
                                   );
                            return;
                        }
                    }

                    AccionEliminar(pos, iniciar, false);
                }
            }
        }

        /// <summary>
        /// The item is captured before removal so both kch and kci receive it. kch always runs
        /// first, and PuedeEliminarRenglon is checked again afterwards, so a change made during kch
        /// decides whether the removal happens.
        /// </summary>
        private void AccionEliminar(int pos, bool iniciar,bool DispararDespuesEliminarRegistro=true)
        {
            // Copying the source to a list lets it be indexed; pos must already be in range, as
            // EliminarRenglon checks.
            var objetoBase = Enumerable.ToList(Enumerable.Cast<dynamic>(FuenteDatos)).ElementAt(pos);

            if (kch != null)
            {
                kch(objetoBase, new EventArgs());
            }


            if (PuedeEliminarRenglon)
            {
                // The source's type must expose a public RemoveAt(int).
                FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(FuenteDatos, new object[] { pos });

                if (iniciar)
                {
                    // After a redraw without adding a row, row pos + 1 is selected; since pos is
                    // 0-based, that is the item that moved into the removed slot. Example:
                    // deleting index 2 removes row 3, and row 3 then holds the former fourth item.
                    EventHandler callback = new EventHandler((s, a) =>
                    {
                        SeleccionarRenglon(pos + 1, false, false, false, false, true, false);
                    });

                    IniciarGrid(false, false, callback);

                }

                if (DispararDespuesEliminarRegistro)
                {
                    if (kci != null)
                    {
                        kci(objetoBase, new EventArgs());
                    }
                }
                

                // Each removal tells the page's button bar to update with ModificarBarra(true).
                if (Paginabase != null)
                {
                    if (Paginabase.ObtenerBarraBotones() != null)
                    {
                        Paginabase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                }



            }
        }

        /// <summary>
        /// A public removal with no confirmation, range check or kch call. In single selection it
        /// removes by index; in MultiSelect it ignores pos, removes each object in
        /// _objetosSeleccionados, and clears both selection collections. kci receives
        /// renglonEliminado exactly as the caller passes it.
        /// </summary>
        public void AccionEliminarRenglon(int pos, bool iniciar,object renglonEliminado)
        {
            if (!MultiSelect)
            {
                FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(FuenteDatos, new object[] { pos });
            }
            else
            {
                foreach (var item in _objetosSeleccionados)
                {
                    FuenteDatos.GetType().GetMethod("Remove").Invoke(FuenteDatos, new object[] { item });

                }
                _posicionesSeleccionadas.Clear();
                _objetosSeleccionados.Clear();
            }

            if (iniciar)
            {
                IniciarGrid(false, false, null);
            }

            if (kci != null)
            {
                kci(renglonEliminado, new EventArgs());
            }

            if (Paginabase != null)
            {
                if (Paginabase.ObtenerBarraBotones() != null)
                {
                    Paginabase.ObtenerBarraBotones().ModificarBarra(true);
                }
            }
        }

        /// <summary>
        /// Works only when EsEditor is on and FuenteDatos is set. With pos it inserts at that
        /// 0-based index either objetoInsertar or a copy of a neighbouring record; without pos it
        /// appends objetoInsertar or a new TipoEntidadCaptura instance. It can then start editing.
        /// </summary>
        public void AgregarRenglon(int? pos = null,bool iniciarEdicion=true,Object objetoInsertar=null,bool seleccionar=true,bool dibujarRenglon=false)
        {
            // The unbraced if covers the whole block below, so nothing happens outside editor
            // mode.
            if(EsEditor) 
            if (FuenteDatos != null)
            {
                if (pos != null)
                {
                    if (pos.Value >= 0)
                    {
                        dynamic objeto=null;
                        if(objetoInsertar==null){
                            var lista = Enumerable.ToList(Enumerable.Cast<dynamic>(FuenteDatos));
                            // The record before the insertion point is copied, or element 0 when
                            // pos is 0. Example: pos 3 copies element 2. The JSON round trip to
                            // TipoEntidadCaptura gives a separate object, and Id is reset to 0.
                            objeto =( pos.Value == 0) ? lista.ElementAt(0) : lista.ElementAt(pos.Value - 1);
                            objeto = JsonManager.ConvertJsonToObject(TipoEntidadCaptura, JsonManager.ConvertObjectToJSON(objeto));
                            objeto.Id = 0;
                            // For the entity type CapturaPolizaDetalle the copy gets a fresh
                            // CapturasSAT and null RecuperacionIVA, CarteraCXP and CentroCosto, so
                            // these are not carried over from the copied record.
                            if (TipoEntidadCaptura.Name=="CapturaPolizaDetalle")
                            {
                                objeto.CapturasSAT = new CapturasSAT();
                                objeto.RecuperacionIVA = null;
                                objeto.CarteraCXP = null;
                                objeto.CentroCosto = null;
                            }
                            
                            
                            FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new object[] { pos.Value, objeto });
                        }
                        else
                        {
                            FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new object[] { pos.Value, objetoInsertar });
                        }
                        
                        if (seleccionar)
                        {
                            SeleccionarRenglon(pos.Value, false, false, false, false, true,false);
                        }
                    }
                }
                else
                {
                    // totalReg is the count before insertion, so the new item lands at index
                    // totalReg, the end.
                    var totalReg = ObtenerTotalRegistros();

                    if (objetoInsertar == null)
                    {
                        FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new object[] { totalReg, Activator.CreateInstance(TipoEntidadCaptura) });
                    }
                    else
                    {
                        FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new object[] { totalReg, objetoInsertar });
                    }
                    
                    if (dibujarRenglon)
                    {
                        // The new item is drawn at 1-based row totalReg + 1, and esPar is true
                        // when that row number is odd. Example: 4 records give row 5, and 5 % 2 =
                        // 1, so esPar is true.
                        var esPar = ((totalReg + 1) % 2) == 0 ? false : true;
                        DibujarRenglon(totalReg + 1, esPar, Enumerable.ToList(Enumerable.Cast<dynamic>(FuenteDatos)).ElementAt(totalReg));
                    }
                    if (seleccionar)
                    {
                        SeleccionarRenglon(totalReg, false, false, false, false, true,false);
                    }
                }
                if (iniciarEdicion)
                {
                    // When appending, the new count equals the 1-based row of the appended item.
                    // Example: 4 records become 5, and editing opens on row 5; a given pos is
                    // passed to IniciarEdicion unchanged.
                    if (pos == null)
                    {
                        pos = ObtenerTotalRegistros();

                    }
                    IniciarEdicion((int)pos);

                }

            }
           
        }

        /// <summary>
        /// Acts only while EsEditor and EsEdicion are both on. It removes the editor, drops the
        /// auto-added last record when AgregaRenglonAutomatico is on, may put the _registroOriginal
        /// snapshot back, removes an inserted row, rebuilds FuenteDatos, and finally calls kcr.
        /// </summary>
        public void TerminarEdicion(bool esOrdenado = false)
        {
            if (EsEditor)
            {
                if (EsEdicion)
                {
                    Focus();
                    _insertMode = false;
                    grdBase.Children.Remove(_editor);
                    EsEdicion = false;

                    #region Actualizar renglon editado
                    var actualizarRenglon = true;
                    // actualizarRenglon turns false when the last row is selected and there is
                    // more than one record. Example: 5 records with row 5 selected give false, and
                    // a single record keeps it true.
                    if (IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                    {
                        if (ObtenerTotalRegistros() > 1)
                        {
                            actualizarRenglon = false;
                        }
                    }

                    // This deletion asks nothing and starts no redraw, and it is still subject to
                    // PuedeEliminarRenglon and the range check.
                    if (AgregaRenglonAutomatico)
                    {
                        ///Si estoy insertando un renglon, no interesa si es secuencial o no.
                        ///solo eliminamos el ultimo renglon y lo dejamos en blanco.
                        EliminarRenglon(ObtenerTotalRegistros() - 1, false, false, false);
                    }

                    // objetos is a fresh list taken after that deletion; the replacements below
                    // act on it, and it then becomes the data source.
                    var objetos = Enumerable.ToList(Enumerable.Cast<dynamic>(FuenteDatos));
                    //SI insertando o modificando un renglon(que la fuente de datos este ordenada)
                    if (actualizarRenglon || esOrdenado)
                    {
                        if (objetos.Count > 0)
                        {
                            // IndiceSeleccionado is 1-based, hence the - 1; the slot gets back the
                            // JSON copy taken in IniciarEdicion, and only when
                            // AgregaRenglonAutomatico is on.
                            if (IndiceSeleccionado > 0 && IndiceSeleccionado - 1 < objetos.Count)
                            {
                                if (AgregaRenglonAutomatico)
                                {
                                    objetos[IndiceSeleccionado - 1] = _registroOriginal;
                                }
                            }
                        }
                    }
                    // IndiceRenglonInsertado is also used 1-based; -1 means there is no inserted
                    // row, and it is reset to -1 right after.
                    if (IndiceRenglonInsertado >= 0)
                    {
                        objetos.Remove(objetos[IndiceRenglonInsertado - 1]);
                    }
                    #endregion Actualizar renglon editado
                    IndiceRenglonInsertado = -1;

                    // With TipoEntidadCapturaLista set, ObtenerDatosCasteados converts the list so
                    // FuenteDatos keeps a typed collection; otherwise FuenteDatos becomes the list
                    // of dynamic, which still exposes Count, Insert, RemoveAt and Remove.
                    if (TipoEntidadCapturaLista != null)
                    {
                        FuenteDatos = ObtenerDatosCasteados(objetos) as IEnumerable;
                    }
                    else
                    {
                        FuenteDatos = objetos;
                    }

                    // kcr is called with the grid as sender only after FuenteDatos has been
                    // replaced.
                    if (kcr != null)
                    {
                        kcr(this, new EventArgs());
                    }
                    
                }
                
            }
            
        }

        /// <summary>
        /// numRenglon is the 1-based row matched to its renglon_{n} Border. Nothing happens when
        /// the grid is disabled, when the search box is enabled, or when no such row exists.
        /// Outside editor mode, AplicaNavegacionEnter only moves the selection down one row.
        /// </summary>
        public void IniciarEdicion(int numRenglon = 1)
        {
            if (!Habilitar)
            {
                return;
            }
            if (txtLocalizarDatoGrid.IsEnabled)
            {
                return;
            }
            var row = (Border)grdBase.FindName(string.Format("renglon_{0}", numRenglon));
            if (row != null)
            {
                if (EsEditor)
                {

                    // Only one editor exists at a time, so nothing is done if it is already in
                    // grdBase.
                    if (!grdBase.Children.Contains(_editor))
                    {

                        if (ItemSeleccionado == null)
                        {
                            SeleccionarRenglon(numRenglon, false, false, false, false, true);
                        }

                        IndiceSeleccionado = numRenglon;


                        ///Deseleccionar en el caso que este multiselect=true y que el indice que se mandó editar
                        ///no sea el mismo que el que se seleccionó.
                        foreach (var pos in _posicionesSeleccionadas)
                        {
                            // In multi-selection every selected position other than the edited row
                            // is deselected.
                            if (pos != numRenglon)
                            {
                                DeSeleccionarRenglon(pos);
                            }
                        }
                        // When MaximoRenglones is positive, the row one past it cannot be edited;
                        // it is selected instead. Example: with MaximoRenglones 10, row 11 is
                        // refused.
                        if (MaximoRenglones > 0 && numRenglon.Equals(MaximoRenglones+1))
                        {
                            TerminarEdicion();
                            SeleccionarRenglon(numRenglon);
                            return;
                        }
                        // The editor is created, added, cleared and loaded before the snapshot
                        // below is taken.
                        CrearRenglonEditor();
                        grdBase.Children.Add(_editor);
                        LimpiarRenglonEditor();
                        AsignarValoresEditor(null);

                        // A JSON deep copy of the selected item is taken before any edit, so
                        // TerminarEdicion can restore it.
                        _registroOriginal = JsonManager.ConvertJsonToObject(TipoEntidadCaptura, JsonManager.ConvertObjectToJSON(ItemSeleccionado));
                        EsEdicion = true;

                        // The high Z index keeps the editor above the row's cells, and it spans
                        // every column in Columnas.
                        Canvas.SetZIndex(_editor, 9999);
                        _editor.Visibility = Visibility.Visible;

                        _editor.SetValue(Grid.RowProperty, numRenglon);
                        _editor.SetValue(Grid.ColumnSpanProperty, Columnas.Count);

           
                        scroll.ScrollIntoView((Border)grdBase.FindName(string.Format("renglon_{0}", numRenglon)));
                        if (kcm != null)
                        {
                            kcm(numRenglon, new EventArgs());
                        }

                        // When editing the last row and a previous one exists, the editor is
                        // preloaded with the previous record. Example: 5 records editing row 5
                        // read element 3, which is row 4.
                        if (ProponerUltimoRenglon)
                        {
                            if (IndiceSeleccionado == ObtenerTotalRegistros())
                            {
                                if (IndiceSeleccionado > 1)
                                {
                                    AsignarValoresEditor(Enumerable.ToList(Enumerable.Cast<dynamic>(FuenteDatos)).ElementAt(IndiceSeleccionado - 2));
                                }
                            }
                        }

                        EnviarFocoPrimercolumnaEditor();
                        // _validarLostFocusControlEditor turns true only 500 ms later through
                        // Tools.Timer, so lost-focus checks that read it stay off while focus
                        // first moves into the editor.
                        int tiempoEspera = 500;
                        EventHandler Callback = new EventHandler((ss, aa) =>
                        {
                            _validarLostFocusControlEditor = true;
                        });

                        Tools.Timer(tiempoEspera, Callback);
                    }
                }
                else
                {
                    if (AplicaNavegacionEnter)
                    {
                        SeleccionarRenglon(numRenglon + 1, false, false, false, false, true);
                    }
                   
                }


            }
        }

        /// <summary>
        /// Walks _editor.Children and counts every child, labels included, because numCol
        /// increments outside the Etiqueta check. It focuses the child at IndiceColumnaPrimerEditor
        /// if that child is not an Etiqueta, then stops. A ctrlNivel is initialized with
        /// InicializarCaptura before Foco(1), and any other control needs a Foco(int) method for
        /// the dynamic call. _editor must be non-null.
        /// </summary>
        public void EnviarFocoPrimercolumnaEditor()
        {
            int numCol = 0;
            foreach (var ctrl in _editor.Children)
            {
                if (!ctrl.GetType().Equals(typeof(Etiqueta)))
                {
                    if (numCol.Equals(IndiceColumnaPrimerEditor))
                    {
                        if (ctrl.GetType().Equals(typeof(ctrlNivel)))
                        {
                            ((ctrlNivel)ctrl).InicializarCaptura();
                            ((dynamic)ctrl).Foco(1);
                            

                        }

                        else
                        {
                            ((dynamic)ctrl).Foco(1);

                        }
                        break;
                    }
                }
                numCol++;
            }
        }
    }
}
