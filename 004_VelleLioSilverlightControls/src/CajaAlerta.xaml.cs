/*
 * Shows a modal alert dialog inside a Silverlight Popup and reports which button the user chose.
 * Mostrar builds the dialog and wraps it in a transparent page-sized Grid that swallows left
 * clicks. It then disables the background through HabilitarFondo and opens the popup. The
 * constructors store the message, type, button sequence and callback, then wire the handlers. On
 * Loaded the dialog fills its texts, shows the buttons for the sequence, and after short timers
 * resizes itself and sets focus. A button click, the close image or an accelerator key closes the
 * popup, re-enables the background and calls the callback with the chosen enumTipoBotonAlerta
 * passed as sender.
 */
namespace VelleLio.Silverlight.Controls {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Microsoft.Expression.Interactivity.Layout;
    using VelleLio.Silverlight.Controls.Core;

    public partial class CajaAlerta : UserControl  {
        private string _titulo;
        /// <summary>
        /// Its ToString() picks the icon file in Loaded, so enum member names must match the image
        /// file names.
        /// </summary>
        private enumTipoAlerta _tipo;
        private string _mensaje;
        /// <summary>
        /// Drives which buttons Loaded makes visible, which one gets focus and the minimum width of
        /// the dialog.
        /// </summary>
        private enumTipoSecuenciaBotones _secuenciaBotones;
        /// <summary>
        /// Null means the default focus of the sequence is used; it is read only for the SiNo and
        /// SiNoCancelar sequences.
        /// </summary>
        private enumTipoBotonAlerta? _enviarFoco;
        /// <summary>
        /// Called when the dialog closes. It receives the chosen enumTipoBotonAlerta boxed as the
        /// sender argument, so handlers cast sender to read the answer; the EventArgs carries
        /// nothing.
        /// </summary>
        private EventHandler _callback;
        /// <summary>
        /// Every close path sets IsOpen to false on this popup, so a dialog built directly with a
        /// constructor must have Popup assigned before the user can press a button or key.
        /// </summary>
        private Popup _popup;
        /// <summary>
        /// Filled inside Loaded's 50 ms timer with the visible buttons in display order.
        /// </summary>
        private List<Boton> _itemsBotones;

        public Popup Popup {
            get { return this._popup; }
            set { this._popup = value; }
        }

        public List<Boton> ItemsBotones {
            get { return this._itemsBotones; }
            set { this._itemsBotones = value; }
        }

        /// <summary>
        /// In Loaded, a Width still equal to this value is taken to mean the caller did not widen
        /// the dialog, and only then is the dialog widened automatically for long messages.
        /// </summary>
        private double _defaultWidth = 270;
        private double _defaultHeight = 120;

        /// <summary>
        /// Short form: it does not touch the button texts or the width, and it leaves the focus
        /// override null. InitializeComponent must come first because the later calls use the named
        /// XAML elements.
        /// </summary>
        public CajaAlerta(string mensaje, enumTipoAlerta tipo, enumTipoSecuenciaBotones secuenciaBotones, EventHandler callBack = null) {
             InitializeComponent();
             // Defaults runs before the field assignments so that width, height and the button
             // list exist before Loaded runs.
             Defaults();
             setTitulo();
             this._tipo = tipo;
             this._mensaje = mensaje;
             this._secuenciaBotones = secuenciaBotones;
             this._callback = callBack;
             this.AddHandlers();
        }

        /// <summary>
        /// Full form used by Mostrar. An empty titulo keeps the title chosen by setTitulo. width
        /// applies only above 270: 200 leaves the dialog at 270, while 400 sets 400, which also
        /// keeps Loaded from widening it to 600.
        /// </summary>
        public CajaAlerta(string mensaje,
                          enumTipoAlerta tipo,
                          enumTipoSecuenciaBotones secuenciaBotones,
                          EventHandler callBack = null,
                          string titulo = "",
                          string textoBotonAceptar = "_Aceptar",
                          string textoBotonSi = "_Si",
                          string textoBotonNo = "_No",
                          string textoBotonCancelar = "_Cancelar",
                          double width = 270,
                          enumTipoBotonAlerta? enviarFoco = null) {
            InitializeComponent();
            Defaults();
            setTitulo();
            if (titulo != "") {
                this._titulo = titulo;
            }

            this._tipo = tipo;
            this._mensaje = mensaje;
            this._enviarFoco = enviarFoco;
            this._secuenciaBotones = secuenciaBotones;
            this._callback = callBack;
            this.btnAceptar.Texto = textoBotonAceptar;
            this.btnSi.Texto = textoBotonSi;
            this.btnNo.Texto = textoBotonNo;
            this.btnCancelar.Texto = textoBotonCancelar;
            if (width > this._defaultWidth) {
                this.Width = width;
            }
            // Handlers are attached last, after every field that Loaded reads has been set.
            this.AddHandlers();
        }

