/*
 * Notification panel that shows a message with a title and icon chosen by the notification kind,
 * takes its size from the constructor and restarts its video when created. Releasing the close
 * image or pressing Escape raises btnConectar_Click, and the host decides what happens next.
 * ParentPopup only stores a Popup set by the host and is not read in this class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupNotificacionCRM : UserControl
    {
        private Popup _parentPopup;
        public Popup ParentPopup
        {
            get { return _parentPopup; }
            set { _parentPopup = value; }
        }

        /// <summary>
        /// Raised with this control as sender when the close image is released or Escape is
        /// pressed.
        /// </summary>
        public event EventHandler btnConectar_Click;

        public PopupNotificacionCRM(enumTipoNotificacion tipo,string mensaje,double width,double height)
        {
            InitializeComponent();

            Height = height;
            Width = width;

            // Marking the press handled keeps it from reaching parent elements; the event is
            // raised on release.
            imgCerrar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            imgCerrar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) 
            {
                if (btnConectar_Click != null)
                    btnConectar_Click(this, new EventArgs());
            };

            // A kind other than Reunion, Llamada or Tarea keeps the title and icon defined in the
            // XAML.
            switch (tipo)
            {
                case enumTipoNotificacion.Reunion:
                    txtTitulo.Text = "Notificación Reunión";
                    imgTipo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconoNotificacionReunion.png", UriKind.Relative));
                    break;
                case enumTipoNotificacion.Llamada:
                    txtTitulo.Text = "Notificación Llamada";
                    imgTipo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconoNotificacionLlamada.png", UriKind.Relative));
                    break;
                case enumTipoNotificacion.Tarea:
                    txtTitulo.Text = "Notificación Tarea";
                    imgTipo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconoNotificacionTarea.png", UriKind.Relative));
                    break;
            }

            txtMensaje.Text = mensaje;

            // Calling Stop before Play makes the media start from the beginning instead of
            // resuming.
            video.Stop();
            video.Play();
        }

        /// <summary>
        /// Lets the host resize the panel after construction; UpdateLayout forces a layout pass so
        /// the new size applies at once.
        /// </summary>
        public void ModificarTamano(double _width, double _height)
        {
            Height = _height;
            Width = _width;
            UpdateLayout();
        }

        /// <summary>
        /// Escape only reaches this handler while the control or one of its children has keyboard
        /// focus; the base call still runs for every key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Escape))
            {
                if (btnConectar_Click != null)
                    btnConectar_Click(this, new EventArgs());
            }

            base.OnKeyDown(e);
        }
    }
}
