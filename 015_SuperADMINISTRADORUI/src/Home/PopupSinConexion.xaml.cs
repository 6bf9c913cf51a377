/*
 * Shows a no-connection panel that counts down and then raises btnConectar_Click so the owner can
 * retry. Loading sets the counter to 15 and starts a chain of timer callbacks, each either showing
 * the remaining count and re-arming itself, or, at zero, raising the event and stopping. The
 * Conectar button and the navigation key shorten the wait by zeroing the counter, while Salir
 * reloads the page. Both buttons swap their background brush on press, release and focus changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupSinConexion : UserControl
    {
        /// <summary>
        /// Counts left before the retry event; zero means fire on the next tick. Trace: 15 is shown
        /// and becomes 14, and so on until 1 is shown and becomes 0, so the event comes on the 16th
        /// callback.
        /// </summary>
        int _countDown;
        Popup _parentPopup;

        public Popup ParentPopup
        {
            get { return this._parentPopup; }
            set { this._parentPopup = value; }
        }
        public event EventHandler btnConectar_Click;

        public PopupSinConexion(double _width, double _height)
        {
            this.InitializeComponent();
            this.Height = _height;
            this.Width = _width;

            Loaded += PopupSinConexion_Loaded;

            #region Eventos Mouse
            // All four mouse handlers mark events handled so clicks on this panel don't bubble to
            // elements behind it.
            MouseLeftButtonDown += (object s, MouseButtonEventArgs a) =>
            {
                a.Handled = true;
            };
            MouseLeftButtonUp += (object s, MouseButtonEventArgs a) =>
            {
                a.Handled = true;
            };
            MouseRightButtonDown += (object s, MouseButtonEventArgs a) =>
            {
                a.Handled = true;
            };
            MouseRightButtonUp += (object s, MouseButtonEventArgs a) =>
            {
                a.Handled = true;
            };
            #endregion
            #region Botones Conectar
            btnConectar.MouseLeftButtonDown += (object s, MouseButtonEventArgs a) =>
            {
                a.Handled = true;
                cambiarFondo(btnConectar, true);
                btnConectar.Focus();
            };
            btnConectar.MouseLeftButtonUp += (object s, MouseButtonEventArgs a) =>
            {
                cambiarFondo(btnConectar, false);

                // The counter is zeroed only when someone is subscribed; the pending tick then
                // raises the event instead of counting on.
                if (btnConectar_Click != null)
                {
                    _countDown = 0;
                }
            };
            btnConectar.KeyDown += new KeyEventHandler(btnBuscar_KeyDown);
            btnConectar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnConectar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            #endregion
            #region Botones Salir
            btnSalir.MouseLeftButtonDown += (object s, MouseButtonEventArgs a) =>
            {
                a.Handled = true;
                cambiarFondo(btnSalir, true);
                btnSalir.Focus();
            };
            btnSalir.MouseLeftButtonUp += (object s, MouseButtonEventArgs a) =>
            {
                cambiarFondo(btnSalir, false);
                // Navigating to the document's own URI reloads the hosting page.
                HtmlPage.Window.Navigate(HtmlPage.Document.DocumentUri);
            };
            btnSalir.KeyDown += new KeyEventHandler(btnBuscar_KeyDown);
            btnSalir.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnSalir.LostFocus += new RoutedEventHandler(btn_LostFocus);
            #endregion
        }

        void PopupSinConexion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this._countDown = 15;
            this.IniciarTimer();
        }
        void IniciarTimer()
        {
            Tools.TimerUnaSolaVez(1000, (object s, EventArgs a) =>
            {
                // At zero the chain ends: the timer is not re-armed, whether or not a handler
                // exists.
                if (_countDown == 0)
                {
                    if (btnConectar_Click != null)
                        btnConectar_Click(this, new EventArgs());
                }
                else
                {
                    this.txtTitulo.Text = "Conectando en... " + _countDown.ToString();
                    _countDown--;
                    IniciarTimer();
                }
            });
        }
        void cambiarFondo(VelleLio.Silverlight.Controls.Boton btn, bool seleccionado)
        {
            // The cast requires the button content to be a StackPanel; the key picks the
            // pressed/focused or normal gradient.
            StackPanel panel = (StackPanel)btn.Content;
            string colorFondo = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush fondoPnl = (LinearGradientBrush)this.Resources[colorFondo];
            panel.Background = (Brush)fondoPnl;
        }
        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            VelleLio.Silverlight.Controls.Boton btn = sender as VelleLio.Silverlight.Controls.Boton;
            cambiarFondo(btn, false);
        }
        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            VelleLio.Silverlight.Controls.Boton btn = sender as VelleLio.Silverlight.Controls.Boton;
            cambiarFondo(btn, true);
        }
        void btnBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by both buttons, so the navigation key on Salir also shortens the countdown.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                if (btnConectar_Click != null)
                {
                    this._countDown = 0;
                }
            }
        }
        /// <summary>
        /// Lets the owner resize the panel after construction; UpdateLayout applies the size at
        /// once.
        /// </summary>
        public void ModificarTamano(double _width, double _height)
        {
            this.Height = _height;
            this.Width = _width;
            this.UpdateLayout();
        }
    }
}
