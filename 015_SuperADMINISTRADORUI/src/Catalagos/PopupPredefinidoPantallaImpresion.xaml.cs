/*
 * Collects a single text value in a popup and hands it to whoever subscribes to Guardar. Saving
 * starts either from a forward-navigation key released in txtPredefinido or from releasing the
 * left mouse button on btnGuardar, and both paths meet in FuncionGuardar. Empty text is ignored,
 * and the popup closes only after a subscriber has received the text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupPredefinidoPantallaImpresion : Popup
    {
        /// <summary>
        /// Makes the Loaded handler's first-run block execute once even if Loaded fires again; the
        /// block only sets this flag.
        /// </summary>
        private Boolean _loaded = false;

        #region EVENTOS

        /// <summary>
        /// Desencadena cuando se presiona el botón guardar
        /// </summary>
        public event EventHandler Guardar;

        #endregion

        public PopupPredefinidoPantallaImpresion()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PredefinidoPantallaImpresion_Loaded);
            btnGuardar.MouseLeftButtonUp += new MouseButtonEventHandler(btnGuardar_MouseLeftButtonUp);
            // Moves focus to the button on mouse-down, ahead of the mouse-up save; Handled stops
            // the event from routing further up.
            btnGuardar.MouseLeftButtonDown += (s, a) => { btnGuardar.Focus(); a.Handled = true; };
            txtPredefinido.CajaTexto_KeyUp += new EventHandler<KeyEventArgs>(txtPredefinido_CajaTexto_KeyUp);
        }

        #region eventos

        private void PredefinidoPantallaImpresion_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                _loaded = true;

            }
        }

        private void txtPredefinido_CajaTexto_KeyUp(object sender, KeyEventArgs e)
        {
            // Only keys that Tools classifies as forward navigation trigger a save; other keys
            // leave the popup untouched.
            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e))
            {
                FuncionGuardar();
            }
        }


        private void btnGuardar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            FuncionGuardar();
        }

        #endregion

        private void FuncionGuardar()
        {
            if (txtPredefinido.Text != "")
            {

                // With no subscriber nothing is raised and Close is not reached, so the popup
                // stays open.
                if (Guardar != null)
                {
                    // The text travels as the sender, not in the EventArgs, so handlers must cast
                    // sender to string to read it.
                    Guardar(txtPredefinido.Text, new EventArgs());
                    this.Close();

                }
            }
        }

    }
}
