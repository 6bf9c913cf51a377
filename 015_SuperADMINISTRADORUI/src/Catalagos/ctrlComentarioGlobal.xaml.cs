/*
 * An HTML comment editor shown as a popup dialog. The static Mostrar builds a screen-sized
 * transparent Grid inside a new Popup, places the control in it, opens it, and then hands the
 * popup back to the control. Accept copies the editor's HTML into Html and sets AceptoCambios to
 * true. Either button then closes the popup and invokes the optional callback, which can read
 * those two properties. Popup must be assigned before a button is clicked, because MetodoBotones
 * closes the dialog through it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using Microsoft.Expression.Interactivity.Layout;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlComentarioGlobal : UserControl
    {
        bool _tipo;
        EventHandler _callback;
        private string _titulo;
        Popup _popup;

        string _html;
        bool _aceptoCambios;

        public ctrlComentarioGlobal(string html, bool tipo, EventHandler callBack = null, string titulo = "Captura de Comentario Global")
        {
            InitializeComponent();

            // A null html becomes an empty string, so neither the editor nor Html starts out null.
            if (html == null)
                html = "";
            _html = html;

            txtComentarioGlobal.HTML = _html;

            _tipo = tipo;
            _callback = callBack;
            _titulo = titulo;
            _aceptoCambios = false;

            Loaded += new RoutedEventHandler(ctrlComentarioGlobal_Loaded);

            // Both buttons share one handler, and MetodoBotones tells them apart by the button's
            // Name.
            btnAceptar.Boton_Click += Boton_Click;
            btnCancelar.Boton_Click += Boton_Click;

            txtComentarioGlobal.GotFocus += control_GotFocus;
            btnAceptar.GotFocus += control_GotFocus;
            btnCancelar.GotFocus += control_GotFocus;

            btnAceptar.ControlSiguiente = btnCancelar;
            btnCancelar.ControlAnterior = btnAceptar;
        }

        private void ctrlComentarioGlobal_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            txtTitlo.Text = _titulo;
            txtComentarioGlobal.Focus();
            Width = 725;
            Height = 375;
            // Makes the dialog draggable, but only within its parent, which is the screen-sized
            // grid built by Mostrar.
            var mouseDragElement = new MouseDragElementBehavior();
            mouseDragElement.ConstrainToParentBounds = true;
            mouseDragElement.Attach(this);
        }

        private void control_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // If sender is not a ControlBase, the cast throws and the catch shows generic help
                // text instead.
                var control = (VelleLio.Silverlight.Controls.ControlBase)sender;
                txtAyuda.Text = control.TextoAyuda;
            }
            catch
            {
                txtAyuda.Text = "Ayuda SuperADMINSITRADOR.";
            }
        }

        void Boton_Click(object sender, EventArgs e)
        {
            MetodoBotones(sender);
        }

        void MetodoBotones(object sender)
        {
            Boton evt = (Boton)sender;

            // Only Accept copies the editor text. After Cancel, Html keeps its constructor value
            // and AceptoCambios stays false.
            if (evt.Name == "btnAceptar")
            {
                Html = txtComentarioGlobal.HTML;
                AceptoCambios = true;

            }

            // The popup closes before the callback runs. This needs Popup to have been assigned,
            // as Mostrar does.
            _popup.IsOpen = false;

            if (_callback != null)
                _callback(this, new EventArgs());
        }

        public Popup Popup
        {
            get { return _popup; }
            set { _popup = value; }
        }

        public String Html
        {
            get { return _html; }
            set { _html = value; }
        }

        public bool AceptoCambios
        {
            get { return _aceptoCambios; }
            set { _aceptoCambios = value; }
        }

        public static ctrlComentarioGlobal Mostrar(string html, bool tipo, EventHandler callBack = null, string titulo = "Captura de Comentario Global")
        {
            Popup popup = new Popup();

            // Sizes the overlay to the browser screen's available area, read through JavaScript.
            // For example, an availWidth of 1920 gives 1900.
            double w = (double)HtmlPage.Window.Eval("screen.availWidth") - 20;
            double h = (double)HtmlPage.Window.Eval("screen.availHeight") - 60;

            var info = new ctrlComentarioGlobal(html, tipo, callBack, titulo);
            Grid g = new Grid();
            g.Width = w;
            g.Height = h;

            g.Children.Add(info);
            g.Background = new SolidColorBrush(Colors.Transparent);

            // Marking the clicks as handled keeps them from reaching the page beneath the
            // transparent overlay.
            g.MouseLeftButtonDown += (s, a) => a.Handled = true;
            g.MouseLeftButtonUp += (s, a) => a.Handled = true;

            popup.Child = g;
            popup.VerticalOffset = 0;
            popup.HorizontalOffset = 0;
            popup.IsOpen = true;
            info.Popup = popup;

            return info;
        }
    }
}
