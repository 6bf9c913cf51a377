/*
 * Runs a calculator with an adding-machine paper strip as a Silverlight user control. Button
 * releases and key presses become caption strings, mostly handed to DigitOpertor_Click. That
 * method is a state machine over the operands a and b, the pending Operator and the click flags:
 * it rewrites the focused TextBox and writes each step through addToHistory into two parallel
 * records, lstHistory and the rtBox strip. The arithmetic is done by Operaciones. Mostrar hosts a
 * new instance in a screen-sized Popup, and Cerrar closes it and invokes the close callback.
 * Several state fields are static, so all instances share them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Printing;
using System.Runtime.InteropServices;
using VelleLio.SuperCALCULADORA.Services;
using System.Globalization;
using Microsoft.Expression.Interactivity.Layout;
using System.Windows.Browser;

namespace VelleLio.Silverlight.Controls
{
    public partial class CtrlCalculadora : UserControl
    {
        #region Constantes
        private const int MF_BYPOSITION = 1024;
        private const int MF_REMOVE = 4096;
        private const int MF_DISABLED = 2;
        private const int MF_STRING = 0;
        private const int MF_SEPERATOR = 2048;
        private const int WM_SYSCOMMAND = 274;
        public const int MF_SEPARATOR = 2048;
        public const int _AyudaSysMenuID = 1000;
        public const int _AcercadeSysMenuID = 1001;
        private const int WM_VSCROLL = 277;
        private const int SB_PAGEUP = 2;
        private const int SB_PAGEDOWN = 3;
        #endregion

        #region Funciones externas
        [DllImport("user32.Dll", EntryPoint = "RemoveMenu")]
        public static extern IntPtr RemoveMenu(int hMenu, int nPosition, long wFlags);

        [DllImport("User32.Dll", EntryPoint = "GetSystemMenu")]
        public static extern IntPtr GetSystemMenu(int hWnd, bool bRevert);

        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("User32.Dll", EntryPoint = "GetMenuItemCount")]
        public static extern IntPtr GetMenuItemCount(int hMenu);

        [DllImport("User32.Dll", EntryPoint = "DrawMenuBar")]
        public static extern IntPtr DrawMenuBar(int hwnd);

        [DllImport("user32.dll", EntryPoint = "InsertMenu")]
        private static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags, int wIDNewItem, string lpNewItem);

        [DllImport("User32.dll", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr window, int message, int wparam, int lparam);
        #endregion

        #region Variables
        /// <summary>
        /// First operand, or running result, and second operand of the pending operation. Being
        /// static, like Operator, lastNum, IsFraction and IsOperatorClicked, they are shared by
        /// every CtrlCalculadora instance, while operationRepeted and IsOperandClicked belong to
        /// each instance.
        /// </summary>
        static double a = 0, b = 0;
        /// <summary>
        /// Pending operation as its caption text, "+", "-", "*", "/" or "xⁿ", which is passed to
        /// Operaciones.Resultado; the empty string means nothing is pending.
        /// </summary>
        static string Operator = "";
        /// <summary>
        /// Number that was on the display when an operator or "=" was pressed right after typing;
        /// it is the operand reused when the same operator is pressed again without a new number.
        /// </summary>
        static double lastNum = 0;
        
        static double aTemp=0, bTemp=0;
        static string OTemp = "";
        bool operationRepetedTemp = false;
        static bool IsOperatorClickedTemp = false;
        bool IsOperandClickedTemp = false;

        static double aTempAux=0, bTempAux=0;
        static string OTempAux="";
        bool operationRepetedTempAux = false;
        static bool IsOperatorClickedTempAux = false;
        bool IsOperandClickedTempAux = false;

        static bool IsFraction = false;
        /// <summary>
        /// True after an operator, "=" or clearVariables, so the next digit replaces the display
        /// instead of appending to it.
        /// </summary>
        static bool IsOperatorClicked = false;
        
        bool eliminarMemoria;

       /// <summary>
       /// Set while the same operator is pressed repeatedly without a new operand; a different
       /// operator or "=" closes the run, and typing a digit that leaves no decimal point clears
       /// it.
       /// </summary>
       private bool operationRepeted = false;
       /// <summary>
       /// True once a digit or backspace has changed the display since the last operator, meaning
       /// the display holds a fresh operand rather than the previous result.
       /// </summary>
       private bool IsOperandClicked = false;
       /// <summary>
       /// Caption being processed by DigitOpertor_Click; it is blanked to drop a second decimal
       /// point.
       /// </summary>
       private string Caption;

        int checkPrint;
        int charIni;
        int charFin;
        public bool segunda;
        int textBoxLinesVisible;

        //config
        string[] memoria = new string[10];
        TextBlock[] lblMem = new TextBlock[10];

        int tipoCalculadora;
        int numeros;
        int precision;
        int separadorMiles;
        int tema;
        int pantallaInicio;
        int sugerencias;
        int idioma;
       
        #endregion

        /// <summary>
        /// Invoked by Cerrar with this control as sender; _callbackT is invoked by the "T" caption
        /// with the txtUno text as sender.
        /// </summary>
        private EventHandler _callback;
        private EventHandler _callbackT;
        /// <summary>
        /// Raised by mostrarAyuda, which the help button, the context-menu help item and F1 all
        /// call.
        /// </summary>
        public event EventHandler MostrarAyuda;

        /// <summary>
        /// Wires every handler once. Callers normally go through Mostrar, which also assigns Popup,
        /// and Cerrar needs that property.
        /// </summary>
        public CtrlCalculadora(EventHandler callBack = null, EventHandler callBackT = null)
        {
            InitializeComponent();
            _callback = callBack;
            _callbackT = callBackT;
            this.Loaded += CtrlCalculadora_Loaded;
            // Both entry boxes and the strip share one key handler, so keys work whichever of them
            // has focus.
            txtUno.KeyDown += txtUno_KeyDown;
            txtDos.KeyDown += txtUno_KeyDown;
            
            // Each resize switches the strip's vertical scrollbar off again.
            rtBox.SizeChanged += (s, a) =>
            {
                rtBox.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty,
                    ScrollBarVisibility.Disabled);
            };
            rtBox.KeyDown += txtUno_KeyDown;

            // Silverlight raises MouseRightButtonUp only when the preceding MouseRightButtonDown
            // was marked handled; handling it also keeps the plugin's own context menu from
            // opening.
            rtBox.MouseRightButtonDown += (s, a) => { a.Handled = true; };
            rtBox.MouseRightButtonUp += rtBox_MouseRightButtonUp;

            // The press is marked handled so it does not bubble to ancestors such as the draggable
            // control; the menu action itself runs on release.
            mnuCopiar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            mnuCopiar.MouseLeftButtonUp += mnuCopiar_MouseLeftButtonUp;

            mnuImprimir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            mnuImprimir.MouseLeftButtonUp += mnuImprimir_MouseLeftButtonUp;

            mnuBorrar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            mnuBorrar.MouseLeftButtonUp += mnuBorrar_MouseLeftButtonUp;

            mnuAyuda.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            mnuAyuda.MouseLeftButtonUp += mnuAyuda_MouseLeftButtonUp;

            // The custom context menu closes as soon as it loses focus or any input area of the
            // calculator gains focus.
            menuDerecho.LostFocus += (s, a) => { menuDerecho.IsOpen = false; };
            rtBox.GotFocus += (s, a) => { menuDerecho.IsOpen = false; };
            txtUno.GotFocus += (s, a) => { menuDerecho.IsOpen = false; };
            txtDos.GotFocus += (s, a) => { menuDerecho.IsOpen = false; };
            LayoutRoot.GotFocus += (s, a) => { menuDerecho.IsOpen = false; };

            #region Agregar Event Handlers
            //C
            addHandlersButtons(btnC);
            //Division
            addHandlersButtons(btnDivision);
            //Multiplicar
            addHandlersButtons(btnMultiplicar);
            //Restar
            addHandlersButtons(btnRestar);
            //Negacion
            addHandlersButtons(btnSigno);
            //Siete
            addHandlersButtons(btnSiete);
            //Ocho
            addHandlersButtons(btnOcho);
            //Nueve
            addHandlersButtons(btnNueve);
            //Sumar
            addHandlersButtons(btnMas);
            //1 entre x
            addHandlersButtons(btn1x);
            //Cuatro
            addHandlersButtons(btnCuatro);
            //Cinco
            addHandlersButtons(btnCinco);
            //Seis
            addHandlersButtons(btnSeis);
            //Potencia de x
            addHandlersButtons(btnXn);
            //Raiz cuadrada de x
            addHandlersButtons(btnSqrt);
            //Uno
            addHandlersButtons(btnUno);
            //Dos
            addHandlersButtons(btnDos);
            //Tres
            addHandlersButtons(btnTres);
            //Por Ciento
            addHandlersButtons(btnPercent);
            //Margen de Utilidad
            addHandlersButtons(btnU);
            //Cero
            addHandlersButtons(btnCero);
            //Punto o Decimal
            addHandlersButtons(btnPunto);
            //Igual a
            addHandlersButtons(btnIgual);
            //Borrar Actual
            addHandlersButtons(btnCE);
            //Retroceder Un Paso
            addHandlersButtons(btnBack);
            #endregion Agregar Event Handlers

            // btnCE also received the generic handlers above. Handlers of one event run in
            // subscription order, so these btnEnter brushes overwrite the generic ones on every
            // mouse change.
            btnCE.MouseLeave += btnCE_MouseLeave;
            btnCE.MouseEnter += btnCE_MouseEnter;
            btnCE.MouseLeftButtonDown += btnCE_MouseLeftButtonDown;
            btnCE.MouseLeftButtonUp += btnCE_MouseLeftButtonUp;

            btnAyuda.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnAyuda.MouseLeftButtonUp += btnAyuda_MouseLeftButtonUp;
            btnSalir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnSalir.MouseLeftButtonUp += btnSalir_MouseLeftButtonUp;

            // Lets the user drag the whole control; ConstrainToParentBounds keeps it inside its
            // parent, which Mostrar sizes to the screen.
            var bh1 = new MouseDragElementBehavior { ConstrainToParentBounds = true };
            bh1.Attach(this);

            // Focus selects the target: display follows the focused box, and activo is true only
            // for txtUno. addToHistory writes history only while activo is true, and
            // clearCalculator branches on it.
            txtUno.GotFocus += (s, a) => 
            {
                display = (TextBox)s;
                activo = true;
            };
            
            txtDos.GotFocus += (s, a) =>
            {
                display = (TextBox)s;
                activo = false;
            };

            AddTooltips();
        }

        #region Propiedades

        public Boolean activo = true;

        /// <summary>
        /// Starts as a detached TextBox, so code that runs before Loaded or before a focus event
        /// still has a non-null target; Loaded points it at txtUno.
        /// </summary>
        private TextBox display = new TextBox();

        public int tipoCalc = 1;

        private Popup _popup;

        public Popup Popup
        {
            get
            {
                return this._popup;
            }
            set
            {
                this._popup = value;
            }
        }
        #endregion

        #region Eventos de controles

        /// <summary>
        /// Focuses txtUno, makes it the display and runs formatearMiles, which turns its text into
        /// the grouped, space-padded form the rest of the code expects.
        /// </summary>
        private void CtrlCalculadora_Loaded(object sender, RoutedEventArgs e)
        {
            txtUno.Focus(); //focus.....
            Calc_Painted();
            display = txtUno;
            switch (tipoCalc) //simple o pordecimales
            {                
                default:  //ponemos todas las marcas de miles que hay por configuracion
                    formatearMiles();
                    break;
            }
        }

        #region ControlEvents
        /// <summary>
        /// Copies the selected strip text to the clipboard.
        /// </summary>
        private void mnuCopiar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {//copiar
            menuDerecho.IsOpen = false;            
            // With nothing selected the whole strip is selected first, so the copy takes
            // everything; the selection stays afterwards.
            if (rtBox.Selection.Text.Length == 0)
            {
                rtBox.SelectAll();
            }
            Clipboard.SetText(rtBox.Selection.Text);
            display.Focus();
        }

        /// <summary>
        /// Prints the strip as plain text through a PrintDocument and returns focus to the display
        /// when printing ends.
        /// </summary>
        private void mnuImprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {//imprimir
            menuDerecho.IsOpen = false;

            PrintDocument print = new PrintDocument();
            // The page visual is a new wrapping, borderless TextBox holding the strip's full text;
            // HasMorePages is never set, so the job is a single page.
            print.PrintPage += (s, a) =>
            {
                rtBox.SelectAll();
                TextBox txtToPrint = new TextBox();
                txtToPrint.AcceptsReturn = true;
                txtToPrint.TextWrapping = TextWrapping.Wrap;
                txtToPrint.Text = rtBox.Selection.Text;
                txtToPrint.BorderBrush =
                         new SolidColorBrush(Colors.Transparent);
                a.PageVisual = txtToPrint;
            };
            print.Print("Calculadora");
            print.EndPrint += (s, a) =>
            {
                display.Focus();
            };
        }

        /// <summary>
        /// Clears only the rtBox strip. lstHistory keeps its entries, and the repeat-run branches
        /// of DigitOpertor_Click still read its last item.
        /// </summary>
        private void mnuBorrar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {//borrar
            menuDerecho.IsOpen = false;
            rtBox.Blocks.Clear();
            display.Focus();
        }

        /// <summary>
        /// Opens the context menu at the pointer, using a margin in LayoutRoot coordinates; Copy
        /// and Print are disabled while the strip has no paragraphs.
        /// </summary>
        private void rtBox_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var position = e.GetPosition(LayoutRoot);            
            // The pointer position is taken relative to LayoutRoot, so the margin places the
            // menu's top-left corner at the click.
            menuDerecho.Margin = new Thickness(position.X, position.Y, 0, 0);
            menuDerecho.IsOpen = true;  
            if (rtBox.Blocks.Count == 0)
            {
                mnuCopiar.IsEnabled = false;
                mnuImprimir.IsEnabled = false;
            }
            else
            {
                mnuCopiar.IsEnabled = true;
                mnuImprimir.IsEnabled = true;
            }
        }

        private void mnuAyuda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {//ayuda
            mostrarAyuda();
        }

        #endregion
        void Calc_Painted()
        {
        }

        //abrimos el control desde afuera
        public static CtrlCalculadora Mostrar(EventHandler callBack = null, EventHandler callBackT = null)
        {
            //Create a popup that will contain the user control.
            var popup = new Popup();

            // The browser's available screen size is read through JavaScript and reduced by 20 px
            // in width and 60 px in height. For example, 1920 by 1040 gives a 1900 by 980 host
            // Grid.
            var screenWidth = (double)HtmlPage.Window.Eval("screen.availWidth") - 20;
            var screenHeight = (double)HtmlPage.Window.Eval("screen.availHeight") - 60;

            var parent = new CtrlCalculadora(callBack, callBackT);
            
            var grd = new Grid
            {
                Width = screenWidth,
                Height = screenHeight
            };
            grd.Children.Add(parent);
            // The host Grid swallows left-button presses and releases over its whole area, so
            // clicks do not reach the content beneath the popup.
            grd.MouseLeftButtonDown += (s,a) => { a.Handled = true; };
            grd.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            
            // Places the calculator in the top-right corner of the screen-sized Grid, from where
            // the drag behavior can move it.
            parent.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right;
            parent.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            parent.VerticalContentAlignment = System.Windows.VerticalAlignment.Top;
            parent.VerticalAlignment = System.Windows.VerticalAlignment.Top;

            //Add the user control to the popup.
            popup.Child = grd;

            //Setup the dimensions for the popup
            popup.VerticalOffset = 0;
            popup.HorizontalOffset = 0;

            //Show the popup
            popup.IsOpen = true;

            //pasar el control... quiza no sea necesario
            parent.Popup = popup;
            
            // The instance returned already has Popup assigned, which Cerrar needs.
            return parent;
        }

        #region Botones
        
        //Boton soltado
        private void btn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Restores the normal brush, then reads the button's caption from its first TextBlock
            // child. A child-less Grid is treated as "=", and any other caption must match a case
            // of DigitOpertor_Click exactly to have an effect.
            Grid btn = (Grid)sender;
            btn.Background = (ImageBrush)this.Resources["btnLeave"];
            if (btn.Children.Count > 0)
            {
                TextBlock txt = (TextBlock)btn.Children[0];
                // "=" and "C" go through OtherButton_Click, which forwards "=" and runs the clear
                // logic for "C"; every other caption goes straight to the state machine.
                if (txt.Text == "=" || txt.Text == "C")
                {
                    OtherButton_Click(txt.Text);
                }
                else
                {
                    DigitOpertor_Click(txt.Text);
                }
            }
            else
            {
                OtherButton_Click("=");
            }
        }

        //Boton abajo
        private void btn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Shows the pressed brush, marks the press handled so it does not bubble up to the
            // drag behavior, and closes the context menu.
            Grid btn = (Grid)sender;            
            btn.Background = (ImageBrush)this.Resources["btnDown"];
            e.Handled = true;
            menuDerecho.IsOpen = false;
        }

        //Entrando a control
        private void btn_MouseEnter(object sender, MouseEventArgs e)
        {
            Grid btn = (Grid)sender;
            btn.Background = (ImageBrush)this.Resources["btnHover"];
        }

        //saliendo de control
        private void btn_MouseLeave(object sender, MouseEventArgs e)
        {
            Grid btn = (Grid)sender;
            btn.Background = (ImageBrush)this.Resources["btnLeave"];
        }

        /// <summary>
        /// Each button is a Grid whose background swaps among the btnLeave, btnHover and btnDown
        /// resource brushes, and whose release runs the caption.
        /// </summary>
        private void addHandlersButtons(Grid btn)
        {
            btn.MouseLeave += btn_MouseLeave;
            btn.MouseEnter += btn_MouseEnter;
            btn.MouseLeftButtonDown += btn_MouseLeftButtonDown;
            btn.MouseLeftButtonUp += btn_MouseLeftButtonUp;
        }

        #region botonesBorrarBackspace
        /// <summary>
        /// The four btnCE handlers give that button its own btnEnter brush set; they run after the
        /// generic ones, so their brush is the one left showing.
        /// </summary>
        private void btnCE_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Grid btn = (Grid)sender;
            btn.Background = (ImageBrush)this.Resources["btnEnterLeave"];
        }

        private void btnCE_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Grid btn = (Grid)sender;
            btn.Background = (ImageBrush)this.Resources["btnEnterDown"];
        }

        private void btnCE_MouseEnter(object sender, MouseEventArgs e)
        {
            Grid btn = (Grid)sender;
            btn.Background = (ImageBrush)this.Resources["btnEnterHover"];
        }

        private void btnCE_MouseLeave(object sender, MouseEventArgs e)
        {
            Grid btn = (Grid)sender;
            btn.Background = (ImageBrush)this.Resources["btnEnterLeave"];
        }
        #endregion

        #endregion

        #region Cerrar Calculadora
        private void btnSalir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Cerrar();
        }

        /// <summary>
        /// Hides the hosting popup, then invokes the close callback if one was given. Popup must
        /// already be assigned, as Mostrar does.
        /// </summary>
        public void Cerrar()
        {
            this.Popup.IsOpen = false;
            if (_callback != null) _callback(this, new EventArgs());
        }

        #endregion

        #region Ayuda
        private void btnAyuda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            mostrarAyuda();
        }

        /// <summary>
        /// Raises MostrarAyuda only when something subscribes; otherwise it does nothing.
        /// </summary>
        public void mostrarAyuda()
        {
            if (MostrarAyuda != null)
                MostrarAyuda(this, new EventArgs());
        }
        #endregion

        #region ToolTips
        /// <summary>
        /// Attaches Spanish usage tooltips, with worked examples, to each button, the strip, the
        /// close button and the help button; it holds no logic.
        /// </summary>
        private void AddTooltips()
        {
            ToolTipService.SetToolTip(btnC, new ToolTip
            {
                Content = ("Borrar Captura/total:" + "\r\n" +
                          "Teclas C ó 0 Enter." + "\r\n" + "\r\n" +
                          "Borrar Tira sumadora:" + "\r\n" +
                          "Tecla C dos veces.")
            });
            ToolTipService.SetToolTip(btnDivision, new ToolTip
            {
                Content = ("Dividir:" + "\r\n" +
                          "4/3=1.3333.")
            });
            ToolTipService.SetToolTip(btnMultiplicar, new ToolTip
            {
                Content = ("Multiplicar:" + "\r\n" +
                          "4*3=12.")
            });
            ToolTipService.SetToolTip(btnRestar, new ToolTip
            {
                Content = ("Restar:" + "\r\n" +
                          "4-3=1.")
            });
            ToolTipService.SetToolTip(btnSigno, new ToolTip
            {
                Content = ("Cambiar signo:" + "\r\n" +
                          "4S igual -4.")
            });
            ToolTipService.SetToolTip(btnSiete, new ToolTip
            {
                Content = ("7")
            });
            ToolTipService.SetToolTip(btnOcho, new ToolTip
            {
                Content = ("8")
            });
            ToolTipService.SetToolTip(btnNueve, new ToolTip
            {
                Content = ("9")
            });
            ToolTipService.SetToolTip(btnMas, new ToolTip
            {
                Content = ("Sumar:" + "\r\n" +
                          "4+3=7.")
            });
            ToolTipService.SetToolTip(btn1x, new ToolTip
            {
                Content = ("1 entre X:" + "\r\n" +
                          "4X igual 0.25 (=1/4).")
            });
            ToolTipService.SetToolTip(btnCuatro, new ToolTip
            {
                Content = ("4")
            });
            ToolTipService.SetToolTip(btnCinco, new ToolTip
            {
                Content = ("5")
            });
            ToolTipService.SetToolTip(btnSeis, new ToolTip
            {
                Content = ("6")
            });
            ToolTipService.SetToolTip(btnXn, new ToolTip
            {
                Content = ("Potenciar:" + "\r\n" +
                          "4P3=64 (=4*4*4).")
            });
            ToolTipService.SetToolTip(btnSqrt, new ToolTip
            {
                Content = ("Raíz cuadrada:" + "\r\n" +
                          "16R igual 4 (16=4*4).")
            });
            ToolTipService.SetToolTip(btnUno, new ToolTip
            {
                Content = ("1")
            });
            ToolTipService.SetToolTip(btnDos, new ToolTip
            {
                Content = ("2")
            });
            ToolTipService.SetToolTip(btnTres, new ToolTip
            {
                Content = ("3")
            });
            // The percent tooltip lists the results per pending operator, for example 4*10% as 0.4
            // and 4+10% as 4.4.
            ToolTipService.SetToolTip(btnPercent, new ToolTip
            {
                Content = ("Multiplicando:\t4*10% igual 0.4." + "\r\n" +
                           "Sumando: \t      4+10% igual 4.4 (=4+0.4)." + "\r\n" +
                           "Restando:  \t      4-10% igual 3.6 (=4-0.4)." + "\r\n" +
                           "Dividiendo: \t   4/10% igual 10 (=4/0.4).")
            });
            ToolTipService.SetToolTip(btnU, new ToolTip
            {
                Content = ("Margen de Utilidad para establecer" + "\r\n" +
                          "PRECIO a partir del COSTO." + "\r\n" + "\r\n" +
                          "Sumando:" + "\r\n" +
                          "4+10U igual 4.4444 (=4/0.9.  0.9=1-10/100).")
            });

            ToolTipService.SetToolTip(btnCero, new ToolTip
            {
                Content = ("0")
            });
            ToolTipService.SetToolTip(btnPunto, new ToolTip
            {
                Content = ("." )
            });
            ToolTipService.SetToolTip(btnIgual, new ToolTip
            {
                Content = ("Obtener Total:" + "\r\n" +
                          "Teclas = o Enter.")
            });
            ToolTipService.SetToolTip(btnCE, new ToolTip
            {
                Content = ("Obtener Total:" + "\r\n" +
                          "Teclas = o Enter.")
            });
            ToolTipService.SetToolTip(btnBack, new ToolTip
            {
                Content = ("Retroceder un caracter." + "\r\n" +
                          "Teclas Retroceso o Suprimir.")
            });

            ToolTipService.SetToolTip(rtBox, new ToolTip
            {
                Content = ("Para navegar por la tira sumadora" + "\r\n" +
                          "moverse con el Scroll del Ratón o" + "\r\n" +
                          "con teclas de navegación.")
            });
            ToolTipService.SetToolTip(btnSalir, new ToolTip
            {
                Content = ("Cerrar.")
            });
            ToolTipService.SetToolTip(btnAyuda, new ToolTip
            {
                Content = ("Mostrar ayuda." + "\r\n" +
                          "Tecla F1.")
            });
            
        }
        #endregion
        
        #region Teclado
        /// <summary>
        /// Maps keys to the same captions the buttons carry. e.Handled is set for every key, so no
        /// typed character ever reaches the TextBoxes' own editing; text changes only through these
        /// handlers, and unmapped keys do nothing. No key maps to "%".
        /// </summary>
        private void txtUno_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.D0:
                case Key.NumPad0://0
                    DigitOpertor_Click("0");
                    break;

                case Key.D1:
                case Key.NumPad1://1
                    DigitOpertor_Click("1");
                    break;

                case Key.D2:
                case Key.NumPad2://2
                    DigitOpertor_Click("2");
                    break;

                case Key.D3:
                case Key.NumPad3://3
                    DigitOpertor_Click("3");
                    break;

                case Key.D4:
                case Key.NumPad4://4
                    DigitOpertor_Click("4");
                    break;

                case Key.D5:
                case Key.NumPad5://5
                    DigitOpertor_Click("5");
                    break;

                case Key.D6:
                case Key.NumPad6://6
                    DigitOpertor_Click("6");
                    break;

                case Key.D7:
                case Key.NumPad7://7
                    DigitOpertor_Click("7");
                    break;

                case Key.D8:
                case Key.NumPad8://8
                    DigitOpertor_Click("8");
                    break;

                case Key.D9:
                case Key.NumPad9://9
                    DigitOpertor_Click("9");
                    break;

                case Key.Multiply://*
                    DigitOpertor_Click("*");
                    break;

                case Key.Divide://
                    DigitOpertor_Click("/");
                    break;

                case Key.Add://+
                    DigitOpertor_Click("+");
                    break;
                case Key.Subtract://-
                    DigitOpertor_Click("-");
                    break;

                case Key.R:
                    DigitOpertor_Click("√");
                    break;

                case Key.Decimal:
                    DigitOpertor_Click(".");
                    break;

                case Key.U:
                    DigitOpertor_Click("U");
                    break;

                // Enter goes straight to DigitOpertor_Click("="), the same path the "=" button
                // reaches through OtherButton_Click.
                case Key.Enter:
                    DigitOpertor_Click("=");
                    break;

                case Key.P://Exponente
                    DigitOpertor_Click("xⁿ");
                    break;

                case Key.X:
                    DigitOpertor_Click("¹⁄x");
                    break;

                case Key.S://cambiar Signo
                    DigitOpertor_Click("±");
                    break;

                // C goes through OtherButton_Click, so the keyboard clear also resets lastNum.
                case Key.C:
                    OtherButton_Click("C");
                    break;

                case Key.Back://Backspace
                    backSpace();
                    break;

                case Key.F1:
                    mostrarAyuda();
                    break;
            }
            // Marking the key handled is what keeps the TextBox from also inserting the character.
            e.Handled = true;
        }
        #endregion

        #endregion

        #region Manejo de Caption persona
        /// <summary>
        /// State machine for every caption. Binary operators, "=" and the one-shot functions update
        /// a, b, Operator and the flags, rewrite display and write strip lines through
        /// addToHistory; digits and "." edit the display text. Every path ends by regrouping the
        /// display.
        /// </summary>
        public void DigitOpertor_Click(object sender)
        {
            // Any exception, such as double.Parse failing on the display text or an empty history
            // list, is swallowed by the empty catch, and fields changed before the throw keep
            // their new values.
            try
            {
                Caption = sender.ToString();
                switch (Caption)
                {
                    case "+":
                    case "-":
                    case "*":
                    case "/":
                        // Remembers the operand just typed, so a later repeat of this operator can
                        // reuse it.
                        if (IsOperandClicked) lastNum = double.Parse(display.Text);
                        // Repeat run: the same operator is pressed again with no new number. For
                        // example, 5 + sets a = 5 and lastNum = 5; the next + finds b == 0, takes
                        // b = 5 and gives a = 10; the one after takes b = lastNum = 5 and gives
                        // 15, writing "5 +" each time.
                        if (Operator == Caption && !IsOperandClicked)//2+3+++++
                        {
                            // b is still 0 on the first repeat after a fresh start, so the display
                            // value is used; after that the remembered lastNum is used.
                            if (b == 0) b = double.Parse(display.Text);
                            else b = lastNum;
                            // The result is computed twice with the same inputs, once for the
                            // display and once for a.
                            display.Text = Operaciones.Resultado(a, b, Operator).ToString();
                            a = Operaciones.Resultado(a, b, Operator);
                            IsOperatorClicked = true;
                            addToHistory(b.ToString(), Operator);
                            operationRepeted = true;
                        }
                        else if (operationRepeted == true)//1+3=26/ :: 26/ son *operationRepeted
                        {
                            // A different operator ends a repeat run. The last list entry is
                            // rewritten with Replace, which puts "=" in place of every occurrence
                            // of the entry's first character. The display is then written as total
                            // plus a blank line, and a new operation starts with the display as a.
                            // The rtBox paragraph already written is not changed.
                            string AuxText = lstHistory.Items[lstHistory.Items.Count - 1].ToString();
                            lstHistory.Items[lstHistory.Items.Count - 1] = AuxText.Replace(AuxText.Substring(0, 1), "=");
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                            operationRepeted = false;
                            a = double.Parse(display.Text);
                            Operator = Caption;
                            IsOperatorClicked = true;
                            addToHistory(display.Text, Operator);
                        }
                        else if (Operator != "")
                        {
                            // Same operator after a new operand chains the operation: with a = 2
                            // and "+" pending, typing 3 and pressing + writes "3 +", sets b = 3
                            // and a = 5, and shows 5.
                            if (Operator == Caption)
                            {
                                addToHistory(display.Text, Caption);
                                b = double.Parse(display.Text);
                                a = Operaciones.Resultado(a, b, Operator);
                                display.Text = a.ToString();
                            }
                            else
                            {
                                // Operator switched without a new number, for example 7 + then -.
                                // The display is closed as a total and a new line opens with the
                                // new operator; a is kept and only Operator changes.
                                if (IsOperandClicked == false) //-45 + 
                                {
                                    addToHistory(display.Text, "T");
                                    addToHistory("blank", "");
                                    addToHistory(display.Text, Caption);
                                }
                                else
                                {
                                    // Operator switched after a new operand. For example, 4 + 3 *
                                    // writes "3 =", "7 T", a blank line and "7 *", leaving a = 7
                                    // and Operator "*".
                                    b = double.Parse(display.Text);
                                    display.Text = b.ToString();
                                    addToHistory(display.Text, "=");
                                    a = Operaciones.Resultado(a, b, Operator);
                                    display.Text = a.ToString();
                                    addToHistory(display.Text, "T");
                                    addToHistory("blank", "");
                                    addToHistory(display.Text, Caption);
                                }
                            }
                            Operator = Caption;
                            IsOperatorClicked = true;
                        }
                        else
                        {
                            // Nothing pending: the display becomes the first operand.
                            a = double.Parse(display.Text);
                            Operator = Caption;
                            IsOperatorClicked = true;

                            addToHistory(display.Text, Operator);
                        }
                        // After any binary operator the next digit starts a new operand.
                        IsOperandClicked = false;
                        IsFraction = false;
                        break;
                    case "=":
                        if (IsOperandClicked) lastNum = double.Parse(display.Text);
                        
                        // "=" ends a repeat run. Every occurrence of the last list entry's final
                        // character, the operator, becomes "=", for example "3     +" becomes "3
                        // =". Then the total and a blank line follow.
                        if (operationRepeted == true)
                        {
                            string AuxText = lstHistory.Items[lstHistory.Items.Count - 1].ToString();
                            lstHistory.Items[lstHistory.Items.Count - 1] = AuxText.Replace(AuxText.Substring(AuxText.Length - 1), "=");
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                            operationRepeted = false;
                        }
                        else if (a == 0 && Operator == "")
                        {
                            // Nothing pending and a is zero: the plain number is written as an "="
                            // line and as a total, for example "7 =" then "7 T".
                            addToHistory(display.Text, Caption);
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                        }
                        else if (IsOperandClicked == false) //7+
                        {
                            // Operator pressed but no new operand, as in 7 + =: the shown value is
                            // written as the total with no computation.
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                        }                        
                        else
                        {
                            // Normal case: 4 + 3 = writes "3 =", computes 7, shows it and writes
                            // "7 T" plus a blank line.
                            b = double.Parse(display.Text);
                            addToHistory(display.Text, Caption);
                            double resultado = Operaciones.Resultado(a, b, Operator);

                            display.Text = resultado.ToString();
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                        }
                        // Operator is cleared, but a and b keep their values; the next operator
                        // press finds nothing pending and reloads a from the display.
                        Operator = "";
                        Caption = "";
                        IsOperatorClicked = true;
                        IsOperandClicked = false;
                        IsFraction = false;
                        
                        break;
                    case "±":
                        // Changes the sign of the trimmed display through
                        // Operaciones.CambiarSigno; no history is written and no flag changes.
                        display.Text = display.Text.Trim();
                        display.Text = Operaciones.CambiarSigno(display.Text);
                        break;
                    case "¹⁄x":
                        // Reciprocal, written as three strip lines: "1 /", the operand with "=",
                        // then the result as a total. For example, 4 gives 0.25. clearVariables
                        // then drops any pending operation.
                        addToHistory("1", "/");
                        addToHistory(display.Text, "=");
                        display.Text = display.Text.Trim();
                        display.Text = Operaciones.Resultado(1, double.Parse(display.Text), "/").ToString();
                        addToHistory(display.Text, "T");
                        addToHistory("blank", "");
                        clearVariables();
                        break;
                    case "%":
                        // b is Operaciones.Porcentaje of a and the displayed percentage.
                        b = Operaciones.Porcentaje(a, double.Parse(display.Text));

                        // With "*" pending, that value is shown directly; with any other operator
                        // it is combined with a through that operator. Both paths write the
                        // percentage line, the total and a blank line, then clear the pending
                        // operation.
                        if (Operator == "*")
                        {
                            addToHistory(display.Text, "%");
                            display.Text = b.ToString();
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                        }
                        else
                        {
                            addToHistory(display.Text, "%");
                            display.Text = Operaciones.Resultado(a, b, Operator).ToString();
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                        }
                        clearVariables();
                        break;
                    case "U":
                        addToHistory(display.Text, "U");
                        // Profit margin: the display is read as a percentage m and the price is a
                        // / (1 - m/100), so a = 4 and m = 10 give 4 / 0.9 = 4.4444. The pending
                        // Operator is ignored.
                        b = double.Parse(display.Text);
                        // m = 100 divides by zero, which for double yields infinity or NaN instead
                        // of throwing.
                        b = a / (1-b/100);
                        display.Text = b.ToString();
                        addToHistory(display.Text, "=");
                        addToHistory("blank", "");
                        clearVariables();
                        break;

                    case "√":
                        // Only values above -1 are processed; anything else leaves the display,
                        // state and strip untouched. The operand is passed as a with b = 0.
                        if (double.Parse(display.Text) > -1)
                        {
                            display.Text = display.Text.Trim();
                            addToHistory(display.Text, "√");
                            display.Text = Operaciones.Resultado(double.Parse(display.Text), 0, "√").ToString();
                            addToHistory(display.Text, "T");
                            addToHistory("blank", "");
                            clearVariables();
                        }
                        break;
                    case "xⁿ":
                        // Stores the base in a and makes "xⁿ" the pending operator. The exponent
                        // is typed next and applied when "=" or a binary operator calls Resultado
                        // with "xⁿ"; pressing this again while it is pending does nothing.
                        if (Operator != "xⁿ")
                        {
                            a = double.Parse(display.Text);
                            Operator = Caption;
                            IsOperatorClicked = true;
                            addToHistory(display.Text, Operator);
                        }
                        break;
                    case "←":
                        backSpace();
                        break;
                    case "T"://calcular para historial
                        // Passes the raw txtUno text, grouped and padded with trailing spaces, as
                        // the sender argument, not this control.
                        if (_callbackT != null) _callbackT((txtUno.Text), new EventArgs());
                        break;
                    default:
                        // Digits and ".": edits the display text, not the numeric fields.
                        display.Text = display.Text.Trim();

                        // The first digit after an operator, "=" or a clear starts a new number.
                        if (IsOperatorClicked) display.Text = "0";
                        // A second decimal point is ignored by blanking Caption, so nothing is
                        // appended.
                        if (display.Text.IndexOf(".") > 0 && Caption == ".") Caption = "";
                        if (display.Text != "0")
                        {//1,234.
                            // The 18-character cap counts grouping commas, so "12,345,678,901,234"
                            // (14 digits, 18 characters) accepts no more digits. A display of "0"
                            // is replaced rather than appended to, and "." turns it into "0.".
                            if (display.Text.Length < 18) display.Text = display.Text + Caption;
                        }
                        else if (Caption == ".") display.Text = "0.";
                        else if (display.Text.Length < 18) display.Text = Caption;

                        // Whole numbers are regrouped at once: "1,234" plus "5" gives "1,2345",
                        // which is parsed back as 12345 and shown as "12,345". Such a digit also
                        // ends a repeat run.
                        if (Caption != "." && display.Text.IndexOf(".") == -1)
                        {//formateamos solo cuando no es decimal porque si no agregamos comas innecesario
                            formatearMiles();
                            operationRepeted = false;
                        }
                        IsOperandClicked = true;
                        IsOperatorClicked = false;
                        break;
                }
                // Runs after every caption, so the display always ends grouped and padded, even
                // after results and sign changes.
                formatearMiles();
            }
            catch
            {
            }
        }
        #endregion

        #region Manejo General de Caption Sin importar si es empresarial o personal
        public void OtherButton_Click(object sender)
        {
            // "=" is forwarded to the state machine; "C" runs the clear logic and also forgets
            // lastNum.
            switch (sender.ToString())
            {
                case "=":
                    DigitOpertor_Click("=");
                    break;
                case "C":
                    clearCalculator();
                    lastNum = 0;
                    break;
                default:
                    if (display.Text.Length > 2)
                    {
                        if (display.Text.Substring(display.Text.Length - 1) == ".")
                        {
                            display.Text = display.Text.Substring(0, display.Text.Length - 2) + ".";
                        }
                        else
                        {
                            display.Text = display.Text.Substring(0, display.Text.Length - 1);
                        }
                    }
                    else
                    {//quedaria 0
                        IsFraction = false;
                        display.Text = "0.";
                    }
                    break;
            }
        }
        #endregion

        #region Limpiar Todo
        /// <summary>
        /// Drops the pending operation after a one-shot function. IsOperatorClicked is set so the
        /// next digit replaces the result shown. operationRepeted, IsOperandClicked and lastNum are
        /// left as they are.
        /// </summary>
        public void clearVariables()
        {
            a = 0;
            b = 0;
            Operator = "";
            Caption = "";
            IsOperatorClicked = true;
            IsFraction = false;
        }

        /// <summary>
        /// Deletes the last character and regroups. For example, "1,234" becomes "1,23" and then
        /// "123"; "-5" becomes "-", which formatearMiles turns into "0"; a single character becomes
        /// "0".
        /// </summary>
        private void backSpace() //desde teclado
        {
            display.Text = display.Text.Trim();
            
            // Shortening marks the display as a typed operand, so a following operator uses it
            // instead of treating it as the previous result.
            if (display.Text != "0" && display.Text.Length > 1)
            {
                display.Text = display.Text.Substring(0, display.Text.Length - 1);
                IsOperandClicked = true;
                IsOperatorClicked = false;
            }
            else
            {
                display.Text = "0";
                IsOperandClicked = false;
            }
            formatearMiles();
        }

        /// <summary>
        /// Regroups the integer part and keeps the fraction as typed, so "1234567.50" becomes
        /// "1,234,567.50". An empty integer part, or a lone "-", leaves only the fraction, and if
        /// nothing is left the result is "0".
        /// </summary>
        public void formatearMiles()
        {
            string itemSplit;
            string[] parts = display.Text.Split('.');

            if (parts[0] != "" && parts[0] != "-")
            {
                // The commas in the custom format group digits by three and the final 0 makes zero
                // print as "0". The invariant culture fixes the separator as ',', matching the '.'
                // split above.
                itemSplit = double.Parse(parts[0]).ToString("###,###,###,###,###,##0", CultureInfo.InvariantCulture);//poniendo comas a miles
            }
            else
                itemSplit = "";

            if (parts.Length > 1)
            itemSplit = itemSplit + "." + parts[1];
            
            // An empty result, for example from "" or "-", shows as "0".
            if (itemSplit == "") itemSplit = "0";
            display.Text = itemSplit;
            display.Text = display.Text.Trim();
            // Five trailing spaces pad the display; this is why comparisons elsewhere trim it
            // first.
            display.Text = display.Text + "     ";
        }

        /// <summary>
        /// Two-step clear for txtUno: the first press zeroes the entry, and a second press, with
        /// the entry already 0, wipes the strip and all state. With txtDos active only that box and
        /// its operation state are reset.
        /// </summary>
        public void clearCalculator()
        {
            if (activo)
            {
                // Second press: the display is already 0 and the strip has more than one
                // paragraph, so both the strip and lstHistory are cleared and every operation
                // field reset. If the display is 0 but the strip has one paragraph or none,
                // nothing happens.
                if (rtBox.Blocks.Count > 1 && txtUno.Text.Trim() == "0")
                {
                    rtBox.Blocks.Clear();
                    a = 0;
                    b = 0;
                    IsOperandClicked = false;
                    IsOperatorClicked = false;
                    operationRepeted = false;
                    IsFraction = false;
                    Operator = "";
                    Caption = "";
                    lstHistory.Items.Clear();

                }
                // First press: only the entry and flags reset; Operator and a survive, so 4 + 3 C
                // 5 = still totals 4 and 5 into 9.
                if (txtUno.Text.Trim() != "0")
                {
                    txtUno.Text = "0     ";

                    IsOperandClicked = false;
                    IsOperatorClicked = false;
                    operationRepeted = false;
                    IsFraction = false;
                }
            }
            else
            {
                // txtDos keeps no history, so its clear resets the box and the operation state
                // without touching the strip.
                txtDos.Text = "0     ";

                IsOperandClicked = false;
                IsOperatorClicked = false;
                operationRepeted = false;
                IsFraction = false;
                Operator = "";
                Caption = "";
            }
        }
        #endregion

        #region Manejo de Historial
        /// <summary>
        /// Appends one line to both lstHistory and the rtBox strip, keeping them parallel.
        /// </summary>
        public void addToHistory(string texto, string operador)
        {
            texto = texto.Trim();
            // Every total goes to the clipboard, even when txtDos is active, because this runs
            // before the activo check.
            if (operador == "T")
            {
                Clipboard.SetText(texto);
            }

            if (activo)
            {
                // "blank" adds an empty separator line to both records.
                if (texto == "blank")
                {
                    lstHistory.Items.Add("");
                    addTextRichTextBox("");
                }
                else if (texto == "repeatLast")
                {
                    string userHistoric = lstHistory.Items[lstHistory.Items.Count - 1].ToString();
                    userHistoric = checarLongitud(userHistoric);
                    lstHistory.Items.Add(userHistoric);
                    addTextRichTextBox(userHistoric + "\n");
                }
                else
                {
                    string userHistoric = formatearMilesHistory(texto);
                    if (userHistoric == "")
                    {
                        userHistoric = "0";
                    }
                    // The number is regrouped, then padded before its operator: four spaces for
                    // "%", "¹⁄x" and "xⁿ", five for all others. For example "1234.5" with "+"
                    // becomes "1,234.5     +".
                    if (operador == "%" || operador == "¹⁄x" || operador == "xⁿ")
                    {
                        userHistoric = userHistoric + "    " + operador;
                    }
                    else//aparece en todas operaciones excepto en %, /1 y xn
                    {
                        userHistoric = userHistoric + "     " + operador;
                    }
                    // Lines longer than 30 characters are replaced by a fixed error text.
                    userHistoric = checarLongitud(userHistoric);
                    lstHistory.Items.Add(userHistoric);
                    addTextRichTextBox(userHistoric);


                }
                // Selects the newest list item and then clears the selection again, leaving
                // nothing selected.
                if (lstHistory.Items.Count > 1)
                {
                    lstHistory.SelectedIndex = lstHistory.Items.Count - 1;
                    lstHistory.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Wraps text in a one-run paragraph in 9-point Tahoma, the strip's line format.
        /// </summary>
        private Paragraph ObtenerParrafo(string Texto)
        {
            Paragraph Parrafo;
            Run Run;

            Run = new System.Windows.Documents.Run();
            Run.Text = Texto;

            Parrafo = new System.Windows.Documents.Paragraph();

            Parrafo.FontFamily = new FontFamily("Tahoma");
            Parrafo.FontSize = 9;

            Parrafo.Inlines.Add(Run);
            return Parrafo;
        }

        /// <summary>
        /// Appends a paragraph, then selects everything and collapses the selection to its end,
        /// leaving the caret after the newest line.
        /// </summary>
        private void addTextRichTextBox(string Texto)
        {            
            rtBox.Blocks.Add(ObtenerParrafo(Texto));
            // SelectAll is needed to obtain the content's end position, which the collapsed
            // selection then uses.
            rtBox.SelectAll();
            rtBox.Selection.Select(rtBox.Selection.End, rtBox.Selection.End);
        }

        /// <summary>
        /// Same grouping as formatearMiles, but it returns the trimmed result without padding and
        /// without touching the display.
        /// </summary>
        public string formatearMilesHistory(string numero)
        {
            string itemSplit;
            string[] parts;

            parts = numero.Split('.');

            if (parts[0] != "")
            {
                itemSplit = double.Parse(parts[0]).ToString("###,###,###,###,###,##0", CultureInfo.InvariantCulture);//poniendo comas a miles
            }
            else
                itemSplit = "";

            if (parts.Length > 1)
                itemSplit = itemSplit + "." + parts[1];

            if (itemSplit == "") itemSplit = "0";

            return itemSplit.Trim();
        }
                
        /// <summary>
        /// Caps strip lines at 30 characters; for example, a 25-character number plus five spaces
        /// and an operator (31 characters) becomes the error text.
        /// </summary>
        private string checarLongitud(string temp)
        {
            if (temp.Length > 30)
            {
                return "ERROR DE LONGITUD";
            }
            return temp;
        }
        #endregion
    }
}
