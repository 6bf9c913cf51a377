/*
 * Popup for picking a vehicle and a driver: once loaded, it moves focus to the vehicle box when
 * the popup's RequestManager reports FormComplete, and Aceptar passes both selected ids to
 * CerroPantalla before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobantesCapturaVehiculoChofer: Popup
    {
        #region Campos

        public event EventHandler CerroPantalla;

        #endregion

        #region Inicialización

        public PopupComprobantesCapturaVehiculoChofer()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupComprobanteCopiarConfiguracion_Loaded);
        }

        #endregion

        #region Metodos

        void PopupComprobanteCopiarConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed in Loaded rather than in the constructor, so focus moves only after
            // FormComplete fires.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // A SelectedId of 0 counts as no selection; the vehicle is checked first, so with
            // neither chosen only the vehicle warning appears and focus goes to cboVehiculo.
            if (cboVehiculo.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Vehiculo", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Normal, delegate
                {
                    this.cboVehiculo.Foco();
                });
                return;
            }   
            else
                if (cboChofer.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar un Chofer", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Normal, delegate
                    {
                        this.cboChofer.Foco();
                    });
                    return;
                }
            // The sender is an object array holding the vehicle id and then the driver id;
            // subscribers must read it in that order.
            CerroPantalla(new object[] { cboVehiculo.SelectedId, cboChofer.SelectedId }, new EventArgs());
            this.Close();
        }

        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboVehiculo.Foco();
        }

        #endregion
    }
}
