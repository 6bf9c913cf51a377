/*
 * Shows a notification popup: Mostrar stamps the message with the current time, sets the title,
 * makes the control visible and restarts its video, and releasing the left mouse button on the
 * close image hides the popup and clears the text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupNotificacionUsuario : UserControl
    {
        public PopupNotificacionUsuario()
        {
            InitializeComponent();
        }

        public void Mostrar(string mensaje,string titulo = "Tiene un nuevo mensaje:")
        {
            txtMensaje.Text = "";
            txtMensaje.Text += string.Format("[{0}] {1}", DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), mensaje);
            lblTitulo.Text = titulo;
            this.Visibility =  Visibility.Visible; 
            
            // Stopping before playing makes the video start again from the beginning on every
            // call.
            video.Stop();
            video.Play();

            // Marking the press as handled keeps it from bubbling up to parent elements.
            imgCerrar.MouseLeftButtonDown += (s,a) => { a.Handled = true; };

            imgCerrar.MouseLeftButtonUp += (s, a) =>
                           {
                               Cerrar();
                           };
        }

        private void Cerrar()
        {
            this.Visibility = Visibility.Collapsed;
            txtMensaje.Text = "";
        }
    }
}
