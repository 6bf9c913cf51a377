/*
 * Shows a popup prefilled with a decimal quantity and, when it closes, reports either the edited
 * quantity or a cancel. Both buttons set a flag and then close, and the Closed handler reads that
 * flag to decide what to raise through CerrarSegundaCantidad.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.ProgressBar;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteSegundaCantidad : Popup
    {
        #region "Constructor"

        /// <summary>
        /// Set by the button that closed the popup; it starts false, so a close that comes from
        /// neither button is reported as a cancel.
        /// </summary>
        private bool _esAceptar;
        decimal _segundaCantidad;

        /// <summary>
        /// Evento que se ejecuta al cerrar la ventana.
        /// </summary>
        public event System.EventHandler CerrarSegundaCantidad;

        public PopupComprobanteSegundaCantidad(decimal segundaCantidad)
        {
            InitializeComponent();

            this._segundaCantidad = segundaCantidad;

            this.Loaded += new RoutedEventHandler(PopupComprobanteSegundaCantidad_Loaded);
            this.Closed +=new EventHandler(PopupComprobanteSegundaCantidad_Closed);

            this.btnAceptar.Boton_Click += (s, a) =>
            {
                this._esAceptar = true;
                this.Close();
            };
            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this._esAceptar = false;
                this.Close();
            };
        }

        private void PopupComprobanteSegundaCantidad_Closed(object sender, EventArgs e)
        {
            if (this._esAceptar)
            {
                // An empty box reports 0; any other text goes through decimal.Parse with the
                // current culture, which throws on text that is not a number.
                decimal segundaCantidad = 0;
                if (!string.IsNullOrEmpty(this.txtSegundaCantidad.Text))
                    segundaCantidad = decimal.Parse(this.txtSegundaCantidad.Text);
                // The quantity travels as the boxed sender of the event, since EventArgs carries
                // no data.
                this.CerrarSegundaCantidad(segundaCantidad, new EventArgs());
            }
            else
            {
                // A null sender lets subscribers tell a cancel apart from an accepted quantity,
                // including an accepted 0.
                this.CerrarSegundaCantidad(null, new EventArgs());
            }
        }

        #endregion

        #region "Métodos"
        private void PopupComprobanteSegundaCantidad_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtSegundaCantidad.Text = _segundaCantidad.ToString();
            this.txtSegundaCantidad.Foco(1000);
        }
        #endregion

    }
}
