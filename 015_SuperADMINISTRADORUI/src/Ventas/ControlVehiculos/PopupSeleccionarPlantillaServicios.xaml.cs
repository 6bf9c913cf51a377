/*
 * Lets the user pick a service template. A busy indicator shows until the shared request manager
 * raises FormComplete, then the combo gets focus. On closing, the result goes out through
 * CerroVentana as the sender, an object array of {accepted, template Id}: Cancel sends {false, 0}
 * and Accept sends {true, selected Id}.
 */
using System;
using System.Windows;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupSeleccionarPlantillaServicios : Popup
    {
        /// <summary>
        /// Subscribers read the result from the sender array, not from the event arguments.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupSeleccionarPlantillaServicios()
        {
            InitializeComponent();
            busy.IsBusy = true;
            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
                CerroVentana(new object[] { false, 0 }, new EventArgs());
            };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        /// <summary>
        /// Id 0 means no template was selected. In that case an alert appears and the popup stays
        /// open.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (cboServicio.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de seleccionar una plantilla.", enumTipoAlerta.informacion);
            }
            else { 
            this.Close();
            CerroVentana(new object[] { true, this.cboServicio.SelectedId }, new EventArgs());
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            cboServicio.Foco(20);
        }
    }
}
