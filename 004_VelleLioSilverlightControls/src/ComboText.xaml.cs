/*
 * Provides a labelled text box with a drop-down list popup. Items come from the server by entity
 * name, the list narrows as the user types, and the selected item's Id is written two-way into a
 * property of a bound data context. Key presses reach txtValor_KeyDown, which moves through the
 * list, checks typed characters against the data type and length, and either applies a selection
 * (AplicarSeleccion then ItemSeleccionado) or moves focus to the next or previous control. When
 * EsClave is set, the field holds a record key: Enter, Tab or leaving the field looks that key up
 * and either loads the existing record or starts a new one through the page's
 * AdministradorPersistencia and button bar. Code that writes txtValor.Text first clears the shared
 * flag _textChange, so the next TextChanged pass skips filtering and validation. The popup's
 * height is limited to the browser window and its width follows the text box.
 */
namespace VelleLio.Silverlight.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using Base;
    using Controls.Core;
    using Controls.Servicios;
    using VelleLio.Silverlight.Controls;

    public partial class ComboText : ControlBase
    {
        /// <summary>
        /// Passed as the callback of the automatic Recargar on first load, so subscribers are told
        /// when the initial list has been assigned, or at once when NombreEntidad is empty and
        /// nothing is requested.
        /// </summary>
        public event EventHandler TerminoAutocargar;

        #region Variables: Públicas.
        /// <summary>
        /// Backing dependency property of SelectedItem. Its default is a fresh object instance, not
        /// null, which is why ItemSeleccionado and VerificarBaja compare the item's runtime type
        /// with System.Object.
        /// </summary>
        public static readonly DependencyProperty _selectedItem = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ComboText), new PropertyMetadata(new object(), SelectedItem_PropertyChangedCallback));
        /// <summary>
        /// Backing dependency property of SelectedId and the target of the two-way binding built in
        /// ComboTextBinding. Its callback pushes a changed Id into the mapped model property and
        /// reselects the matching item.
        /// </summary>
        public static readonly DependencyProperty _selectedId = DependencyProperty.Register("SelectedId", typeof(int), typeof(ComboText),
                new PropertyMetadata(0, SelectedId_PropertyChangedCallback));
        #endregion

        #region Variables: Privadas.
        /// <summary>
        /// _textChange set to false makes the next TextChanged pass skip all processing, and the
        /// handler sets it back to true afterwards. _mouseClickLista keeps LostFocus from closing
        /// the list while the user clicks an item. _esTeclaInicio and _esTeclaFin make Home and End
        /// alternate between the list and the caret. _aplicoSeleccion stops LostFocus from applying
        /// a selection twice. _estaEscribiendo lets filtering open the popup.
        /// </summary>
        private bool _esTeclaFin = false, _esTeclaInicio = false, _esRojo = false, _mouseClickLista = false, _cargado = false,
        _seleccionado = false, _filtrar = true,
        _estaEscribiendo, _textChange = true, _esPrimerFoco = true, _aplicoSeleccion = false,
        _bloqueado, _navegaAutomatico = true;
        /// <summary>
        /// Wraps txtValor. Its TeclaInsert value decides whether overflowing text is trimmed or
        /// flashed red.
        /// </summary>
        private Servicios.Textbox_Insert _servicioInsert;
        /// <summary>
        /// -1 means no height has been recorded yet. The first ActualizarAltoLista pass stores the
        /// list's measured height here.
        /// </summary>
        private double _altoInicial = -1;
        /// <summary>
        /// Time of the last list selection change, used to hold back CambioSelccion when changes
        /// come too close together.
        /// </summary>
        private DateTime? _ultimoCambioSeleccion = null;
        #endregion

        #region Constructor.
        public ComboText()
        {
            InitializeComponent();
            // Defaults: 100 characters, a list 100 pixels wide, ":" as the label separator,
            // EtiquetaCombo shown in list rows and Clave shown in the text box.
            _longitud = 100;
            _modoEscritura = false;
            _widthLista = 100;
            _separador = ":";
            _incluyeBaja = false;
            _filtroHQL = "";
            _numeroDigitoClave = 0;
            _esHipervinculo = false;
            _seleccionado = false;
            _campoMostrarLista = "EtiquetaCombo";
            _autoCargar = true;
            _campoMostrarPropiedad = "Clave";
            IsTabStop = true;
            // The list cannot take focus by Tab, so Tab stays on the text box, where the key
            // handler turns it into navigation.
            lstItems.IsTabStop = false;
            _desplegarLista = true;
            _AutoGrabarDisponible = true;
            _tipoDato = enumTipoDato.Alfanumerico;
            _toUpper = false;
            _mensajeFoco = "";
            // Eventos
            txtValor.KeyUp += new KeyEventHandler(txtValor_KeyUp);
            // Key down is taken from the text control's own ctrlTexto_OnKeydown event rather than
            // from KeyDown. All list, validation and navigation logic runs from there.
            txtValor.ctrlTexto_OnKeydown += new KeyEventHandler(txtValor_KeyDown);
            txtValor.TextChanged += new TextChangedEventHandler(txtValor_TextChanged);
            txtValor.GotFocus += new RoutedEventHandler(txtValor_GotFocus);
            txtValor.LostFocus += new RoutedEventHandler(txtValor_LostFocus);
            txtValor.SizeChanged += new SizeChangedEventHandler(txtValor_SizeChanged);
            lstItems.SelectionChanged += new SelectionChangedEventHandler(lstItems_SelectionChanged);
            // Right clicks on the list are marked handled so they go no further up the visual
            // tree.
            lstItems.MouseRightButtonDown += (s, a) => { a.Handled = true; };
            imgTrigger.MouseLeftButtonUp += new MouseButtonEventHandler(imgTrigger_MouseLeftButtonUp);
            // The press on the trigger image is swallowed here, and the list is opened or closed
            // on release in imgTrigger_MouseLeftButtonUp.
            imgTrigger.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            txtEditorDisponible.LostFocus += new RoutedEventHandler(txtEditorDisponible_LostFocus);
            txtEditorDisponible.KeyUp += new KeyEventHandler(txtEditorDisponible_KeyUp);
            // Backward navigation from the label editor returns to the value box.
            txtEditorDisponible.ControlAnterior = txtValor;
            Loaded += new RoutedEventHandler(ComboText_Loaded);
            // Created last, after InitializeComponent has produced txtValor.
            _servicioInsert = new Servicios.Textbox_Insert(txtValor);
        }
        public void ComboText_Loaded(object sender, RoutedEventArgs ea)
        {
            Funcion_Loaded();
        }
        /// <summary>
        /// Runs its body only on the first call and never in the designer; _cargado is set
        /// afterwards either way. It is public so hosts can trigger the load before Loaded fires.
        /// </summary>
        public void Funcion_Loaded()
        {
            if (_cargado == false && !DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                // The automatic load reuses the current FiltroHQL and PropiedadesExtras and
                // reports completion through TerminoAutocargar.
                if (_autoCargar) Recargar(_filtroHQL, TerminoAutocargar, null, PropiedadesExtras);
                // The nearest ancestor Grid named LayoutRoot_Fuente. The SelectedId setter, its
                // change callback and AsignarSelectedId all read its DataContext through
                // reflection, so those paths need this value to be set.
                LayoutRootDataContext = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this,
                    "LayoutRoot_Fuente");
                
                // Only does anything when EsDisponible is set. The label text is then replaced by
                // the one stored on the server.
                ObtenerEtiquetaDisponible();

                if (UsarF9Recargar)
                {
                    // The F9 hint is appended once, because this block runs only on the first
                    // load.
                    TextoAyuda += " Presione F9 para recargar lista.";
                }
            }
            _cargado = true;
        }

        /// <summary>
        /// Closing the label editor copies its text into the label. With AutoGrabarDisponible set,
        /// it saves the label without its last character, so the label must end in exactly one
        /// separator character and must not be empty. Subscribers receive the editor text as
        /// sender.
        /// </summary>
        private void txtEditorDisponible_LostFocus(object sender, RoutedEventArgs e)
        {
            AsignarValorEditor();
            if (AutoGrabarDisponible) GuardarEtiquetaDisponible(txtEtiqueta.Text.Substring(0,txtEtiqueta.Text.Length-1));
            if (EditorDisponibleLostFocus != null)
                EditorDisponibleLostFocus(txtEditorDisponible.Text, new EventArgs());
        }
        #endregion

        #region Metodos: Privados.
        /// <summary>
        /// While the label editor is hidden, focus on the control is forwarded to the text box. A
        /// key field on an existing record in save mode first asks, through the button bar, whether
        /// to save pending changes. That path returns without opening the list.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // When the label editor is visible, focus is left where it is so the editor can be
            // typed in.
            if (txtEditorDisponible.Visibility.Equals(System.Windows.Visibility.Collapsed))
            {
                txtValor.Focus();
                bool esModoGuardar = false;
                bool esNuevoRegistro=false;
                // The page's button bar takes precedence over the popup's, and a popup may have no
                // bar at all.
                if (PaginaBase != null)
                    esModoGuardar = PaginaBase.ObtenerBarraBotones().EsModoGuardar();
                else if (PopupBase != null && PopupBase.ObtenerBarraBotones() != null)
                    esModoGuardar = PopupBase.ObtenerBarraBotones().EsModoGuardar();
                // A record that is still new has nothing to protect, so it never triggers the save
                // prompt below.
                if (PaginaBase != null)
                    esNuevoRegistro = PaginaBase.EsNuevoRegistro;
                else if (PopupBase != null)
                    esNuevoRegistro = PopupBase.EsNuevoRegistro;
                // Only key and sub-key fields ask to save before their value can change, since
                // changing them selects another record.
                if (this.EsClave || this.EsSubClave)
                {
                    if (esModoGuardar && !esNuevoRegistro)
                    {
                        BarraBotones barra = null;
                        AdministradorPersistencia pm = PManager;
                        if (pm == null && PopupBase != null)
                            pm = PopupBase.PManager;

                        if (PaginaBase != null)
                            barra = PaginaBase.ObtenerBarraBotones();
                        else if (PopupBase != null)
                            barra = PopupBase.ObtenerBarraBotones();
                        // The prompt's first callback receives the chosen button as its sender.
                        // The second callback sets BuscarEntidadFoco back to false, and
                        // ValidarClaveCapturada sets it to true again the next time it runs.
                        barra.ValidarBotonGrabarActivo((s, a) =>
                        {
                            object control;
                            // Set again here so that the record lookup on the next LostFocus is
                            // not skipped.
                            this.BuscarEntidadFoco = true;
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                            {
                                // Yes saves the current record.
                                barra.ClickGrabar();
                            }
                            else if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.No))
                            {
                                // No discards the changes and then returns focus to the manager's
                                // key control.
                                barra.Deshacer(false, (ss, aa) =>
                                {
                                    if (pm.ControlClave != null)
                                    {
                                        control = null;
                                        if (this.PaginaBase != null)
                                            control = ((PaginaBase)PaginaBase.contenido.Children[0]).FindName(pm.ControlClave);
                                        else if (this.PopupBase != null)
                                            control = ((DockPanel)PopupBase.Content).FindName(pm.ControlClave);
                                        if (control != null)
                                        {
                                            // The target is found by name and focused through
                                            // reflection, calling its public Foco(int) with a 100
                                            // ms delay. Any control named in ControlClave or
                                            // ControlFoco needs a method of that name taking one
                                            // argument.
                                            control.GetType().GetMethod("Foco").Invoke(control, new object[] { 100 });
                                        }
                                    }
                                });
                            }
                            else
                            {
                                // Any other answer (cancel) sends focus to the manager's
                                // ControlFoco.
                                if (pm.ControlFoco != null)
                                {
                                    control = null;
                                    if (this.PaginaBase != null)
                                        control = ((PaginaBase)PaginaBase.contenido.Children[0]).FindName(pm.ControlFoco);
                                    else if (this.PopupBase != null)
                                        control = ((DockPanel)PopupBase.Content).FindName(pm.ControlFoco);
                                    if (control != null)
                                    {
                                        control.GetType().GetMethod("Foco").Invoke(control, new object[] { 100 });
                                    }
                                }
                            }
                        }, (s, a) => { this.BuscarEntidadFoco = false; });
                        // Returning here keeps the list closed while the save prompt is open.
                        return;
                    }
                }
                // Opening the list on focus can be switched off with DesplegarLista.
                if (DesplegarLista)
                {
                    MostrarLista();
                }
            }
        }
        /// <summary>
        /// Prepares the field for a new edit. It tints the background, re-enables TextChanged
        /// processing, records the starting value for the change checks in LostFocus and
        /// AplicarSeleccion, and shows the help text.
        /// </summary>
        private void txtValor_GotFocus(object sender, RoutedEventArgs e)
        {
            AplicarColorFondo(true);
            _textChange = true;
            // ValorAnterior is the reference for every "did the value change" test until the next
            // focus.
            ValorAnterior = txtValor.Text;
            _aplicoSeleccion = false;
            // Help text goes to the main window's help block when there is one, or else to the
            // help block of the enclosing popup, if it has one.
            if (Principal != null)
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyuda;
            else
            {
                var DockPanel = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                if(DockPanel!=null && DockPanel.FindName("txtAyudaPopup")!=null)
                    ((ctrlBloqueTexto)DockPanel.FindName("txtAyudaPopup")).Text = TextoAyuda;
            }
            // Selecting all the text lets the first keystroke replace the whole value.
            txtValor.SelectionStart = 0;
            txtValor.SelectionLength = txtValor.Text.Length;
            if (MensajeFoco != "")
                MostrarMensajeFoco();
        }
        /// <summary>
        /// On leaving the field, the length is trimmed and the typed text is matched against the
        /// items. It reverts to the previous value when there is no match, marks the record
        /// modified when the value changed, and validates key fields.
        /// </summary>
        private void txtValor_LostFocus(object sender, RoutedEventArgs e)
        {
            _estaEscribiendo = false;
            AplicarColorFondo(false);
            // Called without a caret position, so overflowing text is simply cut to Longitud.
            LongitudPermitida();
            // When focus was lost because an item in the popup was clicked, the item's mouse-up
            // handler applies the selection instead.
            if (_mouseClickLista == false)
            {
                OcultarLista();
                // The match uses Object.Equals on the display property, so typed text only matches
                // string properties. For example "12" matches a Clave of "12" but not an integer
                // 12.
                object item = SelectByProperty(CampoMostrarPropiedad, txtValor.Text);
                // For a non-key field outside write mode, unmatched non-empty text restores the
                // item of the previous value. Empty text is left as is.
                if (item == null && txtValor.Text != "" && !this.EsClave && !ModoEscritura) SelectByProperty(CampoMostrarPropiedad, ValorAnterior.ToString());
                // The selection is applied only when the text changed and no selection was applied
                // during this focus, so leaving without edits does not move focus or raise events
                // again.
                if (item != null && !_aplicoSeleccion && ValorAnterior.ToString() != txtValor.Text) AplicarSeleccion(item);
                // Any change on a field that modifies the record marks the page's button bar and
                // the entity as modified.
                if (ValorAnterior.ToString() != txtValor.Text && ModificaRegistro)
                {
                    if (PaginaBase != null) PaginaBase.barraBotones1.ModificarBarra(true);
                    if (PManager != null && !string.IsNullOrEmpty(PropiedadMapeo))
                        PManager.ModificarEntidad = true;
                }
                // A key field left with an invalid key, such as "0" or "abc", goes back to its
                // previous text. This goes through the Text setter, so the list is not filtered.
                if (this.EsClave && !EsClaveValida()) if (ValorAnterior != null) this.Text = ValorAnterior.ToString(); else this.Text = string.Empty;
                OcultarMensajeFoco();
                if (this.EsClave)
                {
                    ValidarClaveCapturada();
                }
            }
        }
        /// <summary>
        /// Focus is set on a one-shot timer. 0 means the default delay of 100 ms, so Foco() waits
        /// 100 ms and Foco(250) waits 250 ms.
        /// </summary>
        public void Foco(int milisegundos = 0)
        {
            Base.Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 100 : milisegundos, (s, a) => { txtValor.Focus(); });
        }
        /// <summary>
        /// Repainting the focused background on key up removes the red flash left by a rejected key
        /// before the event is passed on.
        /// </summary>
        private void txtValor_KeyUp(object sender, KeyEventArgs e)
        {
           AplicarColorFondo(true);
           if (ComboText_KeyUp != null)
               ComboText_KeyUp(this, e);
        }
        /// <summary>
        /// Handles the steps of one key press in a fixed order: open-list item copy, F2/F9, closing
        /// the popup on next-navigation keys, quick clear, list paging, character-type filtering,
        /// key validation, record lookup or creation, and finally navigation and forwarding.
        /// Several branches return early and then skip the final ComboText_KeyDown event.
        /// </summary>
        private void txtValor_KeyDown(object sender, KeyEventArgs e)
        {
            // Cleared when this key press rejected the key or started a new record, so the final
            // step neither hides the list nor applies a selection.
            bool AplicaNavegacion = true;
            // TeclaNavegacionSiguiente marks the event handled as a side effect, and it treats
            // Down as navigation only while the popup is closed. So here Enter or Tab with the
            // list open copies the highlighted row's display value into the text, but only when a
            // row above index 0 is highlighted.
            if (TeclaNavegacionSiguiente(e) && PopupLista.IsOpen)
            {
                if (lstItems.SelectedIndex > 0)
                {
                    SelectedItem = lstItems.SelectedItem;
                    txtValor.Text = SelectedItem.GetType().GetProperty(_campoMostrarPropiedad).GetValue(SelectedItem, null).ToString();
                }
            }
            // F2 MUESTRA U OCULTA LA LISTA.
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                // F2 toggles the popup and stops all further processing of the key.
                if(PopupLista.IsOpen)
                    PopupLista.IsOpen = false;
                else
                    MostrarLista();// Mostrar lista.
                e.Handled = true;
                return;
            }
            // F9 ACTUALIZA LA LISTA
            else if (e.Key.Equals(System.Windows.Input.Key.F9) && UsarF9Recargar)
            {
                // The Id is captured before reloading because the new ItemsSource replaces the
                // selection. It is restored in the callback once the new list has arrived. F9
                // returns here when UsarF9Recargar is set, so the label editor opened by F9
                // further down can only be reached when reloading by F9 is off.
                dynamic idSeleccionado = SelectedId;
                Recargar(FiltroHQL, (s, a) =>
                {
                    if (idSeleccionado != null)
                    {
                        SelectedId = idSeleccionado;
                    }
                }
                    , null, "0");
                e.Handled = true;
                return;
            }
            // SI DETECTA QUE SE PULSO ENTER, TAB O FLECHA ABAJO
            else if (TeclaNavegacionSiguiente(e))
            {// FILTRA PARA QUE NO SE MANDE A LA NAVEGACION CUANDO SE UTILICE EL COMBO
                // Closing the popup is put off by a 1 ms timer, so the rest of this handler still
                // sees the popup as it was when the key was pressed.
                int milisegundos = 1;
                // OCULTA LA LISTA DEL COMBO
                Base.Tools.TimerUnaSolaVez(milisegundos, (s, a) => { PopupLista.IsOpen = false; });
            }
            // SI NO ES CLAVE, EL TEXTO ES " " O "0" Y PULSO ENTER SELECCIONA EL PRIMER ITEM Y NAVEGA
            if (!this.EsClave && TeclaNavegacionSiguiente(e) &&
                (txtValor.Text.Substring(0, txtValor.SelectionStart).Equals(" ") || txtValor.Text.Substring(0, txtValor.SelectionStart).Equals("0")))
            {
                // Applies only to non-key fields whose text up to the caret is exactly " " or "0"
                // when Enter, Tab or Down is pressed. An optional field is cleared to Id 0 and a
                // null selection is applied. A required field with the list closed selects its
                // first item before a null selection is applied.
                if (!EsObligatorio)
                {
                    txtValor.Text = string.Empty;
                    SelectedId = 0;
                    AplicarSeleccion(null);
                    return;
                }
                else if (!PopupLista.IsOpen)
                {
                    SeleccionarPrimerItem();
                    AplicarSeleccion(null);
                    return;
                }
            }


            #region Navegación en la lista.
            // Home, End, PageUp and PageDown act on the list only while the popup is open.
            if (PopupLista.IsOpen && lstItems.Items != null)
            {
                if (e.Key.Equals(Key.Home))
                {
                    if (lstItems.Items != null && lstItems.Items.Count > 0)
                    {
                        e.Handled = true;
                        // The first Home highlights the first row and the second moves the caret
                        // to the start of the text, and this repeats.
                        if (!_esTeclaInicio)
                        {
                            lstItems.SelectedIndex = 0;
                            _esTeclaInicio = true;
                        }
                        else
                        {
                            txtValor.SelectionStart = 0;
                            txtValor.SelectionLength = 0;
                            _esTeclaInicio = false;
                        }
                    }
                }
                else if (e.Key.Equals(Key.End))
                {
                    if (lstItems.Items != null && lstItems.Items.Count > 0)
                    {
                        e.Handled = true;
                        // The first End highlights the last row and the second puts the caret
                        // after the last character.
                        if (!_esTeclaFin)
                        {
                            lstItems.SelectedIndex = lstItems.Items.Count - 1;
                            _esTeclaFin = true;
                        }
                        else
                        {
                            if (txtValor.Text != "")
                            {
                                txtValor.SelectionStart = txtValor.Text.Length;
                                txtValor.SelectionLength = 0;
                            }
                            _esTeclaFin = false;
                        }
                    }
                }
                else
                {
                    // Any other key resets both toggles, so the next Home or End starts again at
                    // the list.
                    _esTeclaInicio = false;
                    _esTeclaFin = false;
                }

                if (e.Key.Equals(Key.PageUp))
                {
                    e.Handled = true;

                    if (lstItems.Items != null && lstItems.Items.Count > 0)
                    {
                        // Moves up ten rows but not below row 0. From index 15 it goes to 5, from
                        // 7 it goes to 0.
                        if (lstItems.SelectedIndex > 10)
                        { lstItems.SelectedIndex = lstItems.SelectedIndex - 10; }
                        else { lstItems.SelectedIndex = 0; }
                    }
                }
                else if (e.Key.Equals(Key.PageDown))
                {
                    e.Handled = true;
                    // Moves down ten rows but stops at the last one. With 30 rows, index 5 goes to
                    // 15 and index 25 goes to 29.
                    if (lstItems.SelectedIndex + 10 < lstItems.Items.Count - 1) { lstItems.SelectedIndex = lstItems.SelectedIndex + 10; }
                    else { lstItems.SelectedIndex = lstItems.Items.Count - 1; }
                }
            }
            #endregion

            if (!TeclaNavegacionAnterior(e) || !TeclaNavegacionSiguiente(e))
            {
                _estaEscribiendo = true;
                // Character filtering by TipoDato. Other data types pass every key here and are
                // checked only by the TextChanged regex.
                switch (TipoDato)
                {
                    case enumTipoDato.Alfabetico:
                        // For alphabetic fields a key that is not accepted by esLetra is swallowed
                        // and the box flashes red for 100 ms.
                        if (!esLetra(e))
                        {
                            e.Handled = true;
                            PonerFondoRojo(e);
                            int milisegundos = 100;
                            Base.Tools.TimerUnaSolaVez(milisegundos, (s, a) => { AplicarColorFondo(true); });
                        }
                        else
                        {
                            // A letter typed in an alphabetic key field closes the popup, so key
                            // entry is not covered by the suggestion list.
                            if (this.EsClave && !e.Key.Equals(Key.Down) && !e.Key.Equals(Key.Up))
                            {
                                PopupLista.IsOpen = false;
                            }
                        }
                        break;
                    case enumTipoDato.Numerico:
                        // For numeric fields only digits and the editing and navigation keys
                        // listed here get through. Anything else is swallowed with a 100 ms red
                        // flash.
                        if (!esNumero(e) && !e.Key.Equals(Key.Down) && !e.Key.Equals(Key.Up)
                            && !e.Key.Equals(Key.F8) && !e.Key.Equals(Key.Left) && !e.Key.Equals(Key.Right)
                            && !e.Key.Equals(Key.Enter) && !e.Key.Equals(Key.Escape) && !e.Key.Equals(Key.Back)
                            && !e.Key.Equals(Key.Delete) && !e.Key.Equals(Key.Shift) && !e.Key.Equals(Key.Insert)
                            && !e.Key.Equals(Key.Home) && !e.Key.Equals(Key.End) && !e.Key.Equals(Key.PageDown) && !e.Key.Equals(Key.PageUp))
                        {
                            e.Handled = true;
                            PonerFondoRojo(e);
                            int milisegundos = 100;
                            Base.Tools.TimerUnaSolaVez(milisegundos, (s, a) => { AplicarColorFondo(true); });
                        }
                        break;
                }
            }
            else
                _estaEscribiendo = false;

            // A next-navigation key on a key field with an invalid key and the list closed stays
            // in the field. The text is refocused and flashed red for 200 ms, and the handler
            // stops. Outside write mode a key is valid only when it is a positive integer, so "0"
            // or "A1" stop here.
            if (TeclaNavegacionSiguiente(e) && !EsClaveValida() && this.EsClave && !PopupLista.IsOpen)
            {
                AplicaNavegacion = false;
                CancelarNavegacion = true;
                BarraBotones barra = null;
                if(PaginaBase!= null)
                    barra = PaginaBase.ObtenerBarraBotones();
                else if(PopupBase!=null)
                    barra = PopupBase.ObtenerBarraBotones();

                if (barra != null)
                {
                    OcultarLista();
                    txtValor.Focus();
                    txtValor.SelectionStart = 0;
                    PonerFondoRojo(e);
                    int milisegundos = 200;
                    Base.Tools.TimerUnaSolaVez(milisegundos, (s, a) => { AplicarColorFondo(true); });
                }
                return;
            }
            else if (TeclaNavegacionSiguiente(e) && this.EsClave && ModoEscritura) // Propiedad ModoEscritura
            {
                // In write mode this entity looks for an item whose Clave equals the typed text
                // exactly, treating a null Clave as "". A match is selected and its record loaded;
                // no match starts a new record.
                if (NombreEntidad == "SerieFolioDocumento")
                {
                    string claveEntidad = txtValor.Text;
                    bool encontrado = false;
                    // Recorrer la lista y verificar que el valor capturado
                    //exista en la lista 
                    foreach (dynamic item in ItemsSource)
                    {
                        // Items are read dynamically, so every item in ItemsSource must expose a
                        // Clave member.
                        if ((item.Clave == null ? "" : item.Clave) == claveEntidad)
                        {
                            encontrado = true;
                            break;
                        }
                    }
                    if (encontrado)
                    {
                        SelectByProperty("Clave", (object)claveEntidad);
                        BuscarEntidad();
                    }
                    else 
                    {
                        AplicaNavegacion = LanzarNuevoRegistro(AplicaNavegacion, "");
                    }
                }
                else
                {
                    // Verifica si existe un valor en el texto capturado, si no existe y no esta desplegada la lista
                    //manda a llamar el método NuevoRegistro
                    if (this.SelectByProperty(this.CampoMostrarPropiedad, txtValor.Text == "" ? null : txtValor.Text) == null && !PopupLista.IsOpen)
                    {
                        // For other entities a new record starts when no item's display property
                        // equals the typed text and the list is closed. Empty text searches for an
                        // item whose display property is null.
                        AplicaNavegacion = LanzarNuevoRegistro(AplicaNavegacion, "");
                    }
                }
            }

            // When the typed text is a positive integer, the item is looked up by numeric key. A
            // key field with no match then starts a new record that already carries the typed
            // number as its key.
            if (TeclaNavegacionSiguiente(e))
            {
                int numero = 0;
                // TryParse accepts leading zeros, so "007" becomes 7 and BuscarXClave matches an
                // item whose display value is "7".
                if (int.TryParse(txtValor.Text, out numero) && EsClaveValida())
                {
                    BuscarXClave(numero);
                    // No item for the typed number on a key field means the record does not exist
                    // yet.
                    if (SelectedItem == null && this.EsClave)
                    {
                        AdministradorPersistencia pManager = this.PManager;
                        if (pManager == null)
                            pManager = this.PopupBase.PManager;
                        if (pManager != null)
                        {
                            bool esNuevoRegistro = false;
                            if (this.PaginaBase != null)
                            {
                                // The button bar's New action runs before EsNuevoRegistro is read,
                                // so the flag reflects the state after New.
                                this.PaginaBase.ObtenerBarraBotones().EjecutarEventoNuevo();
                                esNuevoRegistro = this.PaginaBase.EsNuevoRegistro;
                            }
                            else if (this.PopupBase != null)
                            {
                                if (this.PopupBase.ObtenerBarraBotones() != null)
                                    this.PopupBase.ObtenerBarraBotones().EjecutarEventoNuevo();
                                esNuevoRegistro = this.PopupBase.EsNuevoRegistro;
                            }
                            pManager.MostrarNuevo();
                            this.EtiquetaDerecha = "";
                            // The typed number becomes the key of the new entity, the right label
                            // is cleared and focus goes to the form's first field.
                            pManager.AsignarClaveEntidad(numero, true, esNuevoRegistro);
                            pManager.EnviarFoco(0);
                        }
                        AplicaNavegacion = false;
                    }
                    // A non-key field with no match is refreshed through ItemSeleccionado. If that
                    // refuses an empty required value while the list is not allowed to open, the
                    // handler stops before navigation and forwarding.
                    if (this.SelectedItem == null && !this.EsClave)
                    {
                        bool control2 = this.ItemSeleccionado();
                        if (!control2 && !this.DesplegarLista)
                            return;
                    }
                }
            }

            // Opens the label editor. This is reached only when F9 did not already reload the list
            // above.
            if (e.Key.Equals(Key.F9) && EsDisponible)
                MostrarEditorDisponible();

            // In write mode a key field at its maximum length with nothing selected swallows the
            // key and flashes red. With Longitud 4 and text "1234", a fifth key is refused unless
            // part of the text is selected.
            if (this.EsClave && ModoEscritura)
            {
                if (this.txtValor.Text.Length >= this.Longitud && this.txtValor.SelectionLength == 0)
                {
                    e.Handled = true;
                    this.PonerFondoRojo(e);
                    int milisegundos = 100;
                    Base.Tools.TimerUnaSolaVez(milisegundos, (s, a) => { this.AplicarColorFondo(true); });
                }
            }
            // Escape, Shift+Tab, or Up with the list closed sends focus to ControlAnterior.
            if (TeclaNavegacionAnterior(e))
                this.EnviarAnterior(this.ControlAnterior);

            if (TeclaNavegacionSiguiente(e))
            {
                // For a next-navigation key the list closes and the current item goes through
                // VerificarBaja, which applies the selection and moves focus on.
                if(AplicaNavegacion)
                {                
                    OcultarLista();
                    this.VerificarBaja(this.SelectedItem);
                }
            }

            // Up and Down move the highlight one row while the popup is open.
            NavegacionLista(e);

            // Runs only when no earlier branch returned, so subscribers do not see keys handled by
            // F2, F9, quick clear or invalid keys.
            DispararKEyDown(e);
        }
        /// <summary>
        /// Also called from PonerFondoRojo on nested levels, where the argument may be null.
        /// </summary>
        private void DispararKEyDown(KeyEventArgs e)
        {
            if (ComboText_KeyDown != null)
                ComboText_KeyDown(this, e);
        }
        /// <summary>
        /// Always returns false, whatever is passed in, so callers can assign the result to stop
        /// navigation. The record is created asynchronously by NuevoRegistro, and the work in its
        /// callback happens later.
        /// </summary>
        private bool LanzarNuevoRegistro(bool AplicaNavegacion, string clave="")
        {
            bool esNuevoRegistro = false;
            if(PaginaBase != null)
                esNuevoRegistro = PaginaBase.EsNuevoRegistro;
            else if(PopupBase!=null)
                esNuevoRegistro = PopupBase.EsNuevoRegistro;

            // The incoming value is overwritten, so the method's result never depends on it.
            AplicaNavegacion = false;

            PManager.NuevoRegistro(!esNuevoRegistro, (s, a) =>
            {
                // For these two entity names the next key is taken from the server instead of the
                // typed one.
                if (this.NombreEntidad == "SerieFolioDocumento" || this.NombreEntidad == "SerieFolioDocumentoCompra")
                {
                    PManager.BuscarSiguienteClave(true, true, null);
                }
                else
                {
                    // Other entities map the new entity with the typed key and, when one was
                    // given, put it back in the text without triggering filtering.
                    PManager.MapearEntidad(clave);
                    if (!string.IsNullOrEmpty(clave))
                    {
                        Text = clave;
                    }
                }
                // Focus moves forward only after the new record is ready.
                LanzarOnControlAdelante();
            });
            return AplicaNavegacion;
        }
        /// <summary>
        /// Shows a warning, then after it is accepted restores the previous text, or empty text
        /// when there was none, and refocuses after the default delay.
        /// </summary>
        private void EnviarMensajeClaveInvalida()
        {
            CajaAlerta.Mostrar("Debe indicar una clave valida.", enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
            {
                if (ValorAnterior != null) txtValor.Text = ValorAnterior.ToString(); else txtValor.Text = "";
                Foco();
            });
        }
        /// <summary>
        /// Decides whether the text is an acceptable key. In write mode anything is valid.
        /// Otherwise it must parse as an integer above 0: "15" is valid, while "", "0", "-3" and
        /// "A1" are not, since a failed parse leaves 0.
        /// </summary>
        private bool EsClaveValida()
        {
            // Write mode lets keys be any text and leaves checking to the lookup in the key
            // handler.
            if (ModoEscritura) return true;
            if (txtValor.Text == "") return false;
            int control = 0;
            int.TryParse(txtValor.Text, out control);
            // Zero and negative numbers are treated as "no key".
            if (control <= 0) return false;
            return true;
        }
        /// <summary>
        /// Processes each text change in order: optional uppercase, numeric length limit,
        /// character-type regex, double-space collapse, then list filtering or reset. It also
        /// mirrors the value into Text and raises ComboText_TextChanged.
        /// </summary>
        private void txtValor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skipped for changes written by code that cleared _textChange first, such as the Text
            // setter, ItemSeleccionado or SelectedId.
            if (_textChange)
            {
                int i = 0, control = 0;
                string expresion = "";
                // Hacemos las validaciones a mayúsculas
                if (ToUpper)
                {
                    // The caret is read before the text is rewritten and put back afterwards,
                    // because rewriting the text moves it.
                    _textChange = false;
                    i = txtValor.SelectionStart;
                    txtValor.Text = txtValor.Text.ToUpper();
                    txtValor.SelectionStart = i;
                }
                // Validamos si no se ha excedido de longitud, si se hizo, recortamos el texto para quitar el exceso.
                if (int.TryParse(txtValor.Text, out control) == true && txtValor.Text.Length > _longitud)
                {
                    // Only numeric text longer than Longitud is cut here. With Longitud 4 and
                    // "12345" typed, the box flashes red unless Insert mode is on, and the
                    // character before the caret is removed.
                    if (!_servicioInsert.TeclaInsert) PonerFondoRojo();
                    LongitudPermitida(txtValor.SelectionStart);
                    int milisegundos = 100;
                    Base.Tools.TimerUnaSolaVez(milisegundos, (s, a) => { AplicarColorFondo(true); });
                }
                // A second check after the key filter. It strips characters that got in other
                // ways, for example by pasting.
                switch (TipoDato)
                {
                    case enumTipoDato.Alfabetico:
                        expresion = "[^a-zA-Z]";
                        this.ValidarExpresion(expresion);
                        break;
                    case enumTipoDato.Numerico:
                        expresion = "[^\\d]";
                        this.ValidarExpresion(expresion);
                        break;
                }
                // Runs of spaces collapse to a single space before filtering.
                NoDosCaracteresJuntos(' ');
                // Empty text shows the full list again and clears the selection, without raising
                // ElementoSeleccionado.
                if (txtValor.Text == "")
                {
                    lstItems.ItemsSource = ItemsSource;
                    lstItems.SelectedItem = null;
                    lstItems.SelectedIndex = -1;
                    SelectedItem = null;
                }
                else
                {
                    // When Filtrar is false it is turned back on and this one pass filters by a
                    // single space and opens the list, so the flag works for one change only.
                    if (Filtrar)
                    {
                        filtradoTexto("");
                    }
                    else
                    {
                        Filtrar = true;
                        filtradoTexto(" ");
                        MostrarLista();
                    }
                }
                // Goes through the Text setter, which clears _textChange. The reset at the end of
                // the handler enables processing again.
                this.Text = txtValor.Text;

                if (ComboText_TextChanged != null)
                    ComboText_TextChanged(txtValor, new EventArgs());
            }
            _textChange = true;
        }
        #endregion

        /// <summary>
        /// Enter, Tab or Down in the label editor cancel the pending navigation and return focus to
        /// the value box after 500 ms.
        /// </summary>
        private void txtEditorDisponible_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Tab) || e.Key.Equals(Key.Down))
            {
                CancelarNavegacion = true;
                int milisegundos = 500;
                Base.Tools.TimerUnaSolaVez(milisegundos, (ss, aa) => { txtValor.Focus(); });
            }
        }

        public event EventHandler EditorDisponibleLostFocus;

        /// <summary>
        /// For EsDisponible, opens a generic catalog window for the entity list selected by the
        /// filter.
        /// </summary>
        private void ComboText_Disponible_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // FiltroHQL must look like "Tipo=1 and Orden=3". It becomes "Tipo=1,Orden=3", and the
            // number after "=" in the first part is the type, here 1. Any other form makes
            // int.Parse throw.
            string[] valores = FiltroHQL.Replace(" and ", ",").Split(',');
            // Only type 1 has a report title. Other types leave it empty.
            int tipoIndex = int.Parse(valores[0].Split('=')[1]);
            string titulo = string.Empty;
            int tipo = tipoIndex;
            switch (tipo)
            {
                case 1:
                    titulo = "Menú Configuración - Usuarios";
                    break;
            }

            // The window edits one unique, required Nombre column of up to 30 characters. Its
            // titles reuse the label text with ":" removed.
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico(this)
                {
                    Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/totales_reportes.png", UriKind.RelativeOrAbsolute)) },
                    Titulo = string.Format("{0} (Altas, Bajas, Cambios, Consulta y/o Impresión)",txtEtiqueta.Text).Replace(":",""),
                    CampoOrdenar = "Nombre",
                    OrdenarPorClave = false,
                    EtiquetaClave = string.Format("Lista del dato: {0}", txtEtiqueta.Text.Replace(":", "")),
                    EtiquetaTotales = string.Format("Lista del dato: {0}", txtEtiqueta.Text.Replace(":", "")),
                    Filtro = FiltroHQL,
                    Width=574,
                    ColocarOrdenadoNumerico = false,
                    TituloReporte = titulo,
                    TipoEntidad = typeof(Disponible),
                    TipoEntidadLista = typeof(ListaDisponible),
                    Columnas = new ListaColumnaGrid
                    {
                        new ColumnaGrid
                        {
                            Unico=true,
                            TextoAyuda=" Descripción del renglón (30 caracteres)",
                            Encabezado="Nombre",
                            Width=520,
                            TipoEditor=Core.enumTipoEditor.Texto,
                            EsObligatorio=true, 
                            Longitud=30, 
                            TipoDato=enumTipoDato.Caracteres, 
                            PropiedadMapeo="Nombre"
                        }                        
                    }
                };
            ctrl.Show();
        }

        private void txtEtiqueta_Hipervinculo_onDblClick(object sender, EventArgs e)
        {
            MostrarEditorDisponible();
        }

        /// <summary>
        /// Clears the highlight set in ListBoxItem_MouseEnter.
        /// </summary>
        void ListBoxItem_MouseLeave(object sender, MouseEventArgs e)
        {
            ((StackPanel)sender).Background = new SolidColorBrush(Colors.Transparent);
        }

        /// <summary>
        /// Hovering a row updates its cursor and background and closes any focus message. For a
        /// non-key field showing ConsultaGenerica items, it also shows the row's NombreBaja as a
        /// yellow tip next to the pointer when the row is marked EstaBaja.
        /// </summary>
        void ListBoxItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // The row's first child TextBlock holds the text bound to CampoMostrarLista. It is
            // then matched against ClaveNombre, so the two must show the same text for the lookup
            // to find the item.
            string texto = ((TextBlock)((StackPanel)sender).Children[0]).Text;
            AsignarCursorElementoLista(texto, (StackPanel)sender);
            if (ControlMensajeFoco != null) ControlMensajeFoco.Cerrar();

            if (!this.EsClave && lstItems.Items[0].GetType().Equals(typeof(ConsultaGenerica)))
            {
                var item = SelectByProperty("ClaveNombre", texto, false);
                string mensaje = string.Empty;
                if (ValidarElementoBaja(item, out mensaje))
                {
                    // The tip is placed 10 pixels right of and 10 pixels above the pointer.
                    ControlMensajeFoco = ctrlMensajeFoco.Mostrar(
                        mensaje,
                        LayoutRoot,
                        new Thickness(e.GetPosition(this).X + 10, e.GetPosition(this).Y - 10, 0, 0),
                        enumColorMensajeFoco.Amarillo);
                }
            }
        }


        /// <summary>
        /// Returns true only for a non-null object that has an EstaBaja property set to true. The
        /// message is then its NombreBaja. In every other case it returns false with an empty
        /// message.
        /// </summary>
        private bool ValidarElementoBaja(object obj, out string mensaje)
        {
            mensaje = string.Empty;
            if (obj != null)
            {
                if (obj.GetType().GetProperty("EstaBaja") != null)
                {
                    if ((bool)obj.GetType().GetProperty("EstaBaja").GetValue(obj, null))
                    {
                        mensaje = obj.GetType().GetProperty("NombreBaja").GetValue(obj, null).ToString();
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Finds the item by ClaveNombre without selecting it. The row container can be null when
        /// it has not been generated, and then nothing changes.
        /// </summary>
        private void AsignarCursorElementoLista(string texto, StackPanel stack)
        {
            var op = SelectByProperty("ClaveNombre", texto, false);
            if (op != null)
            {
                ListBoxItem item = (ListBoxItem)lstItems.ItemContainerGenerator.ContainerFromItem(op);
                if (item != null)
                {
                    // The selected row gets a hand cursor and keeps its background. Other rows get
                    // an arrow cursor and a white background on hover.
                    item.Cursor = item.IsSelected ? System.Windows.Input.Cursors.Hand : System.Windows.Input.Cursors.Arrow;
                    stack.Background = item.IsSelected ? new SolidColorBrush(Colors.Transparent) : new SolidColorBrush(Colors.White);
                }
            }
        }

        #region Props: Públicas.
        /// <summary>
        /// An empty list when there are no items. A source of any other type makes the cast throw.
        /// </summary>
        public ListaConsultaGenerica ListaItems
        {
            get
            {
                if (ItemsSource == null) return new ListaConsultaGenerica();
                return (ListaConsultaGenerica)ItemsSource;
            }
        }
        public bool CargarTodasSucursales { get; set; }
        public bool UsarF9Recargar { get; set; }
        public int NumeroNivel { get; set; }
        public bool NavegaAutomatico { get { return _navegaAutomatico; } set { _navegaAutomatico = value; } }
        /// <summary>
        /// Hiding the trigger sets columns 4 to 7 to zero width and closes the right edge of the
        /// text box. Showing it restores 17, 5, 70 and 5 pixels. Column 6 is also
        /// WidthEtiquetaDerecha, so showing the trigger resets that width to 70.
        /// </summary>
        public bool OcultarTrigger
        {
            get { return ocultarTrigger; }
            set
            {
                ocultarTrigger = value;
                // Columnas
                LayoutRoot.ColumnDefinitions[4].Width = ocultarTrigger ? new GridLength(0) : new GridLength(17);
                LayoutRoot.ColumnDefinitions[5].Width = ocultarTrigger ? new GridLength(0) : new GridLength(5);
                LayoutRoot.ColumnDefinitions[6].Width = ocultarTrigger ? new GridLength(0) : new GridLength(70);
                LayoutRoot.ColumnDefinitions[7].Width = ocultarTrigger ? new GridLength(0) : new GridLength(5);
                // Bordes
                if (ocultarTrigger)
                {
                    // Without the trigger, the box has no side borders and no right margin.
                    txtValor.BorderThickness = new Thickness(0, 1, 0, 1);
                    txtValor.Margin = new Thickness(0, 0, 0, 0);
                }
                else
                {
                    txtValor.BorderThickness = new Thickness(1, 1, 0, 1);
                    txtValor.Margin = new Thickness(0, 0, 16, 0);
                }
                LayoutRoot.UpdateLayout();
            }
        }
        /// <summary>
        /// The count assumes a ListaConsultaGenerica source.
        /// </summary>
        public int NumeroRegistros
        {
            get
            {
                if (ItemsSource != null) return ((ListaConsultaGenerica)(object)ItemsSource).Count;
                return 0;
            }
        }
        private bool ocultarTrigger, _autoCargar;
        private bool aplicarPermisos = true;
        public bool AplicarPermisos { get { return aplicarPermisos; } set { aplicarPermisos = value; } }
        private RequestManager _requestManager;
        public bool BuscarEntidadFoco { get { return _buscarEntidadFoco; } set { _buscarEntidadFoco = value; } }
        private bool _buscarEntidadFoco = true;
        private bool _lanzarCallBack = true;
        [Browsable(false)]
        public bool LanzarCallBack { get { return _lanzarCallBack; } set { _lanzarCallBack = value; } }
        /// <summary>
        /// Sent as the "extra" argument of the automatic first load.
        /// </summary>
        private string _propiedadesExtras = "0";
        public string PropiedadesExtras { get { return _propiedadesExtras; } set { _propiedadesExtras = value; } }
        private bool _esHipervinculo;        
        private string _campoMostrarLista, _campoMostrarPropiedad, _separador, _etiquetaDerechaPropiedad;
        private int _longitud;
        public bool Filtrar { get { return _filtrar; } set { _filtrar = value; } }
        private string _filtradoLista = "";
        public string FiltradoLista { get { return _filtradoLista; } set { _filtradoLista = value; } }
        [Category("Propiedades VELLELIO")]

        public bool AutoCargar { get { return _autoCargar; } set { _autoCargar = value; } }
        [Browsable(false), Category("Propiedades VELLELIO")]
        public RequestManager RequestManager { get { return _requestManager; } set { _requestManager = value; } }
        [Category("Propiedades VELLELIO")]
        public string CampoMostrarLista { get { return _campoMostrarLista; } set { _campoMostrarLista = value; } }
        [Category("Propiedades VELLELIO")]
        public bool EsHipervinculo { get { return txtEtiqueta.EsHipervinculo; } set { txtEtiqueta.EsHipervinculo = value; } }
        [Category("Propiedades VELLELIO")]
        public string EtiquetaDerechaPropiedad { get { return _etiquetaDerechaPropiedad; } set { _etiquetaDerechaPropiedad = value; } }
        [Category("Propiedades VELLELIO")]
        public string CampoMostrarPropiedad { get { return _campoMostrarPropiedad; } set { _campoMostrarPropiedad = value; } }
        /// <summary>
        /// Reading strips every separator occurrence from the label. Writing appends one, so with
        /// ":" setting "Cliente" shows "Cliente:".
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string Etiqueta
        {
            get
            {
                string etiqueta = txtEtiqueta.Text;
                // An empty separator leaves the label text as it is.
                if (_separador != "") { etiqueta = etiqueta.Replace(_separador, ""); }
                return etiqueta;
            }
            set
            {
                txtEtiqueta.Text = value + _separador;
            }
        }
        [Category("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            get
            {
                double valor = LayoutRoot.ColumnDefinitions[1].Width.Value;
                if (Double.IsNaN(valor)) valor = 0;
                return valor;
            }
            set
            {
                LayoutRoot.ColumnDefinitions[1].Width = new GridLength(value);
            }
        }
        [Category("Propiedades VELLELIO")]
        public double HeightEtiqueta
        {
            get
            {
                double valor = txtEtiqueta.Height;
                if (Double.IsNaN(valor)) valor = 0;
                return valor;
            }
            set
            {
                txtEtiqueta.Height = value;
            }
        }
        /// <summary>
        /// Changing the separator rewrites the label. With the old ":" and a new " -", "Cliente:"
        /// becomes "Cliente -".
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string Separador
        {
            get
            {
                return _separador;
            }
            set
            {
                string etiqueta = txtEtiqueta.Text;
                if (_separador != "") { etiqueta = etiqueta.Replace(_separador, ""); }
                _separador = value;
                Etiqueta = etiqueta;
            }
        }
        [Category("Propiedades VELLELIO")]
        public string EtiquetaDerecha
        {
            get { return txtEtiquetaDerecha.Text; }
            set { txtEtiquetaDerecha.Text = value; }
        }
        /// <summary>
        /// Shares column 6 with the trigger layout set by OcultarTrigger.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public double WidthEtiquetaDerecha
        {
            get { return LayoutRoot.ColumnDefinitions[6].Width.Value; }
            set { LayoutRoot.ColumnDefinitions[6].Width = new GridLength(value); }
        }
        [Category("Propiedades VELLELIO")]
        public int Longitud
        {
            get
            {
                return _longitud;
            }
            set
            {
                _longitud = value;
            }
        }
        /// <summary>
        /// Writing Text clears _textChange, so the resulting change event does no validation or
        /// filtering and does not open the list.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string Text
        {
            get { return txtValor.Text; }
            set
            {
                _textChange = false;
                txtValor.Text = value;
            }
        }

        /// <summary>
        /// The page content is the first child of the nearest PaginaBase's contenido panel, or null
        /// outside a page.
        /// </summary>
        [Category("Propiedades VELLELIO"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        private Page Page
        {
            get
            {
                var page = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
                if (page != null)
                    return (Page)(page as PaginaBase).contenido.Children[0];
                return null;
            }
        }
        #region Props: Privadas.
        /// <summary>
        /// Searched again on every access. On a page it is the first AdministradorPersistencia
        /// among the content's descendants; in a popup it is the first descendant of exactly that
        /// type. Otherwise it is null.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        private AdministradorPersistencia PManager
        {
            get
            {
                if (Page != null)
                {
                    List<AdministradorPersistencia> pmanagers = new List<AdministradorPersistencia>();
                    pmanagers = Tools.ObtenerHijos(Page.Content, true).OfType<AdministradorPersistencia>().Cast<AdministradorPersistencia>().ToList();
                    return pmanagers.FirstOrDefault();
                }
                else
                {
                    if (PopupBase != null)
                    {
                        // Popups use the navigation helper's search, and only an exact type match
                        // counts here.
                        var controles = Navegacion.BuscarHijos(PopupBase.Content, new List<Object>());
                        AdministradorPersistencia administrador = null;
                        foreach(var item in controles)
                        {
                            if(item.GetType().Equals(typeof(AdministradorPersistencia)))
                            {
                                administrador = (AdministradorPersistencia)item;
                                break;
                            }
                        }
                        return administrador;
                    }
                }
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Enables only the text box and greys its background. The label stays enabled, so a
        /// hyperlink label still works. MostrarLista and the trigger need both this and IsEnabled.
        /// </summary>
        public bool Habilitar
        {
            get
            {
                return txtValor.IsEnabled;
            }
            set
            {
                txtValor.IsEnabled = value;
                if (txtValor.IsEnabled)
                    txtValor.Background=new SolidColorBrush(Colors.White);
                else
                {
                    // Disabled background colour for the text box, shared with the IsEnabled
                    // setter.
                    Color color = Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                    txtEtiqueta.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Hides the inherited property so that disabling the whole control also disables and greys
        /// the text box.
        /// </summary>
        public new bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                base.IsEnabled = value;
                txtValor.IsEnabled = value;
                if (value)
                    txtValor.Background = new SolidColorBrush(Colors.White);
                else
                {
                    Color color = Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                }
            }
        }

        [Category("Propiedades VELLELIO")]
        public string NombreEntidad { get { return _nombreEntidad; } set { _nombreEntidad = value; } }
        private string _nombreEntidad = string.Empty;
        /// <summary>
        /// Buscamos un elemento por medio de su Id (Regresa null si no existe).
        /// </summary>
        public void BuscarXId(int id)
        {
            // Selects the first ConsultaGenerica whose Id matches, or null when none does. A null
            // source leaves the selection unchanged, and items of another type make the cast
            // throw.
            if (ItemsSource != null)
            {
                var lista = (from cg in ItemsSource.Cast<ConsultaGenerica>()
                             where cg.Id == id
                             select cg).ToList();
                if (lista.ToList().Count > 0) { SelectedItem = lista.ToList()[0]; }
                else { SelectedItem = null; }
            }
        }
        /// <summary>
        /// Set on load to the LayoutRoot_Fuente grid, or inside a data grid to the parent cell. Its
        /// DataContext is the model that Id changes are written to.
        /// </summary>
        public object LayoutRootDataContext { get; set; }

        [Category("Propiedades VELLELIO"), Browsable(false)]
        private IEnumerable _itemsSource;
        /// <summary>
        /// Holds the full list for filtering and lookups, but the popup shows at most 100 items.
        /// Assigning null also clears the text and the right label. Every assignment rebinds
        /// SelectedId and raises DespuesDeRecargar.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return _itemsSource;
            }
            set
            {
                _itemsSource = value;

                // With 250 items the popup receives the first 100. A list of exactly 100 is shown
                // whole, because the test is "more than 100".
                if (_itemsSource != null && _itemsSource.Cast<object>().Count() > 100 /*Valor pre definido 100 registros, 
esta lista la maneja el Administrador, ya que el control no puede saber si el origen es fuente de datos o slo coleccion */)
                {
                    //Se toman solo los primeros 100 registros para la lista desplegable.
                    List<Object> lista = new List<object>();
                    for (int i = 0; i < 100; i++)
                    {
                        lista.Add(_itemsSource.Cast<dynamic>().ElementAt(i));
                    }

                    lstItems.ItemsSource = lista;
                }
                else
                {
                    lstItems.ItemsSource = _itemsSource;
                }

                // _textChange is cleared first so that emptying the text does not start filtering.
                if (value == null)
                {
                    _textChange = false;
                    txtValor.Text = "";
                    txtEtiquetaDerecha.Text = "";
                }

                // Rebinding after each new list lets the bound Id select an item from this list.
                ComboTextBinding();

                // Raised on every assignment, including null.
                if (DespuesDeRecargar != null)
                    DespuesDeRecargar(this, new EventArgs());
            }
        }

        [Category("Propiedades VELLELIO")]
        [Browsable(false)]
        public object SelectedItem
        {
            get { return GetValue(_selectedItem); }
            set { SetValue(_selectedItem, value); }
        }

        private bool _desplegarLista;
        public bool DesplegarLista
        {
            get
            {
                return _desplegarLista;
            }

            set
            {
                _desplegarLista = value;
            }
        }
        bool _AutoGrabarDisponible;
        [Category("Propiedades VELLELIO")]
        public bool AutoGrabarDisponible
        {
            get { return _AutoGrabarDisponible; }
            set { _AutoGrabarDisponible = value; }
        }
        bool _esDisponible;
        [Category("Propiedades VELLELIO")]
        public bool EsDisponible
        {
            get
            {
                return _esDisponible;
            }

            set
            {
                _esDisponible = value;
                ActivarModoDisponible();
            }
        }

        enumTipoDato _tipoDato;
        [Category("Propiedades VELLELIO")]
        public enumTipoDato TipoDato
        {
            get
            {
                return _tipoDato;
            }
            set 
            { 
                _tipoDato = value;
                // Choosing AlfanumericoRFC forces the length to 14, overwriting any Longitud set
                // before, so Longitud must be set after TipoDato to take effect.
                if (_tipoDato == enumTipoDato.AlfanumericoRFC) _longitud = 14;
            }
        }

        bool _toUpper;
        public bool ToUpper
        {
            get
            {
                return _toUpper;
            }

            set
            {
                _toUpper = value;
            }
        }


        string _mensajeFoco;
        [Category("Propiedades VELLELIO")]
        public string MensajeFoco
        {
            get
            {
                return _mensajeFoco;
            }

            set { _mensajeFoco = value; }
        }

        ctrlMensajeFoco _controlMensajeFoco;
        public ctrlMensajeFoco ControlMensajeFoco
        {
            get { return _controlMensajeFoco; }
            set { _controlMensajeFoco = value; }
        }

        #endregion

        #region Eventos.
        public event EventHandler Hipervinculo_onClick;
        public event EventHandler ElementoSeleccionado;
        public event SelectionChangedEventHandler CambioSelccion;
        public event EventHandler<KeyEventArgs> ComboText_KeyUp;
        public event EventHandler<KeyEventArgs> ComboText_KeyDown;
        public event EventHandler ComboText_TextChanged;
        /// <summary>
        /// Cantidad de registros (elementos de la lista) que existen
        /// </summary>
        public int Count
        {
            get
            {
                int valor = 0;
                // Counts only when the source can be treated as IEnumerable<object>. Anything
                // else, including null, gives 0 because the exception is caught.
                try
                {
                    IEnumerable<object> item = (IEnumerable<object>)ItemsSource;
                    valor = item.Count();
                }
                catch { }
                return valor;
            }

        }

        #endregion
        public event EventHandler DespuesDeRecargar;

        #region Metodos: Públicos.
        /// <summary>
        /// Compares the Id's text form, so "15" finds the item with Id 15. It returns null when
        /// nothing matches or there are no items.
        /// </summary>
        public ConsultaGenerica ObtenerItemPorId(string id)
        {
            if (ItemsSource != null)
            {
                foreach (ConsultaGenerica item in ItemsSource)
                {
                    if (item.Id.ToString() == id)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public void SeleccionarTexto()
        {
            txtValor.SelectionStart = 0;
            txtValor.SelectionLength = txtValor.Text.Length;
        }

        public void SeleccionarTexto(int inicio, int numeroCaracteres)
        {
            txtValor.SelectionStart = inicio;
            txtValor.SelectionLength = numeroCaracteres;
        }
        #endregion

        /// <summary>
        /// Runs from LostFocus on key fields. When the key changed since focus it either loads the
        /// matching record or starts a new one with the typed key.
        /// </summary>
        private void ValidarClaveCapturada()
        {
            // Leaving with the same key does nothing.
            if (!ValorAnterior.Equals(Text))
            {
                // A false value means the save prompt in OnGotFocus was just handled, so this
                // lookup is skipped once and the flag set again.
                if (BuscarEntidadFoco)
                {
                    ListaConsultaGenerica lista = (ListaConsultaGenerica)ItemsSource;
                    ConsultaGenerica itemEncontrado = new ConsultaGenerica();
                    string clave = Text;
                    bool encontrado = false;
                    // The source must be a ListaConsultaGenerica. A null or empty Clave counts as
                    // "" when comparing with the typed key.
                    foreach (ConsultaGenerica item in lista)
                    {
                        if ((string.IsNullOrEmpty(item.Clave) ? "" : item.Clave) == clave)
                        {
                            itemEncontrado = item;
                            encontrado = true;
                            break;
                        }
                    }
                    // An unknown key starts a new record that keeps the typed key.
                    if (!encontrado)
                    {
                        LanzarNuevoRegistro(false, clave);
                        return;
                    }
                    // Loading also needs a current selection and a positive Id. Afterwards the
                    // page bar is set back to unmodified while the entity is flagged as modified.
                    if (PManager != null && SelectedItem != null && itemEncontrado.Id > 0)
                    {
                        PManager.BuscarEntidadPorId(itemEncontrado.Id, true, (ss, aa) =>
                        {
                            if (this.PaginaBase != null)
                            {
                                BarraBotones barra = this.PaginaBase.ObtenerBarraBotones();
                                if (barra != null)
                                    barra.ModificarBarra(false);
                                if (PManager != null && !string.IsNullOrEmpty(PropiedadMapeo))
                                    PManager.ModificarEntidad = true;
                            }
                        });
                    }
                }
                else
                {
                    BuscarEntidadFoco = true;
                }
            }
        }

        /// <summary>
        /// UpdateLayout makes the list generate its containers first, so the row for the matched
        /// item can be returned. It returns null when no item matches.
        /// </summary>
        private ListBoxItem ObtenerItemSeleccionado(string texto)
        {
            var op = SelectByProperty("ClaveNombre", texto, false);
            if (op != null)
            {
                lstItems.UpdateLayout();
                ListBoxItem item = (ListBoxItem)lstItems.ItemContainerGenerator.ContainerFromItem(op);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Loads the list for NombreEntidad through a new AdministradorPersistencia. The result is
        /// assigned to ItemsSource, then the busy indicator is cleared and the callback runs. The
        /// callback also runs when the result is null, and at once when NombreEntidad is empty.
        /// </summary>
        public void Recargar(string filtro, EventHandler callBack = null, BusyIndicator busy = null, string extra = "0")
        {
            // The filter passed in replaces FiltroHQL for later reloads.
            _filtroHQL = filtro;
            AdministradorPersistencia administrador = new AdministradorPersistencia();
            if (!string.IsNullOrEmpty(NombreEntidad))
            {
                administrador.ResultadoLista += (s, a) =>
                    {
                        ComboTextBinding();
                        if (s != null)
                        {
                            ItemsSource = (ListaConsultaGenerica)s;
                            // Seleccionar el primer item de la lista.
                            Base.Tools.TimerUnaSolaVez(200, (ss, aa) =>
                            {
                                // 200 ms after loading, a required field that still has focus
                                // selects the single item by itself when the list has exactly one
                                // and NavegaAutomatico is on.
                                if (Count == 1 && EsObligatorio && FocusManager.GetFocusedElement() == txtValor && NavegaAutomatico)
                                {
                                    SeleccionarPrimerItem();
                                }
                            });
                        }
                        if (busy != null) busy.IsBusy = false;
                        if (callBack != null) callBack(this, new EventArgs());
                    };
                // Mostrar busy
                if (busy != null) busy.IsBusy = true;
                RequestManager requestManager = null;

                // The request manager comes from the page, or else from the popup. It may stay
                // null.
                if (this.PaginaBase != null)
                    requestManager = PaginaBase.RequestManager;
                else if (PopupBase != null)
                    requestManager = PopupBase.RequestManager;


                administrador.LlenarControlLista(NombreEntidad, _numeroDigitoClave.ToString(), _filtroHQL, _incluyeBaja, requestManager, extra, AplicarPermisos, CargarTodasSucursales);
            }
            else
            {
                if (callBack != null) callBack(this, new EventArgs());
            }
        }
        /// <summary>
        /// Binds SelectedId two-way to the model property named by PropiedadMapeo. With
        /// "Cliente.Id" the path is "DataContext.Cliente.Id" on the LayoutRoot_Fuente element, or
        /// "Parent.DataContext.Cliente.Id" inside a data grid cell. An empty name sets no binding,
        /// and the control must have a parent.
        /// </summary>
        private void ComboTextBinding()
        {
            if (PropiedadMapeo != "")
            {
                if (Parent.GetType() == typeof(DataGridCell))
                    SetBinding(_selectedId, new Binding("Parent.DataContext." + PropiedadMapeo) { Mode = BindingMode.TwoWay });
                else
                    SetBinding(_selectedId, new Binding("DataContext." + PropiedadMapeo) { ElementName = "LayoutRoot_Fuente", Mode = BindingMode.TwoWay });
            }
        }

        /// <summary>
        /// Narrows the popup to the items whose CampoMostrarLista value contains the filter.
        /// Without a filter argument it uses the uppercase text.
        /// </summary>
        private void filtradoTexto(string filtro="")
        {
            if (string.IsNullOrEmpty(filtro))
            {
                filtro = txtValor.Text.ToUpper();
            }
            if (ItemsSource != null && !string.IsNullOrEmpty(filtro) && ItemsSource.Cast<object>().Count() > 0)
            {
                // The comparison ignores case and the acute accent on vowels, so typing "jose"
                // matches "José Pérez" ("JOSE PEREZ" after the replacements).
                var select =
                    ItemsSource.Cast<object>().Where(
                        l =>
                        l.GetType().GetProperty(CampoMostrarLista).GetValue(l, null).ToString().ToUpper().
                            Replace("Á", "A").
                            Replace("É", "E").
                            Replace("Í", "I").
                            Replace("Ó", "O").
                            Replace("Ú", "U").Contains(
                            filtro.Replace("Á", "A").
                                Replace("É", "E").
                                Replace("Í", "I").
                                Replace("Ó", "O").
                                Replace("Ú", "U")));
                if (select.Cast<object>().Count() > 0)
                {
                    // The popup is only replaced and opened while the user is typing, so text
                    // written by code never pops the list open. The first match is highlighted.
                    if (_estaEscribiendo)
                    {
                        lstItems.ItemsSource = select.Cast<object>();
                        lstItems.SelectedIndex = 0;
                        if (!PopupLista.IsOpen)
                        {
                            // Alphabetic key fields keep the popup closed, as in the key handler.
                            // Other fields open it unless DesplegarLista is off.
                            if (this.EsClave && TipoDato.Equals(enumTipoDato.Alfabetico))
                            {
                                PopupLista.IsOpen = false;
                            }
                            else
                            {
                                if (DesplegarLista) PopupLista.IsOpen = true;
                            }
                        }
                    }
                }
                else
                {
                    // With no match the list closes. In write mode any previous Id and highlight
                    // are cleared, because free text is allowed.
                    OcultarLista();
                    if (ModoEscritura)
                    {
                        SelectedId = 0;
                        lstItems.SelectedItem = null;
                    }
                }
            }
        }
        #region Eventos: Privados.
        /// <summary>
        /// Each row template is made 5 pixels narrower than the list once the list has a usable
        /// width.
        /// </summary>
        private void StackPanel_Loaded(object sender, RoutedEventArgs e)
        {
            if (lstItems.ActualWidth > 12)
            {
                StackPanel stack = (StackPanel)sender;
                stack.Width = lstItems.ActualWidth - 5;
            }
        }
        /// <summary>
        /// The first change raises CambioSelccion at once. After that a change raises it only when
        /// the Seconds part of the time since the previous change is at least 1, so changes 300 ms
        /// apart are not reported.
        /// </summary>
        private void lstItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DateTime fecha = DateTime.Now;
            if (CambioSelccion != null)
            {
                if (!_ultimoCambioSeleccion.HasValue)
                {
                    _ultimoCambioSeleccion = fecha;
                    CambioSelccion(this, e);
                }
                else
                {
                    var diferencia = fecha - _ultimoCambioSeleccion.Value;
                    _ultimoCambioSeleccion = fecha;
                    if (diferencia.Seconds >= 1)
                    {
                        CambioSelccion(this, e);
                    }
                }
            }
        }
        /// <summary>
        /// Loads the selected item's record, using its Id property read by reflection.
        /// </summary>
        private void BuscarEntidad()
        {
            if (PManager != null && SelectedItem != null)
            {
                PManager.BuscarEntidadPorId(SelectedItem.GetType().GetProperty("Id").GetValue(SelectedItem, null), true, null);
            }
        }
        /// <summary>
        /// Sets SelectedItem to the first item whose display property parses to the given number,
        /// or to null. Clave 7 matches "7" and "007", and items whose value is not an integer are
        /// skipped.
        /// </summary>
        public void BuscarXClave(int clave)
        {
            object item = null;
            if (ItemsSource != null)
            {
                foreach (object op in ItemsSource)
                {
                    int numero = 0;
                    if (int.TryParse(op.GetType().GetProperty(CampoMostrarPropiedad).GetValue(op, null).ToString(), out numero))
                    {
                        if (numero == clave)
                        {
                            item = op;
                            break;
                        }
                    }
                }
                SelectedItem = item;
            }
            else
                SelectedItem = null;
        }
        /// <summary>
        /// Opens the popup only when there are items and both IsEnabled and Habilitar are true. An
        /// empty source hides the list.
        /// </summary>
        public void MostrarLista()
        {
            if (ItemsSource != null && IsEnabled && Habilitar)
            {
                if (ItemsSource.Cast<object>().Count() > 0)
                {
                    // Over 100 items with empty text shows the first 100 at once. After 1 s the
                    // popup gets the full list, then after 500 ms more it scrolls to the selected
                    // item.
                    if (ItemsSource.Cast<object>().Count() > 100 && string.IsNullOrEmpty(txtValor.Text))
                    {
                        // Mostrar 100 registros y despues cargar toda la lista
                        List<Object> lista = new List<object>();
                        for (int i = 0; i < 100; i++)
                        {
                            lista.Add(_itemsSource.Cast<dynamic>().ElementAt(i));
                        }
                        lstItems.ItemsSource = lista;
                        PopupLista.IsOpen = true;
                        ActualizarAltoLista();

                        // The full list is assigned later, so the popup opens quickly before all
                        // rows are generated.
                        Base.Tools.TimerUnaSolaVez(1000, (s, a) =>
                        {
                            lstItems.ItemsSource = _itemsSource;
                            if(SelectedItem!=null)
                            Base.Tools.TimerUnaSolaVez(500, (ss, aa) =>
                            {
                                lstItems.ScrollIntoView(SelectedItem);
                                lstItems.UpdateLayout();
                            });
                        });
                    }
                    else
                    {
                        PopupLista.IsOpen = true;
                        ActualizarAltoLista();
                        if (SelectedItem != null)
                            Base.Tools.TimerUnaSolaVez(500, (s, a) =>
                                {
                                    lstItems.ScrollIntoView(SelectedItem);
                                    lstItems.UpdateLayout();
                                });
                    }
                }
                else
                {
                    OcultarLista();
                }

            }
        }
        /// <summary>
        /// Limits the list's height so the popup stays inside the browser window, keeping a 45
        /// pixel margin at the bottom.
        /// </summary>
        private void ActualizarAltoLista()
        {
            //Se calcula el alto de la lista despues de que se dibuja el control y lo hace lo bastante rápido 
            //como para no mostrar que se modifica la altura.

            //posición exacta del listbox en relación con el label
            Point posXY = Base.Tools.ObtenerPosicionControl(PopupLista);
            lstItems.UpdateLayout();
            // Measured through the dispatcher and a further 100 ms, so the popup is already laid
            // out and ActualHeight is real.
            PopupLista.Dispatcher.BeginInvoke(delegate()
            {
                Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                {
                    double altoLista = lstItems.ActualHeight;
                    double altoExplorador = Base.Tools.ObtenerAltoExplorador();

                    //se aplica un alto inicial
                    if (_altoInicial.Equals(-1))
                        _altoInicial = altoLista;

                    //si la lista rebasa el alto del explorador, se limita su alto máximo
                    if ((posXY.Y + altoLista) >= (altoExplorador - 45))
                    {
                        // With a window 800 high, the popup at y 600 and a list 300 high, 900
                        // reaches past 755, so MaxHeight becomes 800 - 600 - 45 = 155. A value of
                        // 0 or less is not applied.
                        double valor = altoExplorador - posXY.Y - 45;
                        if (valor > 0) lstItems.MaxHeight = valor;
                    }
                    else
                    {
                        // When the list fits, later openings allow it the whole window height less
                        // 45. The first opening keeps its current limit.
                        if (!_esPrimerFoco)
                            lstItems.MaxHeight = altoExplorador - 45;
                    }

                    lstItems.UpdateLayout();
                    _esPrimerFoco = false;
                });
            });
        }

        /// <summary>
        /// Also hides the focus message and, 200 ms later, restores the full unfiltered list and
        /// its selection.
        /// </summary>
        public void OcultarLista()
        {
            PopupLista.IsOpen = false;
            if (ControlMensajeFoco != null)
                ControlMensajeFoco.Visibility = System.Windows.Visibility.Collapsed;
            // Restoring is delayed so a filtered list being clicked is not replaced during the
            // click.
            restablecerLista();
        }
        /// <summary>
        /// Undoes filtering and the 100-item preview by giving the list the full ItemsSource again.
        /// </summary>
        public void restablecerLista()
        {
            Base.Tools.TimerUnaSolaVez(200, (s, a) =>
            {
                lstItems.ItemsSource = ItemsSource;
                lstItems.SelectedItem = SelectedItem;
            });
        }
        /// <summary>
        /// Returns the first item whose named property equals Value using Object.Equals. A null
        /// Value matches an item whose property is null, and items without the property are
        /// skipped. Unless seleccionar is false, a match also becomes SelectedItem and refreshes
        /// the text.
        /// </summary>
        public object SelectByProperty(string PropertyName, object Value, bool seleccionar = true)
        {
            object control = null;
            if (ItemsSource != null)
            {
                foreach (object item in ItemsSource.Cast<object>().ToList())
                {
                    if (item.GetType().GetProperty(PropertyName) != null)
                    {
                        if (item.GetType().GetProperty(PropertyName).GetValue(item, null) != null)
                        {
                            // Object.Equals compares type as well as value, so a string never
                            // equals a number here.
                            if (item.GetType().GetProperty(PropertyName).GetValue(item, null).Equals(Value))
                            {
                                control = item;
                                break;
                            }
                        }
                        else
                        {
                            if (Value == null)
                            {
                                control = item;
                                break;
                            }
                        }
                    }
                }
                if (control != null)
                {
                    // With seleccionar false the item is only returned. The hover handlers use
                    // this to find rows without changing the selection.
                    if (seleccionar)
                    {
                        SelectedItem = control;
                        ItemSeleccionado();
                    }
                }
            }
            return control;
        }
        /// <summary>
        /// Hides the editor and, when it holds text, sets the label to that text followed by ":".
        /// </summary>
        private void AsignarValorEditor()
        {
            txtEditorDisponible.Visibility = System.Windows.Visibility.Collapsed;
            if (!string.IsNullOrEmpty(txtEditorDisponible.Text))
            {
                txtEtiqueta.Text = string.Format("{0}:", txtEditorDisponible.Text);
            }
        }
        /// <summary>
        /// The list is as wide as the text box plus 17 pixels when the box is wider than
        /// WidthLista, and WidthLista otherwise. The popup is 5 pixels wider. A 150 pixel box with
        /// WidthLista 100 gives a list of 167 and a popup of 172.
        /// </summary>
        void txtValor_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Size size = txtValor.RenderSize;
            if (size.Width > WidthLista)
            {
                lstItems.Width = txtValor.RenderSize.Width + 17;
                PopupLista.Width = lstItems.Width + 5;
            }
            else
            {
                lstItems.Width = WidthLista;
                PopupLista.Width = WidthLista + 5;
            }
        }
        #endregion

        #region Metodos: Privados.
        /// <summary>
        /// Returns the named property of fuente. A null value is first replaced by a new default
        /// instance of the property's type, which needs a parameterless constructor. A missing
        /// property shows an alert and returns null.
        /// </summary>
        private object obtenerPropiedad(string nombrePropiedad, object fuente)
        {
            if (fuente.GetType().GetProperty(nombrePropiedad) != null)
            {
                if (fuente.GetType().GetProperty(nombrePropiedad).GetValue(fuente, null) == null)
                {
                    // Creating missing objects lets AsignarSelectedId walk a dotted path such as
                    // "Cliente.Id" when Cliente is null.
                    fuente.GetType().GetProperty(nombrePropiedad).SetValue(fuente, Activator.CreateInstance(
                                                           fuente.GetType().GetProperty(nombrePropiedad).PropertyType, null), null);
                }
                return fuente.GetType().GetProperty(nombrePropiedad).GetValue(fuente, null);
            }
            else
            {
                CajaAlerta.Mostrar("La propiedad " + nombrePropiedad + " no existe en el objeto FUENTE, programer mal function.", enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar);
                return null;
            }
        }

        /// <summary>
        /// Accepts A to Z plus Delete, Enter, Back and the four arrow keys by Key value.
        /// </summary>
        private bool esLetra(KeyEventArgs e)
        {
            bool llave = false;
            var keys = new List<Key> { Key.A, Key.B, Key.C, Key.D, Key.E, Key.F, Key.G, Key.H, Key.I,
                Key.J, Key.K, Key.L, Key.M, Key.N, Key.O, Key.P, Key.Q, Key.R, Key.S, Key.T, Key.U, 
                Key.V, Key.W, Key.X, Key.Y, Key.Z, Key.Delete, Key.Enter, Key.Back, Key.Up, 
                Key.Down, Key.Left, Key.Right };
            var k = from x in keys
                    where x == e.Key
                    select x;
            if (k.ToList().Count == 1)
                llave = true;
            // Keys with this platform key code are accepted as letters too.
            if (e.PlatformKeyCode == 192)
            {
                llave = true;
            }
            return llave;
        }

        /// <summary>
        /// Places the message just right of the first three grid columns and 20 pixels above the
        /// control, in yellow.
        /// </summary>
        private void MostrarMensajeFoco()
        {
            double anchoControl = LayoutRoot.ColumnDefinitions[0].Width.Value +
                LayoutRoot.ColumnDefinitions[1].Width.Value +
                LayoutRoot.ColumnDefinitions[2].Width.Value;
            ControlMensajeFoco = ctrlMensajeFoco.Mostrar(MensajeFoco, LayoutRoot, new Thickness(anchoControl, -20, 0, 0), VelleLio.Silverlight.Controls.enumColorMensajeFoco.Amarillo);
        }

        private void OcultarMensajeFoco()
        {
            if (ControlMensajeFoco != null)
                ControlMensajeFoco.Cerrar();
        }

        /// <summary>
        /// Accepts the top-row digits and the numeric keypad digits. Editing keys are allowed
        /// separately by the numeric branch of the key handler.
        /// </summary>
        private bool esNumero(KeyEventArgs e)
        {
            bool llave = false;
            var keys = new List<Key> { 
                Key.D0, Key.D1, Key.D2, Key.D3, Key.D4, Key.D5, Key.D6, Key.D7, Key.D8, Key.D9,
                Key.NumPad0, Key.NumPad1, Key.NumPad2, Key.NumPad3, Key.NumPad4, Key.NumPad5, 
                Key.NumPad6, Key.NumPad7, Key.NumPad8, Key.NumPad9 };
            var k = from x in keys
                    where x == e.Key
                    select x;
            if (k.ToList().Count == 1)
                llave = true;

            return llave;
        }

        /// <summary>
        /// Removes every character that matches the pattern. When something was removed, it flashes
        /// red, writes the cleaned text without processing it again and moves the caret back by the
        /// number removed.
        /// </summary>
        private void ValidarExpresion(string Expresion)
        {
            var texto = Regex.Replace(txtValor.Text, Expresion, "");
            if (texto.Length != txtValor.Text.Length)
            {
                PonerFondoRojo();
                int milisegundos = 100;
                Base.Tools.TimerUnaSolaVez(milisegundos, (s, a) => { AplicarColorFondo(true); });
                _textChange = false;
                // With "12a3", the caret at 3 and a numeric pattern, one character is removed, so
                // the text becomes "123" and the caret 2. A negative result is clamped to 0.
                var val = this.txtValor.SelectionStart - (this.txtValor.Text.Length - texto.Length);
                txtValor.Text = texto;
                // si la posición resulta negativa se deja en 0
                txtValor.SelectionStart = val < 0 ? 0 : val;
            }
        }

        /// <summary>
        /// Tab with no modifier, Enter, and Down with the list closed count as "next". A match also
        /// marks the event handled, so every call has that side effect.
        /// </summary>
        private bool TeclaNavegacionSiguiente(KeyEventArgs e)
        {
            bool valor = false;
            switch (e.Key)
            {
                //Tab
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.None)
                    {
                        valor = true;
                        e.Handled = true;
                    }
                    break;
                //Enter
                case Key.Enter:
                    valor = true;
                    e.Handled = true;
                    break;
                //ArrowDown
                case Key.Down:
                    if (PopupLista.IsOpen==false)
                    {
                        valor = true;
                        e.Handled = true;
                    }
                    break;
            }
            return valor;
        }

        /// <summary>
        /// Escape, Shift+Tab, and Up with the list closed count as "previous". A match also marks
        /// the event handled.
        /// </summary>
        private bool TeclaNavegacionAnterior(KeyEventArgs e)
        {
            bool valor = false;
            switch (e.Key)
            {
                //Escape
                case Key.Escape:
                    valor = true;
                    e.Handled = true;
                    break;
                //Shift+Tab
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        valor = true;
                        e.Handled = true;
                    }
                    break;
                //ArrowUp
                case Key.Up:
                    if (PopupLista.IsOpen == false)
                    {
                        valor = true;
                        e.Handled = true;
                    }
                    break;
            }
            return valor;
        }

        /// <summary>
        /// Usar (Key.Up / Key.Down)
        /// </summary>
        private void NavegacionLista(KeyEventArgs e)
        {
            // Moves the highlight one row up or down inside the list's bounds while the popup is
            // open. Right is left alone.
            if (PopupLista.IsOpen == true)
            {
                switch (e.Key)
                {
                    case Key.Right:
                        break;
                    case Key.Up:
                        if (lstItems.SelectedIndex > 0) lstItems.SelectedIndex--;
                        e.Handled = true;
                        break;
                    case Key.Down:
                        if (lstItems.SelectedIndex < lstItems.Items.Count - 1) lstItems.SelectedIndex++;
                        e.Handled = true;
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// A click on a row applies the current selection through VerificarBaja. Clearing the flag
        /// afterwards lets the next focus loss close the list normally.
        /// </summary>
        private void StackPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            VerificarBaja(SelectedItem);
            e.Handled = true;
            _mouseClickLista = false;
        }

        /// <summary>
        /// Set on mouse down so the LostFocus caused by the click does not close the list or
        /// reselect from the text.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _mouseClickLista = true;
        }

        private void lstItems_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            _mouseClickLista = true;
        }

        private void PopupLista_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            _mouseClickLista = true;
        }

        /// <summary>
        /// Sent to the server when loading. In Disponible mode it must also hold "name=number"
        /// parts joined by " and ".
        /// </summary>
        private string _filtroHQL;
        [Category("Propiedades VELLELIO")]
        public string FiltroHQL { get { return _filtroHQL; } set { _filtroHQL = value; } }
        private double _widthLista;
        [Category("Propiedades VELLELIO")]
        public double WidthLista { get { return _widthLista; } set { _widthLista = value; } }
        /// <summary>
        /// Lets key fields accept non-numeric text and lets unmatched text stay in the box.
        /// </summary>
        private bool _modoEscritura;
        [Category("Propiedades VELLELIO")]
        public bool ModoEscritura { get { return _modoEscritura; } set { _modoEscritura = value; } }
        private int _numeroDigitoClave;
        [Category("Propiedades VELLELIO")]
        public int NumeroDigitoClave { get { return _numeroDigitoClave; } set { _numeroDigitoClave = value; } }
        private bool _incluyeBaja;
        [Category("Propiedades VELLELIO")]
        public bool IncluyeBaja { get { return _incluyeBaja; } set { _incluyeBaja = value; } }
        private bool _esObligatorio;
        [Category("Propiedades VELLELIO")]
        public bool EsObligatorio { get { return _esObligatorio; } set { _esObligatorio = value; } }
        bool _esSubClave;
        [Category("Propiedades VELLELIO")]
        public bool EsSubClave
        {
            get
            {
                return _esSubClave;
            }

            set
            {
                _esSubClave = value;
                // A sub-key never marks the record modified. Setting it back to false does not
                // restore ModificaRegistro.
                if (_esSubClave) ModificaRegistro = false;
            }
        }
        bool _esClave;
        [Category("Propiedades VELLELIO")]
        public bool EsClave
        {
            get
            {
                return _esClave;
            }

            set
            {
                _esClave = value;
                // A key field never marks the record modified. Setting it back to false does not
                // restore ModificaRegistro.
                if (_esClave) ModificaRegistro = false;
            }
        }
        /// <summary>
        /// Reading works the Id out from SelectedItem's Id property, or 0. It then writes that Id
        /// into the dependency property, which can raise the change callback. So reading SelectedId
        /// also syncs the binding.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        [Browsable(false)]
        public int SelectedId
        {
            get
            {
                int control = 0;
                object item = SelectedItem;
                if (item != null)
                {
                    if (item.GetType().GetProperty("Id") != null)
                        control = (int)item.GetType().GetProperty("Id").GetValue(item, null);
                    else
                        control = 0;
                }
                else control = 0;
                // This write is the way a new selection reaches the bound model.
                SetValue(_selectedId, control);
                return (int)GetValue(_selectedId);
            }
            set
            {
                // Cleared so that writing the text here or in ItemSeleccionado does not start
                // filtering.
                _textChange = false;
                SetValue(_selectedId, value);
                // 0 on a key field clears the highlight and right label. Outside write mode it
                // shows the model's current Clave, which must be an int; any failure is ignored.
                // LayoutRootDataContext must be set.
                if (value == 0 && EsClave)
                {
                    lstItems.SelectedItem = null;
                    var dataContext = LayoutRootDataContext.GetType().GetProperty("DataContext").GetValue(LayoutRootDataContext, null);
                    if (this.EsClave)
                    {
                        if (!ModoEscritura)
                            try
                            {
                                txtValor.Text = ((int)dataContext.GetType().GetProperty("Clave").GetValue(dataContext, null)).ToString();
                            }
                            catch { }
                    }
                    else { txtValor.Text = ""; }
                    txtEtiquetaDerecha.Text = "";
                }
                else
                {
                    // Other values select the item with that Id, restore the full list and refresh
                    // the text and right label.
                    BuscarXId(value);
                    restablecerLista();
                    ItemSeleccionado();
                }
            }
        }
        private static void SelectedItem_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs when the bound Id changes. It writes the new Id into the model and then reselects
        /// the matching item.
        /// </summary>
        private static void SelectedId_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var cca = ((ComboText)d);
            if (cca.LanzarCallBack)
            {
                // Nothing happens when LanzarCallBack is off or PropiedadMapeo is empty.
                if (e.NewValue != e.OldValue && e.NewValue != null && cca.PropiedadMapeo != "")
                {

                    // A normal form writes the Id into its model only when that model's type
                    // matches the entity type of the persistence manager.
                    if (cca.LayoutRootDataContext != null && cca.PManager != null && !cca.EsClave && !cca.ModoEscritura)
                    {
                        var root = cca.LayoutRootDataContext.GetType().GetProperty("DataContext").
                            GetValue(cca.LayoutRootDataContext, null);
                        Type tipo = root.GetType();
                        if (tipo.Equals(cca.PManager.TipoEntidad))
                        {
                            e = cca.AsignarSelectedId(e, cca);
                        }
                    }
                    // Modificación para que funcione en las mallas
                    else if (cca.Parent != null && cca.Parent.GetType() == typeof(DataGridCell))
                    {
                        // Inside a data grid the cell becomes the context, so its parent's
                        // DataContext receives the Id.
                        cca.LayoutRootDataContext = cca.Parent;
                        e = cca.AsignarSelectedId(e, cca);
                    }

                    if (e.NewValue != null)
                    {
                        // LanzarCallBack is turned off before setting SelectedId, so the nested
                        // change callback does nothing. It is turned back on afterwards.
                        cca.LanzarCallBack = false;
                        cca.SelectedId = Convert.ToInt32(e.NewValue);
                    }
                    else
                        cca.SelectedId = 0;
                }
            }
            // Set back to true in every case, so a skipped callback affects only one change.
            cca.LanzarCallBack = true;
        }

        /// <summary>
        /// Writes the new Id into the model by following the dotted PropiedadMapeo path on a clone
        /// of the model. Then it copies the first path segment from the clone back into the real
        /// model, so the model sees one complete property assignment.
        /// </summary>
        DependencyPropertyChangedEventArgs AsignarSelectedId(DependencyPropertyChangedEventArgs e, ComboText cbo)
        {
            // Working on a clone keeps partial changes out of the real model until the final copy.
            var root = Base.Tools.Clonar<object>(cbo.LayoutRootDataContext.GetType().GetProperty("DataContext").
                    GetValue(cbo.LayoutRootDataContext, null));
            var listado = root;
            var propsMapear = cbo.PropiedadMapeo.Split('.');
            // Validamos que la combotext no es NULL, este nulo, en caso de que tiene que poner NULL en su propiedad mapear
            if (Convert.ToInt32(e.NewValue) == 0)
            {
                // An Id of 0 sets the first path segment to null on an optional field, or selects
                // the first item on a required one.
                if (!cbo.EsObligatorio)
                    listado.GetType().GetProperty(propsMapear[0]).SetValue(listado, null, null);
                else
                    cbo.SeleccionarPrimerItem();
            }else
                for (int j = 0; j < propsMapear.Length; j++)
                {
                    // With "Cliente.Id" and 5, the first step gets or creates root.Cliente and the
                    // last step sets Cliente.Id to 5.
                    if (j == propsMapear.Length - 1)
                        listado.GetType().GetProperty(propsMapear[j]).SetValue(listado, e.NewValue, null);
                    listado = cbo.obtenerPropiedad(propsMapear[j], listado);
                }
            // Dependiendo el control atenderá a la propiedad Lista o Collection
            var org = cbo.LayoutRootDataContext.GetType().GetProperty("DataContext").GetValue(cbo.LayoutRootDataContext, null);
            // Models that have a SetearLista method also receive the current items.
            if (org.GetType().GetMethod("SetearLista") != null)
                org.GetType().GetMethod("SetearLista").Invoke(org, new object[] { cbo.ItemsSource });

            // Assigning the whole first segment lets the model's setter run for it.
            org.GetType().GetProperty(propsMapear[0]).SetValue(org, root.GetType().GetProperty(propsMapear[0]).GetValue(root, null), null);
            return e;
        }

        /// <summary>
        /// Always reads 0 and ignores assignments. Selection goes through SelectedItem and
        /// SelectedId.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return 0;
            }
            set
            { }
        }

        #region Métodos *** 26/11/2010
        /// <summary>
        /// Returns the first item's Id, or 0 when the list is empty. The source must be a
        /// ListaConsultaGenerica.
        /// </summary>
        public object ObtenerPrimerId()
        {
            object valor = 0;
            if (NumeroRegistros > 0)
            {
                ListaConsultaGenerica lista = (ListaConsultaGenerica)(object)ItemsSource;
                return lista[0].Id;
            }
            return valor;
        }
        /// <summary>
        /// Selects the first item. 100 ms later it reads SelectedId, which syncs the bound Id, and
        /// if the text box has focus it applies the item through VerificarBaja.
        /// </summary>
        public void SeleccionarPrimerItem()
        {
            //Hacemos que seleccione el primer ítem.
            if (ItemsSource != null)
            {
                var lista = ItemsSource.Cast<object>();
                if (lista.Count() > 0)
                {
                    SelectedItem = lista.First();
                    // The delay lets the new selection settle before the binding and focus checks.
                    Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                    {
                        var control = SelectedId;
                        if (FocusManager.GetFocusedElement() == txtValor) VerificarBaja(SelectedItem);
                    });
                }
            }
        }
        #endregion
        /// <summary>
        /// Método que ajusta la lista para aquellos que son de baja: Ayuda en las sucursales.
        /// </summary>
        private void VerificarBaja(object item)
        {
            // When no row is highlighted, the given item is applied. An item marked EstaBaja is
            // applied only on key fields and ignored otherwise.
            if (item != null && lstItems.SelectedItem == null)
            {
                if (item.GetType().GetProperty("EstaBaja") != null)
                {
                    bool estaBaja = bool.Parse(item.GetType().GetProperty("EstaBaja").GetValue(item, null).ToString());
                    if (estaBaja)
                    {

                        // Key fields may select deactivated records so they can be edited.
                        if (this.EsClave)
                            AplicarSeleccion(item);
                        else
                            return;
                    }
                    else
                    {
                        AplicarSeleccion(item);
                    }
                }
                else
                {
                    AplicarSeleccion(item);
                }
            }
            else
            {
                // In write mode, with no item and no highlight, a null selection is applied so
                // free text stays.
                if (ModoEscritura && item == null && lstItems.SelectedItem == null)
                {
                    AplicarSeleccion(null);
                }
                else
                {
                    // When the list may not open and is closed, the given item is copied to the
                    // list so the highlighted row is the one applied. The default object instance
                    // is never copied.
                    if (lstItems.SelectedItem != item && DesplegarLista == false && !PopupLista.IsOpen && item != null && item.GetType().ToString() != "System.Object")
                        lstItems.SelectedItem = item;
                    AplicarSeleccion(lstItems.SelectedItem);
                }
            }
        }
        /// <summary>
        /// Makes an item the value and carries out the effects of a selection in order. It syncs
        /// the Id, refreshes the text, loads the record for keys, closes the list, raises
        /// ElementoSeleccionado, marks changes, and moves focus.
        /// </summary>
        public void AplicarSeleccion(object Item)
        {
            _aplicoSeleccion = true;
            SelectedItem = Item;
            // Reading SelectedId writes the new Id into the binding.
            var control = SelectedId;
            ItemSeleccionado();
            if (this.EsClave) BuscarEntidad();
            OcultarLista();
            if (ElementoSeleccionado != null)
            {
                string mensaje="";
                // With subscribers, a deactivated item on a non-key field shows an alert and stops
                // before changes are marked and focus moves. Without subscribers this check is not
                // made.
                bool esElementoBaja = ValidarElementoBaja(Item, out mensaje);
                if (!esElementoBaja || this.EsClave)
                    ElementoSeleccionado(this, new EventArgs());
                else
                {
                    CajaAlerta.Mostrar("No se puede seleccionar un elemento dado de baja.", enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar);
                    return;
                }
            }
            // MODIFICA REVISION 25102011
            if (ValorAnterior != null && ValorAnterior.ToString() != this.Text && ModificaRegistro)
            {
                // A change from the value at focus time on a record-modifying field marks the bar
                // and the entity. The popup's bar replaces the page's when both exist.
                BarraBotones control2 = null;
                if (this.PaginaBase != null)
                    control2 = this.PaginaBase.barraBotones1;
                if (this.PopupBase != null)
                    control2 = this.PopupBase.ObtenerBarraBotones();
                if (control2 != null)
                    control2.ModificarBarra(true);

                if (this.PManager != null)
                {
                    PManager.ModificarEntidad = true;
                }
            }

            // Enviamos el foco al siguiente control
            if (!CancelarNavegacion && !this.EsClave)
            {
                // Non-key fields move to ControlSiguiente unless something set CancelarNavegacion.
                // Key fields always raise LanzarOnControlAdelante.
                this.EnviarSiguiente(this.ControlSiguiente);
            }
            else if(this.EsClave)
            {
                LanzarOnControlAdelante();
            }
            // CancelarNavegacion only ever holds back one selection.
            CancelarNavegacion = false;
            _estaEscribiendo = false;
        }
        /// <summary>
        /// Shows the selected item in the text box and right label. It returns false only when a
        /// required non-key field with focus has no selection; then it flashes red and cancels
        /// navigation. Otherwise it returns true.
        /// </summary>
        private bool ItemSeleccionado()
        {
            _textChange = false;
            var control = FocusManager.GetFocusedElement();
            // An empty required value is refused only while the text box has focus, so setting it
            // from code does not flash red.
            if (this.SelectedItem == null && this.EsObligatorio && !this.EsClave && control == txtValor)
            {
                PonerFondoRojo();
                CancelarNavegacion = true;
                return false;
            }
            // A required key with no selection first tries the previous text as an integer key,
            // and then the first item.
            if (this.SelectedItem == null && this.EsObligatorio && EsClave)
            {
                // ValorAnterior is cast to string here, so it must hold text.
                if (((string)ValorAnterior) != "")
                {
                    int i = 0;
                    if (int.TryParse(((string)ValorAnterior), out i))
                    {
                        BuscarXClave(i);
                    }
                    /*
                     * Sea necesita para Cuentas, cuando un usuario cambia un caracter de una cuenta dada de alta, y esta tecleando para cambiar otro de la clave, que no 
                     * pierda los datos anteriormente guardados, restablece la cuenta y apartir de ahi sigue tecleando y si este nuevo String ya no hace jale con algún registro, 
                     * ea volverá a buscar con el valor anterior y de jalar lo seleccionará.
                     * */
                    if (SelectedItem == null)
                        SeleccionarPrimerItem();
                }
                else
                {
                    SeleccionarPrimerItem();
                }
            }
            // The default object instance counts as no selection.
            if (SelectedItem != null && SelectedItem.GetType() != typeof(Object))
            {
                try
                {
                    // Missing display properties raise an exception that the catch turns into an
                    // alert.
                    if (SelectedItem.GetType().GetProperty(_campoMostrarPropiedad) == null && !this.EsClave && !this.ModoEscritura)
                        throw new Exception("No se ha indicado la propiedad: \"CampoMostrarPropiedad\" ó la propiedad indicada no existe.");
                    else
                        txtValor.Text = string.Empty;
                    if (SelectedItem.GetType().GetProperty(CampoMostrarPropiedad).GetValue(SelectedItem, null) != null)
                        txtValor.Text = SelectedItem.GetType().GetProperty(CampoMostrarPropiedad).GetValue(SelectedItem, null).ToString();
                    // The right label is filled only when its column has a width. A missing or
                    // null property there also ends in the alert.
                    if (WidthEtiquetaDerecha > 0)
                    {
                        if (EtiquetaDerechaPropiedad != null && EtiquetaDerechaPropiedad != "")
                        {
                            if (SelectedItem.GetType().GetProperty(EtiquetaDerechaPropiedad) == null)
                                throw new Exception("No se ha indicado la propiedad: \"EtiquetaDerechaPropiedad\" ó la propiedad indicada no existe.");
                            if (SelectedItem.GetType().GetProperty(EtiquetaDerechaPropiedad).GetValue(SelectedItem, null) == null)
                                throw new Exception("No se ha indicado la propiedad o viene NULL: \"EtiquetaDerechaPropiedad\" ó la propiedad indicada no existe.");

                            txtEtiquetaDerecha.Text = SelectedItem.GetType().GetProperty(EtiquetaDerechaPropiedad).GetValue(SelectedItem, null).ToString();
                        }
                        else { txtEtiquetaDerecha.Text = string.Empty; }
                    }
                }
                catch
                {
                    CajaAlerta.Mostrar("No se ha indicado la propiedad: \"CampoMostrarPropiedad\"", enumTipoAlerta.error, enumTipoSecuenciaBotones.Aceptar);
                }
            }
            else if(!ModoEscritura)
            {
                // Outside write mode no selection clears the text and right label. In write mode
                // typed text stays.
                txtValor.Text = "";
                txtEtiquetaDerecha.Text = "";
            }
            return true;
        }
        /// <summary>
        /// The trigger toggles the list and focuses the text box when opening. It does nothing
        /// while the control or the text box is disabled.
        /// </summary>
        private void imgTrigger_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsEnabled && Habilitar)
                if (PopupLista.IsOpen == false)
                {
                    txtValor.Focus(); MostrarLista();
                }
                else { OcultarLista(); }
        }
        /// <summary>
        /// Hyperlink clicks are passed on only while EsHipervinculo is set.
        /// </summary>
        private void txtEtiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (Hipervinculo_onClick != null)
                if (EsHipervinculo == true)
                    Hipervinculo_onClick(sender, e);
        }
        /// <summary>
        /// Metodo que controla la longitud permitida de la caja de texto
        /// </summary>
        /// <param name="posicionCursor">Posición del cursor; -1 recorta al final del texto</param>
        private void LongitudPermitida(int posicionCursor=-1)
        {
            // Text longer than Longitud is trimmed: either the character before the given caret is
            // removed, or the end is cut off.
            if (txtValor.Text.Length > _longitud)
            {
                int val = txtValor.SelectionStart;
                // Text exactly one over the limit is left alone while Insert mode is on and the
                // caret is before the end.
                if (!(txtValor.Text.Length == this.Longitud + 1 && _servicioInsert.TeclaInsert && val < txtValor.Text.Length))
                //Para que no corte la ultima cadena cuando se inserten caracteres en medio de la cadena.
                {
                    // With Longitud 4, "12345" and the caret at 3, the result is "12" + "45" =
                    // "1245" with the caret at 2.
                    if (posicionCursor > 0)
                    {
                        string izq = Text.Substring(0, posicionCursor-1);
                        string der = Text.Substring(posicionCursor, Text.Length - posicionCursor);
                        Text = izq + der;
                        txtValor.SelectionStart = posicionCursor-1;
                    }
                    else
                    {
                        // Without a caret position, "123456" with Longitud 4 becomes "1234" with
                        // the caret at the end.
                        txtValor.Text = txtValor.Text.Substring(0, _longitud);
                        txtValor.SelectionStart = txtValor.Text.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the text box red. Callers set a timer that repaints it through AplicarColorFondo.
        /// </summary>
        private void PonerFondoRojo(KeyEventArgs e = null)
        {
            txtValor.Background = new SolidColorBrush(Colors.Red);
            _esRojo = true;
            // On nested levels the key event goes to ComboText_KeyDown subscribers as well. Calls
            // from TextChanged pass null.
            if (NumeroNivel > 1)
                DispararKEyDown(e);
        }

        /// <summary>
        /// Metodo que buscqa 2 caracteres seguidos indicados en los parametros
        /// </summary>
        /// <param name="letra">caracter que se validara</param>
        private void NoDosCaracteresJuntos(char letra)
        {
            // Cleared first so writing back the result is not processed again.
            _textChange = false;
            char[] caracteres = txtValor.Text.ToCharArray();
            StringBuilder valor = new StringBuilder();
            for (int i = 0; i < caracteres.Length; i++)
            {
                if (i + 1 < caracteres.Length)
                {
                    // A character is dropped when it and the next one are both letra. For spaces,
                    // "a  b" and "a   b" both become "a b".
                    if (caracteres[i] != letra || caracteres[i + 1] != letra)
                    {
                        valor.Append(caracteres[i].ToString());
                    }
                }
                else
                {
                    valor.Append(caracteres[i].ToString());
                }
            }
            // The text is rewritten, with the caret put at the end, only when something was
            // removed.
            if (txtValor.Text.Length != valor.Length)
            {
                txtValor.Text = valor.ToString();
                txtValor.SelectionStart = txtValor.Text.Length;
            }
        }

        /// <summary>
        /// Binds each row's text to CampoMostrarLista at run time. The designer is skipped.
        /// </summary>
        private void txtItem_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                var control = (TextBlock)sender;
                control.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding(CampoMostrarLista));
            }
        }

        #region Editor disponible
        /// <summary>
        /// Shows the label editor on top of the other elements with the label text minus its last
        /// character, and focuses it after 250 ms.
        /// </summary>
        void MostrarEditorDisponible()
        {
            if (EsDisponible)
            {
                Canvas.SetZIndex(txtEditorDisponible, 999999);
                txtEditorDisponible.Visibility = System.Windows.Visibility.Visible;
                txtEditorDisponible.Foco(250);
                // Drops the trailing separator. The label must not be empty.
                txtEditorDisponible.Text = txtEtiqueta.Text.Substring(0, txtEtiqueta.Text.Length-1);
            }
        }

        /// <summary>
        /// Saves a new label text on the server for the type and order given in FiltroHQL. The
        /// response re-enables navigation and then calls the callback.
        /// </summary>
        void GuardarEtiquetaDisponible(string valor, EventHandler callback = null)
        {
            if (EsDisponible)
            {
                // "Tipo=1 and Orden=3" gives type 1 and order 3. The filter needs at least two
                // "name=number" parts or parsing throws.
                var valores = FiltroHQL.Replace(" and ", ",").Split(',');
                int tipoIndex = int.Parse(valores[0].Split('=')[1]);
                int ordenIndex = int.Parse(valores[1].Split('=')[1]);
                var parametrosBusqueda = new AjaxRequest
                {
                    Uri = "Configuracion/GuardarEtiquetaDisponible",
                    Params = new Dictionary<string, object> { { "tipo", tipoIndex }, { "orden", ordenIndex }, { "valor", (object)valor } },
                    AjaxResponse = (s, a) =>
                    {
                        // Navigation cancelled by the editor's Enter, Tab or Down is allowed again
                        // once the server answers.
                        CancelarNavegacion = false;
                        if (callback != null)
                            callback(this, new EventArgs());
                    }
                };
                parametrosBusqueda.Request();
            }
        }

        /// <summary>
        /// Replaces the label with the text stored on the server for this type and order.
        /// </summary>
        void ObtenerEtiquetaDisponible()
        {
            // Skipped when a host handles EditorDisponibleLostFocus.
            if (EsDisponible && EditorDisponibleLostFocus == null)
            {
                var valores = FiltroHQL.Replace(" and ", ",").Split(',');
                int tipoIndex = int.Parse(valores[0].Split('=')[1]);
                int ordenIndex = int.Parse(valores[1].Split('=')[1]);
                var parametrosBusqueda = new AjaxRequest
                {
                    Uri = "Configuracion/ObtenerEtiquetasDisponiblesPorOrdenSL",
                    Params = new Dictionary<string, object> { { "tipo", tipoIndex }, { "orden", ordenIndex } },
                    AjaxResponse = (s, a) =>
                    {
                        // The reply is JSON holding a list of labels.
                        ListaEtiqueta result = (ListaEtiqueta)JsonManager.ConvertJsonToObject(typeof(ListaEtiqueta), a.Result);
                        // Every non-empty name is written in turn, so the last one wins. The label
                        // gets a ":" appended.
                        foreach (Etiqueta item in result)
                        {
                            if (!string.IsNullOrEmpty(item.Nombre))
                                txtEtiqueta.Text = string.Format("{0}:", item.Nombre);
                        }
                    }
                };
                parametrosBusqueda.Request();
            }
        }

        /// <summary>
        /// Switches Disponible mode on or off: the label hyperlink, the catalog click handler, and
        /// the entity name used by Recargar.
        /// </summary>
        void ActivarModoDisponible()
        {
            // The label acts as a hyperlink exactly while Disponible mode is on.
            EsHipervinculo = EsDisponible;

            if (_esDisponible)
            {
                // Each time the mode is switched on, the catalog handler is added once more.
                Hipervinculo_onClick += new EventHandler(ComboText_Disponible_Hipervinculo_onClick);
                NombreEntidad = "Disponible";
            }
            else
            {
                Hipervinculo_onClick -= new EventHandler(ComboText_Disponible_Hipervinculo_onClick);
                NombreEntidad = "";
            }
        }
        #endregion

        #region Métodos: Privadas.
        /// <summary>
        /// A tinted background is shown only when focus is requested and the text box really has
        /// focus. In every other case the background is white.
        /// </summary>
        private void AplicarColorFondo(bool focus)
        {
            object control = FocusManager.GetFocusedElement();
            if (control != null)
            {
                // Comparing with the focused element keeps other focused controls from tinting
                // this box.
                if (focus && control.Equals(txtValor))
                {
                    byte r = Convert.ToByte("FB", 16);
                    byte g = Convert.ToByte("FB", 16);
                    byte b = Convert.ToByte("BF", 16);
                    Color color = Color.FromArgb(r, r, g, b);
                    txtValor.Background = new SolidColorBrush(color);
                }
                else
                {
                    txtValor.Background = new SolidColorBrush(Colors.White);
                }
            }
            else
            {
                txtValor.Background = new SolidColorBrush(Colors.White);
            }
        }   
        #endregion
    }
}