        /// <summary>
        /// Runs when the dialog enters the visual tree. A message longer than 100 characters widens
        /// a default-width dialog to 600. For example, 120 characters at width 270 gives 600, but a
        /// caller width of 400 is kept.
        /// </summary>
        private void CajaAlerta_Loaded(object sender, RoutedEventArgs e) {
              this.txtTitlo.Text = this._titulo;
              this.txtMensaje.Text = this._mensaje;
              if (this.Width == this._defaultWidth) {
                  if (this.txtMensaje.Text.Length > 100) {
                      this.Width = 600;
                  }
              }

              #region Recalcular alto cajaAlerta
              // After 100 ms, once the message has been laid out, text taller than 40 makes its
              // row fit the text and the dialog height becomes 60 plus that row. For example,
              // ActualHeight 80 gives a row of 90 and a dialog of 150; text at 40 or less keeps
              // the row's existing height.
              VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, 
                delegate(object ss, EventArgs aa) {
                    if (this.txtMensaje.ActualHeight > 40) {
                        this.LayoutRoot.RowDefinitions[2].Height = new GridLength(this.txtMensaje.ActualHeight + 10);
                    }

                    this.Height = 60 + this.LayoutRoot.RowDefinitions[2].Height.Value;
                }
              );
              #endregion
            #region Secuencias de botones
            // Captured by the 50 ms timer below. It stays 0 for the Aceptar sequence, so that case
            // never widens the dialog.
            double totalSize = 0d;

            // Only visibility changes here. btnAceptar is never switched on, so the Aceptar and
            // AceptarCancelar sequences rely on its existing visibility.
            switch (this._secuenciaBotones) {
                case enumTipoSecuenciaBotones.AceptarCancelar:
                    btnCancelar.Visibility = Visibility.Visible;
                    break;
                case enumTipoSecuenciaBotones.SiNo:
                    btnAceptar.Visibility = Visibility.Collapsed;
                    btnSi.Visibility = Visibility.Visible;
                    btnNo.Visibility = Visibility.Visible;
                    break;
                case enumTipoSecuenciaBotones.SiNoCancelar:
                    btnAceptar.Visibility = Visibility.Collapsed;
                    btnSi.Visibility = Visibility.Visible;
                    btnNo.Visibility = Visibility.Visible;
                    btnCancelar.Visibility = Visibility.Visible;
                    break;
            }

