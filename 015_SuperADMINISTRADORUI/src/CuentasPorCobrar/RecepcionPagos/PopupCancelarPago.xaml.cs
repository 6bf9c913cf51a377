/*
 * Collects the reason for cancelling a payment and hands it to the caller. The SAT reason combo
 * decides whether the replacing-UUID box is shown. Accepting checks that a SAT reason is chosen,
 * and that a UUID is given when the reason id is 1. Only then does it close and pass the three
 * values through CerroVentana.
 */
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos
{
	public partial class PopupCancelarPago : VelleLio.Silverlight.Controls.Popup 
    {
        /// <summary>
        /// Raised only on a successful accept. Its sender is an object array holding the free-text
        /// reason, the SAT reason id and the replacing UUID, in that order. Plain cancel never
        /// raises it.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupCancelarPago()
        {
            this.InitializeComponent();
            cboMotivoCancelacionSAT.ElementoSeleccionado += new EventHandler(cboMotivoCancelacionSAT_ElementoSeleccionado);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnSoloCancela.Boton_Click += new EventHandler(btnSoloCancela_Boton_Click);
            txtMotivoCancelacion.Foco(150);
        }

        /// <summary>
        /// The two checks run in order. A missing SAT reason is reported before a missing UUID, and
        /// each alert puts focus back on the field to fill.
        /// </summary>
        private void btnSoloCancela_Boton_Click(object sender, EventArgs e)
        {
            if (cboMotivoCancelacionSAT.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el motivo de cancelación del SAT.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboMotivoCancelacionSAT.Foco(0); });
                return;
            }
            else if (cboMotivoCancelacionSAT.SelectedId == 1 && txtUuidSustituye.Text.Length == 0)
            {
                CajaAlerta.Mostrar("Cuando el motivo de cancelación es 01, debe de indicar el UUID que sustitute a este Comprobante a cancelar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtUuidSustituye.Foco(0); });
                return;
            }
            else
            {
                // The popup closes before the event is raised, so the handler runs with the window
                // already gone.
                this.Close();
                CerroVentana(new object[] { txtMotivoCancelacion.Text, cboMotivoCancelacionSAT.SelectedId, txtUuidSustituye.Text}, new EventArgs());
            }
        }

        /// <summary>
        /// Id 1 is the only reason that needs a replacing UUID. Picking any other reason hides the
        /// box and empties it, so a UUID typed earlier is not sent later.
        /// </summary>
        private void cboMotivoCancelacionSAT_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboMotivoCancelacionSAT.SelectedId == 1)
            {
                txtUuidSustituye.Visibility = Visibility.Visible;
                txtUuidSustituye.Foco(0);
            }
            else
            {
                txtUuidSustituye.Visibility = Visibility.Collapsed;
                txtUuidSustituye.Text = "";
            }
        }

        /// <summary>
        /// Closes without raising CerroVentana, so the caller gets no values.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
