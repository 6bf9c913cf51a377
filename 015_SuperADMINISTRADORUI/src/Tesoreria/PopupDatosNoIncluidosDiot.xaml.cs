/*
 * Shows the IEPS and two-percent amounts in editable text boxes and reports them when the popup
 * closes. If Proceder was pressed, CerroPopup2 is raised with the sender set to the two texts
 * joined by '|'. Any other close raises it with an empty string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupDatosNoIncluidosDiot : VelleLio.Silverlight.Controls.Popup

    {
        /// <summary>
        /// Set to true only by Proceder, just before Close, and it decides which payload
        /// PopupCostos_Closed sends.
        /// </summary>
        bool SelAceptar;
        decimal _impIeps;
        decimal _impDosPorciento;
        public event EventHandler CerroPopup2;

        public PopupDatosNoIncluidosDiot(decimal impIeps, decimal impDosPorciento)
        {
            InitializeComponent();
            _impIeps = impIeps;
            _impDosPorciento = impDosPorciento;
            this.Loaded += new RoutedEventHandler(PopupDatosDiot_Loaded);
            this.btnProceder.Boton_Click += (s, a) => { this.SelAceptar = true; this.Close(); };
            botonCancelar.Boton_Click += (s, a) => { this.Close(); };
        }

        private void PopupDatosDiot_Loaded(object sender, RoutedEventArgs e)
        {
            this.Closed += new EventHandler(PopupCostos_Closed);
            txtIEPS.Text = _impIeps.ToString();
            txt2Porciento.Text = _impDosPorciento.ToString();
        }

        

        private void PopupCostos_Closed(object sender, EventArgs e)
        {
            if (SelAceptar)
            {
				if (CerroPopup2 != null)
                {
					// The payload is passed as the event sender; for example, amounts 12.5 and 3
					// that the user did not change give "12.5|3".
					CerroPopup2(txtIEPS.Text + "|" + txt2Porciento.Text, new EventArgs());
					}
            }
            else 
            {
                if (CerroPopup2 != null)
                {
                    CerroPopup2("", new EventArgs());
                }
            }
        }
    }


}
