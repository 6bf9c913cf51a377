/*
 * Popup whose filter box takes the focus once the popup has loaded; the cancel button closes it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupCapturaPagosConfiguracion : Popup
    {
        public PopupCapturaPagosConfiguracion()
        {
            InitializeComponent();
            // Focusing in Loaded rather than in the constructor waits until the filter box is part
            // of the displayed tree.
            this.Loaded += (s, a) => {
                txtFiltro.Foco();
            };
            btnCancelar.Boton_Click += (s, a) => {
                this.Close();
            };
            btnAceptar.Boton_Click += (s, a) => {
            };
        }

    }
}
