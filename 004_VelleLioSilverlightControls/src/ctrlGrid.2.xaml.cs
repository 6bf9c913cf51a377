/*
 * Keyboard, mouse and in-place editing behavior for a data grid user control. Rows are numbered
 * from 1 while the underlying list is indexed from 0, so list calls subtract one from
 * IndiceSeleccionado. OnKeyUp handles Home, End, Enter, Delete and Insert, while the KeyDown
 * handler of the hidden txtFocoGRID box moves the selection and reorders rows. F2 toggles a search
 * box whose text drives LocalizarDato, which keeps its position and match counter in fields shared
 * between calls. Editor controls report keys, focus loss and end of editing through
 * ValidarControl, ValidarRenglon and optional callback fields such as nh, nl and nm.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Threading;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
        #region AreaPublica
        /// <summary>
        /// Runs after the key is released. While a ctrlTexto holds focus, or once after
        /// _noNavegarFoco was set, the key is consumed by clearing the flag and returning without
        /// calling base.OnKeyUp. Arrow, Tab, Escape and paging keys are only marked handled here,
        /// because the actual movement happens in txtFocoGRID_KeyDown.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            object objetoActual = FocusManager.GetFocusedElement();
            if (objetoActual.GetType().Equals(typeof(ctrlTexto)))
            {
                _noNavegarFoco = false;
                return;
            }


            if (_noNavegarFoco)
            {
                _noNavegarFoco = false;
                return;
            }

            // A disabled grid ignores the key and also skips base.OnKeyUp.
            if (!Habilitar)
            {
                return;
            }

            //si esta en modo de edicion no debe reaccionar a las teclas daq ctr sino al grid que tiene el foco    
            if (!EsEdicion)
            {
                try
                {
                    if (e.Key.Equals(Key.Home)) // Me selecciona la primera fila del grid que encuentre al presionar la tecla Home
                    {
                        if (FuenteDatos != null)
                        {
                            e.Handled = true;
                            // Row numbers start at 1, so 1 is the first row and
                            // ObtenerTotalRegistros() below is the last.
                            SeleccionarRenglon(1, false, false, false, false, true);
                        }
                    }
                    else if (e.Key.Equals(Key.End)) // Me selecciona la ultima fila del grid que encuentre al presionar la tecla End
                    {
                        if (FuenteDatos != null)
                        {
                            e.Handled = true;
                            SeleccionarRenglon(ObtenerTotalRegistros(), false, false, false, false, true);
                        }
                    }


                    if (FuenteDatos != null)
                    {
                        if (e.Key.Equals(Key.PageUp))
                        {
                            e.Handled = true;
                        }
                        else if (e.Key.Equals(Key.PageDown))
                        {
                            e.Handled = true;
                        }
                    }

                    if (e.Key.Equals(Key.Up) || e.Key.Equals(Key.Escape))
                    {
                        e.Handled = true;
                    }
                    else if (e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab))
                    {
                        e.Handled = true;
                    }

                    if (e.Key.Equals(Key.Enter)) // Me inicia la edicion de la fila seleccioanda al presionar la tecla Enter
                    {
                        // Enter passes the 1-based selection straight to IniciarEdicion, while
                        // Delete and Insert below convert it to a 0-based list index.
                        IniciarEdicion(IndiceSeleccionado);
                    }
                    if (e.Key.Equals(Key.Delete)) // Me elimina la fila seleccioanda al presionar la tecla Delete
                    {
                        // While the search box is enabled, Delete belongs to the search text, so
                        // the whole method returns and base.OnKeyUp is skipped.
                        if (txtLocalizarDatoGrid.IsEnabled) return;
                        // In editor mode the last row is kept when AgregaRenglonAutomatico is on:
                        // with 4 rows and row 4 selected nothing is removed, while row 3 removes
                        // list index 2.
                        if (EsEditor)
                        {
                            if (!IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                                EliminarRenglon(IndiceSeleccionado - 1);
                            else
                            {
                                if (!AgregaRenglonAutomatico)
                                    EliminarRenglon(IndiceSeleccionado - 1);
                            }
                        }
                        else
                            EliminarRenglon(IndiceSeleccionado - 1);
                    }
                    if (e.Key.Equals(Key.Insert))    // Me inserta el registro al presionar la tecla Insert
                    {
                        if (EsEditor)
                        {
                            // _insertMode stays set until Up or Escape clears it in
                            // txtFocoGRID_KeyDown.
                            _insertMode = true;
                            InsertarRegistro(IndiceSeleccionado - 1, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the key actions above is shown as a warning, after which
                    // base.OnKeyUp still runs.
                    CajaAlerta.Mostrar("No se pudo seleccionar el registro: " + ex.Message, enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar);
                }

            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Moves the selected row up one place by removing it and inserting a clone one position
        /// earlier. It acts only when at most one row is selected and the selection is below row 1.
        /// RemoveAt and Insert are found by reflection, so FuenteDatos must expose both methods.
        /// Example: row 3 gives RemoveAt(2) and Insert(1, copy), so the item becomes row 2. The
        /// callback passed to IniciarGrid then selects the row above and returns focus to
        /// txtFocoGRID, so S can be pressed again.
        /// </summary>
        private void SubirRenglon()
        {
            if (PosicionesSeleccionadas.Count <= 1 && IndiceSeleccionado > 1)
            {
                var temp = Tools.Clonar(ItemSeleccionado);
                FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(FuenteDatos, new object[] { IndiceSeleccionado - 1 });
                FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new object[] { IndiceSeleccionado - 2, temp });
                this.IniciarGrid(false, true, delegate(object ss, EventArgs aa) { SeleccionarRenglon(IndiceSeleccionado - 1); txtFocoGRID.Focus(); });
            }
        }

        /// <summary>
        /// Moves the selected row down one place with the same clone, RemoveAt and Insert steps.
        /// The row must come before the second-to-last one: with 5 rows only rows 1 to 3 qualify,
        /// and row 3 gives RemoveAt(2) and Insert(3, copy), landing as row 4.
        /// </summary>
        private void BajarRenglon()
        {
            if (PosicionesSeleccionadas.Count <= 1 && IndiceSeleccionado < ObtenerTotalRegistros() - 1)
            {
                var temp = Tools.Clonar(ItemSeleccionado);
                FuenteDatos.GetType().GetMethod("RemoveAt").Invoke(FuenteDatos, new object[] { IndiceSeleccionado - 1 });
                FuenteDatos.GetType().GetMethod("Insert").Invoke(FuenteDatos, new object[] { IndiceSeleccionado, temp });
                this.IniciarGrid(false, true, delegate(object ss, EventArgs aa) { SeleccionarRenglon(IndiceSeleccionado + 1); txtFocoGRID.Focus(); });
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Only F2 does anything, toggling the search box to its opposite state, and only outside
        /// edit mode.
        /// </summary>
        private void HabilitarLocalizacion(KeyEventArgs e)
        {
            if (!EsEdicion)
            {
                if (e.Key.Equals(Key.F2))
                {
                    MostrarOcultarLocalizar(!txtLocalizarDatoGrid.IsEnabled);
                }
            }
        }

        /// <summary>
        /// Showing gives the search row a height of 15 and enables the box; hiding sets height 0
        /// and disables it. That enabled state is what OnKeyUp and the F2 toggle read to know
        /// whether search is open.
        /// </summary>
        public void MostrarOcultarLocalizar(bool mostrar)
        {
            grdLocalizarDato.RowDefinitions[0].Height = new GridLength(mostrar ? 15 : 0);
            txtLocalizarDatoGrid.IsEnabled = mostrar;
            if (mostrar)
                txtLocalizarDatoGrid.Foco();
        }
        #endregion

        #region AreaPrivada

        #region Eventos

        /// <summary>
        /// In Basico mode a timer calls ReDibujar(false) every 500 ms; nothing in this code stops
        /// it, so redrawing keeps repeating.
        /// </summary>
        private void ctrlGrid_Loaded(object sender, RoutedEventArgs e)
        {
            FuncionLoaded();

            if (Basico)
            {
                var timer = new DispatcherTimer();
                timer.Interval = new TimeSpan(0, 0, 0, 0, 500);
                timer.Tick += delegate(object s, EventArgs a) { ReDibujar(false); };
                timer.Start();
            }
        }

        /// <summary>
        /// Public, so it can run before Loaded; _cargar limits the wiring to one pass, since
        /// handlers added with += would otherwise stack and fire more than once. After the search
        /// box is wired, IniciarGrid(true) runs and the Loaded handler is detached.
        /// </summary>
        public void FuncionLoaded()
        {
            if (_cargar)
            {
                txtFocoGRID.KeyDown += new KeyEventHandler(txtFocoGRID_KeyDown);                

                txtLocalizarDatoGrid.TextoAyuda = TextoAyuda;
                txtLocalizarDatoGrid.OnControlAdelante += new EventHandler(txtLocalizarDatoGrid_OnControlAdelante);
                // The search text here is taken from the sender's ToString().
                txtLocalizarDatoGrid.CajaTexto_TextChanged += delegate(object s, EventArgs a) { LocalizarDato(s.ToString()); };
                txtLocalizarDatoGrid.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtLocalizarDatoGrid_CajaTexto_KeyDown);
                txtLocalizarDatoGrid.ControlSiguiente = txtLocalizarDatoGrid;
                txtLocalizarDatoGrid.ControlAnterior = txtLocalizarDatoGrid;                                                

                this.IniciarGrid(true);
                _cargar = false;
                this.Loaded -= new RoutedEventHandler(ctrlGrid_Loaded);
            }
        }

        /// <summary>
        /// Only F2 has an effect: other keys either return early while a ctrlTexto has focus or
        /// reach HabilitarLocalizacion, which ignores them.
        /// </summary>
        private void txtLocalizarDatoGrid_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (!NoUsarLocalizcion)
            {
                if (e.Key != Key.F2)
                {
                    object objetoActual = FocusManager.GetFocusedElement();
                    if (objetoActual.GetType().Equals(typeof(ctrlTexto)))
                    {
                        return;
                    }
                }
                HabilitarLocalizacion(e);
            }
        }

        /// <summary>
        /// Main keyboard navigation. Steps run in order: the Habilitar guard, the F2 search toggle
        /// (any other key stops here while a ctrlTexto has focus), the raw key sent to nf, S and B
        /// row moves when SubirBajarRenglones is on, then selection movement.
        /// </summary>
        private void txtFocoGRID_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Habilitar)
            {
                return;
            }

            if (!NoUsarLocalizcion)
            {
                if (e.Key != Key.F2)
                {
                    object objetoActual = FocusManager.GetFocusedElement();
                    if (objetoActual.GetType().Equals(typeof(ctrlTexto)))
                    {
                        return;
                    }
                }
                HabilitarLocalizacion(e);
            }

            if (nf != null)
            {
                // nf receives the pressed Key in the sender position, not the control.
                nf(e.Key, new EventArgs());
            }

            
            if (SubirBajarRenglones)
            {
                if (e.Key.Equals(Key.S))
                {
                    SubirRenglon();
                }

                if (e.Key.Equals(Key.B))
                {
                    BajarRenglon();
                }
            }

            if (FuenteDatos != null)
            {
                if (e.Key.Equals(Key.Up) || e.Key.Equals(Key.Escape))
                {
                    e.Handled = true;
                    _insertMode = false;
                    // Up and Escape move to the previous row and also leave insert mode; Down and
                    // Tab move to the next row.
                    SeleccionarRenglon(IndiceSeleccionado - 1);
                }
                else if (e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab))
                {
                    e.Handled = true;
                    SeleccionarRenglon(IndiceSeleccionado + 1);
                }
            }

            if (FuenteDatos != null)
            {
                if (e.Key.Equals(Key.PageUp))
                {
                    e.Handled = true;
                    // PageUp moves 10 rows up, clamped to row 1: row 15 goes to 5, row 7 goes to
                    // 1.
                    if ((ObtenerTotalRegistros() > 0))
                    {
                        if (IndiceSeleccionado > 10)
                        {
                            SeleccionarRenglon(IndiceSeleccionado - 10);
                        }
                        else
                        {
                            SeleccionarRenglon(1);
                        }
                    }
                }
                else if (e.Key.Equals(Key.PageDown))
                {
                    e.Handled = true;
                    // PageDown moves 10 rows down, clamped to the last row: with 30 rows, row 12
                    // goes to 22, while row 20 or 25 goes to 30 because 30 is not less than 30.
                    if ((IndiceSeleccionado + 10) < ObtenerTotalRegistros())
                    {
                        SeleccionarRenglon(IndiceSeleccionado + 10);
                    }
                    else
                    {
                        SeleccionarRenglon(ObtenerTotalRegistros());
                    }
                }
            }

        }


        /// <summary>
        /// The search box's forward event continues from the last match with esenter true,
        /// advancing the "n de m" counter instead of recounting.
        /// </summary>
        private void txtLocalizarDatoGrid_OnControlAdelante(object sender, EventArgs e)
        {
            LocalizarDato(txtLocalizarDatoGrid.Text, false, true);
        }
        #endregion

        /// <summary>
        /// Looks for the text as a case-insensitive substring in every column of each row, after
        /// lowering both sides and removing acute accents from vowels, so "Árbol" matches "arbol".
        /// By default it selects the first matching row after _ultimoIndiceEncontrado and stops;
        /// with determinarCoincidencias it scans every row and only counts matches. Position and
        /// counters live in fields, so repeated calls with the same text step through the matches.
        /// </summary>
        private void LocalizarDato(string texto = "", bool determinarCoincidencias = false, bool esenter = false)
        {
            encontro = false;
            if (!string.IsNullOrEmpty(texto))
            {
                string correcta = texto;
                correcta = correcta.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");

                // New text restarts the search from row 1 and rebuilds the count; the same text
                // keeps the position, so the next call moves forward.
                if (correcta != _ultimaLocalizacion)
                {
                    numeroEnters = 1;
                    countCoincidencias = 0;
                    _ultimoIndiceEncontrado = 0;
                }
                _ultimaLocalizacion = correcta;

                int fila = 1;

                foreach (dynamic item in (IEnumerable)ObtenerListaDatos())
                {
                    // In search mode, rows up to and including the last match are skipped;
                    // counting mode looks at every row.
                    if (fila > _ultimoIndiceEncontrado || determinarCoincidencias)
                    {
                        foreach (ColumnaGrid col in Columnas)
                        {
                            // The value is read from the column's Render path when set, otherwise
                            // from PropiedadMapeo; null values never match.
                            object valor = Tools.ObtenerValorPropiedad(typeof(Tools), string.IsNullOrEmpty(col.Render) ? col.PropiedadMapeo : col.Render, item);
                            if (valor != null)
                            {
                                var celda = valor.ToString();
                                celda = celda.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");

                                if (celda.ToString().ToLower().IndexOf(correcta.ToLower()) != -1)
                                {
                                    if (!determinarCoincidencias)
                                    {
                                        encontro = true;
                                        // On a match the row is selected and its number stored. A
                                        // typed search then recurses in counting mode, and that
                                        // call writes the "1 de N" label. The return stops at the
                                        // first matching row.
                                        SeleccionarRenglon(fila, false, false, false, false, false);
                                        _ultimoIndiceEncontrado = fila;
                                        if (!esenter)
                                        {
                                            LocalizarDato(texto, true);
                                        }
                                        else
                                        {
                                            // For the next-match step, numeroEnters advances and
                                            // wraps after countCoincidencias: with 3 matches it
                                            // goes 2, 3, 1, showing "2 de 3 Encontrados".
                                            numeroEnters++;
                                            if (numeroEnters > countCoincidencias)
                                            {
                                                numeroEnters = 1;
                                            }
                                            txtConincidencias.Text = string.Format("{0} de {1} {2}", numeroEnters, countCoincidencias.ToString("#,##0"), countCoincidencias == 0 || countCoincidencias > 1 ? "Encontrados" : "Encontrado");

                                        }
                                        return;
                                    }
                                    else
                                    {
                                        if (!esenter)
                                        {
                                            // The count grows per matching cell, not per row, so a
                                            // row that matches in two columns adds 2.
                                            countCoincidencias++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    fila++;
                }

                // Wrap-around: if nothing matched after the previous hit, the search restarts once
                // from row 1; with _ultimoIndiceEncontrado now 0, that retry cannot recurse again.
                if (!determinarCoincidencias && !encontro && _ultimoIndiceEncontrado > 0)
                {
                    _ultimoIndiceEncontrado = 0;
                    LocalizarDato(texto, determinarCoincidencias, esenter);
                }

                if (!esenter)
                {
                    // With matches the label reads "1 de N", otherwise "0 Encontrados"; the
                    // singular word is used only for exactly one match.
                    if (countCoincidencias > 0)
                    {
                        txtConincidencias.Text = string.Format("1 de {0} {1}", countCoincidencias.ToString("#,##0"), countCoincidencias == 0 || countCoincidencias > 1 ? "Encontrados" : "Encontrado");
                    }
                    else
                    {
                        txtConincidencias.Text = string.Format("{0} {1}", countCoincidencias.ToString("#,##0"), countCoincidencias == 0 || countCoincidencias > 1 ? "Encontrados" : "Encontrado");
                    }
                }

            }
            else
            {
                // Empty text clears the counters and the label but leaves _ultimaLocalizacion and
                // _ultimoIndiceEncontrado as they were.
                numeroEnters = 1;
                countCoincidencias = 0;
                txtConincidencias.Text = "";
            }
        }

        private void tbencabezado_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!Habilitar)
            {
                return;
            }

            OrdenarPorColumna(sender);
        }

        private void ctrlGrid_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!Habilitar)
            {
                return;
            }

            // The position is the text after the first '_' in the Etiqueta's Name, so a name such
            // as "x_4" yields 4, which is passed to ns in the sender position.
            int posicion = int.Parse(((Etiqueta)sender).Name.Split('_')[1]);
            if (ns != null)
            {
                ns(posicion, new EventArgs());
            }
        }

        private void tbCelda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!Habilitar)
            {
                return;
            }

            ClicRenglonGrid(sender, e);
        }

        private void tbCelda_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Unlike the left click, the right click is not blocked while Habilitar is false.
            ClicDerechoRenglonGrid(sender, e);

        }

        private void row_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!Habilitar)
            {
                return;
            }

            // Cell TextBlock names carry the 1-based row after '_', and the same number names the
            // row's Border as "renglon_{id}".
            int id = int.Parse(((TextBlock)sender).Name.Split('_')[1]);
            if (id != IndiceSeleccionado)
            {
                var renglon = (Border)grdBase.FindName(string.Format("renglon_{0}", id));
                if (renglon.Background == new SolidColorBrush(Colors.Transparent))
                {
                    if (id % 2 == 0)
                    {
                        renglon.Background = new SolidColorBrush(Color2);
                    }
                    else
                    {
                        renglon.Background = new SolidColorBrush(Color1);
                    }
                }
            }

            // oe is raised with a null sender on every leave, including leaving the selected row.
            if (oe != null)
            {
                oe(null, new EventArgs());
            }
        }

        private void row_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!Habilitar)
            {
                return;
            }

            int id = int.Parse(((TextBlock)sender).Name.Split('_')[1]);

            try
            {

                GradientStop gs = new GradientStop();
                GradientStop gsEjemplo = new GradientStop();

                LinearGradientBrush lgb = new LinearGradientBrush();

                gs.Color = Tools.ObtenerColorPorHexa("#F8FDFF");
                gs.Offset = 1;

                gsEjemplo.Color = Tools.ObtenerColorPorHexa("#D9E8FB");
                gsEjemplo.Offset = 0;

                // The gradient runs from the bottom edge to the top, so the offset 0 stop is at
                // the bottom and the offset 1 stop is at the top.
                lgb.StartPoint = new Point(0, 1);
                lgb.EndPoint = new Point(0, 0);

                lgb.GradientStops = new GradientStopCollection();
                lgb.GradientStops.Add(gs);
                lgb.GradientStops.Add(gsEjemplo);

                var renglon = (Border)grdBase.FindName(string.Format("renglon_{0}", id));
                if (renglon.Background == new SolidColorBrush(Colors.Transparent))
                {
                    renglon.Background = lgb;
                }

                if (od != null)
                {
                    try
                    {
                        // od receives the hovered data item, with id - 1 converting the row number
                        // to a list index. Errors from the lookup or the callback are swallowed
                        // here, and the outer catch swallows the rest, so hovering never raises.
                        var item = ObtenerListaDatos()[id - 1];
                        od(item, new EventArgs());
                    }
                    catch
                    {

                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Climbs from the focused element to its enclosing editor, trying CajaTexto, then
        /// ComboText, ctrlFecha and CajaCheck, and keeps the first one found. Its column number and
        /// the original key arguments go to nl.
        /// </summary>
        private void EditoresKeyDown(object sender, KeyEventArgs e)
        {
            UIElement tb = (UIElement)FocusManager.GetFocusedElement();
            UIElement cajatexto = null;
            cajatexto = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(CajaTexto), tb, "");
            if (cajatexto == null)
            {
                cajatexto = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(ComboText), tb, "");
            }
            if (cajatexto == null)
            {
                cajatexto = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(ctrlFecha), tb, "");
            }
            if (cajatexto == null)
            {
                cajatexto = (UIElement)AdministradorPersistencia.ObtenerPadre(typeof(CajaCheck), tb, "");
            }

            if (nl != null)
            {
                nl(ObtenerNumeroColumna(cajatexto), e);
            }
        }

        /// <summary>
        /// nm first gets the editor and its column. ValidarUnico then runs unless
        /// _validarLostFocusControlEditor is false; in that case this one focus loss skips
        /// validation and sets the flag back to true.
        /// </summary>
        private void edtr_LostFocus(object sender, RoutedEventArgs e)
        {
            UIElement editor = (UIElement)sender;

            if (nm != null)
            {
                nm(new object[] { sender, ObtenerNumeroColumna(editor) }, new EventArgs());
            }

            if (_validarLostFocusControlEditor)
            {
                ValidarUnico(editor);
            }
            else
            {
                _validarLostFocusControlEditor = true;
            }
        }

        /// <summary>
        /// Se define cuando el grid esta en modo de edición
        /// </summary>
        /// <param name="sender">UIElemet que origina el evento</param>
        /// <param name="args">Parámetros del evento</param>
        private void FinalizarEdicionCelda(object sender, EventArgs args)
        {
            UIElement control;
            control = (UIElement)sender;
            // An invalid value sends focus back to the editor through Foco(150). A valid value is
            // trimmed at both ends for a CajaTexto, nh is notified, and the row may be completed.
            if (ValidarControl((Control)control))
            {
                if (control.GetType().Equals(typeof(CajaTexto)))
                {
                    if (!string.IsNullOrEmpty(((CajaTexto)control).Text))
                    {
                        ((CajaTexto)control).Text = ((CajaTexto)control).Text.TrimStart().TrimEnd();

                    }
                }

                if (nh != null)
                {
                    nh(new object[] { sender, ObtenerNumeroColumna(control) }, new EventArgs());
                }

                if (!CancelarEdicion)
                {
                    // EsUltimoControlEditor is read by reflection, so every editor type used here
                    // must declare that property. Only the last editor of the row triggers row
                    // validation, and FinalizarEdicionRenglon receives !CancelarEdicion as it
                    // stands when the callback runs.
                    if (control.GetType().GetProperty("EsUltimoControlEditor").GetValue(control, null) != null)
                    {
                        if ((bool)control.GetType().GetProperty("EsUltimoControlEditor").GetValue(control, null))
                        {
                            ValidarRenglon(delegate(object s, EventArgs a)
                            {
                                FinalizarEdicionRenglon(!CancelarEdicion);
                            });
                        }
                    }
                }
                else
                {
                    CancelarEdicion = true;
                }
            }
            else
            {
                ((dynamic)control).Foco(150);
            }
        }

        /// <summary>
        /// Validates each child of _editor in order. The first one that fails gets focus,
        /// CancelarEdicion is set to false, and the callback is not run. A MaximoRenglones of zero
        /// or less means no limit; with a limit of 5, editing row 6 shows a warning and, after
        /// Aceptar, calls TerminarEdicion(false). The callback runs only when every check passes.
        /// </summary>
        private void ValidarRenglon(EventHandler callback)
        {
            foreach (UIElement control in _editor.Children)
            {
                if (!ValidarControl((Control)control))
                {
                    ((dynamic)control).Foco(150);
                    CancelarEdicion = false;
                    return;
                }
            }

            if (MaximoRenglones > 0)
            {
                if (IndiceSeleccionado > MaximoRenglones)
                {
                    string mensaje = string.Format("El máximo de renglones a capturar son {0}", MaximoRenglones);
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa) { TerminarEdicion(false); });
                    return;
                }
            }
            callback(this, new EventArgs());
        }

        #endregion
    }
}
