/*
 * A help popup for a declaration form. It closes when its Aceptar button is clicked or when Escape
 * is pressed, and focus is moved to that button once the popup has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupAyudaDeclaracionFormulario35 : Popup
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PopupAyudaDeclaracionFormulario35()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupAyudaDeclaracionFormulario35_Loaded);
        }

        #region Metodos

        /// <summary>
        /// Al iniciar la pantalla pone el foco en el botón Aceptar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopupAyudaDeclaracionFormulario35_Loaded(object sender, RoutedEventArgs e)
        {
            // The click handler is attached in Loaded rather than in the constructor, so the
            // button is wired once the popup's visual tree has been created.
            this.btnAceptar.Foco(50);
            this.btnAceptar.Boton_Click+=new EventHandler(btnAceptar_Boton_Click);
        }

        #endregion

        #region Eventos Popup

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Escape))
            {
                this.Close();
            }
            // Escape closes the popup first, and the key is still passed to the base handler so
            // other keys keep their normal handling.
            base.OnKeyDown(e);
           
        }
        #endregion

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }

}
