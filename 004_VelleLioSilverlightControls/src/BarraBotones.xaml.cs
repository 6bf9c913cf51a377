/*
 * Hosts a Silverlight toolbar of record-maintenance buttons: new, delete,
 * first/previous/next/last, search, save, undo, configuration, print and exit. Each click either
 * raises a subscriber event or, when none is attached, runs a default action on an
 * AdministradorPersistencia found inside the hosting page or popup. On first load the bar locates
 * that manager, subscribes to its search and next-key results, and shows or hides the editing
 * buttons from the host's Mantenimiento and Eliminar flags. btnGuardar switches between save and
 * "other" modes through ModificarBarra, and ValidarBotonGrabarActivo offers to save before new or
 * navigate actions continue. Buttons are found by the name "btn" plus an enumTipoBoton name, and
 * arrow keys move among visible buttons in Items order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Windows.Input;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class BarraBotones : ControlBase
    {
        /// <summary>
        /// True while a default navigation fetch is running, and cleared after a delay of 200 once
        /// the fetch callback fires; while it is true, ModificarBarra leaves btnGuardar's mode and
        /// tooltip unchanged.
        /// </summary>
        private bool _estaNavegando;
        /// <summary>
        /// Guards BarraBotones_Loaded so that the manager lookup and event subscriptions happen
        /// once, even if Loaded fires again when the control is re-added to the tree.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Set by OcultarTodosLosBotones or MostrarBoton(Ninguno, ...); once set,
        /// ObtenerMantenimientos stops applying the host's Mantenimiento/Eliminar flags, so a
        /// hide-all done before Loaded is not undone.
        /// </summary>
        private bool _ocultarBotones;
        private bool _esGuardar;
        #region Propiedades
        /// <summary>
        /// Mirrors the last value passed to ModificarBarra, even when that call left btnGuardar
        /// unchanged.
        /// </summary>
        public bool EsGuardar
        {
            get { return _esGuardar; }
            set { _esGuardar = value; }
        }
        private string _mensajeEliminar;
        /// <summary>
        /// Text of the delete confirmation; when null or empty, EliminarEntidad uses
        /// Etiquetas.Eliminar instead.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string MensajeEliminar
        {
            get { return _mensajeEliminar; }
            set { _mensajeEliminar = value; }
        }

        #endregion


        #region Eventos
        /// <summary>
        /// Defaults to true, so delete runs unless the host clears PuedeEliminar, for example from
        /// an AntesEliminarRegistro handler, which is raised before the check.
        /// </summary>
        private bool _puedeEliminar = true;

        #region Eventos Perdidos
        /// <summary>
        /// When subscribed, replaces the default new-record flow for both new buttons; the sender
        /// is a bool, true from the blank-record button and false from the keep-data button.
        /// </summary>
        public event EventHandler btnNuevo_onClickNormal;
        #endregion
        /// <summary>
        /// Raised with sender true by EjecutarEventoNuevo, and with the manager's sender after it
        /// reports the next key.
        /// </summary>
        public event EventHandler btnNuevo_onClick;

        /// <summary>
        /// When subscribed, replaces the whole default delete, including the confirmation prompt.
        /// </summary>
        public event EventHandler btnEliminar_onClick;

        /// <summary>
        /// Used by the four navigation buttons only when their own event has no subscriber; the
        /// sender is the enumTipoBusquedaEntidad value and not this bar.
        /// </summary>
        public event EventHandler Navegacion;

        public event EventHandler ResultadoGrabar;

        /// <summary>
        /// Raised by Imprimir after a delay, once the print button has taken focus.
        /// </summary>
        public event EventHandler btnImprimir_onClick;

        /// <summary>
        /// Raised by the exit button, by ValidarSalir in place of its callback, and after the user
        /// answers Si in the save prompt.
        /// </summary>
        public event EventHandler btnSalir_onClick;

        /// <summary>
        /// When subscribed and btnGuardar is in Guardar mode, replaces both validation and
        /// PManager.Grabar.
        /// </summary>
        public event EventHandler btnGrabar_onClick;

        /// <summary>
        /// Raised after a default save completes; ValidarBotonGrabarActivo attaches handlers here
        /// so that its callback runs once the save finishes.
        /// </summary>
        public event EventHandler btnDespuesGrabar_onClick;

        /// <summary>
        /// Raised when btnGuardar is clicked while its TipoBoton is not Guardar.
        /// </summary>
        public event EventHandler btnOtro_onClick;

        public event EventHandler btnBuscar_onClick;

        public event EventHandler btnConfiguracion_onClick;

        public event EventHandler btnDeshacer_onClick;

        /// <summary>
        /// When subscribed, it is raised after the user confirms the default delete, and
        /// PManager.Eliminar is not called.
        /// </summary>
        public event EventHandler AntesEliminarEntidad;

        public event EventHandler GrabarAlSalirPantalla;

        #region Eventos navegacion
        /// <summary>
        /// Each navigation event, when subscribed, takes precedence over both Navegacion and the
        /// default manager navigation.
        /// </summary>
        public event EventHandler btnPrimero_onClick;

        public event EventHandler btnAnterior_onClick;

        public event EventHandler btnSiguiente_onClick;

        public event EventHandler btnUltimo_onClick;
        #endregion

        #region Eventos eliminar
        /// <summary>
        /// Raised before PuedeEliminar is read, so a handler can cancel the delete by setting it to
        /// false.
        /// </summary>
        public event EventHandler AntesEliminarRegistro;
        #endregion

        #region Eventos nuevo
        /// <summary>
        /// Raised before the keep-data new flow, whichever path that flow then takes.
        /// </summary>
        public event EventHandler AntesNuevoConDatos;
        #endregion

        #endregion

        /// <summary>
        /// Configuration, print and exit start collapsed and appear only after MostrarBoton shows
        /// them.
        /// </summary>
        public BarraBotones()
        {
            InitializeComponent();

            btnConfiguracion.Visibility = System.Windows.Visibility.Collapsed;
            btnImprimir.Visibility = System.Windows.Visibility.Collapsed;
            btnSalir.Visibility = System.Windows.Visibility.Collapsed;
            
            // Default button for EnviarFoco; ModificarBarra(true) resets it to Guardar.
            _focoBoton = enumTipoBoton.Guardar;
            _loaded = false;
            _ocultarBotones = false;

            Loaded += new RoutedEventHandler(BarraBotones_Loaded);
            KeyDown += new KeyEventHandler(BarraBotones_KeyDown);
            GotFocus += new RoutedEventHandler(BarraBotones_GotFocus);
            LostFocus += new RoutedEventHandler(BarraBotones_LostFocus);

            // Items order is the left-to-right order used by the arrow keys and the iteration
            // order for SeleccionarBoton and the hide/show-all methods.
            Items = new ListaBotonBarraBotones();
            Items.Add(btnNuevoSinDatos);
            Items.Add(btnNuevoConDatos);
            Items.Add(btnEliminar);
            Items.Add(btnPrimero);
            Items.Add(btnAnterior);
            Items.Add(btnSiguiente);
            Items.Add(btnUltimo);
            Items.Add(btnBuscar);
            Items.Add(btnGuardar);
            Items.Add(btnDeshacer);
            Items.Add(btnConfiguracion);
            Items.Add(btnImprimir);
            Items.Add(btnSalir);
        }

        #region Metodos
        /// <summary>
        /// Finds the persistence manager and applies the host's maintenance flags; _loaded makes
        /// this a one-time setup.
        /// </summary>
        private void BarraBotones_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // In the designer there is no hosting page, so the lookup is skipped.
                if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
                {
                    object obj = null;
                    // Page content is searched first; popup content is searched only when no page
                    // is found.
                    if (Page != null)
                    {
                        obj = Page.Content;
                    }
                    else if (PopupBase != null)
                    {
                        obj = PopupBase.Content;
                    }

                    if (obj != null)
                    {
                        // BuscarHijos collects descendants, and the first one whose runtime type
                        // is exactly AdministradorPersistencia wins; a subclass does not match the
                        // Equals comparison.
                        List<object> lstObjetos = Servicios.Navegacion.BuscarHijos(obj, new List<object>());
                        foreach (object item in lstObjetos)
                        {
                            if (item.GetType().Equals(typeof(AdministradorPersistencia)))
                            {
                                PManager = (AdministradorPersistencia)item;
                                break;
                            }
                        }
                    }
                }

                // PManager may also have been assigned through its setter before load, in which
                // case it is subscribed here even without the search.
                if (PManager != null)
                {
                    PManager.ResultadoBusqueda += new EventHandler(PManager_ResultadoBusqueda);
                    PManager.ResultadoClaveSiguiente += new EventHandler(PManager_ResultadoClaveSiguiente);
                }

                if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
                {
                    // Page and popup flags are both applied when both are found, and the popup is
                    // applied second, so its flags decide the final visibility.
                    if (Pbase != null)
                    {
                        ObtenerMantenimientos(Pbase.Mantenimiento, Pbase.Eliminar);
                    }

                    if (PopupBase != null)
                    {
                        ObtenerMantenimientos(PopupBase.Mantenimiento, PopupBase.Eliminar);
                    }
                }

                _loaded = true;
            }
        }
        private void BarraBotones_GotFocus(object sender, RoutedEventArgs e)
        {
            
        }

        private void BarraBotones_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Resolves "btn" plus FocoBoton, so the default Guardar gives btnGuardar; it then
        /// highlights by that button's current TipoBoton, which for btnGuardar may be Otro.
        /// </summary>
        public void EnviarFoco()
        {
            BotonBarraBotones obj = (BotonBarraBotones)FindName("btn" + FocoBoton.ToString());

            if (obj != null)
            {
                SeleccionarBoton(obj.TipoBoton);
            }
        }

        private void BarraBotones_KeyDown(object sender, KeyEventArgs e)
        {
            // A key accepted by Tools.teclaNavegacionAnterior, other than Up, moves focus out of
            // the bar: to the manager's form, or otherwise to the control named by ControlFocoESC.
            if (Tools.teclaNavegacionAnterior(e) && e.Key!=Key.Up)
            {
                if (PManager != null)
                {
                    e.Handled = true;
                    PManager.EnviarFoco();
                }
                else
                {
                    object ctrl = ObtenerControl(ControlFocoESC);

                    if (ctrl != null)
                    {
                        // EsUltimoControl is cleared only for the duration of EnviarSiguiente and
                        // is then set to true, whatever its value was before.
                        EsUltimoControl = false;
                        EnviarSiguiente(ctrl);
                        EsUltimoControl = true;
                    }
                }
            }

            // Arrow keys act on the first button whose Seleccionado is true; when no button is
            // selected, nothing moves, but the key is still marked handled.
            if (e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Down || e.Key == Key.Up)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Seleccionado)
                    {
                        bool esControlSeleccionado = false;
                        switch (e.Key)
                        {
                            case Key.Up:
                                // Focuses the first visible button; if none is visible, index 0 is
                                // used.
                                int primerControl = 0;
                                for (int j = primerControl; j < Items.Count; j++)
                                {
                                    if (Items[j].Visibility == System.Windows.Visibility.Visible)
                                    {
                                        primerControl = j;
                                        break;
                                    }
                                }

                                ((Control)Items[primerControl]).Focus();
                                SeleccionarBoton(Items[primerControl].TipoBoton);
                                esControlSeleccionado = true;

                                break;
                            case Key.Left:
                                // Example: with i = 5 (btnSiguiente) and indexes 4 and 3
                                // collapsed, focus moves to index 2. At i = 0 nothing happens, and
                                // if no earlier button is visible, the same button is focused
                                // again.
                                if (i > 0)
                                {
                                    int anteriorVisible = i;
                                    for (int j = i - 1; j > -1; j--)
                                    {
                                        if (Items[j].Visibility == System.Windows.Visibility.Visible)
                                        {
                                            anteriorVisible = j;
                                            break;
                                        }
                                    }

                                    ((Control)Items[anteriorVisible]).Focus();
                                    SeleccionarBoton(Items[anteriorVisible].TipoBoton);
                                    esControlSeleccionado = true;
                                }

                                break;
                            case Key.Right:
                                // Mirror of Left: the next visible index after i, or i itself if
                                // none is visible; the last item does nothing.
                                if (i < Items.Count - 1)
                                {
                                    int siguienteVisible = i;
                                    for (int j = i + 1; j < Items.Count; j++)
                                    {
                                        if (Items[j].Visibility == System.Windows.Visibility.Visible)
                                        {
                                            siguienteVisible = j;
                                            break;
                                        }
                                    }

                                    ((Control)Items[siguienteVisible]).Focus();
                                    SeleccionarBoton(Items[siguienteVisible].TipoBoton);
                                    esControlSeleccionado = true;
                                }

                                break;
                            case Key.Down:
                                // Focuses the last visible button, starting from the last index,
                                // which is also the fallback.
                                int ultimoVisible = Items.Count - 1;
                                for (int j = ultimoVisible; j > -1; j--)
                                {
                                    if (Items[j].Visibility == System.Windows.Visibility.Visible)
                                    {
                                        ultimoVisible = j;
                                        break;
                                    }
                                }

                                ((Control)Items[ultimoVisible]).Focus();
                                SeleccionarBoton(Items[ultimoVisible].TipoBoton);

                                esControlSeleccionado = true;

                                break;
                        }

                        // Stops after the first selected button so that one key press moves the
                        // selection only once.
                        if (esControlSeleccionado)
                        {
                            break;
                        }
                    }
                }
                // Set for every arrow key so that arrows do not bubble up to the page's own
                // navigation.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Walks the tree to the nearest PaginaBase ancestor on every access; null when the bar is
        /// not on a page.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Finds this control through the parent's FindName, using dynamic binding at runtime,
        /// walks up to the PaginaBase, and returns the first child of its contenido panel as the
        /// Page; null when there is no page or contenido is empty.
        /// </summary>
        private Page Page
        {
            get
            {
                PaginaBase pagina = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), ((dynamic)Parent).FindName(Name));

                if (pagina != null)
                {
                    if (pagina.contenido.Children.Count > 0)
                    {
                        return (Page)pagina.contenido.Children[0];
                    }
                    return null;
                }

                return null;
            }
        }
        /// <summary>
        /// Nearest Popup ancestor, found through ObtenerPadreBase; evaluated on every access.
        /// </summary>
        public Popup PopupBase
        {
            get
            {
                return (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this, "");
            }
        }



        private AdministradorPersistencia _pManager;

        /// <summary>
        /// The default paths of save, navigation and search call into this manager, so they require
        /// it to be set.
        /// </summary>
        public AdministradorPersistencia PManager
        {
            get
            {
                return _pManager;
            }
            set
            {
                _pManager = value;
            }
        }

        private enumTipoBoton _focoBoton;

        public enumTipoBoton FocoBoton
        {
            get { return _focoBoton; }
            set { _focoBoton = value; }
        }
        /// <summary>
        /// Button highlighted when the manager raises ResultadoBusqueda; ClickGrabar resets it to
        /// Ninguno.
        /// </summary>
        private enumTipoBoton _focoBotonResultadoBusqueda;

        public enumTipoBoton FocoBotonResultadoBusqueda
        {
            get { return _focoBotonResultadoBusqueda; }
            set { _focoBotonResultadoBusqueda = value; }
        }
        private Control _controlAnterior;

        public Control ControlAnterior
        {
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }
        private ListaBotonBarraBotones _items;

        public ListaBotonBarraBotones Items
        {
            get { return _items; }
            set { _items = value; }
        }
        /// <summary>
        /// Name passed to ObtenerControl when the back-navigation key is pressed and no manager
        /// exists.
        /// </summary>
        private string _controlFocoESC;

        public string ControlFocoESC
        {
            get { return _controlFocoESC; }
            set { _controlFocoESC = value; }
        }

        /// <summary>
        /// Save, both new buttons and Otro follow the mantenimiento flag, and delete follows
        /// eliminar; nothing changes once hide-all has been requested.
        /// </summary>
        private void ObtenerMantenimientos(bool mantenimiento,bool eliminar)
        {
            if (!_ocultarBotones)
            {
                MostrarBoton(enumTipoBoton.Guardar, mantenimiento);
                MostrarBoton(enumTipoBoton.NuevoConDatos, mantenimiento);
                MostrarBoton(enumTipoBoton.NuevoSinDatos, mantenimiento);
                MostrarBoton(enumTipoBoton.Otro, mantenimiento);
                MostrarBoton(enumTipoBoton.Eliminar, eliminar);
            }
        }

        /// <summary>
        /// The print button takes focus first, and the handler runs later on a one-shot timer with
        /// a delay of 200.
        /// </summary>
        public void Imprimir()
        {
            btnImprimir.Focus();
            Tools.TimerUnaSolaVez(200, (s, a) =>
            {
                if (btnImprimir_onClick != null)
                {
                    btnImprimir_onClick(this, new EventArgs());
                }
            });
        }
        /// <summary>
        /// Default delete: it prompts only when the manager holds a record, meaning IdAnterior is
        /// non-null and its text is not "0"; for example, an IdAnterior of 0 hides the new-record
        /// state and shows no prompt.
        /// </summary>
        private void EliminarEntidad()
        {
            if (btnEliminar_onClick == null)
            {
                if (PManager != null)
                {
                    PManager.OcultarNuevo();
                    if (PManager.IdAnterior != null && PManager.IdAnterior.ToString() != "0")
                    {
                        btnEliminar.RestablecerBotonFondo();

                        string mensaje = string.IsNullOrEmpty(MensajeEliminar) ? Etiquetas.Eliminar : MensajeEliminar;

                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.warning, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                            {
                                // The alert callback's sender is the chosen button; only Si
                                // continues.
                                if (((enumTipoBotonAlerta)ss) == enumTipoBotonAlerta.Si)
                                {
                                    if (AntesEliminarEntidad == null)
                                    {
                                        PManager.Eliminar();
                                    }
                                    else
                                    {
                                        AntesEliminarEntidad(this, new EventArgs());
                                    }
                                }
                            });

                    }
                }
            }
            else
            {
                btnEliminar_onClick(this, new EventArgs());
            }
        }
        public void EjecutarEventoNuevo()
        {
            if (btnNuevo_onClick != null)
            {
                btnNuevo_onClick(true, new EventArgs());
            }
        }

        /// <summary>
        /// True when btnGuardar is currently in save mode rather than Otro.
        /// </summary>
        public bool EsModoGuardar()
        {
            if (btnGuardar.TipoBoton.Equals(enumTipoBoton.Guardar))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans the descendants of the page or popup content for controls whose EsObligatorio is
        /// true and returns false at the first empty one of four known types; required controls of
        /// other types are not checked.
        /// </summary>
        public bool ValidarPantalla(out string mensaje, out ControlBase ctrl)
        {
            ctrl = null;
            mensaje = "";
            bool ok = true;
            object obj = null;
            if (Page != null)
            {
                obj = Page.Content;
            }
            else if (PopupBase != null)
            {
                obj = PopupBase.Content;
            }

            if (obj != null)
            {
                List<object> lstObjetos = Servicios.Navegacion.BuscarHijos(obj, new List<object>());
                foreach (object item in lstObjetos)
                {
                    if (item.GetType().GetProperty("EsObligatorio") != null &&
                        (bool)item.GetType().GetProperty("EsObligatorio").GetValue(item, null))
                    {
                        // The message and control are captured before the emptiness test, so on a
                        // false result the out values describe the failing control, and on true
                        // they hold the last required control seen.
                        mensaje = item.GetType().GetProperty("TextoObligatorio").GetValue(item, null).ToString();
                        ctrl = (ControlBase)item;

                        // The match is on the exact runtime type name, so subclasses of these
                        // controls fall through without a check.
                        switch (item.GetType().Name)
                        {
                            case "CajaTextoContraseña":
                                CajaTextoContraseña ctc = (CajaTextoContraseña)item;
                                // An empty text field counts as missing only while Habilitar is
                                // true, so disabled fields pass.
                                if(string.IsNullOrEmpty(ctc.Text) && ctc.Habilitar)
                                {
                                    return false;
                                }

                                break;
                            case "CajaTexto":
                                CajaTexto ct = (CajaTexto)item;
                                if (string.IsNullOrEmpty(ct.Text) && ct.Habilitar)
                                {
                                    return false;
                                }

                                break;
                            case "ctrlFecha":
                                // A date of null or DateTime.MinValue counts as empty, with no
                                // Habilitar check.
                                if (((ctrlFecha)item).Fecha == null || ((ctrlFecha)item).Fecha == DateTime.MinValue)
                                {
                                    return false;
                                }
                                break;
                            case "ComboText":
                                ComboText cb = (ComboText)item;
                                // Key combos (EsClave) never fail. In write mode only Text
                                // matters; otherwise SelectedId must also be 0. For example, Text
                                // "" with SelectedId 5 passes.
                                if (cb.ModoEscritura)
                                {
                                    if (cb.Text == "" && !cb.EsClave && cb.Habilitar)
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (cb.Text == "" && !cb.EsClave && cb.SelectedId==0 && cb.Habilitar)
                                    {
                                        return false;
                                    }
                                }
                                break;
                        }
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Editing buttons can be shown only when there is no PaginaBase or its Mantenimiento is
        /// true; for example, MostrarBoton(Guardar, true) on a read-only page leaves it collapsed.
        /// Ninguno applies to every item in Items and sets _ocultarBotones.
        /// </summary>
        public void MostrarBoton(enumTipoBoton boton,bool mostrar)
        {
            if (boton != enumTipoBoton.Ninguno)
            {
                BotonBarraBotones btnBarraBotones = (BotonBarraBotones)FindName("btn" + boton.ToString());
                if (btnBarraBotones != null)
                {
                    if (mostrar)
                    {
                        btnBarraBotones.Visibility = Visibility.Visible;

                        if (((boton.Equals(enumTipoBoton.Guardar) || boton.Equals(enumTipoBoton.Eliminar) ||
                            boton.Equals(enumTipoBoton.NuevoConDatos) || boton.Equals(enumTipoBoton.NuevoSinDatos) ||
                            boton.Equals(enumTipoBoton.Otro)) && (Pbase!=null && !Pbase.Mantenimiento)))
                        {
                            btnBarraBotones.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        btnBarraBotones.Visibility = Visibility.Collapsed;
                    }
                }
            }
            else
            {
                _ocultarBotones = true;
                foreach (BotonBarraBotones item in Items)
                {
                    item.Visibility = mostrar ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        public BotonBarraBotones ObtenerBotonBarraBotones(enumTipoBoton tipoBoton)
        {
            // Returns null when no element carries the "btn" plus enum name.
            return (BotonBarraBotones)FindName("btn" + tipoBoton.ToString());
        }

        /// <summary>
        /// Collapses every item and blocks ObtenerMantenimientos from showing them again.
        /// </summary>
        public void OcultarTodosLosBotones()
        {
            _ocultarBotones = true;
            foreach (BotonBarraBotones item in Items)
            {
                item.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Clears all highlights, then either saves or delegates in Guardar mode, or raises
        /// btnOtro_onClick and sends focus to the key field in Otro mode.
        /// </summary>
        public void ClickGrabar()
        {
            FocoBotonResultadoBusqueda = enumTipoBoton.Ninguno;
            SeleccionarBoton(enumTipoBoton.Ninguno);
            if (btnGuardar.TipoBoton.Equals(enumTipoBoton.Guardar))
            {
                if (btnGrabar_onClick == null)
                {
                    string mensaje = "";
                    ControlBase ctrl = null;
                    if(ValidarPantalla(out mensaje, out ctrl))
                    {
                        // The completion handler is attached before Grabar so that it sees the
                        // save finish: it re-enables the bar, raises btnDespuesGrabar_onClick and
                        // switches btnGuardar to Otro.
                        PManager.DespuesGrabarEntidad += (s, a) =>
                        {
                            IsEnabled = true;
                            if (btnDespuesGrabar_onClick != null) btnDespuesGrabar_onClick(this, new EventArgs());

                            ModificarBarra(false);
                        };
                        PManager.Grabar();
                    }
                    else
                    {
                        // Validation failed: the button background is restored, the bar is
                        // re-enabled, and the message is shown with a single accept button.
                        btnGuardar.RestablecerBotonFondo();
                        IsEnabled = true;

                        TabControl tabParent = null;
                        // The fixed text is the fallback used when a required control has no
                        // TextoObligatorio message.
                        CajaAlerta.Mostrar(String.IsNullOrEmpty(mensaje) ? "Existe un control obligatorio y no tiene configurado el mensaje, PROGRAMADOR FAVOR DE REVISAR" : mensaje, enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            // If the failing control sits on an unselected tab, that tab is
                            // selected before focus is moved.
                            TabItem tabItem = (TabItem)AdministradorPersistencia.ObtenerPadre(typeof(TabItem), ctrl, "");
                            if (tabItem != null && !tabItem.IsSelected)
                            {
                                if (tabItem.Parent.GetType() == typeof(TabControl))
                                {
                                    tabParent = (TabControl)tabItem.Parent;
                                }

                                tabItem.IsSelected = true;
                            }

                            // Focus is deferred through a one-shot timer instead of being set
                            // directly, so it runs after the tab selection has been processed.
                            Tools.TimerUnaSolaVez(1, (s,a) => {
                                ctrl.Focus();
                            });

                        });
                    }
                }
                else
                {
                    btnGrabar_onClick(this, new EventArgs());
                }
            }
            else
            {
                if (btnOtro_onClick != null)
                {
                    btnOtro_onClick(this, new EventArgs());
                }

                if (PManager != null)
                {
                    PManager.EnviarFocoClave(null);
                }
            }
        }

        /// <summary>
        /// Acts only while the bar and btnGuardar are both visible and no navigation is running.
        /// true puts btnGuardar in Guardar mode and resets FocoBoton; false puts it in Otro mode.
        /// </summary>
        public void ModificarBarra(bool esGuardar)
        {
            EsGuardar = esGuardar;

            if (btnGuardar != null)
            {
                if (Visibility.Equals(System.Windows.Visibility.Visible) && btnGuardar.Visibility.Equals(System.Windows.Visibility.Visible) && !_estaNavegando)
                {
                    if (esGuardar) FocoBoton = enumTipoBoton.Guardar;

                    btnGuardar.TipoBoton = esGuardar ? enumTipoBoton.Guardar : enumTipoBoton.Otro;
                    btnGuardar.Tooltip = esGuardar ? "Grabar registro" : "Otro registro";
                }
            }
        }

        /// <summary>
        /// Default navigation asks to save pending changes first; unless the user cancels, it
        /// fetches the record relative to IdAnterior in the given direction.
        /// </summary>
        private void NavegarBarraBotones(enumTipoBusquedaEntidad tipo)
        {
            if (Navegacion == null)
            {
                ValidarBotonGrabarActivo((s, a) =>
                {
                    if (!((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Cancelar))
                    {
                        PManager.OcultarNuevo();
                        // Keeps ModificarBarra from switching btnGuardar while the fetched record
                        // loads; cleared after a delay once the fetch callback runs.
                        _estaNavegando = true;
                        PManager.ObtenerEntidad(tipo, PManager.IdAnterior, "", null, (sen, args) =>
                        {
                            Tools.TimerUnaSolaVez(200, (ss, aa) =>
                            {
                                _estaNavegando = false;
                            });
                        });
                    }

                }, null);
            }
            else
            {
                Navegacion(tipo, new EventArgs());
            }
        }

        /// <summary>
        /// An exit subscriber takes precedence, and the callback runs only when there is none.
        /// </summary>
        public void ValidarSalir(EventHandler callback)
        {
            if (btnSalir_onClick != null)
            {
                btnSalir_onClick(this, new EventArgs());
            }
            else if (callback != null)
            {
                callback(this, new EventArgs());
            }
        }

        /// <summary>
        /// Each step runs in the previous step's callback: save prompt, clear highlight, Guardar
        /// mode when keeping data, RecargarSubClaves, NuevoRegistro, MostrarNuevo,
        /// BuscarSiguienteClave, then a delayed rebind.
        /// </summary>
        public void FuncionNuevo(bool limpiandoDatos, EventHandler callback=null)
        {
            ValidarBotonGrabarActivo(
                (ss, aa) =>
                {
                    if (!((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Cancelar))
                    {
                        SeleccionarBoton(enumTipoBoton.Ninguno);
                        if (PManager != null)
                        {
                            if (!limpiandoDatos)
                            {
                                ModificarBarra(true);
                            }

                            PManager.RecargarSubClaves(
                                (rs, ra) => PManager.NuevoRegistro(limpiandoDatos,
                                    (s, a) =>
                                    {
                                        PManager.MostrarNuevo();
                                        PManager.BuscarSiguienteClave(limpiandoDatos,true,(c,x) =>
                                        {
                                            Tools.TimerUnaSolaVez(100, (se, ar) =>
                                            {
                                                ((FrameworkElement)PManager.ObtenerLayoutRoot()).DataContext = PManager.Entidad;

                                                if (PManager.ControlClave != null)
                                                {
                                                    object ctrlClave = ((FrameworkElement)PManager.ObtenerLayoutRoot()).FindName(PManager.ControlClave);
                                                    if (ctrlClave != null)
                                                    {
                                                        // Reads the key property named by PropiedadClave
                                                        // from Entidad by reflection and writes its text
                                                        // into the key control; the callback fires only when
                                                        // that control is found.
                                                        Tools.SetearValorPropiedad("Text", ctrlClave, PManager.Entidad.GetType().GetProperty(PManager.PropiedadClave).GetValue(PManager.Entidad, null).ToString());

                                                        if (callback != null) callback(null, new EventArgs());
                                                    }
                                                }
                                            });
                                        });
                                    }
                                ), 0, "", false
                            );
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Every item whose TipoBoton matches is highlighted and focused, and all others are reset,
        /// so Ninguno clears every highlight.
        /// </summary>
        public void SeleccionarBoton(enumTipoBoton tipoBoton)
        {
            foreach (BotonBarraBotones item in Items)
            {
                if (item.TipoBoton != tipoBoton)
                {
                    item.RestablecerBotonFondo();
                }
                else
                {
                    item.MostrarImagenBoton();
                    item.Focus();
                }
            }
        }
        
        /// <summary>
        /// Puts btnGuardar in Otro mode, hides the new-record state, and reloads through
        /// BuscarEntidadPorId with a null id, raising LanzarEventoDeshacer with the reloaded
        /// Entidad.
        /// </summary>
        public void Deshacer(bool enviarFoco=false, EventHandler callback=null)
        {
            ModificarBarra(false);

            if (PManager != null)
            {
                PManager.OcultarNuevo();
                PManager.BuscarEntidadPorId(null, enviarFoco,
                (s, a) =>
                {
                    PManager.LanzarEventoDeshacer(PManager.Entidad);
                });
            }
        }

        #endregion

        #region Eventos
        private void PManager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Highlights the button chosen for search results; Ninguno clears them all.
            SeleccionarBoton(FocoBotonResultadoBusqueda);
        }
        private void PManager_ResultadoClaveSiguiente(object sender, EventArgs e)
        {
            // After the next key arrives, focus goes to the manager's form before btnNuevo_onClick
            // is raised with the manager's sender.
            PManager.EnviarFoco(100);
            if (btnNuevo_onClick != null)
            {
                btnNuevo_onClick.Invoke(sender, new EventArgs());
            }
        }
        /// <summary>
        /// Does nothing while the bar is disabled, so the callback never runs then. In Guardar mode
        /// it runs callback2 and then prompts Si/No/Cancelar; otherwise it switches to Otro mode
        /// and calls back with Si at once.
        /// </summary>
        public void ValidarBotonGrabarActivo(EventHandler callback, EventHandler callback2 = null)
        {
            if (IsEnabled)
            {
                if (btnGuardar.TipoBoton.Equals(enumTipoBoton.Guardar))
                {
                    if (callback2 != null) callback2.Invoke(null, new EventArgs());
                    CajaAlerta.Mostrar(Etiquetas.deseaGuardar, enumTipoAlerta.warning, enumTipoSecuenciaBotones.SiNoCancelar, (s, a) =>
                    {
                        switch ((enumTipoBotonAlerta)s)
                        {
                            case enumTipoBotonAlerta.Si:
                                // The callback waits for btnDespuesGrabar_onClick, so it runs only
                                // when the default save completes; if validation fails, it is not
                                // called.
                                btnDespuesGrabar_onClick += (ss, aa) =>
                                {
                                    if (callback != null) callback(enumTipoBotonAlerta.Si, new EventArgs());
                                };
                                ClickGrabar();
                                if (btnSalir_onClick != null) btnSalir_onClick(null, new EventArgs());
                                ModificarBarra(false);

                                break;
                            case enumTipoBotonAlerta.No:
                                // Answering No drops the pending edit mode without saving before
                                // the caller continues.
                                btnGuardar.TipoBoton = enumTipoBoton.Otro;

                                if (callback != null) callback(enumTipoBotonAlerta.No, new EventArgs());
                                break;
                            case enumTipoBotonAlerta.Cancelar:
                                if (callback != null) callback(enumTipoBotonAlerta.Cancelar, new EventArgs());
                                break;
                        }
                    });
                }
                else
                {
                    btnGuardar.TipoBoton = enumTipoBoton.Otro;
                    if (callback != null) callback(enumTipoBotonAlerta.Si, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Without a subscriber, the default flow starts a blank record; with one, the save prompt
        /// runs first and the subscriber is raised unless the user cancels.
        /// </summary>
        private void btnNuevoSinDatos_Click(object sender, EventArgs e)
        {
            if (btnNuevo_onClickNormal == null)
            {
                FuncionNuevo(true, null);
            }
            else
            {
                ValidarBotonGrabarActivo((ss, aa) =>
                {
                    if (!((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Cancelar))
                    {
                        btnNuevo_onClickNormal(true, new EventArgs());
                    }
                }, null);
            }
        }
        private void btnNuevoConDatos_Click(object sender, EventArgs e)
        {
            if (AntesNuevoConDatos != null)
            {
                AntesNuevoConDatos(null, new EventArgs());
            }

            // Unlike the blank button, a subscriber here is raised directly, without the save
            // prompt.
            if (btnNuevo_onClickNormal == null)
            {
                FuncionNuevo(false);
            }
            else
            {
                btnNuevo_onClickNormal(false, new EventArgs());
            }
        }

        public bool PuedeEliminar
        {
            get { return _puedeEliminar; }
            set { _puedeEliminar = value; }
        }

        /// <summary>
        /// AntesEliminarRegistro fires first so that a handler can set PuedeEliminar before it is
        /// read.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (AntesEliminarRegistro != null)
            {
                AntesEliminarRegistro(null, new EventArgs());
            }

            if (PuedeEliminar)
            {
                EliminarEntidad();
            }
        }
        /// <summary>
        /// First record; a btnPrimero_onClick subscriber overrides the default navigation.
        /// </summary>
        private void btnPrimero_Click(object sender, EventArgs e)
        {
            if (btnPrimero_onClick == null)
            {
                NavegarBarraBotones(enumTipoBusquedaEntidad.Primera);
            }
            else
            {
                btnPrimero_onClick(this, new EventArgs());
            }

        }
        /// <summary>
        /// Previous record, relative to the manager's IdAnterior in the default path.
        /// </summary>
        private void btnAnterior_Click(object sender, EventArgs e)
        {
            if (btnAnterior_onClick == null)
            {
                NavegarBarraBotones(enumTipoBusquedaEntidad.Anterior);
            }
            else
            {
                btnAnterior_onClick(this, new EventArgs());
            }

        }
        /// <summary>
        /// Next record, relative to the manager's IdAnterior in the default path.
        /// </summary>
        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            if (btnSiguiente_onClick == null)
            {
                NavegarBarraBotones(enumTipoBusquedaEntidad.Siguiente);
            }
            else
            {
                btnSiguiente_onClick(this, new EventArgs());
            }

        }

        /// <summary>
        /// Last record; a btnUltimo_onClick subscriber overrides the default navigation.
        /// </summary>
        private void btnUltimo_Click(object sender, EventArgs e)
        {
            if (btnUltimo_onClick == null)
            {
                NavegarBarraBotones(enumTipoBusquedaEntidad.Ultima);
            }
            else
            {
                btnUltimo_onClick(this, new EventArgs());
            }
        }
        /// <summary>
        /// The default search resets the button background and opens the manager's generic search,
        /// so PManager must be set.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (btnBuscar_onClick == null)
            {
                btnBuscar.RestablecerBotonFondo();
                PManager.ObtenerBusquedaGenerica();
            }
            else
            {
                btnBuscar_onClick(this, new EventArgs());
            }

        }
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Save and Otro behaviour both depend on btnGuardar's current TipoBoton, decided
            // inside ClickGrabar.
            ClickGrabar();
        }
        private void btnDeshacer_Click(object sender, EventArgs e)
        {
            // The default undo runs without sending focus.
            if (btnDeshacer_onClick == null)
            {
                Deshacer(false,null);
            }
            else
            {
                btnDeshacer_onClick(this, new EventArgs());
            }
            
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Imprimir();
        }


        /// <summary>
        /// With no subscriber, the exit button does nothing.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            if (btnSalir_onClick != null)
            {
                btnSalir_onClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// With no subscriber, the configuration button does nothing.
        /// </summary>
        private void btnConfiguracion_Click(object sender, EventArgs e)
        {
            if (btnConfiguracion_onClick != null)
            {
                btnConfiguracion_onClick(this, new EventArgs());
            }
        }
        #endregion
    }
}
