/*
 * Combines a text box and a popup list into one input that picks an item from a list loaded
 * through AdministradorPersistencia. Setting ItemsSource fills the list, at most 100 rows at
 * first, and, when PropiedadMapeo is set, binds SelectedId two-way to the mapped data-context
 * property. Typing passes through txtValor_TextChanged, which cleans and filters, then
 * txtValor_KeyDown, which navigates and commits through VerificarBaja, AplicarSeleccion and
 * ItemSeleccionado. With EsClave set the text is a record key, so leaving it loads the matching
 * entity or starts a new one. Programmatic text writes set _textChange to "N" so the change
 * handler skips them.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections;
using VelleLio.Silverlight.Base;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Servicios;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Control tipo ComboText con capacidad de ayuda entre los controles que lo rodean.
    /// </summary>
    public partial class ComboText : ControlBase
    {

        #region Registros

        /// <summary>
        /// Bandera que indica permite saber si se presiono la tecla FIN
        /// </summary>
        private bool _esTeclaFin;

        /// <summary>
        /// Bandera que indica permite saber si se presiono la tecla INICIO
        /// </summary>
        private bool _esTeclaInicio;

        /// <summary>
        /// Bandera que indica si el control esta en rojo
        /// </summary>
        private bool _esRojo;

        /// <summary>
        /// Permite saber si el Usuario utilizo el mouse para
        /// Abrir la lista.
        /// </summary>
        private bool _mouseClickLista;

        /// <summary>
        /// Valida si el control ya cargó.
        /// </summary>
        private bool _cargado;

        /// <summary>
        /// Gate read by txtValor_TextChanged: "S" lets the handler clean, filter and republish the
        /// text, "N" makes it skip the change. Programmatic writes (the Text setter, the SelectedId
        /// and ItemsSource setters, ValidarExpresion, NoDosCaracteresJuntos, ItemSeleccionado) set
        /// "N" before writing, and the handler resets it to "S" on every exit, so a skip lasts for
        /// one change event.
        /// </summary>
        private string _textChange = "S";

        /// <summary>
        /// Permite conocer si el registro fue cargado con la selección de un combo
        /// </summary>
        private bool _seleccionado;

        /// <summary>
        /// Permite saber si la primera ves que le dio el foco a la lista para ajustar su tamaño
        /// </summary>
        private bool _esPrimerFoco = true;

        /// <summary>
        /// Permite guardar un alto inicial de la lsita.
        /// </summary>
        private double _altoInicial = -1;

        /// <summary>
        /// Registro que guarda el valor del ultimo despliege de la lists
        /// </summary>
        private DateTime? _ultimoCambioSeleccion = null;

        #endregion

        #region variables de servicio

        /// <summary>
        /// Variable que define el servicio para el comportamiento del INSERT en el control textbox
        /// </summary>
        private Textbox_Insert _servicioInsert;

        /// <summary>
        /// Indica si se esta escribiendo porque se comporta de forma diferente.
        /// </summary>
        private bool _estaEscribiendo = false;

        #endregion

        #region variables de propiedades

        /// <summary>
        /// Variable de la propiedad NumeroNivel
        /// </summary>
        private int _numeroNivel;

        /// <summary>
        /// Variable de la propiedad Filtrar
        /// </summary>
        private bool _filtrar = true;

        /// <summary>
        /// Variable de la propiedad AutoCargar
        /// </summary>
        private bool _autoCargar;

        /// <summary>
        /// Variable de la propiedad UsarF9Recargar
        /// </summary>
        private bool _usarF9Recargar = false;

        /// <summary>
        /// Variable para la propiedad NavegaAutomatico
        /// </summary>
        private bool _navegaAutomatico;

        /// <summary>
        /// Variable de la propiedad OcultarTrigger
        /// </summary>
        private bool _ocultarTrigger = false;

        /// <summary>
        /// Variable de la propiedad RequestManager
        /// </summary>
        private RequestManager _requestManager;

        /// <summary>
        /// Variable de la propiedad CampoMostrarLista
        /// </summary>
        private string _campoMostrarLista;

        /// <summary>
        /// Variable de la propiedad EsHipervinculo
        /// </summary>
        private bool _esHipervinculo;

        /// <summary>
        /// Variable de la propiedad EtiquetaDerechaPropiedad
        /// </summary>
        private string _etiquetaDerechaPropiedad;

        /// <summary>
        /// Variable de la propiedad CampoMostrarPropiedad
        /// </summary>
        private string _campoMostrarPropiedad;

        /// <summary>
        /// Variable de la propiedad Separador
        /// </summary>
        private string _separador;

        /// <summary>
        /// Variable para la propiedad de Longitud
        /// </summary>
        private int _longitud;

        /// <summary>
        /// Variable que filtra de forma encendida o apagada.
        /// </summary>
        private string _filtradoLista;

        /// <summary>
        /// Variable para la propiedad del itemsSource
        /// </summary>
        [Category("Propiedades VELLELIO")]
        [Browsable(false)]
        private IEnumerable _itemsSource;

        /// <summary>
        /// Variable par ala propiedad ModoEscritura
        /// </summary>
        private bool _modoEscritura;

        /// <summary>
        /// Variable de la propiedad AplicarPermisos
        /// </summary>
        private bool aplicarPermisos = true;

        /// <summary>
        /// Variable de la propiedad WidthLista
        /// </summary>
        private double _widthLista;

        /// <summary>
        /// Variable de la propiedad para asignar el permiso a ocupar.
        /// </summary>
        private bool _buscarEntidadFoco = true;

        /// <summary>
        /// Variable de la propiedad de LanzarCallBack
        /// </summary>
        private bool _lanzarCallBack = true;

        /// <summary>
        /// Variable p ala propiedad de NumeroDigitoClave
        /// </summary>
        private int _numeroDigitoClave;

        /// <summary>
        /// variable de la propiedad de FiltroHQL
        /// </summary>
        private string _filtroHQL;

        /// <summary>
        /// Variable que mustra los items que estan dados de baja o no.
        /// </summary>
        private bool _incluyeBaja;

        /// <summary>
        /// Variable de la propiedad EsObligatorio
        /// </summary>
        private bool _esObligatorio;
        
        /// <summary>
        /// Variable de la propiedad EsSubClave
        /// </summary>
        private bool _esSubClave;

        /// <summary>
        /// Variable de la propiedad EsClave
        /// </summary>
        private bool _esClave;

        /// <summary>
        /// Variable de la propiedad NombreEntidad
        /// </summary>
        private string _nombreEntidad;

        /// <summary>
        /// Variable de la propiedad LayoutRootDataContext
        /// </summary>
        private object _layoutRootDataContext;

        /// <summary>
        /// Variable de la propiedad PropiedadesExtras
        /// </summary>
        private string _propiedadesExtras = "0";

        /// <summary>
        /// Variable de la propiedad DesplegarLista
        /// </summary>
        private bool _desplegarLista;

        /// <summary>
        /// Variable de la propiedad AutoGrabarDisponible
        /// </summary>
        private bool _AutoGrabarDisponible;

        /// <summary>
        /// Variable de la propiedad EsDisponible
        /// </summary>
        private bool _esDisponible;

        /// <summary>
        /// Variable de la propiedad TipoDato
        /// </summary>
        private enumTipoDato _tipoDato;

        /// <summary>
        /// Variable de la propiedad MensajeFoco
        /// </summary>
        private string _mensajeFoco;

        /// <summary>
        /// Variable del control del mensaje del foco.
        /// </summary>
        private ctrlMensajeFoco _controlMensajeFoco;

        /// <summary>
        /// Variable de la propiedad ToUpper
        /// </summary>
        private bool _toUpper = false;

        #endregion

        #region eventos y delegados

        /// <summary>
        /// Evento que se dispara cuando se le da click al hipervinculo.
        /// </summary>
        public event EventHandler Hipervinculo_onClick;

        /// <summary>
        /// Evento que se dispara cuando se realiza un cambio.
        /// </summary>
        public event EventHandler ElementoSeleccionado;

        /// <summary>
        /// Evento que se dispara cuando se realiza un cambio.
        /// </summary>
        public event SelectionChangedEventHandler CambioSelccion;

        /// <summary>
        /// Evento que se dipsara cuando se recibe un KeyUp.
        /// </summary>
        public event EventHandler<KeyEventArgs> ComboText_KeyUp;

        /// <summary>
        /// Evento que se dispara cuando tiene el focus un Keydown
        /// </summary>
        public event EventHandler<KeyEventArgs> ComboText_KeyDown;

        /// <summary>
        /// Eveto que se dispara cuando se realiza un cambio en el campo Textbox.
        /// </summary>
        public event EventHandler ComboText_TextChanged;

        /// <summary>
        /// Evento que se dispara despues de ejecutar Recargar.
        /// </summary>
        public event EventHandler DespuesDeRecargar;

        /// <summary>
        /// Evento que se ejecuta al perder el foco el editor disponible
        /// </summary>
        public event EventHandler EditorDisponibleLostFocus;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor que inicia las propidedades 
        /// </summary>
        public ComboText()
        {
            // InitializeComponent must run first because every statement below touches the named
            // parts (txtValor, lstItems, imgTrigger, txtEditorDisponible) that it creates from the
            // markup.
            InitializeComponent();
            // Defaults: up to 100 characters, a list at least 100 pixels wide, ":" appended to the
            // label, list rows shown from the EtiquetaCombo property and the text box filled from
            // the Clave property of the selected item, automatic load on Loaded and automatic
            // opening of the list on focus.
            _longitud = 100;
            _modoEscritura = false;
            _widthLista = 100;
            _separador = ":";
            _navegaAutomatico = true;
            _incluyeBaja = false;
            _filtroHQL = "";
            _numeroDigitoClave = 0;
            _esHipervinculo = false;
            _seleccionado = false;
            _campoMostrarLista = "EtiquetaCombo";
            _autoCargar = true;
            _campoMostrarPropiedad = "Clave";
            // Only the control itself is a tab stop; the list is skipped by Tab, so keyboard focus
            // stays in txtValor while the list is browsed with the arrow and page keys.
            this.IsTabStop = true;
            lstItems.IsTabStop = false;
            _desplegarLista = true;
            _AutoGrabarDisponible = true;
            _tipoDato = enumTipoDato.Alfanumerico;
            _toUpper = false;
            _mensajeFoco = "";

            #region eventos

            // Key presses arrive through the text box's ctrlTexto_OnKeydown event rather than its
            // routed KeyDown; all validation and navigation logic hangs off txtValor_KeyDown.
            txtValor.KeyUp += new KeyEventHandler(txtValor_KeyUp);
            txtValor.ctrlTexto_OnKeydown += new KeyEventHandler(txtValor_KeyDown);
            txtValor.TextChanged += new TextChangedEventHandler(txtValor_TextChanged);
            txtValor.GotFocus += new RoutedEventHandler(txtValor_GotFocus);
            txtValor.LostFocus += new RoutedEventHandler(txtValor_LostFocus);
            txtValor.SizeChanged += new SizeChangedEventHandler(txtValor_SizeChanged);
            lstItems.SelectionChanged += new SelectionChangedEventHandler(lstItems_SelectionChanged);
            // Right-button presses on the list and left-button presses on the trigger image are
            // marked handled so they do not bubble to the containers; the trigger's toggle itself
            // happens in the button-up handler.
            lstItems.MouseRightButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            imgTrigger.MouseLeftButtonUp += new MouseButtonEventHandler(imgTrigger_MouseLeftButtonUp);
            imgTrigger.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            txtEditorDisponible.LostFocus += new RoutedEventHandler(txtEditorDisponible_LostFocus);
            txtEditorDisponible.KeyUp += new KeyEventHandler(txtEditorDisponible_KeyUp);
            // Gives the label editor txtValor as its previous control.
            txtEditorDisponible.ControlAnterior = txtValor;

            // Loading waits for Loaded because it needs the visual tree to find the page or popup,
            // its request manager and the LayoutRoot_Fuente grid.
            Loaded += new RoutedEventHandler(ComboText_Loaded);

            // The insert service wraps txtValor; its TeclaInsert value is read by
            // txtValor_TextChanged and LongitudPermitida to decide how an over-length text is
            // handled.
            _servicioInsert = new Textbox_Insert(this.txtValor);

            #endregion
        }

        #endregion

        #region Loaded

        /// <summary>
        /// Evento Main de ComboText.
        /// </summary>
        public void ComboText_Loaded(object sender, RoutedEventArgs e)
        {
            Funcion_Loaded();
        }

        /// <summary>
        /// Funcion que se ejecuta al cargar el control.
        /// </summary>
        public void Funcion_Loaded()
        {
            // Loaded can be raised more than once, so the flag limits the load, the data-context
            // lookup and the F9 hint to the first run; the flag is set even in design mode, where
            // nothing else runs.
            if (!_cargado)
            {
                if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
                {
                    if (_autoCargar)
                    {
                        // Reloads with the configured FiltroHQL and PropiedadesExtras; Recargar
                        // requests nothing when NombreEntidad is empty.
                        Recargar(_filtroHQL, null, null, PropiedadesExtras);
                    }
                    
                    // Caches the nearest ancestor Grid named LayoutRoot_Fuente; its DataContext is
                    // the entity read and written by the SelectedId setter, the SelectedId
                    // callback and AsignarSelectedId.
                    LayoutRootDataContext = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");

                    ObtenerEtiquetaDisponible();

                    if (UsarF9Recargar)
                    {
                        // Appended only on the first load thanks to the _cargado guard, so the
                        // hint is not repeated.
                        TextoAyuda = TextoAyuda + " Presione F9 para recargar lista.";
                    }
                }
            }

            _cargado = true;
        }

        #endregion

        #region Disponible

        /// <summary>
        /// Closes the label editor: copies its text into the label, optionally persists the label
        /// through the server with its trailing separator character removed, then raises
        /// EditorDisponibleLostFocus passing the edited text itself as the sender.
        /// </summary>
        private void txtEditorDisponible_LostFocus(object sender, RoutedEventArgs e)
        {
            AsignarValorEditor();

            if (AutoGrabarDisponible)
            {
                // Substring drops the label's last character, the ":" that AsignarValorEditor
                // appended, so "Almacén:" is sent as "Almacén".
                GuardarEtiquetaDisponible(txtEtiqueta.Text.Substring(0, txtEtiqueta.Text.Length - 1));
            }

            if (EditorDisponibleLostFocus != null)
            {
                EditorDisponibleLostFocus(txtEditorDisponible.Text, new EventArgs());
            }
        }

        #endregion

        #region Eventos TXTTextBox

        /// <summary>
        /// Evento que se dispara al llegar el Foco
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            // While the label editor is open focus is left alone; otherwise focus is forwarded to
            // the inner text box, which runs txtValor_GotFocus.
            if (txtEditorDisponible.Visibility.Equals(Visibility.Collapsed))
            {
                txtValor.Focus();

                // Save mode and the new-record flag are read from the hosting page, or from the
                // popup when the control sits inside a PopupBase; both stay false outside either
                // host.
                bool EsModoGuardar = false;
                bool EsNuevo = false;

                if (this.PaginaBase != null)
                {
                    EsModoGuardar = this.PaginaBase.ObtenerBarraBotones().EsModoGuardar();
                }
                else if (PopupBase != null)
                {
                    if (PopupBase.ObtenerBarraBotones() != null)
                    {
                        EsModoGuardar = PopupBase.ObtenerBarraBotones().EsModoGuardar();
                    }
                }

                if (this.PaginaBase != null)
                {
                    EsNuevo = this.PaginaBase.EsNuevoRegistro;
                }
                else if (PopupBase != null)
                {
                    EsNuevo = PopupBase.EsNuevoRegistro;
                }

                // Entering a key or sub-key field of an existing record while the bar is in save
                // mode asks the button bar to confirm: "Si" saves, "No" undoes, and any other
                // answer puts focus back on the control named by PManager.ControlFoco.
                if ((EsClave || EsSubClave) && EsModoGuardar && !EsNuevo)
                {
                    BarraBotones barra = null;
                    AdministradorPersistencia pm = PManager;

                    if (pm == null)
                    {
                        // Falls back to the popup's persistence manager when no page manager is
                        // found.
                        pm = PopupBase.PManager;
                    }

                    if (this.PaginaBase != null)
                    {
                        barra = this.PaginaBase.ObtenerBarraBotones();
                    }
                    else if (PopupBase != null)
                    {
                        barra = PopupBase.ObtenerBarraBotones();
                    }

                    barra.ValidarBotonGrabarActivo((s, a) =>
                    {
                        BuscarEntidadFoco = true;

                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        {
                            barra.ClickGrabar();
                        }
                        else if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.No))
                        {
                            barra.Deshacer();
                        }
                        else
                        {
                            if (pm.ControlFoco != null)
                            {
                                object foco = null;
                                if (this.PaginaBase != null)
                                {
                                    foco = ((PaginaBase)((UserControl)this.PaginaBase.contenido.Children[0]).Content).FindName(pm.ControlFoco);
                                }
                                else if (this.PopupBase != null)
                                {
                                    foco = ((DockPanel)((PopupBase)this.PopupBase).Content).FindName(pm.ControlFoco);
                                }
                                
                                if (foco != null)
                                {
                                    // Reflection lets any control type that exposes a Foco method
                                    // taking one int be the target; the argument is the delay in
                                    // milliseconds.
                                    foco.GetType().GetMethod("Foco").Invoke(foco, new object[] { 100 });
                                }
                            }
                        }
                    }, (s, a) =>
                    {
                        // The second callback clears BuscarEntidadFoco, which makes the next
                        // ValidarClaveCapturada skip its lookup once and then set the flag back to
                        // true.
                        BuscarEntidadFoco = false;
                    });
                }
                else
                {
                    if (DesplegarLista)
                    {
                        // In every other case the list opens on entry when DesplegarLista is set.
                        MostrarLista();
                    }
                }
            }
        }

        /// <summary>
        /// Evento GotFocus del control.
        /// </summary>
        private void txtValor_GotFocus(object sender, RoutedEventArgs e)
        {
            // Highlights the box, re-arms the text-change gate and remembers the text on entry;
            // ValorAnterior is what LostFocus, ValidarClaveCapturada and AplicarSeleccion compare
            // against to detect a change or restore the old value.
            AplicarColorFondo(true);
            _textChange = "S";
            ValorAnterior = txtValor.Text;
            
            //Verificar si el control es de tipo Cliente.
            if (Principal != null)
            {
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = this.TextoAyuda;
            }
            else
            {
                //Obtener el padre Popup y verificar la utilización de los campos de texto de ayuda.
                DockPanel Popup = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");

                // Inside a popup named dpPopup the help text goes to its txtAyudaPopup block when
                // one exists; otherwise nothing is shown.
                if (Popup != null)
                {
                    if (Popup.FindName("txtAyudaPopup") != null)
                    {
                        ((ctrlBloqueTexto)Popup.FindName("txtAyudaPopup")).Text = this.TextoAyuda;
                    }
                }
            }
            
            // Selects the whole text so the first keystroke replaces it.
            txtValor.SelectionStart = 0;
            txtValor.SelectionLength = txtValor.Text.Length;

            //Mostrar Mensaje de Foco
            if (MensajeFoco != "")
            {
                MostrarMensajeFoco();
            }
        }

        /// <summary>
        /// Evento que se dispara al quitarle el Focus.
        /// </summary>
        private void txtValor_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the field ends typing mode, so a later filtradoTexto call will not replace
            // the list rows.
            _estaEscribiendo = false;

            AplicarColorFondo(false);

            // Trims text longer than Longitud before any lookup below uses it.
            LongitudPermitida();

            // A mouse press on a list row sets _mouseClickLista before focus leaves the text box;
            // the whole block is then skipped so the click can finish selecting the row, and
            // StackPanel_MouseLeftButtonUp clears the flag.
            if (!_mouseClickLista)
            {
                /* Código que se dispara cuando se le quita el foco al control ComboText. */
                OcultarLista();

                // If the text matches no item's CampoMostrarPropiedad and the field is neither a
                // key nor in write mode, the selection is set back to the item matching the text
                // on entry. SelectByProperty compares with Equals, so the property must hold a
                // string to match: a Clave of "12" matches "12", an int 12 does not.
                if (SelectByProperty(CampoMostrarPropiedad, txtValor.Text) == null && txtValor.Text != "" && !EsClave
                    && !ModoEscritura)
                {
                    SelectByProperty(CampoMostrarPropiedad, ValorAnterior.ToString());
                }
                
                // A changed value marks the page's button bar and, for mapped fields, the
                // persistence manager as modified; EsClave and EsSubClave turn ModificaRegistro
                // off, so key fields do not mark the record here.
                if (ValorAnterior.ToString() != txtValor.Text && ModificaRegistro)
                {
                    if (this.PaginaBase != null)
                    {
                        this.PaginaBase.barraBotones1.ModificarBarra(true);
                    }

                    if (PManager != null)
                    {
                        if (!string.IsNullOrEmpty(this.PropiedadMapeo))
                        {
                            PManager.ModificarEntidad = true;
                        }
                    }
                }

                // A key that fails EsClaveValida (empty, non-numeric or not above zero outside
                // write mode) is reverted to the value on entry, or cleared when there was none.
                if (EsClave && !EsClaveValida())
                {
                    if (ValorAnterior != null)
                    {
                        Text = ValorAnterior.ToString();
                    }
                    else
                    {
                        Text = string.Empty;
                    }
                }

                OcultarMensajeFoco();

                // Runs last, after any revert, so the entity lookup works on the final text.
                if (EsClave)
                {
                    ValidarClaveCapturada();
                }
            }
        }
        
        /// <summary>
        /// Función que coloca el Focus en el control textbox del control ComboText.
        /// </summary>
        public void Foco(int milisegundos = 0)
        {
            // Focus is given from a one-shot timer: Foco() waits 100 ms, because 0 is replaced by
            // 100, and Foco(250) waits 250 ms.
            Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 100 : milisegundos, (s, a) =>
            {
                txtValor.Focus();
            });
        }

        /// <summary>
        /// Evento que se ejecuta a cada vez que se levanta una tecla.
        /// </summary>
        private void txtValor_KeyUp(object sender, KeyEventArgs e)
        {
            // Refreshes the focus color after every key, which also replaces the red background
            // left by PonerFondoRojo.
            AplicarColorFondo(true);

            if (ComboText_KeyUp != null)
            {
                ComboText_KeyUp(this, e);
            }
        }

        /// <summary>
        /// Evento que se dispara al oprimir una tecla.
        /// </summary>
        private void txtValor_KeyDown(object sender, KeyEventArgs e)
        {
            // Decides whether the forward-navigation block near the end hides the list and commits
            // the selection; the key-field and new-record paths below set it to false.
            bool continuar = true;
            
            // With the popup open, Enter or Tab first copies the highlighted row into SelectedItem
            // and its CampoMostrarPropiedad value into the text box, so the commit further down
            // works on the row the user highlighted.
            if (teclaNavegacionSiguiente(e) && PopupLista.IsOpen && lstItems.SelectedIndex > 0)
            {
                this.SelectedItem = lstItems.SelectedItem;
                this.txtValor.Text = this.SelectedItem.GetType().GetProperty(_campoMostrarPropiedad).GetValue(SelectedItem, null).ToString();
            }

            switch (e.Key)
            {
                // F2 toggles the popup and ends all further handling of the key.
                case Key.F2:
                    
                    if (PopupLista.IsOpen)
                    {
                        PopupLista.IsOpen = false;
                    }
                    else
                    {
                        MostrarLista();
                    }

                    e.Handled = true;
                    return;
                
                case Key.F9:
                    
                    // F9 reloads only when UsarF9Recargar is set; the current id is captured first
                    // and restored in the reload callback, after the new ItemsSource is in place,
                    // so the same record stays selected if it still exists. Otherwise F9 falls
                    // through and may open the label editor further down.
                    if (UsarF9Recargar)
                    {
                        int idSeleccionado = SelectedId;

                        Recargar(FiltroHQL, (s,a) =>
                        {
                            SelectedId = idSeleccionado;
                        }, null, "0");
                        
                        e.Handled = true;

                        return;
                    }

                    break;
                
                default:
                    break;
            }

            if (teclaNavegacionSiguiente(e))
            {
                // The popup is closed from a 1 ms timer rather than directly, so the checks below
                // in this same key press still see it open.
                int time = 1;

                Tools.TimerUnaSolaVez(time, (s, a) =>
                {
                    PopupLista.IsOpen = false;
                });
            }

            if (!EsClave)
            {
                if (teclaNavegacionSiguiente(e))
                {
                    // A forward key when the text before the caret is exactly " " or "0" means no
                    // value: optional fields clear the text and id and commit an empty selection,
                    // required fields with the list closed take the first item instead, and the
                    // rest of the key handling is skipped.
                    if (txtValor.Text.Substring(0, txtValor.SelectionStart).Equals(" ") || txtValor.Text.Substring(0, txtValor.SelectionStart).Equals("0"))
                    {
                        if (!EsObligatorio)
                        {
                            txtValor.Text = string.Empty;
                            SelectedId = 0;
                            AplicarSeleccion(null);
                            
                            return;
                        }
                        else
                        {
                            if (!PopupLista.IsOpen)
                            {
                                SeleccionarPrimerItem();
                                AplicarSeleccion(null);

                                return;
                            }
                        }
                    }
                }
            }

            //navegación de la lista.
            if (PopupLista.IsOpen)
            {
                if (lstItems.Items != null)
                {
                    // Home and End work in two presses while the list is open: the first selects
                    // the first or last row, the second moves the caret to the start or end of the
                    // text; any other key resets both flags so the next Home or End starts again
                    // with the list.
                    if (e.Key.Equals(Key.Home))
                    {
                        if (lstItems.Items != null)
                        {
                            if (lstItems.Items.Count > 0)
                            {
                                e.Handled = true;
                                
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
                    }
                    else if (e.Key.Equals(Key.End))
                    {
                        if (lstItems.Items != null)
                        {
                            if (lstItems.Items.Count > 0)
                            {
                                e.Handled = true;
                                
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
                    }
                    else
                    {
                        _esTeclaInicio = false;
                        _esTeclaFin = false;
                    }

                    // Page keys move the list selection ten rows, clamped to the ends: PageUp goes
                    // from row 15 to row 5 and from row 7 to row 0; with 20 rows PageDown goes
                    // from row 3 to row 13 and from row 12 to row 19.
                    if (e.Key.Equals(Key.PageUp))
                    {
                        e.Handled = true;

                        if (lstItems.Items != null)
                        {
                            if (lstItems.Items.Count > 0)
                            {
                                if (lstItems.SelectedIndex > 10)
                                {
                                    lstItems.SelectedIndex = lstItems.SelectedIndex - 10;
                                }
                                else
                                {
                                    lstItems.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    else if (e.Key.Equals(Key.PageDown))
                    {
                        e.Handled = true;

                        if ((lstItems.SelectedIndex + 10) < lstItems.Items.Count - 1)
                        {
                            lstItems.SelectedIndex = lstItems.SelectedIndex + 10;
                        }
                        else
                        {
                            lstItems.SelectedIndex = lstItems.Items.Count - 1;
                        }
                    }
                }
            }

            if (!teclaNavegacionAnterior(e) || !teclaNavegacionSiguiente(e))
            {
                // Marks typing mode so filtradoTexto may replace the list rows, then vetoes keys
                // that do not fit TipoDato by marking them handled and flashing the background red
                // for 100 ms.
                _estaEscribiendo = true;

                /* Código para evitar escribir letras cuando son controles numericos */
                switch (TipoDato)
                {
                    #region alfabetico
                    // Alfabetico accepts only what esLetra allows (letters, editing and arrow
                    // keys); for a key field an accepted key other than Up or Down also closes the
                    // list.
                    case enumTipoDato.Alfabetico:

                        if (!esLetra(e))
                        {
                            e.Handled = true;
                            PonerFondoRojo(e);
                            Tools.TimerUnaSolaVez(100, (s, a) =>
                            {
                                AplicarColorFondo(true);
                            });
                        }
                        else
                        {
                            if (EsClave)
                            {
                                if (!e.Key.Equals(Key.Down) && !e.Key.Equals(Key.Up))
                                {
                                    PopupLista.IsOpen = false;
                                }
                            }
                        }
                        
                        break;
                    #endregion

                    #region numerico
                    // Numerico lets digits through plus the listed navigation and editing keys;
                    // anything else, such as a letter or a symbol, is swallowed.
                    case enumTipoDato.Numerico:

                        if (!esNumero(e))
                        {
                            if (!e.Key.Equals(Key.Down) &&
                                !e.Key.Equals(Key.Up) &&
                                !e.Key.Equals(Key.F8) &&
                                !e.Key.Equals(Key.Left) && !e.Key.Equals(Key.Right) &&
                                !e.Key.Equals(Key.Enter) && !e.Key.Equals(Key.Escape) && !e.Key.Equals(Key.Back) &&
                                !e.Key.Equals(Key.Delete) && !e.Key.Equals(Key.Shift) && !e.Key.Equals(Key.Insert) &&
                                !e.Key.Equals(Key.Home) && !e.Key.Equals(Key.End) && !e.Key.Equals(Key.PageDown) &&
                                !e.Key.Equals(Key.PageUp))
                            {
                                e.Handled = true;
                                PonerFondoRojo(e);

                                Tools.TimerUnaSolaVez(100, (s, a) =>
                                {
                                    AplicarColorFondo(true);
                                });
                            }
                        }

                        break;
                        #endregion
                }

            }
            //verificar sí teclo una tecla para dejar de escribir.
            else
            {
                _estaEscribiendo = false;
            }

            /* Código que se ejecuta cuando sea clave el control. */
            if (teclaNavegacionSiguiente(e) && !EsClaveValida() && EsClave && !PopupLista.IsOpen)
            {
                continuar = false;
                CancelarNavegacion = true;

                BarraBotones barra = null;

                if (this.PaginaBase != null)
                {
                    barra = this.PaginaBase.ObtenerBarraBotones();
                }
                else if (PopupBase != null)
                {
                    barra = PopupBase.ObtenerBarraBotones();
                }

                if (barra != null)
                {
                    OcultarLista();
                    txtValor.Focus();
                    txtValor.SelectionStart = 0;
                    PonerFondoRojo(e);
                    Tools.TimerUnaSolaVez(200, (s, a) =>
                    {
                        AplicarColorFondo(true);
                    });
                }
            }
            else
            {
                // In write mode a forward key on a key field checks whether the typed key exists.
                // For SerieFolioDocumento the items are scanned by Clave (null counts as "") and a
                // hit selects and loads that entity; otherwise, or for other entities when nothing
                // matches and the list is closed, LanzarNuevoRegistro starts a new record and
                // returns false, stopping the normal commit below.
                if (teclaNavegacionSiguiente(e) && EsClave && ModoEscritura)
                {
                    if (NombreEntidad == "SerieFolioDocumento")
                    {
                        string claveCapturada = txtValor.Text;
                        bool claveEncontrada = false;

                        foreach (dynamic item in ItemsSource)
                        {
                            if ((item.Clave == null ? "" : item.Clave) == claveCapturada)
                            {
                                claveEncontrada = true;
                                break;
                            }
                        }

                        if (claveEncontrada)
                        {
                            SelectByProperty("Clave", claveCapturada);
                            BuscarEntidad();
                        }
                        else
                        {
                            continuar = LanzarNuevoRegistro(continuar);
                        }
                    }
                    else if (SelectByProperty(CampoMostrarPropiedad, txtValor.Text == "" ? null : txtValor.Text) == null && !PopupLista.IsOpen)
                    {
                        // Empty text is passed as null so it matches an item whose property is
                        // null.
                        continuar = LanzarNuevoRegistro(continuar);
                    }
                }

                if (teclaNavegacionSiguiente(e))
                {
                    int outResult = 0;
                
                    // A numeric text that passes EsClaveValida is looked up as a key with
                    // BuscarXClave.
                    if (int.TryParse(txtValor.Text, out outResult))
                    {
                        if (EsClaveValida())
                        {
                            BuscarXClave(outResult);

                            if (SelectedItem == null && EsClave)
                            {
                                // No item for a typed key on a key field starts a new record with
                                // that key: the bar's new event runs, the manager shows the new
                                // form, the right label is cleared, the number is assigned as the
                                // entity key and EnviarFoco(0) is called; continuar is cleared so
                                // the commit below does not run.
                                AdministradorPersistencia pm = PManager;
                                
                                if (pm == null)
                                {
                                    pm = PopupBase.PManager;
                                }

                                if (pm != null)
                                {
                                    bool EsNuevo = false;

                                    if (PaginaBase != null)
                                    {
                                        PaginaBase.ObtenerBarraBotones().EjecutarEventoNuevo();

                                        EsNuevo = PaginaBase.EsNuevoRegistro;
                                    }
                                    else if (PopupBase != null)
                                    {
                                        if (PopupBase.ObtenerBarraBotones() != null)
                                        {
                                            PopupBase.ObtenerBarraBotones().EjecutarEventoNuevo();
                                        }

                                        EsNuevo = PopupBase.EsNuevoRegistro;
                                    }

                                    pm.MostrarNuevo();

                                    EtiquetaDerecha = "";

                                    pm.AsignarClaveEntidad(outResult, true, EsNuevo);

                                    pm.EnviarFoco(0);
                                }

                                continuar = false;
                            }

                            if (SelectedItem == null && !EsClave)
                            {
                                // For other fields with no matching item, a required, focused
                                // field turns red and cancels navigation inside ItemSeleccionado;
                                // the handler stops there when the list is not set to open on its
                                // own.
                                if (!ItemSeleccionado() && !DesplegarLista)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }

                if (e.Key.Equals(Key.F9))
                {
                    // Opens the label editor in Disponible mode; reached only when the F9 reload
                    // above did not consume the key.
                    if (EsDisponible)
                    {
                        MostrarEditorDisponible();
                    }
                }
                
                if (EsClave && ModoEscritura)
                {
                    // A key in write mode may hold at most Longitud characters: once the text is
                    // full the key press is marked handled and flashes red, unless part of the
                    // text is selected and will be replaced.
                    if (txtValor.Text.Length >= Longitud && txtValor.SelectionLength == 0)
                    {
                        e.Handled = true;
                        PonerFondoRojo(e);

                        Tools.TimerUnaSolaVez(100, (s, a) =>
                        {
                            AplicarColorFondo(true);
                        });
                    }
                }

                // Código para navegación
                if (teclaNavegacionAnterior(e))
                {
                    // Escape, Shift+Tab and Up with the list closed send focus to ControlAnterior.
                    EnviarAnterior(ControlAnterior);
                }

                if (teclaNavegacionSiguiente(e))
                {
                    // The forward commit: hides the list and passes the current item to
                    // VerificarBaja, which applies the selection and, through AplicarSeleccion,
                    // moves focus to ControlSiguiente.
                    if (continuar)
                    {
                        OcultarLista();
                        VerificarBaja(SelectedItem);
                    }
                }

                // Up and Down move the list highlight only while the popup is open; this runs
                // after the steps above so it sees the popup state they left.
                NavegacionLista(e);

                // Subscribers get the key after the control's own handling, so e.Handled already
                // shows what the control consumed.
                DispararKEyDown(e);
            }
        }

        /// <summary>
        /// Función que dispara el evento KEyDown
        /// </summary>
        private void DispararKEyDown(KeyEventArgs e)
        {
            if (ComboText_KeyDown != null)
            {
                ComboText_KeyDown(this, e);
            }
        }

        /// <summary>
        /// Función que inicializa el nuevo registro en caso de no tener preselección.
        /// </summary>
        private bool LanzarNuevoRegistro(bool AplicaNavegacion, string clave = "")
        {
            bool EsNuevo = false;

            if (this.PaginaBase != null)
            {
                EsNuevo = this.PaginaBase.EsNuevoRegistro;
            }
            else if (PopupBase != null)
            {
                EsNuevo = PopupBase.EsNuevoRegistro;
            }
            
            // The incoming value is overwritten and false is returned, so callers that assign the
            // result to continuar suppress the normal forward commit; navigation resumes from the
            // callback through LanzarOnControlAdelante.
            AplicaNavegacion = false;

            // The callback fills the key: SerieFolioDocumento and SerieFolioDocumentoCompra ask
            // the manager for the next key, any other entity maps the given key and shows it in
            // the text box when one was passed.
            PManager.NuevoRegistro(!EsNuevo, (s, a) =>
            {
                if (NombreEntidad == "SerieFolioDocumento" || NombreEntidad == "SerieFolioDocumentoCompra")
                {
                    PManager.BuscarSiguienteClave();
                }
                else
                {
                    PManager.MapearEntidad(clave);

                    if (!string.IsNullOrEmpty(clave))
                    {
                        Text = clave;
                    }
                }

                LanzarOnControlAdelante();
            });

            return AplicaNavegacion;
        }

        /// <summary>
        /// Función que muestra el mensaje de aviso al usuario para regresar a una clave de forma valida.
        /// </summary>
        private void EnviarMensajeClaveInvalida()
        {
            CajaAlerta.Mostrar("Debe indicar una clave valida.", enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar,
                (s, a) =>
                {
                    if (ValorAnterior != null)
                    {
                        txtValor.Text = ValorAnterior.ToString();
                    }
                    else
                    {
                        txtValor.Text = "";
                    }

                    Foco();
                }, "");
        }

        /// <summary>
        /// Función que valida la clave actualmente seleccionada.
        /// </summary>
        private bool EsClaveValida()
        {
            // Write mode accepts any text; otherwise the key must be a whole number above zero:
            // "", "abc", "0" and "-3" fail, "12" passes.
            if (ModoEscritura)
            {
                return true;
            }
            else if (txtValor.Text == "")
            {
                return false;
            }

            Int32 valor = 0;

            Int32.TryParse(txtValor.Text, out valor);

            if (valor > 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region txtValor_TextChanged

        /// <summary>
        /// Evento que se dispara cuando se registran cambios en el campo Texto.
        /// </summary>
        private void txtValor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only changes made while the gate is open are processed; see _textChange.
            if (_textChange == "S")
            {
                int selectedStart = 0, outIntResupt = 0;
                
                string formatoRegex = "";

                // ToUpper rewrites the text in capitals with the gate closed, keeping the caret
                // where it was, so the change raised by this write is not processed again.
                if (ToUpper)
                {
                    _textChange = "N";

                    selectedStart = txtValor.SelectionStart;
                    txtValor.Text = txtValor.Text.ToUpper();
                    txtValor.SelectionStart = selectedStart;
                }
                
                //Validar la longitud actual para quitar la última letra.
                if (int.TryParse(txtValor.Text, out outIntResupt))
                {
                    // Digits-only text longer than Longitud is cut back by removing the character
                    // just typed; the red flash is skipped in Insert mode. With Longitud 5, typing
                    // "9" after "12" in "12345" gives "129345" with the caret at 3, and
                    // LongitudPermitida(3) turns it back into "12345".
                    if (txtValor.Text.Length > _longitud)
                    {
                        if (!_servicioInsert.TeclaInsert)
                        {
                            PonerFondoRojo();
                        }
                       
                        LongitudPermitida(txtValor.SelectionStart);
                        
                        Tools.TimerUnaSolaVez(100, (s, a) =>
                        {
                            AplicarColorFondo(true);
                        });
                    }
                }
                
                // Removes characters the type does not allow from typed or pasted text, e.g.
                // "12a3" becomes "123" for Numerico; other types are not filtered here.
                switch (TipoDato)
                {
                    case enumTipoDato.Alfabetico:
                        formatoRegex = @"[^a-zA-Z]";
                        ValidarExpresion(formatoRegex);
                        break;
                    case enumTipoDato.Numerico:
                        formatoRegex = @"[^\d]";
                        ValidarExpresion(formatoRegex);
                        break;
                }
                
                // Collapses runs of spaces to one.
                NoDosCaracteresJuntos(' ');

                // Validar los filtros.
                if (txtValor.Text == "")
                {
                    // Empty text restores the full list and clears the list selection and
                    // SelectedItem.
                    lstItems.ItemsSource = ItemsSource;
                    lstItems.SelectedItem = null;
                    lstItems.SelectedIndex = -1;
                    SelectedItem = null;
                }
                //Filtro de Datos.
                else
                {
                    // Normally filters rows by the typed text. When Filtrar was switched off it is
                    // switched back on for the next change, the filter is a single space, so only
                    // rows whose display text contains a space are kept while typing, and the list
                    // is opened.
                    if (_filtrar)
                    {
                        filtradoTexto();
                    }
                    else
                    {
                        _filtrar = true;
                        filtradoTexto(" ");
                        MostrarLista();
                    }
                }

                //asignar el texto manualmente
                Text = txtValor.Text;

                //disparar el evento del textchange
                if (ComboText_TextChanged != null)
                {
                    // Raised with the inner text box as the sender.
                    ComboText_TextChanged(txtValor, new EventArgs());
                }
            }

            // Reopens the gate after every change event, processed or skipped.
            _textChange = "S";
        }
        #endregion

        #region txtEditorDisponible_KeyUp
        
        /// <summary>
        /// In the label editor, Tab, Enter or Down cancel the control's own navigation and give
        /// focus back to txtValor after 500 ms; the editor then closes through its LostFocus
        /// handler.
        /// </summary>
        private void txtEditorDisponible_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Tab) || e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down))
            {
                CancelarNavegacion = true;

                Tools.TimerUnaSolaVez(500, (ss, aa) => 
                {
                    txtValor.Focus();
                });
            }
        }
        #endregion

        #region hipervinculos

        /// <summary>
        /// Evento que se dispara al dar clic cuando cuando el control esta en el modo diponible.
        /// </summary>
        private void ComboText_Disponible_Hipervinculo_onClick(object sender, EventArgs e)
        {
            //Obtener la informacion para enviarla al control dinamico
            string Filtro = FiltroHQL.Replace(" and ", ",");
            // FiltroHQL is read as "name=value and name=value": replacing " and " with "," and
            // splitting yields the first value as the type, e.g. "Tipo=1 and Orden=4" gives 1.
            // Int32.Parse throws when that part has no "=" or no number.
            string TituloDestino = string.Empty;
            
            //Definir los datos generales para los controles
            var tipo = Int32.Parse(Filtro.Split(',')[0].Split('=')[1]);

            #region determinar ruta 
            // Only type 1 gets a report title; other types keep an empty one.
            switch (tipo)
            {
                case 1:
                    //Titulo para configuracion.
                    TituloDestino = "Menú Configuración - Usuarios";
                    break;
            } 
            #endregion
            
            //Definir el control generico para Hipervinculos
            ctrlCatalogoGenerico ccg = new ctrlCatalogoGenerico(this)
            {
                Icono = new Image()
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/totales_reportes.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = string.Format("{0} (Altas, Bajas, Cambios, Consulta y/o Impresión)", txtEtiqueta.Text).Replace(":", ""),
                CampoOrdenar = "Nombre",
                OrdenarPorClave = false,
                EtiquetaClave = string.Format("Lista del dato: {0}", txtEtiqueta.Text.Replace(":", "")),
                EtiquetaTotales = string.Format("Lista del dato: {0}", txtEtiqueta.Text.Replace(":", "")),
                Filtro = FiltroHQL,
                Width = 574,
                ColocarOrdenadoNumerico = false,
                TituloReporte = TituloDestino,
                TipoEntidad = typeof(Disponible),
                TipoEntidadLista = typeof(ListaDisponible),
                Columnas = new ListaColumnaGrid()
                {
                    new ColumnaGrid(){ 
                        // The catalog edits Disponible entities listed as ListaDisponible, with
                        // one required, unique Nombre column of up to 30 characters, and takes its
                        // title and labels from the current label text with ":" removed.
                        TextoAyuda = @" Descripción del renglón (30 caracteres)",
                        Encabezado = "Nombre",
                        Width = 520,
                        TipoEditor = enumTipoEditor.Texto,
                        EsObligatorio = true,
                        Longitud = 30,
                        TipoDato = enumTipoDato.Caracteres,
                        PropiedadMapeo = "Nombre",
                        Unico = true
                    }
                }
            };

            ccg.Show();
        }

        /// <summary>
        /// Evento que ejecuta lo mostrado en el textbox Etiqueta (Nombre) al dar dobleclick cuando el control EsDisponible sea TRUE.
        /// </summary>
        private void txtEtiqueta_Hipervinculo_onDblClick(object sender, EventArgs e)
        {
            // MostrarEditorDisponible does nothing unless EsDisponible is set.
            MostrarEditorDisponible();
        }

        #endregion

        #region Enter de Lista

        /// <summary>
        /// Evento que controla el Enter en la Lista.
        /// </summary>
        private void ListBoxItem_MouseLeave(object sender, MouseEventArgs e)
        {
            ((StackPanel)sender).Background = new SolidColorBrush(Colors.Transparent);
        }

        /// <summary>
        /// Evento que controla el Enter en la Lista.
        /// </summary>
        private void ListBoxItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // The row's first TextBlock holds its display text, and the row is matched back to its
            // item by comparing this text with each item's ClaveNombre.
            string sTexto = ((TextBlock)((StackPanel)sender).Children[0]).Text;

            AsignarCursorElementoLista(sTexto, ((StackPanel)sender));

            // Closes any focus message before a hover note may be shown.
            if (ControlMensajeFoco != null)
            {
                ControlMensajeFoco.Cerrar();
            }

            // For non-key fields whose rows are ConsultaGenerica items, hovering a row whose
            // EstaBaja is true shows its NombreBaja text in a yellow note offset 10 pixels right
            // of and above the pointer.
            if (!EsClave)
            {
                //Indicar los mensajes para las consultas de SQL
                if (lstItems.Items[0].GetType().Equals(typeof(ConsultaGenerica)))
                {
                    object scg = SelectByProperty("ClaveNombre", sTexto, false);
                    string mensaje = string.Empty;

                    if (ValidarElementoBaja(scg, out mensaje))
                    {
                        ControlMensajeFoco = ctrlMensajeFoco.Mostrar(mensaje, this.LayoutRoot, new Thickness
                            (e.GetPosition(this).X + 10, e.GetPosition(this).Y - 10, 0, 0), enumColorMensajeFoco.Amarillo);
                    }
                }
            }
        }

        /// <summary>
        /// Reflection-based check for any item type: returns true and sets mensaje to NombreBaja
        /// when the item has an EstaBaja property that is true; null items and items without
        /// EstaBaja return false with an empty message.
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
        /// Finds the row's item by ClaveNombre without selecting it, then gives the selected row a
        /// hand cursor and transparent background and any other hovered row an arrow cursor and
        /// white background; rows with no generated container are left unchanged.
        /// </summary>
        private void AsignarCursorElementoLista(string texto, StackPanel stack)
        {
            object o = SelectByProperty("ClaveNombre", texto, false);
            
            if (o != null)
            {
                ListBoxItem lbi = ((ListBoxItem)lstItems.ItemContainerGenerator.ContainerFromItem(o));

                if (lbi != null)
                {
                    lbi.Cursor = lbi.IsSelected ? Cursors.Hand : Cursors.Arrow;
                    stack.Background = lbi.IsSelected ? new SolidColorBrush(Colors.Transparent) : new SolidColorBrush(Colors.White);
                }
            }
        }

        #endregion

        #region propiedades extras

        /// <summary>
        /// Lista de datos cargados.
        /// </summary>
        public ListaConsultaGenerica ListaItems
        {
            get
            {
                // Never returns null: before a load it yields a new empty ListaConsultaGenerica; a
                // loaded list must be a ListaConsultaGenerica or the cast throws.
                if (ItemsSource == null)
                {
                    return new ListaConsultaGenerica();
                }

                return (ListaConsultaGenerica)ItemsSource;
            }
        }
        
        /// <summary>
        /// Propiedad que indica si se usa F9 para recargar la lista.
        /// </summary>
        public bool UsarF9Recargar
        {
            get { return _usarF9Recargar; }
            set { _usarF9Recargar = value; }
        }

        /// <summary>
        /// Propiedad que indica el nivel de donde viene.
        /// </summary>
        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value; }
        }

        /// <summary>
        /// Propiedad que indica si realiza la navegación del control automáticamente.
        /// </summary>
        public bool NavegaAutomatico
        {
            get { return _navegaAutomatico; }
            set { _navegaAutomatico = value; }
        }

        /// <summary>
        /// Propiedad para amaguardar el Trigger.
        /// </summary>
        public bool OcultarTrigger
        {
            get
            {
                return _ocultarTrigger;
            }

            set
            {
                _ocultarTrigger = value;

                // Hiding the trigger collapses grid columns 4 to 7 (17, 5, 70 and 5 pixels when
                // shown), including column 6 used by WidthEtiquetaDerecha, and drops the text
                // box's right margin and left border.
                LayoutRoot.ColumnDefinitions[4].Width = _ocultarTrigger ? new GridLength(0) : new GridLength(17);
                LayoutRoot.ColumnDefinitions[5].Width = _ocultarTrigger ? new GridLength(0) : new GridLength(5);
                LayoutRoot.ColumnDefinitions[6].Width = _ocultarTrigger ? new GridLength(0) : new GridLength(70);
                LayoutRoot.ColumnDefinitions[7].Width = _ocultarTrigger ? new GridLength(0) : new GridLength(5);

                if (_ocultarTrigger)
                {
                    txtValor.BorderThickness = new Thickness(0, 1, 0, 1);
                    txtValor.Margin = new Thickness(0);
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
        /// Propiedad que regresa la cantidad de registros existenes.
        /// </summary>
        public int NumeroRegistros
        {
            get
            {
                // Count of a loaded list, which must be a ListaConsultaGenerica; 0 before any
                // load.
                if (ItemsSource != null)
                {
                    return ((ListaConsultaGenerica)ItemsSource).Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// Propiedad que permite recuperar los permisos de la entidad.
        /// </summary>
        public bool AplicarPermisos
        {
            get { return aplicarPermisos; }
            set { aplicarPermisos = value; }
        }

        /// <summary>
        /// Propiedad que establece sí se busca o no la entidad con el foco del control.
        /// </summary>
        public bool BuscarEntidadFoco
        {
            get { return _buscarEntidadFoco; }
            set { _buscarEntidadFoco = value; }
        }

        /// <summary>
        /// Validar que la actualización de datos en callback sea o no ejecutada en el dependency property.
        /// </summary>
        [Browsable(false)]
        public bool LanzarCallBack
        {
            get { return _lanzarCallBack; }
            set { _lanzarCallBack = value; }
       }

        /// <summary>
        /// Variable que almacena las propiedades extras para el comportamiento.
        /// 0 = predeterminado
        /// </summary>
        public string PropiedadesExtras
        {
            get { return _propiedadesExtras; }
            set { _propiedadesExtras = value; }
        }

        /// <summary>
        /// Propiedades que permite filtrar la información de forma automática.
        /// </summary>
         public bool Filtrar
        {
            get { return _filtrar; }
            set { _filtrar = value; }
        }

        /// <summary>
        /// Propiedad que indica si la lista se carga automáticamente al cargar el control.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool AutoCargar
        {
            get { return _autoCargar; }
            set { _autoCargar = value; }
        }

       
        /// <summary>
        /// Propiedad de RequestManager para realizar la consulta de datos.
        /// </summary>
        [Browsable(false)]
        [Category("Propiedades VELLELIO")]
        public RequestManager RequestManager
        {
            get { return _requestManager; }
            set { _requestManager = value; }
        }

        /// <summary>
        /// Propiedad para elmacenar el nombre de la lista a mostrar en el combo.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string CampoMostrarLista
        {
            get { return _campoMostrarLista; }
            set { _campoMostrarLista = value; }
        }

        /// <summary>
        /// Propiedad para indicar si el texto es un hipervinculo.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool EsHipervinculo
        {
            // Stored on the label control itself; txtEtiqueta_Hipervinculo_onClick checks it
            // before raising Hipervinculo_onClick.
            get { return txtEtiqueta.EsHipervinculo; }
            set { txtEtiqueta.EsHipervinculo = value; }
        }

        /// <summary>
        /// Propiedad que define la etiqueta la derecha
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string EtiquetaDerechaPropiedad
        {
            get { return _etiquetaDerechaPropiedad; }
            set { _etiquetaDerechaPropiedad = value; }
        }

        /// <summary>
        /// Propiedad que define la etiqueta a mostrar en el Textbox.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string CampoMostrarPropiedad
        {
            get { return _campoMostrarPropiedad; }
            set { _campoMostrarPropiedad = value; }
        }

        /// <summary>
        /// Propiedad para el texto en la etiqueta.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string Etiqueta
        {
            get
            {
                // Returns the label text with every occurrence of the separator removed, e.g.
                // "Cliente:" gives "Cliente".
                string Etiqueta = txtEtiqueta.Text;
                
                if (_separador != "")
                {
                    Etiqueta = Etiqueta.Replace(_separador, "");
                }

                return Etiqueta;
            }

            set
            {
                // The separator is appended on write, so Etiqueta = "Cliente" shows "Cliente:"
                // with the default separator.
                txtEtiqueta.Text = value + _separador;
            }
        }

        /// <summary>
        /// Propiedad ancho de la Etiqueta
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            get
            {
                double tamaño = LayoutRoot.ColumnDefinitions[1].Width.Value;
                
                // A NaN width is reported as 0.
                if (double.IsNaN(tamaño))
                {
                    tamaño = 0;
                }

                return tamaño;
            }

            set
            {
                LayoutRoot.ColumnDefinitions[1].Width = new GridLength(value);
            }
        }

        /// <summary>
        /// Propiedad para colocar el alto de la etiqueta.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public double HeightEtiqueta
        {
            get
            {
                double tamaño = txtEtiqueta.Height;

                // Double.Equals, unlike ==, treats NaN as equal to NaN, so an unset (NaN) height
                // is reported as 0.
                if (tamaño.Equals(double.NaN))
                {
                    tamaño = 0;
                }

                return tamaño;
            }

            set
            {
                txtEtiqueta.Height = value;
            }
        }

        /// <summary>
        /// Propiedad que define el separador del campo.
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
                // Strips the old separator, stores the new one and rewrites the label through
                // Etiqueta: "Cliente:" with Separador = " -" becomes "Cliente -".
                string Etiqueta = txtEtiqueta.Text;

                if (_separador != "")
                {
                    Etiqueta = Etiqueta.Replace(_separador, "");
                }

                _separador = value;

                this.Etiqueta = Etiqueta;
            }
        }

        /// <summary>
        /// Return el texto de la etiqueta a la derecha.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string EtiquetaDerecha
        {
            get
            {
                return txtEtiquetaDerecha.Text;
            }

            set
            {
                txtEtiquetaDerecha.Text = value;
            }
        }

        /// <summary>
        /// Propiedad que define el tamaño de la etiqueta derecha.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public double WidthEtiquetaDerecha
        {
            get
            {
                return LayoutRoot.ColumnDefinitions[6].Width.Value;
            }

            set
            {
                LayoutRoot.ColumnDefinitions[6].Width = new GridLength(value);
            }
        }

        /// <summary>
        /// Propiedad que determina la cantidad de caracteres a recibir.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public int Longitud
        {
            get { return _longitud; }
            set { _longitud = value; }
        }

        /// <summary>
        /// Propiedad que agrega el filtro designado.
        /// </summary>
        public string FiltradoLista
        {
            get { return _filtradoLista; }
            set { _filtradoLista = value; }
        }

        /// <summary>
        /// Propiedad de devuelve un texto seleccionado. 
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string Text
        {
            get { return txtValor.Text; }

            set
            {
                // Closing the gate first means a programmatic Text assignment is not filtered,
                // cleaned or republished by txtValor_TextChanged.
                _textChange = "N";
                txtValor.Text = value;
            }
        }

        /// <summary>
        /// Propiedad que asigna a la lista sus respectivas valores a mostrar.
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

                //controlar la respuesta al control para deshabilitar si solo tiene un registro 
                //y cuando la respuesta es nula colocar en blanco el texto.
                if (_itemsSource != null)
                {
                    // The full list stays in _itemsSource while the visible list gets at most the
                    // first 100 items, e.g. 250 loaded items show rows 0 to 99; MostrarLista and
                    // restablecerLista later put the full list back.
                    int numeroElementos = _itemsSource.Cast<object>().Count();
                    
                    if (numeroElementos > 100)
                    {
                        List<object> listaReducida = new List<object>();

                        for (int x = 0; x < 100; x++)
                        {
                            listaReducida.Add(_itemsSource.Cast<object>().ElementAt(x));
                        }

                        lstItems.ItemsSource = listaReducida;
                    }
                    else
                    {
                        lstItems.ItemsSource = _itemsSource;
                    }
                }
                else
                {
                    lstItems.ItemsSource = _itemsSource;
                }

                if (value == null)
                {
                    // A null list clears the text box and right label with the gate closed so no
                    // filtering runs.
                    _textChange = "N";

                    txtValor.Text = "";
                    txtEtiquetaDerecha.Text = "";
                }
                
                // Re-applies the SelectedId binding and tells DespuesDeRecargar subscribers that
                // new items are in place; this runs on every assignment, null included.
                ComboTextBinding();

                if (DespuesDeRecargar != null)
                {
                    DespuesDeRecargar(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Propiedad que la escritura directa dejando atras el seleccción.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool ModoEscritura
        {
            get
            {
                return _modoEscritura;
            }

            set
            {
                _modoEscritura = value;
            }
        }

        /// <summary>
        /// Propiedad que guarda el indice seleccionado.
        /// </summary>
        public static readonly DependencyProperty _selectedItem =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(ComboText), new PropertyMetadata(new object(), new PropertyChangedCallback(SelectedItem_PropertyChangedCallback)));

        /// <summary>
        /// Propiedad que devuelve la información del indice seleccionado.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        [Browsable(false)]
        public object SelectedItem
        {
            get
            {
                // Until something is assigned the value is the plain object given as the
                // property's default, which is why callers compare GetType() with typeof(object)
                // before reading properties from it.
                return GetValue(_selectedItem);
            }

            set
            {
                SetValue(_selectedItem, value);
            }
        }

        /// <summary>
        /// Evento que controla la interacción del campo Id para establecer sistemas disponibles.
        /// </summary>
        private static void SelectedItem_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Propiedad que guarda el Id seleccionado
        /// </summary>
        public static readonly DependencyProperty _selectedId =
            DependencyProperty.Register("SelectedId", typeof(Int32), typeof(ComboText), new PropertyMetadata(0, new PropertyChangedCallback(SelectedId_PropertyChangedCallback)));

        /// <summary>
        /// Propiedad que devuelve la información del Id seleccionado.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        [Browsable(false)]
        public Int32 SelectedId
        {
            get
            {
                // The id is derived from SelectedItem on each read, its Id property or 0, and
                // written back into the dependency property, which can raise
                // SelectedId_PropertyChangedCallback. AplicarSeleccion and SeleccionarPrimerItem
                // read it without using the value, which has just this syncing effect.
                Int32 id = 0;

                // Manejo del elemento indefinido de la lista
                object item = SelectedItem;

                if ((item != null))
                {
                    if (item.GetType().GetProperty("Id") != null)
                    {
                        id = (Int32)item.GetType().GetProperty("Id").GetValue(item, null);
                    }
                    else
                    {
                        id = 0;
                    }
                }
                else
                {
                    id = 0;
                }


                SetValue(_selectedId, id);
                return (Int32)GetValue(_selectedId);
            }

            set
            {
                // Setting 0 on a key field clears the list selection, shows the record's own Clave
                // from the LayoutRoot_Fuente data context outside write mode (read failures are
                // ignored) and clears the right label. Any other case selects the item with that
                // Id, restores the full list after 200 ms and refreshes the text from the
                // selection.
                _textChange = "N";

                SetValue(_selectedId, value);

                if ((value == 0) && EsClave)
                {
                    //cuando es clave primaria colocar el id en la clave.
                    lstItems.SelectedItem = null;

                    object layoutRootDC = LayoutRootDataContext.GetType().GetProperty("DataContext").GetValue(LayoutRootDataContext, null);

                    if (EsClave)
                    {
                        if (!ModoEscritura)
                        {
                            try
                            {
                                txtValor.Text =
                                    ((Int32)layoutRootDC.GetType().GetProperty("Clave").GetValue(layoutRootDC, null)).ToString();
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        txtValor.Text = "";
                    }

                    txtEtiquetaDerecha.Text = "";
                }
                else
                {
                    BuscarXId(value);
                    
                    restablecerLista();

                    ItemSeleccionado();
                }
            }
        }

        /// <summary>
        /// Evento que controla la interacción del campo Id para establecer sistemas disponibles.
        /// </summary>
        private static void SelectedId_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every change of SelectedId, including updates from the binding.
            // LanzarCallBack is a re-entrancy guard: it is cleared before this callback assigns
            // SelectedId itself, so the nested call does no work, and it is set back to true on
            // every exit.
            ComboText cbo = (ComboText)d;

            if (cbo.LanzarCallBack)
            {
                if (e.NewValue != e.OldValue && e.NewValue != null && cbo.PropiedadMapeo != "")
                {
                    //Realizar la busqueda de la entidad para llenar el ID y Clave.
                    if (cbo.LayoutRootDataContext != null && cbo.PManager != null && !cbo.EsClave && !cbo.ModoEscritura)
                    {
                        if (cbo.LayoutRootDataContext.GetType().GetProperty("DataContext").GetValue(cbo.LayoutRootDataContext, null).GetType().Equals(cbo.PManager.TipoEntidad))
                        {
                            e = cbo.AsignarSelectedId(e, cbo);
                        }
                    }
                    else if (cbo.Parent != null)
                    {
                        if (((object)cbo.Parent).GetType() == typeof(DataGridCell))
                        {
                            cbo.LayoutRootDataContext = cbo.Parent;

                            e = cbo.AsignarSelectedId(e, cbo);
                        }
                    }

                    // Finally runs the SelectedId setter with the new value so the text and
                    // selection follow the bound id.
                    if (e.NewValue != null)
                    {
                        cbo.LanzarCallBack = false;

                        cbo.SelectedId = Convert.ToInt32(e.NewValue);
                    }
                    else
                    {
                        cbo.SelectedId = 0;
                    }
                }
            }

            cbo.LanzarCallBack = true;
        }

        /// <summary>
        /// Función que asigna a la propiedad actual de la información de SelectedId
        /// </summary>
        /// <param name="e"></param>
        /// <param name="cbo"></param>
        private DependencyPropertyChangedEventArgs AsignarSelectedId(DependencyPropertyChangedEventArgs e, ComboText cbo)
        {
            // Works on a clone of the data context and later copies only the top-level mapped
            // property back to the live object, so the live entity sees a single assignment of
            // that property.
            object LayoutRootDataContextClon = Tools.Clonar<object>(cbo.LayoutRootDataContext.GetType().GetProperty("DataContext").GetValue(cbo.LayoutRootDataContext, null));

            object layoutRootDC = LayoutRootDataContextClon;
            // PropiedadMapeo is a dotted path: "Cliente.Id" walks to Cliente, creating it through
            // obtenerPropiedad when null, and sets Id on it to the new value.
            string[] mapeos = cbo.PropiedadMapeo.Split(new char[] { '.' });
           
            //Colocar el valor en el LayoutRootDataContext
            if (Convert.ToInt32(e.NewValue) == 0)
            {
                // An id of 0 clears the top-level property for optional fields; required fields
                // select the first item instead and leave the clone untouched.
                if (!cbo.EsObligatorio)
                {
                    layoutRootDC.GetType().GetProperty(mapeos[0]).SetValue(layoutRootDC, null, null);
                }
                else
                {
                    cbo.SeleccionarPrimerItem();
                }
            }
            else
            {
                for (int y = 0; y < mapeos.Length; y++)
                {
                    if (y == mapeos.Length - 1)
                    {
                        layoutRootDC.GetType().GetProperty(mapeos[y]).SetValue(layoutRootDC, e.NewValue, null);
                    }

                    layoutRootDC = cbo.obtenerPropiedad(mapeos[y], layoutRootDC);
                }
            }

            object DataContextActual = 
                cbo.LayoutRootDataContext.GetType().GetProperty("DataContext").GetValue(cbo.LayoutRootDataContext, null);

            // A SetearLista method on the live entity, when present, receives the full item list
            // before the mapped property is replaced.
            if (DataContextActual.GetType().GetMethod("SetearLista") != null)
            {
                DataContextActual.GetType().GetMethod("SetearLista").Invoke(DataContextActual, new object[] { cbo.ItemsSource });
            }

            DataContextActual.GetType().GetProperty(mapeos[0]).SetValue(
                            DataContextActual,
                            LayoutRootDataContextClon.GetType().GetProperty(mapeos[0]).GetValue(LayoutRootDataContextClon, null),
                            null);

            return e;
        }

        /// <summary>
        /// Propiedad que devuelve el indice seleccionado.
        /// </summary>
        [Browsable(false)]
        [Category("Propiedades VELLELIO")]
        public Int32 SelectedIndex
        {
            get
            {
                Int32 index = 0;

                return index;
            }
            set
            {
            }
        }

        /// <summary>
        /// Propiedad para permitir controlar el tamaño de la lista.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public double WidthLista
        {
            get { return _widthLista; }
            set { _widthLista = value; }
        }

        /// <summary>
        /// Propiedad que determina el numero de digitos para el campo clave.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public int NumeroDigitoClave
        {
            get { return _numeroDigitoClave; }
            set { _numeroDigitoClave = value; }
        }

        /// <summary>
        /// Propiedad para ocultar registros en el control combobox.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string FiltroHQL
        {
            get { return _filtroHQL; }
            set { _filtroHQL = value; }
        }

        /// <summary>
        /// Propiedad que determina si se aceptan o no los items en baja.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool IncluyeBaja
        {
            get { return _incluyeBaja; }
            set { _incluyeBaja = value; }
        }

        /// <summary>
        /// Propiedad para que acepte o no valores nulos.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool EsObligatorio
        {
            get { return _esObligatorio; }
            set { _esObligatorio = value; }
        }

        /// <summary>
        /// Propiedad que indica cuonado un control es subclave de otro para poder navegar entre los controles.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool EsSubClave
        {
            get { return _esSubClave; }

            set 
            { 
                _esSubClave = value;

                // Setting the flag to true turns ModificaRegistro off, so sub-key edits do not
                // mark the record modified; setting it back to false does not turn
                // ModificaRegistro on again.
                if (_esSubClave)
                {
                    ModificaRegistro = false;
                }
            }
        }

        /// <summary>
        /// Propiedad que mustra el total de items cargados.
        /// </summary>
        public int Count
        {
            get
            {
                int registros = 0;

                try
                {
                    // Returns 0 instead of throwing when the list is null or cannot be cast.
                    IEnumerable<object> list = (IEnumerable<object>)ItemsSource;
                    registros = list.Count();
                }
                catch { }

                return registros;
            }
        }

        /// <summary>
        /// Propiedad que indica si el control es la clave que busca las demás ComboDescripción.
        /// </summary>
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

                // Same rule as EsSubClave: a key field does not mark the record modified.
                if (_esClave)
                {
                    ModificaRegistro = false;
                }
            }
        }

        /// <summary>
        /// Indica la obtención de la página conectada.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        [Browsable(false)]
        private Page Page
        {
            get
            {
                // Finds the hosting PaginaBase and returns the first child of its content panel as
                // the page; null outside a PaginaBase.
                object paginabase = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");

                if (paginabase != null)
                {
                    return (Page)((PaginaBase)paginabase).contenido.Children[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Propiedad para obtener el tipo de la página en el control.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        private AdministradorPersistencia PManager
        {
            get
            {
                // Searched afresh on each read: the first AdministradorPersistencia among the
                // page's descendants or, inside a popup, the first child whose type is exactly
                // AdministradorPersistencia; null when neither host exists.
                if (Page != null)
                {
                    List<AdministradorPersistencia> pm = new List<AdministradorPersistencia>();
                    pm = Tools.ObtenerHijos(Page.Content, true).OfType<AdministradorPersistencia>().Cast<AdministradorPersistencia>().ToList();
                    AdministradorPersistencia Manager = pm.FirstOrDefault();

                    return Manager;
                }
                else if (PopupBase != null)
                {
                    List<object> pm = Servicios.Navegacion.BuscarHijos(((PopupBase)PopupBase).Content, new List<object>());

                    AdministradorPersistencia Manager = null;

                    foreach (var item in pm)
                    {
                        if (item.GetType().Equals(typeof(AdministradorPersistencia)))
                        {
                            Manager = (AdministradorPersistencia)item;
                            break;
                        }
                    }
                    
                    return Manager;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Propiedad que permite habilitar o no el control.
        /// </summary>
        public bool Habilitar
        {
            get
            {
                return txtValor.IsEnabled;
            }

            set
            {
                // Affects only the text box: disabling greys its background and keeps the label
                // enabled.
                txtValor.IsEnabled = value;

                if (txtValor.IsEnabled)
                {
                    txtValor.Background = new SolidColorBrush(Colors.White);
                }
                else
                {
                    Color color = Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                    txtEtiqueta.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Propiedad para determinar que el control se encuentra Habilitado/Deshabilitado.
        /// </summary>
        public new bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                // Declared with new, so this code runs only when set through a ComboText
                // reference; the text box and its background follow the value.
                base.IsEnabled = value;

                txtValor.IsEnabled = value;


                if (value)
                {
                    txtValor.Background = new SolidColorBrush(Colors.White);
                }
                else
                {
                    Color color = Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                }
            }
       }

        /// <summary>
        /// Propiedad para indicar el nombre de la entidad para la lista.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string NombreEntidad
        {
            get { return _nombreEntidad; }
            set { _nombreEntidad = value; }
        }
        
        /// <summary>
        /// Busca el item en la lista por Id
        /// </summary>
        public void BuscarXId(int id)
        {
            if (ItemsSource != null)
            {
                // Casts every item to ConsultaGenerica and selects the first with the given Id, or
                // null; with no list loaded SelectedItem is left as it was.
                IEnumerable<ConsultaGenerica> CG = ItemsSource.Cast<ConsultaGenerica>();
                IEnumerable<ConsultaGenerica> list = CG.Where(cg => cg.Id == id);

                if (list.ToList().Count > 0)
                {
                    this.SelectedItem = list.ToList()[0];
                }
                else
                {
                    this.SelectedItem = null;
                }
            }
        }

        /// <summary>
        /// Propiedad para guardar el contenedor inmediato.
        /// </summary>
        public object LayoutRootDataContext
        {
            get { return _layoutRootDataContext; }
            set { _layoutRootDataContext = value; }
        }

        /// <summary>
        /// Propiedad que indica si la lista se abre automáticamente.
        /// </summary>
        public bool DesplegarLista
        {
            get { return _desplegarLista; }
            set { _desplegarLista = value; }
        }

        /// <summary>
        /// Propiedad para indicar el AutoGrabado del disponible.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool AutoGrabarDisponible
        {
            get { return _AutoGrabarDisponible; }
            set { _AutoGrabarDisponible = value; }
        }

        /// <summary>
        /// Propiededad para guardar la informacion del dato disponible (SilverLight).
        /// </summary>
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

                // Switching the mode wires the label hyperlink to the Disponible catalog and sets
                // NombreEntidad, which Recargar needs to be non-empty before it loads anything.
                ActivarModoDisponible();
            }
        }

        /// <summary>
        /// Propiedad que se establece para los datos alfanumericos.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public enumTipoDato TipoDato
        {
            get { return _tipoDato; }

            set 
            { 
                _tipoDato = value;

                // RFC data forces Longitud to 14; setting Longitud afterwards overrides it.
                if (_tipoDato == enumTipoDato.AlfanumericoRFC)
                {
                    _longitud = 14;
                }
            }
        }

        /// <summary>
        /// Propiedad para colocar todo en mayusculas.
        /// </summary>
        public bool ToUpper
        {
            get { return _toUpper; }
            set { _toUpper = value; }
        }

        /// <summary>
        /// Propiedad para el mensaje que se muestra al recibir el foco.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string MensajeFoco
        {
            get
            {
                return _mensajeFoco;
            }

            set
            {
                _mensajeFoco = value;
            }
        }

        /// <summary>
        /// Propoiedad que guarda el control del MensajeFoco.
        /// </summary>
        public ctrlMensajeFoco ControlMensajeFoco
        {
            get { return _controlMensajeFoco; }
            set { _controlMensajeFoco = value; }
        }

        #endregion Propiedades de Administrador

        #region funciones

        /// <summary>
        /// Función que obtiene el objeto silverlight.
        /// </summary>
        public ConsultaGenerica ObtenerItemPorId(string id)
        {
            if (ItemsSource != null)
            {
                // Compares ids as strings, e.g. "7" finds the item with Id 7; null when nothing
                // matches or no list is loaded.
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

        /// <summary>
        /// Función que selecciona todo el texto presente en la caja de texto.
        /// </summary>
        public void SeleccionarTexto()
        {
            this.txtValor.SelectionStart = 0;
            this.txtValor.SelectionLength = this.txtValor.Text.Length;
        }

        /// <summary>
        /// Función que selecciona parte del texto indicado en la caja de texto.
        /// </summary>
        /// <param name="inicio">Indice donde iniciara la selección</param>
        /// <param name="numeroCaracteres">Numero de caracteres a seleccionar.</param>
        public void SeleccionarTexto(Int32 inicio, Int32 numeroCaracteres)
        {
            this.txtValor.SelectionStart = inicio;
            this.txtValor.SelectionLength = numeroCaracteres;
        }

        /// <summary>
        /// Función que valida la complción de la clave.
        /// </summary>
        private void ValidarClaveCapturada()
        {
            // Nothing to do when the key is unchanged since the field got focus.
            if (this.ValorAnterior.Equals(Text))
            {
                return;
            }

            // The list is scanned for an item whose Clave (null counted as "") equals the text: a
            // miss starts a new record with that key, a hit with an Id above 0 loads the entity
            // and then resets the page's button bar to unmodified. When BuscarEntidadFoco was
            // cleared the lookup is skipped once and the flag re-armed.
            if (BuscarEntidadFoco)
            {
                ListaConsultaGenerica list = (ListaConsultaGenerica)ItemsSource;
                ConsultaGenerica scg = new ConsultaGenerica();

                string textoBuscado = Text;
                bool claveEncontrada = false;

                foreach (ConsultaGenerica cg in list)
                {
                    if ((string.IsNullOrEmpty(cg.Clave) ? "" : cg.Clave) == textoBuscado)
                    {
                        scg = cg;
                        claveEncontrada = true;

                        break;
                    }
                }

                if (!(claveEncontrada))
                {
                    LanzarNuevoRegistro(false, textoBuscado);
                }
                else
                {
                    if (PManager != null && SelectedItem != null)
                    {
                        if (scg.Id > 0)
                        {
                            PManager.BuscarEntidadPorId(scg.Id, true, (s, a) =>
                                {
                                    if (this.PaginaBase != null)
                                    {
                                        BarraBotones barra = this.PaginaBase.ObtenerBarraBotones();

                                        if (barra != null)
                                        {
                                            barra.ModificarBarra(false);
                                        }

                                        if (PManager != null)
                                        {
                                            if (!string.IsNullOrEmpty(this.PropiedadMapeo))
                                            {
                                                PManager.ModificarEntidad = true;
                                            }
                                        }
                                    }
                                });
                        }//clave mayor a 0
                    }//pmanager no nullos
                }//la clave existe
            }//foco entidad
            else
            {
                BuscarEntidadFoco = true;
            }
        }

        /// <summary>
        /// Función que regresa el objeto del listbox.
        /// ListBoxItem
        /// </summary>
        private ListBoxItem ObtenerItemSeleccionado(string texto)
        {
            object o = SelectByProperty("ClaveNombre", texto, false);

            if (o != null)
            {
                lstItems.UpdateLayout();

                ListBoxItem lbi = ((ListBoxItem)lstItems.ItemContainerGenerator.ContainerFromItem(o));

                return lbi;
            }

            return null;
        }

        /// <summary>
        /// Función que da acceso al editor del campo disponible.
        /// </summary>
        private void MostrarEditorDisponible()
        {
            if (EsDisponible)
            {
                // The editor is raised above the other parts, made visible, focused after 250 ms
                // and filled with the label text minus its last character, the separator.
                Canvas.SetZIndex(txtEditorDisponible, 999999);

                this.txtEditorDisponible.Visibility = Visibility.Visible;

                txtEditorDisponible.Foco(250);

                this.txtEditorDisponible.Text = this.txtEtiqueta.Text.Substring(0, this.txtEtiqueta.Text.Length - 1);
            }
        }

        /// <summary>
        /// Función que guarda la información del editor del campo disponible.
        /// </summary>
        private void GuardarEtiquetaDisponible(string valor, EventHandler callback = null)
        {
            if (EsDisponible)
            {
                // Same FiltroHQL parsing as the hyperlink handler: "Tipo=2 and Orden=5" sends tipo
                // 2 and orden 5. At least two "name=value" parts are needed, or the indexing or
                // Int32.Parse throws.
                string filtro = FiltroHQL.Replace(" and ", ",");
                int tipo = Int32.Parse(filtro.Split(',')[0].Split('=')[1]);
                int orden = Int32.Parse(filtro.Split(',')[1].Split('=')[1]);

                AjaxRequest ar = new AjaxRequest();

                ar.Uri = "Configuracion/GuardarEtiquetaDisponible";
                ar.Params = new Dictionary<string, object>()
                {
                    {"tipo", tipo},
                    {"orden", orden},
                    {"valor", valor}
                };

                // The response re-enables navigation that the editor's key handler cancelled, then
                // runs the optional callback; the response content is not read.
                ar.AjaxResponse = (s, a) =>
                {
                    CancelarNavegacion = false;

                    if (callback != null)
                    {
                        callback(this, new EventArgs());
                    }
                };

                ar.Request();
            }
        }
        
        /// <summary>
        /// Función que obtiene la información del editor del campo disponible.
        /// </summary>
        private void ObtenerEtiquetaDisponible()
        {
            if (EsDisponible)
            {
                // Fetches the label only when no EditorDisponibleLostFocus handler is attached;
                // each non-empty name in the response overwrites the label, so the last one wins,
                // shown with ":" appended.
                if (EditorDisponibleLostFocus == null)//Indica que no se ha llenado la propiedad con la que se guarda la info.
                {
                    string filtro = FiltroHQL.Replace(" and ", ",");
                    int tipo = Int32.Parse(filtro.Split(',')[0].Split('=')[1]);
                    int orden = Int32.Parse(filtro.Split(',')[1].Split('=')[1]);

                    AjaxRequest ar = new AjaxRequest();

                    
                    ar.Uri = "Configuracion/ObtenerEtiquetasDisponiblesPorOrdenSL";
                    ar.Params = new Dictionary<string, object>()
                    {
                        {"tipo", tipo},
                        {"orden", orden}
                    };

                    ar.AjaxResponse = (s, a) =>
                    {
                        Core.ListaEtiqueta lista = (Core.ListaEtiqueta)JsonManager.ConvertJsonToObject(typeof(Core.ListaEtiqueta), a.Result);

                        foreach (Core.Etiqueta et in lista)
                        {
                            if (!string.IsNullOrEmpty(et.Nombre))
                            {
                                this.txtEtiqueta.Text = string.Format("{0}:", et.Nombre);
                            }
                        }
                    };

                    ar.Request();
                }
            }
        }

        /// <summary>
        /// Función que asigna las características del disponible.
        /// </summary>
        private void ActivarModoDisponible()
        {
            this.EsHipervinculo = EsDisponible;

            if (this._esDisponible)
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                Hipervinculo_onClick += new EventHandler(ComboText_Disponible_Hipervinculo_onClick);
                NombreEntidad = "Disponible";
            }
            else
            {
                Hipervinculo_onClick -= new EventHandler(ComboText_Disponible_Hipervinculo_onClick);
                NombreEntidad = "";
            }
        }

        #region Colores

        /// <summary>
        /// Función que aplica el color al control dependiendo del focus.
        /// </summary>
        private void AplicarColorFondo(bool focus)
        {
            // Only the focused text box gets the focus color; any other case, including no focused
            // element, resets it to white.
            object o = FocusManager.GetFocusedElement();

            if (o != null)
            {
                if (focus && o.Equals(txtValor))
                {
                    Byte r = Convert.ToByte("FB", 16);
                    Byte g = Convert.ToByte("FB", 16);
                    Byte b = Convert.ToByte("BF", 16);

                    Color c = Color.FromArgb(r, r, g, b);

                    txtValor.Background = new SolidColorBrush(c);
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

        #endregion Colores

        #region Eventos de imgButton y txtEtiqueta

        /// <summary>
        /// Evento que sí pulsa el picker para habilitar o quitar la lista.
        /// </summary>
        private void imgTrigger_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Works only when the control and its text box are both enabled; opening focuses the
            // text box first, so its GotFocus handling runs before the list shows.
            if (IsEnabled && Habilitar)
            {
                if (!PopupLista.IsOpen)
                {
                    txtValor.Focus();
                    MostrarLista();
                }
                else
                {
                    OcultarLista();
                }
            }
        }

        /// <summary>
        /// Evento que se ejecuta sí se pulsa la Etiqueta
        /// </summary>
        private void txtEtiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Forwards label clicks only while hyperlink mode is on and someone listens.
            if (Hipervinculo_onClick != null && EsHipervinculo)
            {
                Hipervinculo_onClick(sender, e);
            }
        }
        #endregion Eventos de imgButton y txtEtiqueta

        #region Textbox Opciones

        /// <summary>
        /// Función que controla la longitud de los datos a mostrar.
        /// </summary>
        private void LongitudPermitida(int posicionCursor = -1)
        {
            // Cuts text longer than Longitud, except in Insert mode with exactly one extra
            // character and the caret inside the text. With a caret position it removes the
            // character just before it, the one typed; otherwise it truncates, e.g. Longitud 3 and
            // "12345" give "123" with the caret at the end.
            if (txtValor.Text.Length > _longitud)
            {
                int sSelect = txtValor.SelectionStart;

                if (txtValor.Text.Length != Longitud + 1 ||  !_servicioInsert.TeclaInsert || sSelect >= txtValor.Text.Length)
                {
                    if (posicionCursor > 0)
                    {
                        string p1 = Text.Substring(0, posicionCursor - 1);
                        string p2 = Text.Substring(posicionCursor, Text.Length - posicionCursor);

                        Text = p1 + p2;

                        txtValor.SelectionStart = posicionCursor - 1;
                    }
                    else
                    {
                        txtValor.Text = txtValor.Text.Substring(0, _longitud);
                        txtValor.SelectionStart = txtValor.Text.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Función que coloca el fondo del control en rojo para atraer la atención al usuario que 
        /// los valores que ingreso no son correctos.
        /// </summary>
        private void PonerFondoRojo(KeyEventArgs e = null)
        {
            txtValor.Background = new SolidColorBrush(Colors.Red);
            _esRojo = true;

            // Nested controls (NumeroNivel above 1) also pass the rejected key to
            // ComboText_KeyDown subscribers; e is null when called without key data.
            if (NumeroNivel > 1)
            {
                DispararKEyDown(e);
            }
        }
        
        /// <summary>
        /// Función que evita dos espacios continuos.
        /// </summary>
        private void NoDosCaracteresJuntos(char letra)
        {
            _textChange = "N";

            char[] valor = txtValor.Text.ToCharArray();

            StringBuilder strNuevo = new StringBuilder();
            
            // Drops a character when it and the next are both the given character, so a run
            // collapses to its last one: "a   b" becomes "a b". The text is rewritten, caret at
            // the end, only when something was removed.
            for (int x = 0; x < valor.Length; x++)
            {
                if (x + 1 < valor.Length)
                {
                    if (valor[x] != letra || valor[x + 1] != letra)
                    {
                        strNuevo.Append(valor[x].ToString());
                    }
                }
                else
                {
                    strNuevo.Append(valor[x].ToString());
                }
            }

            if (!(txtValor.Text.Length == strNuevo.Length))
            {
                txtValor.Text = strNuevo.ToString();
                txtValor.SelectionStart = txtValor.Text.Length;
            }
        }
        #endregion Textbox Opciones

        #region Lista
 
        /// <summary>
        /// Función para controlar el Filtro del control.
        /// </summary>
        private void txtItem_Loaded(object sender, RoutedEventArgs e)
        {
            // Binds each row's TextBlock to CampoMostrarLista when it loads, so the shown field
            // follows that property; skipped in the designer.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                TextBlock txt = (TextBlock)sender;
                
                txt.SetBinding(TextBlock.TextProperty, new Binding(CampoMostrarLista));
            }
        }

        /// <summary>
        /// Función que verifica sí el item que se selecciona esta dado de baja.
        /// </summary>
        private void VerificarBaja(object item)
        {
            // Without a highlighted list row, the item is applied unless its EstaBaja value is
            // true, in which case only key fields apply it and other fields do nothing.
            if (item != null && lstItems.SelectedItem == null)
            {
                if (item.GetType().GetProperty("EstaBaja") != null)
                {
                    if (!bool.Parse(item.GetType().GetProperty("EstaBaja").GetValue(item, null).ToString()))
                    {
                        AplicarSeleccion(item);
                    }
                    else if (this.EsClave)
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
                // Otherwise write mode with no item commits an empty selection; in other cases,
                // when the list is neither open nor auto-opening, the highlight moves to the item
                // unless it is the plain default object, and the highlighted row is committed.
                if (ModoEscritura && item == null && lstItems.SelectedItem == null)
                {
                    AplicarSeleccion(null);

                    return;
                }

                if (lstItems.SelectedItem != item && !DesplegarLista && !PopupLista.IsOpen)
                {
                    if (item != null)
                    {
                        if (((object)item.GetType()).ToString() != "System.Object")
                        {
                            lstItems.SelectedItem = item;
                        }
                    }
                }
                AplicarSeleccion(lstItems.SelectedItem);
            }
        }

        /// <summary>
        /// Función que se ejecuta sí el elemento seleccionado no esta dado de baja
        /// </summary>
        public void AplicarSeleccion(object Item)
        {
            // Central commit: stores the item, syncs SelectedId, refreshes the text and right
            // label, loads the entity for key fields and closes the list.
            this.SelectedItem = Item;
            Int32 x = this.SelectedId;

            ItemSeleccionado();
            
            if (EsClave)
            {
                BuscarEntidad();
            }

            OcultarLista();
            if (ElementoSeleccionado != null)
            {
                string mensaje = "";
                // Subscribers hear of the selection only when the item's EstaBaja is not true or
                // the field is a key; otherwise an alert is shown and the method returns before
                // the modified flags and navigation, so focus stays. This check runs only when
                // ElementoSeleccionado has subscribers.
                if (!ValidarElementoBaja(Item, out mensaje) || this.EsClave)
                {
                    ElementoSeleccionado(this, new EventArgs());
                }
                else
                {
                    CajaAlerta.Mostrar("No se puede seleccionar un elemento dado de baja.", enumTipoAlerta.info,
                        enumTipoSecuenciaBotones.Aceptar, null, "");
                    return;
                }
            }//no es nulo

            if (ValorAnterior != null)
            {
                // A committed value that differs from the one on entry marks the bar and manager
                // as modified unless ModificaRegistro is off; the popup's bar is used over the
                // page's when both exist.
                if (ValorAnterior.ToString() != Text && this.ModificaRegistro)
                {
                    BarraBotones barra = null;

                    if (this.PaginaBase != null)
                    {
                        barra = this.PaginaBase.barraBotones1;
                    }
                    
                    if (PopupBase != null)
                    {
                        barra = PopupBase.ObtenerBarraBotones();
                    }

                    if (barra != null)
                    {
                        barra.ModificarBarra(true);
                    }

                    if (PManager != null)
                    {
                        PManager.ModificarEntidad = true;
                    }
                }
            }

            // Non-key fields move to ControlSiguiente unless navigation was cancelled; key fields
            // call LanzarOnControlAdelante instead. Both flags are then reset for the next commit.
            if (!CancelarNavegacion && !EsClave)
            {
                EnviarSiguiente(ControlSiguiente);
            }
            else
            {
                if (EsClave)
                {
                    LanzarOnControlAdelante();
                }
            }

            CancelarNavegacion = false;
            _estaEscribiendo = false;
        }

        /// <summary>
        /// Función que controla la selección del elemento del control.
        /// </summary>
        private bool ItemSeleccionado()
        {
            // Closes the gate so the text writes below are not filtered.
            _textChange = "N";

            object o = FocusManager.GetFocusedElement();
            
            // A required non-key field with no item while its text box is focused turns red,
            // cancels navigation and returns false; every other path returns true.
            if (SelectedItem == null && EsObligatorio && !EsClave && o == txtValor)
            {
                PonerFondoRojo();
                CancelarNavegacion = true;

                return false;
            }

            //si no hay item seleccionado y es obligatorio seleccionamos el primero.
            //Esto aplica tanto por Clave como por descripción.

            if (SelectedItem == null && EsObligatorio && EsClave)
            {
                // A required key field with no item retries the key captured on entry, e.g. "15"
                // looks up key 15, and falls back to the first item when that fails or nothing was
                // captured.
                if ((string)ValorAnterior != "")
                {
                    Int32 val = 0;

                    if (Int32.TryParse((string)ValorAnterior, out val))
                    {
                        BuscarXClave(val);
                    }

                    if (SelectedItem == null)
                    {
                        SeleccionarPrimerItem();
                    }
                }
                else
                {
                    SeleccionarPrimerItem();
                }
            }
            
            // The plain default object is excluded. The text comes from CampoMostrarPropiedad and,
            // when the right column has width and EtiquetaDerechaPropiedad is set, the right label
            // from that property; any failure in this block ends in one error alert.
            if (SelectedItem != null && ((object)SelectedItem.GetType()) != typeof(object))
            {
                #region Lista y configuracion
                try
                {
                    if (SelectedItem.GetType().GetProperty(_campoMostrarPropiedad) == null)
                    {
                        if (!EsClave && !ModoEscritura)
                        {
                            throw new Exception("No se ha indicado la propiedad: \"CampoMostrarPropiedad\" ó la propiedad indicada no existe.");
                        }
                    }

                    txtValor.Text = string.Empty;

                    if (SelectedItem.GetType().GetProperty(CampoMostrarPropiedad).GetValue(
                            SelectedItem, null) != null)
                    {
                        txtValor.Text = SelectedItem.GetType().GetProperty(CampoMostrarPropiedad).GetValue(
                            SelectedItem, null).ToString();
                    }
                    
                    if (WidthEtiquetaDerecha > 0)
                    {
                        if (!string.IsNullOrEmpty(EtiquetaDerechaPropiedad))
                        {
                            if (SelectedItem.GetType().GetProperty(EtiquetaDerechaPropiedad) == null)
                            {
                                throw new Exception("No se ha indicado la propiedad: \"EtiquetaDerechaPropiedad\" ó la propiedad indicada no existe.");
                            }

                            if (SelectedItem.GetType().GetProperty(EtiquetaDerechaPropiedad).GetValue(SelectedItem, null) == null)
                            {
                                throw new Exception("No se ha indicado la propiedad o viene NULL: \"EtiquetaDerechaPropiedad\" ó la propiedad indicada no existe.");
                            }

                            txtEtiquetaDerecha.Text = SelectedItem.GetType().GetProperty(EtiquetaDerechaPropiedad).GetValue(
                                        SelectedItem, null).ToString();
                        }
                        else
                        {
                            txtEtiquetaDerecha.Text = string.Empty;
                        }
                    }
                }
                catch (Exception)
                {
                    CajaAlerta.Mostrar("No se ha indicado la propiedad: \"CampoMostrarPropiedad\"", enumTipoAlerta.error, enumTipoSecuenciaBotones.Aceptar, null);
                }
                #endregion
            }
            else
            {
                // With no item the text and right label are cleared, except in write mode, where
                // the typed text is kept.
                if (!ModoEscritura)
                {
                    txtValor.Text = "";
                    txtEtiquetaDerecha.Text = "";
                }
            }

            return true;
        }
        
        /// <summary>
        /// Función que regresa el primer Id de la lista.
        /// </summary>
        public object ObtenerPrimerId()
        {
            // Returns the first item's Id, or 0 when no items are loaded; the list must be a
            // ListaConsultaGenerica.
            object idRegistro = 0;

            if (NumeroRegistros > 0)
            {
                ListaConsultaGenerica list = (ListaConsultaGenerica)ItemsSource;
                return list[0].Id;
            }
            else
            {
                return idRegistro;
            }
        }

        /// <summary>
        /// Función para seleccionar el primer item de la lista.
        /// </summary>
        public void SeleccionarPrimerItem()
        {
            if (ItemsSource != null)
            {
                IEnumerable<object> iList = ItemsSource.Cast<object>();

                if (iList.Count() > 0)
                {
                    // Selects the first item at once, then after 100 ms syncs SelectedId and, if
                    // the text box still has focus, runs the full commit through VerificarBaja,
                    // which may move focus on.
                    this.SelectedItem = iList.First();
                    
                    Tools.TimerUnaSolaVez(100, (s, a) =>
                    {
                        Int32 sid = SelectedId;
                        
                        if (FocusManager.GetFocusedElement() == txtValor)
                        {
                            VerificarBaja(SelectedItem);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Evento que se ejecuta al seleccionar un item de la lista.
        /// </summary>
        private void StackPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Commits the current selection and clears the flag that made LostFocus skip its
            // checks while the click was in progress.
            VerificarBaja(SelectedItem);
            
            e.Handled = true;
            _mouseClickLista = false;
        }

        /// <summary>
        /// Evento que se lanza al dar clic en el item de la lista.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _mouseClickLista = true;
        }

        /// <summary>
        /// Evento que se lanza al dar clic en la lista.
        /// </summary>
        private void lstItems_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            _mouseClickLista = true;
        }

        /// <summary>
        /// Evento que se lanza cuando se da clic en la lista.
        /// </summary>
        private void PopupLista_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            _mouseClickLista = true;
        }

        /// <summary>
        /// Función que realiza la carga de datos para el combo.
        /// </summary>
        /// <param name="filtro"></param>
        /// <param name="callBack"></param>
        /// <param name="busy"></param>
        public void Recargar(string filtro, EventHandler callBack = null, BusyIndicator busy = null, string extra = "0")
        {
            // Remembers the filter so later reloads without one, such as F9, reuse it.
            _filtroHQL = filtro;

            // A new manager per call; its ResultadoLista handler installs the result as
            // ItemsSource, stops the busy indicator and runs the callback. After 200 ms a required
            // field with exactly one item and focus in its text box selects that item when
            // NavegaAutomatico is set.
            AdministradorPersistencia apm = new AdministradorPersistencia();

            if (!string.IsNullOrEmpty(NombreEntidad))
            {
                apm.ResultadoLista += (s, a) =>
                {
                    EventHandler eve = null;
                    ComboTextBinding();

                    if (s != null)
                    {
                        this.ItemsSource = (ListaConsultaGenerica)s;

                        Tools.TimerUnaSolaVez(200, eve = (ss, aa) =>
                        {
                            if (Count == 1 && EsObligatorio && FocusManager.GetFocusedElement() == txtValor)
                            {
                                if (NavegaAutomatico)
                                {
                                    SeleccionarPrimerItem();
                                }
                            }
                        });
                    }

                    if (busy != null)
                    {
                        busy.IsBusy = false;
                    }

                    if (callBack != null)
                    {
                        callBack(this, new EventArgs());
                    }
                };

                if (busy != null)
                {
                    busy.IsBusy = true;
                }

                // The request manager comes from the hosting page or popup; it is null outside
                // both.
                RequestManager rm = null;

                if (this.PaginaBase != null)
                {
                    rm = this.PaginaBase.RequestManager;
                }
                else if (PopupBase != null)
                {
                    rm = PopupBase.RequestManager;
                }

                apm.LlenarControlLista(this.NombreEntidad, this._numeroDigitoClave.ToString(), _filtroHQL, _incluyeBaja, rm, extra, AplicarPermisos);
            }
            else
            {
                // Without NombreEntidad nothing is loaded, but the callback still runs.
                if (callBack != null)
                {
                    callBack(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Función que realiza la asignación de cada item a la lista del control para que se desplieguen.
        /// </summary>
        private void ComboTextBinding()
        {
            // Binds SelectedId two-way to the mapped property: inside a DataGridCell to the cell's
            // data context, elsewhere to the DataContext of the element named LayoutRoot_Fuente,
            // e.g. "ClienteId" binds to "DataContext.ClienteId". An empty PropiedadMapeo binds
            // nothing.
            if (PropiedadMapeo != "")
            {
                if (((object)Parent).GetType() == typeof(DataGridCell))
                {
                    SetBinding(_selectedId, new Binding("Parent.DataContext." + PropiedadMapeo) { Mode = BindingMode.TwoWay });
                }
                else
                {
                    SetBinding(_selectedId, new Binding("DataContext." + PropiedadMapeo) { ElementName = "LayoutRoot_Fuente", Mode = BindingMode.TwoWay });
                }
            }
        }

        /// <summary>
        /// Función que realiza la búsqueda del texto del campo.
        /// </summary>
        private void filtradoTexto(string filtro = "")
        {
            if (string.IsNullOrEmpty(filtro))
            {
                // The typed text is uppercased and both sides lose the accents on Á É Í Ó Ú, so
                // "jose" matches "José Pérez"; matching is a substring test on the
                // CampoMostrarLista value.
                filtro = txtValor.Text.ToUpper();
            }

            if (ItemsSource != null)
            {
                if (!string.IsNullOrEmpty(filtro))
                {
                    if (ItemsSource.Cast<object>().Count() > 0)
                    {
                        IEnumerable<object> iList = ItemsSource.Cast<object>().Where(l =>
                        
                            l.GetType().GetProperty(CampoMostrarLista).GetValue(l, null).ToString().ToUpper().Replace("Á", "A").Replace("É", "E").
                            Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U").Contains(filtro.Replace("Á", "A").Replace("É", "E").Replace("Í", "I").
                            Replace("Ó", "O").Replace("Ú", "U")));
                        
                        if (iList.Cast<object>().Count() > 0)
                        {
                            // Rows are replaced and the first highlighted only while typing; the
                            // popup then opens when DesplegarLista allows it, except for
                            // alphabetic key fields, where it stays closed.
                            if (_estaEscribiendo)
                            {
                                //buscar la lista.
                                lstItems.ItemsSource = iList.Cast<object>();
                                lstItems.SelectedIndex = 0;

                                if (!PopupLista.IsOpen)
                                {
                                    if (EsClave && TipoDato.Equals(enumTipoDato.Alfabetico))
                                    {
                                        PopupLista.IsOpen = false;
                                    }
                                    else
                                    {
                                        if (DesplegarLista)
                                        {
                                            PopupLista.IsOpen = true;
                                        }
                                    }
                                }
                            }
                        }
                        else// no hay datos en el filtro
                        {
                            // No match hides the list; in write mode it also clears the selected
                            // id so free text is not tied to an earlier item.
                            OcultarLista();

                            if (ModoEscritura)
                            {
                                SelectedId = 0;
                                lstItems.SelectedItem = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Función para re-dimencionar el Stackpanel.
        /// </summary>
        private void StackPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Each row is made 5 pixels narrower than the list once the list is wider than 12
            // pixels.
            if (lstItems.ActualWidth > 12)
            {
                StackPanel sp = (StackPanel)sender;

                sp.Width = lstItems.ActualWidth - 5;
            }
        }

        /// <summary>
        /// Evento que se ejcutar al cambiar la seleccion.
        /// </summary>
        private void lstItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DateTime momento = DateTime.Now;

            // Control de tiempo para evitar múltiples ejecuciones del evento de seleccion.
            if (this.CambioSelccion != null)
            {
                // The first change fires CambioSelccion at once; later ones fire only when
                // TimeSpan.Seconds of the gap since the previous change is at least 1. The
                // timestamp moves on every change, so changes 0.4 s apart keep being suppressed.
                if (!_ultimoCambioSeleccion.HasValue)
                {
                    _ultimoCambioSeleccion = momento;

                    CambioSelccion(this, e);
                }
                else
                {
                    TimeSpan ts = momento - _ultimoCambioSeleccion.Value;
                    
                    _ultimoCambioSeleccion = momento;

                    if (ts.Seconds >= 1)
                    {
                        CambioSelccion(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// Función que selecciona la información de la entidad
        /// </summary>
        private void BuscarEntidad()
        {
            // Loads the full entity for the selected item's Id; nothing happens without both a
            // manager and a selection.
            if (PManager != null && SelectedItem != null)
            {
                PManager.BuscarEntidadPorId(SelectedItem.GetType().GetProperty("Id").GetValue(SelectedItem, null));
            }
        }

        /// <summary>
        /// Función que realiza la búsqueda de los valores por Clave.
        /// </summary>
        public void BuscarXClave(int clave)
        {
            if (ItemsSource != null)
            {
                // Compares the key with the text of CampoMostrarPropiedad, e.g. clave 7 finds the
                // item whose Clave is "7". Without a match it falls back to the first item whose
                // property parses as an integer; errors during that scan are ignored.
                IEnumerable<object> iList = ItemsSource.Cast<object>().Where(cg =>
                    cg.GetType().GetProperty(CampoMostrarPropiedad).GetValue(cg, null).ToString() == clave.ToString());

                if (iList.Cast<object>().Count() > 0)
                {
                    this.SelectedItem = iList.ToList()[0];
                }
                else
                {
                    this.SelectedItem = null;
                }

                if (this.SelectedItem == null)
                {
                    try
                    {
                        foreach (var item in ItemsSource)
                        {
                            int numClave = 10000;

                            bool trot = int.TryParse(item.GetType().GetProperty(this.CampoMostrarPropiedad).GetValue(item, null).ToString(), out numClave);

                            if (trot)
                            {
                                iList = new List<object>() { item };
                                break;
                            }
                        }


                    }
                    catch { }


                    if (iList.Cast<object>().Count() > 0)
                    {
                        this.SelectedItem = iList.ToList()[0];
                    }
                    else
                    {
                        this.SelectedItem = null;
                    }
                }
            }
            else
            {
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Función para abrir la lista.
        /// </summary>
        public void MostrarLista()
        {
            // Opens only with a loaded, non-empty list on an enabled control; an empty list just
            // hides the popup.
            if (ItemsSource != null && IsEnabled && Habilitar)
            {
                if (ItemsSource.Cast<object>().Count() > 0)
                {
                    // Long lists with empty text open with the first 100 rows, then after 1 s the
                    // full list replaces them and 500 ms later the selection is scrolled into
                    // view; other lists open directly and scroll after 500 ms.
                    if (ItemsSource.Cast<object>().Count() > 100 && string.IsNullOrEmpty(txtValor.Text))
                    {
                        List<object> listaReducida = new List<object>();

                        for (int x = 0; x < 100; x++)
                        {
                            listaReducida.Add(_itemsSource.Cast<object>().ElementAt(x));
                        }

                        lstItems.ItemsSource = listaReducida;
                        PopupLista.IsOpen = true;
                        ActualizarAltoLista();

                        Tools.TimerUnaSolaVez(1000, (s, a) =>
                        {
                            lstItems.ItemsSource = _itemsSource;

                            if (SelectedItem != null)
                            {
                                Tools.TimerUnaSolaVez(500, (ss, aa) =>
                                {
                                    lstItems.ScrollIntoView(SelectedItem);
                                    lstItems.UpdateLayout();
                                });
                            }
                        });
                    }
                    else
                    {
                        PopupLista.IsOpen = true;
                        ActualizarAltoLista();
                        
                        if (SelectedItem != null)
                        {
                            Tools.TimerUnaSolaVez(500, (s, a) =>
                            {
                                lstItems.ScrollIntoView(SelectedItem);
                                lstItems.UpdateLayout();
                            });
                        }
                    }
                }
                else
                {
                    OcultarLista();
                }
            }
        }

        /// <summary>
        /// Función para actualizar el alto de la lista.
        /// </summary>
        private void ActualizarAltoLista()
        {
            // Measures the popup's position, then after layout and 100 ms keeps the list 45 pixels
            // above the window bottom: at Y 500 with a 300-pixel list in a 700-pixel window, 800 ≥
            // 655, so MaxHeight = 700 − 500 − 45 = 155. A fitting list gets window height minus
            // 45, except on the first call.
            Point posXY = Tools.ObtenerPosicionControl(this.PopupLista);

            lstItems.UpdateLayout();

            //asignar una accion luego de la actualizacion en la interfaz.
            this.PopupLista.Dispatcher.BeginInvoke(() =>
            {
                Tools.TimerUnaSolaVez(100, (s, a) =>
                {
                    double altoLista = lstItems.ActualHeight;
                    double altoAplicacion = Tools.ObtenerAltoExplorador();

                    if (this._altoInicial.Equals(-1))
                    {
                        this._altoInicial = altoLista;
                    }

                    if ((posXY.Y + altoLista) >= altoAplicacion - 45)
                    {
                        double alto = altoAplicacion - posXY.Y - 45;

                        if (alto > 0)
                        {
                            lstItems.MaxHeight = alto;
                        }
                    }
                    else
                    {
                        if (!_esPrimerFoco)
                        {
                            lstItems.MaxHeight = altoAplicacion - 45;
                        }
                    }

                    lstItems.UpdateLayout();

                    _esPrimerFoco = false;

                });
            });
        }

        /// <summary>
        /// Función para cerrar la lista.
        /// </summary>
        public void OcultarLista()
        {
            // Also hides the focus message and, after 200 ms, restores the full list.
            PopupLista.IsOpen = false;

            if (ControlMensajeFoco != null)
            {
                ControlMensajeFoco.Visibility = Visibility.Collapsed;
            }

            restablecerLista();
        }

        /// <summary>
        /// Función que restablece la lista con la última cargada.
        /// </summary>
        public void restablecerLista()
        {
            // After 200 ms the list shows all loaded items again and highlights SelectedItem,
            // undoing any filter or 100-row limit.
            Tools.TimerUnaSolaVez(200, (s, a) =>
            {
                lstItems.ItemsSource = ItemsSource;
                lstItems.SelectedItem = SelectedItem;
            });
        }

        /// <summary>
        /// Función Seleccionar el Item con su propiedad y valor.
        /// </summary>
        public object SelectByProperty(string PropertyName, object Value, bool seleccionar = true)
        {
            // Returns the first item whose property Equals Value; a null Value matches the first
            // item whose property is null, and items lacking the property are skipped. With
            // seleccionar true a match also becomes SelectedItem and refreshes the text; no match
            // leaves the selection and returns null.
            object ieob = null;

            if (ItemsSource != null)
            {
                List<object> lstitems = ItemsSource.Cast<object>().ToList();

                foreach (object item in ItemsSource.Cast<object>().ToList())
                {
                    if (item.GetType().GetProperty(PropertyName) != null)
                    {
                        if (item.GetType().GetProperty(PropertyName).GetValue(item, null) != null)
                        {
                            if (item.GetType().GetProperty(PropertyName).GetValue(item, null).Equals(Value))
                            {
                                ieob = item;
                                break;
                            }
                        }
                        else
                        {
                            if (Value == null)
                            {
                                ieob = item;
                                break;
                            }
                        }
                    }
                }

                if (ieob != null)
                {
                    if (seleccionar)
                    {
                        this.SelectedItem = ieob;
                        ItemSeleccionado();
                    }
                }
            }

            return ieob;
        }

        /// <summary>
        /// Función que asigna el valor al editor Disponible.
        /// </summary>
        private void AsignarValorEditor()
        {
            // Closes the editor and copies its text into the label with ":" appended; an empty
            // editor leaves the label unchanged.
            txtEditorDisponible.Visibility = Visibility.Collapsed;

            if (!string.IsNullOrEmpty(txtEditorDisponible.Text))
            {
                this.txtEtiqueta.Text = string.Format("{0}:", txtEditorDisponible.Text);
            }
        }

        #endregion Lista

        /// <summary>
        /// Permite posicionar la lista de manera correcta al usuario.
        /// </summary>
        private void txtValor_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The list is at least WidthLista wide and grows with the text box: a 150-pixel text
            // box with WidthLista 100 gives a 167-pixel list and a 172-pixel popup.
            if (txtValor.RenderSize.Width > this.WidthLista)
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

        /// <summary>
        /// Función generica que permite obtener una propiedad dinámicamente.
        /// </summary>
        private object obtenerPropiedad(string nombrePropiedad, object fuente)
        {
            // Reads a property by name and, when it is null, fills it with a new instance of its
            // declared type, which needs a parameterless constructor, so AsignarSelectedId can
            // walk a path through unset objects.
            if (fuente.GetType().GetProperty(nombrePropiedad).GetValue(fuente, null) == null)
            {
                fuente.GetType().GetProperty(nombrePropiedad).SetValue(fuente, Activator.CreateInstance(fuente.GetType().
                    GetProperty(nombrePropiedad).PropertyType, null), null);
            }

            return fuente.GetType().GetProperty(nombrePropiedad).GetValue(fuente, null);
        }

        #region Utiles y Comportamientos

        /// <summary>
        /// Función que verifica sí es una letra sin puntuación.
        /// </summary>
        private bool esLetra(KeyEventArgs e)
        {
            bool letra = false;

            #region arreglo de letras

            // Letters A to Z plus Enter, Delete, Backspace and the arrow keys count as allowed, so
            // alphabetic fields keep editing and navigation; one extra platform key code is also
            // accepted.
            List<Key> arrLetras = new List<Key>();
            arrLetras.Add(Key.A);
            arrLetras.Add(Key.B);
            arrLetras.Add(Key.C);
            arrLetras.Add(Key.D);
            arrLetras.Add(Key.E);
            arrLetras.Add(Key.F);
            arrLetras.Add(Key.G);
            arrLetras.Add(Key.H);
            arrLetras.Add(Key.I);
            arrLetras.Add(Key.J);
            arrLetras.Add(Key.K);
            arrLetras.Add(Key.L);
            arrLetras.Add(Key.M);
            arrLetras.Add(Key.N);
            arrLetras.Add(Key.O);
            arrLetras.Add(Key.P);
            arrLetras.Add(Key.Q);
            arrLetras.Add(Key.R);
            arrLetras.Add(Key.S);
            arrLetras.Add(Key.T);
            arrLetras.Add(Key.U);
            arrLetras.Add(Key.V);
            arrLetras.Add(Key.W);
            arrLetras.Add(Key.X);
            arrLetras.Add(Key.Y);
            arrLetras.Add(Key.Z);
            arrLetras.Add(Key.Enter);
            arrLetras.Add(Key.Delete);
            arrLetras.Add(Key.Back);
            arrLetras.Add(Key.Right);
            arrLetras.Add(Key.Left);
            arrLetras.Add(Key.Down);
            arrLetras.Add(Key.Up);

            #endregion

            IEnumerable<Key> l = arrLetras.Where(t => t == e.Key);
            
            if (l.ToList().Count == 1)
            {
                letra = true;
            }

            if (e.PlatformKeyCode == 192)
            {
                letra = true;
            }

            return letra;
        }

        /// <summary>
        /// Función que muestra el mensaje de foco.
        /// </summary>
        private void MostrarMensajeFoco()
        {
            // Places the note 20 pixels above the control, offset horizontally by the combined
            // width of grid columns 0 to 2.
            double acumulado = LayoutRoot.ColumnDefinitions[0].Width.Value + LayoutRoot.ColumnDefinitions[1].Width.Value + LayoutRoot.ColumnDefinitions[2].Width.Value;

            this.ControlMensajeFoco = ctrlMensajeFoco.Mostrar(MensajeFoco, this.LayoutRoot, new Thickness(acumulado, -20, 0, 0), enumColorMensajeFoco.Amarillo);
        }

        /// <summary>
        /// Función que oculta el mensaje de foco.
        /// </summary>
        private void OcultarMensajeFoco()
        {
            if (ControlMensajeFoco != null)
            {
                ControlMensajeFoco.Cerrar();
            }
        }

        /// <summary>
        /// Función que verifica sí es un número para los controles tipo textbox.
        /// </summary>
        private bool esNumero(KeyEventArgs e)
        {
            bool numero = false;

            #region arreglo nums

            // Top-row and keypad digit keys; the Numerico check in txtValor_KeyDown adds its own
            // list of allowed control keys.
            List<Key> arr = new List<Key>();
            arr.Add(Key.D0);
            arr.Add(Key.D1);
            arr.Add(Key.D2);
            arr.Add(Key.D3);
            arr.Add(Key.D4);
            arr.Add(Key.D5);
            arr.Add(Key.D6);
            arr.Add(Key.D7);
            arr.Add(Key.D8);
            arr.Add(Key.D9);
            arr.Add(Key.NumPad0);
            arr.Add(Key.NumPad1);
            arr.Add(Key.NumPad2);
            arr.Add(Key.NumPad3);
            arr.Add(Key.NumPad4);
            arr.Add(Key.NumPad5);
            arr.Add(Key.NumPad6);
            arr.Add(Key.NumPad7);
            arr.Add(Key.NumPad8);
            arr.Add(Key.NumPad9);

            #endregion

            IEnumerable<Key> l = arr.Where(t => t == e.Key);
            
            if (l.ToList().Count == 1)
            {
                numero = true;
            }

            return numero;
        }
        
        /// <summary>
        /// Función que valida las expresiones regulares para alfanuméricos.
        /// </summary>
        private void ValidarExpresion(string Expresion)
        {
            // Removes every match of the pattern; if anything went, it flashes red, rewrites the
            // text with the gate closed and moves the caret back by the number removed, never
            // below 0: "12a3" with the caret at 3 becomes "123" with the caret at 2.
            string outTexto1 =
                            System.Text.RegularExpressions.Regex.Replace(txtValor.Text, Expresion, "");

            if (outTexto1.Length != txtValor.Text.Length)
            {
                PonerFondoRojo();
                Tools.TimerUnaSolaVez(100, (s, a) =>
                {
                    AplicarColorFondo(true);
                });

                _textChange = "N";

                //Validar la longitud del campo para verificar el movimiento del control.
                int iValorNum = txtValor.SelectionStart - (txtValor.Text.Length - outTexto1.Length);
                txtValor.Text = outTexto1;

                txtValor.SelectionStart = iValorNum < 0 ? 0 : iValorNum;
            }
        }

        /// <summary>
        /// Función que valida las teclas de navegación siguiente
        /// </summary>
        private bool teclaNavegacionSiguiente(KeyEventArgs e)
        {
            // Forward keys are Enter, Tab without modifiers and Down while the popup is closed; a
            // match also marks the key handled, so every call is a check with that side effect.
            bool naveg = false;

            switch (e.Key)
            {
                case Key.Enter:
                    naveg = true;
                    e.Handled = true;
                    break;
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.None)
                    {
                        naveg = true;
                        e.Handled = true;
                    }
                    break;
                case Key.Down:
                    if (!PopupLista.IsOpen)
                    {
                        naveg = true;
                        e.Handled = true;
                    }
                    break;
                default:
                    break;
            }

            return naveg;
        }

        /// <summary>
        /// Función que valida las teclas de navegación anterior
        /// </summary>
        private bool teclaNavegacionAnterior(KeyEventArgs e)
        {
            // Backward keys are Escape, Shift+Tab and Up while the popup is closed, marked handled
            // the same way.
            bool naveg = false;

            switch (e.Key)
            {
                case Key.Escape:
                    naveg = true;
                    e.Handled = true;
                    break;
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        naveg = true;
                        e.Handled = true;
                    }
                    break;
                case Key.Up:
                    if (!PopupLista.IsOpen)
                    {
                        naveg = true;
                        e.Handled = true;
                    }
                    break;
                default:
                    break;
            }

            return naveg;
        }

        /// <summary>
        /// Función que permite la navegación utilizando el teclado con la lista abierta.
        /// </summary>
        private void NavegacionLista(KeyEventArgs e)
        {
            if (PopupLista.IsOpen)
            {
                // Runs only with the popup open, when Up and Down are not navigation keys; the
                // highlight stops at the first and last rows.
                switch (e.Key)
                {
                    case Key.Up:
                        if (lstItems.SelectedIndex > 0)
                        {
                            lstItems.SelectedIndex -= 1;
                        }

                        e.Handled = true;
                        break;
                    case Key.Down:
                        if (lstItems.SelectedIndex < lstItems.Items.Count - 1)
                        {
                            lstItems.SelectedIndex += 1;
                        }

                        e.Handled = true;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion Utiles y Comportamientos

        #endregion funciones
    }
}
