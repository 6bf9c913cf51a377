/*
 * Popup that collects a reception comment: once loaded, it focuses the comment box and wires its
 * two buttons, and each button closes the popup and then raises CerroVentana.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class PopupComentariosRecepcion : VelleLio.Silverlight.Controls.Popup
    {
        #region Eventos

        /// <summary>
        /// The sender is an object array, not the popup: element 0 is a bool for accepted, and
        /// element 1 is the comment string.
        /// </summary>
        public event EventHandler CerroVentana;
        
        #endregion

        #region Constructor

        public PopupComentariosRecepcion()
        {
            InitializeComponent();

            this.Loaded += PopupComentariosRecepcion_Loaded; 
        }
        
        #endregion

        #region Eventos visuales

        private void PopupComentariosRecepcion_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtComentario.Foco(100);

            this.btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            this.btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ((VelleLio.Silverlight.Controls.Popup)this).Close();
            // The event is raised without a null check, so a handler must be attached before
            // Aceptar is pressed.
            this.CerroVentana(new object[] { true, this.txtComentario.Text }, new EventArgs());
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            ((VelleLio.Silverlight.Controls.Popup)this).Close();
            // Cancel sends false with an empty string, so listeners always get a non-null element
            // 1.
            this.CerroVentana(new object[] { false, string.Empty }, new EventArgs());
        }

        #endregion
    }
}
