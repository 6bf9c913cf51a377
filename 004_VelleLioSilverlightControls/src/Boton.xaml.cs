/*
 * Implements a button control whose label can underline one access letter, marked in the text with
 * an underscore, and which runs its own keyboard navigation. Texto rebuilds the inner button's
 * content as three text blocks, and its getter puts the underscore back so the two round-trip. On
 * load the button finds an enclosing CajaAlerta; inside one, Left and Right move focus among that
 * box's ItemsBotones, and otherwise the arrows and navigation keys hand focus to neighbouring
 * controls through the base class. Focus changes restyle the button and publish TextoAyuda to a
 * help text block, and a click or the TeclaRapida key both raise Boton_Click through ClickBoton.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class Boton : ControlBase
    {
        /// <summary>
        /// Raised with this control as sender, both for a mouse click on the inner button and for
        /// the TeclaRapida key.
        /// </summary>
        public event EventHandler Boton_Click;
        /// <summary>
        /// Raised on every key press before any navigation is handled; note the sender passed is
        /// the KeyEventArgs, not the control.
        /// </summary>
        public event EventHandler Boton_KeyDown;

        /// <summary>
        /// Receives the character after the underscore each time Texto is set.
        /// </summary>
        private Char _letraEnter;
        /// <summary>
        /// Starts as Key.None and is compared with every pressed key in KeyDown_Boton.
        /// </summary>
        private Key _teclaRapida;
        /// <summary>
        /// Set on load to the nearest CajaAlerta ancestor; when non-null, Left and Right move only
        /// among that box's buttons.
        /// </summary>
        private CajaAlerta _cajaAlertaParent;
        /// <summary>
        /// Name of a control that the previous-navigation key sends focus to when this is the last
        /// control; empty means the key follows normal backward navigation.
        /// </summary>
        private string _controlFocoESC;
        /// <summary>
        /// Kept here only; the inner button's FontSize changes only when TamanoLetra is assigned.
        /// </summary>
        private int _tamanoLetra = 11;

        public Boton()
        {
            InitializeComponent();

            //Construccion de letra etiqueta
            StackPanel rootStackPanel = new StackPanel();
            rootStackPanel.Orientation = Orientation.Horizontal;

            TextBlock txtLetra1 = new TextBlock();
            TextBlock txtLetra2 = new TextBlock();
            TextBlock txtLetra3 = new TextBlock();
            // The content starts as an empty panel, so the Texto getter returns "" until Texto is
            // assigned.
            btnBoton.Content = rootStackPanel;

            _teclaRapida = Key.None;
            _controlFocoESC = "";

            this.KeyDown += new KeyEventHandler(KeyDown_Boton);
            this.KeyUp += new KeyEventHandler(Boton_KeyUp);
            this.GotFocus += new RoutedEventHandler(Boton_GotFocus);
            this.LostFocus += new RoutedEventHandler(Boton_LostFocus);
            this.Loaded += new RoutedEventHandler(Boton_Loaded);

            // Marks right clicks handled so the default context menu does not open.
            this.MouseRightButtonDown += delegate(object s, MouseButtonEventArgs a) 
                { 
                    // Evita que aparezca el menú cuando el usuario hace clic con el botón derecho del mouse
                    a.Handled = true; 
                };

            btnBoton.Click += new RoutedEventHandler(btnBoton_Click);
        }

        private void Boton_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped at design time so the designer does not walk the visual tree or read the
            // label resources.
            if (!System.ComponentModel.DesignerProperties
                        .GetIsInDesignMode(System.Windows.Application.Current.RootVisual))
            {
                CajaAlertaParent = (CajaAlerta)AdministradorPersistencia.ObtenerPadre(typeof(CajaAlerta), this, "");

                // Both plain and underscored forms are checked because the getter returns
                // "_Aceptar" when the A is underlined.
                if (Texto == "Aceptar" || Texto == "_Aceptar")
                    this.TextoAyuda = Base.Etiquetas.TextoBotonAceptar;

                if (Texto == "Cancelar" || Texto == "_Cancelar")
                    this.TextoAyuda = Base.Etiquetas.TextoBotonCancelar;
            }
        }

        private void Boton_LostFocus(object sender, RoutedEventArgs e)
        {
            AplicarColorFondo(false);
        }

        private void Boton_GotFocus(object sender, RoutedEventArgs e)
        {
            // When a Principal is set, the help text goes to its named block; otherwise it goes to
            // the help block of an enclosing DockPanel named "dpPopup", if that panel has one.
            AplicarColorFondo(true);

            if (Principal != null)
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = this.TextoAyuda;
            else
            {
                DockPanel dpPadre = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                if (dpPadre != null && dpPadre.FindName("txtAyudaPopup") != null)
                    ((ctrlBloqueTexto)dpPadre.FindName("txtAyudaPopup")).Text = this.TextoAyuda;
            }
        }

        private void KeyDown_Boton(object sender, KeyEventArgs e)
        {
            if (Boton_KeyDown != null)
                Boton_KeyDown(e, new EventArgs());

            // Inside a CajaAlerta, Left and Right move focus to the previous or next entry of
            // ItemsBotones and stop at either end without wrapping; e.g. on the first of three
            // buttons Left is left unhandled and Right focuses the second.
            if (e.Key == Key.Left || e.Key == Key.Right)
            {
                if (CajaAlertaParent != null)
                {
                    for (int iterador = 0; iterador < CajaAlertaParent.ItemsBotones.Count; iterador++)
                    {
                        if (CajaAlertaParent.ItemsBotones[iterador].Equals(this))
                        {
                            if (e.Key == Key.Left && iterador > 0)
                            {
                                CajaAlertaParent.ItemsBotones[iterador - 1].Focus();
                                e.Handled = true;
                                break;
                            }
                            else if (e.Key == Key.Right && iterador < CajaAlertaParent.ItemsBotones.Count - 1)
                            {
                                CajaAlertaParent.ItemsBotones[iterador + 1].Focus();
                                e.Handled = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Outside a CajaAlerta the arrows act only when the neighbour on that side is
                    // exactly a Boton, and both directions pass that neighbour to EnviarAnterior.
                    if (ControlAnterior != null && e.Key == Key.Left && ControlAnterior.GetType() == typeof(Boton))
                        EnviarAnterior(ControlAnterior);
                    if (ControlSiguiente != null && e.Key == Key.Right && ControlSiguiente.GetType() == typeof(Boton))
                        EnviarAnterior(ControlSiguiente);
                }
            }

            if (Tools.teclaNavegacionAnterior(e))
            {
                // When ControlFocoESC names a control and this is the last control, the
                // previous-navigation key jumps to that control instead; EsUltimoControl is
                // cleared only for the duration of the EnviarSiguiente call and then restored.
                if (_controlFocoESC != "" && EsUltimoControl)
                {
                    Object cntrlNavegacion = ObtenerControl(_controlFocoESC);
                    if (cntrlNavegacion != null)
                    {
                        EsUltimoControl = false;
                        EnviarSiguiente(cntrlNavegacion);
                        EsUltimoControl = true;
                    }
                }
                else if (!CancelarNavegacion)
                    EnviarAnterior(ControlAnterior);
                // CancelarNavegacion suppresses a single navigation and is reset after each
                // navigation key, whether or not it was set.
                CancelarNavegacion = false;
            }

            // The shortcut key is consumed and acts like a click, without moving focus.
            if (e.Key == TeclaRapida)
            {
                e.Handled = true;
                ClickBoton();
            }

            if (teclaNavegacionSiguiente(e))
            {
                if (!CancelarNavegacion)
                    EnviarSiguiente(ControlSiguiente);
                CancelarNavegacion = false;
            }
        }

        private void Boton_KeyUp(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Key that triggers a click while the button has keyboard focus; Key.None by default.
        /// </summary>
        public Key TeclaRapida
        {
            get
            {
                return _teclaRapida;
            }
            set
            {
                _teclaRapida = value;
            }
        }

        /// <summary>
        /// Setting this also applies the size to the inner button's font.
        /// </summary>
        public int TamanoLetra
        {
            get
            {
                return _tamanoLetra;
            }
            set
            {
                _tamanoLetra = value;
                btnBoton.FontSize = value;
            }
        }

        /// <summary>
        /// Label text; an underscore marks the next character as the underlined access letter.
        /// </summary>
        public string Texto
        {
            get
            {
                string textoTotal = "";
                try
                {
                    StackPanel sp = (StackPanel)btnBoton.Content;
                    TextBlock txt1 = (TextBlock)sp.Children[0];
                    TextBlock txt2 = (TextBlock)sp.Children[1];
                    TextBlock txt3 = (TextBlock)sp.Children[2];
                    String letra = "";
                    // Only the middle block holds the underlined letter, so the underscore is
                    // restored only when it has exactly one character; e.g. blocks "", "A",
                    // "ceptar" give "_Aceptar".
                    if (txt2.Text.Length == 1)
                        letra = "_" + txt2.Text;

                    textoTotal = string.Format("{0}{1}{2}", txt1.Text, letra, txt3.Text);
                }
                catch
                {
                    textoTotal = "";
                }

                return textoTotal;
            }
            set
            {
                // An underscore must be followed by a character, since the loop reads the next
                // index; a later underscore replaces the underlined letter and further text is
                // appended to the third block.
                String texto = value;
                Int32 estado = 1;

                StackPanel rootStackPanel = new StackPanel();
                rootStackPanel.Orientation = Orientation.Horizontal;

                TextBlock txtLetra1 = new TextBlock();
                TextBlock txtLetra2 = new TextBlock();
                TextBlock txtLetra3 = new TextBlock();

                txtLetra2.TextDecorations = System.Windows.TextDecorations.Underline;
                for (int iterador = 0; iterador < texto.Length; iterador++)
                {
                    Char letra = texto.ToArray()[iterador];

                    // Trace for "_Aceptar": index 0 is '_', so "A" goes to the underlined block,
                    // index 1 is skipped and "ceptar" goes to the third block; "Aceptar" leaves
                    // everything in the first block.
                    if (letra == '_')
                    {
                        _letraEnter = texto.ToArray()[iterador + 1];
                        txtLetra2.Text = texto.ToArray()[iterador + 1].ToString();
                        iterador += 1;
                        estado = 2;
                    }
                    else if (estado == 1)
                        txtLetra1.Text += letra.ToString();
                    else
                        txtLetra3.Text += letra.ToString();
                }

                rootStackPanel.Children.Add(txtLetra1);
                rootStackPanel.Children.Add(txtLetra2);
                rootStackPanel.Children.Add(txtLetra3);

                // A fresh panel replaces the content on each assignment, so earlier label blocks
                // are discarded.
                btnBoton.Content = rootStackPanel;
            }
        }

        /// <summary>
        /// Declared on this class, so it sets the inner button's width; code using a base-type
        /// reference reaches the inherited Width instead.
        /// </summary>
        public double Width
        {
            get
            {
                return btnBoton.Width;
            }
            set
            {
                btnBoton.Width = value;
            }
        }

        public CajaAlerta CajaAlertaParent
        {
            get
            {
                return _cajaAlertaParent;
            }
            set
            {
                _cajaAlertaParent = value;
            }
        }

        public string ControlFocoESC
        {
            get
            {
                return _controlFocoESC;
            }
            set
            {
                _controlFocoESC = value;
            }
        }

        /// <summary>
        /// Focus is set on a one-shot timer; 0, the default, means a 500 ms delay, and any other
        /// value is used as given, e.g. Foco(100) waits 100 ms.
        /// </summary>
        public void Foco(int milisegundos = 0)
        {
            Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 500 : milisegundos, delegate(object s, EventArgs a)
                {
                    btnBoton.Focus();
                });
        }
        
        private void btnBoton_Click(object sender, RoutedEventArgs e)
        {
            ClickBoton();
        }

        /// <summary>
        /// Shared by the mouse click and the shortcut key so both raise the same event.
        /// </summary>
        private void ClickBoton()
        {
            if (Boton_Click != null)
                Boton_Click(this, new EventArgs());
        }
        
        /// <summary>
        /// Down, and Tab with no modifier, count as forward navigation and are marked handled;
        /// Enter is not treated as navigation here.
        /// </summary>
        private bool teclaNavegacionSiguiente(KeyEventArgs e)
        {
            Boolean esTeclaNavegacion = false;
            switch (e.Key)
            {
                case Key.Down:
                    esTeclaNavegacion = true;
                    e.Handled = true;
                    break;

                case Key.Tab:
                    if (Keyboard.Modifiers.Equals(ModifierKeys.None))
                    {
                        esTeclaNavegacion = true;
                        e.Handled = true;
                    }
                    break;
            }

            return esTeclaNavegacion;
        }

        /// <summary>
        /// Chooses one palette while the control has focus and another after focus leaves; the
        /// gradient, text and border colours all change together.
        /// </summary>
        private void AplicarColorFondo(bool focus)
        {
            if (focus)
                switchBackgound("#7396B8", "#1D4269", "#1D4269", "#FFFFFF");
            else
                switchBackgound("#FFFFFF", "#C7C9CE", "#707070", "#000000");
        }

        /// <summary>
        /// Builds a new top-to-bottom gradient on each call: the start colour is solid down to 39%
        /// of the height, then it blends into the end colour at the bottom.
        /// </summary>
        private void switchBackgound(String StartColor, String EndColor, String BorderBrushColor, String ForegroundColor)
        {
            LinearGradientBrush degradado = new LinearGradientBrush();
            degradado.StartPoint = new Point(0.5, 0);
            degradado.EndPoint = new Point(0.5, 1);
            GradientStop gs1 = new GradientStop();
            gs1.Color = Tools.ObtenerColorPorHexa(StartColor);
            gs1.Offset = 0.39;

            GradientStop gs2 = new GradientStop();
            gs2.Color = Tools.ObtenerColorPorHexa(EndColor);
            gs2.Offset = 1;

            degradado.GradientStops.Add(gs1);
            degradado.GradientStops.Add(gs2);
            btnBoton.Background = degradado;
            btnBoton.Foreground = new SolidColorBrush(Tools.ObtenerColorPorHexa(ForegroundColor));
            btnBoton.BorderBrush = new SolidColorBrush(Tools.ObtenerColorPorHexa(BorderBrushColor));
        }
    }
}
