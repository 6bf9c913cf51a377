/*
 * A modal dialog for editing a description. Mostrar builds a transparent full-screen Grid inside a
 * Popup, places the control in it, opens it and stores the Popup on the control. On Loaded the
 * control fills in the title and text, sets its size and becomes draggable. Accept, cancel, a
 * back-navigation key in the text box, or CerrarVentana all end in EjecutarAccion. EjecutarAccion
 * closes the Popup and passes the result string to the callback as its sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using Microsoft.Expression.Interactivity.Layout;
using VelleLio.Silverlight.Controls;
using VelleLio.ToolBar;
using VelleLio.Silverlight.Base;


namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlDescripcionAdicional : UserControl
    {
        private string _titulo;
        private string _texto;
        private string _descripcion;
        EventHandler _callback;
        private System.Windows.Controls.Primitives.Popup _popup;






        /// <summary>
        /// Also links the buttons' focus chain: text box, then accept, then cancel.
        /// </summary>
        public ctrlDescripcionAdicional(string titulo, string descripcion, EventHandler callback)
        {
            InitializeComponent();
            _texto = titulo;
            _titulo = titulo;
            _descripcion = descripcion;
            _callback = callback;
            Loaded += new RoutedEventHandler(ctrlDescripcionAdicional_Loaded);
            btnAceptar.Boton_Click += Boton_Click;
            btnCancelar.Boton_Click += Boton_Click;

            txtDescripcion.KeyDown += new KeyEventHandler(txtDescripcion_KeyDown);
            btnAceptar.ControlAnterior = txtDescripcion;
            btnAceptar.ControlSiguiente = btnCancelar;

            btnCancelar.ControlAnterior = btnAceptar;
        }

        private void txtDescripcion_KeyDown(object sender, KeyEventArgs e)
        {
            // A back-navigation key in the text box acts like pressing cancel.
            if (Tools.teclaNavegacionAnterior(e))
            {
                MetodoBotones(btnCancelar);
            }
            else
                e.Handled = false;
        }

        private void Boton_Click(object sender, EventArgs e)
        {
            MetodoBotones(sender);
        }

        /// <summary>
        /// The sender must be a Boton; only its Name decides which action runs.
        /// </summary>
        private void MetodoBotones(object sender)
        {
            Boton boton = (Boton)sender;
            string nombreBoton = boton.Name;
            EjecutarAccion(nombreBoton);
        }

        /// <summary>
        /// The callback gets the result as the sender, in the form "text|flag". Accepting "abc"
        /// sends "abc|true". Any other button name sends the original description with "|false",
        /// which discards the edits.
        /// </summary>
        private void EjecutarAccion(string nombreBoton)
        {
            string descripcionNueva = "";

            if (nombreBoton == "btnAceptar")
            {
                descripcionNueva = txtDescripcion.Text + "|true";
            }
            else
            {
                descripcionNueva = _descripcion + "|false"; 
            }  


            // Requires Popup to have been set, as Mostrar does before it returns.
            _popup.IsOpen = false;
            if (_callback != null)
                _callback(descripcionNueva, new EventArgs());
        }

        void ctrlDescripcionAdicional_Loaded(object sender, RoutedEventArgs e)
        {
            txtDescripcion.Text = _descripcion;
            txtTitlo.Text = _titulo;
            // The dialog's size is fixed here, whatever the size of the surrounding Grid.
            this.Width = 480;
            this.Height = 275;
            txtDescripcion.Foco(250);
            // The drag is limited to the parent, which is the screen-sized Grid from Mostrar.
            MouseDragElementBehavior behavior = new MouseDragElementBehavior() { ConstrainToParentBounds = true };
            behavior.Attach(this);
        }

        public System.Windows.Controls.Primitives.Popup Popup
        {
            get { return _popup; }
            set { _popup = value; }
        }

        /// <summary>
        /// Método que mostrar la descripción
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="descripcion"></param>
        /// <param name="callBack"></param>
        public static ctrlDescripcionAdicional Mostrar(string descripcion, EventHandler callBack = null, string titulo = "Descripción adicional")
        {
            Popup dialog = new Popup();
            // The Grid takes the available screen width and height minus fixed margins, so it
            // covers the page behind the dialog.
            double alto = (double)HtmlPage.Window.Eval("screen.availWidth") - 20;
            double ancho = (double)HtmlPage.Window.Eval("screen.availHeight") - 60;

            ctrlDescripcionAdicional c = new ctrlDescripcionAdicional(titulo, descripcion, callBack);
            Grid g = new Grid();
            g.Width = alto;
            g.Height = ancho;
            g.Children.Add(c);
            g.Background = new SolidColorBrush(Colors.Transparent);
            // Marking mouse button events handled keeps clicks from reaching the page underneath,
            // which makes the dialog modal.
            g.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            g.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            dialog.Child = g;
            dialog.VerticalOffset = 0;
            dialog.HorizontalOffset = 0;
            dialog.IsOpen = true;
            c.Popup = dialog;
            return c;
        }

        public void CerrarVentana()
        {
            // EjecutarAccion closes the Popup again and reports the original description with
            // "|false".
            this._popup.IsOpen = false;
            EjecutarAccion("btnCancelar");
        }
    }
}
