/*
 * Popup that collects a cancellation reason before closing. Accepting without a selected reason
 * shows an alert and returns focus to the reason list. Otherwise the chosen reason is handed to
 * CerrarOpcionCancelar subscribers and the popup closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Fiscal
{
	public partial class ConstanciaPagoRetencionCancelacion : Popup
	{
        public event EventHandler CerrarOpcionCancelar;

		public ConstanciaPagoRetencionCancelacion()
		{
			this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(ConstanciaPagoRetencionCancelacion_Loaded);
            btnAceptar.Boton_Click += (s, a) =>
            {
                if (cboMotivoCancelacionSAT.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe Indicar un Motivo", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboMotivoCancelacionSAT.Foco(); });
                }
                else
                {
                    // The reason's Clave is converted to an integer and padded to two digits, so a
                    // Clave of 1 becomes "01". The UUID text is sent even when its box is hidden.
                    var oMotivo = new { IdMotivo = cboMotivoCancelacionSAT.SelectedId, ClaveMotivo = Convert.ToInt32(((dynamic)cboMotivoCancelacionSAT.SelectedItem).Clave).ToString("00"), UuidSustituye = txtUuidSustituye.Text };
                    // The anonymous reason object travels as the sender argument of the event.
                    CerrarOpcionCancelar(oMotivo, new EventArgs());
                    this.Close();
                }
            };

            // The replacement UUID box is shown only for the reason whose id is 1, and is
            // collapsed for every other choice.
            cboMotivoCancelacionSAT.ElementoSeleccionado += (s, a) => txtUuidSustituye.Visibility = cboMotivoCancelacionSAT.SelectedId == 1 ? Visibility.Visible : Visibility.Collapsed;

            // Starts hidden because no reason is selected yet.
            txtUuidSustituye.Visibility = Visibility.Collapsed;
		}

        private void ConstanciaPagoRetencionCancelacion_Loaded(object sender, RoutedEventArgs e)
        {

        }
	}
}
