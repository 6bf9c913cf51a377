/*
 * Asks the user to confirm or type a cuenta predial value, prefilled with the constructor
 * argument, where null becomes empty. Aceptar closes only when the text box is not empty; Cancelar
 * closes without accepting. The result is reported from the Closed handler, so a close raises
 * CerroVentana with an object array holding the accept flag and the box's current text.
 */
using VelleLio.Silverlight.Base;
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteCuentaPredial : Popup
    {
        string _cuentaPredial;
        /// <summary>
        /// Set by the buttons before Close; any close not done through Aceptar leaves it false, so
        /// it reports not accepted.
        /// </summary>
        bool _esAceptar;

        public PopupComprobanteCuentaPredial(string cuentaPredial)
        {
            InitializeComponent();

            _cuentaPredial = cuentaPredial == null ? "" : cuentaPredial;            

            this.Loaded += new RoutedEventHandler(PopupComprobanteCuentaPredial_Loaded);

            this.btnAceptar.Boton_Click += (s, a) => 
                                            {
                                                // An empty box keeps the popup open and refocuses
                                                // the box after the alert.
                                                if (!string.IsNullOrEmpty(txtCuentaPredial.Text))
                                                {
                                                    _esAceptar = true;
                                                    this.Close();
                                                }
                                                else
                                                    CajaAlerta.Mostrar("Debe de indicar la Cuenta Predial.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => txtCuentaPredial.Foco(0));
                                            };
            this.btnCancelar.Boton_Click += (s, a) =>
                                            {
                                                _esAceptar = false;
                                                this.Close();
                                            };
        }

        public event EventHandler CerroVentana;

        private void PopupComprobanteCuentaPredial_Loaded(object sender, RoutedEventArgs e)
        {
            // Closed is hooked only here, so CerroVentana is raised only for a popup that has
            // loaded.
            this.Closed += new EventHandler(PopupComprobanteCuentaPredial_Closed);

            this.txtCuentaPredial.Text = _cuentaPredial;
            this.txtCuentaPredial.Foco(750);
        }

        private void PopupComprobanteCuentaPredial_Closed(object sender, EventArgs e)
        {
            // Cancel also reports the box text, so listeners must check the first element before
            // using the second.
            if (CerroVentana != null)
                CerroVentana(new object[] { _esAceptar, txtCuentaPredial.Text }, new EventArgs());                           
        }
    }
}