            #endregion
            // The 50 ms delay lets the buttons get ActualWidth values. The minimum width is the
            // sum of the visible button widths plus 30; Si 80 and No 80 give 190, so a dialog with
            // ActualWidth 170 is set to 190.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(50,
            delegate(object s, EventArgs a) {
                #region Determinar el tamaño para ajustar el mensaje
                switch (this._secuenciaBotones) {
                    case enumTipoSecuenciaBotones.Aceptar:
                        btnAceptar.Focus();
                        ItemsBotones.Add(this.btnAceptar);
                        break;
                    case enumTipoSecuenciaBotones.AceptarCancelar:
                        totalSize = this.btnAceptar.ActualWidth + this.btnCancelar.ActualWidth + 30;
                        // AceptarCancelar always focuses Cancelar; enviarFoco is not consulted for
                        // this sequence.
                        btnCancelar.Focus();
                        ItemsBotones.Add(this.btnAceptar);
                        ItemsBotones.Add(this.btnCancelar);
                        break;
                    case enumTipoSecuenciaBotones.SiNo:
                        totalSize = this.btnSi.ActualWidth + this.btnNo.ActualWidth + 30;
                        // Without an override, SiNo focuses No; only Si moves the focus, and any
                        // other value also lands on No.
                        if (this._enviarFoco == null) {
                            btnNo.Focus();
                        } else {
                            if (this._enviarFoco.Equals(enumTipoBotonAlerta.Si)) {
                                btnSi.Focus();
                            } else {
                                btnNo.Focus();
                            }
                        }
                        ItemsBotones.Add(this.btnSi);
                        ItemsBotones.Add(this.btnNo);
                        break;
                    case enumTipoSecuenciaBotones.SiNoCancelar:
                        totalSize = this.btnSi.ActualWidth + this.btnNo.ActualWidth + this.btnCancelar.ActualWidth + 30;
                        ItemsBotones.Add(this.btnSi);
                        ItemsBotones.Add(this.btnNo);
                        ItemsBotones.Add(this.btnCancelar);
                        // The default focus is Cancelar; Si or No override it, and any other value
                        // falls back to Cancelar.
                        if (this._enviarFoco == null) {
                            btnCancelar.Focus();
                        } else {
                            if (this._enviarFoco.Equals(enumTipoBotonAlerta.Si)) {
                                btnSi.Focus();
                            } else {
                                if (this._enviarFoco.Equals(enumTipoBotonAlerta.No)) {
                                    btnNo.Focus();
                                } else {
                                    btnCancelar.Focus();
                                }
                            }
                        }
                        break;
                }
                if (this.ActualWidth < totalSize) {
                    this.Width = totalSize;
                }
                #endregion
            }
            );
            // The icon path is built from the enum name; for example, info gives icon-info.png
            // under Content/Imagenes/CajaAlerta in this assembly.
            this.imgTipoAlerta.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/Imagenes/CajaAlerta/icon-" + this._tipo.ToString() + ".png", UriKind.Relative));
        }
        /// <summary>
        /// Keyboard accelerators: A, C, N and S choose a button only while that button is visible,
        /// so S does nothing in an AceptarCancelar dialog. Escape always reports Salir; any other
        /// key is left unhandled and the dialog stays open.
        /// </summary>
        private void CajaAlerta_KeyDown(object sender, KeyEventArgs e) {
            enumTipoBotonAlerta _boton = enumTipoBotonAlerta.Ninguno;
            bool teclaValida = false;
            switch (e.Key) {
                case Key.A:
                    if (this.btnAceptar.Visibility == Visibility.Visible) {
                        teclaValida = true;
                        _boton = enumTipoBotonAlerta.Aceptar;
                    }
                    break;
                case Key.C:
                    if (this.btnCancelar.Visibility == Visibility.Visible) {
                        teclaValida = true;
                        _boton = enumTipoBotonAlerta.Cancelar;
                    }
                    break;
                case Key.N:
                    if (this.btnNo.Visibility == Visibility.Visible) {
                        teclaValida = true;
                        _boton = enumTipoBotonAlerta.No;
                    }
                    break;
                case Key.S:
                    if (this.btnSi.Visibility == Visibility.Visible) {
                        teclaValida = true;
                        _boton = enumTipoBotonAlerta.Si;
                    }
                    break;
                case Key.Escape:
                    teclaValida = true;
                    _boton = enumTipoBotonAlerta.Salir;
                    break;
            }
            if (teclaValida) {
                // Marking the key handled stops it from travelling further. The popup is closed
                // and the background re-enabled before the callback runs, so the callback sees the
                // dialog already closed.
                e.Handled = true;
                this._popup.IsOpen = false;
                CajaAlerta.HabilitarFondo(true);
                if (this._callback != null) {
                    this._callback(_boton, new EventArgs());
                }
            }
        }
        #region Métodos Estáticos
        /// <summary>
        /// Entry point. With a null or empty message nothing is shown and null is returned, so
        /// callers must check the result before using it.
        /// </summary>
        public static CajaAlerta Mostrar(string mensaje,
                                         enumTipoAlerta tipo = enumTipoAlerta.info,
                                         enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Aceptar,
                                         EventHandler callBack = null,
                                         string titulo = "",
                                         string textoBotonAceptar = "_Aceptar",
                                         string textoBotonSi = "_Si",
                                         string textoBotonNo = "_No",
                                         string textoBotonCancelar = "_Cancelar",
                                         double width = 270,
                                         enumTipoBotonAlerta? enviarFoco = null) {
            CajaAlerta LayoutRoot = null; 
            if (!string.IsNullOrEmpty(mensaje)) {
                Popup controlPop = new Popup();
                double ancho = 0D;
                double alto = 0D;
                // The overlay is sized from the browser's screen.availWidth and screen.availHeight
                // minus 20 and 60. If either result is negative both are read three more times,
                // and the last read is used.
                ancho = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth") - 20;
                alto = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight") - 60;
                if (ancho < 0 || alto < 0) {
                    for (int i = 0; i < 3; i++) {
                        ancho = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth") - 20;
                        alto = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight") - 60;
                    }
                }
                LayoutRoot = new CajaAlerta(mensaje, tipo, secuenciaBotones, callBack, titulo, textoBotonAceptar, textoBotonSi, textoBotonNo, textoBotonCancelar, width, enviarFoco);
                // This transparent Grid covers the page, and handling left button down and up on
                // it keeps clicks from reaching the controls underneath, which makes the dialog
                // modal.
                Grid borde = new Grid();
                borde.Width = ancho;
                borde.Height = alto;
                borde.Children.Add(LayoutRoot);
                borde.Background = new SolidColorBrush(Colors.Transparent);
                borde.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                borde.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
                controlPop.Child = borde;
                controlPop.VerticalOffset = 0d;
                controlPop.HorizontalOffset = 0;

                // The background is disabled before the popup opens; each close path calls
                // HabilitarFondo(true) to undo it.
                CajaAlerta.HabilitarFondo(false);

                controlPop.IsOpen = true;
                // Assigned after opening; the close handlers read this property.
                LayoutRoot.Popup = controlPop;
            }
            return LayoutRoot;
        }

        /// <summary>
        /// Enables or disables the main page's BusyIndicator, but only when the root visual is a
        /// UserControlContainer whose content Grid has a first child whose type is named Principal.
        /// Any other layout throws inside the try block and is ignored, so the call then has no
        /// effect.
        /// </summary>
        private static void HabilitarFondo(bool habilitar) {
            try {
                if ((((Grid)((UserControlContainer)Application.Current.RootVisual).Content).Children[0]).GetType().Name == "Principal") {
                     ((BusyIndicator)((UserControl)((Grid)((UserControlContainer)Application.Current.RootVisual).Content).Children[0]).Content).IsEnabled = habilitar;
                }
            } catch { }
        }
        
        #endregion
        #region Handlers
        /// <summary>
        /// Shared by the four Boton controls and the close image. A Boton sender maps by control
        /// name and an Image sender reports Salir; any other sender or name reports Ninguno. The
        /// popup closes and the background is re-enabled before the callback runs.
        /// </summary>
        private void Boton_Click(object sender, EventArgs e) {
            enumTipoBotonAlerta _boton = enumTipoBotonAlerta.Ninguno;
            if (sender.GetType() == typeof(Boton)) {
                Boton control = (Boton)sender;
                switch (control.Name) {
                    case "btnAceptar":
                        _boton = enumTipoBotonAlerta.Aceptar;
                        break;
                    case "btnSi":
                        _boton = enumTipoBotonAlerta.Si;
                        break;
                    case "btnNo":
                        _boton = enumTipoBotonAlerta.No;
                        break;
                    case "btnCancelar":
                        _boton = enumTipoBotonAlerta.Cancelar;
                        break;
                }
            } 
            if (sender.GetType() == typeof(Image)) {
                _boton = enumTipoBotonAlerta.Salir;
            }
            CajaAlerta.HabilitarFondo(true);
            this._popup.IsOpen = false;
            if (this._callback != null) {
                this._callback(_boton, new EventArgs());
            }
        }
        #endregion
        #region Métodos privados

        /// <summary>
        /// Sets the title to one enumNombreSistema member, then switches to the other when any
        /// loaded assembly's full name begins with the 20-character prefix compared here.
        /// </summary>
        private void setTitulo() {
            _titulo = enumNombreSistema.SuperADMINISTRADOR.ToString();
            Assembly[] arrAssm = System.AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly a in arrAssm) {
                if (a.FullName.Substring(0, 20) == "KioskoSuperNOMINA.UI") {
                    _titulo = enumNombreSistema.KioskoSuperNOMINA.ToString();
                }
            }
        }
        /// <summary>
        /// Sets the 270 x 120 starting size and a new empty button list, which Loaded's timer later
        /// fills.
        /// </summary>
        private void Defaults() {
            this.Width = this._defaultWidth;
            this.Height = this._defaultHeight;
            this.ItemsBotones = new List<Boton>();
        }
        /// <summary>
        /// Subscribes to the named XAML elements, so it must run after InitializeComponent.
        /// </summary>
        private void AddHandlers() {
            this.Loaded += new RoutedEventHandler(CajaAlerta_Loaded);
            this.KeyDown += new KeyEventHandler(this.CajaAlerta_KeyDown);
            // Marking right-clicks handled keeps the Silverlight plug-in's own context menu from
            // appearing over the dialog.
            this.MouseRightButtonDown += ((s, a) => { a.Handled = true; });
            // The close control acts on button up; its button down is marked handled so the press
            // does not bubble up to the dialog.
            this.btnSalir.MouseLeftButtonUp += new MouseButtonEventHandler(Boton_Click);
            this.btnSalir.MouseLeftButtonDown += ((s, a) => { a.Handled = true; });
            this.btnAceptar.Boton_Click += new EventHandler(this.Boton_Click);
            this.btnSi.Boton_Click += new EventHandler(this.Boton_Click);
            this.btnNo.Boton_Click += new EventHandler(this.Boton_Click);
            this.btnCancelar.Boton_Click += new EventHandler(this.Boton_Click);
            // ConstrainToParentBounds keeps the dragged dialog inside the overlay Grid that
            // Mostrar builds around it.
            MouseDragElementBehavior dragBehavior = new MouseDragElementBehavior() { ConstrainToParentBounds = true };
            dragBehavior.Attach(this);

            this.txtMensaje.SizeChanged += ((s, a) => { });
        }
        #endregion


    }
}
